/*
 * Runs a cloud backup and restore against a separate server process rather than in-process code.
 * The test starts the server executable on a free loopback port with a fresh SQLite store and
 * waits until it accepts connections. It then learns two items and points Global.SSOUrl at the
 * server. It writes an account file whose shop and user ids come from the server's own store,
 * backs up, deletes one item locally and restores from the listed path. The finally block always
 * kills the server and drops pooled SQLite connections before deleting the store file.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using JalriMex.AI;
using Xunit;

namespace Tests.AI
{
    /// <summary>
    /// Joins the collection defined in AiScaleTests with parallelization disabled, so this test
    /// never overlaps the others that reset the same engine database and folders.
    /// </summary>
    [Collection("AI scale")]
    public class AiCloudTests
    {
        /// <summary>
        /// The AI part at the server the POS hands it (Global.SSOUrl), here the stand-in server with its own store: a
        /// cloud backup is listed on the 云端 tab and brings the learned data it holds back.
        /// </summary>
        [Fact]
        public void CloudBackup_IsListed_AndRestoresTheLearnedData()
        {
            string store = Path.Combine(Path.GetTempPath(), "ai-store-" + Guid.NewGuid().ToString("N") + ".db");
            // Binding port 0 lets the OS choose a free port; the listener is stopped at once so
            // the server can bind that port itself.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs/Server/bin/Debug/StandInServer.exe"))) dir = dir.Parent;
            var server = Process.Start(new ProcessStartInfo("mono", $"\"{dir.FullName}/stubs/Server/bin/Debug/StandInServer.exe\" {port} --db \"{store}\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is redirected and drained by an empty handler so the server's writes
            // never fill the pipe.
            server.OutputDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            try
            {
                // Polls every 100 ms for at most 300 tries (about 30 s), and fails early if the
                // server process has already exited.
                for (int i = 0; !Listening(port); i++)
                {
                    Assert.True(i < 300 && !server.HasExited, "StandInServer did not start");
                    Thread.Sleep(100);
                }
                // The reset comes before learning, so the store holds exactly the two features
                // that the listing check below expects.
                Scale.Reset(licensed: true);
                Scale.Learn("红苹果", Color.FromArgb(200, 30, 30));
                Scale.Learn("蓝莓", Color.FromArgb(30, 30, 200));
                Global.SSOUrl = "http://127.0.0.1:" + port;
                // the account the POS's settings page writes: its shop (the seeded one) and cashier
                Global.AccountFileName = Scale.Data + "/Data/account.json";
                var account = new AccountModel { id_lszd = "lszd-test" };
                using (var conn = new SQLiteConnection("Data Source=" + store))
                using (var cmd = new SQLiteCommand("select id_masteruser, id from tb_shop limit 1", conn))
                {
                    conn.Open();
                    using (var row = cmd.ExecuteReader())
                    {
                        row.Read();
                        // The same row id serves as both the master user and the cashier of the
                        // account.
                        account.id_masteruser = account.id_cyuser = row.GetString(0);
                        account.id_shop = row.GetString(1);
                    }
                }
                File.WriteAllText(Global.AccountFileName, Newtonsoft.Json.JsonConvert.SerializeObject(account));

                // The type argument 2 here matches GetBackupList(2) below; the local backup test
                // uses 1 for both.
                BaseResult backup = new CYAIBLL().Backup(null, 0, 2, "云端备份");
                Assert.True(backup.Success, string.Join(" ", backup.Message));
                // Single fails the test if the listing holds no backup or more than one.
                AIBackup listed = new CYAIBLL().GetBackupList(2).Single();
                Assert.Equal(2, listed.records);
                // Deleting one item gives the restore something to bring back.
                new AIBLL().Delete(new List<string> { "蓝莓" }, null);

                BaseResult br = new CYAIBLL().Recovery(null, listed.path, false);

                Assert.True(br.Success, string.Join(" ", br.Message));
                // A count of one for each item shows the deleted item returned and the kept one
                // was not doubled.
                Assert.Equal(1, Scale.Learned("蓝莓"));
                Assert.Equal(1, Scale.Learned("红苹果"));
            }
            finally
            {
                server.Kill();
                server.Dispose();
                SQLiteConnection.ClearAllPools();
                File.Delete(store);
            }
        }

        /// <summary>
        /// A successful TCP connect counts as ready. Only SocketException maps to false; any other
        /// exception propagates to the caller.
        /// </summary>
        static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
