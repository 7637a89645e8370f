using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Model;
using Tests.Bll;
using UI;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// 厨打设置(FrmSettingKitchenTicket): 后台的厨打小票模板(/PrintTplService/GetList)下载后列在打印模板里, 可选给厨房打印机.
    /// </summary>
    public class SettingKitchenTests
    {
        /// <summary>
        /// Fetches the back-office kitchen template from a StandIn built for this test, then opens
        /// the kitchen settings form and checks that its template combo box lists the template by
        /// name.
        /// </summary>
        [Fact]
        public void BackOfficeKitchenTemplateIsOfferedForAPrinter()
        {
            // This StandIn is created here and disposed at the end of the block, not shared as a
            // class fixture.
            using (new StandIn())
            {
                // The online template download must succeed before the form is opened.
                Assert.True(new Tb_Print_TemplateBLL().GetOnlineTemplate(3, null).Success);
                using (var frm = new FrmSettingKitchenTicket())
                {
                    frm.Show();
                    var templates = (ComboBox)typeof(FrmSettingKitchenTicket).GetField("cmbTemplate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                    Assert.Contains("厨打小票", templates.Items.Cast<Ts_Print_Template>().Select(t => t.Name));
                }
            }
        }
    }
}
