/*
 * Runs the dialog where a cashier picks flavours and paid add-ons for one order line, then hands
 * back a rebuilt line. The constructor finds the catalogue item for the line, builds a working
 * line from it and parses the line's saved taste JSON into `_tastes`, which holds a `kw` list for
 * flavours and a `jl` list for add-ons. On load, one header and one panel of tiles per group are
 * added to the scroll panel. Clicks on the tiles edit `_tastes` and refresh the price label.
 * Confirm checks the required groups, serialises `_tastes`, rebuilds `_line` through `CreateLines`
 * and raises `TransfEvent` with it.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmTaste : FormBase
    {

        /// <summary>
        /// 分页-菜单口味-当前总页数
        /// </summary>
        private int _pagecount1 = 0;
        /// <summary>
        /// 分页-菜单口味-每页显示数量
        /// </summary>
        private int _pagesize1;
        /// <summary>
        /// 分页-菜单口味-当前页
        /// </summary>
        private int _pageindex1;

        /// <summary>
        /// 分页-菜单加料-当前总页数
        /// </summary>
        private int _pagecount2 = 0;
        /// <summary>
        /// 分页-菜单加料-每页显示数量
        /// </summary>
        private int _pagesize2;
        /// <summary>
        /// 分页-菜单加料-当前页
        /// </summary>
        private int _pageindex2;

        /// <summary>
        /// 分页-菜单口味-当前总页数
        /// </summary>
        private int _pagecount21 = 0;
        /// <summary>
        /// 分页-菜单口味-每页显示数量
        /// </summary>
        private int _pagesize21;
        /// <summary>
        /// 分页-菜单口味-当前页
        /// </summary>
        private int _pageindex21;

        /// <summary>
        /// 分页-菜单规格-当前总页数
        /// </summary>
        private int _pagecount3 = 0;
        /// <summary>
        /// 分页-菜单规格-每页显示数量
        /// </summary>
        private int _pagesize3;
        /// <summary>
        /// 分页-菜单规格-当前页
        /// </summary>
        private int _pageindex3;

        /// <summary>
        /// 分页-菜单加料-当前总页数
        /// </summary>
        private int _pagecount31 = 0;
        /// <summary>
        /// 分页-菜单加料-每页显示数量
        /// </summary>
        private int _pagesize31;
        /// <summary>
        /// 分页-菜单加料-当前页
        /// </summary>
        private int _pageindex31;

        /// <summary>
        /// Catalogue items passed in by the caller; `_model` is looked up in this list by the
        /// line's `id_shopsp`.
        /// </summary>
        List<Tb_Shopsp> _list = null;
        Tb_Shopsp _model = null;
        /// <summary>
        /// Working selection edited by every click handler. The handlers call `kw` and `jl`
        /// directly, so both lists must exist on whatever object is stored here.
        /// </summary>
        Tastes _tastes = new Tastes();
        /// <summary>
        /// Line being built. It is created in the constructor and built again on confirm, and that
        /// second build is the one sent out through `TransfEvent`.
        /// </summary>
        Line _line = null;
        /// <summary>
        /// Mapped from the line passed in. `CreateLines` reads its id, sequence number, quantity,
        /// packing price and earlier add-on price.
        /// </summary>
        Line _lineLast = null;
        List<Tb_Taste_Query> _list_kw = null;
        List<Tb_Taste_Query> _list_jl = null;
        /// <summary>
        /// Add-on group found by `jl_click` for the tile just clicked; its `flag_multiple` decides
        /// whether other tiles in the group are cleared.
        /// </summary>
        Tb_Taste_Group_V2 _selectedTasteGroup = null;
        /// <summary>
        /// Flavour groups (type 1) and add-on groups (type 2) for the item, filled in
        /// `FrmTaste_Load`. They drive both tile building and the required-group check on confirm.
        /// </summary>
        List<Tb_Taste_Group_V2> list_group_kw = null;
        List<Tb_Taste_Group_V2> list_group_jl = null;
        public delegate void TransfDelegate(Line sp);
        /// <summary>
        /// Raised once, with the rebuilt line, just before the dialog closes with OK.
        /// </summary>
        public event TransfDelegate TransfEvent;
        public FrmTaste(Line line, List<Tb_Shopsp> list)
        {
            InitializeComponent();

            // `_list` is stored before any early return, and `_lineLast` is mapped before
            // `id_kcsp` can be filled in below.
            _list = list;
            _lineLast = EntityUtil.Mapper<Line, Line>(line);
            // When the incoming line has no `id_kcsp`, the item is loaded by `id_shopsp` and its
            // `id_kcsp` is written back onto the caller's line object.
            if (string.IsNullOrEmpty(line?.id_kcsp))
            {
                Tb_Shopsp _detail = new Tb_ShopspBLL().GetItem(new { id = line.id_shopsp });
                line.id_kcsp = _detail?.id_kcsp;
            }

            // With no item list or no matching item, the constructor stops here. `_line` then
            // stays null and `_tastes` keeps the empty instance from its field initialiser.
            if (_list == null)
                return;

            _model = _list.FirstOrDefault(t => t.id == line.id_shopsp);
            if (_model == null)
                return;

            // `CreateLines` parses the same JSON itself, so it does not depend on `_tastes` being
            // assigned first. `btn_bz.Tag` is not set yet at this point, so the remark on this
            // first build comes out empty.
            var jsonstr = line?.taste ?? string.Empty;
            CreateLines(jsonstr);
            _tastes = JsonConvert.DeserializeObject<Tastes>(jsonstr) ?? new Tastes();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 重写 ProcessCmdKey 方法
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog. Enter runs the same path as the confirm button. The key is
            // then still passed to the base handler, and its result is returned.
            if (keyData == Keys.Escape)
                this.Close();
            if (keyData == Keys.Enter)
                btnConfirm_Click(null, null);

            return base.ProcessCmdKey(ref msg, keyData);
        }

        //回显数据
        private void FrmTaste_Load(object sender, EventArgs e)
        {
            // The header name, unit and remark come from _model, the item that matches the line.
            this.lbl_mc.Text = _model.mc + "  " + _model.dw;
            // At first the header shows the plain catalogue price. `CacuTotalPrice` later replaces
            // it with the currency symbol plus add-on totals once any add-on is selected.
            this.lbl_dj.Text = _model.dj_ls.Digit(_dj_digit).ToString();

            // The button's `Tag` holds the remark text. It starts from the item's remark, the
            // remark dialog replaces it, and `CreateLines` copies it onto the line.
            this.btn_bz.Tag = this._model.bz;

            // The second argument chooses the kind of group: 1 for flavours, 2 for add-ons. The
            // same numbers are used again when each group's items are fetched.
            list_group_kw = new Tb_Sp_Taste_GroupBLL().GetGroupList(this._model.id_kcsp, 1);//口味组数据
            list_group_jl = new Tb_Sp_Taste_GroupBLL().GetGroupList(this._model.id_kcsp, 2);//加料组数据
            // Flavour groups are added to `flowLayoutPanel6` before add-on groups, so they appear
            // above them in the scroll panel.
            BuildGruop_kw_new();
            BuildGruop_jl_new();

        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 创建 line
        /// </summary>
        void CreateLines(string jsonstr)
        {
            // Without a matched catalogue item there is nothing to map from, and `_line` is left
            // unchanged.
            if (this._model == null)
                return;

            _line = EntityUtil.Mapper<Line, Tb_Shopsp>(this._model);
            _line.id = this._lineLast.id;
            // A sequence number of 0 becomes 1. The quantity falls back from the old line's `sl`
            // to its `sl_minxs`, then to 1; for example `sl` 0 with `sl_minxs` 0.5 gives 0.5.
            _line.xh = this._lineLast.xh == 0 ? 1 : this._lineLast.xh;
            _line.sl = _lineLast.sl == 0 ? (_lineLast.sl_minxs == 0 ? 1 : _lineLast.sl_minxs) : _lineLast.sl;
            _line.dj_dabao = _lineLast.dj_dabao;
            _line.je_payyh_fp = _lineLast.je_payyh_fp;
            // `dj_ls` starts as the catalogue price without add-ons. The add-on total is added to
            // it further down.
            _line.dj_ls = _model.dj_ls.Digit(this._dj_digit);
            // A line with an empty id is new and takes the catalogue price. A line that has an id
            // keeps its own unit price without its earlier add-ons, rounded to the unit-price digits.
            _line.dj = (_lineLast.id == null || _lineLast.id == "") ? _model.dj_ls : (_lineLast.dj - _lineLast.dj_jl).Digit(this._dj_digit);
            _line.id_shopsp = this._model.id;
            _line.dw = this._model.dw;
            // Amounts before add-ons. They are recomputed below whenever the taste JSON carries a
            // `jl` list.
            _line.je = (_line.dj * _line.sl).Digit(this._je_digit);
            _line.je_ys = _line.je;
            // A discount factor of 0 is treated as 1 (no discount), so `je_zk` equals `je` in that
            // case.
            if (_line.zk == 0) { _line.zk = 1; }
            _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(this._je_digit);
            _line.is_dj_hy = 0;
            _line.taste = jsonstr;
            // Each member price that is still 0 takes the base retail price. These prices then
            // receive the same add-on surcharge as `dj` below.
            _line.dj_hy = _line.dj_hy == 0 ? _line.dj_ls : _line.dj_hy;
            _line.dj_hy2 = _line.dj_hy2 == 0 ? _line.dj_ls : _line.dj_hy2;
            _line.dj_hy3 = _line.dj_hy3 == 0 ? _line.dj_ls : _line.dj_hy3;
            _line.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Add-on cost is taken from the JSON argument, not from `_tastes`. On confirm the two
            // hold the same selection because the JSON was serialised from `_tastes` just before.
            Tastes tastearry = Utility.JsonConvert.DeserializeObject<Tastes>(_line.taste);
            decimal price = 0;
            if (tastearry != null && tastearry.jl != null && tastearry.jl.Any())
            {
                // Add-on cost is the sum of price times quantity. For example, entries (1.00 × 2)
                // and (0.50 × 1) give 2.50.
                price = tastearry.jl.Sum(d => d.je * d.sl);  //计算加料金额
            }
            // This block runs whenever a `jl` list exists, even an empty one; then the surcharge
            // is 0 and `dj_jl` is set to 0. Example: base `dj` 10, surcharge 2.50, `sl` 3 and `zk`
            // 0.9 give `dj` 12.50, `je` 37.50 and `je_zk` 33.75.
            if (tastearry != null && tastearry.jl != null)
            {
                _line.dj_ls = (_line.dj_ls + price).Digit(_dj_digit);
                _line.dj = (_line.dj + price).Digit(_dj_digit);
                _line.dj_hy = (_line.dj_hy + price).Digit(_dj_digit);
                _line.dj_hy2 = (_line.dj_hy2 + price).Digit(_dj_digit);
                _line.dj_hy3 = (_line.dj_hy3 + price).Digit(_dj_digit);
                _line.dj_jl = price.Digit(_dj_digit);
                _line.je = (_line.dj * _line.sl).Digit(this._je_digit);
                _line.je_ys = _line.je;
                _line.je_zk = (_line.dj * _line.sl * _line.zk).Digit(this._je_digit);
            }
            // Copies the current remark, so a confirm after editing the remark carries the new
            // text.
            _line.bz = btn_bz.Tag?.ToString();
        }

        //备注
        private void xLabel1_Click(object sender, EventArgs e)
        {
            // The remark dialog opens with the current remark. Its callback writes the result back
            // into `btn_bz.Tag`, but only while this form still has a live window.
            using (FrmAllRemark frm = new FrmAllRemark(this.btn_bz.Tag?.ToString()))
            {
                frm.TransfEvent += (string res) => 
				{
                    if (!this.IsHandleCreated) return;
                    if (this.IsDisposed) return;
                    
                    this.btn_bz.Tag = res;
                };

                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles the minus and plus buttons inside an add-on tile. The button sits inside the
        /// quantity label, so `Parent.Parent` is the tile panel.
        /// </summary>
        private void AddDel_MouseClick(object sender, MouseEventArgs e)
        {
            Control parentcon = ((Label)sender).Parent.Parent;
            // `Controls.Find` does not search nested controls here, so the quantity label `sl` and
            // the price label `val` must be direct children of the tile. An empty quantity text
            // parses to 0.
            Control sl = parentcon.Controls.Find("sl", false).FirstOrDefault();
            decimal d_sl;
            decimal.TryParse(sl.Text.Replace("x", ""), out d_sl);

            Control val = parentcon.Controls.Find("val", false).FirstOrDefault();
            decimal d_val;
            // The unit price is read back from the displayed text with the currency symbol
            // removed. A new add-on entry stores this parsed value as `je`.
            decimal.TryParse(val.Text.Replace(ParamController._money_symbol, ""), out d_val);
            // Plus raises the count by one and marks the tile as selected. It updates the matching
            // `jl` entry, or adds a new one when none matches. Entries match on group name, item
            // name and price.
            if (((Label)sender).Name == "add")
            {
                d_sl++;
                sl.Text = d_sl.Digit(0).ToString();
                parentcon.BackgroundImage = Properties.Resources.round_l_on;
                parentcon.ForeColor = Color.FromArgb(30, 180, 152);
                foreach (Control c in parentcon.Controls)
                {
                    c.ForeColor = parentcon.ForeColor;
                }

                var taste = parentcon.Tag as Tb_Taste_Query;
                if (taste != null)
                {
                    var _taste = _tastes.jl.FirstOrDefault(t => t.type == taste.group_mc && t.text == taste.mc && t.je == taste.price);
                    if (_taste != null)
                        _taste.sl = d_sl;
                    else
                        _tastes.jl.Add(new Taste() { groupid = taste.group_id, type = taste.group_mc, text = taste.mc, sl = d_sl, je = d_val });
                }
            }
            else
            {
                // Minus lowers the count by one. At 0 or below, the count text is cleared, the
                // tile goes back to grey and the entry is removed. Above 0, only the entry's
                // quantity changes; for example 2 becomes 1.
                d_sl--;
                sl.Text = d_sl.Digit(0).ToString();
                if (d_sl <= 0)
                {
                    sl.Text = string.Empty;
                    parentcon.BackgroundImage = Properties.Resources.round_l;
                    parentcon.ForeColor = Color.FromArgb(121, 121, 121);
                    foreach (Control c in parentcon.Controls)
                    {
                        c.ForeColor = parentcon.ForeColor;
                    }

                    var taste = parentcon.Tag as Tb_Taste_Query;
                    if (taste != null)
                    {
                        var _taste = _tastes.jl.FirstOrDefault(t => t.type == taste.group_mc && t.text == taste.mc && t.je == taste.price);
                        _tastes.jl.Remove(_taste);
                    }
                }
                else
                {
                    var taste = parentcon.Tag as Tb_Taste_Query;
                    if (taste != null)
                    {
                        var _taste = _tastes.jl.FirstOrDefault(t => t.type == taste.group_mc && t.text == taste.mc && t.je == taste.price);
                        if (_taste != null)
                            _taste.sl = d_sl;
                    }
                }
            }

            // Every add or minus click ends by refreshing the price shown in the header.
            CacuTotalPrice();
        }

        /// <summary>
        /// 计算总金额
        /// </summary>
        private void CacuTotalPrice()
        {
            // Total shown is the catalogue retail price plus the sum of each add-on's price times
            // quantity. For example, 10 + 1.00×2 + 0.50×1 shows 12.50 after the currency symbol.
            lbl_dj.Text = string.Format("{0}{1}", ParamController._money_symbol, (_model.dj_ls + _tastes.jl.Sum(s => s.je * s.sl)).Digit(this._dj_digit));
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            #region 检查必选项目
            Log.Info("检查必选项目");
            // Each required flavour group must have a `kw` entry whose `type` equals the group
            // name. The first group without one shows a message and returns, and the dialog stays
            // open.
            foreach (var item in this.list_group_kw.Where(a => a.flag_must == 1))
            {
                if (!_tastes.kw.Any(a => a.type == item.mc))
                {
                    using (Utility.Messages frm2 = new Utility.Messages("请选择" + item.mc, false))
                    {
                        frm2.ShowDialog();
                        return;
                    }
                }
            }
            // The same check for required add-on groups, against the `jl` entries.
            foreach (var item in this.list_group_jl.Where(a => a.flag_must == 1))
            {
                if (!_tastes.jl.Any(a => a.type == item.mc))
                {
                    using (Utility.Messages frm2 = new Utility.Messages("请选择" + item.mc, false))
                    {
                        frm2.ShowDialog();
                        return;
                    }
                }
            }
            #endregion

            // Only after both checks pass is the selection serialised and the line rebuilt, so the
            // line sent through `TransfEvent` carries the new taste JSON and the add-on prices.
            var JsonStr = Utility.JsonConvert.SerializeObject(_tastes, "");
            CreateLines(JsonStr);
            TransfEvent?.Invoke(_line);
            DialogResult = DialogResult.OK;
            Close();
        }

        //新版口味样式
        private void BuildGruop_kw_new()
        {
            // The 20 pixels taken off the scroll panel width leave room for its vertical scrollbar
            // next to the full-width headers and tile panels.
            int width = this.flowLayoutPanel6.Width - 20;
            foreach (var item in list_group_kw)
            {
                Label group_label = new Label()
                {
                    Name = "lable_group",
                    Width = width,
                    Height = 30,
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Margin = new Padding(10, 5, 5, 5),
                    Text = item.mc,
                    Tag = "",
                };

                // Required groups get a red asterisk placed inside the header label, and a
                // 10-pixel left padding so the group name does not overlap it.
                if(item.flag_must == 1)
                {
                    group_label.Padding = new Padding(10, 0, 0, 0);
                    Label must_label = new Label()
                    {
                        Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular,GraphicsUnit.Pixel),
                        ForeColor = Color.Red,
                        AutoSize = true,
                        Location = new Point(0,5),
                        Text = "*",
                        Visible = true,
                        Name = "flag_must"
                    };
                    group_label.Controls.Add(must_label);
                }
                flowLayoutPanel6.Controls.Add(group_label);

                _list_kw = new Tb_Sp_Taste_GroupBLL().GetTasteList(_model.id_kcsp, item.id, 1);
                // Height counts rows of four tiles at 60 pixels each. `columns` is the number of
                // full rows (at least 1), and one more row is added for any remainder. Five items
                // give 2 rows (120 pixels), three items give 2 rows, and zero items give 60
                // pixels.
                int columns = (_list_kw.Count / 4 == 0) ? 1 : _list_kw.Count / 4;
                FlowLayoutPanel flp_kw = new FlowLayoutPanel()
                {
                    Name = "flp_kw",
                    Width = width,
                    Height = ((_list_kw.Count % 4) > 0 ? (columns + 1) : columns) * 60,
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Bold, GraphicsUnit.Pixel),
                    Text = item.mc,
                    Tag = "",
                };
                flowLayoutPanel6.Controls.Add(flp_kw);

                foreach (var kw in _list_kw)
                {
                    // Each flavour tile keeps its catalogue row in `Tag`; `kw_click` reads the
                    // group and name from it.
                    XLabel lbl_kw = new XLabel()
                    {
                        _Radius = 5,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(203, 203, 203),
                        Width = 140,
                        Height = 50,
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                        _ForeColor = Color.FromArgb(121, 121, 121),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Margin = new Padding(10, 5, 5, 5),
                        Text = kw.mc,
                        Tag = kw,
                    };
                    flp_kw.Controls.Add(lbl_kw);

                    lbl_kw.Click += kw_click;
                    if (_tastes != null)
                    {
                        // A tile starts highlighted when a saved flavour matches both its group
                        // name and its item name.
                        if (_tastes.kw.FirstOrDefault(t => t.type == kw.group_mc && t.text == kw.mc) != null)
                        {
                            lbl_kw._BorderColor = Color.FromArgb(30, 180, 152);
                            lbl_kw.ForeColor = Color.FromArgb(30, 180, 152);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 口味点击事件
        /// </summary>
        private void kw_click(object sender, EventArgs e)
        {
            // Flavours allow one choice per group. All tiles in the clicked tile's group panel are
            // set grey, and the clicked one is highlighted.
            XLabel label = sender as XLabel;
            if (label != null)
            {
                foreach (var c in label.Parent.Controls)
                {
                    XLabel _label = c as XLabel;
                    if (_label != null)
                    {
                        _label._BorderColor = Color.FromArgb(203, 203, 203);
                        _label._ForeColor = Color.FromArgb(121, 121, 121);
                    }
                    label._BorderColor = Color.FromArgb(30, 180, 152);
                    label._ForeColor = Color.FromArgb(30, 180, 152);

                    //添加到口味存储里
                    var taste = label.Tag as Tb_Taste_Query;
                    if (taste != null)
                    {
                        // The group's single `kw` entry is found by group name. Its text is
                        // replaced, or a new entry is added with quantity 1 and price 0, so
                        // flavours never add to the price.
                        var _taste = _tastes.kw.FirstOrDefault(t => t.type == taste.group_mc);
                        if (_taste != null)
                            _taste.text = taste.mc;
                        else
                            _tastes.kw.Add(new Taste() { groupid = taste.group_id, type = taste.group_mc, text = taste.mc, sl = 1, je = 0 });
                    }
                }
            }
        }

        //加料-新
        private void BuildGruop_jl_new()
        {
            // Add-on groups use the same row arithmetic as flavours, but with 100 pixels per row
            // of four tiles.
            int width = this.flowLayoutPanel6.Width - 20;
            foreach (var item in list_group_jl)
            {
                Label group_label = new Label()
                {
                    Name = "lable_group",
                    Width = width,
                    Height = 30,
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Margin = new Padding(10, 5, 5, 5),
                    Text = item.mc,
                    Tag = "",
                };
                flowLayoutPanel6.Controls.Add(group_label);

                _list_jl = new Tb_Sp_Taste_GroupBLL().GetTasteList(_model.id_kcsp, item.id, 2);
                int columns = (_list_jl.Count / 4 == 0) ? 1 : _list_jl.Count / 4;
                FlowLayoutPanel flp_jl = new FlowLayoutPanel()
                {
                    Name = "flp_jl",
                    Width = width,
                    Height = ((_list_jl.Count % 4) > 0 ? (columns + 1) : columns) * 100,
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Bold, GraphicsUnit.Pixel),
                    Margin = new Padding(10, 1, 0, 0),
                    Text = item.mc,
                    Tag = "",
                };
                flowLayoutPanel6.Controls.Add(flp_jl);

                foreach (var jl in _list_jl)
                {
                    // Each add-on tile is a bordered panel whose `Tag` is the catalogue row. The
                    // selected state is kept in its border colour, which `jl_click` reads to
                    // decide whether a click selects or clears the tile.
                    XFlowLayoutPanel flp_jl_new = new XFlowLayoutPanel()
                    {
                        _Radius = 5,
                        _Border = 1,
                        _BorderColor = Color.FromArgb(203, 203, 203),
                        ForeColor = Color.FromArgb(121, 121, 121),
                        Width = 140,
                        Height = 70,
                        BackgroundImage = Properties.Resources.round_l,
                        Margin = new Padding(10, 5, 5, 5),
                        Padding = new Padding(0),
                        Tag = jl,
                    };
                    Label lbl_jl = new Label()
                    {
                        Width = 138,
                        Height = 30,
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 18, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(121, 121, 121),
                        TextAlign = ContentAlignment.TopCenter,
                        Margin = new Padding(1, 1, 0, 0),
                        Text = jl.mc,
                        Tag = jl,
                    };
                    // Named `val` so the click handlers can find it. At full width it covers the
                    // tile; once selected it shrinks to 59 pixels, so that it and the 78-pixel
                    // quantity label fit in the 140-pixel tile.
                    Label lbl_val = new Label()
                    {
                        Name = "val",
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(121, 121, 121),
                        TextAlign = ContentAlignment.BottomLeft,
                        Size = new Size(flp_jl_new.Width, 40),
                        BackColor = Color.Transparent,
                        Margin = new Padding(0),
                        Text = ParamController._money_symbol + jl.price.Digit(_dj_digit).ToString(),
                        Tag = jl,
                    };
                    // Named `sl`, this label shows the quantity and hosts the minus and plus
                    // buttons. It stays hidden until the add-on is selected.
                    Label lbl_sl = new Label()
                    {
                        Name = "sl",
                        Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(121, 121, 121),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Size = new Size(78, 40),
                        AutoEllipsis = true,
                        BackColor = Color.Transparent,
                        Margin = new Padding(0),
                        Padding = new Padding(0, 10, 0, 0),
                        Tag = jl,
                        Visible = false,
                    };

                    XLabel del = new XLabel()
                    {
                        _Radius = 25,
                        Name = "del",
                        Size = new Size(25, 25),
                        Location = new Point(0, 12),
                        _Border = 1,
                        _BorderColor = Color.FromArgb(30, 180, 152),
                        _BackColor = Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, 20, FontStyle.Bold, GraphicsUnit.Pixel),
                        _ForeColor = Color.FromArgb(30, 180, 152),
                        TextAlign = ContentAlignment.MiddleCenter,
                        Text = "-",
                    };
                    XLabel add = new XLabel()
                    {
                        _Radius = 25,
                        Name = "add",
                        Size = new Size(25, 25),
                        Location = new Point(lbl_sl.Width - 25, 12),
                        _BackColor = Color.FromArgb(30, 180, 152),
                        Font = new Font(PublicUtil.DefaultFontName, 20, FontStyle.Bold, GraphicsUnit.Pixel),
                        _ForeColor = Color.White,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Text = "+",
                    };

                    flp_jl.Controls.Add(flp_jl_new);
                    flp_jl_new.Controls.Add(lbl_jl);
                    flp_jl_new.Controls.Add(lbl_val);
                    flp_jl_new.Controls.Add(lbl_sl);
                    // Minus is placed at the left edge and plus at the right edge of the quantity
                    // label, which is why `AddDel_MouseClick` has to go up two levels to reach the
                    // tile.
                    lbl_sl.Controls.Add(del);
                    lbl_sl.Controls.Add(add);
                    del.MouseClick += this.AddDel_MouseClick;
                    add.MouseClick += this.AddDel_MouseClick;

                    // All three labels share one toggle handler, so clicking anywhere on the tile
                    // except the minus and plus buttons selects or clears it.
                    lbl_val.Click += jl_click;
                    lbl_jl.Click += jl_click;
                    lbl_sl.Click += jl_click;

                    // A saved add-on restores its tile as selected, shows the saved quantity and
                    // refreshes the header price. Entries match on group name, item name and
                    // price.
                    var _taste = _tastes.jl.FirstOrDefault(t => t.type == jl.group_mc && t.text == jl.mc && t.je == jl.price);
                    if (_tastes != null && _taste != null)
                    {
                        flp_jl_new._BorderColor = Color.FromArgb(30, 180, 152);
                        flp_jl_new.ForeColor = Color.FromArgb(30, 180, 152);
                        lbl_sl.Visible = true;
                        lbl_sl.Text = _taste.sl.Digit(0).ToString();
                        lbl_val.Width = 59;
                        CacuTotalPrice();
                    }
                }
            }
        }
        /// <summary>
        /// 增加加料数据
        /// </summary>
        private void jl_click(object sender, EventArgs e)
        {
            // The sender is one of the tile's labels, and its parent is the tile panel.
            Label label = sender as Label;
            if (label != null)
            {
                var Xparentcon = label.Parent as XFlowLayoutPanel;//主面板
                if (Xparentcon != null)
                {
                    //加料单选是进行处理
                    _selectedTasteGroup = list_group_jl.FirstOrDefault(g => g.mc == (Xparentcon.Tag as Tb_Taste_Query)?.group_mc);
                    // In a single-choice group, every other tile in the same group panel is reset:
                    // the quantity is blanked, the price label goes back to full width, the
                    // colours turn grey and its `jl` entry is removed.
                    if (_selectedTasteGroup != null && _selectedTasteGroup.flag_multiple == 0)
                    {
                        foreach (XFlowLayoutPanel c in Xparentcon.Parent.Controls)
                        {
                            if (!Xparentcon.Equals(c))
                            {
                                var labelitemxcc = c.Controls.Find("label_jl", false).FirstOrDefault();
                                Control sl = c.Controls.Find("sl", false).FirstOrDefault();
                                decimal other_sl;
                                decimal.TryParse(sl.Text.Replace("x", ""), out other_sl);
                                Control _val = c.Controls.Find("val", false).FirstOrDefault();

                                _val.Width = 138;
                                sl.Text = string.Empty;
                                c._BorderColor = Color.FromArgb(203, 203, 203);
                                c.ForeColor = Color.FromArgb(121, 121, 121);
                                foreach (Control f in c.Controls)
                                {
                                    f.ForeColor = c.ForeColor;
                                }

                                var taste = c.Tag as Tb_Taste_Query;
                                if (taste != null)
                                {
                                    var _taste = _tastes.jl.FirstOrDefault(t => t.type == taste.group_mc && t.text == taste.mc && t.je == taste.price);
                                    _tastes.jl.Remove(_taste);
                                }
                            }
                        }
                    }

                    //选中的面板
                    Control parentcon = Xparentcon.Controls.Find("sl", false).FirstOrDefault();
                    decimal d_sl;
                    decimal.TryParse(parentcon.Text.Replace("x", ""), out d_sl);
                    Control val = Xparentcon.Controls.Find("val", false).FirstOrDefault();
                    decimal d_val;
                    decimal.TryParse(val.Text.Replace(ParamController._money_symbol, ""), out d_val);

                    // A tile whose border has the selected colour is cleared: the quantity label
                    // is hidden and emptied, the price label is widened again and the entry is
                    // removed.
                    if (Xparentcon._BorderColor == Color.FromArgb(30, 180, 152))
                    {
                        val.Width = 138;

                        parentcon.Text = string.Empty;
                        Xparentcon._BorderColor = Color.FromArgb(203, 203, 203);
                        Xparentcon.ForeColor = Color.FromArgb(121, 121, 121);
                        foreach (Control c in Xparentcon.Controls)
                        {
                            c.ForeColor = Xparentcon.ForeColor;

                            if (c.Name == "sl")
                            {
                                c.Visible = false;
                            }
                        }

                        var taste = Xparentcon.Tag as Tb_Taste_Query;
                        if (taste != null)
                        {
                            var _taste = _tastes.jl.FirstOrDefault(t => t.type == taste.group_mc && t.text == taste.mc && t.je == taste.price);
                            _tastes.jl.Remove(_taste);
                        }
                    }
                    else
                    {
                        Xparentcon._BorderColor = Color.FromArgb(30, 180, 152);
                        Xparentcon.ForeColor = Color.FromArgb(30, 180, 152);
                        foreach (Control c in Xparentcon.Controls)
                        {
                            c.ForeColor = Xparentcon.ForeColor;

                            if (c.Name == "sl")
                            {
                                c.Visible = true;
                            }
                        }

                        // A tile with no quantity yet starts at 1 and gets a new `jl` entry priced
                        // from its displayed price. A tile that already shows a count keeps it and
                        // gets no new entry.
                        if (d_sl == 0)
                        {
                            d_sl++;
                            parentcon.Text = d_sl.Digit(0).ToString();
                            val.Width = 59;
                            Xparentcon._BorderColor = Color.FromArgb(30, 180, 152);
                            Xparentcon.ForeColor = Color.FromArgb(30, 180, 152);
                            foreach (Control c in Xparentcon.Controls)
                            {
                                c.ForeColor = Xparentcon.ForeColor;
                            }

                            var taste = Xparentcon.Tag as Tb_Taste_Query;
                            if (taste != null)
                            {
                                _tastes.jl.Add(new Taste() { groupid = taste.group_id, type = taste.group_mc, text = taste.mc, sl = d_sl, je = d_val });
                            }
                        }
                    }

                    // Every toggle ends by refreshing the header price from the updated `jl` list.
                    CacuTotalPrice();
                }
            }
        }
    }
}
