/*
 * Inventory landing page that shows one clickable tile per stock function under a header. On Load
 * a name-to-icon dictionary is passed to BuildControls, which adds the header label and then a
 * bordered XPanel holding a label for each entry. Each tile label's Name is its dictionary key. On
 * a click that key is mapped to a BmFunction and checked with GrantBLL. If the check fails,
 * FrmGrant must return OK before going on. The same key then picks the page that MainController's
 * FrmMain redirects to.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 库存：采购收货、采购退货、商品盘点、快速盘点、库存查询的入口页
    /// </summary>
    public partial class FrmKC : FormBase
    {
        public FrmKC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 先加标题，再按顺序加每个功能块（与设置页相同）
        /// </summary>
        void BuildControls(string head, Dictionary<string, object> dic)
        {
            // The header is as wide as the container, so the tiles after it start on a new row of
            // the flow panel.
            Label labelhead = new Label()
            {
                BackColor = Color.White,
                Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(27, 27, 27),
                Image = Properties.Resources.set_head,
                ImageAlign = ContentAlignment.MiddleLeft,
                Margin = new System.Windows.Forms.Padding(0, 0, 18, 18),
                Size = new Size(container.Width, 30),
                Text = "  " + head,
                TextAlign = ContentAlignment.MiddleLeft,
            };
            container.Controls.Add(labelhead);

            foreach (KeyValuePair<string, object> item in dic)
            {
                // Name carries the dictionary key that both switches in Kcfuction_Click match on,
                // so changing a key means changing those cases too. The icon is set only when
                // LangUtil.Lang is "1", and the leading spaces in Text leave room for it.
                Label label = new Label()
                {
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Fill,
                    Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Image = LangUtil.Lang != "1" ? null : (Bitmap)item.Value,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Margin = new System.Windows.Forms.Padding(0),
                    Padding = new System.Windows.Forms.Padding(20, 0, 0, 0),
                    Size = new Size(164, 58),
                    Text = "        " + item.Key,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Name = item.Key
                };
                XPanel xPanel = new XPanel()
                {
                    Margin = new System.Windows.Forms.Padding(0, 0, 18, 18),
                    Size = new Size(164, 58),
                    _Border = 1,
                    _BorderColor = Color.FromArgb(241, 171, 66),
                    _Radius = 8,
                };
                xPanel.Controls.Add(label);
                container.Controls.Add(xPanel);
                // The click handler is on the label, which docks to fill its panel, so clicking
                // the tile reaches it.
                label.Click += Kcfuction_Click;
            }
        }

        private void FrmKC_Load(object sender, EventArgs e)
        {
            // Each key is both the tile text and the name Kcfuction_Click switches on.
            Dictionary<string, object> dic = new Dictionary<string, object>()
            {
                {"采购收货",Properties.Resources.icon_cgsh},
                {"采购退货",Properties.Resources.icon_kcbs},
                {"商品盘点",Properties.Resources.icon_sppd},
                {"快速盘点",Properties.Resources.icon_kspd},
                {"库存查询",Properties.Resources.icon_kccx},
            };
            BuildControls("库存管理", dic);
        }

        private void Kcfuction_Click(object sender, EventArgs e)
        {
            Label self = sender as Label;
            // Only label senders act; anything else is ignored.
            if (self == null) return;
            BmFunction bm = BmFunction.None;
            switch (self.Name)
            {
                case "采购收货":
                case "采购退货":
                    bm = BmFunction.采购收货;
                    break;
                case "商品盘点":
                    bm = BmFunction.商品盘点;
                    break;
                case "快速盘点":
                    bm = BmFunction.快速盘点;
                    break;
                case "库存查询":
                    bm = BmFunction.商品库存查询;
                    break;
            }
            // Runs before any navigation. If permission is missing, the grant dialog must return
            // OK, and any other result stops here.
            BaseResult baseResult = new GrantBLL().IsGrant(bm);
            if (!baseResult.Success)
            {
                using (FrmGrant frm = new FrmGrant(bm))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            // A new MainController is made on each click. 库存查询 redirects to a freshly created
            // FrmSpKc, while the other tiles use the forms exposed by the controller.
            MainController nav = new MainController();
            switch (self.Name)
            {
                case "采购收货":
                    nav.FrmMain.Redirect(nav.FrmKCSH);
                    break;
                case "采购退货":
                    nav.FrmMain.Redirect(nav.FrmKCTH);
                    break;
                case "商品盘点":
                    nav.FrmMain.Redirect(nav.FrmKCPD);
                    break;
                case "快速盘点":
                    nav.FrmMain.Redirect(nav.FrmKCKSPD);
                    break;
                case "库存查询":
                    nav.FrmMain.Redirect(new FrmSpKc());
                    break;
            }
        }
    }
}
