/*
 * Opens a form chosen from the FormName enum, activating an instance that is already open or
 * otherwise creating one by reflection.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 按名称打开的窗体
    /// </summary>
    public enum FormName
    {
        /// <summary>
        /// 电子秤图片展示
        /// </summary>
        FrmScalesImg,
    }

    public partial class MainController
    {
        private static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");

        /// <summary>
        /// 按名称打开窗体（同名窗体已打开时只激活它）；本程序中没有该窗体时不做任何事
        /// </summary>
        /// <param name="name">窗体名</param>
        /// <param name="isDialog">是否以模态框打开</param>
        /// <param name="isTopMost">是否置顶</param>
        public void OpenForm(FormName name, bool isDialog, bool isTopMost)
        {
            // Open forms are matched by type name only, so any open form of that type counts.
            Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(a => a.GetType().Name == name.ToString());
            if (open != null)
            {
                open.Activate();
                return;
            }
            // The enum member's name must equal a class name in the UI namespace of this assembly.
            // That class needs a public parameterless constructor for CreateInstance.
            Type type = typeof(MainController).Assembly.GetType("UI." + name);
            if (type == null)
            {
                Log.Info("窗体不存在:" + name);
                return;
            }
            Form form = (Form)Activator.CreateInstance(type);
            form.TopMost = isTopMost;
            if (isDialog)
            {
                // A modal form is disposed as soon as it closes; a modeless one is left to the
                // framework after Show.
                using (form)
                {
                    form.ShowDialog();
                }
            }
            else
            {
                form.Show();
            }
        }
    }
}
