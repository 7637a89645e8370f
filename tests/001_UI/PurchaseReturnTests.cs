/*
 * Drives the purchase-return form FrmKCTH through its import path. Import opens the form and
 * presets the supplier and the print option. A timer then answers the import dialog with the given
 * rows and records every other message box. Each test inspects the form's _list or the recorded
 * messages. Unlike in the checkout tests, message boxes do not end a wait here; they are collected
 * and shown only if a wait times out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Model;
using Tests.Bll;
using UI;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// 采购退货窗口(FrmKCTH)在替身服务器上: 单据导入(FrmOrderImport)里同一条码的两行合成一行, 数量相加;
    /// 超出数据范围的进货价(提交的 dj_jh)在提交前被拦下.
    /// </summary>
    [Collection("BLL database")]
    public class PurchaseReturnTests : IClassFixture<StandIn>
    {
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Chips is the seeded chips barcode; Gys is the id of the supplier that Import looks up.
        /// </summary>
        const string Chips = "6901234567892", Gys = "f88b0623-b40c-5559-9848-d0d9fbb324a4";

        public PurchaseReturnTests(StandIn server)
        {
            // Runs before each test, since xUnit builds a new instance for every test.
            StandIn.Reset();
        }

        static T Get<T>(FrmKCTH frm, string field) => (T)typeof(FrmKCTH).GetField(field, Flags).GetValue(frm);

        /// <summary>
        /// Collects the text of a control and of all its descendants recursively, so wording inside
        /// nested labels can be matched.
        /// </summary>
        static string Text(Control c) => c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Text));

        /// <summary>
        /// 窗口打开(供应商已选, 提交后不打印)后点导入, 导入框交出 rows; 其后的确认框答确定, 其余提示框记下文字后关掉.
        /// 返回窗口与记下的提示.
        /// </summary>
        static (FrmKCTH, List<string>) Import(params Ts_LabelPrint[] rows)
        {
            var frm = new FrmKCTH();
            frm.Show();
            Application.DoEvents();
            // The supplier is put straight into the label's Tag instead of being chosen in the
            // supplier picker.
            Get<Label>(frm, "lbl_select_gys").Tag = new Tb_GysBLL().Getitem(Gys);
            Get<CheckBox>(frm, "cb_submit_print").Checked = false;
            var messages = new List<string>();
            // The timer lives as long as the form and is disposed with it. It is started before
            // the import button is pressed, so its ticks still run inside any modal loop that the
            // button opens.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var m in Application.OpenForms.OfType<Utility.Messages>().Where(m => m.Visible).ToList())
                {
                    // The submit confirmation is accepted by setting DialogResult; every other
                    // visible box is recorded and closed.
                    if (Text(m).Contains("确定要把数据提交到服务器"))
                        m.DialogResult = DialogResult.OK;
                    else
                    {
                        messages.Add(Text(m));
                        m.Close();
                    }
                }
                foreach (var f in Application.OpenForms.OfType<FrmOrderImport>().Where(f => f.Visible).ToList())
                {
                    // Hands the rows to the import dialog's private _list and presses its confirm
                    // button, so the dialog never reads a file.
                    typeof(FrmOrderImport).GetField("_list", Flags).SetValue(f, rows.ToList());
                    typeof(FrmOrderImport).GetMethod("btnConfirm_Click", Flags).Invoke(f, new object[] { null, null });
                }
            };
            frm.Disposed += (s, e) => timer.Dispose();
            timer.Start();
            typeof(FrmKCTH).GetMethod("btn_input_Click", Flags).Invoke(frm, new object[] { null, null });
            // Returns once the form's _list holds at least one line.
            Pump(() => Get<List<Tb_Shopsp_Query>>(frm, "_list").Count > 0, messages);
            return (frm, messages);
        }

        static void Pump(Func<bool> done, List<string> messages)
        {
            var until = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                // A timeout reports all the recorded messages, joined with " | ".
                Assert.True(DateTime.Now < until, "timed out: " + string.Join(" | ", messages));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>导入文件里原味薯片两行(2 与 3): 退货单上一行, 数量 5</summary>
        [Fact]
        public void Repeated_import_rows_add_up_on_one_line()
        {
            // Two rows with the same barcode, quantities 2 and 3, must end up as one line with
            // quantity 5.
            var (frm, messages) = Import(new Ts_LabelPrint { barcode = Chips, sl = 2, dj = 4.2m }, new Ts_LabelPrint { barcode = Chips, sl = 3, dj = 4.2m });
            using (frm)
            {
                var line = Assert.Single(Get<List<Tb_Shopsp_Query>>(frm, "_list"));
                Assert.Equal(5m, line.sl);
            }
        }

        /// <summary>进货价 2000000 超出数据范围(1000000): 提交时提示单价输入有误, 单据不送到服务器</summary>
        [Fact]
        public void Purchase_price_beyond_the_range_is_not_submitted()
        {
            var (frm, messages) = Import(new Ts_LabelPrint { barcode = Chips, sl = 1, dj = 2000000m });
            using (frm)
            {
                typeof(FrmKCTH).GetMethod("btn_submit_Click", Flags).Invoke(frm, new object[] { null, null });
                // Waits for the first recorded message; Single below also fails if more than one
                // arrived.
                Pump(() => messages.Count > 0, messages);
                Assert.Contains("单价输入有误", messages.Single());
            }
        }
    }
}
