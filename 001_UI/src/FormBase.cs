/*
 * Base for cashier forms that adds rounded window corners, shared decimal-place settings and a
 * KeyPress filter for numeric text boxes. The digit counts are static, so every form shares them
 * and a change made in one form affects all of them. The constructor reads the quantity, price and
 * discount digits from parameters only while they are still zero, so a failed read is retried when
 * the next form opens. The corner radius is applied only in OnLoad, so it must be set before the
 * form loads.
 */
using BLL;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 收银窗体基类：在 Utility.FrmBase 上加窗口圆角、小数位数和数字输入控制
    /// </summary>
    public class FormBase : FrmBase
    {
        private int _radius;

        /// <summary>
        /// Stays 2 unless a form assigns _je_digit; because it is static, that assignment holds for
        /// all forms afterwards.
        /// </summary>
        private static int je_digit = 2;
        private static int sl_digit = 0;
        private static int dj_digit = 0;
        private static int zk_digit = 0;

        /// <summary>
        /// 日志（窗体中以 this.Log 使用）
        /// </summary>
        protected new log4net.ILog Log => FrmBase.Log;
        /// <summary>
        /// 金额小数位（固定两位）
        /// </summary>
        protected int _je_digit { get { return je_digit; } set { je_digit = value; } }
        /// <summary>
        /// 数量小数位
        /// </summary>
        protected int _sl_digit { get { return sl_digit; } set { sl_digit = value; } }
        /// <summary>
        /// 单价小数位
        /// </summary>
        protected int _dj_digit { get { return dj_digit; } set { dj_digit = value; } }
        /// <summary>
        /// 折扣小数位
        /// </summary>
        protected int _zk_digit { get { return zk_digit; } set { zk_digit = value; } }

        public FormBase()
        {
            // 参数未读到（为0）时，下次打开窗体再读
            if (sl_digit == 0)
            {
                // A failed parse leaves 0, which keeps the retry condition true.
                int.TryParse(new Ts_ParmBLL().Get("sl_digit"), out sl_digit);
            }
            if (dj_digit == 0)
            {
                int.TryParse(new Ts_ParmBLL().Get("dj_digit"), out dj_digit);
            }
            if (zk_digit == 0)
            {
                int.TryParse(new Ts_ParmBLL().Get("zk_digit"), out zk_digit);
            }
        }

        /// <summary>
        /// 窗体圆角半径  若为0则表示不设置圆角
        /// </summary>
        public int _Radius
        {
            get { return _radius; }
            set
            {
                _radius = value;
                // Refresh only repaints; the window region is built only in OnLoad, so changing
                // the radius after load does not reshape the window.
                Refresh();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_radius > 0)
            {
                // The region uses Width and Height at load time, so a later resize keeps the old
                // outline.
                SetWindowRgn();
            }
        }

        /// <summary>
        /// 设置窗口圆角
        /// </summary>
        private void SetWindowRgn()
        {
            int d = _radius;
            GraphicsPath path = new GraphicsPath();
            // Four quarter arcs go clockwise from the top-left corner, and d is used as the arc
            // diameter; a _Radius of 20 gives corners with a 10-pixel radius.
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(Width - d, 0, d, d, 270, 90);
            path.AddArc(Width - d, Height - d, d, d, 0, 90);
            path.AddArc(0, Height - d, d, d, 90, 90);
            path.CloseFigure();
            Region = new Region(path);
        }

        /// <summary>
        /// 控制只允许输入数字、退格、小数点和开头的负号，小数点后最多 _je_digit 位
        /// </summary>
        protected void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            char c = e.KeyChar;
            // Backspace always passes, and so does any sender that is not a TextBox.
            if (c == (char)8 || textBox == null)
            {
                return;
            }
            // The text is built as it would be after the key replaces the selection, so all checks
            // apply to the result. For example, "12.34" plus '5' at the end gives "12.345", which
            // has 3 decimals and is rejected.
            string text = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, c.ToString());
            int dot = text.IndexOf('.');
            bool ok = char.IsDigit(c) || c == '.' || c == '-';
            // A minus sign is allowed only at index 0, and at most one dot is allowed. The text
            // cannot start with "." or "-.". Any other character, including control characters
            // other than backspace, fails here.
            ok = ok && text.LastIndexOf('-') <= 0 && text.IndexOf('.') == text.LastIndexOf('.') && !text.StartsWith(".") && !text.StartsWith("-.");
            ok = ok && (dot < 0 || text.Length - dot - 1 <= _je_digit);
            // 第一位是0时，后面只能输入小数点
            ok = ok && !(text.TrimStart('-').StartsWith("0") && text.TrimStart('-').Length > 1 && text.TrimStart('-')[1] != '.');
            // For example, "0" followed by '5' becomes "05" and is blocked, while "0." is
            // accepted.
            e.Handled = !ok;
        }
    }
}
