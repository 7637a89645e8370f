namespace JalriMex.CcTool.UI
{
    partial class FrmPriceChangeHistory
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PNLSearch;
        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.TitleEx lblTitle;
        private System.Windows.Forms.LabelEx btnExit;
        private System.Windows.Forms.Panel Main;
        private JalriMex.UI.DataGridViewEx dgv1;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.TitleEx();
            this.btnExit = new System.Windows.Forms.LabelEx();
            this.PNLSearch = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.PNLMain = new System.Windows.Forms.Panel();
            this.dgv1 = new JalriMex.UI.DataGridViewEx();
            this.Main = new System.Windows.Forms.Panel();
            this.PNLSearch.SuspendLayout();
            this.PNLMain.SuspendLayout();
            this.Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Image = null;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1100, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            this.btnExit._BackColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnExit._Border = 0;
            this.btnExit._BorderColor = System.Drawing.Color.FromArgb(101, 133, 243);
            this.btnExit._Radius = 10;
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(1000, 5);
            this.btnExit.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 34);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "关闭";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // PNLSearch
            // 
            this.PNLSearch.Controls.Add(this.label1);
            this.PNLSearch.Controls.Add(this.btnExit);
            this.PNLSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNLSearch.Location = new System.Drawing.Point(0, 466);
            this.PNLSearch.Name = "PNLSearch";
            this.PNLSearch.Size = new System.Drawing.Size(1100, 44);
            this.PNLSearch.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1100, 1);
            this.label1.TabIndex = 10;
            // 
            // PNLMain
            // 
            this.PNLMain.Controls.Add(this.dgv1);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point(0, 0);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Padding = new System.Windows.Forms.Padding(10);
            this.PNLMain.Size = new System.Drawing.Size(1100, 466);
            this.PNLMain.TabIndex = 1;
            // 
            // dgv1
            // 
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.EveryCellSelect = false;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Location = new System.Drawing.Point(10, 10);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(1080, 446);
            this.dgv1.TabIndex = 0;
            this.dgv1.Title = "";
            // 
            // Main
            // 
            this.Main.Controls.Add(this.PNLMain);
            this.Main.Controls.Add(this.PNLSearch);
            this.Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Main.Location = new System.Drawing.Point(0, 40);
            this.Main.Name = "Main";
            this.Main.Size = new System.Drawing.Size(1100, 510);
            this.Main.TabIndex = 3;
            // 
            // FrmPriceChangeHistory
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1100, 550);
            this.Controls.Add(this.Main);
            this.Controls.Add(this.lblTitle);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPriceChangeHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "改价历史记录";
            this.Load += new System.EventHandler(this.FrmPriceChangeHistory_Load);
            this.PNLSearch.ResumeLayout(false);
            this.PNLMain.ResumeLayout(false);
            this.Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
