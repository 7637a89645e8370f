namespace JalriMex.CcTool.UI
{
    partial class FrmFilterName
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.UI04 = new System.Windows.Forms.Panel();
            this.btnConfirm = new System.Windows.Forms.LabelEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Label();
            this.UI0201 = new System.Windows.Forms.TextBoxEx();
            this.UI04.SuspendLayout();
            this.UI02.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI04
            // 
            this.UI04.Controls.Add(this.btnConfirm);
            this.UI04.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI04.Location = new System.Drawing.Point(0, 130);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(340, 50);
            this.UI04.TabIndex = 0;
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.Transparent;
            this.btnConfirm._Radius = 10;
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(125, 4);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(10, 10, 0, 10);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(90, 36);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.btnExit);
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Location = new System.Drawing.Point(0, 0);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(340, 130);
            this.UI02.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.Image = global::JalriMex.CcTool.UI.Properties.Resources.icoClose;
            this.btnExit.Location = new System.Drawing.Point(300, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(40, 40);
            this.btnExit.TabIndex = 1;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // UI0201
            // 
            this.UI0201.BackColor = System.Drawing.Color.White;
            this.UI0201.Empty = false;
            this.UI0201.Keyboard = false;
            this.UI0201.Location = new System.Drawing.Point(70, 48);
            this.UI0201.Name = "UI0201";
            this.UI0201.PasswordChar = '\0';
            this.UI0201.Prompt = "请输入";
            this.UI0201.ReadOnly = false;
            this.UI0201.Size = new System.Drawing.Size(200, 34);
            this.UI0201.TabIndex = 0;
            this.UI0201.Title = "";
            this.UI0201.TitleWidth = 0;
            this.UI0201.Value = "方案1";
            // 
            // FrmFilterName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 180);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI04);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFilterName";
            this.Text = "方案名";
            this.Load += new System.EventHandler(this.FrmFilter_Load);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.UI04.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public System.Collections.Generic.List<Model.DataFilter> List;
        private System.Collections.Generic.List<Model.DataFilterList> data = new System.Collections.Generic.List<Model.DataFilterList>();
        private System.Windows.Forms.Panel UI04;
        private System.Windows.Forms.Panel UI02;
        private System.Windows.Forms.LabelEx btnConfirm;
        private System.Windows.Forms.TextBoxEx UI0201;
        private System.Windows.Forms.Label btnExit;
    }
}
