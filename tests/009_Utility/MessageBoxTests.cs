/*
 * Checks that an auto-closing message box shuts itself once its interval passes, by showing it and
 * pumping messages until FormClosed fires.
 */
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.Util
{
    public class MessageBoxTests
    {
        [Fact]
        public void AutoClose_ClosesAfterTheIntervalInMilliseconds()
        {
            using (var box = new Utility.MessageBox("保存成功", true, true, interval: 2000))
            {
                bool closed = false;
                box.FormClosed += (s, e) => closed = true;
                box.Show();
                var watch = Stopwatch.StartNew();
                // The 6000 ms limit is three times the 2000 ms interval, so a box that never
                // closes fails the test instead of hanging it.
                while (!closed && watch.ElapsedMilliseconds < 6000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.True(closed);
            }
        }
    }
}
