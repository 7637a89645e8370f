using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 秤上捞商品：列出星桥秤，从勾选的秤读回商品，再在 FrmFishingData 中选择保存
    /// </summary>
    public class FrmFishing : FrmBase
    {
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public FrmFishing()
        {
            InitializeComponent();
            AddButton("关闭", (_o, _e) => this.Close());
            AddButton("上捞", BtnFishing_Click);
            this.Load += (_o, _e) => BindData();
        }

        private void BindData()
        {
            var ips = File.Exists(DirUtil.IPConfig) ? (JsonConvert.DeserializeObject<List<Ts_IpAddress>>(TextUtil.ReadToFile(DirUtil.IPConfig, null)) ?? new List<Ts_IpAddress>()) : new List<Ts_IpAddress>();
            int xh = 0;
            var list = ips.Where(t => (t.bm_dzc ?? "").ToUpper() == "CY")
                .Select(t => new Ts_IpAddress_Fishing { xh = ++xh, ip = t.ip, bm_dzc = t.bm_dzc, mc_dzc = string.IsNullOrEmpty(t.name) ? t.mc_dzc : t.name })
                .ToList();
            dgv1.Fill(list, false);
        }

        private async void BtnFishing_Click(object sender, EventArgs e)
        {
            dgv1.dgv.EndEdit();
            var scales = (dgv1.dgv.DataSource as IEnumerable<Ts_IpAddress_Fishing>)?.Where(t => t.check).ToList() ?? new List<Ts_IpAddress_Fishing>();
            var items = new List<Tb_Shopsp>();
            foreach (var scale in scales)
            {
                var result = await Task.Run(() => Tb_ShopspBLL.Async(scale.ip));
                scale.state = result.Success ? "成功".ToLang() : "失败".ToLang();
                scale.bz = result.Message.FirstOrDefault();
                if (result.Data is List<Tb_Shopsp> list) items.AddRange(list);
            }
            dgv1.dgv.Refresh();
            if (!items.Any()) return;
            using (var frm = AutoFac.Resolve<FrmFishingData>())
            {
                frm._list = items;
                frm.ShowDialog(this);
            }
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
            this.lblTitle.Size = new System.Drawing.Size(900, 40);
            this.lblTitle.Text = "秤上捞商品";
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Dock = DockStyle.Fill;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Title = "";
            this.PNLButtons.Dock = DockStyle.Bottom;
            this.PNLButtons.FlowDirection = FlowDirection.RightToLeft;
            this.PNLButtons.Size = new System.Drawing.Size(900, 54);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.PNLButtons);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmFishing";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "秤上捞商品";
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
