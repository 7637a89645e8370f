/*
 * A WinForms dialog for picking products, with a paged category list on the left and a paged
 * product grid with check boxes on the right; the ticked products are handed to TransfEvent when
 * the user confirms. On Load, BuildCategory and BuildBody create a fixed set of reusable row
 * panels sized to fit their containers and set the page sizes. Then the top-level categories, led
 * by a "全部" entry, are loaded and FillCategory shows the first page. The fill methods never create
 * controls: they write data into the prebuilt rows by control name and hide the rows they don't
 * need, and the paging buttons only move the static page indexes and refill with Skip/Take slices.
 * The checked state lives in each check label's bool Tag and also in checkList, which outlives
 * paging.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmSelectFood : FormBase
    {
        /// <summary>
        /// 类别-总页数
        /// </summary>
        private static int _categoryCounts = 0;
        /// <summary>
        /// 类别-当前页
        /// </summary>
        private static int _categoryIndex = 0;
        /// <summary>
        /// 类别-每页数量
        /// </summary>
        private static int _categorySize = 0;

        /// <summary>
        /// 商品-总页数
        /// </summary>
        private static int _bodyCounts = 0;
        /// <summary>
        /// 商品-当前页
        /// </summary>
        private static int _bodyIndex = 0;
        /// <summary>
        /// 商品-每页数量
        /// </summary>
        private static int _bodySize = 0;

        /// <summary>
        /// Source lists for paging: spflList holds every loaded category, bodyList every product;
        /// the visible page is always a Skip/Take slice of these.
        /// </summary>
        List<Tb_Spfl> spflList = new List<Tb_Spfl>();
        List<Tb_Shopsp> bodyList = new List<Tb_Shopsp>();

        /// <summary>
        /// _id_spfl is the Tag (category id) of the highlighted category label, stored as a string;
        /// checkList gathers the selected Tb_Shopsp rows across all pages and may hold the same
        /// product more than once until confirm.
        /// </summary>
        string _id_spfl = string.Empty;
        List<Tb_Shopsp> checkList = new List<Tb_Shopsp>();

        /// <summary>
        /// Callers subscribe to TransfEvent to receive the chosen products; btnConfirm_Click raises
        /// it once, with the deduplicated list, just before closing.
        /// </summary>
        public delegate void TransfDelegate(List<Tb_Shopsp> list);
        public event TransfDelegate TransfEvent;


        public FrmSelectFood()
        {
            InitializeComponent();
            this._Radius = 15;

            #region 分类翻页

            // The category pager stops at page 0. On a move it refills with the slice for the new
            // page, e.g. index 1 with size 11 gives entries 11 to 21.
            headPrevious.Click += (o, e) =>
            {
                if (_categoryIndex < 1)
                {
                    return;
                }
                _categoryIndex--;
                FillCategory(category, spflList, "0", spflList.Skip(_categoryIndex * _categorySize).Take(_categorySize).ToList());
            };
            headNext.Click += (o, e) =>
            {
                // The last category page is _categoryCounts - 1; with 12 entries and 11 per page
                // that is page 1, so Next does nothing there.
                if (_categoryIndex == _categoryCounts - 1)
                {
                    return;
                }
                _categoryIndex++;
                FillCategory(category, spflList, "0", spflList.Skip(_categoryIndex * _categorySize).Take(_categorySize).ToList());
            };

            #endregion
            #region 商品翻页

            pagePrevious.Click += (o, e) =>
            {
                if (_bodyIndex < 1)
                {
                    return;
                }
                _bodyIndex--;
                FillBody(body, bodyList, bodyList.Skip(_bodyIndex * _bodySize).Take(_bodySize).ToList());
            };
            pageNext.Click += (o, e) =>
            {
                // Besides stopping at the last product page, this also refuses to page when
                // _bodyCounts is 0, since 0 - 1 would never equal the index.
                if (_bodyIndex == _bodyCounts - 1 || _bodyCounts == 0)
                {
                    return;
                }
                _bodyIndex++;
                FillBody(body, bodyList, bodyList.Skip(_bodyIndex * _bodySize).Take(_bodySize).ToList());
            };

            #endregion
        }

        /// <summary>
        /// 关闭页面
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// searchTips is drawn over the text box as a placeholder, so a click on it must pass focus
        /// on to searchText.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchTips))
            {
                searchText.Focus();
            }
        }
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(searchText))
            {
                // The placeholder shows only while the box is empty, so clearing through btnClean
                // brings it back through this same handler.
                searchTips.Visible = searchText.Text.Length < 1;
            }
        }
        private void btnClean_Click(object sender, EventArgs e)
        {
            searchText.Text = string.Empty;
        }

        /// <summary>
        /// The Build calls must run first, because they set _categorySize and _bodySize; while
        /// _categorySize is still 0 the page-count division below fails.
        /// </summary>
        private void FrmSelectDishes_Load(object sender, EventArgs e)
        {
            BuildCategory(category);
            BuildBody(body);

            // Only root categories (id_father "0") are listed, ordered by sort_id; the synthetic
            // "全部" entry with id "0" goes in front so it becomes the first row of page 0.
            List<Tb_Spfl> fatherSpfl = new BLL.Tb_SpflBLL().GetList().Where(a => a.id_father == "0").OrderBy(t => t.sort_id).ToList();
            fatherSpfl.Insert(0, new Tb_Spfl() { mc = "全部", sort_id = 0, id = "0" });
            spflList = fatherSpfl;
            _categoryIndex = 0;
            // This is ceiling division: 12 entries at 11 per page gives (12 + 10) / 11 = 2 pages.
            _categoryCounts = (spflList.Count + _categorySize - 1) / _categorySize;
            // FillCategory highlights the first row it fills, so "全部" starts selected and _id_spfl
            // starts as "0".
            FillCategory(category, spflList, "0");

            BindData();
        }

        private void BindData()
        {
        }

        /// <summary>
        /// 快捷键操作
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter starts a search only when the search box has focus. Both keys still go on to
            // base.ProcessCmdKey, so the default key handling also runs.
            if (keyData == Keys.Return)
            {
                //搜索
                if (this.searchText.Focused)
                {
                    btnSearch_Click(null, null);
                }
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 绘制类别列表
        /// </summary>
        /// <param name="category"></param>
        private void BuildCategory(FlowLayoutPanel category)
        {
            // Rows are built once per form instance; a second call returns at once, which keeps
            // the row count and _categorySize fixed.
            if (category.Controls.Count > 0)
            {
                return;//自定义控件无法重绘[构造函数中调用dispose]
            }

            category.Controls.Clear();
            const int Height_Head = 44;
            const int Height_Content = 43;
            // One row is 44 px high. The header takes one row and one more row is held back, so a
            // height of 574 gives 574 / 44 = 13, minus 2, which is 11 category rows.
            _categorySize = category.Height / Height_Head - 2;
            int Width = category.Width;

            #region [表头-类别列表]

            FlowLayoutPanel head = new FlowLayoutPanel()
            {
                Name = "head",
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 0),
                Padding = new Padding(0),
                Size = new Size(Width, Height_Head)
            };
            Label head01 = new Label()
            {
                Margin = new Padding(1),
                BackColor = Color.FromArgb(242, 242, 242),
                Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size(Width - 2, Height_Content - 1),
                Text = "商品分类",
                TextAlign = ContentAlignment.MiddleCenter,
            };
            head.Controls.Add(head01);
            category.Controls.Add(head);

            #endregion
            #region [内容-类别列表]

            // Each row is a hidden panel holding one label named "spfl"; FillCategory finds that
            // label by name, writes into it and shows the panel.
            for (int i = 1; i <= _categorySize; i++)
            {
                FlowLayoutPanel content = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 0),
                    Size = new Size(Width, Height_Head),
                    Visible = false
                };
                Label spfl = new Label()//类别
                {
                    Name = "spfl",
                    Margin = new Padding(1, 0, 1, 1),
                    Padding = new Padding(0, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(Width - 2, Height_Content),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                content.Controls.Add(spfl);
                category.Controls.Add(content);

                // The same handler serves every row label, and the selected category id is read
                // back from the label's Tag.
                spfl.Click += Category_Click;
            }

            #endregion
        }
        /// <summary>
        /// 切换类别
        /// </summary>
        private void Category_Click(object sender, EventArgs e)
        {
            // The selected label is recognised by its white ForeColor, so that colour acts as the
            // selection marker; unselected rows and the header use grey text.
            Label oldCategory = category.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == Color.White);
            if (oldCategory != null)
            {
                oldCategory.BackColor = Color.White;
                oldCategory.ForeColor = Color.FromArgb(67, 67, 67);
            }
            if (sender is Label label)
            {
                label.BackColor = Color.FromArgb(85, 155, 225);
                label.ForeColor = Color.White;
                // Concatenating with "" turns the Tag into a string, and a null Tag becomes an
                // empty string.
                _id_spfl = label.Tag + "";
                BindData();
            }
        }
        /// <summary>
        /// 填充类别数据
        /// </summary>
        /// <param name="container"></param>
        /// <param name="list"></param>
        /// <param name="filterlist"></param>
        private void FillCategory(FlowLayoutPanel container, List<Tb_Spfl> list, string parentID, List<Tb_Spfl> filterlist = null)
        {
            List<Tb_Spfl> dataList = list ?? new List<Tb_Spfl>();
            if (filterlist != null)
            {
                dataList = filterlist;
            }

            // Controls[0] is the header panel, so data row i is written to Controls[i + 1], and
            // the loop runs one time fewer than the child count.
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Tb_Spfl item = null;
                if (dataList.Count > i)
                {
                    item = dataList[i];
                }
                Control control = container.Controls[i + 1];//表头+内容
                if (item == null)
                {
                    control.Visible = false;
                    continue;
                }
                control.Visible = true;

                Control itemspfl = control.Controls.Find("spfl", true).FirstOrDefault();
                if (itemspfl != null)
                {
                    itemspfl.Text = item.mc;
                    itemspfl.Tag = item.id;
                }

                // Whenever a page is filled, its first category is highlighted and becomes the
                // current one, so paging also moves the selection.
                if (i == 0)
                {
                    Label oldCategory = category.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == Color.White);
                    if (oldCategory != null)
                    {
                        oldCategory.BackColor = Color.White;
                        oldCategory.ForeColor = Color.FromArgb(67, 67, 67);
                    }
                    itemspfl.BackColor = Color.FromArgb(85, 155, 225);
                    itemspfl.ForeColor = Color.White;
                    _id_spfl = itemspfl.Tag + "";
                    BindData();
                }
            }
        }

        /// <summary>
        /// 绘制商品列表
        /// </summary>
        /// <param name="body"></param>
        private void BuildBody(FlowLayoutPanel body)
        {
            if (body.Controls.Count > 0)
            {
                return;//自定义控件无法重绘[构造函数中调用dispose]
            }

            body.Controls.Clear();
            const int Height_Head = 44;
            const int Height_Content = 43;
            // A single row is kept back for the header: a height of 567 gives 567 / 44 = 12, minus
            // 1, which is 11 product rows.
            _bodySize = body.Height / Height_Head - 1;
            int Width = body.Width;

            // Item1 is the header text and Item2 the Name given to each cell label; FillBody and
            // HeadCheck_Click look cells up by these names, so the two must stay in step.
            Tuple<string, string>[] items = new Tuple<string, string>[]
            {
                Tuple.Create("","flag_check"),   //复选框
                Tuple.Create("编码","body01"),   //编码
                Tuple.Create("商品名称","body02"),//名称
                Tuple.Create("单位","body03"),//单位
                Tuple.Create("规格","body04"),//规格
                Tuple.Create("销售价","body05"),//零售价
                Tuple.Create("会员价","body06"),//会员价
            };

            #region [表头-商品列表]

            FlowLayoutPanel head = new FlowLayoutPanel()
            {
                Name = "head",
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(Width, Height_Head)
            };
            foreach (var item in items)
            {
                Label head01 = new Label()
                {//表头-summary
                    Margin = new Padding(1, 1, 0, 1),
                    BackColor = Color.FromArgb(242, 242, 242),
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size(88, Height_Content - 1),
                    Text = item.Item1,
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                // Header widths match the row cells: 50 + 160 + 224 + 66 + 66 + 88 + 88 = 742 px,
                // plus seven 1 px left margins, gives 749, which fits the 750 px body.
                if (item.Item2 == "flag_check")
                {
                    head01.Width = 50;
                    head01.Image = Properties.Resources.check_off;
                    // The header check label keeps its on/off state as a bool in Tag, which is
                    // what HeadCheck_Click reads and flips.
                    head01.Tag = false;

                    head01.Click += HeadCheck_Click;//表头-复选操作
                }
                else if (item.Item2 == "body01")
                {
                    head01.Width = 160;
                }
                else if (item.Item2 == "body02")
                {
                    head01.Width = 224;
                }
                else if (item.Item2 == "body03" || item.Item2 == "body04")
                {
                    head01.Width = 66;
                }
                head.Controls.Add(head01);
            }
            body.Controls.Add(head);

            #endregion
            #region [内容-商品列表]

            for (int i = 1; i <= _bodySize; i++)
            {
                FlowLayoutPanel content = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(Width, Height_Head),
                    Visible = false
                };
                foreach (var item in items)
                {
                    Label Item = new Label()//表格
                    {
                        Name = item.Item2,
                        Margin = new Padding(1, 0, 0, 1),
                        Padding = new Padding(0, 10, 0, 10),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Size = new Size(88, Height_Content),
                        AutoEllipsis = true,
                        TextAlign = ContentAlignment.MiddleLeft,
                    };
                    // The row check label starts unchecked with a bool Tag, so the cast in
                    // RowCheck_Click is always to bool; FillBody resets the Tag on every refill.
                    if (item.Item2 == "flag_check")
                    {
                        Item.Width = 50;
                        Item.Image = Properties.Resources.check_off;
                        Item.Tag = false;
                        Item.Name = item.Item2;

                        Item.Click += RowCheck_Click;//按行复选操作
                    }
                    else if (item.Item2 == "body01")
                    {
                        Item.Width = 160;
                    }
                    else if (item.Item2 == "body02")
                    {
                        Item.Width = 224;
                    }
                    else if (item.Item2 == "body03" || item.Item2 == "body04")
                    {
                        Item.Width = 66;
                    }
                    else
                    {
                        // The price columns (body05, body06) keep the default 88 px width and are
                        // the only right-aligned cells.
                        Item.TextAlign = ContentAlignment.MiddleRight;
                    }
                    content.Controls.Add(Item);
                }
                body.Controls.Add(content);
            }

            #endregion
        }

        /// <summary>
        /// 按行复选操作
        /// </summary>
        private void RowCheck_Click(object sender, EventArgs e)
        {
            // label.Parent is the row panel, whose Tag FillBody sets to that row's Tb_Shopsp, so
            // the product travels with the row that shows it.
            if (sender is Label label)
            {
                if ((bool)label.Tag == false)
                {
                    label.Image = Properties.Resources.check_on;
                    label.Tag = true;
                    checkList.Add((Tb_Shopsp)label.Parent.Tag);
                }
                else
                {
                    label.Image = Properties.Resources.check_off;
                    label.Tag = false;
                    // Remove takes away only the first matching entry, so a product that was added
                    // twice through the header check can stay in the list once.
                    checkList.Remove((Tb_Shopsp)label.Parent.Tag);
                }
            }
        }

        /// <summary>
        /// 表头复选操作
        /// </summary>
        private void HeadCheck_Click(object sender, EventArgs e)
        {
            if (sender is Label label)
            {
                if ((bool)label.Tag == false)
                {
                    label.Image = Properties.Resources.check_on;
                    label.Tag = true;
                }
                else
                {
                    label.Image = Properties.Resources.check_off;
                    label.Tag = false;
                }
                // Only visible rows change, that is the rows filled on the current page; rows on
                // other pages keep their state in checkList alone.
                IEnumerable<Control> list = body.Controls.Find("flag_check", true).Where(t => t.Visible == true);
                foreach (var item in list)
                {
                    if (item is Label label2)
                    {
                        label2.Image = label.Image;
                        label2.Tag = label.Tag;
                        if ((bool)label2.Tag)
                        {
                            // Each visible row is added again even if it was already ticked, which
                            // can create duplicates; the unchecking branch uses RemoveAll so every
                            // copy goes.
                            checkList.Add((Tb_Shopsp)label2.Parent.Tag);
                        }
                        else
                        {
                            checkList.RemoveAll(t => Equals(t, label2.Parent.Tag));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 填充内容
        /// </summary>
        /// <param name="container"></param>
        /// <param name="list"></param>
        private void FillBody(FlowLayoutPanel container, List<Tb_Shopsp> list, List<Tb_Shopsp> filterlist = null)
        {
            List<Tb_Shopsp> dataList = list ?? new List<Tb_Shopsp>();
            if (filterlist != null)
            {
                dataList = filterlist;
            }

            // This uses the same header-offset mapping as FillCategory: data item i goes to
            // Controls[i + 1], and rows past the end of the data are hidden.
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Tb_Shopsp item = null;
                if (dataList.Count > i)
                {
                    item = dataList[i];
                }
                Control control = container.Controls[i + 1];//表头+内容
                if (item == null)
                {
                    control.Visible = false;
                    continue;
                }
                control.Visible = true;

                Control body01 = control.Controls.Find("body01", true).FirstOrDefault();
                if (body01 != null)
                {
                    body01.Text = item.bm;
                    // The product object is stored on the row panel (the parent of body01), where
                    // both check handlers read it back.
                    body01.Parent.Tag = item;
                }
                Control body02 = control.Controls.Find("body02", true).FirstOrDefault();
                if (body02 != null)
                {
                    body02.Text = item.mc;
                }
                Control body03 = control.Controls.Find("body03", true).FirstOrDefault();
                if (body03 != null)
                {
                    body03.Text = item.dw;
                }
                Control body04 = control.Controls.Find("body04", true).FirstOrDefault();
                if (body04 != null)
                {
                    body04.Text = item.gg;
                }
                Control body05 = control.Controls.Find("body05", true).FirstOrDefault();
                if (body05 != null)
                {
                    body05.Text = item.dj_ls.Digit(2) + "";
                }
                Control body06 = control.Controls.Find("body06", true).FirstOrDefault();
                if (body06 != null)
                {
                    body06.Text = item.dj_hy.Digit(2) + "";
                }
                Control flag_check = control.Controls.Find("flag_check", true).FirstOrDefault();
                if (flag_check != null && flag_check is Label label)
                {
                    label.Image = Properties.Resources.check_off;
                    label.Tag = false;
                    // The check image is restored from checkList by product id, so ticks survive
                    // paging. The label's Tag follows the image.
                    if (checkList.FirstOrDefault(t => t.id == item.id) != null)
                    {
                        label.Image = Properties.Resources.check_on;
                        label.Tag = true;
                    }
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Confirming with nothing ticked shows a modal notice and keeps the dialog open.
            if (checkList == null || checkList.Count <= 0)
            {
                using (Messages frm = new Messages("请选择商品"))
                {
                    frm.ShowDialog(this);
                }
                return;
            }
            // Distinct removes the repeated references that header checks may have added before
            // the list is passed on; the subscribers then receive it and the form closes.
            checkList = checkList.Distinct().ToList();
            TransfEvent(checkList);
            Close();
        }
    }
}
