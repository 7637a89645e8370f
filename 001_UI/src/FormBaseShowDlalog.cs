/*
 * ShowDialog hides the inherited one and calls Form.ShowDialog directly; Log is a separate static
 * SYSLOG logger.
 */
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 直接以模态框显示的收银窗体基类：ShowDialog(owner) 不加透明遮罩层
    /// </summary>
    public class FormBaseShowDlalog : FormBase
    {
        public static new log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            return ((Form)this).ShowDialog(owner);
        }
    }
}
