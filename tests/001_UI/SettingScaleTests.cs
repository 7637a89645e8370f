/*
 * Shows FrmSettingScale inside a fresh Databases scope after DbUpdateBLL.Update. It picks the item
 * "9600,E,7,1" in the private PNL_02_01_36 combo box and invokes the private btnConfirm_Click,
 * with a timer closing the prompt. It then reads the dzc_parm_set row back through Ts_LocalBLL to
 * check that the text was stored exactly as shown.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Tests.Bll;
using UI;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// 电子秤设置(FrmSettingScale): 选定的串口参数(波特率,校验,数据位,停止位)按所见保存到 ts_local dzc_parm_set, 秤(FrmScale)按它打开串口.
    /// </summary>
    public class SettingScaleTests
    {
        [Fact]
        public void EvenParitySevenBitChoiceIsSavedAsShown()
        {
            using (new Databases())
            using (var frm = new FrmSettingScale())
            using (var timer = new Timer { Interval = 200 })
            {
                new DbUpdateBLL().Update();
                frm.Show();
                frm.BindingContext = new BindingContext();
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                var parm = (ComboBox)typeof(FrmSettingScale).GetField("PNL_02_01_36", flags).GetValue(frm);
                // FindStringExact returns -1 when the text is absent. That clears the selection
                // instead of throwing, so a missing item surfaces at the final assertion.
                parm.SelectedIndex = parm.FindStringExact("9600,E,7,1");
                // 保存后的"重新登录"提示框关掉(不重启)
                timer.Tick += (s, e) => Application.OpenForms.OfType<Utility.Messages>().ToList().ForEach(m => m.Close());
                timer.Start();
                typeof(FrmSettingScale).GetMethod("btnConfirm_Click", flags).Invoke(frm, new object[] { null, null });

                Assert.Equal("9600,E,7,1", new Ts_LocalBLL().GetDB().Single(a => a.bm == "dzc_parm_set").value);
            }
        }
    }
}
