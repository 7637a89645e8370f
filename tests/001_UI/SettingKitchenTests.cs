/*
 * Tests that drive FrmSettingKitchenTicket against a StandIn scope. Each test first downloads
 * print templates through Tb_Print_TemplateBLL.GetOnlineTemplate and asserts that the download
 * succeeded. It then creates and shows the form and reads the private cmbTemplate combo box by
 * reflection. The tests keep this order: download, then Show, then inspect. The Load event is
 * raised by Show, so the combo box is only inspected after the form has set it up. The last test
 * also saves through the private btnSave_Click and reads the result back with Ts_Print_ConfigBLL.
 */
using System;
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
        [Fact]
        public void BackOfficeKitchenTemplateIsOfferedForAPrinter()
        {
            using (new StandIn())
            {
                // Asserting the download here makes a server failure show up as its own error
                // rather than as a missing combo box item.
                Assert.True(new Tb_Print_TemplateBLL().GetOnlineTemplate(3, null).Success);
                using (var frm = new FrmSettingKitchenTicket())
                {
                    frm.Show();
                    var templates = (ComboBox)typeof(FrmSettingKitchenTicket).GetField("cmbTemplate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                    // Cast throws if any item in the list is not a Ts_Print_Template, so the list
                    // must hold only templates.
                    Assert.Contains("厨打小票", templates.Items.Cast<Ts_Print_Template>().Select(t => t.Name));
                }
            }
        }

        [Fact]
        public void SavedTemplateIsSelectedWhenAPrinterIsEdited()
        {
            using (var standIn = new StandIn())
            {
                // The insert copies every column of the row named '厨打小票' under the new id and
                // name, with nlast raised by 10. It runs on the server before the download, so the
                // download brings both rows.
                standIn.ServerExecute("insert into tb_print_template (id, id_masteruser, name, type, size, style, width, height, attribute, count, blank, sleep, rq_create, flag_delete, nlast) select @p0, id_masteruser, @p1, type, size, style, width, height, attribute, count, blank, sleep, rq_create, flag_delete, nlast + 10 from tb_print_template where name = '厨打小票'", "0d6f3b52-9a1e-4c7d-8e25-6b1f4a9c3e09", "大厅厨打");
                Assert.True(new Tb_Print_TemplateBLL().GetOnlineTemplate(3, null).Success);
                using (var frm = new FrmSettingKitchenTicket())
                {
                    // _model is set before Show so that the form opens an existing config whose
                    // id_template is the copied row's id.
                    frm._model = new Ts_Print_Config_Query { id = "kc-1", id_template = "0d6f3b52-9a1e-4c7d-8e25-6b1f4a9c3e09", templatetype = 1, size = 58, printtype = 2, printername = "", flag_online = 1 };
                    frm._printtype = 2;
                    frm.Show();
                    var templates = (ComboBox)typeof(FrmSettingKitchenTicket).GetField("cmbTemplate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                    // The "as" cast with ?. turns an empty selection into a null name, so the test
                    // fails on the assertion instead of a NullReferenceException.
                    Assert.Equal("大厅厨打", (templates.SelectedItem as Ts_Print_Template)?.Name);
                }
            }
        }

        [Fact]
        public void CopyCountIsStoredWithANewPrinter()
        {
            using (new StandIn())
            {
                Assert.True(new Tb_Print_TemplateBLL().GetOnlineTemplate(3, null).Success);
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                using (var frm = new FrmSettingKitchenTicket())
                using (var timer = new Timer { Interval = 200 })
                {
                    frm.Show();
                    var templates = (ComboBox)typeof(FrmSettingKitchenTicket).GetField("cmbTemplate", flags).GetValue(frm);
                    // First throws if no downloaded template has this name.
                    templates.SelectedItem = templates.Items.Cast<Ts_Print_Template>().First(t => t.Name == "厨打小票");
                    ((TextBox)typeof(FrmSettingKitchenTicket).GetField("txt_printCount", flags).GetValue(frm)).Text = "3";
                    // 新增成功 的提示框关掉
                    timer.Tick += (s, e) => Application.OpenForms.OfType<Utility.Messages>().ToList().ForEach(m => m.Close());
                    // The timer starts before the invoke. A modal prompt shown during the save
                    // would keep Invoke from returning, and the timer's ticks are pumped by that
                    // prompt's own message loop.
                    timer.Start();
                    typeof(FrmSettingKitchenTicket).GetMethod("btnSave_Click", flags).Invoke(frm, new object[] { null, EventArgs.Empty });
                }
                // Single fails if no saved config, or more than one, is named "厨房小票".
                Assert.Equal(3, new Ts_Print_ConfigBLL().GetList().Single(t => t.name == "厨房小票").print_count);
            }
        }
    }
}
