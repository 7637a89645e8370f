using JalriMex.ERP.Model;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalriMex.ERP.Utility
{
    public static class FormControlExtensions
    {
        /// <summary>
        /// 按类型查找子控件
        /// </summary>
        public static List<TChild> Find<TChild>(this Control.ControlCollection controlCollection, bool searchAllChildren = false)
            where TChild : Control
        {
            List<TChild> children = new List<TChild>();
            _Find(controlCollection, children, searchAllChildren);
            return children;
        }

        private static void _Find<TChild>(Control.ControlCollection controlCollection, List<TChild> children, bool searchAllChildren)
            where TChild : Control
        {
            foreach (Control c in controlCollection)
            {
                if (c is TChild) children.Add((TChild)c);
                if (c.Controls.Count > 0 && searchAllChildren) _Find(c.Controls, children, searchAllChildren);
            }
        }
    }

    public static class FrmBaseExtension
    {
        /// <summary>
        /// 在容器控件中显示子窗体（先隐藏移出的窗体：Mono 移出子窗体时不隐藏它，切回已显示过的窗体时旧窗体仍在上面）
        /// </summary>
        public static void ShowForm(this Form _this, Control ctl, Form frm, object args = null)
        {
            foreach (Control c in ctl.Controls) c.Hide();
            ctl.Controls.Clear();
            _this.IsMdiContainer = true;
            frm.MdiParent = _this;
            frm.TopLevel = false;
            frm.Parent = ctl;
            frm.Dock = DockStyle.Fill;
            frm.Size = ctl.Size;
            frm.Tag = args;
            frm.Show();
        }
    }

    public static class ObjectExtension
    {
        /// <summary>
        /// 不为空
        /// </summary>
        public static bool IsNotNull(this object obj)
        {
            return obj != null;
        }

        /// <summary>
        /// 模糊查询条件
        /// </summary>
        public static SqlLikeCondition Like(this string value)
        {
            return SCBuild.Like(value);
        }
    }
}
