/*
 * Drives FrmSettingTicketDesign's preview through private members reached by reflection: the
 * canvas holding XLabel lines, canvas_Click to select a line, and the text, bold and name inputs.
 * The first test selects the footer title, types text and checks that only that line changed. The
 * second works inside a Databases scope. It bolds the footer, saves under a name and takes the
 * saved id from _template. It then opens a second form with that id, so a single check covers both
 * save and load.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Model;
using Tests.Bll;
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
                // The header text is captured before any edit so that it can be compared
                // afterwards.
                string title = Line("head_title").Text;
                // canvas_Click takes the clicked label as its sender, so passing the foot_title
                // label makes it the line that later edits apply to.
                typeof(FrmSettingTicketDesign).GetMethod("canvas_Click", flags).Invoke(frm, new object[] { Line("foot_title"), EventArgs.Empty });
                ((TextBox)typeof(FrmSettingTicketDesign).GetField("txt_conter", flags).GetValue(frm)).Text = "欢迎再来";

                // No call is made after setting Text, so the label must follow the text box on its
                // own.
                Assert.Equal("欢迎再来", Line("foot_title").Text);
                Assert.Equal(title, Line("head_title").Text);
            }
        }

        [Fact]
        public void BoldLineIsBoldWhenTheSavedTemplateIsOpenedAgain()
        {
            using (new Databases())
            {
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // The local function takes the form as a parameter because two form instances are
                // inspected one after the other.
                XLabel Line(FrmSettingTicketDesign frm, string name) => ((Control)typeof(FrmSettingTicketDesign).GetField("canvas", flags).GetValue(frm)).Controls.Find<XLabel>(true).Single(a => a.Name == name);
                string id;
                using (var frm = new FrmSettingTicketDesign(""))
                using (var timer = new Timer { Interval = 200 })
                {
                    frm.Show();
                    typeof(FrmSettingTicketDesign).GetMethod("canvas_Click", flags).Invoke(frm, new object[] { Line(frm, "foot_title"), EventArgs.Empty });
                    ((CheckBox)typeof(FrmSettingTicketDesign).GetField("btn_bold", flags).GetValue(frm)).Checked = true;
                    ((TextBox)typeof(FrmSettingTicketDesign).GetField("txt_template_name", flags).GetValue(frm)).Text = "加粗结账单";
                    // 保存成功 的提示框关掉
                    timer.Tick += (s, e) => Application.OpenForms.OfType<Utility.Messages>().ToList().ForEach(m => m.Close());
                    timer.Start();
                    typeof(FrmSettingTicketDesign).GetMethod("btnSave_Click", flags).Invoke(frm, new object[] { null, EventArgs.Empty });
                    // The id is read while the first form is still open, before it is disposed,
                    // and it is the only link to the second form.
                    id = ((Ts_Print_Template)typeof(FrmSettingTicketDesign).GetField("_template", flags).GetValue(frm)).Id;
                }
                using (var frm = new FrmSettingTicketDesign(id))
                {
                    frm.Show();
                    Assert.True(Line(frm, "foot_title").Font.Bold);
                    // head_dh was never selected, so it must stay regular; this shows the bold
                    // choice went only to the selected line.
                    Assert.False(Line(frm, "head_dh").Font.Bold);
                }
            }
        }
    }
}
