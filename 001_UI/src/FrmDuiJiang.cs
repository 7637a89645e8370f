/*
 * Runs a modal redemption dialog. It loads the redemption rules that match the search text and
 * resolves each rule's redemption item (sp_cap) and reward product (sp_cash) into product records.
 * It then lists the rules as clickable rows. Selecting a row stores its rule in _head and fills
 * the two detail panes; the row can be picked by mouse, by arrow keys, or automatically for the
 * first row. The quantity box then drives the derived reward quantity and amount. Save turns the
 * selection into a priced line carrying a JSON record of the exchange, reconciles it with the line
 * the form was opened with, hands it out through TransfEvent and closes with OK.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Utility;
using Utility.Controls.Keyboard;
using Model;
using static Model.Enums;
using BLL;

namespace UI
{
    public class FrmDuiJiang : FormBase
    {


        /// <summary>
        /// Rules from the last successful load, in display order. Enter in ProcessCmdKey checks its
        /// count to choose between searching and saving.
        /// </summary>
        private List<SPCashRule_Query> _headList = new List<SPCashRule_Query>(); //当前时间段上可兑奖兑换物列表
        private List<SPCashRule_Query> headList = new List<SPCashRule_Query>(); //当前时间段上可兑奖兑换物列表
        /// <summary>
        /// Rule of the highlighted row, set by Head_MouseClick and cleared when BuildHead gets an
        /// empty list. Save and the quantity recalculation both read it.
        /// </summary>
        private SPCashRule_Query _head = null;//选中的兑换物
        public static int _headtotal;
        public static int _headindex;
        public static int _headsize;

        public static int _bodytotal;
        public static int _bodyindex;
        public static int _bodysize;
        private GrantBLL grantBLL = new GrantBLL();
        /// <summary>
        /// Product records fetched for every id in _headList, used to attach sp_cap and sp_cash to
        /// each rule.
        /// </summary>
        private List<Tb_Shopsp_Query> tb_Shopsps = new List<Tb_Shopsp_Query>();
        private Tb_ShopspBLL _tb_Shopspbll = new Tb_ShopspBLL();
        /// <summary>
        /// The line the form was opened with and the list that holds it. Save may replace _line
        /// inside _lines or lower its quantity.
        /// </summary>
        private Line _line = new Line();
        private List<Line> _lines = new List<Line>();

        public FrmDuiJiang(Line line, List<Line> lines)
        {
            InitializeComponent();
            _line = line;
            _lines = lines;
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmPreorder_Load(object sender, EventArgs e)
        {
            // On a DataError failure the user gets a grant dialog and may continue if it returns
            // OK. Any other failure shows the first message and closes the form.
            BaseResult br = new GrantBLL().IsGrant(BmFunction.unkown);
            if (!br.Success && br.Level == ErrorLevel.DataError)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.unkown))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        Close();
                        return;
                    }

                }
            }
            else if (!br.Success)
            {
                new Messages(br.Message.FirstOrDefault(), false).ShowDialog();
                Close();
                return;
            }
            BindData();
        }

        private void BindData()
        {

            // The search text is read here, before the worker starts, so the worker never touches
            // the control. It also lets btnSearch_Click_1 clear the box right after calling this
            // method.
            var txt = txtSearch.Text;
            this.DoWorkAsync(br =>
            {

                // The result returned at the end of this lambda is what the completion callback
                // receives as br.
                br = _tb_Shopspbll.GetSPCashRule(txt);

                if (br.Success)
                {
                    this._headList = JsonConvert.DeserializeObject<List<SPCashRule_Query>>(br.Data.ToString());
                    StringBuilder str = new StringBuilder();
                    // _t never changes, so every rule gets sort_id 20. Only the pinned rule below
                    // differs.
                    var _t = 10;
                    this._headList.ForEach(a =>
                    {
                        a.sort_id = _t + 10;
                    });
                    // The first rule whose reward product is the product of _line gets sort_id 1.
                    // The OrderBy below is stable, so that rule moves to the top and the rest keep
                    // their loaded order. Head_MouseClick treats sort_id 1 as the cue to prefill
                    // the quantity from _line.
                    if (_line != null)
                    {
                        var _first = this._headList.FirstOrDefault(a => a.id_sp_cash == _line.id_sp);
                        if (_first != null)
                        {
                            _first.sort_id = 1;
                        }
                    }


                    this._headList = this._headList.OrderBy(a => a.sort_id).ToList();
                    // FindIndex(...) == i keeps only the first occurrence of each id, so each id
                    // is listed once per loop. Single quotes are doubled. Redemption items A, B
                    // and reward product C give 'A','B','C',.
                    foreach (var tuple in this._headList
                                 .Where((x, i) => this._headList.FindIndex(z => z.id_sp_cap == x.id_sp_cap) == i)
                                 .ToList())
                    {
                        str.Append($"'{$"{tuple.id_sp_cap}".Replace("'", "''")}',");
                    }
                    foreach (var tuple in this._headList
                                 .Where((x, i) => this._headList.FindIndex(z => z.id_sp_cash == x.id_sp_cash) == i)
                                 .ToList())
                    {
                        str.Append($"'{$"{tuple.id_sp_cash}".Replace("'", "''")}',");
                    }
                    // The closing '' absorbs the trailing comma and keeps the IN list non-empty
                    // when there are no rules.
                    str.Append("''");
                    Hashtable ht = new Hashtable();
                    ht.Add("___", SCBuild.Text($"a.id_sp in ({str})"));
                    this.tb_Shopsps = this._tb_Shopspbll.Search(ht);

                    // Attaches each rule's product records by id. A missing record leaves sp_cap
                    // or sp_cash unset and is logged; Save refuses such a rule.
                    for (var i = 0; i < this._headList.Count; i++)
                    {
                        var head = _headList[i];
                        var _temp = this.tb_Shopsps.FirstOrDefault(a => a.id_sp == head.id_sp_cap);
                        if (_temp != null)
                        {
                            head.sp_cap = _temp;
                        }
                        else
                        {
                            Log.Info("兑奖商品不存在id_sp_cap " + head.id_sp_cap);
                        }
                        var _temp1 = this.tb_Shopsps.FirstOrDefault(a => a.id_sp == head.id_sp_cash);
                        if (_temp1 != null)
                        {
                            head.sp_cash = _temp1;
                        }
                        else
                        {
                            Log.Info("兑奖商品不存在 " + head.id_sp_cash);
                        }
                    }
                }
                return br;
            }, br =>
            {
                // A failed call and an empty JSON array both render an empty list, which shows the
                // placeholder panel. On failure _headList keeps whatever the previous load left in
                // it.
                if (br.Success == false)
                {
                    BuildHead(head, new List<Model.SPCashRule_Query>());
                    return;
                }


                if (br.Data == null || br.Data.ToString() == "[]")
                {
                    BuildHead(head, new List<Model.SPCashRule_Query>());
                    return;
                }
                BuildHead(head, this._headList);
            });
        }
        /// <summary>
        /// 获取兑奖物列表
        /// </summary>
        public void BuildHead(FlowLayoutPanel container, List<Model.SPCashRule_Query> list)
        {
            // Rebuilds all rows from scratch. An empty list clears the selection and shows panel2
            // over the detail panes.
            container.Controls.Clear();
            if (list.Count == 0)
            {
                _head = null;
            }
            if (list.Count() <= 0)
            {
                panel2.Visible = true;
            }

            int width = container.Width - 18;

            var i = 1;
            foreach (Model.SPCashRule_Query head in list)
            {
                // Each row carries its rule in Tag, which Head_MouseClick reads. AccessibleName
                // "content_" plus a 1-based index is what KeyDown_UpOrDown parses to step between
                // rows.
                FlowLayoutPanel panel = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.Transparent,
                    Margin = new Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Padding = new Padding(5, 5, 0, 0),
                    Size = new Size(width, 126),
                    Tag = head,
                    AccessibleName = "content_" + i
                };

                container.Controls.Add(panel);

                Label mc_cap = new Label()
                {
                    Name = "mc_cap",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Location = new System.Drawing.Point(10, 1),
                    Size = new Size(200, 30),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = LangUtil.GetLanguageText("兑换物") + ":" + head.sp_cap?.mc,
                    Tag = head
                };
                panel.Controls.Add(mc_cap);

                Label mc_cash = new Label()
                {
                    Name = "mc_cash",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Size = new Size(200, 30),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = LangUtil.GetLanguageText("兑奖商品") + ":" + head.sp_cash?.mc,
                    Tag = head
                };
                panel.Controls.Add(mc_cash);

                Label cash_sl = new Label()
                {
                    Name = "cash_sl",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Size = new Size(100, 30),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = LangUtil.GetLanguageText("兑换数量") + ":" + head.sl,
                    Tag = head
                };
                panel.Controls.Add(cash_sl);

                Label cash_dj = new Label()
                {
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    Name = "cash_dj",
                    Size = new Size(width - 120, 30),
                    TextAlign = ContentAlignment.MiddleRight,
                    Text = LangUtil.GetLanguageText("兑换单价") + ":" + head.dj,
                    Tag = head
                };
                panel.Controls.Add(cash_dj);

                Label rq = new Label()
                {
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(27, 27, 27),
                    Name = "rq",

                    Size = new Size(container.Width - 5, 30),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = LangUtil.GetLanguageText("活动时间") + ":" + head.rq_b.ToString("yyyy-MM-dd") + "至" + head.rq_e.ToString("yyyy-MM-dd"),
                    Tag = head
                };
                panel.Controls.Add(rq);
                // A 1-pixel separator; it is the one child not wired to MouseDown below.
                Label line = new Label()
                {
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    BackColor = Color.FromArgb(27, 27, 27),
                    Name = "rq",

                    Size = new Size(width, 1),
                    TextAlign = ContentAlignment.MiddleLeft
                };
                panel.Controls.Add(line);
                // Every label forwards MouseDown to the same handler, which climbs to the parent
                // row panel, so a click anywhere in the row selects it.
                mc_cap.MouseDown += Head_MouseClick;
                mc_cash.MouseDown += Head_MouseClick;
                cash_sl.MouseDown += Head_MouseClick;
                cash_dj.MouseDown += Head_MouseClick;
                rq.MouseDown += Head_MouseClick;
                panel.MouseDown += Head_MouseClick;
                // The first row is selected automatically, which fills the detail panes without
                // user input.
                if (i == 1)
                {
                    Head_MouseClick(panel, null);
                    _select_panel = panel;
                }
                i++;
            }
        }
        private Panel _select_panel = null;
        private void Head_MouseClick(object sender, MouseEventArgs e)
        {
            // The sender is either the row panel itself or a label whose parent is the row.
            Panel val = null;
            if (sender is Panel item)
            {
                val = item;
            }
            else if (sender is Control control && control.Parent is Panel panel)
            {
                val = panel;
            }
            // The highlight colour doubles as the selection marker: the previously selected row is
            // found among the sibling "content" panels by that exact colour and reset to white.
            var _select_panel_old = val.Parent.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == Color.FromArgb(233, 248, 242));
            if (_select_panel_old != null)
            {
                _select_panel_old.BackColor = Color.White;
            }

            val.BackColor = Color.FromArgb(233, 248, 242);
            _select_panel = val;
            if (val.Tag is SPCashRule_Query head)
            {
                _head = head;
                // The quantity entry is set before the labels below are filled. Its TextChanged
                // handler already reads _head, which is why _head is assigned first.
                _bodyindex = 0;



                decimal sl = head.sl;
                decimal dj = head.dj;
                lbl_dj_1_mc.Text = head.sp_cap?.mc;
                lbl_dj_1_barcode.Text = head.sp_cap?.barcode;
                lbl_dj_1_dw.Text = head.sp_cap?.dw;
                lbl_dj_1_dj_ls.Text = head.sp_cap?.dj_ls.Digit(_dj_digit).ToString();
                // Reopening on a line that came from an earlier redemption restores the item
                // count. A line quantity of 6 with a rule quantity of 2 gives 3. Any other rule
                // starts at 1.
                if (head.sort_id == 1 && head.id_sp_cash == _line.id_sp && !string.IsNullOrEmpty(_line.spcashinfo))
                {
                    txt_dj_1_sl.Text = (_line.sl / sl).ToString();
                }
                else
                {
                    txt_dj_1_sl.Text = "1";
                }

                lbl_dj_2_mc.Text = head.sp_cash?.mc;
                lbl_dj_2_barcode.Text = head.sp_cash?.barcode;
                lbl_dj_2_dw.Text = head.sp_cash?.dw;
                lbl_dj_2_dj_ls.Text = head.sp_cash?.dj_ls.Digit(_dj_digit).ToString();
                lbl_dj_2_sl.Text = sl.ToString();
                lbl_total_dj_dj.Text = dj.Digit(_dj_digit).ToString();

                // Setting the text above may raise TextChanged while lbl_total_dj_dj still holds
                // the previous rule's price, or not raise it at all if the text is unchanged. This
                // call recomputes the totals with the current rule.
                txt_dj_1_sl_TextChanged(null, null);

                txt_dj_1_sl.Focus();
                txt_dj_1_sl.SelectAll();
                // Hides the placeholder, which otherwise covers the detail panes.
                panel2.Visible = false;
            }
        }

        /// <summary>
        /// Clearing the box afterwards does not affect the search, since BindData has already
        /// captured the text.
        /// </summary>
        private void btnSearch_Click_1(object sender, EventArgs e)
        {
            BindData();
            txtSearch.Text = "";
        }

        /// <summary>
        /// Every key still goes on to the base implementation after being handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }

            else if (keyData == Keys.Enter)
            {
                // Enter searches when text is typed or nothing is listed. Otherwise it confirms
                // the current selection.
                if (txtSearch.Text.Length > 0 || this._headList.Count() == 0)
                {
                    btnSearch_Click_1(null, null);
                }
                else
                {
                    Save();
                }
            }
            else if (keyData == Keys.F2)
            {
                txtSearch.Focus();
                txtSearch.SelectAll();
            }
            else if (keyData == Keys.Down)
            {
                KeyDown_UpOrDown("down");
            }
            else if (keyData == Keys.Up)
            {
                KeyDown_UpOrDown("up");
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void KeyDown_UpOrDown(string CtlName)
        {
            if (_select_panel == null)
            {
                return;
            }
            // Takes the number after the underscore, so "content_3" with Up looks for "content_2".
            if (int.TryParse(_select_panel.AccessibleName.Split('_')[1], out int _index))
            {
                if (CtlName == "up")
                {
                    _index -= 1;
                }
                else
                {
                    _index += 1;
                }

                // Past either end no visible row matches, and the selection stays where it is.
                var ctl = head.Controls.Find<Panel>(true).FirstOrDefault(a => a.AccessibleName == "content_" + _index && a.Visible);
                if (ctl != null)
                {
                    Head_MouseClick(ctl, null);
                    head.ScrollControlIntoView(ctl);
                }
            }

        }

        /// <summary>
        /// 返回
        /// </summary>
        private void btnGoback_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by the + button (btn_add) and the − button (btn_j). Non-numeric text is left
        /// alone.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                Control btn = sender as Control;
                if (decimal.TryParse(txt_dj_1_sl.Text, out decimal val))
                {
                    if (btn.Equals(btn_add))
                    {
                        val += 1;
                    }
                    else
                    {
                        val -= 1;
                        // A decrement below zero is ignored, so 0 is the lowest value reachable
                        // this way.
                        if (val < 0)
                        {
                            return;
                        }
                    }
                    // Setting the text raises TextChanged, which recomputes the reward quantity
                    // and amount.
                    txt_dj_1_sl.Text = val.ToString();
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        private void lblSearch_Click(object sender, EventArgs e)
        {
            txtSearch.Focus();
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            txtSearch.Text = string.Empty;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Shows the hint label only while the search box is empty.
            lblSearch.Visible = txtSearch.Text.Length > 0 ? false : true;
        }

        /// <summary>
        /// Save raises TransfEvent with the new line to add, or with null after it has put the line
        /// into _lines itself.
        /// </summary>
        public delegate void TransfDelegate(Line line);

        public event TransfDelegate TransfEvent;
        private void Save()
        {
            // A rule with an unresolved product cannot be saved.
            if (_head == null || _head.sp_cap == null || _head.sp_cash == null)
            {
                return;
            }

            if (decimal.TryParse(txt_dj_1_sl.Text, out decimal val) == false)
            {
                return;
            }
            // The limit is checked against the derived reward quantity, not the typed item count.
            if (MaxLimit(lbl_dj_2_sl.Text) == false)
            {
                return;
            }
            if (new ServerMigrationBLL().isserver_migration())
            {
                using (var msg = new Messages("正在迁移数据,不允许进行操作", false))
                {
                    msg.ShowDialog();
                }
                return;
            }

            // Quantities are stored as strings. sl_cap and sl_total scale the counts by each
            // product's zhl: 3 items with a zhl of 2 give sl_cap 6.
            sp_cash_info _spcash = new sp_cash_info()
            {
                id_sp_cap = _head.sp_cap.id_sp,
                id_shopsp_cap = _head.sp_cap.id,
                id_kcsp_cap = _head.sp_cap.id_kcsp,
                sl_cap = (Convert.ToDecimal(txt_dj_1_sl.Text) * _head.sp_cap.zhl).ToString(),
                sort_id = "0",
                id_shopsp = _head.sp_cash.id,
                id_sp = _head.sp_cash.id_sp,
                id_kcsp = _head.sp_cash.id_kcsp,
                zhl = _head.sp_cash.zhl.ToString(),
                sl = lbl_dj_2_sl.Text,
                sl_total = (Convert.ToDecimal(lbl_dj_2_sl.Text) * _head.sp_cash.zhl).ToString(),
                sl_kc = "0",
                barcode = _head.sp_cash.barcode,
                dw = _head.sp_cash.dw,
                dj = _head.dj.ToString(),
                je = lbl_total_dj_je.Text,
                dj_jh = _head.sp_cash.dj_jh.ToString(),
                dj_ls = _head.sp_cash.dj_ls.ToString(),
                bz = ""
            };

            // The line starts as a copy of the reward product's fields. The assignments below then
            // override the price, amount and flags.
            Line line = _head.sp_cash.Mapper<Line, Tb_Shopsp>();



            line.id = Guid.NewGuid().ToString();
            line.dj = _head.dj;
            line.sl = Convert.ToDecimal(lbl_dj_2_sl.Text);
            // Amount is rule price × reward quantity, rounded to _je_digit places. A price of 5
            // and a quantity of 4 give 20.
            line.je = (line.dj * line.sl).Digit(_je_digit);
            line.je_ys = line.je;
            line.flag_nozk = 1;
            line.flag_nogj = 1;
            line.flag_dj = 1;
            line.dj_tj = 0;
            line.exec_cx = false;
            line.zk = 1;
            // Head_MouseClick checks this non-empty field to recognise a redemption line when the
            // form is reopened.
            line.spcashinfo = JsonConvert.SerializeObject(_spcash);
            line.id_shopsp = _head.sp_cash.id;
            Log.Info($"选择兑换商品:{line.barcode}-{line.mc}-{line.sl}");
            if (_line != null && _line.id_sp == line.id_sp)
            {
                // When the new quantity covers the whole original line, the new line takes its xh
                // and replaces it in _lines. The event then passes null.
                if (_line.sl <= line.sl)
                {
                    line.xh = _line.xh;
                    _lines.Remove(_line);
                    _lines.Add(line);
                    TransfEvent?.Invoke(null);
                }
                else
                {
                    // Otherwise the original keeps the remainder and the new line is handed out:
                    // 10 minus 4 leaves 6 on _line, and a line of 4 is passed on.
                    _line.sl = _line.sl - line.sl;
                    TransfEvent?.Invoke(line);
                }

            }
            else
            {
                TransfEvent?.Invoke(line);
            }




            // Setting DialogResult closes the modal form with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reward quantity is typed count × rule quantity. The amount multiplies that by the
        /// displayed rule price: 3 × 2 × 1.5 gives 6 and 9. It assumes _head is set.
        /// </summary>
        private void txt_dj_1_sl_TextChanged(object sender, EventArgs e)
        {
            if (decimal.TryParse(txt_dj_1_sl.Text, out decimal val))
            {
                lbl_total_dj_2_sl.Text = lbl_dj_2_sl.Text = (val * _head.sl).ToString();
                lbl_total_dj_1_sl.Text = val.ToString();
                // The price is parsed back from its label, which Head_MouseClick filled with the
                // already rounded value.
                var dj = decimal.Parse(lbl_total_dj_dj.Text);
                lbl_total_dj_je.Text = (val * _head.sl * dj).Digit(_je_digit).ToString();
            }
        }



        /// <summary>
        /// 判断是否超过最大值判断
        /// </summary>
        private bool MaxLimit(string val)
        {
            // A missing or unparsable sz_max leaves 0, which disables the limit. With sz_max 100,
            // a value of 120 shows the message and returns false.
            decimal sz_max = 0;
            decimal.TryParse(new ParamController().GetParam("sz_max"), out sz_max);
            //只有sz_max>0时，判断是否输入在有效值之内
            if (sz_max > 0 && Convert.ToDecimal(val) > sz_max)
            {
                using (var frm = new Messages("超过系统最大值" + $"{sz_max:N}"))
                {
                    frm.ShowDialog(this);
                }
                return false;
            }
            return true;
        }

        private void lblTitle_DoubleClick(object sender, EventArgs e)
        {

        }

        private void label1_DoubleClick(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel2 is added to Controls first, which puts it on top of flp_2 and flp_3, so it hides
        /// both detail panes while visible. Both quantity buttons share btn_add_Click, and the
        /// close image calls btnGoback_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.searchBack = new XPanel();
            this.label5 = new Label();
            this.lblSearch = new Label();
            this.btnClean = new PictureBox();
            this.txtSearch = new TextBox();
            this.btnSearch = new Label();
            this.head = new FlowLayoutPanel();
            this.lbl_total_je = new Label();
            this.panel4 = new Panel();
            this.btnExit = new Label();
            this.lblTitle = new Label();
            this.flp_3 = new FlowLayoutPanel();
            this.label12 = new Label();
            this.lbl_dj_2_mc = new Label();
            this.label14 = new Label();
            this.lbl_dj_2_barcode = new Label();
            this.label16 = new Label();
            this.lbl_dj_2_dw = new Label();
            this.label18 = new Label();
            this.lbl_dj_2_dj_ls = new Label();
            this.label20 = new Label();
            this.lbl_dj_2_sl = new Label();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.label22 = new Label();
            this.lbl_total_dj_1_sl = new Label();
            this.label24 = new Label();
            this.lbl_total_dj_2_sl = new Label();
            this.label26 = new Label();
            this.lbl_total_dj_dj = new Label();
            this.label28 = new Label();
            this.lbl_total_dj_je = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.flp_2 = new FlowLayoutPanel();
            this.lbl_dj_1_mc = new Label();
            this.lbl_dj_1_barcode = new Label();
            this.label7 = new Label();
            this.lbl_dj_1_dw = new Label();
            this.label9 = new Label();
            this.lbl_dj_1_dj_ls = new Label();
            this.label11 = new Label();
            this.btn_j = new XLabel();
            this.xPanel15 = new XPanel();
            this.txt_dj_1_sl = new TextBox();
            this.btn_add = new XLabel();
            this.keyboardSmallPro1 = new KeyboardSmallPro();
            this.panel2 = new Panel();
            this.label6 = new Label();
            this.panel1.SuspendLayout();
            this.searchBack.SuspendLayout();
            ((ISupportInitialize)(this.btnClean)).BeginInit();
            this.flp_3.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flp_2.SuspendLayout();
            this.xPanel15.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(242, 242, 242);
            this.label1.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(81, 81, 81);
            this.label1.Location = new Point(0, 53);
            this.label1.Name = "label1";
            this.label1.Size = new Size(279, 36);
            this.label1.TabIndex = 3;
            this.label1.Text = "活动列表";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label2.BackColor = Color.FromArgb(242, 242, 242);
            this.label2.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(81, 81, 81);
            this.label2.Location = new Point(284, 53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(703, 36);
            this.label2.TabIndex = 3;
            this.label2.Text = "兑奖明细";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.searchBack);
            this.panel1.Location = new Point(0, 93);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(274, 61);
            this.panel1.TabIndex = 4;
            // 
            // searchBack
            // 
            this.searchBack._BackColor = Color.White;
            this.searchBack._Border = 1;
            this.searchBack._BorderColor = Color.FromArgb(30, 180, 152);
            this.searchBack._Radius = 15;
            this.searchBack.Controls.Add(this.label5);
            this.searchBack.Controls.Add(this.lblSearch);
            this.searchBack.Controls.Add(this.btnClean);
            this.searchBack.Controls.Add(this.txtSearch);
            this.searchBack.Controls.Add(this.btnSearch);
            this.searchBack.Location = new Point(14, 10);
            this.searchBack.Name = "searchBack";
            this.searchBack.Size = new Size(244, 42);
            this.searchBack.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label5.ForeColor = Color.FromArgb(134, 134, 134);
            this.label5.Location = new Point(4, 2);
            this.label5.Name = "label5";
            this.label5.Size = new Size(33, 38);
            this.label5.TabIndex = 1;
            this.label5.Text = "查询F2";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSearch
            // 
            this.lblSearch.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblSearch.ForeColor = Color.FromArgb(134, 134, 134);
            this.lblSearch.Location = new Point(48, 4);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new Size(146, 34);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "兑奖物/兑奖商品";
            this.lblSearch.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSearch.Click += new EventHandler(this.lblSearch_Click);
            // 
            // btnClean
            // 
            this.btnClean.Image = Properties.Resources.txtclean;
            this.btnClean.Location = new Point(172, 11);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new Size(22, 22);
            this.btnClean.TabIndex = 1;
            this.btnClean.TabStop = false;
            this.btnClean.Click += new EventHandler(this.btnClean_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BackColor = Color.White;
            this.txtSearch.BorderStyle = BorderStyle.None;
            this.txtSearch.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtSearch.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtSearch.Location = new Point(42, 11);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(124, 22);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.Transparent;
            this.btnSearch.Dock = DockStyle.Right;
            this.btnSearch.Image = Properties.Resources.search_m;
            this.btnSearch.Location = new Point(199, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(45, 42);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click_1);
            // 
            // head
            // 
            this.head.AccessibleName = "nolang";
            this.head.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.head.AutoScroll = true;
            this.head.Location = new Point(1, 159);
            this.head.Name = "head";
            this.head.Size = new Size(272, 496);
            this.head.TabIndex = 5;
            // 
            // lbl_total_je
            // 
            this.lbl_total_je.AccessibleName = "nolang";
            this.lbl_total_je.BackColor = Color.Transparent;
            this.lbl_total_je.Font = new Font("微软雅黑", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_total_je.ForeColor = Color.FromArgb(30, 180, 152);
            this.lbl_total_je.Location = new Point(10, 664);
            this.lbl_total_je.Name = "lbl_total_je";
            this.lbl_total_je.Size = new Size(724, 27);
            this.lbl_total_je.TabIndex = 12;
            this.lbl_total_je.Text = "快捷键：F2-查询    ↑ ↓方向键-切换列表活动    ← →方向键-列表与明细切换   回车键-确定   Esc-退出";
            this.lbl_total_je.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.FromArgb(242, 242, 242);
            this.panel4.Location = new Point(278, 55);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(3, 600);
            this.panel4.TabIndex = 13;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = Color.White;
            this.btnExit.Image = Properties.Resources.btn_close;
            this.btnExit.Location = new Point(923, -1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(60, 54);
            this.btnExit.TabIndex = 14;
            this.btnExit.Click += new EventHandler(this.btnGoback_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(81, 81, 81);
            this.lblTitle.Location = new Point(15, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(52, 27);
            this.lblTitle.TabIndex = 15;
            this.lblTitle.Text = "兑奖";
            this.lblTitle.TextAlign = ContentAlignment.BottomLeft;
            // 
            // flp_3
            // 
            this.flp_3.Controls.Add(this.label12);
            this.flp_3.Controls.Add(this.lbl_dj_2_mc);
            this.flp_3.Controls.Add(this.label14);
            this.flp_3.Controls.Add(this.lbl_dj_2_barcode);
            this.flp_3.Controls.Add(this.label16);
            this.flp_3.Controls.Add(this.lbl_dj_2_dw);
            this.flp_3.Controls.Add(this.label18);
            this.flp_3.Controls.Add(this.lbl_dj_2_dj_ls);
            this.flp_3.Controls.Add(this.label20);
            this.flp_3.Controls.Add(this.lbl_dj_2_sl);
            this.flp_3.Controls.Add(this.flowLayoutPanel3);
            this.flp_3.Location = new Point(745, 101);
            this.flp_3.Name = "flp_3";
            this.flp_3.Padding = new Padding(1);
            this.flp_3.Size = new Size(238, 555);
            this.flp_3.TabIndex = 16;
            // 
            // label12
            // 
            this.label12.Font = new Font("微软雅黑", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label12.ForeColor = Color.FromArgb(30, 180, 152);
            this.label12.Image = Properties.Resources.set_head;
            this.label12.ImageAlign = ContentAlignment.MiddleLeft;
            this.label12.Location = new Point(4, 1);
            this.label12.Name = "label12";
            this.label12.Size = new Size(227, 27);
            this.label12.TabIndex = 17;
            this.label12.Text = " 兑奖商品";
            this.label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_dj_2_mc
            // 
            this.lbl_dj_2_mc.Font = new Font("微软雅黑", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_dj_2_mc.ForeColor = Color.Black;
            this.lbl_dj_2_mc.Location = new Point(4, 28);
            this.lbl_dj_2_mc.Name = "lbl_dj_2_mc";
            this.lbl_dj_2_mc.Size = new Size(227, 34);
            this.lbl_dj_2_mc.TabIndex = 20;
            this.lbl_dj_2_mc.Text = "-";
            this.lbl_dj_2_mc.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label14.ForeColor = Color.FromArgb(81, 81, 81);
            this.label14.Location = new Point(4, 62);
            this.label14.Name = "label14";
            this.label14.Size = new Size(66, 34);
            this.label14.TabIndex = 21;
            this.label14.Text = "条码：";
            this.label14.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_dj_2_barcode
            // 
            this.lbl_dj_2_barcode.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_dj_2_barcode.ForeColor = Color.FromArgb(81, 81, 81);
            this.lbl_dj_2_barcode.Location = new Point(76, 62);
            this.lbl_dj_2_barcode.Name = "lbl_dj_2_barcode";
            this.lbl_dj_2_barcode.Size = new Size(153, 34);
            this.lbl_dj_2_barcode.TabIndex = 22;
            this.lbl_dj_2_barcode.Text = "X";
            this.lbl_dj_2_barcode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label16.ForeColor = Color.FromArgb(81, 81, 81);
            this.label16.Location = new Point(4, 96);
            this.label16.Name = "label16";
            this.label16.Size = new Size(66, 34);
            this.label16.TabIndex = 23;
            this.label16.Text = "单位：";
            this.label16.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_dj_2_dw
            // 
            this.lbl_dj_2_dw.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_dj_2_dw.ForeColor = Color.FromArgb(81, 81, 81);
            this.lbl_dj_2_dw.Location = new Point(76, 96);
            this.lbl_dj_2_dw.Name = "lbl_dj_2_dw";
            this.lbl_dj_2_dw.Size = new Size(153, 34);
            this.lbl_dj_2_dw.TabIndex = 24;
            this.lbl_dj_2_dw.Text = "X";
            this.lbl_dj_2_dw.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label18.ForeColor = Color.FromArgb(81, 81, 81);
            this.label18.Location = new Point(4, 130);
            this.label18.Name = "label18";
            this.label18.Size = new Size(66, 34);
            this.label18.TabIndex = 25;
            this.label18.Text = "零售价：";
            this.label18.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_dj_2_dj_ls
            // 
            this.lbl_dj_2_dj_ls.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_dj_2_dj_ls.ForeColor = Color.FromArgb(81, 81, 81);
            this.lbl_dj_2_dj_ls.Location = new Point(76, 130);
            this.lbl_dj_2_dj_ls.Name = "lbl_dj_2_dj_ls";
            this.lbl_dj_2_dj_ls.Size = new Size(153, 34);
            this.lbl_dj_2_dj_ls.TabIndex = 26;
            this.lbl_dj_2_dj_ls.Text = "X";
            this.lbl_dj_2_dj_ls.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.Font = new Font("微软雅黑", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new Point(4, 169);
            this.label20.Margin = new Padding(3, 5, 3, 0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(66, 43);
            this.label20.TabIndex = 27;
            this.label20.Text = "数量：";
            this.label20.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_dj_2_sl
            // 
            this.lbl_dj_2_sl.Font = new Font("微软雅黑", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_dj_2_sl.ForeColor = Color.Black;
            this.lbl_dj_2_sl.Location = new Point(76, 169);
            this.lbl_dj_2_sl.Margin = new Padding(3, 5, 3, 0);
            this.lbl_dj_2_sl.Name = "lbl_dj_2_sl";
            this.lbl_dj_2_sl.Size = new Size(153, 43);
            this.lbl_dj_2_sl.TabIndex = 28;
            this.lbl_dj_2_sl.Text = "1";
            this.lbl_dj_2_sl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.flowLayoutPanel3.BackColor = Color.FromArgb(235, 252, 249);
            this.flowLayoutPanel3.Controls.Add(this.label22);
            this.flowLayoutPanel3.Controls.Add(this.lbl_total_dj_1_sl);
            this.flowLayoutPanel3.Controls.Add(this.label24);
            this.flowLayoutPanel3.Controls.Add(this.lbl_total_dj_2_sl);
            this.flowLayoutPanel3.Controls.Add(this.label26);
            this.flowLayoutPanel3.Controls.Add(this.lbl_total_dj_dj);
            this.flowLayoutPanel3.Controls.Add(this.label28);
            this.flowLayoutPanel3.Controls.Add(this.lbl_total_dj_je);
            this.flowLayoutPanel3.Location = new Point(4, 225);
            this.flowLayoutPanel3.Margin = new Padding(3, 13, 3, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new Size(232, 328);
            this.flowLayoutPanel3.TabIndex = 29;
            // 
            // label22
            // 
            this.label22.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label22.ForeColor = Color.Black;
            this.label22.Location = new Point(3, 5);
            this.label22.Margin = new Padding(3, 5, 3, 0);
            this.label22.Name = "label22";
            this.label22.Size = new Size(156, 43);
            this.label22.TabIndex = 29;
            this.label22.Text = "合计兑奖物数量：";
            this.label22.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_total_dj_1_sl
            // 
            this.lbl_total_dj_1_sl.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lbl_total_dj_1_sl.ForeColor = Color.Black;
            this.lbl_total_dj_1_sl.Location = new Point(165, 5);
            this.lbl_total_dj_1_sl.Margin = new Padding(3, 5, 3, 0);
            this.lbl_total_dj_1_sl.Name = "lbl_total_dj_1_sl";
            this.lbl_total_dj_1_sl.Size = new Size(63, 43);
            this.lbl_total_dj_1_sl.TabIndex = 30;
            this.lbl_total_dj_1_sl.Text = "1";
            this.lbl_total_dj_1_sl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label24.ForeColor = Color.Black;
            this.label24.Location = new Point(3, 53);
            this.label24.Margin = new Padding(3, 5, 3, 0);
            this.label24.Name = "label24";
            this.label24.Size = new Size(156, 43);
            this.label24.TabIndex = 31;
            this.label24.Text = "合计兑奖商品数量：";
            this.label24.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_total_dj_2_sl
            // 
            this.lbl_total_dj_2_sl.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lbl_total_dj_2_sl.ForeColor = Color.Black;
            this.lbl_total_dj_2_sl.Location = new Point(165, 53);
            this.lbl_total_dj_2_sl.Margin = new Padding(3, 5, 3, 0);
            this.lbl_total_dj_2_sl.Name = "lbl_total_dj_2_sl";
            this.lbl_total_dj_2_sl.Size = new Size(63, 43);
            this.lbl_total_dj_2_sl.TabIndex = 32;
            this.lbl_total_dj_2_sl.Text = "1";
            this.lbl_total_dj_2_sl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label26
            // 
            this.label26.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label26.ForeColor = Color.Black;
            this.label26.Location = new Point(3, 101);
            this.label26.Margin = new Padding(3, 5, 3, 0);
            this.label26.Name = "label26";
            this.label26.Size = new Size(92, 43);
            this.label26.TabIndex = 33;
            this.label26.Text = "兑换价：";
            this.label26.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_total_dj_dj
            // 
            this.lbl_total_dj_dj.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lbl_total_dj_dj.ForeColor = Color.Black;
            this.lbl_total_dj_dj.Location = new Point(101, 101);
            this.lbl_total_dj_dj.Margin = new Padding(3, 5, 3, 0);
            this.lbl_total_dj_dj.Name = "lbl_total_dj_dj";
            this.lbl_total_dj_dj.Size = new Size(118, 43);
            this.lbl_total_dj_dj.TabIndex = 34;
            this.lbl_total_dj_dj.Text = "1";
            this.lbl_total_dj_dj.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label28.ForeColor = Color.Black;
            this.label28.Location = new Point(3, 149);
            this.label28.Margin = new Padding(3, 5, 3, 0);
            this.label28.Name = "label28";
            this.label28.Size = new Size(92, 43);
            this.label28.TabIndex = 35;
            this.label28.Text = "合计金额：";
            this.label28.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_total_dj_je
            // 
            this.lbl_total_dj_je.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lbl_total_dj_je.ForeColor = Color.Black;
            this.lbl_total_dj_je.Location = new Point(101, 149);
            this.lbl_total_dj_je.Margin = new Padding(3, 5, 3, 0);
            this.lbl_total_dj_je.Name = "lbl_total_dj_je";
            this.lbl_total_dj_je.Size = new Size(118, 43);
            this.lbl_total_dj_je.TabIndex = 36;
            this.lbl_total_dj_je.Text = "1";
            this.lbl_total_dj_je.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new Font("微软雅黑", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.FromArgb(30, 180, 152);
            this.label3.Image = Properties.Resources.set_head;
            this.label3.ImageAlign = ContentAlignment.MiddleLeft;
            this.label3.Location = new Point(4, 1);
            this.label3.Name = "label3";
            this.label3.Size = new Size(365, 27);
            this.label3.TabIndex = 16;
            this.label3.Text = " 兑奖物";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.FromArgb(81, 81, 81);
            this.label4.Location = new Point(4, 67);
            this.label4.Name = "label4";
            this.label4.Size = new Size(66, 34);
            this.label4.TabIndex = 17;
            this.label4.Text = "条码：";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // flp_2
            // 
            this.flp_2.Controls.Add(this.label3);
            this.flp_2.Controls.Add(this.lbl_dj_1_mc);
            this.flp_2.Controls.Add(this.label4);
            this.flp_2.Controls.Add(this.lbl_dj_1_barcode);
            this.flp_2.Controls.Add(this.label7);
            this.flp_2.Controls.Add(this.lbl_dj_1_dw);
            this.flp_2.Controls.Add(this.label9);
            this.flp_2.Controls.Add(this.lbl_dj_1_dj_ls);
            this.flp_2.Controls.Add(this.label11);
            this.flp_2.Controls.Add(this.btn_j);
            this.flp_2.Controls.Add(this.xPanel15);
            this.flp_2.Controls.Add(this.btn_add);
            this.flp_2.Controls.Add(this.keyboardSmallPro1);
            this.flp_2.Location = new Point(289, 97);
            this.flp_2.Name = "flp_2";
            this.flp_2.Padding = new Padding(1);
            this.flp_2.Size = new Size(450, 559);
            this.flp_2.TabIndex = 18;
            // 
            // lbl_dj_1_mc
            // 
            this.lbl_dj_1_mc.Font = new Font("微软雅黑", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_dj_1_mc.ForeColor = Color.Black;
            this.lbl_dj_1_mc.Location = new Point(4, 33);
            this.lbl_dj_1_mc.Margin = new Padding(3, 5, 3, 0);
            this.lbl_dj_1_mc.Name = "lbl_dj_1_mc";
            this.lbl_dj_1_mc.Size = new Size(434, 34);
            this.lbl_dj_1_mc.TabIndex = 19;
            this.lbl_dj_1_mc.Text = "-";
            this.lbl_dj_1_mc.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_dj_1_barcode
            // 
            this.lbl_dj_1_barcode.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_dj_1_barcode.ForeColor = Color.FromArgb(81, 81, 81);
            this.lbl_dj_1_barcode.Location = new Point(76, 67);
            this.lbl_dj_1_barcode.Name = "lbl_dj_1_barcode";
            this.lbl_dj_1_barcode.Size = new Size(362, 34);
            this.lbl_dj_1_barcode.TabIndex = 18;
            this.lbl_dj_1_barcode.Text = "X";
            this.lbl_dj_1_barcode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label7.ForeColor = Color.FromArgb(81, 81, 81);
            this.label7.Location = new Point(4, 101);
            this.label7.Name = "label7";
            this.label7.Size = new Size(66, 34);
            this.label7.TabIndex = 20;
            this.label7.Text = "单位:";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_dj_1_dw
            // 
            this.lbl_dj_1_dw.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_dj_1_dw.ForeColor = Color.FromArgb(81, 81, 81);
            this.lbl_dj_1_dw.Location = new Point(76, 101);
            this.lbl_dj_1_dw.Name = "lbl_dj_1_dw";
            this.lbl_dj_1_dw.Size = new Size(362, 34);
            this.lbl_dj_1_dw.TabIndex = 21;
            this.lbl_dj_1_dw.Text = "X";
            this.lbl_dj_1_dw.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label9.ForeColor = Color.FromArgb(81, 81, 81);
            this.label9.Location = new Point(4, 135);
            this.label9.Name = "label9";
            this.label9.Size = new Size(66, 34);
            this.label9.TabIndex = 22;
            this.label9.Text = "零售价：";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_dj_1_dj_ls
            // 
            this.lbl_dj_1_dj_ls.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbl_dj_1_dj_ls.ForeColor = Color.FromArgb(81, 81, 81);
            this.lbl_dj_1_dj_ls.Location = new Point(76, 135);
            this.lbl_dj_1_dj_ls.Name = "lbl_dj_1_dj_ls";
            this.lbl_dj_1_dj_ls.Size = new Size(362, 34);
            this.lbl_dj_1_dj_ls.TabIndex = 23;
            this.lbl_dj_1_dj_ls.Text = "X";
            this.lbl_dj_1_dj_ls.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Font = new Font("微软雅黑", 17F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(4, 179);
            this.label11.Margin = new Padding(3, 10, 3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(66, 43);
            this.label11.TabIndex = 24;
            this.label11.Text = "数量：";
            this.label11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btn_j
            // 
            this.btn_j._BackColor = Color.White;
            this.btn_j._Border = 1;
            this.btn_j._BorderColor = Color.FromArgb(81, 81, 81);
            this.btn_j._ForeColor = Color.FromArgb(81, 81, 81);
            this.btn_j._Radius = 40;
            this.btn_j.Font = new Font("微软雅黑", 30F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_j.Image = Properties.Resources.address;
            this.btn_j.Location = new Point(76, 179);
            this.btn_j.Margin = new Padding(3, 10, 3, 0);
            this.btn_j.Name = "btn_j";
            this.btn_j.Size = new Size(40, 40);
            this.btn_j.TabIndex = 27;
            this.btn_j.Text = "-";
            this.btn_j.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_j.Click += new EventHandler(this.btn_add_Click);
            // 
            // xPanel15
            // 
            this.xPanel15._BackColor = Color.White;
            this.xPanel15._Border = 1;
            this.xPanel15._BorderColor = Color.FromArgb(204, 204, 204);
            this.xPanel15._Radius = 1;
            this.xPanel15.Controls.Add(this.txt_dj_1_sl);
            this.xPanel15.Location = new Point(122, 179);
            this.xPanel15.Margin = new Padding(3, 10, 3, 3);
            this.xPanel15.Name = "xPanel15";
            this.xPanel15.Size = new Size(89, 40);
            this.xPanel15.TabIndex = 25;
            // 
            // txt_dj_1_sl
            // 
            this.txt_dj_1_sl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_dj_1_sl.BackColor = Color.White;
            this.txt_dj_1_sl.BorderStyle = BorderStyle.None;
            this.txt_dj_1_sl.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txt_dj_1_sl.ForeColor = Color.FromArgb(51, 51, 51);
            this.txt_dj_1_sl.Location = new Point(6, 9);
            this.txt_dj_1_sl.Name = "txt_dj_1_sl";
            this.txt_dj_1_sl.Size = new Size(77, 22);
            this.txt_dj_1_sl.TabIndex = 0;
            this.txt_dj_1_sl.Text = "1";
            this.txt_dj_1_sl.TextAlign = HorizontalAlignment.Center;
            this.txt_dj_1_sl.TextChanged += new EventHandler(this.txt_dj_1_sl_TextChanged);
            // 
            // btn_add
            // 
            this.btn_add._BackColor = Color.White;
            this.btn_add._Border = 1;
            this.btn_add._BorderColor = Color.FromArgb(30, 180, 152);
            this.btn_add._ForeColor = Color.FromArgb(30, 180, 152);
            this.btn_add._Radius = 40;
            this.btn_add.Font = new Font("微软雅黑", 30F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_add.Image = Properties.Resources.address;
            this.btn_add.Location = new Point(217, 179);
            this.btn_add.Margin = new Padding(3, 10, 3, 0);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new Size(40, 40);
            this.btn_add.TabIndex = 26;
            this.btn_add.Text = "+";
            this.btn_add.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_add.Click += new EventHandler(this.btn_add_Click);
            // 
            // keyboardSmallPro1
            // 
            this.keyboardSmallPro1.BackColor = Color.White;
            this.keyboardSmallPro1.Location = new Point(4, 257);
            this.keyboardSmallPro1.Margin = new Padding(3, 35, 3, 3);
            this.keyboardSmallPro1.Name = "keyboardSmallPro1";
            this.keyboardSmallPro1.Size = new Size(441, 294);
            this.keyboardSmallPro1.TabIndex = 28;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = Properties.Resources.sptj;
            this.panel2.BackgroundImageLayout = ImageLayout.Center;
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new Point(283, 97);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(701, 559);
            this.panel2.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label6.ForeColor = Color.FromArgb(81, 81, 81);
            this.label6.Location = new Point(242, 334);
            this.label6.Name = "label6";
            this.label6.Size = new Size(221, 27);
            this.label6.TabIndex = 16;
            this.label6.Text = "请输入兑奖物/兑奖商品";
            this.label6.TextAlign = ContentAlignment.BottomLeft;
            // 
            // FrmDuiJiang
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(987, 698);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.head);
            this.Controls.Add(this.flp_2);
            this.Controls.Add(this.flp_3);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.lbl_total_je);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FrmDuiJiang";
            this.Text = "兑奖";
            this.Load += new EventHandler(this.FrmPreorder_Load);
            this.panel1.ResumeLayout(false);
            this.searchBack.ResumeLayout(false);
            this.searchBack.PerformLayout();
            ((ISupportInitialize)(this.btnClean)).EndInit();
            this.flp_3.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flp_2.ResumeLayout(false);
            this.xPanel15.ResumeLayout(false);
            this.xPanel15.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Panel panel1;
        /// <summary>
        /// Scrollable container that BuildHead fills with one row panel per rule.
        /// </summary>
        private FlowLayoutPanel head;
        private Label lbl_total_je;
        private XPanel searchBack;
        private Label lblSearch;
        private PictureBox btnClean;
        private TextBox txtSearch;
        private Label btnSearch;
        private Panel panel4;
        private Label btnExit;
        private Label lblTitle;
        private FlowLayoutPanel flp_3;
        private Label label3;
        private FlowLayoutPanel flp_2;
        private Label lbl_dj_1_mc;
        private Label label4;
        private Label lbl_dj_1_barcode;
        private Label label7;
        private Label lbl_dj_1_dw;
        private Label label9;
        private Label lbl_dj_1_dj_ls;
        private Label label11;
        private XPanel xPanel15;
        private TextBox txt_dj_1_sl;
        private XLabel btn_add;
        private XLabel btn_j;
        private KeyboardSmallPro keyboardSmallPro1;
        private Label label12;
        private Label lbl_dj_2_mc;
        private Label label14;
        private Label lbl_dj_2_barcode;
        private Label label16;
        private Label lbl_dj_2_dw;
        private Label label18;
        private Label lbl_dj_2_dj_ls;
        private Label label20;
        private Label lbl_dj_2_sl;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label22;
        private Label lbl_total_dj_1_sl;
        private Label label24;
        private Label lbl_total_dj_2_sl;
        private Label label26;
        private Label lbl_total_dj_dj;
        private Label label28;
        private Label lbl_total_dj_je;
        private Label label5;
        /// <summary>
        /// Placeholder shown when no rule is selected; it covers the detail area.
        /// </summary>
        private Panel panel2;
        private Label label6;
    }
}
