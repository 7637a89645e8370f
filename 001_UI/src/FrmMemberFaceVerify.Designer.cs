namespace UI
{
    partial class FrmMemberFaceVerify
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.rgbVideoSource = new AForge.Controls.VideoSourcePlayer();
            this.SuspendLayout();
            // 
            // rgbVideoSource
            // 
            this.rgbVideoSource.Location = new System.Drawing.Point(0, 0);
            this.rgbVideoSource.Name = "rgbVideoSource";
            this.rgbVideoSource.Size = new System.Drawing.Size(266, 266);
            this.rgbVideoSource.TabIndex = 38;
            this.rgbVideoSource.Text = "videoSource";
            this.rgbVideoSource.VideoSource = null;
            this._Radius = 280;
            // 
            // FrmMemberFaceVerify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(266, 266);
            this.Controls.Add(this.rgbVideoSource);
            this.KeyPreview = true;
            this.Name = "FrmMemberFaceVerify";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMemberFaceVerify";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMemberFaceVerify_FormClosed);
            this.Load += new System.EventHandler(this.FrmMemberFaceVerify_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private AForge.Controls.VideoSourcePlayer rgbVideoSource;
    }
}
