using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Model;
using UI;
using Utility;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// 快捷键设置(FrmSettingShortcuts): 给一个功能选键并保存, 收银界面读取的快捷键(GetCustomList)就是这个键, Ctrl 按 Keys 的名字写成 Control.
    /// </summary>
    public class SettingShortcutsTests
    {
        /// <summary>
        /// Chooses Ctrl+Q for the scanpay function on the shortcut settings form and saves, through
        /// Ts_KeyBLL, every key that the form's private getlist returns. It then reads the custom
        /// list back the way the sale screen does.
        /// </summary>
        [Fact]
        public void ChosenKeyReachesTheSaleScreenList()
        {
            new DbUpdateBLL().Update();
            using (var frm = new FrmSettingShortcuts(false))
            {
                frm.Show();
                // Mono 不把绑定上下文传给 Load 中才加入的组合框, 运行中的 POS 要等之后一次重设才连上数据源; 这里直接重设
                frm.BindingContext = new BindingContext();
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                var container = (Control)typeof(FrmSettingShortcuts).GetField("container", flags).GetValue(frm);
                // The combo box for a function is found by the Ts_Key in its Tag, and exactly one
                // must belong to scanpay.
                container.Controls.Find<ComboBox>(true).Single(c => (c.Tag as Ts_Key)?.funcname == "scanpay").SelectedValue = "Ctrl+Q";
                foreach (var key in (List<Ts_Key>)typeof(FrmSettingShortcuts).GetMethod("getlist", flags).Invoke(frm, null))
                {
                    new Ts_KeyBLL().Save(key);
                }
            }
            // Ctrl+Q chosen on the form comes back as Control+Q.
            Assert.Equal("Control+Q", new Ts_KeyBLL().GetCustomList().Single(k => k.funcname == "scanpay").key_name);
        }
    }
}
