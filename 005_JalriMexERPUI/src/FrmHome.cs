/*
 * Lays out the home page shortcut buttons in a flow panel and hands a clicked button's Name to the
 * parent FrmMain, which opens the module. Every child of the panel gets the same click, hover,
 * leave and focus-loss handlers, which swap between a white idle style and a blue highlight.
 * Keyboard navigation rests on SelectMenuBtnLabStyle, which must be called from outside first to
 * set SelectMenuButton; after that Left and Right move the highlight and Enter clicks it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class FrmHome : FrmBase
    {
        /// <summary>
        /// Stays null until SelectMenuBtnLabStyle runs, and while it is null the Enter, Left and
        /// Right keys do nothing here.
        /// </summary>
        ButtonEx SelectMenuButton { get; set; }
        int CurSelectBtnIndex { get; set; }
        public FrmHome()
        {
            InitializeComponent();
            foreach (Control crl in this.container.Controls)
            {
                crl.Click += Item_Click;
                crl.MouseLeave += Item_MouseLeave;
                crl.MouseMove += Item_MouseMove;
                crl.LostFocus += Item_LostFocus;
            }
            this.Focus();
        }
        #region 事件

        private void Item_LostFocus(object sender, EventArgs e)
        {
            ButtonEx lbl = sender as ButtonEx;
            if (null != lbl)
            {
                lbl.Refresh();
                lbl.BackColor = Color.White;
                lbl.ForeColor = Color.Black;
                lbl.Refresh();
            }
        }

        private void Item_MouseMove(object sender, MouseEventArgs e)
        {
            ButtonEx lbl = sender as ButtonEx;
            if (null != lbl)
            {
                lbl.BackColor = Color.FromArgb(99, 140, 246);
                lbl.ForeColor = Color.White;
                lbl.Refresh();
            }
        }

        private void Item_MouseLeave(object sender, EventArgs e)
        {
            ButtonEx lbl = sender as ButtonEx;
            if (null != lbl)
            {
                lbl.Refresh();
                lbl.BackColor = Color.White;
                lbl.ForeColor = Color.Black;
            }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            ButtonEx lbl = sender as ButtonEx;
            if (null != lbl)
            {
                // Only acts when hosted inside FrmMain; the button's Name is the value openModule
                // receives, so renaming a button changes what is passed.
                FrmMain parentFrm = this.ParentForm as FrmMain;
                if (null != parentFrm)
                {
                    lbl.Refresh();
                    parentFrm.openModule(lbl.Name);
                    lbl.BackColor = Color.White;
                    lbl.ForeColor = Color.Black;
                    lbl.Refresh();
                }
            }
        }
        public void SelectMenuBtnLabStyle(int curMenuBtnIndex)
        {
            // Out-of-range indexes fall back to the first button, so the highlight never wraps
            // backwards: with six children, Left from 0 gives -1 and resets to 0, while Right from
            // 5 gives 6 and also resets to 0. Count includes hidden children.
            if (curMenuBtnIndex < 0 || curMenuBtnIndex > this.container.Controls.Count - 1)
            {
                curMenuBtnIndex = 0;
                this.CurSelectBtnIndex = 0;
            }
            foreach (var control in this.container.Controls)
            {
                // Every child must be a ButtonEx, since the cast result is used without a null
                // check.
                ButtonEx btn = control as ButtonEx;
                btn.BackColor = Color.White;
                btn.ForeColor = Color.Black;
            }
            var lbl = this.container.Controls[curMenuBtnIndex];
            lbl.BackColor = Color.FromArgb(99, 140, 246);
            lbl.ForeColor = Color.White;
            this.SelectMenuButton = lbl as ButtonEx;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                if (this.SelectMenuButton != null)
                {
                    Item_Click(this.SelectMenuButton, new EventArgs());
                    return true;
                }
            }
            // Arrow keys still go on to the base handler after the highlight moves.
            if (keyData == Keys.Left)
            {
                if (this.SelectMenuButton != null)
                {
                    this.CurSelectBtnIndex--;
                    this.SelectMenuBtnLabStyle(this.CurSelectBtnIndex);
                }
            }
            if (keyData == Keys.Right)
            {
                if (this.SelectMenuButton != null)
                {
                    this.CurSelectBtnIndex++;
                    this.SelectMenuBtnLabStyle(this.CurSelectBtnIndex);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion 事件
    }
}
