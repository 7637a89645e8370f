/*
 * Lets the user pick one variant of a product. Load builds one bordered tile per entry in the
 * list, titled with the first entry's name. Each tile keeps its product in Tag. Clicking a tile
 * logs the choice, raises TransfEvent with that product and closes with OK, while Exit or Escape
 * closes with no event.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 选择颜色尺码：同一款商品有多个颜色/尺码时选择其一，选中后通过 TransfEvent 传回并返回 OK
    /// </summary>
    public partial class FrmColorSize : FormBase
    {
        public delegate void TransfDelegate(Tb_Shopsp sp);
        public event TransfDelegate TransfEvent;

        private List<Tb_Shopsp> _list;

        public FrmColorSize(List<Tb_Shopsp> list)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            // A null list is treated as empty, which gives a blank title and no tiles.
            _list = list ?? new List<Tb_Shopsp>();
        }

        private void FrmColorSize_Load(object sender, EventArgs e)
        {
            lblMc.Text = _list.Count > 0 ? _list[0].mc : "";
            foreach (var sp in _list)
            {
                // Color and size are joined and trimmed, e.g. "Red" and "" give "Red"; if both are
                // empty the spec is used, and the name only when spec is null (an empty spec stays
                // empty).
                var text = string.Format("{0} {1}", sp.color, sp.size).Trim();
                if (text == "")
                {
                    text = sp.gg ?? sp.mc;
                }
                // The second text line is the retail price with the currency symbol, rounded by
                // _dj_digit; Tag carries the product for Item_Click.
                var lab = new XLabel()
                {
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(30, 180, 152),
                    _ForeColor = Color.FromArgb(81, 81, 81),
                    _Radius = 8,
                    Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                    Size = new Size(170, 70),
                    Margin = new Padding(8, 8, 0, 0),
                    Text = text + "\r\n" + ParamController._money_symbol + sp.dj_ls.Digit(_dj_digit),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Tag = sp
                };
                lab.Click += Item_Click;
                flpItems.Controls.Add(lab);
            }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            // Only a control whose Tag holds a Tb_Shopsp acts; any other sender is ignored and the
            // dialog stays open.
            if (sender is Control c && c.Tag is Tb_Shopsp sp)
            {
                Log.Info(string.Format("选择颜色尺码, 商品({0}-{1}) 颜色:{2} 尺码:{3}", sp.bm, sp.mc, sp.color, sp.size));
                TransfEvent?.Invoke(sp);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes without raising TransfEvent, so the caller gets Cancel.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
