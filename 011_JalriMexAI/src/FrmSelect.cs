/*
 * Shows a paged grid of goods filtered by the keyword in M205, with an on-screen keypad that types
 * into the search box through SendKeys. BindData makes sure the 20 cells exist (Build), asks
 * SPBLL.GetPage for the current page, updates the pager text, and hands the list to Fill, which
 * writes each model into a cell and hides unused cells. A mouse press on a cell's text records the
 * barcode in _list, saves a NotStudyModel through SPBLL.AddNotStudy and raises TransfEvent with
 * the model. Keyword edits and the Enter key reset _pageindex to the first page before querying.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Data.Common;
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// 商品选择
    /// </summary>
    public partial class FrmSelect : FrmBase
    {
        public delegate void TransfDelegate(GoodsModel model);
        /// <summary>
        /// Raised from Goods_MouseDown with the goods model the user picked, after it has been
        /// saved as a NotStudy record.
        /// </summary>
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// 当前页
        /// </summary>
        private int _pageindex;

        /// <summary>
        /// 页总数
        /// </summary>
        private int _pagecount = 1;

        /// <summary>
        /// 每页数量
        /// </summary>
        private int _pagesize;

        /// <summary>
        /// Service used both for the paged goods query and for reading and writing NotStudy
        /// records.
        /// </summary>
        public ISPBLL SPBLL = new SPBLL();

        /// <summary>
        /// When this is 1, Goods_MouseDown refuses a barcode that SPBLL.GetNotStudy reports as
        /// already present.
        /// </summary>
        public int type;//类型

        /// <summary>
        /// Barcodes picked while this form is open; Fill paints cells whose barcode appears here
        /// red. Entries added by Goods_MouseDown carry only the barcode.
        /// </summary>
        public List<GoodsModel> _list; 

        #region 窗体
       
        public FrmSelect()
        {
            InitializeComponent();

            MoveControl(new Control[] { this.lblTitle });

            
            // Every child of M204 is a keypad label (digits, "." and 删除), so each one forwards its
            // press as a keystroke.
            foreach (Control key in M204.Controls)
            {
                key.MouseDown += new MouseEventHandler(Keys_MouseDown);
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 关键字查询
        /// </summary>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(M205))
            {
                // A new keyword changes the result set, so paging restarts at the first page.
                _pageindex = 0;
                this.BindData();
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        private void BtnClean_Click(object sender, EventArgs e)
        {
            M205.Text = string.Empty;
        }

        /// <summary>
        /// 键盘事件转换
        /// </summary>
        private void Keys_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender.Equals(M2040C))
            {
                // The 删除 label sends a backspace instead of its own text.
                SendKeys.Send("{BACKSPACE}");
            }
            else
            {
                // Braces make SendKeys send the label text literally, e.g. "7" becomes "{7}" and
                // "." becomes "{.}". The keystroke goes to the control that has focus.
                SendKeys.Send("{" + ((Label)sender).Text + "}");
            }
        }

        /// <summary>
        /// 功能按键事件
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Enter re-runs the query from the first page. The key is still passed to the base
                // class afterwards.
                _pageindex = 0;
                this.BindData();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void FrmItemSearch_Load(object sender, EventArgs e)
        {
            // Page index is zero-based, so pressing previous on page 0 does nothing.
            this.btnPrevious.Click += (_o, _e) => { if (_pageindex < 1) { return; } _pageindex--; this.BindData(); };
            // The last page index is _pagecount - 1; with 2 pages, next only moves from 0 to 1.
            this.btnNext.Click += (_o, _e) => { if (_pageindex >= _pagecount - 1) { return; } _pageindex++; this.BindData(); };

            BindData();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

       

        #region 加载明细格子
        /// <summary>
        /// 构建科目矩形
        /// </summary>
        public int Build(FlowLayoutPanel container)
        {
            // The cells are built only once; later calls just report the existing cell count,
            // which BindData uses as the page size.
            if (container.Controls.Count > 0)
            {
                return (container.Controls.Count);
            }

            var wid = container.Width;
            var hei = container.Height;
            var col = 5;
            var row = 4;
            var pad = 2;
            var count = col * row;
            // Worked with the designer size 684x475: wname = 684 - 6*2 = 672, so wmod = 134 and
            // wwmod = 2. hname = 475 - 5*2 = 465, so hmod = 116 and hhmod = 1.
            var wname = wid - ((col + 1) * pad);
            var hname = hei - ((row + 1) * pad);
            var wmod = wname / col;
            var wwmod = wname % col;

            var hmod = hname / row;
            var hhmod = hname % row;

            // pnum = 20 / 4 = 5 cells per row, and last = 15 is the index after which cells lie in
            // the bottom row.
            var pnum = count / row;
            var last = count - col;

            for (int i = 1; i <= count; i++)
            {
                var panel = new System.Windows.Forms.Panel()
                {
                    Name = "content",
                    Margin = new System.Windows.Forms.Padding(pad, pad, 0, 0),
                    Padding = new System.Windows.Forms.Padding(0),
                    Height = hmod,
                    Width = wmod,
                    BackColor = Color.FromArgb(220, 220, 220),
                };

                foreach (int p in Enumerable.Range(1, row))
                {
                    // Cells 5, 10, 15 and 20 end a row and absorb the width remainder, e.g. 134 +
                    // 2 = 136.
                    if (i == p * pnum)
                    {
                        panel.Width = panel.Width + wwmod;
                        break;
                    }
                }

                // Cells 16 to 20 form the bottom row and absorb the height remainder, e.g. 116 + 1
                // = 117.
                if (i > last)
                {
                    panel.Height = panel.Height + hhmod;
                }

                // The white inner panel is inset by 1 pixel on each side, so the grey outer panel
                // shows as a border. Fill swaps that grey for red to mark picked goods.
                var ctl = new System.Windows.Forms.Panel()
                {

                    Name = "ctl",
                    Margin = new System.Windows.Forms.Padding(0),
                    Padding = new System.Windows.Forms.Padding(0),
                    Height = panel.Height - 2,
                    Width = panel.Width - 2,
                    BackColor = Color.White,
                    Location = new System.Drawing.Point(1, 1)
                };

                var lbname = new Label()
                {
                    Name = "ctl1",
                    Dock = DockStyle.Bottom,
                    AutoEllipsis = true,
                    Padding = new System.Windows.Forms.Padding(0),
                    ForeColor = ColorTranslator.FromHtml("#333333"),
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    BackColor = Color.Transparent,
                    Height = Convert.ToInt32(ctl.Height * 0.3)
                };

                var label1 = new Label()
                {
                    Name = "ctl2",
                    Dock = DockStyle.Fill,
                    AutoEllipsis = true,
                    Padding = new System.Windows.Forms.Padding(0),
                    ForeColor = ColorTranslator.FromHtml("#333333"),
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    BackColor = Color.Transparent
                };

                var lbprice = new Label()
                {
                    Name = "ctl3",
                    Dock = DockStyle.Bottom,
                    AutoEllipsis = true,
                    Padding = new System.Windows.Forms.Padding(0),
                    ForeColor = ColorTranslator.FromHtml("#333333"),
                    TextAlign = System.Drawing.ContentAlignment.TopCenter,
                    Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    BackColor = Color.Transparent,
                    Height = Convert.ToInt32(ctl.Height * 0.3)
                };

                // Docking follows the add order: the price label (added last) docks at the very
                // bottom, the barcode label sits above it, and the name label fills the rest.
                ctl.Controls.Add(label1);
                ctl.Controls.Add(lbname);
                ctl.Controls.Add(lbprice);
                panel.Controls.Add(ctl);
                container.Controls.Add(panel);
            }

            return count;
        }

        /// <summary>
        /// 填充科目矩形
        /// </summary>
        private void Fill(List<GoodsModel> listFilter)
        {

            // Cell i shows listFilter[i]; cells past the end of the list are hidden, e.g. 7
            // results leave cells 7 to 19 invisible.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                GoodsModel model = null;
                if (listFilter.Count > i)
                {
                    model = listFilter[i];
                }

                var ctl = container.Controls[i];

                if (model == null)
                {
                    ctl.Visible = false;
                }
                else
                {
                    ctl.Visible = true;
                    // Goods_MouseDown reads this model back through the Tag of the clicked label's
                    // grandparent.
                    ctl.Tag = model;

                    Control ctl1 = ctl.Controls.Find("ctl1", true).FirstOrDefault();
                    Control ctl2 = ctl.Controls.Find("ctl2", true).FirstOrDefault();
                    Control ctl3 = ctl.Controls.Find("ctl3", true).FirstOrDefault();
                    ctl1.Text = model.barcode==null?"":model.barcode;
                    ctl2.Text = model.mc==null?"":model.mc;
                    // Price text is the dj value after Digit(2), followed by 元/ and the unit, e.g.
                    // "…元/个".
                    ctl3.Text = string.Format("{0}元/{1}", model.dj.Digit(2),model.dw);
                    // Cells are reused across pages, so the colour is reset before the red check.
                    ctl.BackColor = Color.FromArgb(220, 220, 220);
                    if (_list != null && _list.FirstOrDefault(t => t.barcode == model.barcode)!=null)
                    {
                        ctl.BackColor = Color.Red;
                    }

                    // ctl's only child is the white inner panel; its labels are the controls that
                    // receive the mouse press.
                    foreach (Panel item in ctl.Controls)
                    {
                        foreach (Control c in item.Controls)
                        {
                            // Removing before adding keeps exactly one handler per label, even
                            // though Fill runs on every page change.
                            c.MouseDown -= new MouseEventHandler(Goods_MouseDown);
                            c.MouseDown += new MouseEventHandler(Goods_MouseDown);
                        }
                    }
                }
            }
        }
        #endregion

        #region 页面绑定
        /// <summary>
        /// 科目绑定
        /// </summary>
        private void BindData()
        {
            // Build is called on every bind so that the grid exists before the first query, and
            // the page size equals the 20 cells.
            _pagesize = this.Build(container);

            Hashtable p = new Hashtable();

            p.Add("keyword", M205.Text.Trim());

            PageParameters pp = new PageParameters() { PageIndex = _pageindex, PageSize = _pagesize };

            PageNavigate PageData = this.SPBLL.GetPage(pp, p);
            // On a failed query the grid and pager keep showing the previous page.
            if (!PageData.Success)
            {
                return;
            }

            _pagecount = PageData.PageCount;
            var list = PageData.Data as List<GoodsModel>;

            // E.g. TotalCount 45, _pageindex 1 and _pagecount 3 give "共45条 2/3页".
            lblPager.Text = string.Format("共{0}条 {1}/{2}页", PageData.TotalCount, _pageindex + 1, _pagecount);

            this.Fill(list);

        }
        #endregion

        #region 科目选择
        /// <summary>
        /// 科目明细控件 点击事件
        /// </summary>
        private void Goods_MouseDown(object sender, MouseEventArgs e)
        {
            var ctl = sender as Control;
            // The sender is a label inside the inner panel, so Parent.Parent is the outer cell
            // that holds the model in its Tag.
            if (ctl != null && ctl.Parent.Parent != null)
            {
                var model = ctl.Parent.Parent.Tag as GoodsModel;

                if (model != null)
                {
                    // The cell turns red before the duplicate check, so it is also marked when the
                    // pick is refused.
                    ctl.Parent.Parent.BackColor = Color.Red;

                    if (type == 1 && SPBLL.GetNotStudy(model.barcode))
                    {
                        using (Messages dialog = new Messages("已添加过此商品", true, true))
                        {
                            dialog.ShowDialog(this);
                        }
                        return;
                    }

                    if (_list == null)
                    {
                        _list = new List<GoodsModel>();
                    }
                    // Recording the barcode makes Fill keep this cell red when the page is shown
                    // again.
                    _list.Add(new GoodsModel() { barcode = model.barcode });

                    // Saved with flag_type 1, and this is the record that the type 1 duplicate
                    // check above looks for.
                    SPBLL.AddNotStudy(new NotStudyModel()
                    {
                        id = model.id,
                        barcode = model.barcode,
                        dj=model.dj,
                        dw=model.dw,
                        flag_type=1,
                        mc=model.mc,
                        picname=model.picname
                    });

                    TransfEvent(model);
                }
            }
        }

        /// <summary>
        /// 科目明细控件 点击事件
        /// </summary>
        private void Goods_MouseUp(object sender, MouseEventArgs e)
        {
            var ctl = sender as Control;
            if (ctl != null && ctl.Parent.Parent != null)
            {
                ctl.Parent.Parent.BackColor = Color.FromArgb(220, 220, 220);
            }
        }
        #endregion
    }
}
