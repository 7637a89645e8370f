/*
 * Shows one refundable sale line and lets the user tick it and step its refund quantity with plus
 * and minus. Every change is written straight into the OrderRefund object passed in. ChekcedEvent
 * is then raised so the owner can recompute totals. Reflesh lets the owner push model changes back
 * into the display.
 */
using Model;
using System;
using System.Windows.Forms;

namespace UI.Forms.Function
{
    /// <summary>
    /// 退货明细行：勾选是否退该商品，并以 +/- 调整退货数量（不超过销售数量）
    /// </summary>
    public partial class UcRefundItem : UserControl
    {
        public delegate void ChekcedDelegate(OrderRefund item);
        /// <summary>
        /// 勾选或退货数量改变
        /// </summary>
        public event ChekcedDelegate ChekcedEvent;

        /// <summary>
        /// Shared with the caller and changed in place, not copied.
        /// </summary>
        private OrderRefund _item;

        public UcRefundItem(OrderRefund item)
        {
            InitializeComponent();
            _item = item;
            lblName.Text = item.mc;
            lblPrice.Text = ParamController._money_symbol + item.dj.ToString("0.##") + " × " + item.sl.ToString("0.###");
            lblJe.Text = ParamController._money_symbol + item.je.ToString("0.##");
            Reflesh();
            ckbItem.CheckedChangeEvent += ckbItem_CheckedChangeEvent;
        }

        /// <summary>
        /// 按明细的勾选与退货数量刷新显示
        /// </summary>
        public void Reflesh()
        {
            // The handler is detached while Checked is set from the model, so a display refresh
            // does not echo back as a user change and does not raise ChekcedEvent.
            ckbItem.CheckedChangeEvent -= ckbItem_CheckedChangeEvent;
            ckbItem.Checked = _item.is_checked;
            ckbItem.CheckedChangeEvent += ckbItem_CheckedChangeEvent;
            lblQuantity.Text = _item.refund_quantity.ToString("0.###");
        }

        private void ckbItem_CheckedChangeEvent(object sender, EventArgs e)
        {
            _item.is_checked = ckbItem.Checked;
            ChekcedEvent?.Invoke(_item);
        }

        private void btnMinus_Click(object sender, EventArgs e)
        {
            // 最少退 1 件（销售数量不足 1 时为销售数量）
            decimal min = Math.Min(1, _item.sl);
            // For example, with sl 3 and refund_quantity 2 the result is 1. With sl 0.5 the floor
            // is 0.5, so the quantity stays at 0.5.
            SetQuantity(Math.Max(_item.refund_quantity - 1, min));
        }

        private void btnPlus_Click(object sender, EventArgs e)
        {
            // The sold quantity is the cap; with sl 2.5 and refund_quantity 2 the result is 2.5.
            SetQuantity(Math.Min(_item.refund_quantity + 1, _item.sl));
        }

        private void SetQuantity(decimal quantity)
        {
            // An unchanged value skips both the label update and the event, so clicks at either
            // limit raise nothing.
            if (quantity == _item.refund_quantity)
            {
                return;
            }
            _item.refund_quantity = quantity;
            lblQuantity.Text = quantity.ToString("0.###");
            ChekcedEvent?.Invoke(_item);
        }
    }
}
