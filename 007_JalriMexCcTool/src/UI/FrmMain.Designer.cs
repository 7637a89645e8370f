using System;
using System.Windows.Forms;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TitleEx lblTitle;
        private System.Windows.Forms.Panel PNLMain;
        private Label UI02;
        private Label UI08;
        private System.Windows.Forms.Panel Main;
        private Label UI09;
        private JalriMex.UI.LogoEx lblLogo;
        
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.PNLMain = new System.Windows.Forms.Panel();
            this.UI02 = new System.Windows.Forms.Label();
            this.UI08 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.TitleEx();
            this.Main = new System.Windows.Forms.Panel();
            this.UI09 = new System.Windows.Forms.Label();
            this.lblLogo = new JalriMex.UI.LogoEx();
            this.Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNLMain
            // 
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point(0, 0);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Size = new System.Drawing.Size(1366, 723);
            this.PNLMain.TabIndex = 9;
            // 
            // UI02
            // 
            this.UI02.AutoSize = true;
            this.UI02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UI02.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI02.ForeColor = System.Drawing.Color.White;
            this.UI02.Image = global::JalriMex.CcTool.UI.Properties.Resources.btnCorner;
            this.UI02.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.UI02.Location = new System.Drawing.Point(420, 13);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(72, 20);
            this.UI02.TabIndex = 0;
            this.UI02.Text = "V1.2.10    ";
            this.UI02.Click += new System.EventHandler(this.LblVersion_Click);
            // 
            // UI08
            // 
            this.UI08.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UI08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI08.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI08.Image = global::JalriMex.CcTool.UI.Properties.Resources.icoSet;
            this.UI08.Location = new System.Drawing.Point(1182, 0);
            this.UI08.Margin = new System.Windows.Forms.Padding(0);
            this.UI08.Name = "UI08";
            this.UI08.Size = new System.Drawing.Size(46, 46);
            this.UI08.TabIndex = 0;
            this.UI08.Click += new System.EventHandler(this.UI08_Click);
            this.UI08.MouseLeave += new System.EventHandler(this.BtnDownload_MouseLeave);
            this.UI08.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BtnDownload_MouseMove);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Image = null;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1366, 45);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Main
            // 
            this.Main.Controls.Add(this.PNLMain);
            this.Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main.Location = new System.Drawing.Point(0, 45);
            this.Main.Name = "Main";
            this.Main.Size = new System.Drawing.Size(1366, 723);
            this.Main.TabIndex = 18;
            // 
            // UI09
            // 
            this.UI09.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.UI09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.UI09.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI09.ForeColor = System.Drawing.Color.White;
            this.UI09.Location = new System.Drawing.Point(603, 13);
            this.UI09.Name = "UI09";
            this.UI09.Size = new System.Drawing.Size(160, 20);
            this.UI09.TabIndex = 1;
            this.UI09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLogo
            // 
            this.lblLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(50)))), ((int)(((byte)(71)))));
            this.lblLogo.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLogo.Location = new System.Drawing.Point(8, 8);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(10, 30);
            this.lblLogo.TabIndex = 0;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.UI09);
            this.Controls.Add(this.Main);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI08);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmMain";
            this.Text = "瑞拓®电子价签及传秤同步工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.Main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
