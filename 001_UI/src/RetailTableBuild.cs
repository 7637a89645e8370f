/*
 * Builds and refreshes the sale-lines area of a checkout form: a header panel, a DataGridView of
 * lines and a footer of totals. Builder fills the shared column spec headList, adds the footer
 * labels and creates one grid column per spec entry, with widths proportional to width_rate. Fill
 * then binds a line list to the grid and calls Statistical, which writes totals into footer labels
 * found by name and pushes them to the secondary screen and the NFC call. The panels, the form and
 * headList are static, so every instance works on whatever the last four-argument constructor and
 * Builder set. Grid or row double-clicks open an edit dialog whose result goes through UpdateLine,
 * which swaps the line by xh, enforces the sz_max limit, reprices and calls Fill again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BLL;
using Model;
using System.Windows.Forms;
using System.Drawing;
using Utility;
using Utility.Controls;
using System.Drawing.Drawing2D;
using log4net;
using static BLL.BaseBLL;

namespace UI
{
    public class RetailTableBuild : ParamController
    {
        /// <summary>
        /// Shared logger; BindData, the taste parsing and the grid paths write their caught errors
        /// here at Info level.
        /// </summary>
        protected static ILog Log = LogManager.GetLogger("SYSLOG");
        /// <summary>
        /// 销售列表头
        /// </summary>
        public static Panel _Panle_Lines_Head { get; set; }
        /// <summary>
        /// 销售列表体
        /// </summary>
        public static DataGridView _Panle_Lines { get; set; }
        /// <summary>
        /// 销售列表尾
        /// </summary>
        public static Panel _Panle_Lines_Foot { get; set; }
        /// <summary>
        /// 收银机其控件
        /// </summary>
        public static FrmLsTable _FrmLsTable { get; set; }
        /// <summary>
        /// 初始化表格构建逻辑
        /// </summary>
        /// <param name="Panle_Lines_Head">表头</param>
        /// <param name="Panle_Lines">表体</param>
        /// <param name="Panle_Lines_Foot">表尾</param>
        public RetailTableBuild(FrmLsTable FrmLsTable, Panel Panle_Lines_Head, DataGridView Panle_Lines, Panel Panle_Lines_Foot)
        {
            // These assignments overwrite static properties, so creating a second instance with
            // other controls redirects every existing instance to the new panels and form.
            _FrmLsTable = FrmLsTable;
            _Panle_Lines_Head = Panle_Lines_Head;
            _Panle_Lines = Panle_Lines;
            _Panle_Lines_Foot = Panle_Lines_Foot;
        }
        /// <summary>
        /// Sets no state: methods called through such an instance use the static panels and form
        /// from the last four-argument construction, and fail on null if none has happened.
        /// </summary>
        public RetailTableBuild()
        {

        }

        //销售列表头构建
        public static List<LsTableLine> headList = null;
        /// <summary>
        /// 表格构建
        /// </summary>
        public void Builder()
        {
            // Each headList entry is one column: key is the header text, val is both the grid
            // column name and the bound Line property, width_rate is its share of the width, align
            // 0/1/2 means left/center/right, and isshow controls visibility; taste, color and size
            // appear only under scan ordering or industry flag 90.
            var height = Screen.PrimaryScreen.Bounds.Height;
            var width = Screen.PrimaryScreen.Bounds.Width;
            //读取销售列表数据
            headList = new List<LsTableLine>()
           {
               new LsTableLine(){key="id",val="id",width_rate=1,align=1,isshow=false},
               new LsTableLine(){key="序",val="xh",width_rate=8,align=1,isshow=true},
               new LsTableLine(){key="编码",val="bm",width_rate=20,align=0,isshow=false},
               new LsTableLine(){key="条码",val="barcode",width_rate=20,align=0,isshow=true},
               new LsTableLine(){key="",val="flag",width_rate=5,align=1,isshow=true},
               new LsTableLine(){key="商品名称",val="mc",width_rate=48,align=0,isshow=true},
               new LsTableLine(){key="口味/加料",val="taste_show",width_rate=20,align=0,isshow=BLL.BaseBLL._ScanOrder=="1"},
               new LsTableLine(){key="颜色",val="color",width_rate=10,align=1,isshow=LogonModel.user.flag_industry==90},
               new LsTableLine(){key="尺码",val="size",width_rate=10,align=1,isshow=LogonModel.user.flag_industry==90},
               new LsTableLine(){key="单位",val="dw",width_rate=10,align=1,isshow=true},
               new LsTableLine(){key="原价",val="dj_ls",width_rate=12,align=2,isshow=true},
               new LsTableLine(){key="特价",val="dj_tj",width_rate=12,align=2,isshow=false},
               new LsTableLine(){key="折扣",val="zk",width_rate=12,align=2,isshow=true},
               new LsTableLine(){key="现价",val="dj",width_rate=12,align=2,isshow=true},
               new LsTableLine(){key="数量",val="sl_show",width_rate=12,align=2,isshow=true},
               new LsTableLine(){key="数量",val="sl",width_rate=1,align=2,isshow=true},
               new LsTableLine(){key="小计",val="je_ys",width_rate=10,align=2,isshow=true}
           };
            //多语言处理
            headList.ForEach(a =>
             {
                 // Keys are replaced in place, so after Builder the key field holds display text;
                 // the flag entry has an empty key and gets no header text.
                 a.key = LangUtil.GetLanguageText(a.key);
             });
            //添加合计数
            BuildFoot();
            // InitData reads headList, so it has to follow the list being filled; each call adds
            // columns and handlers again without clearing the grid.
            InitData();
        }
        /// <summary>
        /// 构建销售单列表数据
        /// </summary>
        private void InitData()
        {
            // Turning off auto generation keeps the grid to the headList columns when a List<Line>
            // with more properties is bound.
            _Panle_Lines.AutoGenerateColumns = false;
            _Panle_Lines.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            // Twenty pixels are kept off the grid width, and in the fallback below 100 pixels off
            // the screen width.
            var width = _Panle_Lines.Width - 20;
            var width2 = 0;
            // Only shown entries count. In the base case (no taste, color or size) wlist is
            // 8+20+5+48+10+12+12+12+12+1+10 = 150, with the hidden-but-shown sl adding its 1.
            int wlist = headList.Where(a => a.isshow).Sum(a => a.width_rate);
            // A grid not yet laid out reports width 0, which would give every column zero width.
            if (_Panle_Lines.Width == 0)
            {
                width = Screen.PrimaryScreen.Bounds.Width - 70 - 30;
            }
            foreach (var head in headList)
            {
                // The flag column is drawn by DataGridViewFlagColumn and always adds its width to
                // width2, since flag is always shown.
                if (head.val == "flag")
                {
                    DataGridViewFlagColumn imgColumn = new DataGridViewFlagColumn();
                    imgColumn.Name = head.val;
                    imgColumn.DataPropertyName = head.val;
                    imgColumn.HeaderText = head.key;
                    // Integer math: with width 980 and wlist 150, the flag column is 980*5/150 =
                    // 32 (32.67 truncated).
                    imgColumn.Width = width * head.width_rate / wlist;
                    imgColumn.MinimumWidth = width * head.width_rate / wlist;
                    _Panle_Lines.Columns.Add(imgColumn);
                    width2 += imgColumn.Width;
                }
                else
                {
                    DataGridViewTextBoxColumn text = new DataGridViewTextBoxColumn { Name = head.val, HeaderText = head.key, DataPropertyName = head.val };
                    // je_ys gets no share here because below it takes whatever width is left.
                    if (head.val != "je_ys")
                    {
                        text.Width = width * head.width_rate / wlist;
                    }
                    
                    // Hidden columns are still added because code reads them by name or index:
                    // CellFormatting reads Cells["dj_tj"] and the grid handlers read Cells[0] (id)
                    // to find the line.
                    if (head.val == "id" || head.val == "dj_tj" || head.isshow == false)
                    {
                        text.Visible = false;
                        _Panle_Lines.Columns.Add(text);
                    }
                    else if (head.val == "sl")
                    {
                        text.Visible = false;
                        _Panle_Lines.Columns.Add(text);
                    }
                    else {
                        // je_ys is last in headList, so width2 already holds every visible column
                        // before it; moving it earlier would give it a wrong remainder. With width
                        // 980 it gets 980 minus the sum of the truncated widths, which absorbs
                        // rounding losses.
                        if (head.val == "je_ys")
                        {
                            int lastwidth =   width - width2;
                            text.Width = lastwidth;
                            text.CellTemplate.Style.ForeColor = Color.Red;
                            text.CellTemplate.Style.SelectionForeColor = Color.Red;
                        }
                        width2 += text.Width;
                        // The same mapping applies to header and cells: 0 left, 1 center, anything
                        // else right.
                        text.HeaderCell.Style.Alignment = head.align == 0 ? DataGridViewContentAlignment.MiddleLeft : head.align == 1 ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight;
                        text.CellTemplate.Style.Alignment = head.align == 0 ? DataGridViewContentAlignment.MiddleLeft : head.align == 1 ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleRight;
                        _Panle_Lines.Columns.Add(text);
                    }
                }
            }
            _Panle_Lines.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            _Panle_Lines.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            _Panle_Lines.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            // Handlers are attached each time InitData runs, so a repeated call would fire each
            // handler more than once per event.
            _Panle_Lines.CellDoubleClick += Line_gridDoubleClick;
            _Panle_Lines.SelectionChanged += _Panle_Lines_SelectionChanged;
            _Panle_Lines.Click += _Panle_Lines_Click;
            _Panle_Lines.CellFormatting += _Panle_Lines_CellFormatting;
            // Runs after all columns exist, passing the form its own column details.
            _FrmLsTable.custom_layout(_FrmLsTable._reportColDetails);
        }
        private void _Panle_Lines_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the current-price column is reformatted; the bound value is left as is.
            if (_Panle_Lines.Columns[e.ColumnIndex].Name == "dj")
            {
                decimal dj;
                // A non-negative dj is shown through Digit with the price precision.
                if (decimal.TryParse(_Panle_Lines.Rows[e.RowIndex].Cells["dj"].Value.ToString(),out dj) && dj >= 0)
                {
                    e.Value = dj.Digit(_dj_digit);
                }
                decimal dj_tj;
                // A positive special price replaces dj in the display: dj 9.5 with dj_tj 8 shows 8
                // at that precision.
                if (decimal.TryParse(_Panle_Lines.Rows[e.RowIndex].Cells["dj_tj"].Value.ToString(), out dj_tj) && dj_tj>0)
                {
                    e.Value = dj_tj.Digit(_dj_digit);
                } 
            }
        }
        /// <summary>
        /// 数据面板绑定数据
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="_line"></param>
        /// <param name="isthis">是否与副屏同步显示</param>
        private void BindData(List<Line> lines, Line _line = null, bool isthis = true)
        {
            try
            {
                // The xflp_shangdan control is searched on the whole form and only hidden once the
                // list has lines; an empty list leaves it as it was.
                var xflp = _FrmLsTable.Controls.Find("xflp_shangdan", true).FirstOrDefault();

                if (xflp != null && lines.Count > 0)
                {
                    xflp.Visible = false;
                }

                // Removes any row panels BuildBody placed on top of the grid before the bound rows
                // are shown.
                _Panle_Lines.Controls.Clear();

                foreach (var c in lines)
                {
                    // The first matching rule sets the flag text: free gift at price 0, then
                    // discount, time card, special price, discount code, promotion, prize, else
                    // empty.
                    if (c.flag_zs && c.dj == 0)
                    {
                        c.flag = "赠";
                    }
                    else if (c.zk != 1)
                    {
                        // zk 0.85 gives 8.5 and the text 8.5折; the ".###" format drops trailing
                        // zeros and the leading zero, so zk 0.05 gives .5折.
                        c.flag = (c.zk * 10).Digit(3, false).ToString(".###") + "折";
                    }
                    else if (c.id_timecard != "")
                    {
                        c.flag = "次";
                    }
                    else if (c.dj_tj > 0)
                    {
                        c.flag = "特";
                    }
                    else if (!string.IsNullOrEmpty(c.zkm) && !string.IsNullOrEmpty(c.zkm))
                    {
                        c.flag = "折扣码";
                    }
                    else if (c.je_yh_cx > 0)
                    {
                        c.flag = "促";
                    }
                    else if (!string.IsNullOrEmpty(c.spcashinfo))
                    {
                        c.flag = "兑奖";
                    }
                    else
                    {
                        c.flag = "";
                    }
                    // Quantity display text is set on every line, whatever its flag.
                    c.sl_show = c.sl.Digit(_sl_digit);
                    // Taste and add-on text is built only when scan ordering is on; otherwise
                    // taste_show keeps its current value.
                    if (BLL.BaseBLL._ScanOrder == "1")
                    {
                        try
                        {
                            if (!String.IsNullOrEmpty(c.taste))
                            {
                                StringBuilder str = new StringBuilder();
                                // A taste JSON that deserializes to null is replaced by an empty
                                // Tastes, so the loops below still run.
                                Tastes taste = JsonConvert.DeserializeObject<Tastes>(c.taste);
                                if (taste == null)
                                {
                                    taste = new Tastes();
                                }
                                // The gg text leads only when the line has no set-meal data;
                                // set-meal items then lead instead.
                                if (String.IsNullOrEmpty(c.taocan))
                                {
                                    str.Append(c.gg);
                                }
                                // taocan null becomes an empty string, which deserializes to null,
                                // so the set-meal block is skipped.
                                List<MealItem> mealitem = JsonConvert.DeserializeObject<List<MealItem>>(c.taocan ?? "");
                                if (mealitem != null)
                                {
                                    // Each set-meal item is written as name*quantity, items joined
                                    // by commas.
                                    string locType = String.Join(",", mealitem.Select(s => s.name + "*" + s.sl.Digit(0)).ToArray());
                                    str.Append(locType);
                                }
                                // Tastes are appended as /text and add-ons as /text*quantity; with
                                // gg "L", one taste "A" and one add-on "B" the result starts
                                // "L/A/B*" followed by the add-on quantity.
                                foreach (Taste t in taste.kw)
                                {
                                    str.Append("/");
                                    str.Append(t.text);

                                }
                                foreach (Taste t in taste.jl)
                                {
                                    str.Append("/");
                                    str.Append(t.text);
                                    str.Append("*");
                                    str.Append(t.sl.Digit(0));
                                }

                                if (str.Length > 0 && str[0] == '/')
                                {
                                    // Drops the leading "/" of the built text, which is there
                                    // when only tastes and add-ons were appended.
                                    str.Remove(0, 1);
                                }
                                // A parse error jumps to the catch below, leaving this line's
                                // taste_show as it was.
                                c.taste_show = str.ToString();
                            }
                            else
                            {
                                c.taste_show = "";
                            }
                        }
                        catch (Exception)
                        {
                            Log.Info("解析口味加料JSON异常");
                        }
                    }
                }

                // Clearing the source first makes the grid rebind even when the same list object
                // is passed again after its items changed.
                _Panle_Lines.DataSource = null;
                _Panle_Lines.DataSource = lines;

                // xh is 1-based and must fit the row count: xh 3 with 5 rows selects row index 2.
                // Column 1 is used because column 0 (id) is hidden and cannot hold the current
                // cell.
                if (_line != null && lines.Count() > 0 && _line.xh > 0 && _Panle_Lines.Rows.Count >= _line.xh)
                {
                    _Panle_Lines.CurrentCell = _Panle_Lines.Rows[_line.xh-1].Cells[1];
                }
                else if (_Panle_Lines.Rows.Count > 0)
                {
                    // Without a usable target line the last row becomes current, which follows a
                    // newly added line.
                    _Panle_Lines.CurrentCell = _Panle_Lines.Rows[_Panle_Lines.Rows.Count - 1].Cells[1];
                }
            }
            catch (Exception ex)
            {
                // Any failure while binding is logged and swallowed, leaving the grid as far as it
                // got.
                Log.Info(ex.Message);
            }
        }
        /// <summary>
        /// 销售明细表头构建
        /// </summary>
        private void BuildHead()
        {
            // The header is built once; later calls return at once.
            if (_Panle_Lines_Head.Controls.Count > 0)
            {
                return;
            }

            _Panle_Lines_Head.RemoveControls();
            var height = 46;
            var height_1 = height - 1;
            var width = _Panle_Lines_Head.Width;
            _Panle_Lines_Head.Height = height_1;
            // Unlike InitData, all entries count here, hidden ones included, and each gets a
            // label.
            int wlist = headList.Sum(a => a.width_rate);
            FlowLayoutPanel flp = new FlowLayoutPanel
            {
                Name = "head",
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new System.Drawing.Point(0, 1),
                Size = new Size(width, height)
            };
            var width2 = 0;
            foreach (var head in headList)
            {
                // The width is divided before multiplying: width 1000 over a total of 223 gives 4
                // per unit, so the 48-unit name label is 192 pixels.
                var lab = new Label
                {
                    Margin = new Padding(0, 1, 0, 1),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size(width / wlist * head.width_rate, height_1 - 1),
                    Text = head.key,
                    TextAlign = head.align == 0 ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter
                };
                // The entry with val xj takes the width left after the earlier labels so the row
                // fills the panel.
                if (head.val == "xj")
                {
                    lab.Width = width - width2;
                }
                width2 += lab.Width;
                flp.Controls.Add(lab);
            }
            _Panle_Lines_Head.Controls.Add(flp);
        }
        /// <summary>
        /// 销售明细行数据构建
        /// </summary>
        public void BuildBody(List<Line> lines, Line _line = null)
        {
            _Panle_Lines.Controls.Clear();
            // Row height is a tenth of the grid height, so ten rows fit in view.
            var height = _Panle_Lines.Height / 10;
            var height_1 = height - 1;
            var width = _Panle_Lines.Width;
            var width2 = 0;
            int wlist = headList.Sum(a => a.width_rate);
            Line line = null;
            // i runs from 1 so it can serve directly as the visible sequence number and the stripe
            // parity.
            for (int i = 1; i <= lines.Count(); i++)
            {
                line = lines[i - 1];
                width2 = 0;

                XFlowLayoutPanel flp = new XFlowLayoutPanel
                {
                    Name = "content",
                    Margin = new Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new Size(width, height),
                    _BorderColor = Color.FromArgb(88, 221, 192),
                    _Radius = 1,                    
                };
                flp.Tag = line;
                // Odd rows are white and even rows light grey; selectsp restores the same colors
                // from the xh label, so both must change together.
                if (i % 2 == 1)
                {
                    flp._BackColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    flp._BackColor = Color.FromArgb(247, 249, 248);
                }
                foreach (var head in headList)
                {
                    var lab = new Label
                    {
                        Name = head.val,
                        Margin = new Padding(0, 1, 0, 1),
                        BackColor = Color.Transparent,
                        Font = new Font(PublicUtil.DefaultFontName, 16f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(54, 54, 54),
                        Size = new Size(_Panle_Lines.Width / wlist * head.width_rate, height_1),
                        AutoEllipsis = true,
                        TextAlign = head.align == 0 ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter
                    };
                    if (head.val == "xj")
                    {
                        lab.ForeColor = Color.Red;
                        lab.Width = width - width2;
                        lab.Text = line.je_ys.ToString();
                    }
                    else if (head.val == "xh")
                    {
                        lab.Text = i.ToString();
                        // Lines are renumbered here to their position, which is the xh that
                        // UpdateLine and the highlight check rely on.
                        line.xh = i;
                    }
                    else if (head.val == "barcode")
                    {
                        lab.Text = line.barcode;
                        // The barcode label carries at most one badge, chosen in this order: gift
                        // at price 0, discount, time card.
                        if (line.dj == 0)
                        {
                            XLabel label = new XLabel
                            {
                                Name = "line_falg",
                                _ForeColor = Color.White,
                                _BackColor = Color.FromArgb(30, 180, 152),
                                Size = new Size(30, 30),
                                Location = new Point(lab.Width - 30, (lab.Height - 30) / 2),
                                Text = "赠",
                                Font = new Font(PublicUtil.DefaultFontName, 18f, FontStyle.Bold, GraphicsUnit.Pixel),
                                TextAlign = ContentAlignment.MiddleCenter,
                                Visible = true
                            };
                            lab.Controls.Add(label);
                        }
                        else if (line.zk != 1)
                        {
                            XLabel label = new XLabel
                            {
                                Name = "line_falg",
                                _ForeColor = Color.White,
                                _BackColor = Color.FromArgb(30, 180, 152),
                                Size = new Size(50, 30),
                                Location = new Point(lab.Width - 50, (lab.Height - 30) / 2),
                                Text = (line.zk * 10).ToString(".###") + "折",
                                Font = new Font(PublicUtil.DefaultFontName, 18f, FontStyle.Bold, GraphicsUnit.Pixel),
                                TextAlign = ContentAlignment.MiddleCenter,
                                Visible = true
                            };
                            lab.Controls.Add(label);
                        }
                        else if (line.id_timecard != "")
                        {
                            XLabel label = new XLabel
                            {
                                Name = "line_falg",
                                _ForeColor = Color.White,
                                _BackColor = Color.FromArgb(30, 180, 152),
                                Size = new Size(30, 30),
                                Location = new Point(lab.Width - 30, (lab.Height - 30) / 2),
                                Text = "次",
                                Font = new Font(PublicUtil.DefaultFontName, 18f, FontStyle.Bold, GraphicsUnit.Pixel),
                                TextAlign = ContentAlignment.MiddleCenter,
                                Visible = true
                            };
                            lab.Controls.Add(label);
                        }
                    }
                    else if (head.val == "mc")
                    {
                        lab.Text = line.mc;
                    }
                    else if (head.val == "dw")
                    {
                        lab.Text = line.dw;
                    }
                        else if (head.val == "price")
                        {
                            lab.Text = line.dj_ls.ToString();
                        }
                        else if (head.val == "zk")
                        {
                            lab.Text = line.zk.ToString();
                        }
                        else if (head.val == "price_new")
                        {
                            lab.Text = line.dj.ToString();
                        }
                        else if (head.val == "sl")
                        {
                            lab.Text = line.sl.ToString();
                        }

                        // Widths are added for every entry, shown or not, so the xj remainder is
                        // taken after all earlier labels.
                        width2 += lab.Width;
                    // The handlers sit on each label, since clicks land on labels rather than on
                    // the row panel.
                    lab.MouseClick += Line_MouseClick;
                    lab.DoubleClick += Line_DoubleClick;
                    flp.Controls.Add(lab);
                }
                _Panle_Lines.Controls.Add(flp);
                // The row matching _line's xh, or the last row when no line is given, is
                // highlighted and becomes the form's current line.
                if ((_line != null && i == _line.xh) || (_line == null && i == lines.Count()))
                {
                    flp._BackColor = Color.FromArgb(220, 247, 241);
                    flp._Border = 1;
                    _FrmLsTable._line = line;
                }
            }
        }
        /// <summary>
        /// 加载底部面板
        /// </summary>
        private void BuildFoot()
        {
            // All footer text uses the same 34-pixel bold font.
            var font_size = 34f;
            // The top half of the footer holds the current-line text that SelectionChanged writes
            // and Statistical clears.
            var labelInfoSale = new Label
            {
                Name = "labelCurrentRow",
                Size = new Size(_Panle_Lines_Foot.Width, (_Panle_Lines_Foot.Height / 2)),
                Location = new Point(16, 0),
                Margin = new Padding(0, 0, 0, 0),
                Font = new Font(PublicUtil.DefaultFontName, font_size, FontStyle.Bold, GraphicsUnit.Pixel),
                TextAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(0, 10, 0, 0),
                AutoEllipsis = true
            };
            _Panle_Lines_Foot.Controls.Add(labelInfoSale);

            // The bottom half flows right to left, so the first label added sits at the far right
            // and each title lands left of its value.
            var flp1 = new FlowLayoutPanel
            {
                Name = "flpTotal",
                Size = new Size(_Panle_Lines_Foot.Width, (_Panle_Lines_Foot.Height / 2)),
                Location = new Point(0, (_Panle_Lines_Foot.Height / 2)),
                FlowDirection = FlowDirection.RightToLeft,
                Margin = new Padding(0, 0, 0, 0),
                Padding = new Padding(0, 10, 0, 0),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right
            };
            _Panle_Lines_Foot.Controls.Add(flp1);

            // Statistical finds this label by the name lbl_HJ and writes the total into it.
            var lab_JE = new Label
            {
                Name = "lbl_HJ",
                AutoSize = true,
                ForeColor = Color.Red,
                Font = new Font(PublicUtil.DefaultFontName, font_size, FontStyle.Bold, GraphicsUnit.Pixel),
                Text = "0.00",
                TextAlign = ContentAlignment.BottomLeft
            };
            flp1.Controls.Add(lab_JE);

            var lblJE = new Label
            {
                AutoSize = true,
                Font = new Font(PublicUtil.DefaultFontName, font_size, FontStyle.Bold, GraphicsUnit.Pixel),
                Text = LangUtil.GetLanguageText("合计:"),
                TextAlign = ContentAlignment.BottomRight,
                Margin = new Padding(10, 0, 0, 0)
            };
            flp1.Controls.Add(lblJE);

            var lbl_YH = new Label
            {
                Name = "lbl_YH",
                AutoSize = true,
                Font = new Font(PublicUtil.DefaultFontName, font_size, FontStyle.Bold, GraphicsUnit.Pixel),
                Text = "0.00",
                TextAlign = ContentAlignment.BottomLeft
            };
            flp1.Controls.Add(lbl_YH);

            var lblYH = new Label
            {
                AutoSize = true,
                Font = new Font(PublicUtil.DefaultFontName, font_size, FontStyle.Bold, GraphicsUnit.Pixel),
                Text = LangUtil.GetLanguageText("总优惠:"),
                TextAlign = ContentAlignment.BottomRight,
                Margin = new Padding(10, 0, 0, 0)
            };
            flp1.Controls.Add(lblYH);

            // Packaging-fee labels exist only under scan ordering and are visible only when the
            // form's _flag_type is 2.
            if (BLL.BaseBLL._ScanOrder == "1")
            {
                var lbl_dabao = new Label
                {
                    Name = "lbl_dabao",
                    AutoSize = true,
                    Font = new Font(PublicUtil.DefaultFontName, font_size, FontStyle.Bold, GraphicsUnit.Pixel),
                    Text = "0.00",
                    TextAlign = ContentAlignment.BottomLeft,
                    Visible = _FrmLsTable._flag_type == 2 ? true : false
                };
                flp1.Controls.Add(lbl_dabao);

                var lbl_dabao_title = new Label
                {
                    Name = "lbl_dabao_title",
                    AutoSize = true,
                    Font = new Font(PublicUtil.DefaultFontName, font_size, FontStyle.Bold, GraphicsUnit.Pixel),
                    Text = LangUtil.GetLanguageText("打包费:"),
                    TextAlign = ContentAlignment.BottomRight,
                    Margin = new Padding(10, 0, 0, 0),
                    Visible = _FrmLsTable._flag_type == 2 ? true : false
                };
                flp1.Controls.Add(lbl_dabao_title);
            }

            // Read left to right the row is: item count, packaging fee, total discount, total.
            var lbl_SL = new Label
            {
                Name = "lbl_SL",
                AutoSize = true,
                Font = new Font(PublicUtil.DefaultFontName, font_size, FontStyle.Bold, GraphicsUnit.Pixel),
                Text = "0.00",
                TextAlign = ContentAlignment.BottomLeft,
            };
            flp1.Controls.Add(lbl_SL);

            var lblSL = new Label
            {
                AutoSize = true,
                Font = new Font(PublicUtil.DefaultFontName, font_size, FontStyle.Bold, GraphicsUnit.Pixel),
                Text = LangUtil.GetLanguageText("总件数:"),
                TextAlign = ContentAlignment.BottomRight,
                Margin = new Padding(10, 0, 0, 0)
            };
            flp1.Controls.Add(lblSL);
        }
        /// <summary>
        /// 填充销售单
        /// </summary>
        /// <param name="lines">销售明细</param>
        /// <param name="line">单据明细定位行数</param>
        public void Fill(List<Line> lines, Line line = null, bool isthis = true)
        {
            // Order matters: the display is sent the amount, BindData binds and sets flags, then
            // Statistical computes the footer from the same list.
            Hardware hardware = new Hardware();
            // This sum covers every line, time-card lines included, and leaves out packaging and
            // rounding, unlike the total Statistical shows.
            hardware.Send(CustomerDispiayType.Total, lines.Sum(t => t.je_ys).Digit(_je_digit).ToString());
            BindData(lines, line, isthis);
            Statistical(lines, isthis);
        }

        /// <summary>
        /// 取营业统计
        /// </summary>
        /// <param name="lines"></param>
        public void Statistical(List<Line> lines, bool isthis)
        {
            // Without a footer nothing is computed, and neither the secondary screen nor the NFC
            // call is sent.
            if (_Panle_Lines_Foot == null)
            {
                return;
            }
            Ts_LocalBLL tslocbll = new Ts_LocalBLL();
            //小计
            var label_HJ = _Panle_Lines_Foot.Controls.Find("lbl_HJ", true).FirstOrDefault();
            //总优惠
            var lbl_YH = _Panle_Lines_Foot.Controls.Find("lbl_YH", true).FirstOrDefault();
            //总数量
            var lbl_SL = _Panle_Lines_Foot.Controls.Find("lbl_SL", true).FirstOrDefault();
            if (lines == null)
            {
                lines = new List<Line>();
            }
            // Time-card lines (non-empty id_timecard) are left out of the amount due.
            decimal total = lines.Where(a => a.id_timecard == "").Sum(t => t.je_ys).Digit(_je_digit);
            decimal discount = 0;
            decimal dabao_money = 0;
            // _flag_type 2 adds dj_dabao times sl for every line, unrounded; 1.5 per unit on 2
            // units adds 3.0.
            if (_FrmLsTable._flag_type == 2)
            {
                dabao_money = lines.Sum(s => s.dj_dabao * s.sl);
                total += dabao_money;
            }
            // When the sy_zdml setting is 1, MoLing_zd gives the amount to knock off the total; it
            // is subtracted and counted as discount.
            if (tslocbll.GetItem("sy_zdml")?.value == "1")
            {
                decimal sumje = 0;
                decimal subje = 0;
                new RefreshFormula().MoLing_zd(total, ref sumje, ref subje, _moling);
                total -= subje;
                discount = subje;
                if (lines.Count() > 0)
                {
                    // The knocked-off amount is stored only on the first line.
                    lines.FirstOrDefault().je_moling_zd = subje;
                }
            }


            if (lbl_SL != null)
            {
                // Lines with flag_czfs 0 count their quantity and all others count as 1, so
                // quantity 2 plus a line with flag_czfs set shows 3.
                lbl_SL.Text = lines.Sum(t => t.flag_czfs == 0 ? t.sl : 1).ToString("0.####") ?? "";
            }

            if (label_HJ != null)
            {
                label_HJ.Text = $"{total}";
            }
            // With handupdateprice_nozdyh at 1 the discount is the sum of je_yh; otherwise it is
            // list price times quantity minus je_ys per line, so 10 x 2 sold at 18 gives 2.
            if (tslocbll.GetItem("handupdateprice_nozdyh")?.value == "1")
            {
                discount = discount + lines.Sum(t => t.je_yh.Digit(_je_digit));
            }
            else
            {
                discount = discount + (lines.Sum(t => t.dj_ls * t.sl - t.je_ys)).Digit(_je_digit);
            }
            if (lbl_YH != null)
            {
                lbl_YH.Text = $"{discount}";
            }

            //新增会员免单优化提醒接口需求
            decimal je_hy_yh_tx = 0;
            // A missing setting gives null, which is not "0", so the hint is on unless the setting
            // is explicitly 0.
            if (tslocbll.GetItem("base_hy_yh_tx")?.value != "0")
            {
                // The search is not recursive; the label must be a direct child of the form.
                var lbl_hy_yh_tx = _FrmLsTable.Controls.Find("lbl_hy_yh_tx", false).FirstOrDefault();
                if (lbl_hy_yh_tx != null)
                {
                    if (_FrmLsTable._member == null && lines.Count > 0)
                    {
                        // Savings per line are quantity times list price minus member price, and a
                        // member price of 0 counts as no saving: 3 units at 10 with member price 8
                        // give 6.
                        je_hy_yh_tx = lines.Sum(a => a.sl * (a.dj_ls - (a.dj_hy == 0 ? a.dj_ls : a.dj_hy)));
                        if (je_hy_yh_tx > 0)
                        {
                            lbl_hy_yh_tx.Text = LangUtil.GetLanguageText("开通会员,本单可优惠") + je_hy_yh_tx.Digit(_je_digit) + LangUtil.GetLanguageText("元");
                            lbl_hy_yh_tx.Visible = true;
                        }
                        else
                        {
                            lbl_hy_yh_tx.Visible = false;
                        }
                    }
                    else
                    {
                        lbl_hy_yh_tx.Visible = false;
                    }
                }
            }
            else
            {
                var lbl_hy_yh_tx = _FrmLsTable.Controls.Find("lbl_hy_yh_tx", false).FirstOrDefault();
                if (lbl_hy_yh_tx != null && lbl_hy_yh_tx.Visible)
                {
                    lbl_hy_yh_tx.Visible = false;
                }
            }
            if (BLL.BaseBLL._ScanOrder == "1")
            {
                var lbl_dabao = _Panle_Lines_Foot.Controls.Find("lbl_dabao", true).FirstOrDefault();
                if (lbl_dabao != null)
                {
                    if (_FrmLsTable._flag_type == 2)
                    {
                        var sl_dabao = lines.Where(s => s.dj_dabao > 0).Sum(s => s.sl).Digit(_sl_digit);
                        lbl_dabao.Text = string.Format("{0}", dabao_money.Digit(_je_digit));
                        // Each line's packaging amount is set here too, so other code reading
                        // je_dabao sees the current mode.
                        lines.ForEach(s => s.je_dabao = (s.dj_dabao * s.sl).Digit(_je_digit));
                    }
                    else if (_FrmLsTable._flag_type == 1)
                    {
                        lbl_dabao.Text = string.Format("{0}", 0m.Digit(_je_digit));
                        // For _flag_type 1 both the label and every line's packaging amount go to
                        // zero; other types leave them untouched.
                        lines.ForEach(s => s.je_dabao = 0);
                    }
                }
            }
            // The secondary screen gets the rounded and packaging-adjusted total and the member
            // savings.
            if (isthis == true)
            {
                new HardwareHandle().ViceSceeenFill(lines, total, _FrmLsTable._member, je_hy_yh_tx, null);
            }
            // The mode sent with the NFC call follows the line count: pop for none, show for one,
            // update for more. The form's own _lines is passed, not the lines argument.
            if (lines == null || lines.Count() <= 0)
            {
                var labelInfoSale = _Panle_Lines_Foot.Controls.Find("labelCurrentRow", true).FirstOrDefault();
                if (labelInfoSale != null)
                {
                    labelInfoSale.Text = "";
                }
                BLL.alipaynfc.nfcstatrt(total.ToString(), BillController.dh, "pop", "customer", _FrmLsTable._lines, " ");
            }
            else if (lines.Count == 1)
            {
                BLL.alipaynfc.nfcstatrt(total.ToString(), BillController.dh, "show", "customer", _FrmLsTable._lines, " ");
            }
            else
            {
                BLL.alipaynfc.nfcstatrt(total.ToString(), BillController.dh, "update", "customer", _FrmLsTable._lines, " ");
            }
        }
        private Line selectsp(object sender)
        {
            // The sender is a label inside a row panel named content, or the panel itself; either
            // way ss ends as the row panel.
            Control ss = sender as Control;
            if (ss.Parent.Name == "content")
            {
                ss = ss.Parent;
            }
            // The highlighted row is found only by its background color, so this color must match
            // the one BuildBody and the code below use.
            var xflpbef = ss.Parent.Controls.Find<XFlowLayoutPanel>(true).FirstOrDefault(t => t._BackColor == Color.FromArgb(220, 247, 241));
            if (xflpbef != null)
            {
                // The old row's xh label gives its parity to restore the white or grey stripe.
                var xhbef = int.Parse(xflpbef.Controls.Find("xh", true).FirstOrDefault().Text);
                xflpbef._Border = 0;
                if (xhbef % 2 == 1)
                {
                    xflpbef._BackColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    xflpbef._BackColor = Color.FromArgb(247, 249, 248); ;
                }
            }
            (ss as XFlowLayoutPanel)._BackColor = Color.FromArgb(220, 247, 241);
            (ss as XFlowLayoutPanel)._Border = 1;
            // The row's Tag holds its Line, set in BuildBody.
            Line line = ss.Tag as Line;
            _FrmLsTable._line = line;
            return line;
        }
        private void Line_MouseClick(object sender, MouseEventArgs e)
        {
            selectsp(sender);
        }

        private void Line_DoubleClick(object sender, EventArgs e)
        {
            // selectsp already set the current line; the repeat assignment has the same value.
            Line line = selectsp(sender);
            _FrmLsTable._line = line;
            // Time-card lines cannot be edited; a message is shown and no dialog opens.
            if (line.id_timecard != "")
            {
                using (Messages messages = new Messages("次卡商品不允许编辑", false))
                {
                    messages.ShowDialog();
                }
                return;
            }
            using (FrmEditLineInfo frmEditLineInfo = new FrmEditLineInfo(line))
            {
                // The dialog raises TransfEvent with the edited line, which UpdateLine puts into
                // the list and repriced.
                frmEditLineInfo.TransfEvent += (res) =>
                {
                    UpdateLine(res);
                };
                frmEditLineInfo.ShowDialog(_FrmLsTable);
            }
        }

        private void Line_gridDoubleClick(object sender, EventArgs e)
        {
            if (_Panle_Lines.SelectedRows == null || _Panle_Lines.SelectedRows.Count == 0)
            {
                return;
            }

            // Cells[0] is the hidden id column, first in headList; reordering headList would break
            // this lookup.
            var lineid = _Panle_Lines.SelectedRows[0].Cells[0].Value.ToString();
            var line = _FrmLsTable._lines.Where(a => a.id == lineid).FirstOrDefault();
            if (line == null)
            {
                return;
            }
            if (line.id_timecard != "")
            {
                using (Messages messages = new Messages("次卡商品不允许编辑", false))
                {
                    messages.ShowDialog();
                }
                return;
            }
            using (FrmEditLineInfo frmEditLineInfo = new FrmEditLineInfo(line))
            {
                frmEditLineInfo.TransfEvent += (res) =>
                {
                    UpdateLine(res);
                };
                frmEditLineInfo.ShowDialog(_FrmLsTable);
            }
            // After the dialog closes, focus goes back to the search box so scanning can resume.
            var searchText = _FrmLsTable.panel_search.Controls.Find("searchText", true).FirstOrDefault();
            if (searchText != null)
            {
                searchText.Focus();
            }
        }

        private void _Panle_Lines_SelectionChanged(object sender, EventArgs e)
        {
            if (_Panle_Lines.SelectedRows == null || _Panle_Lines.SelectedRows.Count == 0)
            {
                return;
            }
            // Same id lookup as the double-click handler; the line is found in the form's list,
            // not in the grid.
            var lineid = _Panle_Lines.SelectedRows[0].Cells[0].Value.ToString();
            var line = _FrmLsTable._lines.Where(a => a.id == lineid).FirstOrDefault();
            _FrmLsTable._line = line;
            var labelInfoSale = _Panle_Lines_Foot.Controls.Find("labelCurrentRow", true).FirstOrDefault();
            if (labelInfoSale != null)
            {
                // Shows barcode, name and unit price at price precision in the footer's top label.
                labelInfoSale.Text = $"{line.barcode}  {line.mc}  单价:{line.dj.Digit(_dj_digit)}/{line.dw}";
            }
            var searchText = _FrmLsTable.panel_search.Controls.Find("searchText", true).FirstOrDefault();
            if (searchText != null)
            {
                searchText.Focus();
            }
        }

        /// <summary>
        /// 销售明细列表点击的时候 把焦点转移到搜索框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _Panle_Lines_Click(object sender, EventArgs e)
        {
            var searchText = _FrmLsTable.panel_search.Controls.Find("searchText", true).FirstOrDefault();
            if (searchText != null)
            {
                searchText.Focus();
            }
        }

        private void UpdateLine(Line res)
        {
            // The edited line takes the position of the current line, so _line must be the line
            // the dialog was opened for.
            res.xh = _FrmLsTable._line.xh;
            // The first line with that xh is removed; edits keep the original line for the undo
            // below.
            var tempLine = _FrmLsTable._lines.FirstOrDefault(t => t.xh == res.xh);
            _FrmLsTable._lines.Remove(tempLine);
            // A quantity of 0 means delete: the line is not added back, and the list keeps its gap
            // in xh.
            if (res.sl != 0)
            {
                _FrmLsTable._lines.Add(res);
                _FrmLsTable._line = res;
                _FrmLsTable._lines = _FrmLsTable._lines.OrderBy(t => t.xh).ToList();
            }
            decimal szmax = 0;
            // A missing or unparsable sz_max leaves 0, which turns the limit check off.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out szmax);
            if (szmax > 0)
            {
                // If the sum of je is above the limit, the edit is undone. The old line is put
                // back in its place by xh and the grid is drawn again.
                if (_FrmLsTable._lines.Sum(t => t.je) > szmax)
                {
                    // In the delete case res is not in the list, so this only puts the old line
                    // back.
                    _FrmLsTable._lines.Remove(res);
                    _FrmLsTable._lines.Add(tempLine);
                    _FrmLsTable._lines = _FrmLsTable._lines.OrderBy(t => t.xh).ToList();
                    _FrmLsTable._line = tempLine;
                    using (Messages messages = new Messages($"超过系统最大值{szmax.ToString("N")}"))
                    {
                        messages.ShowDialog(_FrmLsTable);
                    }
                    Fill(_FrmLsTable._lines, tempLine);
                    return;
                }
            }
            List<Line> lines = _FrmLsTable._lines;
            var priceFactory = new PriceFactory();
            // The price engine runs over the whole list, and a second pass with true runs when
            // real-time promotion is on; both may change lines through ref.
            priceFactory.Create().Execute(_FrmLsTable._member, ref lines);
            if (_FrmLsTable._realtimepromotion)
            {
                priceFactory.Create().Execute(_FrmLsTable._member, ref lines, true);
            }
            _FrmLsTable._lines = lines;
            Fill(_FrmLsTable._lines, res);
            return;
        }
    }
}
