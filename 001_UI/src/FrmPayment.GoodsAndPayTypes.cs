/*
 * Builds and fills the payment form's fixed goods list, shows payment types a page at a time,
 * reacts when a payment type is chosen, and handles leaving the payment screen. BuildBody creates
 * the row controls once and gives each child a name. FillBody later finds those children by name,
 * writes one line of goods into each row and hides rows that have no line. BindPayType fills the
 * existing PNLPAYTYPE panels with one page of _list and passes the label to select to
 * Label_MouseClick. The current choice is kept in _pay and in the "select" Tag of one panel.
 * btnClose_Click undoes per-line state before the form closes.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using Utility;


using System.Runtime.Remoting.Contexts;
using System.Linq.Expressions;
using System.Security;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        #region 商品列表绑定

        /// <summary>
        /// 绑定body表头和商品列表
        /// </summary>
        /// <param name="body"></param>
        public void BuildBody(FlowLayoutPanel body)
        {
            // If the rows already exist, the method returns, so later calls keep the rows and
            // controls made by the first call.
            if (body.Controls.Count > 0)
            {
                return;
            }

            body.Controls.Clear();
            // _bodysize sets how many rows are built, and so the most lines FillBody can show at
            // once.
            _bodysize = 5;
            // Each row gets an equal share of the body height, less 1 pixel. For a 500-pixel body
            // that is 100 per line, 99 per row panel, 50 for each top label and 49 for each bottom
            // control.
            int _lineHeight = body.Height / _bodysize;
            int _rowHeight = _lineHeight - 1;
            int _containerWidth = body.Width;
            int _flagSize = 22;

            // key is the header text, val is the control Name that FillBody searches for, and
            // width is in pixels. The widths add up to 372 and are used by both the header and
            // every row.
            var headlist = new[]
            {
                new { key = "商品", val = "body01", width = 200 },
                new { key = "数量", val = "body02", width = 80 },
                new { key = "小计", val = "body03", width = 92 }
            };

            // The header row reuses the same three column names. FillBody only searches inside
            // each body row, so the names do not clash.
            flphead.BackColor = Color.FromArgb(228, 228, 228);
            flphead.Size = new Size(_containerWidth, 42);
            foreach (var head in headlist)
            {
                var title = new Label
                {
                    AutoEllipsis = true,
                    Name = head.val,
                    Margin = new Padding(0),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Height = 41,
                    Width = head.width,
                    Text = head.key,
                    TextAlign = ContentAlignment.MiddleRight
                };
                // Only the first column is left-aligned; the numeric columns are right-aligned.
                if (head.key == "商品")
                    title.TextAlign = ContentAlignment.MiddleLeft;
                flphead.Controls.Add(title);
            }

            // Each row is a FlowLayoutPanel as wide as the body. It gets three top labels, then
            // three bottom controls, which wrap onto a second line under the first three when the
            // row is narrower than both sets together.
            for (int i = 1; i <= _bodysize; i++)
            {
                var row = new FlowLayoutPanel
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(body.Width, _rowHeight),
                    Visible = true
                };
                // The top line holds the name, quantity and amount labels. They are named after
                // the columns, and FillBody writes into them.
                foreach (var head in headlist)
                {
                    var title = new Label
                    {
                        AutoEllipsis = true,
                        Name = head.val,
                        Margin = new Padding(0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = _lineHeight / 2,
                        Width = head.width,
                        TextAlign = ContentAlignment.MiddleRight
                    };
                    if (head.val == "body01")
                        title.TextAlign = ContentAlignment.MiddleLeft;
                    row.Controls.Add(title);
                }
                // The second pass adds the lower line. In column body01 it is a panel holding the
                // unit and badge labels. In the other two columns it is a struck-out label, and
                // the one named je_old shows the price before discount.
                foreach (var head in headlist)
                {
                    if (head.val == "body01")
                    {
                        var box1 = new FlowLayoutPanel
                        {
                            Margin = new Padding(0),
                            BackColor = Color.White,
                            Height = _lineHeight / 2 - 1,
                            Width = head.width,
                        };
                        // The unit label sizes itself to its text. Because box1 is a flow panel,
                        // the badges line up to its right.
                        var pnlunit = new Label
                        {
                            AutoEllipsis = true,
                            Name = "unit",
                            Margin = new Padding(0),
                            BackColor = Color.White,
                            Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(67, 67, 67),
                            AutoSize = true,
                            TextAlign = ContentAlignment.MiddleLeft
                        };
                        box1.Controls.Add(pnlunit);

                        // "flag" is a shared badge. FillBody gives it a one-character text to mark
                        // a gift, a changed price or a redemption line.
                        var flag = new XLabel
                        {
                            Name = "flag",
                            Margin = new Padding(0),
                            BackColor = Color.Transparent,
                            Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                            _ForeColor = Color.FromArgb(204, 0, 0),
                            Height = _flagSize,
                            Width = _flagSize,
                            TextAlign = ContentAlignment.MiddleCenter,
                            _Border = 1,
                            _BorderColor = Color.FromArgb(204, 0, 0),
                            _Radius = 8,
                            Text = "",
                            Visible = false
                        };
                        box1.Controls.Add(flag);
                        var flag_zk = new XLabel
                        {
                            Name = "flag_zk",
                            Margin = new Padding(0),
                            BackColor = Color.Transparent,
                            Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                            _ForeColor = Color.FromArgb(204, 0, 0),
                            Height = _flagSize,
                            Width = _flagSize + 20,
                            TextAlign = ContentAlignment.MiddleCenter,
                            _Border = 1,
                            _BorderColor = Color.FromArgb(204, 0, 0),
                            _Radius = 8,
                            Text = "折",
                            Visible = false
                        };
                        box1.Controls.Add(flag_zk);
                        // This badge uses an image with a localized caption instead of an XLabel
                        // border, so its size is fixed at 38 by 20.
                        var flag_ck = new Label
                        {
                            Name = "flag_ck",
                            Margin = new Padding(0),
                            BackColor = Color.Transparent,
                            Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(204, 0, 0),
                            Height = 20,
                            Width = 38,
                            TextAlign = ContentAlignment.MiddleCenter,
                            Text = LangUtil.GetLanguageText("次卡"),
                            Visible = false,
                            Image = Properties.Resources.tip_ck,

                        };
                        box1.Controls.Add(flag_ck);
                        var flag_zkm = new XLabel
                        {
                            Name = "flag_zkm",
                            Margin = new Padding(0),
                            BackColor = Color.Transparent,
                            Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                            _ForeColor = Color.FromArgb(204, 0, 0),
                            Height = 20,
                            Width = 42,
                            TextAlign = ContentAlignment.MiddleCenter,
                            _Border = 1,
                            _BorderColor = Color.FromArgb(204, 0, 0),
                            _Radius = 8,
                            Text = LangUtil.GetLanguageText("折扣码"),
                            Visible = false
                        };
                        box1.Controls.Add(flag_zkm);
                        var flag_cx = new XLabel
                        {
                            Name = "flag_cx",
                            Margin = new Padding(0),
                            BackColor = Color.Transparent,
                            Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                            _ForeColor = Color.FromArgb(204, 0, 0),
                            Height = _flagSize,
                            Width = _flagSize,
                            TextAlign = ContentAlignment.MiddleCenter,
                            _Border = 1,
                            _BorderColor = Color.FromArgb(204, 0, 0),
                            _Radius = 8,
                            Text = LangUtil.GetLanguageText("促"),
                            Visible = false
                        };
                        box1.Controls.Add(flag_cx);
                        var flag_tj = new XLabel
                        {
                            Name = "flag_tj",
                            Margin = new Padding(0),
                            BackColor = Color.Transparent,
                            Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                            _ForeColor = Color.FromArgb(204, 0, 0),
                            Height = _flagSize,
                            Width = _flagSize,
                            TextAlign = ContentAlignment.MiddleCenter,
                            _Border = 1,
                            _BorderColor = Color.FromArgb(204, 0, 0),
                            _Radius = 8,
                            Text = LangUtil.GetLanguageText("特"),
                            Visible = false
                        };
                        box1.Controls.Add(flag_tj);
                        row.Controls.Add(box1);
                    }
                    if (head.val == "body02")
                    {
                        // The label named "empy" is created, but FillBody never looks it up, so it
                        // stays blank.
                        var box1 = new Label
                        {
                            AutoEllipsis = true,
                            Name = "empy",
                            Margin = new Padding(0),
                            BackColor = Color.White,
                            Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Strikeout, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(67, 67, 67),
                            Height = _lineHeight / 2 - 1,
                            Width = head.width,
                            TextAlign = ContentAlignment.MiddleRight
                        };
                        row.Controls.Add(box1);
                    }
                    if (head.val == "body03")
                    {
                        // je_old has a struck-out font so that an old price shown under the
                        // current amount looks crossed out.
                        var box1 = new Label
                        {
                            AutoEllipsis = true,
                            Name = "je_old",
                            Margin = new Padding(0),
                            BackColor = Color.White,
                            Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Strikeout, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(67, 67, 67),
                            Height = _lineHeight / 2 - 1,
                            Width = head.width,
                            TextAlign = ContentAlignment.MiddleRight
                        };
                        row.Controls.Add(box1);
                    }
                }
                // Rows are added in order, so container.Controls[index] in FillBody is row index.
                body.Controls.Add(row);
            }
        }

        /// <summary>
        /// 绑定数据到list商品列表
        /// </summary>
        /// <param name="container"></param>
        /// <param name="list"></param>
        /// <param name="filterlist">需要显示的列表</param>
        public void FillBody(FlowLayoutPanel container, List<Line> list, List<Line> filterlist = null)
        {
            // The method returns without doing anything if the form or the container has no window
            // handle or has been disposed.
            if (!IsHandleCreated) { return; }
            if (IsDisposed) { return; }
            if (!container.IsHandleCreated) { return; }
            if (container.IsDisposed) { return; }

            // A null list is treated as an empty list. A non-null filterlist replaces it for
            // display only.
            var showlist = list ?? new List<Line>();

            if (filterlist != null)
                showlist = filterlist;

            // Tag keeps the full list even when a filtered list is the one shown.
            container.Tag = list;
            // Only as many lines as there are pre-built rows are shown, 5 from BuildBody. Rows
            // past the end of showlist are hidden, not removed.
            for (int index = 0; index < container.Controls.Count; index++)
            {
                Line item = null;
                if (showlist.Count > index)
                {
                    item = showlist[index];
                }
                var panel = container.Controls[index];
                if (item == null)
                {
                    panel.Visible = false;
                }
                else
                {
                    panel.Visible = true;
                    // Find searches all nested levels, so the badges inside the body01 panel are
                    // found directly from the row.
                    var body01 = panel.Controls.Find("body01", true).FirstOrDefault();
                    var body02 = panel.Controls.Find("body02", true).FirstOrDefault();
                    var body03 = panel.Controls.Find("body03", true).FirstOrDefault();
                    var unit = panel.Controls.Find("unit", true).FirstOrDefault();
                    var je_old = panel.Controls.Find("je_old", true).FirstOrDefault();
                    var flag = panel.Controls.Find("flag", true).FirstOrDefault();
                    var flag_zk = panel.Controls.Find("flag_zk", true).FirstOrDefault();
                    var flag_cx = panel.Controls.Find("flag_cx", true).FirstOrDefault();
                    var flag_tj = panel.Controls.Find("flag_tj", true).FirstOrDefault();
                    var flag_ck = panel.Controls.Find("flag_ck", true).FirstOrDefault();
                    var flag_zkm = panel.Controls.Find("flag_zkm", true).FirstOrDefault();
                    // Every badge is hidden first, so a reused row never keeps the badges of the
                    // line it showed before.
                    flag_ck.Visible = flag_zkm.Visible = flag_tj.Visible = flag_cx.Visible = flag_zk.Visible = flag.Visible = false;
                    // The name column shows xh and mc joined by a dot, for example "3.Milk".
                    if (body01 != null) { body01.Text = string.Format("{0}.{1}", item.xh, item.mc); }

                    if (body02 != null)
                    {
                        // When flag_czfs is not 1, the "0.####" format drops trailing zeros, so
                        // 2.5000 shows as 2.5.
                        var sl = item.sl.Digit(_sl_digit).ToString();
                        if (item.flag_czfs != 1)
                        {
                            sl = item.sl.Digit(_sl_digit).ToString("0.####");
                        }
                        body02.Text = sl;
                    }
                    // The amount column shows je_ys with the money symbol in front, rounded
                    // through _je_digit.
                    if (body03 != null) { body03.Text = string.Format("{0}{1}", ParamController._money_symbol, item.je_ys.Digit(_je_digit)); }
                    if (unit != null) { unit.Text = item.dw; }

                    // The checks below run in order, and a later check can overwrite the text of
                    // flag and je_old. So a changed-price line with spcashinfo shows the
                    // redemption mark, and the change mark overrides the gift mark.
                    if (je_old != null)
                    {
                        je_old.Text = "";
                        flag.Visible = false;
                        flag_zk.Visible = false;
                        // A line with dj 0 marked flag_zs is shown as a gift, and its dj_ls is
                        // shown under it as the old price.
                        if (item.dj == 0 && item.flag_zs)
                        {
                            flag.Text = "赠";
                            flag.Visible = true;
                            je_old.Text = string.Format("{0}{1}", ParamController._money_symbol, item.dj_ls.Digit(_dj_digit));
                        }
                        // Any id_timecard other than an empty string shows the card badge, and the
                        // discount badge is then skipped.
                        if (item.id_timecard != "")
                        {
                            flag_ck.Visible = true;
                        }
                        else if (item.zk < 1)
                        {
                            // The discount badge shows zk times 10. For zk 0.85 that is 8.5, and
                            // the ".###" format keeps it as 8.5 before the localized suffix. The
                            // old amount is dj_ls times sl.
                            flag_zk.Text = (item.zk * 10).Digit(3, false).ToString(".###") + LangUtil.GetLanguageText("折");
                            flag_zk.Visible = true;
                            je_old.Text = string.Format("{0}{1}", ParamController._money_symbol, (item.dj_ls * item.sl).Digit(_je_digit));
                        }
                        // A changed price only counts when dj is positive, so a zero-price gift
                        // line keeps its gift mark.
                        if (item.flag_dj == 1 && item.dj > 0)
                        {
                            flag.Text = LangUtil.GetLanguageText("改");
                            flag.Visible = true;
                            je_old.Text = string.Format("{0}{1}", ParamController._money_symbol, item.dj_ls.Digit(_dj_digit));
                        }
                        // A non-empty spcashinfo always ends with the redemption mark on flag,
                        // whatever was set above.
                        if (!string.IsNullOrEmpty(item.spcashinfo))
                        {
                            flag.Text = "兑";
                            flag.Visible = true;
                        }
                    }

                    // At most one of the three badges is shown, checked in this order: the
                    // discount-code badge needs both zkm and id_billcx, then dj_tj, then id_billcx
                    // alone.
                    if (!string.IsNullOrEmpty(item.zkm) && !string.IsNullOrEmpty(item.id_billcx))
                    {
                        //如果这个行项目使用了会员折扣码，显示折扣码标识
                        flag_zkm.Visible = true;
                    }
                    else if (item.dj_tj > 0)
                    {
                        flag_tj.Visible = true;
                    }
                    else if (!string.IsNullOrEmpty(item.id_billcx))
                    {
                        flag_cx.Visible = true;
                    }
                }
            }
        }
        #endregion

        private void BindPayType(bool init = false, bool is_hand = false)
        {
            // hassetpay is only used when init is true. It records whether this page produced a
            // selection; if not, the method moves to the next page.
            bool hassetpay = false;
            _paytypetotal = _list.Count;
            _paytypesize = _xcount * _ycount;

            // digSetPay is true when any type in _list is marked flag_default "1". It decides
            // whether the first type or the default type is selected first.
            var digSetPay = _list.Any(a => a.flag_default == "1");
            // The page size is _xcount times _ycount. With 3 by 2 and _paytypeindex 2, types 12 to
            // 17 are taken.
            var List = _list.Skip(_paytypeindex * _paytypesize).Take(_paytypesize).ToList();
            if (_pay != null)
            {
                //有设置付款信息
                if ((_pay_key != 1 || (select_jfdx && daishou == 0)) || is_hand)
                {
                    //1.非键盘快捷方式选择付款方式，2.或者不是会员付款方式，则需要按付款方式类型定位到具体集合
                    _paytypeindex = 0;
                    //无终止条件循环先找到数据位置
                    while (true)
                    {
                        // This runs only when a type is already chosen. Unless the page was
                        // changed with Page_MouseDown (_pay_key 1), the pages are scanned from 0
                        // until one contains a type with the same flag_type as _pay, so the chosen
                        // type stays visible. If no page matches, the index steps back from the
                        // first empty page.
                        var newlist = _list.Skip(_paytypeindex * _paytypesize).Take(_paytypesize).ToList();
                        if (newlist == null || newlist.Count <= 0)
                        {//数据已无记录
                            _paytypeindex--;
                            break;
                        }
                        else
                        {
                            var newsum = newlist.Where(a => a.flag_type == _pay.flag_type).Count();
                            if (newsum > 0)
                            {//找到有相应付款方式的数据
                                List = newlist;
                                break;
                            }
                            else
                            {
                                _paytypeindex++;
                            }
                        }
                    }
                }
            }

            // checked_click makes sure only the first panel matching _pay, or panel 0 when _pay is
            // null, is selected on a non-init bind.
            var checked_click = true;
            Label hand_lb = null;
            for (int index = 0; index < PNLPAYTYPE.Controls.Count; index++)
            {
                Tb_Pay item = null;
                if (List.Count() > index)
                {
                    item = List[index];
                }
                // The panels in PNLPAYTYPE are created elsewhere and reused. Panels past the end
                // of the page are hidden.
                var panel = PNLPAYTYPE.Controls[index] as Panel;

                if (item == null)
                {
                    panel.Visible = false;
                }
                else
                {
                    panel.Visible = true;
                    // The label keeps its Tb_Pay in Tag. Label_MouseClick reads it back to set
                    // _pay and to restore the icon.
                    var paylb = panel.Controls.Find<Label>(false).FirstOrDefault();
                    if (paylb != null)
                    {
                        paylb.Text = item.name;
                        paylb.Image = item.icon;
                        paylb.Tag = item;
                    }
                    // The handler is removed before it is added, so rebinding the same panel never
                    // attaches it twice.
                    paylb.MouseClick -= new MouseEventHandler(Label_MouseClick);
                    paylb.MouseClick += new MouseEventHandler(Label_MouseClick);
                    paylb.ForeColor = Color.FromArgb(30, 180, 152);
                    panel.BackgroundImage = Properties.Resources.icon_pay_img;
                    // On the first bind, the first panel is selected when no type is marked
                    // default. Otherwise, with no member, the first panel whose type is marked
                    // default is selected. With a member, the page counts as handled, but nothing
                    // is selected on this path.
                    if (init)
                    {
                        if (index == 0 && !digSetPay)
                        {
                            hand_lb = paylb;
                            hassetpay = true;
                        }
                        else if (_member == null)
                        {
                            if (item.flag_default == "1")
                            {
                                hand_lb = paylb;
                                hassetpay = true;
                            }
                        }
                        else
                            hassetpay = true;
                    }
                    else if (((_pay == null && index == 0) || _pay == item) && checked_click)
                    {
                        checked_click = false;
                        hand_lb = paylb;
                    }
                }
            }
            // The selection is applied by calling the click handler directly with null event args,
            // so it runs the same logic as a user click.
            if (hand_lb != null)
                Label_MouseClick(hand_lb, null);
            // When an init bind found nothing to select on this page, the next page is bound
            // recursively. This stops once a page has no types left.
            if (!hassetpay && init)
            {
                //前一页无符合条件的，则显示下一页
                if (List.Count() > 0)
                {
                    _paytypeindex++;
                    BindPayType(true);
                }
            }
        }
        private void Label_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a label inside a Panel is handled. Clicks from anything else leave the state as
            // it is.
            if (sender is Label label)
            {
                if (label.Parent is Panel panel)
                {
                    // The panel selected before is found by its "select" Tag and reset to the
                    // normal colour, background and icon, so only one panel looks selected.
                    var pnlselect = PNLPAYTYPE.Controls.Find<Panel>(false).FirstOrDefault(t => t.Tag?.ToString() == "select");
                    if (pnlselect != null)
                    {
                        var pnllabel = pnlselect.Controls.Find<Label>(false).FirstOrDefault();
                        pnllabel.ForeColor = Color.FromArgb(30, 180, 152);
                        pnlselect.BackgroundImage = Properties.Resources.icon_pay_img;
                        pnlselect.Tag = "";
                        if (pnllabel.Tag is Tb_Pay _item)
                        {
                            pnllabel.Image = _item.icon;
                        }
                    }

                    // The new selection gets a white caption, the selected background and the
                    // icon_on icon of its Tb_Pay, and that Tb_Pay becomes _pay.
                    label.ForeColor = Color.White;
                    panel.BackgroundImage = Properties.Resources.icon_pay_img_select;
                    panel.Tag = "select";
                    if (label.Tag is Tb_Pay _item_on)
                    {
                        label.Image = _item_on.icon_on;
                        _pay = _item_on;
                    }

                    lblZFLXNAME.Text = _pay.mc;
                    // Each selection refills txtShishou with daishou parsed from lblDaishou and
                    // sets txtZhaoling to 0, so a new type starts from the full outstanding
                    // amount.
                    decimal.TryParse(lblDaishou.Text, out daishou);
                    txtShishou.Text = daishou.Digit(_je_digit).ToString();//金额应位数化
                    txtZhaoling.Text = "0";
                    txtShishou.SelectAll();

                    // Types with a flag_type other than 1 show a notice when
                    // SystemUtil.ConnectedInternet is false. The notice only informs; the handler
                    // carries on.
                    if (_pay.flag_type != 1)
                    {
                        if (!SystemUtil.ConnectedInternet)
                        {
                            using (Messages msg = new Messages("当前未联网,请使用现金收款", true))
                            {
                                msg.ShowDialog(this);
                            }
                        }
                    }

                    // BindControls runs before the type-specific layout below, which then sets
                    // widths and backgrounds for the current type.
                    this.BindControls();
                    if (_pay.flag_type == 1 && _isPay)
                    {//选择现金支付
                        textback.BackgroundImage = Properties.Resources.pay_text_cash;
                        // For a cash type the input strip is narrowed by the widths of the
                        // neighbouring controls plus 35 pixels of margins.
                        flowLayoutPanel2.Width = this.textback.Width - this.lblZFLXNAME.Width - this.label05.Width -
                            this.flowLayoutPanel3.Width - this.label11.Width - 25 - 6 - 4;
                        decimal.TryParse(txtShishou.Text, out shishou);
                        // zhaoling is shishou minus daishou, floored at 0. Paying 100 against 86.5
                        // gives 13.5, and paying 80 gives 0.
                        zhaoling = shishou - daishou;
                        zhaoling = zhaoling <= 0 ? 0 : zhaoling;
                        txtZhaoling.Text = zhaoling.Digit(_je_digit).ToString();

                        // Errors from buildcase are only logged, so they do not stop the
                        // selection.
                        try
                        {
                            buildcase(daishou);
                        }
                        catch (Exception ex)
                        {
                            Log.Info(ex.Message);
                        }
                    }
                    else
                    {
                        textback.BackgroundImage = Properties.Resources.pay_text_type;
                        panel_pos_fixed_cash.Visible = false;
                        txtShishou.SelectAll();
                        flowLayoutPanel2.Width = this.textback.Width - this.lblZFLXNAME.Width - 15;

                        // For flag_type 2 or 99 to 110 the handler stops here, so the automatic
                        // confirm below is not reached.
                        if (_pay.flag_type == 2 ||
                            (_pay.flag_type >= 99 && _pay.flag_type <= 110)
                            )
                        {
                            return;
                        }
                        if (_pay.flag_type == 3)
                        {//会员储值
                            if (_isPay && _member != null && _member.je != null)
                            {
                                // hyye is the member balance je_qm plus je_qm_zs, capped at
                                // daishou. A balance of 60 against 80 due gives 60, and against 40
                                // due gives 40.
                                var hyye = (_member.je.je_qm + _member.je.je_qm_zs);//hyye 余额
                                if (hyye >= daishou)
                                {
                                    hyye = daishou;
                                }
                                //新老模式不一样
                                if (_use_morecardxf == "1")
                                {
                                    // In this mode a zero balance leaves the full daishou in
                                    // txtShishou instead of 0.
                                    var canpayjin = (_member.je.je_qm + _member.je.je_qm_zs);
                                    if (canpayjin == 0)
                                    {
                                        txtShishou.Text = daishou.Digit(_je_digit).ToString();
                                    }
                                    else
                                    {
                                        txtShishou.Text = hyye.Digit(_je_digit).ToString();
                                    }

                                    decimal.TryParse(txtShishou.Text, out shishou);
                                    txtShishou.SelectAll();
                                }
                                else
                                {
                                    // In the other mode the limit is checked in the background by
                                    // CheckCzkPayJe_local. txtShishou and shishou are updated only
                                    // when the result comes back.
                                    AsyncExtension.DoWorkAsync(this, (br) =>
                                    {
                                        br = new MemberBLL().CheckCzkPayJe_local(_member, yingshou, Convert.ToDecimal(hyye));
                                        return br;
                                    },
                                    (br) =>
                                    {
                                        if (br.Data != null && br.Data.ToString() != "")
                                        {
                                            _czk_can_pay_je = br.Data as hy_can_pay;
                                            // A canpay_local of -1 or less, or a negative
                                            // canpay_service, applies no cap. Otherwise hyye is
                                            // lowered to that limit, for example from 60 to 30
                                            // when canpay_local is 30.
                                            if (_czk_can_pay_je.canpay_local > -1 && hyye > _czk_can_pay_je.canpay_local)
                                            {
                                                hyye = _czk_can_pay_je.canpay_local;
                                            }
                                            if (_czk_can_pay_je.canpay_service >= 0 && hyye > _czk_can_pay_je.canpay_service)
                                            {
                                                hyye = _czk_can_pay_je.canpay_service;
                                            }
                                        }
                                        txtShishou.Text = hyye.Digit(_je_digit).ToString();
                                        decimal.TryParse(txtShishou.Text, out shishou);
                                        txtShishou.SelectAll();
                                    });
                                }
                            }
                        }
                        // For every type other than 3 that reaches this point while _isPay is set,
                        // payment is confirmed at once. Type 3 waits, so the amount filled in
                        // above can be edited first.
                        if (_isPay)
                        {
                            if (_pay.flag_type != 3)
                            {//不是会员储值，该开始付款就开始付款，省的在按一次enter
                                btnConfirm_Click(null, null);
                            }
                        }
                    }
                }
            }
        }
        private void Page_MouseDown(object sender, MouseEventArgs e)
        {
            // Going back stops at page 0.
            if (sender.Equals(lblPrevious))
            {
                if (_paytypeindex < 1)
                {
                    return;
                }
                _paytypeindex--;
            }
            else
            {
                // max is the page count, rounded up. With 14 types and 6 per page that is (14+5)/6
                // = 3, so going forward stops at index 2.
                var max = (_paytypetotal + _paytypesize - 1) / _paytypesize;
                if (_paytypeindex == max - 1)
                {
                    return;
                }
                _paytypeindex++;
            }
            // Setting _pay_key to 1 stops BindPayType from jumping back to the page that holds
            // _pay, so the requested page stays shown.
            _pay_key = 1;
            BindPayType();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            VoiceUtil.Send(false);
            // lblYishou holds the amount already collected. If the text does not parse, yishou is
            // 0 and closing is not blocked.
            decimal.TryParse(lblYishou.Text, out var yishou);
            // When part of the amount has been collected and b_onlinepay is set, closing is
            // refused outright. Any other collected amount only asks for confirmation.
            if (yishou > 0 && b_onlinepay)
            {
                using (Messages showmsg = new Messages("已产生部分移动支付收款，不可退出收款！", true))
                {
                    showmsg.ShowDialog();
                }
                return;
            }
            if (yishou > 0)
            {
                using (Messages showmsg = new Messages("已产出部分收款，是否退出收款？", false, false, "是", "否"))
                {
                    if (showmsg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            // Before closing, every line is marked exec_hy, and the coupon calls run with the
            // clear flag.
            _lines.ForEach(a => { a.exec_hy = true; });
            CallCoupon(null, true);
            CallDouyinCoupon();

            // Discount codes are unlocked in the background only when some line has a zkm. A
            // failure is logged and shown with a fallback message when the result carries none.
            if (_lines.Any(a => !string.IsNullOrEmpty(a.zkm)))
            {
                AsyncExtension.DoWorkAsync(this, (br) =>
                {
                    br = new Tb_Promote_ZkmBLL().UnLockzkm(_lines, _dh);
                    return br;
                },
                (br) =>
                {
                    if (!br.Success)
                    {
                        var msg = br.Message.FirstOrDefault();
                        if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                            msg = "解锁折扣码失败";
                        Log.Info(msg);
                        using (Messages showmsg = new Messages(msg, true))
                        {
                            showmsg.ShowDialog();
                        }
                    }
                });
            }

            // Lines flagged flag_zs_jj are removed from _lines before the form closes.
            var _delline = _lines.Where(a => a.flag_zs_jj).ToList();
            if (_delline != null && _delline.Count() > 0)
            {
                foreach (var item in _delline)
                {
                    _lines.Remove(item);
                }
            }
            // Close raises FormClosing, which writes the exit entry to the log.
            Close();
        }

        private void FrmPayment_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only logs that the payment screen is exiting; it does not cancel the close.
            Log.Info("退出收款界面");
        }

    }
}
