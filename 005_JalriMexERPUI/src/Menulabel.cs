/*
 * A tab-like label for the main window. Clicking the title raises SelectClick and clicking the
 * close icon raises CloseClick; frm holds the module form the tab stands for and is only stored
 * here. Value, Text, TitleAlign, CloseVisible and ForeColor all forward to the inner title label
 * or the close icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 主窗体顶部的模块标签：点击标题切换模块，点击关闭图标关闭模块
    /// </summary>
    public class Menulabel : UserControl
    {
        public event EventHandler SelectClick;
        public event EventHandler CloseClick;

        public LabelEx lbl_title;
        private readonly PictureBox picClose;

        /// <summary>
        /// 标签对应的模块窗体
        /// </summary>
        public Form frm { get; set; }

        public Menulabel()
        {
            lbl_title = new LabelEx
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                Cursor = Cursors.Hand
            };
            picClose = new PictureBox
            {
                Dock = DockStyle.Right,
                Width = 24,
                SizeMode = PictureBoxSizeMode.CenterImage,
                Image = Properties.Resources.icoClose,
                Cursor = Cursors.Hand
            };
            // The sender passed on is lbl_title or picClose, not this Menulabel, so a subscriber
            // that needs the tab or its frm must capture it or go up through Parent.
            lbl_title.Click += (o, e) => SelectClick?.Invoke(o, e);
            picClose.Click += (o, e) => CloseClick?.Invoke(o, e);
            // The Fill title is added before the Right-docked icon, so the icon is docked first
            // and takes its 24 pixels before the title fills the rest.
            Controls.Add(lbl_title);
            Controls.Add(picClose);
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Value
        {
            get { return lbl_title.Text; }
            set { lbl_title.Text = value; }
        }

        public override string Text
        {
            // Overriding Text sends it to the title label, so Text and Value always read and write
            // the same string.
            get { return lbl_title.Text; }
            set { lbl_title.Text = value; }
        }

        public ContentAlignment TitleAlign
        {
            get { return lbl_title.TextAlign; }
            set { lbl_title.TextAlign = value; }
        }

        /// <summary>
        /// 是否显示关闭图标
        /// </summary>
        public bool CloseVisible
        {
            // Hiding the icon frees its 24 pixels for the Fill-docked title.
            get { return picClose.Visible; }
            set { picClose.Visible = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            // Besides the control's own ForeColor, the value is copied onto lbl_title explicitly,
            // so the title follows even if the label had been given its own colour.
            set { base.ForeColor = value; lbl_title.ForeColor = value; }
        }
    }
}
