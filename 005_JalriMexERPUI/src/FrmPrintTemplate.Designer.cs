namespace JalriMex.ERP.UI
{
    partial class FrmPrintTemplate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pl_body = new System.Windows.Forms.Panel();
            this.flpl_bodylist = new System.Windows.Forms.FlowLayoutPanel();
            this.pl_header = new JalriMex.ERP.UI.Header();
            this.pl_body.SuspendLayout();
            this.SuspendLayout();
            // 
            // pl_body
            // 
            this.pl_body.BackColor = System.Drawing.Color.Transparent;
            this.pl_body.Controls.Add(this.flpl_bodylist);
            this.pl_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_body.Location = new System.Drawing.Point(0, 36);
            this.pl_body.Name = "pl_body";
            this.pl_body.Size = new System.Drawing.Size(593, 339);
            this.pl_body.TabIndex = 1;
            // 
            // flpl_bodylist
            // 
            this.flpl_bodylist.AutoScroll = true;
            this.flpl_bodylist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpl_bodylist.Location = new System.Drawing.Point(0, 0);
            this.flpl_bodylist.Name = "flpl_bodylist";
            this.flpl_bodylist.Size = new System.Drawing.Size(593, 339);
            this.flpl_bodylist.TabIndex = 0;
            // 
            // pl_header
            // 
            this.pl_header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.pl_header.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_header.Location = new System.Drawing.Point(0, 0);
            this.pl_header.Name = "pl_header";
            this.pl_header.Size = new System.Drawing.Size(593, 36);
            this.pl_header.TabIndex = 0;
            this.pl_header.Value = "选择打印模版";
            // 
            // FrmPrintTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(593, 375);
            this.Controls.Add(this.pl_body);
            this.Controls.Add(this.pl_header);
            this.Name = "FrmPrintTemplate";
            this.Text = "FrmPrintTemplate";
            this.pl_body.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pl_body;
        private Header pl_header;
        private System.Windows.Forms.FlowLayoutPanel flpl_bodylist;
    }
}
