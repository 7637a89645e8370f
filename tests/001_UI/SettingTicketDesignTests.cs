using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UI;
using Utility;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// 小票设计(FrmSettingTicketDesign): 点选预览中的一行, 在文本设置里改字, 改的是这一行(选中行以边框标记, 其他行无边框).
    /// </summary>
    public class SettingTicketDesignTests
    {
        /// <summary>
        /// Selects the footer title in the receipt design preview through the private canvas_Click
        /// handler and types into the text box. It then checks that only the footer title changed
        /// and the header title kept its text.
        /// </summary>
        [Fact]
        public void TypedTextChangesTheSelectedFooterLineOnly()
        {
            using (var frm = new FrmSettingTicketDesign(""))
            {
                frm.Show();
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                var canvas = (Control)typeof(FrmSettingTicketDesign).GetField("canvas", flags).GetValue(frm);
                // the preview's separator lines have no name (Mono's Controls.Find fails on them), so the canvas is walked
                XLabel Line(string name) => canvas.Controls.Find<XLabel>(true).Single(a => a.Name == name);
                // The header title is remembered so it can be shown unchanged afterwards.
                string title = Line("head_title").Text;
                // Passing the footer label as the sender is what selects that line.
                typeof(FrmSettingTicketDesign).GetMethod("canvas_Click", flags).Invoke(frm, new object[] { Line("foot_title"), EventArgs.Empty });
                ((TextBox)typeof(FrmSettingTicketDesign).GetField("txt_conter", flags).GetValue(frm)).Text = "欢迎再来";

                Assert.Equal("欢迎再来", Line("foot_title").Text);
                Assert.Equal(title, Line("head_title").Text);
            }
        }
    }
}
