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
    /// 引入新品：列出传秤列表中还没有的称重、计件商品，勾选后交给调用的界面
    /// </summary>
    public class FrmItemNew : FrmBase
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public event EventHandler ValueChanged;

        public FrmItemNew()
        {
            InitializeComponent();
            AddButton("关闭", (_o, _e) => this.Close());
            AddButton("确定", (_o, _e) =>
            {
                var list = Checked();
                if (list.Any()) ValueChanged?.Invoke(list, e: EventArgs.Empty);
                this.Close();
            });
            this.Load += (_o, _e) => BindData();
        }

        private void BindData()
        {
            string filePath = DirUtil.ItemsDir + "items_cc.json";
            var have = File.Exists(filePath) ? (JsonConvert.DeserializeObject<List<Tb_Shopsp>>(TextUtil.ReadToFile(filePath), false) ?? new List<Tb_Shopsp>()) : new List<Tb_Shopsp>();
            var ht = new Hashtable { { "page", 0 }, { "pageSize", int.MaxValue } };
            var list = (Tb_ShopspBLL.GetItemData(ht).Data as List<Tb_Shopsp> ?? new List<Tb_Shopsp>())
                .Where(t => !have.Any(h => h.id == t.id)).ToList();
            int xh = 0;
            list.ForEach(t => t.xh = ++xh);
            dgv1.Fill(list, false);
        }

        private List<Tb_Shopsp> Checked()
        {
            dgv1.dgv.EndEdit();
            return (dgv1.dgv.DataSource as IEnumerable<Tb_Shopsp>)?.Where(t => t.check).ToList() ?? new List<Tb_Shopsp>();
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
            this.lblTitle.Size = new System.Drawing.Size(1000, 40);
            this.lblTitle.Text = "引入新品";
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Dock = DockStyle.Fill;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Title = "";
            this.PNLButtons.Dock = DockStyle.Bottom;
            this.PNLButtons.FlowDirection = FlowDirection.RightToLeft;
            this.PNLButtons.Size = new System.Drawing.Size(1000, 54);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.PNLButtons);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmItemNew";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "引入新品";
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
