/*
 * An item picker dialog: on load it fills a page-size dropdown (restoring the saved size from the
 * ini), a supplier dropdown and a category tree, then queries the first page of items. Keyword,
 * category, supplier and page size are kept in fields, and BindSPS sends them together to
 * GetItemData on each search, page move, Enter key, size change or tree selection. Grid clicks
 * keep the running selection in _list, and BindFill re-marks rows from it, so checks carry across
 * pages and searches. Confirm hands _list to ReutrnModel subscribers and closes the form, or shows
 * a message if nothing is chosen.
 */
using JalriMex.CcTool.BLL;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public partial class FrmItemSelect : FrmBase
    {
        public ITb_ShopspBLL Tb_ShopspBLL = new Tb_ShopspBLL();
        public ITb_GysBLL Tb_GysBLL = new Tb_GysBLL();

        #region 属性
        /// <summary>
        /// 当前页数
        /// </summary>
        private int page = 0;
        /// <summary>
        /// 每页数量
        /// </summary>
        private int _pagesize = 10;
        /// <summary>
        /// 查询页数
        /// </summary>
        private int _pageindex = 0;
        /// <summary>
        /// 总页数
        /// </summary>
        private int _pagecount = 0;
        /// <summary>
        /// 总数量
        /// </summary>
        private int _pagetotal = 0;

        /// <summary>
        /// 商品类别
        /// </summary>
        private string _id_spfl = "-1";
        /// <summary>
        /// 供应商ID
        /// </summary>
        private string _id_gsjg = string.Empty;

        /// <summary>
        /// Running selection across pages and queries; only DataGridView_CellClick changes it, and
        /// BtnConfirm_Click hands it out.
        /// </summary>
        private List<Tb_Shopsp> _list = new List<Tb_Shopsp>();

        #endregion

        #region 自定义函数
        /// <summary>
        /// 初始化数据
        /// </summary>
        public FrmItemSelect()
        {
            InitializeComponent();

            // Every cell click re-syncs the selection from the bound page.
            UI0301.DataGridView.CellClick += DataGridView_CellClick;

            UI0301.DataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            UI0301.DataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            UI0301.DataGridView.DefaultCellStyle = new DataGridViewCellStyle { SelectionBackColor = Color.FromArgb(245, 245, 245), SelectionForeColor = Color.FromArgb(51, 51, 51) };
        }

        private void FrmItemSelect_Load(object sender, EventArgs e)
        {
            UI0301.Fill(new List<Tb_Shopsp>(), false);
            UI0301.Fill(new List<Tb_Shopsp>(), false);

            var items = new Dictionary<string, object>
            {
                {"每页50条", 50},
                {"每页100条", 100},
                {"每页500条", 500},
                {"每页1000条", 1000},
                { "每页4000条", 4000}
            };
            comboBoxEx1.Items = items;

            // A missing or non-numeric stored value makes TryParse set _pagesize to 0, so the
            // check below falls back to the first option, 50; the field's initial 10 is
            // overwritten either way.
            int.TryParse(ini.GetValue("Remember", "PageSize"), out _pagesize);
            if (_pagesize <= 0)
            {
                _pagesize = (int)items.First().Value;
            }
            comboBoxEx1.Value = _pagesize;

            BindGys();
            BindSPFL();
            BindSPS();
        }

        private void ComboBoxEx1_TextValueChanged(object sender, EventArgs e)
        {
            // A new page size starts again from the first page, and the size is saved so the next
            // load restores it through the lookup above.
            _pageindex = 0;
            page = 0;
            int.TryParse(comboBoxEx1.Value.ToString(), out _pagesize);
            ini.SetValue("Remember", "PageSize", _pagesize.ToString());

            BindSPS();
        }

        private void BindGys()
        {
            var suppliers = Tb_GysBLL.GetList(null);

            var items = new Dictionary<string, object>();
            // "全部" maps to an empty id, the same as _id_gsjg's initial value, so choosing it
            // clears the supplier filter; when two suppliers share a name only the first one's id
            // is kept.
            items.Add("全部", "");
            foreach (var item in suppliers)
            {
                if (!items.ContainsKey(item.mc))
                {
                    items.Add(item.mc, item.id);
                }
            }
            txtShop.Items = items;
        }

        private async void BindSPFL()
        {
            MaskPanel mask = new MaskPanel(this);
            // Categories load off the UI thread while the mask covers the form; after the await,
            // execution is back on the UI thread where the tree is built.
            var result = await Task.Run(() =>
            {
                return Tb_ShopspBLL.GetCategoryData(null);
            });
            mask.Dispose();

            // If Data is not a category list the tree stays empty and no selection handler is
            // attached.
            if (!(result.Data is List<Tb_Spfl> list)) return;

            BuildSPFL(list, treeView1);
            // The root node has an empty Name, so selecting "全部" sends an empty id_spfl rather
            // than the initial "-1".
            treeView1.AfterSelect += (_o, _e) =>
            {
                _pageindex = 0;
                page = 0;
                _id_spfl = _e.Node.Name;
                BindSPS();
            };
        }

        /// <summary>
        /// 建立商品分类
        /// </summary>
        /// <param name="list"></param>
        /// <param name="treeView"></param>
        private void BuildSPFL(List<Tb_Spfl> list, TreeView treeView)
        {
            var node = new TreeNode
            {
                Name = "",
                Text = "全部"
            };
            treeView.Nodes.Add(node);

            // Top-level categories are those whose id_parent is "0".
            BindSPFL(node, list, "0");

            treeView.ExpandAll();
            treeView.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// 生成商品分类的树型结构列表
        /// </summary>
        private void BindSPFL(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {
            // Each call attaches the children of nodeId and then recurses into each one, so
            // categories 1 (parent 0) and 5 (parent 1) become 全部 → 1 → 5.
            foreach (var item in list.FindAll(t => t.id_parent == nodeId))
            {
                var node = new TreeNode
                {
                    Name = item.id.ToString(),
                    Text = item.mc
                };
                parNode.Nodes.Add(node);

                BindSPFL(node, list, item.id);
            }
        }

        private async void BindSPS()
        {
            MaskPanel mask = new MaskPanel(this);

            Hashtable ht = new Hashtable();
            // The keyword is read here on the UI thread; the hashtable is filled inside the task
            // from the field values at that moment.
            string compoundquery = txtKeyword.Value.Trim();
            var result = await Task.Run(() =>
            {
                ht.Add("compoundquery", compoundquery);
                ht.Add("id_spfl", _id_spfl.ToString());
                ht.Add("page", page.ToString());
                ht.Add("id_gsjg", _id_gsjg);
                ht.Add("pageSize", _pagesize.ToString());
                return Tb_ShopspBLL.GetItemData(ht);
            });
            mask.Dispose();

            // A result that is not an item list leaves the grid, counters and label unchanged.
            if (!(result.Data is List<Tb_Shopsp> list)) return;

            // The total row count arrives as the first entry of Message; if it does not parse, the
            // total and page count become 0.
            int.TryParse(result.Message.FirstOrDefault(), out _pagetotal);

            // Ceiling division: total 101 with size 50 gives (101 + 49) / 50 = 3 pages; total 0
            // gives 0.
            _pagecount = (_pagetotal + _pagesize - 1) / _pagesize;

            BindFill(list);
            // The page is shown 1-based, e.g. "总数：101   1/3".
            lblPage.Text = string.Format("总数：{0}   {1}/{2}", _pagetotal, _pageindex + 1, _pagecount);
        }

        private void BindFill(List<Tb_Shopsp> list)
        {
            // Row numbers restart at 1 on every page.
            int xh = 0;
            foreach (var item in list)
            {
                xh++;
                item.xh = xh;
                item.dj_hy = item.dj_hy.Digit(2);
                item.dj_ls = item.dj_ls.Digit(2);
                // The check mark is restored from _list by id, so rows picked on other pages or
                // earlier searches show as checked again.
                item.check = _list.Exists(t => t.id == item.id);
            }
            UI0301.Fill(list, false);
        }

        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            // Already on the first page, so nothing is queried.
            if (_pageindex < 1) return;

            _pageindex--;
            page = _pageindex;
            BindSPS();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Stops on the last page and when there are no results; page mirrors _pageindex and is
            // the value sent to the query.
            if (_pageindex == _pagecount - 1 || _pagecount == 0) return;

            _pageindex++;
            page = _pageindex;
            BindSPS();
        }

        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Checked rows on the current page are added to the running selection, one entry per
            // id, so choices survive paging; unchecked rows on the current page are removed.
            if (!(UI0301.DataGridView.DataSource is SortableBindingList<Tb_Shopsp> list)) return;

            foreach (var item in list)
            {
                if (item.check && !_list.Exists(t => t.id == item.id))
                {
                    _list.Add(item);
                }
                else if (!item.check)
                {
                    _list.RemoveAll(t => t.id == item.id);
                }
            }
        }
        #endregion

        #region 自定义事件
        //定义委托和委托触发事件作为接口的暴露
        public delegate void ValueHandle(List<Tb_Shopsp> list);
        /// <summary>
        /// Subscribers receive the form's own _list instance.
        /// </summary>
        public event ValueHandle ReutrnModel;

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            // Confirming with nothing selected shows a message and keeps the form open.
            if (_list == null || _list.Count <= 0)
            {
                using (Messages msg = new Messages("请选择商品数据"))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            //弹窗返回对象  
            ReutrnModel?.Invoke(_list);
            Close();
        }

        private void TxtShop_TextValueChanged(object sender, EventArgs e)
        {
            // Changing the supplier only stores its id; the filter takes effect on the next
            // search, page move or category change.
            _id_gsjg = txtShop.Value.ToString();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            _pageindex = 0;
            page = 0;
            BindSPS();
        }

        /// <summary>
        /// Enter anywhere in the form restarts at page one and searches, and the key still goes on
        /// to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                _pageindex = 0;
                page = 0;
                BindSPS();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
