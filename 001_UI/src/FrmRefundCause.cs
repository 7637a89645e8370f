/*
 * Loads one bill's refund item, order, payment type and a list of stock refund reasons, then lets
 * the user pick or type a reason and issue the refund. The constructor calls FillData, which
 * fetches the data through the BLL classes. It then has Build create a fixed grid of reason cells
 * inside container, and Fill show the current page of _list in those cells. The previous and next
 * arrows move _pageindex and refill the cells. btnRefund_Click builds the reason from the radios
 * and the text, asks for a trade password when the payment is member balance, calls OrderBack and
 * raises TransfEvent only after a confirmed success.
 */
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmRefundCause : FormBase
    {
        public delegate void TransfDelegate();

        /// <summary>
        /// Raised just before the form closes, and only when the refund succeeded and the success
        /// dialog returned OK.
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// The refund item for the bill; when null the refund button does nothing. Its je is the
        /// amount shown and refunded, and its id_pay selects _pay.
        /// </summary>
        private Td_Ls_Skc _sk;

        /// <summary>
        /// Its flag_type decides whether a trade password is needed and is passed to OrderBack;
        /// stays null when no payment record matches id_pay.
        /// </summary>
        private Tb_Pay _pay;

        /// <summary>
        /// First order whose id equals the bill id, or null when there is none.
        /// </summary>
        private Td_Ls_1c _order;

        /// <summary>
        /// Total number of reasons, set by Fill and read by the next-arrow handler.
        /// </summary>
        private int _pagecount;

        /// <summary>
        /// Set by Build to columns times rows, so Build(container, 2, 2, 0) gives 4.
        /// </summary>
        private int _pagesize;

        /// <summary>
        /// Zero-based page shown by Fill.
        /// </summary>
        private int _pageindex;

        private List<Tb_Sjzd> _list;

        public FrmRefundCause(string id_bill)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because FillData writes to the labels and fills
            // container.
            FillData(id_bill);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblTips))
            {
                txtValue.Focus();
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue))
            {
                // The hint label works as a placeholder and shows only while the box is empty.
                lblTips.Visible = txtValue.Text.Length < 1;

                // Typed text replaces the radio choice; the radio handlers in turn clear the text.
                // Clearing the text gives length 0, so it does not uncheck the radios again.
                if (txtValue.Text.Length > 0)
                {
                    rdoOutStock.Checked = false;
                    rdoWrong.Checked = false;
                }
            }
        }

        private void QuickInput_Click(object sender, EventArgs e)
        {
            // Replaces the whole text rather than appending, then moves the caret to the end.
            txtValue.Text = (sender as Label).Text;
            txtValue.Select(txtValue.TextLength, 0);
        }

        private void FillData(string id_bill)
        {
            _sk = new BLL.Td_Ls_SkcBLL().GetRefundItem(id_bill);
            Hashtable _ht = new Hashtable();
            _ht.Add("id", id_bill);
            _order = new BLL.Td_Ls_1cBLL().GetList(_ht).FirstOrDefault();

            if (_sk != null)
            {
                lblPayAmount.Text = _sk.je.Digit(2).ToString();
                List<Tb_Pay> pays = new BLL.Tb_PayBLL().Get();
                // With no match, _pay is null, the type label is blank and the refund button
                // returns early.
                _pay = pays.FirstOrDefault(s => s.id == _sk.id_pay);
                lblPayType.Text = _pay?.mc;
            }

            // Build has to run before Fill, because Fill only updates the cells that already exist
            // in container.
            Build(container, 2, 2, 0);
            _list = new BLL.Tb_SjzdBLL().GetList(3);
            Fill();

            // The arrows are hidden when one page holds every reason: with a page size of 4, 4
            // reasons hide them and 5 keep them shown.
            if (_list.Count <= _pagesize)
            {
                lblPrevious.Visible = lblNext.Visible = false;
            }

            lblPrevious.MouseClick += (_o, _e) =>
            {
                // The previous arrow stops at page 0.
                if (_pageindex < 1)
                {
                    return;
                }
                _pageindex--;
                Fill();
            };

            lblNext.MouseClick += (_o, _e) =>
            {
                // Ceiling division for the page count: 9 reasons with size 4 gives (9+3)/4 = 3
                // pages, so next stops at index 2.
                int _pagetotal = (_pagecount + _pagesize - 1) / _pagesize;
                if (_pageindex == _pagetotal - 1)
                    return;
                _pageindex++;
                Fill();
            };
        }

        private void Selected_Click(object sender, EventArgs e)
        {
            string sendValue = txtValue.Text;
            XLabel lbl = sender as XLabel;

            // Substring test: a reason is skipped when its text already appears anywhere in the
            // box, not only as a whole entry. Each added reason ends with a full-width semicolon.
            if (!sendValue.Contains(lbl.Text))
            {
                sendValue = sendValue + lbl.Text + "；";
            }

            txtValue.Text = sendValue;
            // A start past the text length puts the caret after the last character.
            txtValue.Select(txtValue.MaxLength, 0);
        }

        private void txtCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (char 8) always passes. Any other key is accepted only if it is a digit
            // from 0 to 9, and a leading '0' is rejected.
            if (e.KeyChar != (char)8)
            {
                if ((sender as TextBox).Text.Length < 1 && e.KeyChar == '0')
                {
                    e.Handled = true;
                    return;
                }
                if ((e.KeyChar < '0' || e.KeyChar > '9')
                                  )
                {
                    e.Handled = true;
                }
            }
        }

        private void txtCount_LostFocus(object sender, EventArgs e)
        {
            // An empty box is reset to "1" when it loses focus.
            if (string.IsNullOrEmpty((sender as TextBox).Text))
            {
                (sender as TextBox).Text = "1";
            }
        }

        private void btnRefund_Click(object sender, EventArgs e)
        {
            if (_sk == null || _pay == null) return;
            BLL.Td_Ls_1cBLL td_Ls_1CBLL = new BLL.Td_Ls_1cBLL();
            // Parts are joined with no separator: the wrong radio text, then the out-of-stock
            // text, then the trimmed typed text.
            string tuireason = string.Empty;
            if (rdoWrong.Checked)
            {
                tuireason += rdoWrong.TextValue;
            }
            if (rdoOutStock.Checked)
            {
                tuireason += rdoOutStock.TextValue;
            }
            if (!string.IsNullOrEmpty(txtValue.Text.Trim()))
            {
                tuireason += txtValue.Text.Trim();
            }

            // With no reason at all, a message is shown and no refund call is made.
            if (string.IsNullOrEmpty(tuireason))
            {
                using (Messages msg = new Messages("请选择或填写退款原因", false))
                {
                    msg.ShowDialog();
                }
            }
            else
            {

                // Starts as success; every payment type below goes through the refund call.
                var result = new BaseResult() { Success = true };
                string pay_pwd = string.Empty;
                // Member-balance refunds need the member's trade password. The dialog returns it
                // through its TransfEvent, and cancelling it abandons the refund. _order must be
                // non-null here for id_hy.
                if (_pay.flag_type == ((int)Model.Enums.PayType.会员余额))
                {
                    Member member = new Member();
                    member.baseinfo = new Baseinfo() { id = _order.id_hy };
                    using (FrmMemberTradePwd frmlogin = new FrmMemberTradePwd(member))
                    {
                        frmlogin.TransfEvent += str => { pay_pwd = str; };
                        if (frmlogin.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    result = td_Ls_1CBLL.OrderBack(_order, _sk, tuireason, Convert.ToInt32(_pay.flag_type), pay_pwd, "", "LS020");

                }
                else
                {
                    // Other payment types pass an empty password to the same call.
                    result = td_Ls_1CBLL.OrderBack(_order, _sk, tuireason, Convert.ToInt32(_pay.flag_type), pay_pwd, "", "LS020");
                }
                if (result.Success)
                {
                    // Shows the payment name, currency symbol and amount rounded to two digits;
                    // listeners are notified only if this dialog returns OK.
                    using (Messages msg = new Messages("退款成功", string.Format("退款明细：{0} {1}{2}", _pay.mc, ParamController._money_symbol, _sk.je.Digit(2)), true, false, null, null, 5))
                    {
                        if (msg.ShowDialog(this) == DialogResult.OK)
                        {
                            TransfEvent?.Invoke();
                            Close();
                        }
                    }
                }
                else
                {
                    // Shows the first error message, or a fallback text when there is none. The
                    // form closes on OK without raising TransfEvent.
                    using (Messages msg = new Messages("退款失败：" + (result.Message.FirstOrDefault() ?? "请联系供应商"), true, false, null, null, 5, true))
                    {
                        if (msg.ShowDialog(this) == DialogResult.OK)
                        {
                            Close();
                        }
                    }
                }
            }
        }

        private void rdoOutStock_CheckedChangeEvent(object sender, EventArgs e)
        {
            // Checking a radio discards the typed reason.
            if (rdoOutStock.Checked)
            {
                txtValue.Text = "";
            }
        }

        private void rdoWrong_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (rdoWrong.Checked)
            {
                txtValue.Text = "";
            }
        }

        /// <summary>
        /// Creates _xcount × _ycount hidden XLabel cells, each holding a hidden check image. Their
        /// positions come from the flow panel's layout, not from the Location set here.
        /// </summary>
        public void Build(FlowLayoutPanel container, int _xcount, int _ycount, int _margin)
        {
            if (container.Controls.Count > 0)
            {
                // Returning early also leaves _pagesize unchanged, so the cell count and the page
                // size stay tied to the first call.
                return;
            }
            int _width = container.Width, _height = container.Height;
            _pagesize = _xcount * _ycount;
            int _w = (_width - _xcount * _margin - _margin) / _xcount;
            for (int i = 1; i <= _pagesize; i++)
            {
                XLabel xboard = new XLabel();
                xboard._BackColor = Color.White;
                xboard._Border = 1;
                xboard._BorderColor = Color.FromArgb(215, 215, 215);
                xboard._ForeColor = Color.FromArgb(134, 134, 134);
                xboard._Radius = 5;
                xboard.Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel);
                xboard.ForeColor = Color.FromArgb(134, 134, 134);
                xboard.Location = new Point(61, 384);
                xboard.Size = new Size(180, 42);
                xboard.Margin = new Padding(5);
                xboard.TextAlign = ContentAlignment.MiddleCenter;
                xboard.Visible = false;

                Label check_img = new Label();
                // Fill looks this image up by the name "selected".
                check_img.Name = "selected";
                check_img.Image = Properties.Resources.selected;
                check_img.Width = 23;
                check_img.Height = 23;
                check_img.BackColor = Color.Transparent;
                check_img.Location = new Point(155, 15);
                check_img.Visible = false;

                xboard.Controls.Add(check_img);
                // Clicking a cell appends its text to the reason box.
                xboard.Click += SelectedRemark_Click;
                container.Controls.Add(xboard);
            }
        }

        private void Fill()
        {
            _pagecount = _list.Count;
            if (_pagecount > _pagesize)
            {
                // Fill only ever shows the arrows; hiding them is done in FillData.
                lblPrevious.Visible = lblNext.Visible = true;
            }
            // Page slice, for example index 1 with size 4 takes reasons 4 to 7.
            List<Tb_Sjzd> list = _list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            for (int i = 0; i < container.Controls.Count; i++)
            {
                Tb_Sjzd item = null;
                if (list.Count() > i)
                {
                    item = list[i];
                }
                if (container.Controls[i] is XLabel)
                {
                    XLabel xlabel = container.Controls[i] as XLabel;
                    Control img = xlabel.Controls.Find("selected", false).FirstOrDefault();
                    if (img != null)
                    {
                        // Every refresh clears the check marks.
                        img.Visible = false;
                    }
                    if (item == null)
                    {
                        // Cells past the end of the slice are hidden, so the last page can show
                        // fewer cells.
                        xlabel.Visible = false;
                    }
                    else
                    {
                        xlabel.Visible = true;
                        xlabel.Text = item.mc;
                    }
                }
            }
        }

        private void SelectedRemark_Click(object sender, EventArgs e)
        {
            string sendValue = txtValue.Text;
            XLabel lbl = sender as XLabel;

            if (!sendValue.Contains(lbl.Text))
            {
                sendValue = sendValue + lbl.Text + "；";
            }

            txtValue.Text = sendValue;
            txtValue.Select(txtValue.MaxLength, 0);
        }
    }
}
