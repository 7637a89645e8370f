/*
 * Lists the shift-handover records for a chosen date and reprints one of them. Loading the form
 * fetches the user list and sets the date picker to today. Each date change raises ValueChanged,
 * which rebuilds the scrollable list with Buildspfl; nothing else calls Buildspfl. Clicking any
 * label in a row highlights that row and stores its record in Td_Ls_Jb_1. Submitting, by the
 * button or the Enter key, reloads that record in full, gathers exception data, packs everything
 * into a Hashtable for PrinterBLL.Print_Jb, and on success closes the form with DialogResult.OK.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmNextshiftBd : FormBase
    {
        /// <summary>
        /// Used only by Buildspfl for the list queries; btnSubmit_Click creates its own
        /// Td_Ls_Jb_1BLL for the full reload.
        /// </summary>
        Td_Ls_Jb_1BLL Td_Ls_Jb_1BLL = new Td_Ls_Jb_1BLL();
        public Member member;
        /// <summary>
        /// Selected record, shared between hy_Click, which writes it, and btnSubmit_Click, which
        /// reads it; it stays null until a row is clicked.
        /// </summary>
        private Td_Ls_Jb_1 Td_Ls_Jb_1;
        /// <summary>
        /// Filled once in Load and used to turn each record's id_user into a display name.
        /// </summary>
        List<Tb_User> tb_Users = new List<Tb_User>();
        /// <summary>
        /// Detail lines for the current date, replaced on every rebuild and summed per record for
        /// the amount column.
        /// </summary>
        List<Td_Ls_Jb_2> Td_Ls_Jb_2s = new List<Td_Ls_Jb_2>();
        public FrmNextshiftBd()
        {
            InitializeComponent();
            _Radius = 15;
        }

        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmFunctionCptj_Load(object sender, EventArgs e)
        {
            tb_Users = new Tb_UserBLL().GetAll();
            // The picker uses the custom format yyyy-MM-dd, so this text sets today's date at
            // midnight.
            customDateTime1.Text = DateTime.Now.ToString("yyyy-MM-dd");
            Utility.Common.PanelScrollHelper.InitializePanelScroll(flowLayoutPanel1);
        }

        private void Buildspfl()
        {
            // Removes every earlier row, the header included, so each rebuild starts from an empty
            // panel.
            flowLayoutPanel1.Controls.Clear();
            // The picker text in yyyy-MM-dd form is the date key for both the header query and the
            // detail query.
            var rq = customDateTime1.Text;
            List<Td_Ls_Jb_1> s = Td_Ls_Jb_1BLL.Getls_jb_1(rq);
            Td_Ls_Jb_2s = Td_Ls_Jb_1BLL.Getls_jb_2(rq);

            int _height = 48;

            int _item_height = 46;
            // Rows are 20 px narrower than the scroll panel. With the designer width of 766 this
            // gives 746.
            int _width = this.flowLayoutPanel1.Width - 20;
            #region 表头　
            FlowLayoutPanel _lo = new FlowLayoutPanel()
            {
                Name = "content",
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0, 0, 0, 0),
                Location = new Point(0, 0),
                Size = new Size(_width - 0, _height),
                Visible = true,
            };
            // Header column widths use integer division. At width 746, cashier is 746/5 = 149,
            // period is 746/10*7 = 518, and amount takes the remaining 79.
            Label head_user = new Label()
            {
                Name = "head_user",
                Margin = new Padding(0, 0, 0, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(_width / 5, _item_height),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "收银员".Tolang(),
            };
            Label head_rq = new Label()
            {
                Name = "head_rq",
                Margin = new Padding(0, 0, 0, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(_width / 10 * 7, _item_height),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "当班时段".Tolang(),
            };
            Label head_je = new Label()
            {
                Name = "head_je",
                Margin = new Padding(0, 0, 0, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.White,
                Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(_width - head_user.Width - head_rq.Width, _item_height),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleRight,
                Text = "金额".Tolang(),
            };
            _lo.Controls.Add(head_user);
            _lo.Controls.Add(head_rq);
            _lo.Controls.Add(head_je);
            flowLayoutPanel1.Controls.Add(_lo);
            #endregion
            for (int i = 0; i < s.Count; i++)
            {
                #region 表体
                // Body columns for the cashier and the amount use the same formulas as the header,
                // but the period uses /10*6. At width 746 that gives 149, 444 and 153.
                FlowLayoutPanel lo = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0, 0, 0, 0),
                    Location = new Point(0, 0),
                    Size = new Size(_width, _height),
                    Visible = true,
                };
                // When no user matches id_user, the ?. yields null and the cashier cell shows
                // empty.
                string _username = tb_Users.Where(a => a.id == s[i].id_user).FirstOrDefault()?.name;
                Label card = new Label()
                {
                    Name = "card",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(_width / 5, _item_height),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = _username,
                    Tag = s[i]
                };
                // The period is shown as the first-bill time and the last-bill time joined by " ~
                // ".
                string _personName = s[i].rq_firstbill + " ~ " + s[i].rq_lastbill;
                Label name = new Label()
                {
                    Name = "name",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(_width / 10 * 6, _item_height),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = _personName,
                    Tag = s[i],
                };
                // Sums je over the detail lines whose id_bill equals this record's id. A record
                // with no lines sums to 0.
                var _je = Td_Ls_Jb_2s.Where(a => a.id_bill == s[i].id).Sum(t=>t.je);
                Label phone = new Label()
                {
                    Name = "phone",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(_width - card.Width - name.Width, _item_height),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleRight,
                    Text = _je.Digit(_je_digit).ToString(),
                    Tag = s[i],
                };
                lo.Controls.Add(card);
                lo.Controls.Add(name);
                lo.Controls.Add(phone);
                flowLayoutPanel1.Controls.Add(lo);
                // All three labels carry the same Tag and share one handler, so a click anywhere
                // in the row selects the same record.
                card.Click += new EventHandler(hy_Click);
                name.Click += new EventHandler(hy_Click);
                phone.Click += new EventHandler(hy_Click);
                #endregion
            }
        }



        private void hy_Click(object sender, EventArgs e)
        {
            // The highlight is tracked only through colours. The previously selected row is found
            // by searching every label for a white foreground, which header labels never have.
            Label _ll = flowLayoutPanel1.Controls.Find<Label>(true)?.FirstOrDefault(t => t.ForeColor == Color.White);
            if (_ll != null)
            {
                _ll.BackColor = Color.White;
                _ll.ForeColor = Color.FromArgb(67, 67, 67);
                // Resets every label in the old row, not just the one that was clicked.
                foreach (var item in _ll.Parent.Controls.Find<Label>(false))
                {
                    item.BackColor = Color.White;
                    item.ForeColor = Color.FromArgb(67, 67, 67);
                }
            }
            Label l = sender as Label;
            if (l != null)
            {
                l.BackColor = Color.FromArgb(30, 180, 152);
                l.ForeColor = Color.White;
                // Colours the whole clicked row, so the next click can find it through any of its
                // labels.
                foreach (var item in l.Parent.Controls.Find<Label>(false))
                {
                    item.BackColor = Color.FromArgb(30, 180, 152);
                    item.ForeColor = Color.White;
                }
                // Each row label's Tag holds the record built for that row, so this cast yields
                // the row's record.
                Td_Ls_Jb_1 = (Td_Ls_Jb_1)l.Tag;
            }
        }

        private void xLabel4_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 补打
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Without a selected row the user gets a message and nothing is printed.
            if (Td_Ls_Jb_1 == null)
            {
                using (Messages form = new Messages("请选择交班记录", false))
                {
                    form.ShowDialog();
                }
                return;
            }



            // Reloads the record with its header (jb_1) and lines (jb_2) by id and user.
            var lsjb = new Td_Ls_Jb_1BLL().GetList(Td_Ls_Jb_1.id, Td_Ls_Jb_1.id_user);

            // Exception data is queried with the listed record's rq and rq_create and the reloaded
            // header's user id.
            var _exceptionpos = new BLL.Ts_ExceptionBLL().GetExceptionPos(Td_Ls_Jb_1.rq, Td_Ls_Jb_1.rq_create, true, lsjb.jb_1.id_user);
            // Overwrites these three fields on the reloaded header with the listed record's
            // values, so the printout uses what the list showed.
            lsjb.jb_1.rq = Td_Ls_Jb_1.rq;
            lsjb.jb_1.rq_create = Td_Ls_Jb_1.rq_create;
            lsjb.jb_1.je_backup = Td_Ls_Jb_1.je_backup;
            // Print_Jb receives all of its data through these string keys.
            Hashtable _ht = new Hashtable();
            _ht.Add("_head", lsjb.jb_1);
            _ht.Add("_body", lsjb.jb_2);
            _ht.Add("_lsjb", lsjb);
            _ht.Add("_exceptionpos", _exceptionpos);
            _ht.Add("_title", "补打收银交班清单".Tolang());
            Log.Info("补打收银交班清单");
            var _result = new PrinterBLL().Print_Jb(_ht);

            if (_result.Success)
            {
                using (Messages form = new Messages("补打成功"))
                {
                    form.ShowDialog(this);
                }
                // OK tells the caller that the reprint succeeded; the failure branch leaves the
                // form open.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Only the first message from the result is appended to the failure notice.
                using (Messages form = new Messages("补打失败," + _result.Message.FirstOrDefault()))
                {
                    form.ShowDialog(this);
                }
            }


        }

        /// <summary>
        /// Escape closes the form and Enter runs the submit logic with null arguments, which the
        /// handler ignores. The key is then still passed on to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }
            else if (keyData == Keys.Return)
            {
                btnSubmit_Click(null, null);

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void customDateTime1_ValueChanged(object sender, EventArgs e)
        {
            // The list is rebuilt on each date change, but Td_Ls_Jb_1 keeps any earlier selection.
            Buildspfl();
        }
    }
}
