namespace JalriMex.ERP.UI
{
    partial class FrmHome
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
            this.panelEx1 = new PanelEx();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.FrmSPZL = new ButtonEx();
            this.FrmShopspTJ = new ButtonEx();
            this.FrmCGRK = new ButtonEx();
            this.FrmDYBQ = new ButtonEx();
            this.FrmCCGJ = new ButtonEx();
            this.FrmXSDD = new ButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.container.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1._BackColor = System.Drawing.Color.White;
            this.panelEx1._Border = 0;
            this.panelEx1._BorderColor = System.Drawing.Color.White;
            this.panelEx1._Radius = 20;
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx1.Controls.Add(this.container);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Location = new System.Drawing.Point(10, 10);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(10);
            this.panelEx1.Size = new System.Drawing.Size(1260, 190);
            this.panelEx1.TabIndex = 0;
            // 
            // container
            // 
            this.container.BackColor = System.Drawing.Color.White;
            this.container.Controls.Add(this.FrmSPZL);
            this.container.Controls.Add(this.FrmShopspTJ);
            this.container.Controls.Add(this.FrmCGRK);
            this.container.Controls.Add(this.FrmDYBQ);
            this.container.Controls.Add(this.FrmCCGJ);
            this.container.Controls.Add(this.FrmXSDD);
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(10, 40);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(1240, 140);
            this.container.TabIndex = 2;
            // 
            // FrmSPZL
            // 
            this.FrmSPZL.BackColor = System.Drawing.Color.White;
            this.FrmSPZL.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.FrmSPZL.FlatAppearance.BorderSize = 0;
            this.FrmSPZL.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.FrmSPZL.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.FrmSPZL.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.FrmSPZL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FrmSPZL.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FrmSPZL.Image = global::JalriMex.ERP.Properties.Resources.homeSPZL;
            this.FrmSPZL.Location = new System.Drawing.Point(20, 10);
            this.FrmSPZL.Margin = new System.Windows.Forms.Padding(20, 10, 10, 10);
            this.FrmSPZL.Name = "FrmSPZL";
            this.FrmSPZL.Size = new System.Drawing.Size(98, 98);
            this.FrmSPZL.TabIndex = 1;
            this.FrmSPZL.Text = "\r \n 商品资料";
            this.FrmSPZL.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmSPZL.UseVisualStyleBackColor = false;
            // 
            // FrmShopspTJ
            // 
            this.FrmShopspTJ.BackColor = System.Drawing.Color.White;
            this.FrmShopspTJ.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.FrmShopspTJ.FlatAppearance.BorderSize = 0;
            this.FrmShopspTJ.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.FrmShopspTJ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.FrmShopspTJ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.FrmShopspTJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FrmShopspTJ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FrmShopspTJ.Image = global::JalriMex.ERP.Properties.Resources.homeSPTJ;
            this.FrmShopspTJ.Location = new System.Drawing.Point(148, 10);
            this.FrmShopspTJ.Margin = new System.Windows.Forms.Padding(20, 10, 10, 10);
            this.FrmShopspTJ.Name = "FrmShopspTJ";
            this.FrmShopspTJ.Size = new System.Drawing.Size(98, 98);
            this.FrmShopspTJ.TabIndex = 2;
            this.FrmShopspTJ.Text = "\r\n 商品调价";
            this.FrmShopspTJ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmShopspTJ.UseVisualStyleBackColor = false;
            // 
            // FrmCGRK
            // 
            this.FrmCGRK.BackColor = System.Drawing.Color.White;
            this.FrmCGRK.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.FrmCGRK.FlatAppearance.BorderSize = 0;
            this.FrmCGRK.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.FrmCGRK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.FrmCGRK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.FrmCGRK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FrmCGRK.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FrmCGRK.Image = global::JalriMex.ERP.Properties.Resources.homeCGDD;
            this.FrmCGRK.Location = new System.Drawing.Point(276, 10);
            this.FrmCGRK.Margin = new System.Windows.Forms.Padding(20, 10, 10, 10);
            this.FrmCGRK.Name = "FrmCGRK";
            this.FrmCGRK.Size = new System.Drawing.Size(98, 98);
            this.FrmCGRK.TabIndex = 3;
            this.FrmCGRK.Text = "\r\n 采购收货";
            this.FrmCGRK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmCGRK.UseVisualStyleBackColor = false;
            // 
            // FrmDYBQ
            // 
            this.FrmDYBQ.BackColor = System.Drawing.Color.White;
            this.FrmDYBQ.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.FrmDYBQ.FlatAppearance.BorderSize = 0;
            this.FrmDYBQ.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.FrmDYBQ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.FrmDYBQ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.FrmDYBQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FrmDYBQ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FrmDYBQ.Image = global::JalriMex.ERP.Properties.Resources.homeDYBQ;
            this.FrmDYBQ.Location = new System.Drawing.Point(404, 10);
            this.FrmDYBQ.Margin = new System.Windows.Forms.Padding(20, 10, 10, 10);
            this.FrmDYBQ.Name = "FrmDYBQ";
            this.FrmDYBQ.Size = new System.Drawing.Size(98, 98);
            this.FrmDYBQ.TabIndex = 7;
            this.FrmDYBQ.Text = "\r\n 打标签";
            this.FrmDYBQ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmDYBQ.UseVisualStyleBackColor = false;
            // 
            // FrmCCGJ
            // 
            this.FrmCCGJ.BackColor = System.Drawing.Color.White;
            this.FrmCCGJ.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.FrmCCGJ.FlatAppearance.BorderSize = 0;
            this.FrmCCGJ.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.FrmCCGJ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.FrmCCGJ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.FrmCCGJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FrmCCGJ.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FrmCCGJ.Image = global::JalriMex.ERP.Properties.Resources.homeCCGJ;
            this.FrmCCGJ.Location = new System.Drawing.Point(532, 10);
            this.FrmCCGJ.Margin = new System.Windows.Forms.Padding(20, 10, 10, 10);
            this.FrmCCGJ.Name = "FrmCCGJ";
            this.FrmCCGJ.Size = new System.Drawing.Size(98, 98);
            this.FrmCCGJ.TabIndex = 8;
            this.FrmCCGJ.Text = "\r\n 传秤";
            this.FrmCCGJ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmCCGJ.UseVisualStyleBackColor = false;
            // 
            // FrmXSDD
            // 
            this.FrmXSDD.BackColor = System.Drawing.Color.White;
            this.FrmXSDD.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.FrmXSDD.FlatAppearance.BorderSize = 0;
            this.FrmXSDD.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.FrmXSDD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.FrmXSDD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.FrmXSDD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FrmXSDD.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FrmXSDD.Image = global::JalriMex.ERP.Properties.Resources.homeXSDD;
            this.FrmXSDD.Location = new System.Drawing.Point(660, 10);
            this.FrmXSDD.Margin = new System.Windows.Forms.Padding(20, 10, 10, 10);
            this.FrmXSDD.Name = "FrmXSDD";
            this.FrmXSDD.Size = new System.Drawing.Size(98, 98);
            this.FrmXSDD.TabIndex = 4;
            this.FrmXSDD.Text = "\r\n 销售订单";
            this.FrmXSDD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FrmXSDD.UseVisualStyleBackColor = false;
            this.FrmXSDD.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1240, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "常用功能";
            // 
            // FrmHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Controls.Add(this.panelEx1);
            this.Minimized = true;
            this.Name = "FrmHome";
            this.Text = "FrmHome";
            this.panelEx1.ResumeLayout(false);
            this.container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PanelEx panelEx1;
        private System.Windows.Forms.Label label1;
        private ButtonEx FrmSPZL;
        private System.Windows.Forms.FlowLayoutPanel container;
        private ButtonEx FrmShopspTJ;
        private ButtonEx FrmCGRK;
        private ButtonEx FrmXSDD;
        private ButtonEx FrmDYBQ;
        private ButtonEx FrmCCGJ;
    }
}
