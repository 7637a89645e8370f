/*
 * Shows a paged picker of scale types built from an enum's descriptions, with three codes left
 * out, filtered by a keyword, numbered and cut into pages of eight. Loading the form, the search
 * button or Enter calls Build from page 0. The previous and next buttons step _pageindex and call
 * Build. Build awaits GetList on a worker thread; GetList also refreshes the shared page counters,
 * which Build then reads to grey out the paging buttons. Confirm hands the selected row to
 * TransfEvent subscribers and closes.
 */
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public partial class FrmScaleSelect : FrmBase
    {
        /// <summary>
        /// 每页显示数量
        /// </summary>
        private int _pagesize = 8;

        /// <summary>
        /// Total filtered items, page count and zero-based current page. GetList writes them; Build
        /// and the paging handlers read them.
        /// </summary>
        private int _pagetotal, _pagecount, _pageindex;

        private Color bg_off = Color.Gainsboro;
        private Color bg_on = Color.FromArgb(52, 152, 219);

        /// <summary>
        /// Raised with the chosen product just before the dialog closes.
        /// </summary>
        public event TransfDelegate TransfEvent;
        public delegate void TransfDelegate(Product model);

        public FrmScaleSelect()
        {
            InitializeComponent();
            MoveControl(PNLHead);
        }

        /// <summary>
        /// 处理回车事件
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere in the form runs a search from the first page, and the key still goes
            // on to the base handling.
            if (keyData == Keys.Return)
            {
                Search_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void Search_Click(object sender, EventArgs e)
        {
            // A new keyword can give fewer pages, so paging restarts at the first page.
            _pageindex = 0;
            Build();
        }

        private void FrmScaleSelect_Load(object sender, EventArgs e)
        {
            Build();
        }

        /// <summary>
        /// 呈现表格
        /// </summary>
        private async void Build(bool reset = true)
        {
            List<Product> products = await GetList(_pageindex, _pagesize);
            bodyPanel1.Fill(products, false, null, null, null);
            if (_pageindex == 0)
            {
                btnPrevious._BackColor = bg_off;
            }
            else
            {
                btnPrevious._BackColor = bg_on;
            }
            // With no matches _pagecount is 0, so the first test compares 0 with -1 and fails; the
            // second test keeps Next greyed.
            if (_pageindex == _pagecount - 1 || _pagecount == 0)
            {
                btnNext._BackColor = bg_off;
            }
            else
            {
                btnNext._BackColor = bg_on;
            }
            lblCountTotal.Text = $"共{_pagetotal}条";
        }

        /// <summary>
        /// 获取页数据列表
        /// </summary>
        /// <param name="_pageindex"></param>
        /// <param name="_pagesize"></param>
        /// <returns></returns>
        private async Task<List<Product>> GetList(int _pageindex, int _pagesize)
        {
            // The text box is read here on the UI thread, before the work moves to the thread
            // pool.
            string keyword = txtKeyword.Value.Trim();
            return await Task.Run(() =>
            {
                List<Product> products = new List<Product>();
                // Each description pair becomes a product whose Name is the Key and whose Code is
                // the Value.
                foreach (var d in ReflectUtil.GetEnumDescriptionList<ScaleType>())
                {
                    if (d.Value.Equals("CYVIBEX"))
                    {
                        continue;
                    }

                    if (d.Value.Equals("Database"))
                    {
                        continue;
                    }

                    if (d.Value.Equals("Excel"))
                    {
                        continue;
                    }

                    products.Add(new Product { Code = d.Value.ToString(), Name = d.Key });
                }

                // Names match case-sensitively and codes case-insensitively. An empty keyword
                // matches every item.
                var filter = products.Where(t => t.Name.Contains(keyword) || t.Code.ToUpper().Contains(keyword.ToUpper()));

                // Numbering runs across the whole filtered list, so the second page starts at 9.
                int xh = 0;
                foreach (Product model in filter)
                {
                    model.Xh = ++xh;
                }

                _pagetotal = filter.Count();
                // Rounds up: 17 items at 8 per page give (17 + 7) / 8 = 3 pages.
                _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;
                return filter.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
            });
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Previous_Click(object sender, EventArgs e)
        {
            if (_pageindex < 1)
            {
                return;
            }

            btnNext._BackColor = btnPrevious._BackColor = bg_on;

            _pageindex--;
            Build(false);
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Next_Click(object sender, EventArgs e)
        {
            // Also returns when there are no results, since 0 >= -1.
            if (_pageindex >= _pagecount - 1)
            {
                return;
            }

            btnNext._BackColor = btnPrevious._BackColor = bg_on;

            _pageindex++;
            Build(false);
        }

        private void Confirm_Click(object sender, EventArgs e)
        {
            if (bodyPanel1.DataGridView.SelectedRows.Count == 0)
            {
                return;
            }
            // Assumes the grid rows are bound to the Product objects passed to Fill.
            Product model = (Product)bodyPanel1.DataGridView.SelectedRows[0].DataBoundItem;
            TransfEvent?.Invoke(model);
            Close();
        }
    }
}
