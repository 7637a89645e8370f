/*
 * Builds a fixed set of hidden cart row panels once, then rebinds them to a list of Line items
 * each time the cart changes. Build creates one row per `_pagesize`, each with an image, labels
 * and a FlowLayoutPanel of minus, quantity and plus controls. Fill binds lines to those rows by
 * position, hides unused rows, toggles empty-state and paging controls found by name in the
 * container's ancestors, and writes the totals. The add, decrease and delete handlers take the
 * Line from a row's Tag and the full list from `container.Tag`, change it, reprice through
 * PriceFactory and call Fill again, so Build must run before Fill.
 */
using BLL;
using Model;
using static Model.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using UI;
using Utility;

namespace UI
{
    public class BuildControls : ParamController
    {
        /// <summary>
        /// Set by Fill to the full line count, or to 0 when the cart is empty.
        /// </summary>
        public static int _pagetotal = 0;
        /// <summary>
        /// Zero-based page shown by Fill: Fill moves it to the last page when the list outgrows the
        /// rows, and every quantity or delete handler resets it to 0 before refilling.
        /// </summary>
        public static int _pageindex = 0;
        /// <summary>
        /// Number of row panels Build creates and the most lines Fill shows at once; it must be set
        /// before Build, because Build never adds rows later.
        /// </summary>
        public static int _pagesize = 0;

         
        /// <summary>
        /// A container that already has controls returns at once, so only the first call's size and
        /// layout are used and later resizes do not rebuild the rows.
        /// </summary>
        public void Build(FlowLayoutPanel container, FrmSelf frmself)
        {
            if (container.Controls.Count > 0) return;

            // Stored statically so Delete_Click, which has no form argument, can parent its
            // confirmation dialog.
            _FrmSelf = frmself;
            container.Controls.Clear();



            int _heigth = container.Height;
            int _width = container.Width;
            int margin = 10;
            // Five rows fill the container height, e.g. 600 px gives 600 / 5 - 10 = 110 px per
            // row.
            int height = _heigth / 5 - margin;


            float label_fontsize = 24;
            // Vertical offset of the price, unit and amount line, 50 px above the row height; with
            // a 110 px row it is 60.
            int gap_width = height - 50;

            for (int i = 1; i <= _pagesize; i += 1)
            {
                // Square size for the minus and plus panels, 40% of the row height, e.g. 110 * 0.4
                // = 44 px.
                int btn_size = Convert.ToInt32(height * 0.4); //删除按钮+和-的大小

                //商品详情背景
                Panel panel = new Panel()
                {
                    BackgroundImage = Properties.Resources.goods_item,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    Margin = new Padding(0, margin, 0, 0),
                    Width = _width,
                    Height = height,
                    Visible = false,
                };

                // Rows start hidden and only become visible when Fill binds a line to them.
                container.Controls.Add(panel);

                //左侧图片框
                PictureBox img = new PictureBox()
                {
                    Name = "img",
                    Location = new Point(0, 0),
                    Height = height,
                    Width = height,
                    Padding = new Padding(30),
                    BackColor = Color.Transparent,
                    Image = Properties.Resources.image_default,
                    SizeMode = PictureBoxSizeMode.StretchImage
                };

                panel.Controls.Add(img);

                // Badge drawn over the product image; Fill shows it only when the line's
                // preferential value is "tj".
                PictureBox tj = new PictureBox()
                {
                    Name = "tj",
                    Location = new Point(0, 0),
                    Height = 50,
                    Width = 80,
                    Padding = new Padding(0),
                    BackColor = Color.Transparent,
                    Image = Properties.Resources.tip_tj,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    Visible=false,
                };
                img.Controls.Add(tj);


                //删除按钮
                Utility.XLabel lblDel = new Utility.XLabel()
                {
                    Name = "sc",
                    Text = "删除",
                    Font = new Font(Utility.PublicUtil.DefaultFontName, label_fontsize, GraphicsUnit.Pixel),
                    Location = new Point(_width - 80 - 30, margin),
                    Height = 40,
                    Width = 80,
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleCenter,
                    _BorderColor = Color.Black,
                    _Border = 1,
                    _Radius = 8,
                    _ForeColor = ColorTranslator.FromHtml("#333333"),
                    AutoEllipsis = true
                };

                panel.Controls.Add(lblDel);
                // Delete_Click reads the Line from this label's Tag, which Fill sets, and reaches
                // the container through the label's Parent.Parent.
                lblDel.Click += new System.EventHandler(Delete_Click);

                //商品名称
                Label lblMc = new Label()
                {
                    Name = "mc",
                    Text = "名称",
                    Font = new Font(Utility.PublicUtil.DefaultFontName, label_fontsize, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml("#333333"),
                    Location = new Point(img.Right + 10, margin),
                    Height = 40,
                    Width = _width - img.Right + 10 - lblDel.Width - 20,
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoEllipsis = true
                };

                panel.Controls.Add(lblMc);


                //单价
                Label lblDj = new Label()
                {
                    Name = "dj",
                    Text = "单价",
                    Location = new Point(img.Right + 10, gap_width),
                    Font = new Font(Utility.PublicUtil.DefaultFontName, label_fontsize, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml("#333333"),
                    AutoSize = true,
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleRight,
                    AutoEllipsis = true
                };
                panel.Controls.Add(lblDj);


                //单位
                Label lblDw = new Label()
                {
                    Name = "dw",
                    Text = "单位",
                    Location = new Point(lblDj.Location.X + lblDj.Width - 5, gap_width),
                    Font = new Font(Utility.PublicUtil.DefaultFontName, label_fontsize, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml("#999999"),
                    AutoSize = true,
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoEllipsis = true
                };

                lblDw.BringToFront();
                panel.Controls.Add(lblDw);

                //金额
                Label lblJe = new Label()
                {
                    Name = "je",
                    Text = "金额",
                    Location = new Point(_width - 150 - 25, gap_width),
                    Font = new Font(Utility.PublicUtil.DefaultFontName, label_fontsize, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml("#F76625"),
                    Height = 50,
                    Width = 150,
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleRight,
                    AutoEllipsis = true
                };
                panel.Controls.Add(lblJe);

                // Spans from 60 px right of the unit label to the amount label's left edge and
                // sits at the bottom of the row; its width is fixed here from the placeholder text
                // widths.
                FlowLayoutPanel flpoper = new FlowLayoutPanel()
                {
                    Location = new Point(lblDw.Location.X + lblDw.Width + 60, height - btn_size - margin),
                    Size = new Size(lblJe.Left - lblDw.Location.X - lblDw.Width - 60, btn_size),
                    Padding = new Padding(0),
                };

                panel.Controls.Add(flpoper);

                Panel btnDel = new Panel()
                {
                    BackColor = Color.White,
                    Font = new Font("微软雅黑", label_fontsize, FontStyle.Bold, GraphicsUnit.Pixel),
                    BackgroundImage = Properties.Resources.btnDel,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    ForeColor = Color.White,
                    Margin = new Padding(0),
                    Name = "btnDel",
                    Size = new Size(btn_size, btn_size)
                };
                // Inside a FlowLayoutPanel position comes from add order, so the controls always
                // appear as minus, quantity, plus.
                flpoper.Controls.Add(btnDel);
                // The lambda captures the container and this row's delete label, so decreasing a
                // quantity of 1 can go through Delete_Click with that label's line Tag.
                btnDel.Click += (s, ev) => setnumber_Click(s, ev, container, lblDel);

                Label lblDesc = new Label()
                {
                    Name = "sl",

                    Text = "数量",
                    Font = new Font(Utility.PublicUtil.DefaultFontName, label_fontsize, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = ColorTranslator.FromHtml("#333333"),
                    AutoSize = true,
                    BackColor = Color.Transparent,
                    TextAlign = ContentAlignment.MiddleRight,
                    Margin = new Padding(0, Convert.ToInt32((btn_size - label_fontsize) / 2), 0, 0),
                    AutoEllipsis = true
                };
                flpoper.Controls.Add(lblDesc);

                Panel btnAdd = new Panel()
                {
                    BackColor = Color.White,
                    Font = new Font("微软雅黑", label_fontsize, FontStyle.Bold, GraphicsUnit.Pixel),
                    BackgroundImage = Properties.Resources.btnAdd,
                    BackgroundImageLayout = ImageLayout.Stretch,
                    ForeColor = Color.White,
                    Location = new Point(lblDesc.Right + 50, gap_width - 5),
                    Margin = new Padding(0),
                    Name = "btnAdd",
                    Size = new Size(btn_size, btn_size)
                };
                flpoper.Controls.Add(btnAdd);
                // The handler receives the container so it can get the full list from
                // container.Tag and refill.
                btnAdd.Click += (s, ev) => btnAdd_Click(s, ev, container);
            }
        }



        /// <summary>
        /// Shows `pagelist` when it is given, otherwise `lines`, but the empty state, paging
        /// buttons, totals and `container.Tag` always come from `lines`. With `isthis` true, the
        /// full `lines` list is first passed to HardwareHandle's fppulszpline.
        /// </summary>
        public void Fill(FlowLayoutPanel container, List<Model.Line> lines,List<Line> pagelist=null, bool isthis = true)
        {
            if (isthis)
            {
                new HardwareHandle().fppulszpline(lines, frmSource.自助收银);
            }
            // A null `lines` is treated as empty here and later when totals are computed.
            List<Line> list = lines ?? new List<Line>();
            ///分页
            if (pagelist != null) list = pagelist;
            
            // Longer lists jump to the last page, e.g. 12 lines with 5 rows gives (12 + 4) / 5 - 1
            // = 2, skipping 10 and showing the last 2, so the newest lines stay visible.
            if (list.Count > _pagesize)
            {
                _pageindex = (list.Count + _pagesize - 1) / _pagesize - 1;
                list = list.Skip(_pageindex * _pagesize).Take(_pagesize).ToList<Line>();
            }


            DirectoryInfo directory = null;
            // The SpPic folder under the app base directory is listed once per Fill, and every row
            // searches the same file array.
            string directoryInfo = AppDomain.CurrentDomain.BaseDirectory + "SpPic";
            if (Directory.Exists(directoryInfo))
            {
                directory = new DirectoryInfo(directoryInfo);
            }


            FileInfo[] files = null;
            if (directory != null) files = directory.GetFiles();

            // Rows are matched to lines by index; rows beyond the list are hidden but keep their
            // old Tags and texts.
            for (int i = 0; i < container.Controls.Count; i++)
            {

                Line line = null;
                if (list.Count > i) { line = list[i]; }

                Control item = container.Controls[i];
                if (line == null)
                {
                    item.Visible = false;
                }
                else
                {
                    item.Visible = true;
                    var mc = item.Controls.Find("mc", false).FirstOrDefault();//商品名称
                    var del = item.Controls.Find("sc", false).FirstOrDefault();//商品删除
                    var dj = item.Controls.Find("dj", false).FirstOrDefault();//单价
                    var dw = item.Controls.Find("dw", false).FirstOrDefault();//单位
                    // sl, btnAdd and btnDel are searched recursively because they sit inside the
                    // row's inner FlowLayoutPanel, while the other controls are direct children.
                    var sl = item.Controls.Find("sl", true).FirstOrDefault();//数量
                    var je = item.Controls.Find("je", false).FirstOrDefault();//金额

                    var img = item.Controls.Find("img", false).FirstOrDefault() as PictureBox;//图片
                    var tj = img.Controls.Find("tj", false).FirstOrDefault();

                    var btnAdd = item.Controls.Find("btnAdd", true).FirstOrDefault();//商品添加
                    var btnDel = item.Controls.Find("btnDel", true).FirstOrDefault();//商品删除

                    // Read from local settings for every bound row; any value other than "0",
                    // including a missing setting, shows the plus and minus buttons.
                    string showdelanadd = ts_LocalBLL.Get().Where(a => a.bm == "self_set_jjsp")?.FirstOrDefault()?.value;
                    btnAdd.Visible = btnDel.Visible = showdelanadd != "0";
                    
                    // The row Tag serves btnAdd_Click and setnumber_Click through
                    // sender.Parent.Parent, and the del label Tag serves Delete_Click.
                    item.Tag = line;
                    del.Tag = line;
                    mc.Text = line.mc ?? "";
                    dj.Text = $"{_money_symbol}{line.dj_ls.Digit(_dj_digit)}";
                    dw.Text = "/" + line.dw;
                    // Re-anchors the unit label to the new width of the auto-sized price label.
                    dw.Location = new Point(dj.Location.X + dj.Width-5, dw.Location.Y);
                    // Lines with `flag_czfs` 1 or 2 show `_sl_digit` decimals; others show the
                    // truncated integer, e.g. 2.5 shows as x2.
                    if (line.flag_czfs == 1||line.flag_czfs==2)
                    {
                        sl.Text = $"x{line.sl.Digit(_sl_digit)}";
                    }
                    else
                    {
                        sl.Text = $"x{(int)line.sl}";
                    }

                    je.Text = $"{_money_symbol}{line.je_ys.Digit(_je_digit)}";

                    if (img.Visible)
                    {
                        try
                        {
                            // The file match is a substring test on `id_sp` and takes the first
                            // hit; without a file it falls back to GetBitmap, then to the default
                            // image.
                            FileInfo fileInfo = (files != null) ? files.Where((FileInfo t) => t.Name.Contains(line.id_sp)).FirstOrDefault() : null;
                            if (fileInfo != null)
                            {
                                img.Image = StreamUtil.ReadImageFile(fileInfo.FullName) ?? Properties.Resources.image_default;
                            }
                            else
                            {
                                Bitmap bitmap = _tb_Sp_Pic_InitBLL.GetBitmap(line.id, line.mc, line.flag_czfs);
                                if (bitmap != null)
                                {
                                    img.Image = bitmap;
                                }
                                else
                                {
                                    img.Image = Properties.Resources.image_default;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Image errors are only logged, and the row keeps whatever image it
                            // showed before.
                            Log.Info("绑定商品图片异常" + ex.Message);
                        }
                    }

                    if (tj != null)
                    {
                        tj.Visible = line.preferential == "tj";
                    }
                }
            }

            // page and statistical are searched recursively two levels up, and panel_nosp only
            // among the direct children of the container's parent.
            var pageview = container.Parent.Parent.Controls.Find("page", true).FirstOrDefault();
            var statistical = container.Parent.Parent.Controls.Find("statistical", true).FirstOrDefault();
            var panel_nosp = container.Parent.Controls.Find("panel_nosp", false).FirstOrDefault();
            // An empty cart shows panel_nosp, hides the totals and both page buttons, and zeroes
            // `_pagetotal`.
            if (lines == null || lines.Count == 0)
            {
                panel_nosp.Visible = true;

                container.Parent.BackColor = Color.White;
                _pagetotal = 0;
                var txtpageup = pageview.Controls.Find("PageUp", false).FirstOrDefault();
                var txtpagedown = pageview.Controls.Find("PageDown", false).FirstOrDefault();
                statistical.Visible = txtpageup.Visible = txtpagedown.Visible = false;
            }
            else
            {
                panel_nosp.Visible = false;
                container.Parent.BackColor = Color.Transparent;
                var txtpageup = pageview.Controls.Find("PageUp", false).FirstOrDefault();
                var txtpagedown = pageview.Controls.Find("PageDown", false).FirstOrDefault();
                // Page buttons appear only when there are more lines than rows.
                txtpageup.Visible=txtpagedown.Visible = lines.Count > container.Controls.Count;
                statistical.Visible = true;
                _pagetotal = lines.Count;
            }


            var lblTotalCount = statistical.Controls.Find("lblTotalCount", true).FirstOrDefault();
            var lblTotalAmount = statistical.Controls.Find("lblTotalAmount", true).FirstOrDefault();
            // The full list is kept on the container so the click handlers can change it and pass
            // it back into Fill.
            container.Tag = lines;
            var _lines = lines ?? new List<Model.Line>();

            //称重商品按1件计数
            int _totalcount = 0;
            // Each line with `flag_czfs` 1 or 2 counts as one item, and other lines add their
            // truncated quantity, e.g. 3 units plus one 0.75 line gives 4.
            foreach (var line in _lines)
            {
                if(line.flag_czfs == 1||line.flag_czfs==2)
                {
                    _totalcount += 1;
                }
                else
                {
                    _totalcount+=(int)line.sl;
                }
            }

            lblTotalCount.Text = _totalcount.ToString();
            // The amount is the sum of `je_ys` over all lines, not just the visible page.
            lblTotalAmount.Text = _lines.Sum(t => t.je_ys).Digit(_je_digit).ToString();

        }



        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");

        /// <summary>
        /// Static, so it holds the form passed to the most recent Build call across every instance.
        /// </summary>
        private static FrmSelf _FrmSelf = null;

        private static GrantBLL grantBLL = new GrantBLL();

        private static Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();

        private Tb_Sp_Pic_InitBLL _tb_Sp_Pic_InitBLL = new Tb_Sp_Pic_InitBLL();

        /// <summary>
        /// The sender is btnAdd inside the inner FlowLayoutPanel inside the row, so Parent.Parent
        /// is the row whose Tag holds the bound Line.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e, FlowLayoutPanel container)
        {
            Line line = (Line)((Panel)sender).Parent.Parent.Tag;
            var lines = (List<Line>)container.Tag;

            // The Line is the same object stored in the container's list, so the increment changes
            // the list before repricing.
            line.sl++;
            _pageindex = 0;
            var function = container.Parent.Parent.Controls.Find("function", false).FirstOrDefault();
            // The member comes from the Tag of the "function" control two levels up; `as` yields
            // null when that Tag is not a Member.
            var member = function.Tag as Model.Member;
            // Pricing takes the list by ref and may replace it; the list after the call is what
            // Fill shows and stores.
            new BLL.PriceFactory().Create().Execute(member, ref lines, false);
            Fill(container, lines);
        }

        private void setnumber_Click(object sender, EventArgs e, FlowLayoutPanel container, Label del)
        {
            // A dialog is shown only when the check fails at the 错误 level; any other result goes
            // on, and any dialog result other than OK cancels the decrease.
            var ress = new GrantBLL().IsGrant(BmFunction.商品调减);
            if (!ress.Success && ress.Level == ErrorLevel.错误)
            {
                using (var f = new FrmGrant(BmFunction.商品调减))
                {
                    var res2 = f.ShowDialog();
                    if (res2 != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            Line line = (Line)((Panel)sender).Parent.Parent.Tag;
            var lines = (List<Line>)container.Tag;

            // A quantity of 1 or less goes to Delete_Click instead, which runs its own permission
            // check and confirmation.
            if (line.sl <= 1)
            {
                Delete_Click(del, e);
                return;
            }

            line.sl--;
            _pageindex = 0;
            var function = container.Parent.Parent.Controls.Find("function", false).FirstOrDefault();
            var member = function.Tag as Model.Member;
            new BLL.PriceFactory().Create().Execute(member, ref lines, false);
            Fill(container, lines);
        }

        private void Delete_Click(object sender, EventArgs e)
        {

            // Same permission flow as setnumber_Click, for the 删除商品 function.
            var ress = new GrantBLL().IsGrant(BmFunction.删除商品);
            if (!ress.Success && ress.Level == ErrorLevel.错误)
            {
                using (var f = new FrmGrant(BmFunction.删除商品))
                {
                    var res2 = f.ShowDialog();
                    if (res2 != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            Line line = (Line)((Label)sender).Tag;

            // Only OK removes the line, and the dialog is parented to the form saved by Build.
            var res = new Utility.MessagePrompt(message: "确定要从购物车移除该商品吗？", confirm: "确定", cancel: "再想想", stay_seconds: 5, custom_str: line.mc).ShowDialog(_FrmSelf);
            if (res == DialogResult.OK)
            {
                // The label's parent is the row panel, and the row's parent is the cart container.
                FlowLayoutPanel container = (FlowLayoutPanel)((Label)sender).Parent.Parent;

                var lines = (List<Model.Line>)container.Tag;

                // When any line has `flag_zs_jj` or `flag_zs`, every such line is dropped into a
                // new list, and that new list is what gets repriced and stored.
                var zs_line = lines.Where(t => t.flag_zs_jj || t.flag_zs).FirstOrDefault();
                if (zs_line != null)
                {
                    lines = lines.Where(t => !t.flag_zs_jj && !t.flag_zs).ToList();
                }

                // Removal matches on `xh`; when nothing matches, Remove receives null and the list
                // is unchanged.
                lines.Remove(lines.Where(t => t.xh == line.xh).FirstOrDefault());

                // Renumbers `xh` from 1 in list order so the remaining lines stay sequential.
                foreach (var l in lines)
                {
                    var index = lines.IndexOf(l);
                    l.xh = index + 1;
                }

                _pageindex = 0;
                var function = container.Parent.Parent.Controls.Find("function", false).FirstOrDefault();
                var member = function.Tag as Model.Member;
                new BLL.PriceFactory().Create().Execute(member, ref lines, false);
                Fill(container, lines);
            }
        }

    }

}
