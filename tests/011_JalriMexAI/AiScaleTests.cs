/*
 * Drives the AI scale end to end from xunit tests: recognition, learning from sales, the licence,
 * the settings page, learned-data management, backup and restore, sync between scales, and voice
 * and handwriting search. Scale's static constructor points the engine and data paths at the test
 * folders once. Reset clears the learned features and data files and sets the licence switch, and
 * Learn, Main and Identify then build state and read results the way the scale itself does. Every
 * test that depends on learned data begins with Reset, because the database, the files and the
 * globals are shared across tests. Identify writes the camera picture before asking FrmMain to
 * recognise, then pumps messages until the AIReceived event delivers the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using JalriMex.AI;
using Xunit;

namespace Tests.AI
{
    /// <summary>
    /// The tests share static Global paths, one SQLite file, the camera picture and the native
    /// licence switch, so xunit must run this collection on its own and not alongside other tests.
    /// </summary>
    [CollectionDefinition("AI scale", DisableParallelization = true)]
    public class AiScaleCollection
    {
    }

    /// <summary>
    /// The AI scale as the POS joins it: FrmMain over the JALDETEC engine (native stand-in), the camera stand-in
    /// showing the picture file the test paints, the engine's folders under the working folder.
    /// </summary>
    internal static class Scale
    {
        /// <summary>
        /// The native stand-in's licence switch: only a test may turn it on.
        /// </summary>
        [DllImport("libaistubs.so")]
        private static extern void standin_license(int on);

        /// <summary>
        /// Where the engine (CreateAlz("D:/JALDETEC/")) keeps its feature table, seen from here.
        /// </summary>
        public static readonly string Root = Path.GetFullPath("D:/JALDETEC");
        /// <summary>
        /// Holds the items list, learned-data files, backups and pictures, and is wiped in part by
        /// Reset.
        /// </summary>
        public static readonly string Data = Path.GetFullPath("ai-test");
        /// <summary>
        /// Identify and the synchronous test overwrite this one file with each new picture, and
        /// CAMERA_IMAGE points the camera at it.
        /// </summary>
        public static readonly string Camera = Path.Combine(Data, "camera.jpg");

        /// <summary>
        /// Runs once, before the first use of Scale, so every Global path is already in place when
        /// any test builds a business object or a form.
        /// </summary>
        static Scale()
        {
            Global.JaldeTecDir = Root;
            Global.JaldeTecFilesDir = Root + "/files";
            Global.JaldeTecLicense = Global.JaldeTecFilesDir + "/license.txt";
            Global.JaldeTecDbDir = Global.JaldeTecFilesDir + "/sqlite";
            Global.JaldeTecDbFileName = Global.JaldeTecDbDir + "/ailenz_3.db";
            // Creating the sqlite folder up front lets the database file be opened or created
            // there.
            Directory.CreateDirectory(Global.JaldeTecDbDir);
            // Set to 0 before any test runs.
            JALDETECUtil._iscyai = 0;
            Global.AIImageDirectory = Data + "/Images/Temp/";
            Global.AIItemsDirectory = Data + "/Images/Items/";
            Global.DataItemsFileName = Data + "/Data/items.json";
            Global.AIDataFileName = Data + "/Data/aidata.json";
            Global.NotStudyItemsFileName = Data + "/Data/notstudyitems.json";
            Global.AIBackup = Data + "/Backup/";
            Global.AIBackupAI = Data + "/Backup/AI/";
            // the download of a cloud backup finds its folder by the last backslash, as in the program's own paths
            Global.AIBackupTemp = Data + "/Backup/Temp\\";
            Directory.CreateDirectory(Data + "/Data");
            Environment.SetEnvironmentVariable("CAMERA_IMAGE", Camera);
        }

        /// <summary>
        /// An empty scale: no learned data, no lists; the licence as given.
        /// </summary>
        public static void Reset(bool licensed)
        {
            // Must be called before recognition, because the licence check reads this switch.
            standin_license(licensed ? 1 : 0);
            // Called for its side effect and its result is discarded, and it runs before the
            // feature table is cleared.
            new CYAIBLL().GetSKUCount();
            DbContext.dbType = Enums.DbType.SQLITE;
            DbContext.connStr = "Data Source=" + Global.JaldeTecDbFileName + ";Version=3;";
            // Clears every learned feature, so counts in a test start at zero.
            new DbContext().ExecuteNonQuery("delete from feature_list");
            // Removes the data files and all backups left by earlier tests, so GetBackupList sees
            // only this test's backup.
            foreach (string dir in new[] { Data + "/Data", Global.AIBackup })
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
            Directory.CreateDirectory(Data + "/Data");
            // Writes the two goods that the tests learn by name, and Learned looks them up on the
            // goods page.
            File.WriteAllText(Global.DataItemsFileName, "[{\"mc\":\"红苹果\",\"barcode\":\"1001\"},{\"mc\":\"蓝莓\",\"barcode\":\"1002\"}]");
        }

        /// <summary>
        /// A picture of one colour, as the camera would take it, saved as a JPEG.
        /// </summary>
        public static string Picture(Color color, string file = null)
        {
            // With no file given, a fresh GUID name keeps each picture separate; passing Camera
            // overwrites the camera picture instead.
            file = file ?? Path.Combine(Data, Guid.NewGuid().ToString("N") + ".jpg");
            using (var bmp = new Bitmap(64, 48))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
                bmp.Save(file, ImageFormat.Jpeg);
            }
            return file;
        }

        /// <summary>
        /// Learns an item from a picture, as the engine is asked to (recognise for the features, then add).
        /// </summary>
        public static void Learn(string name, Color color)
        {
            var bll = new AIBLL();
            // The last argument differs from the scale's own call, and only the feature of the
            // returned model is kept, to be stored under the given name.
            var model = (AIModel)bll.Recognize(Picture(color), null, 0, true).Data;
            Assert.True(bll.Add(new AIResult { sales_name = name, feature = model.feature }).Success);
        }

        /// <summary>
        /// A scale with its parameters loaded and something on it.
        /// </summary>
        public static FrmMain Main()
        {
            var frm = new FrmMain();
            frm.LoadParameters(true);
            // Sets a non-zero weight before any recognition.
            frm._Weight = 0.5M;
            return frm;
        }

        /// <summary>
        /// Puts a picture of the colour before the camera, recognises as the scale does, and waits for the result.
        /// </summary>
        public static BaseResult Identify(FrmMain frm, Color color, Enums.IdentifyType type = Enums.IdentifyType.Again)
        {
            // Paints the camera file before the click, so the engine captures this colour.
            Picture(color, Camera);
            BaseResult received = null;
            // A local handler is used so it can be removed afterwards, and a later Identify on the
            // same form does not write into this closure.
            FrmMain.AIDataReceivedEventHandler handler = br => received = br;
            frm.AIReceived += handler;
            frm.Identify_Click(type);
            // Allows up to 1000 rounds of 10 ms, about ten seconds, and processes messages in each
            // round so the result event can be raised on this thread.
            for (int i = 0; i < 1000 && received == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            frm.AIReceived -= handler;
            Assert.NotNull(received);
            return received;
        }

        /// <summary>
        /// Returns how many learned records the goods page shows for the named item.
        /// </summary>
        public static int Learned(string name)
        {
            // Called first and its result discarded, so the page query runs after it.
            new AIBLL().GetCount(null);
            var page = new SPBLL().GetPage(new PageParameters { PageIndex = 0, PageSize = 10 }, new Hashtable { { "ai", "1" } });
            // First throws if the name is missing from the first ten goods, and a deleted item
            // still appears here with a count of 0.
            return ((List<GoodsModel>)page.Data).First(t => t.mc == name).count;
        }
    }

    [Collection("AI scale")]
    public class AiScaleTests
    {
        [Fact]
        public void Recognise_TheNearestLearnedItemComesFirst()
        {
            Scale.Reset(licensed: true);
            Scale.Learn("红苹果", Color.FromArgb(200, 30, 30));
            Scale.Learn("蓝莓", Color.FromArgb(30, 30, 200));
            using (var frm = Scale.Main())
            {
                // The colour (215, 45, 40) lies closer to the first learned colour (200, 30, 30)
                // than to (30, 30, 200).
                BaseResult br = Scale.Identify(frm, Color.FromArgb(215, 45, 40));

                Assert.True(br.Success);
                var result = (AIResult)br.Data;
                Assert.Equal("红苹果", result.items.First().name);
                // The far item must be missing entirely, not just ranked lower.
                Assert.DoesNotContain(result.items, t => t.name == "蓝莓");
                Assert.NotNull(result.feature);
            }
        }

        [Fact]
        public void Recognise_SynchronouslyFromTheUiThread_ReturnsTheItem()
        {
            Scale.Reset(licensed: true);
            Scale.Learn("红苹果", Color.FromArgb(200, 30, 30));
            // Paints the camera picture here, because this path calls Identify_Click directly and
            // not through Scale.Identify.
            Scale.Picture(Color.FromArgb(215, 45, 40), Scale.Camera);
            BaseResult br = null;
            // a UI thread of its own, as the POS's: a hang there leaves the run going
            var ui = new Thread(() =>
            {
                using (var frm = Scale.Main())
                {
                    // This overload returns the result directly instead of raising AIReceived.
                    br = frm.Identify_Click(Enums.IdentifyType.Again, 0);
                }
            }) { IsBackground = true };
            // WinForms needs a single-threaded apartment for the form.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();

            // Join returns false after 20 seconds, so a deadlock fails here rather than at the
            // next line.
            Assert.True(ui.Join(20000), "the UI thread hangs");
            Assert.Equal("红苹果", ((AIResult)br.Data).items.First().name);
        }

        [Fact]
        public void LearnSale_TheSoldItemIsRecognisedNext_ButNotANotLearnedOne()
        {
            Scale.Reset(licensed: true);
            // Puts the first item on the list of items that are not to be learned.
            new SPBLL().AddNotStudy(new NotStudyModel { mc = "香蕉", barcode = "1003" });
            using (var frm = Scale.Main())
            {
                var unknown = (AIResult)Scale.Identify(frm, Color.FromArgb(30, 170, 40)).Data;
                // Nothing is learned yet, so the list is empty, but the feature is still returned
                // and reused below.
                Assert.Empty(unknown.items);

                frm.AddOrUpdate(new AIResult { sales_name = "香蕉", feature = unknown.feature, items = unknown.items });
                // Saving a sale of a listed item adds no record: the count stays 0.
                Assert.Equal(0, (int)new CYAIBLL().GetCount().Data);
                frm.AddOrUpdate(new AIResult { sales_name = "青苹果", feature = unknown.feature, items = unknown.items });

                // Start is used instead of Again, and the same colour now returns the item learned
                // from the second sale.
                var next = (AIResult)Scale.Identify(frm, Color.FromArgb(30, 170, 40), Enums.IdentifyType.Start).Data;
                Assert.Equal("青苹果", next.items.First().name);
            }
        }

        [Fact]
        public void WeightDigits_NoDecimals_RoundsToAWholeNumber()
        {
            // With zero digits, 1.625 rounds to the whole number 2.
            Assert.Equal(2M, 1.625M.Digit(0));
        }

        [Fact]
        public void Licence_RecognitionIsRefusedWithoutIt_AndRegistrationAlwaysRefuses()
        {
            // Switches the licence off before the form loads.
            Scale.Reset(licensed: false);
            using (var frm = Scale.Main())
            {
                BaseResult br = Scale.Identify(frm, Color.FromArgb(200, 30, 30));
                Assert.False(br.Success);
                Assert.Equal("License无效", br.Message.First());
            }
            BaseResult reg = new CYAIBLL().Registration("TEST-SN-0001");
            Assert.False(reg.Success);
            Assert.Equal("注册码错误，请确认输入正确注册码", reg.Message.First());
            // A refused registration writes no licence file.
            Assert.False(File.Exists(Global.JaldeTecLicense));
        }

        [Fact]
        public void SettingsPage_EmbeddedAsThePosDoes_SavesAChangedThreshold()
        {
            // Writes to the settings file that the form reads, and this test does not call Reset.
            var ini = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "AI\\Config\\Setting.ini");
            // a scale port this machine has not: the start of the scale stops there
            ini.SetValue("parameter", "dzc_port", "COM9");
            using (var frm = Scale.Main())
            using (var host = new Form())
            {
                Form page = frm.Setting();
                // Setting returns the same form instance on each call.
                Assert.Same(page, frm.Setting());
                // WinForms throws if a top-level form is given a parent, so TopLevel is cleared
                // first.
                page.TopLevel = false;
                page.Parent = host;
                page.Show();
                var refreshed = false;
                ((FrmParameter)page).RefreshParameters += () => refreshed = true;

                var sim = (JalriMex.AI.NumericUpDownEx)page.Controls.Find("M108", true).Single();
                // Changing this control must both raise RefreshParameters and write the new value
                // to the file at once, with no save button.
                sim.Value = 0.85M;

                Assert.True(refreshed);
                // The threshold is stored as text, so 0.85 is written as "0.85".
                Assert.Equal("0.85", ini.GetValue("parameter", "ai_sim"));
            }
        }

        [Fact]
        public void ManageLearnedData_CountsPerItemAndDeletesOne()
        {
            Scale.Reset(licensed: true);
            Scale.Learn("红苹果", Color.FromArgb(200, 30, 30));
            // A second picture under the same name gives that name two records, so the total is 3.
            Scale.Learn("红苹果", Color.FromArgb(190, 20, 40));
            Scale.Learn("蓝莓", Color.FromArgb(30, 30, 200));
            Assert.Equal(3, new AIBLL().GetCount(null));
            Assert.Equal(2, Scale.Learned("红苹果"));

            // Deletes by name, which removes both records of that item.
            BaseResult br = new AIBLL().Delete(new List<string> { "红苹果" }, null);

            Assert.True(br.Success);
            Assert.Equal(0, Scale.Learned("红苹果"));
            Assert.Equal(1, Scale.Learned("蓝莓"));
        }

        [Fact]
        public void BackupAndRestore_Local_BringsDeletedDataBack()
        {
            Scale.Reset(licensed: true);
            Scale.Learn("红苹果", Color.FromArgb(200, 30, 30));
            Scale.Learn("蓝莓", Color.FromArgb(30, 30, 200));
            var bll = new AIBLL();
            // Makes one backup, and Reset emptied the backup folder, so Single finds exactly this
            // one.
            Assert.True(bll.Backup(null, 0, 1, "测试备份").Success);
            AIBackup backup = bll.GetBackupList(1).Single();
            // The backup holds both learned records.
            Assert.Equal(2, backup.records);
            bll.Delete(new List<string> { "蓝莓" }, null);

            // After restoring, the surviving item still counts one, so the restore does not add a
            // second copy of it.
            BaseResult br = bll.Recovery(null, backup.path, false);

            Assert.True(br.Success);
            Assert.Equal(1, Scale.Learned("蓝莓"));
            Assert.Equal(1, Scale.Learned("红苹果"));
        }

        [Fact]
        public void SyncFromAnotherScale_ByIp_AddsItsLearnedData()
        {
            Scale.Reset(licensed: true);
            Scale.Learn("蓝莓", Color.FromArgb(30, 30, 200));
            // the other scale: a copy of this data, served by the part's own listener (port 8686)
            string other = Path.Combine(Scale.Data, "other/sqlite");
            Directory.CreateDirectory(other);
            // The copy is made before the delete, so it still holds the record that is removed
            // locally.
            File.Copy(Global.JaldeTecDbFileName, Path.Combine(other, "ailenz_3.db"), true);
            new AIBLL().Delete(new List<string> { "蓝莓" }, null);
            new Thread(new SPBLL().HttpListener) { IsBackground = true }.Start();
            // Gives the listener half a second to start before the sync connects to it.
            Thread.Sleep(500);
            string dbDir = Global.JaldeTecDbDir;
            // Pointing the database folder at the copy makes the sync source the copy's data.
            Global.JaldeTecDbDir = other;
            try
            {
                var bw = new BackgroundWorker { WorkerReportsProgress = true };
                BaseResult br = new AIBLL().Async(bw, SystemUtil.GetIPLocal());

                Assert.True(br.Success, string.Join(" ", br.Message));
                // The last message reports one synced record.
                Assert.Equal("数据同步完成，共1条", br.Message.Last());
            }
            finally
            {
                // Restores the folder even on failure, so later tests use this scale's own
                // database.
                Global.JaldeTecDbDir = dbDir;
            }
            // The record deleted locally is back after the sync.
            Assert.Equal(1, Scale.Learned("蓝莓"));
        }

        [Fact]
        public void VoiceSearch_WithoutAMicrophone_TellsSo()
        {
            using (var frm = Scale.Main())
            using (var text = new TextBox())
            {
                BaseResult br = frm.SpeechToText(0, 0, 400, 190, text);

                Assert.False(br.Success);
                // Single also checks that exactly one message is returned.
                Assert.Equal("未检测到MIC设备！", br.Message.Single());
            }
        }

        [Fact]
        public void HandwritingSearch_OpensBesideTheBox_AndClosingCallsBack()
        {
            using (var frm = Scale.Main())
            using (var text = new TextBox())
            {
                var calls = new List<object>();
                frm.CallbackReceived += o => calls.Add(o);

                BaseResult br = frm.Handwritten(10, 20, 400, 190, text);

                Assert.True(br.Success);
                // The pad must be the only open handwriting form, and it opens at the given x and
                // y.
                Form pad = Application.OpenForms.OfType<FrmHandwritten>().Single();
                Assert.Equal(new Point(10, 20), pad.Location);
                pad.Close();
                // Closing the pad raises CallbackReceived exactly once, with the value 2.
                Assert.Equal(new object[] { 2 }, calls);
            }
        }
    }
}
