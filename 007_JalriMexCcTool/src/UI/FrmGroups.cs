using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 商品分组：各组号下的传秤商品数
    /// </summary>
    public class FrmGroups : FrmBase
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public FrmGroups()
        {
            InitializeComponent();
            AddButton("关闭", (_o, _e) => this.Close());
            this.Load += (_o, _e) => BindData();
        }

        private void BindData()
        {
            var list = Tb_ShopspBLL.GetList()
                .GroupBy(t => string.IsNullOrEmpty(t.spzh) ? "01" : t.spzh)
                .OrderBy(g => g.Key)
                .Select(g => new KeyValue { bm = g.Key, mc = g.Count().ToString() })
                .ToList();
            dgv1.dgv.DataSource = new BindingList<KeyValue>(list);
            dgv1.dgv.Columns["bm"].HeaderText = "组号".ToLang();
            dgv1.dgv.Columns["mc"].HeaderText = "商品数".ToLang();
            dgv1.dgv.ReadOnly = true;
        }

        #region 设计器
        private TitleEx lblTitle;
        private JalriMex.UI.DataGridViewEx dgv1;
        private FlowLayoutPanel PNLButtons;

        private void InitializeComponent()
        {
            this.lblTitle = new TitleEx();
            this.dgv1 = new JalriMex.UI.DataGridViewEx();
            this.PNLButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Size = new System.Drawing.Size(600, 40);
            this.lblTitle.Text = "商品分组";
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Dock = DockStyle.Fill;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Title = "";
            this.PNLButtons.Dock = DockStyle.Bottom;
            this.PNLButtons.FlowDirection = FlowDirection.RightToLeft;
            this.PNLButtons.Size = new System.Drawing.Size(600, 54);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 460);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.PNLButtons);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmGroups";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "商品分组";
            this.ResumeLayout(false);
            MoveControl(lblTitle);
        }

        /// <summary>
        /// 底部按钮，按添加顺序从右往左排列
        /// </summary>
        private LabelEx AddButton(string text, EventHandler click)
        {
            var btn = new LabelEx
            {
                _BackColor = System.Drawing.Color.FromArgb(101, 133, 243),
                _Border = 0,
                _Radius = 10,
                Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.White,
                Margin = new Padding(10, 10, 0, 10),
                Size = new System.Drawing.Size(90, 34),
                Text = text.ToLang(),
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };
            btn.Click += click;
            PNLButtons.Controls.Add(btn);
            return btn;
        }
        #endregion
    }
}
