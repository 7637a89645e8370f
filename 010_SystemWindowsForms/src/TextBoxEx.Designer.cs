using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    partial class TextBoxEx
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private Label txtBack;
        public TextBox txtText;
        private Panel txtBorder;
        public Label txtTips;
        private Label lblTitle;
        private PictureBox btnEmpty;
        private PictureBox btnKeyboard;
        public Label btnSearch;
        public Label lblSymbol;
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBack = new System.Windows.Forms.Label();
            this.txtTips = new System.Windows.Forms.Label();
            this.btnEmpty = new System.Windows.Forms.PictureBox();
            this.txtText = new System.Windows.Forms.TextBox();
            this.txtBorder = new System.Windows.Forms.Panel();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmpty)).BeginInit();
            this.txtBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            this.SuspendLayout();
            // 
            // txtBack
            // 
            this.txtBack.BackColor = System.Drawing.Color.White;
            this.txtBack.Controls.Add(this.txtTips);
            this.txtBack.Controls.Add(this.btnEmpty);
            this.txtBack.Controls.Add(this.txtText);
            this.txtBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBack.Location = new System.Drawing.Point(1, 1);
            this.txtBack.Margin = new System.Windows.Forms.Padding(0);
            this.txtBack.Name = "txtBack";
            this.txtBack.Size = new System.Drawing.Size(198, 32);
            this.txtBack.TabIndex = 0;
            // 
            // txtTips
            // 
            this.txtTips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTips.BackColor = System.Drawing.Color.White;
            this.txtTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.txtTips.Location = new System.Drawing.Point(27, 1);
            this.txtTips.Name = "txtTips";
            this.txtTips.Size = new System.Drawing.Size(168, 30);
            this.txtTips.TabIndex = 0;
            this.txtTips.Text = "请输入";
            this.txtTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTips.Click += new System.EventHandler(this.LblTips_Click);
            // 
            // btnEmpty
            // 
            this.btnEmpty.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEmpty.BackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.BackgroundImage = global::System.Windows.Forms.Properties.Resources.icoCancel;
            this.btnEmpty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEmpty.Location = new System.Drawing.Point(176, 6);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(20, 20);
            this.btnEmpty.TabIndex = 1;
            this.btnEmpty.TabStop = false;
            this.btnEmpty.Visible = false;
            this.btnEmpty.Click += new System.EventHandler(this.PictureBox1_Click);
            // 
            // txtText
            // 
            this.txtText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtText.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtText.Location = new System.Drawing.Point(26, 8);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(150, 19);
            this.txtText.TabIndex = 0;
            this.txtText.BackColorChanged += new System.EventHandler(this.Ctl_BackColorChanged);
            this.txtText.ForeColorChanged += new System.EventHandler(this.Ctl_ForeColorChanged);
            this.txtText.TextChanged += new System.EventHandler(this.UserControl_TextChanged);
            this.txtText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UserControl_KeyUp);
            // 
            // txtBorder
            // 
            this.txtBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.txtBorder.Controls.Add(this.btnKeyboard);
            this.txtBorder.Controls.Add(this.txtBack);
            this.txtBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBorder.Location = new System.Drawing.Point(0, 0);
            this.txtBorder.Name = "txtBorder";
            this.txtBorder.Padding = new System.Windows.Forms.Padding(1);
            this.txtBorder.Size = new System.Drawing.Size(200, 34);
            this.txtBorder.TabIndex = 0;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnKeyboard.BackColor = System.Drawing.Color.White;
            this.btnKeyboard.BackgroundImage = global::System.Windows.Forms.Properties.Resources.keyboard;
            this.btnKeyboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnKeyboard.Location = new System.Drawing.Point(1, 1);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(26, 32);
            this.btnKeyboard.TabIndex = 1;
            this.btnKeyboard.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSearch.Image = global::System.Windows.Forms.Properties.Resources.btnSearch;
            this.btnSearch.Location = new System.Drawing.Point(200, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(0, 34);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Visible = false;
            // 
            // lblSymbol
            // 
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbol.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSymbol.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSymbol.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSymbol.Location = new System.Drawing.Point(0, 0);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(0, 34);
            this.lblSymbol.TabIndex = 1;
            this.lblSymbol.Text = "*";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBoxEx
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtBorder);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblSymbol);
            this.DoubleBuffered = true;
            this.Name = "TextBoxEx";
            this.Size = new System.Drawing.Size(200, 34);
            this.FontChanged += new System.EventHandler(this.TextBoxEx_FontChanged);
            this.txtBack.ResumeLayout(false);
            this.txtBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmpty)).EndInit();
            this.txtBorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
