/*
 * A dialog that edits the retail and member price of one LineTJ, or sets its quantity to zero. The
 * constructor keeps the object EntityUtil.Mapper returns for the passed line, and Load fills the
 * screen from it. Clicks inside either price panel make that panel the active one. Enter checks
 * both boxes and writes new prices onto _line. Confirming or deleting sets DialogResult to OK,
 * raises TransfEvent with _line and closes the form; Escape or the close button closes it without
 * raising the event.
 */
using Model;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using Utility;

namespace UI
{
    public partial class FrmTJInfo : FormBase
    {
        /// <summary>
        /// Subscribers receive the edited line. It is raised only from the Enter path and the
        /// delete button.
        /// </summary>
        public delegate void TransfDelegate(LineTJ line);
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// All edits are written here, and this object is what TransfEvent hands out.
        /// </summary>
        Model.LineTJ _line;

        public FrmTJInfo(LineTJ line)
        {
            InitializeComponent();

            _line = EntityUtil.Mapper<LineTJ, LineTJ>(line);
        }

        private void FrmTJInfo_Load(object sender, EventArgs e)
        {
            lbl_mc.Text = _line.mc + " " + (_line.dw == "" ? "" : "(" + _line.dw + ")");
            lbl_barcode.Text = _line.barcode;
            lbldw.Text = "单位:" + _line.dw;
            // A new price of 0 means no new price is set, so the box shows the stored price. For
            // example, dj_ls 12.5 with dj_ls_new 0 shows 12.5 rounded by _dj_digit.
            if (_line.dj_ls_new == 0)
            {
                txt_xj.Text = _line.dj_ls.Digit(_dj_digit).ToString();
            }
            else
            {
                txt_xj.Text = _line.dj_ls_new.Digit(_dj_digit).ToString();
            }
            if (_line.dj_hy_new == 0)
            {
                txt_hy_dj.Text = _line.dj_hy.Digit(_dj_digit).ToString();
            }
            else
            {
                txt_hy_dj.Text = _line.dj_hy_new.Digit(_dj_digit).ToString();

            }
            // The struck-through labels always show the stored prices, whatever the new prices
            // are.
            lbl_xj_old.Text = _line.dj_ls.Digit(_dj_digit).ToString();
            lbl_hy_dj_old.Text = _line.dj_hy.Digit(_dj_digit).ToString();

            //鼠标单击事件 焦点
            panel_xj.MouseClick += new MouseEventHandler(panel_Click);
            txt_xj.MouseClick += new MouseEventHandler(panel_Click);
            lbl_xj.MouseClick += new MouseEventHandler(panel_Click);
            lbl_xj_y.MouseClick += new MouseEventHandler(panel_Click);
            panel_yh.MouseClick += new MouseEventHandler(panel_Click);
            txt_hy_dj.MouseClick += new MouseEventHandler(panel_Click);
            lbl_yh.MouseClick += new MouseEventHandler(panel_Click);
            lbl_yh_y.MouseClick += new MouseEventHandler(panel_Click);
            lbl_xj_old.MouseClick += new MouseEventHandler(panel_Click);
            lbl_hy_dj_old.MouseClick += new MouseEventHandler(panel_Click);
            label1.MouseClick += new MouseEventHandler(panel_Click);
            label2.MouseClick += new MouseEventHandler(panel_Click);
            txt_xj.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txt_hy_dj.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            // The form opens with the retail panel highlighted and its box focused. Passing null
            // for e is fine because panel_Click never reads it.
            panel_Click(panel_xj, null);
        }


        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handling these keys at form level makes Enter and Escape work whichever control has
        /// focus. The key is still passed on to base afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                ModifyPrice_Click();
            }
            else if (keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        void ModifyPrice_Click()
        {
            // Invalid input shows a message and leaves the form open with _line untouched.
            if (!check(out decimal xj, out decimal yh))
            {
                using (Messages m = new Messages("输入数据不合法"))
                {
                    m.ShowDialog();
                }
            }
            else
            {
                // For example, retail 10 with member 12 asks for confirmation. Cancelling returns
                // with _line unchanged and the dialog still open.
                if (yh > xj)
                {
                    using (var msg = new Messages("新会员价大于新零售价,是否继续", false, false, "确定", "取消", 5))
                    {
                        if (msg.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                // Typing the stored price back sets the new price to the stored price, which undoes
                // any earlier new price: a new price equal to the stored one counts as unchanged.
                if (xj != _line.dj_ls)
                {
                    _line.dj_ls_new = xj;
                }
                else
                {
                    _line.dj_ls_new = _line.dj_ls;
                }
                if (yh != _line.dj_hy)
                {
                    _line.dj_hy_new = yh;
                }
                else
                {
                    _line.dj_hy_new = _line.dj_hy;
                }

                // DialogResult is set before the event and Close, so a caller reading it after the
                // dialog closes sees OK.
                DialogResult = DialogResult.OK;
                TransfEvent?.Invoke(_line);
                this.Close();
            }
        }

        /// <summary>
        /// The active panel is recorded only by its border colour (30,180,152). The old one is
        /// reset to grey first, so at most one panel is highlighted. A click on a label or box
        /// inside a panel reaches the panel through c.Parent.
        /// </summary>
        private void panel_Click(object sender, EventArgs e)
        {
            Control c = sender as Control;
            var find = this.Controls.Find<XPanel>(false).FirstOrDefault(a => a._BorderColor == Color.FromArgb(30, 180, 152));
            if (find != null)
            {
                find._BorderColor = Color.FromArgb(215, 215, 215);
                // FirstOrDefault is dereferenced directly, which relies on every XPanel on the
                // form holding a TextBox; both price panels do.
                find.Controls.Find<TextBox>(false).FirstOrDefault().ForeColor = Color.FromArgb(51, 51, 51);
            }

            if (c is XPanel c1)
            {
                c1._BorderColor = Color.FromArgb(30, 180, 152);
                c1.Controls.Find<TextBox>(false).FirstOrDefault().ForeColor = Color.FromArgb(30, 180, 152);
                var find1 = c.Controls.Find<TextBox>(false).FirstOrDefault();
                find1.Select();
            }
            else if (c.Parent is XPanel c2)
            {
                c2._BorderColor = Color.FromArgb(30, 180, 152);
                c2.Controls.Find<TextBox>(false).FirstOrDefault().ForeColor = Color.FromArgb(30, 180, 152);
                var find1 = c.Parent.Controls.Find<TextBox>(false).FirstOrDefault();
                find1.Select();
            }

        }

        private void txt_xj_TextChanged(object sender, EventArgs e)
        {

        }

        private void txt_yh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!decimal.TryParse(txt_hy_dj.Text, out decimal yh_d))
                {
                    yh_d = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only digits, '.' and backspace (char 8) get through; every other key is swallowed.
        /// Repeated dots are not blocked here, and check rejects such text when Enter is pressed.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.')
            {
                e.Handled = false;
            }
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Both boxes are always parsed. The result is true only when both parse; for example,
        /// "1.2.3" in either box gives false.
        /// </summary>
        bool check(out decimal xj, out decimal yh)
        {
            bool b1 = decimal.TryParse(txt_xj.Text, out xj);
            bool b2 = decimal.TryParse(txt_hy_dj.Text, out yh);
            return b1 && b2;
        }

        /// <summary>
        /// Delete is signalled by setting the quantity sl to 0 and returning through the same event
        /// path as a price change; the prices are left as they are.
        /// </summary>
        private void btn_del_Click(object sender, EventArgs e)
        {
            _line.sl = 0;
            DialogResult = DialogResult.OK;
            TransfEvent?.Invoke(_line);
            this.Close();
        }
    }
}
