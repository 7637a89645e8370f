/*
 * Shows products in a paged grid, filtered by a category tree and a search box, lets the user tick
 * products across pages, and returns the ticked ones as full product records. On load, the grid
 * columns are built, the categories are loaded and pruned to those that lead to products, the tree
 * is filled, and the first page is bound unless the product table is very large. BindData runs the
 * count and page queries inside DoWorkAsync, then applies promotions and tick marks from
 * _listCheckSp before binding the grid. _listCheckSp is the one shared selection store: row
 * clicks, the header checkbox, search hits and the clear button all change it, and the submit
 * button turns it into _listsptj2. The current category (_id_spfl) and page (_pageIndex) persist
 * between calls, and handlers that change the filter set _pageIndex back to 1 before rebinding.
 */
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;
using BLL;
using System.Collections;

namespace UI
{
    public partial class FrmShopspList : FormBase
    {
        /// <summary>
        /// 数据源
        /// </summary>
        List<Tb_Shopsp_Query> _list = null;
        /// <summary>
        /// Rows last bound to the grid: the whole page after BindData, or only the matching rows
        /// after a search with several hits. The header checkbox reads it to know which ids to add.
        /// </summary>
        List<Tb_Shopsp_Query> list = null; //用于选择按条码输入的方式，直接将该商品添加到列表中，运用此值判断
        /// <summary>
        /// Filled only by btnConfirm_Click with the records of the ticked ids. The caller reads it
        /// after the dialog returns OK.
        /// </summary>
        public List<Tb_Shopsp_Query> _listsptj2 = null;
        /// <summary>
        /// All categories, loaded on Load and then pruned by remove. getChildList and ifChilds walk
        /// this pruned list, so removed categories are neither shown nor included in a category
        /// filter.
        /// </summary>
        List<Tb_Spfl> spflList = new List<Tb_Spfl>();
        /// <summary>
        /// Used both for the page count and for the LIMIT offset. For example, page 3 gives offset
        /// (3-1)*10 = 20, so the query ends in LIMIT 20,10.
        /// </summary>
        private int _pageSize = 10;
        /// <summary>
        /// 总页数
        /// </summary>
        private int _totalPage = 0;
        /// <summary>
        /// 当前页码
        /// </summary>
        private int _pageIndex = 1;
        /// <summary>
        /// 是否只显示称重商品
        /// </summary>
        private bool _IsOnlyShowCz = false;
        /// <summary>
        /// 是否只显示普通商品
        /// </summary>
        private bool _IsOnlyShowPt = false;
        /// <summary>
        /// 全选
        /// </summary>
        private CheckBoxEx checkBoxEx = new Utility.CheckBoxEx();

        /// <summary>
        /// Ids of every ticked product, across all pages, categories and searches. Each bind
        /// redraws tick marks from this list, so a selection survives paging. It starts as a copy
        /// of the ids the caller passed in.
        /// </summary>
        private List<string> _listCheckSp = new List<string>();
        private List<string> _listCheckSpTemp = new List<string>();

        /// <summary>
        /// 是否显示​​弃用商品;
        /// </summary>
        private bool _IsShowDelete = false;
        /// <summary>
        /// 是否显示 ​0生产商品
        /// </summary>
        private bool _IsShowDbz = false;
        /// <summary>
        /// Extra SQL conditions built once in Load from the constructor flags. Every count, page
        /// and category-id query appends them, so all views apply the same product restrictions.
        /// </summary>
        private StringBuilder _sb = new StringBuilder();
        /// <summary>
        /// 初始化时是否默认选择所有 true 选择所有 false 不选择
        /// </summary>
        public bool _Isdefaultall = false;
        /// <summary>
        /// Used for the unfiltered total in Load and for the final lookup in btnConfirm_Click.
        /// BindData creates its own instances.
        /// </summary>
        private Tb_ShopspBLL _tb_shopspbll = new Tb_ShopspBLL();
        /// <summary>
        /// 数据条数
        /// </summary>
        private int _row_count = 0;

        /// <summary>
        /// Category ids that Get_spfl_DISTINCT returns under the _sb conditions. remove keeps a
        /// category without children only if its id is in this list.
        /// </summary>
        private List<string> _Tb_Spfls = null;

        private int _categorycounts = 0;
        private int _categoryindex = 0;
        private int _categorysize = 0;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="listCheckSpTemp">之前选中的商品</param>
        /// <param name="IsOnlyShowCz">只显示称重商品</param>
        /// <param name="IsOnlyShowPt">只显示普通商品</param>
        /// <param name="IsShowDelete">是否展示弃用商品；</param>
        /// <param name="IsShowDbz">是否展示0生产商品</param>
        /// <param name="Isdefaultall">初始化时是否默认选择所有 true 选择所有 false 不选择</param>
        public FrmShopspList(List<string> listCheckSpTemp = null, bool IsOnlyShowCz = false, bool IsOnlyShowPt = false, bool IsShowDelete = true, bool IsShowDbz = true, bool Isdefaultall = false)
        {
            // Must run first: InitData and the handlers depend on the controls created here.
            InitializeComponent();
            // A null argument becomes an empty list so that the AddRange calls below need no null
            // checks.
            if (listCheckSpTemp == null)
            {
                listCheckSpTemp = new List<string>();
            }
            // The ids are copied into lists owned by the form, so ticking and unticking never
            // changes the caller's list object.
            _listCheckSp.AddRange(listCheckSpTemp);
            _listCheckSpTemp.AddRange(listCheckSpTemp);
            this._IsOnlyShowCz = IsOnlyShowCz;
            this._IsOnlyShowPt = IsOnlyShowPt;
            this._IsShowDelete = IsShowDelete;
            // IsShowDelete and IsShowDbz default to true. Without an explicit false, no deleted or
            // state filter is added in Load.
            this._IsShowDbz = IsShowDbz;
            this._Isdefaultall = Isdefaultall;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmAbnormal_Load(object sender, EventArgs e)
        {
            // Builds the grid columns before any binding. AutoGenerateColumns is off, so without
            // this call the grid would show nothing.
            InitData();

            //获取所有商品分类
            spflList = new Tb_SpflBLL().GetList().ToList();
            // The weighed-only filter needs both a non-zero flag_czfs and a barcode of exactly 5
            // characters.
            if (_IsOnlyShowCz)
            {
                _sb.Append(" and a.flag_czfs!=0 and LENGTH(a.barcode)=5");
            }
            if (_IsOnlyShowPt)
            {
                _sb.Append(" and a.flag_type!=2 ");
            }
            if (!_IsShowDelete)
            {
                _sb.Append(" and a.flag_delete = 0 and a.flag_state != 2 and a.flag_state != 9 ");
            }
            // Total row count, taken without the _sb conditions. It only decides whether the first
            // page is bound on open.
            _row_count = _tb_shopspbll.GetCount();

            // The single "___" entry carries a raw condition that starts with "1=1 ", so every
            // appended fragment can begin with "and".
            Hashtable wherelist = new Hashtable()
            {
                { "___", SCBuild.Text("1=1 " + _sb.ToString()) }
            };
            _Tb_Spfls = new Tb_SpflBLL().Get_spfl_DISTINCT(wherelist);

            // Must run after _Tb_Spfls is loaded, because remove reads it to decide which empty
            // categories to keep.
            remove("0");

            Buildspfl(this.spflList, false);


            checkBoxEx.ImageAlign = ContentAlignment.MiddleCenter;

            // With 30000 or more products, the grid stays empty on open until the user picks a
            // category or searches.
            if (_row_count < 30000)
            {
                BindData("0", true);
            }
        }

        private void Buildspfl(List<Tb_Spfl> list, bool ischild)
        {
            // The root node is named "0". This matches the value BindData treats as "no category
            // filter", so selecting it lists every category.
            TreeNode tn = new TreeNode();
            tn.Name = "0";
            tn.Text = "全部";
            this.treeView1.Nodes.Add(tn);
            // Only categories reachable from "0" through id_father get a node. A category whose
            // parent was pruned by remove, or never existed, does not appear.
            Bind(tn, list, "0");
            this.treeView1.ExpandAll();
            this.treeView1.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// Recursive: each call adds the direct children of nodeId, then descends into each child.
        /// Node Name holds the category id that the AfterSelect handler reads back.
        /// </summary>
        private void Bind(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {
            //获得当前父节点下的子节点
            var zq = list.FindAll(t => t.id_father == nodeId);
            //填充父节点的子节点
            foreach (Tb_Spfl item in zq)
            {
                TreeNode tn = new TreeNode();
                tn.Name = item.id.ToString();
                tn.Text = item.mc;
                parNode.Nodes.Add(tn);
                //递归填充子节点
                Bind(tn, list, item.id);
            }
        }

        /// <summary>
        /// treeview点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Stored so that paging, search, clear and add-product keep filtering by this
            // category.
            _id_spfl = e.Node.Name;
            _pageIndex = 1;
            BindData(e.Node.Name);
        }

        /// <summary>
        /// 获取子类型
        /// </summary>
        /// <param name="pId"></param>
        /// <returns></returns>
        private List<Tb_Spfl> getChildList(string pId, List<Tb_Spfl> reList)
        {
            // Depth-first collection of all descendants, in spflList order. If A has children B
            // and C and B has child D, getChildList("A") yields B, D, C when B comes before C. The
            // caller's list is filled in place and also returned.
            foreach (Tb_Spfl model in this.spflList)
            {
                if (model.id_father == pId)
                {
                    reList.Add(model);
                    if (ifChilds(model.id))
                    {
                        getChildList(model.id, reList);
                    }
                }
            }
            return reList;
        }

        /// <summary>
        /// 判断是否有子
        /// </summary>
        /// <param name="pId"></param>
        /// <returns></returns>
        private bool ifChilds(string pId)
        {
            // Despite its name, isTerminal becomes true when pId has at least one child.
            // getChildList uses this to skip recursing into leaves.
            bool isTerminal = false;
            foreach (Tb_Spfl model in this.spflList)
            {
                if (model.id_father == pId)
                {
                    isTerminal = true;
                    break;
                }
            }
            return isTerminal;
        }

        /// <summary>
        /// 判断是否有子
        /// </summary>
        /// <param name="pId"></param>
        /// <returns></returns>
        private bool ifChilds_havesp(string pId)
        {
            bool isTerminal = false;
            foreach (Tb_Spfl model in this.spflList)
            {
                if (model.id_father == pId)
                {
                    isTerminal = true;
                    break;
                }
            }
            return isTerminal;
        }

        string _id_spfl = "0";//全部对应分类id

        /// <summary>
        /// 构建商品分类
        /// </summary>
        private void BuildCategory(FlowLayoutPanel category)
        {
            if (category.Controls.Count > 0) { return; }
            category.Controls.Clear();
            int height = 44;
            Size size = new Size(304, 43);//label大小
            _categorysize = category.Height / height - 2;
            int width = category.Width;

            FlowLayoutPanel head = new FlowLayoutPanel()
            {
                Name = "head",
                BackColor = Color.FromArgb(228, 228, 228),// #e4e4e4
                Margin = new Padding(0),
                Location = new Point(0, 0),
                Padding = new Padding(0),
                Size = new Size(width, height),
            };
            Label lbH = new Label()
            {
                Margin = new Padding(1),
                BackColor = Color.FromArgb(242, 242, 242),//#f2f2f2
                Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),//#333333
                Size = new Size(width - 2, size.Height - 1),
                Text = "商品分类",
                TextAlign = ContentAlignment.MiddleCenter,
            };
            head.Controls.Add(lbH);
            category.Controls.Add(head);
            for (int i = 1; i <= _categorysize; ++i)
            {
                FlowLayoutPanel panel = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),// #e4e4e4
                    Margin = new Padding(0),
                    Location = new Point(0, 0),
                    Size = new Size(width, height),
                    Visible = false
                };
                Label lb = new Label()
                {
                    Name = "spfl",
                    Margin = new Padding(1, 0, 1, 1),
                    Padding = new Padding(0, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),//#434343
                    Size = new Size(width - 2, size.Height),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                panel.Controls.Add(lb);
                category.Controls.Add(panel);
                lb.Click += Category_Click;
            }
        }

        private void Category_Click(object sender, EventArgs e)
        {
            Label lb = category.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == Color.White);
            if (lb != null) { lb.BackColor = Color.White; lb.ForeColor = Color.FromArgb(67, 67, 67); }
            if ((lb = sender as Label) != null)
            {
                lb.BackColor = Color.FromArgb(30, 180, 152);
                lb.ForeColor = Color.White;
                this._id_spfl = lb.Tag + "";
                _pageIndex = 1;
                BindData(this._id_spfl);
            }
        }

        private void BindData(string selectedCategory = "0", bool isinit = false, string add_barcode = "")
        {
            // Read once, before the work delegate runs, so that the query and the later in-memory
            // filter use the same text even if the box is cleared meanwhile (btnSearch_Click
            // clears it right after calling this method).
            string foodName = txtSearch.Text.Trim();
            this.DoWorkAsync(x =>
            {
                StringBuilder sb = new StringBuilder();
                string wheresql = " and 1=1 ";
                // "0" means no category filter. Any other id matches itself plus every descendant.
                if (!selectedCategory.Equals("0"))
                {
                    List<Tb_Spfl> reList = new List<Tb_Spfl>();
                    getChildList(selectedCategory, reList);

                    // Builds a quoted IN list with a trailing '*' so that no comma is left
                    // dangling. For example, category 5 with child 7 gives in ('5','7','*').
                    sb.Append("'" + selectedCategory + "'" + ",");
                    foreach (var item in reList)
                    {
                        sb.Append("'" + item.id + "'" + ",");
                    }
                    sb.Append("'*'");
                    wheresql += " and a.id_spfl in (" + sb.ToString() + ")";
                }

                if (!string.IsNullOrEmpty(foodName))
                {
                    // Doubling single quotes keeps the keyword inside the quoted SQL string
                    // literals below.
                    string keyword = foodName.Replace("'", "''");
                    // The keyword matches as a substring against mc, zjm, bm or barcode.
                    wheresql += " and (a.mc like '%" + keyword + "%' or a.zjm like '%" + keyword + "%'" + "or a.bm like '%" + keyword + "%' or a.barcode like '%" + keyword + "%')";
                }

                Hashtable wherelist = new Hashtable() { { "___", SCBuild.Text("1=1 " + wheresql + " " + _sb.ToString() + " ") } };
                // The count uses the same conditions as the page query but without LIMIT, so the
                // page total covers every match. For example, 25 matches give ceil(25/10) = 3
                // pages, and 0 matches give 0 pages.
                int count = new Tb_ShopspBLL().SearchSpCount(wherelist);
                _totalPage = (int)Math.Ceiling(count * 1.0 / _pageSize);
                // LIMIT takes offset then row count. For example, _pageIndex 2 gives LIMIT 10,10,
                // which returns rows 11 to 20.
                wherelist = new Hashtable()
                {
                    { "___",SCBuild.Text($"1=1 {wheresql} {_sb.ToString()} LIMIT {(_pageIndex-1) * _pageSize},{_pageSize}")}
                };
                _list = new Tb_ShopspBLL().Search(wherelist);

                if (selectedCategory.Equals("0") && foodName == "" && _list.Count() > 30000)
                {
                    using (Messages frm = new Messages("商品条目过多,请按分类查询", true, false))
                    {
                        frm.ShowDialog(this);
                    }
                    x.Success = false;
                    return x;
                }
                // After a product is added, its rows (if they are on this page) move to the top,
                // keeping their relative order.
                if (!string.IsNullOrEmpty(add_barcode))
                {
                    var maxlist = _list.Where(t => t.barcode == add_barcode).ToList();
                    _list.RemoveAll(t => t.barcode == add_barcode);
                    _list.InsertRange(0, maxlist);
                }
                return x;
            },
            x =>
            {
                if (x.Success) { return; }
                // Numbers the rows 1, 2, 3 and so on in their current order. A single search hit
                // uses this number to find its grid row.
                int xh = 1;
                foreach (var item in _list)
                {
                    item.xh = xh++;
                }
                list = _list;//将未筛选的列表赋给list
                // Promotions are fetched on every bind, and the first one whose id_object equals
                // the product's id_sp is used. Dates are cut to their first 10 characters, and
                // times get a colon after two characters, for example "0930" becomes "09:30".
                List<Tb_Promote> promotes = new Tb_PromoteBLL().Get();
                foreach (var item in _list)
                {
                    var promote = promotes.Where(a => a.id_object == item.id_sp).FirstOrDefault();
                    if (promote != null)
                    {
                        item.dj_tj = promote.dj;
                        item.day_b = promote.day_b != "" ? promote.day_b.Substring(0, 10) : "";
                        item.day_e = promote.day_e != "" ? promote.day_e.Substring(0, 10) : "";
                        item.time_b = promote.time_b != "" ? promote.time_b.Insert(2, ":") : "";
                        item.time_e = promote.time_e != "" ? promote.time_e.Insert(2, ":") : "";
                    }
                }
                // Filters the fetched page again in memory. Name matching is case-sensitive, while
                // zjm, bm and barcode are compared against the upper-cased keyword.
                if (!string.IsNullOrEmpty(foodName))
                {
                    var result = list.Where(r => r.mc.Contains(foodName) || r.zjm.Contains(foodName.ToUpper()) || r.bm.Contains(foodName.ToUpper()) || r.barcode.Contains(foodName.ToUpper())).ToList();
                    // Exactly one hit: the whole page is shown, the hit is ticked and added to
                    // _listCheckSp (without duplicates), and it becomes the current row. The
                    // method returns before the page label and default select-all are updated.
                    if (result.Count == 1)
                    {
                        //dgvProducts没有在筛选之前打上标识 因为商品数量越多dgv的数据绑定就越慢 
                        if (dgvProducts.DataSource != list)
                        {
                            foreach (var item in list)
                            {
                                // Tick marks are rebuilt from _listCheckSp, and prices are rounded
                                // through Digit with _dj_digit, the same as in the normal bind
                                // path below.
                                item.flag_select_checkImg = item.select_check ? Properties.Resources.check_on : Properties.Resources.check_off;
                                item.select_check = false;
                                if (_listCheckSp.Any(a => a == item.id))
                                {
                                    item.flag_select_checkImg = Properties.Resources.check_on;
                                    item.select_check = true;
                                }
                                item.dj_ls = item.dj_ls.Digit(_dj_digit);
                                item.dj_hy = item.dj_hy.Digit(_dj_digit);
                            }
                            // Clearing DataSource first makes the grid rebind even when the same
                            // list instance is assigned again.
                            dgvProducts.DataSource = null;
                            dgvProducts.DataSource = list;
                            panelNoData.Visible = list.Count() <= 0;
                        }
                        result[0].select_check = false;
                        result[0].flag_select_checkImg = Properties.Resources.check_off;
                        if (!this._listCheckSp.Contains(result[0].id))
                        {
                            this._listCheckSp.Add(result[0].id);
                        }
                        if (dgvProducts.Rows.Count >= (result[0].xh - 1))
                        {
                            // xh starts at 1, so subtracting 1 gives the zero-based grid row
                            // index.
                            int rowNum = Convert.ToInt32(result[0].xh - 1);
                            dgvProducts.Rows[rowNum].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                            dgvProducts.Rows[rowNum].Cells["select_check"].Value = true;
                            dgvProducts.CurrentCell = dgvProducts.Rows[rowNum].Cells[1];
                        }
                        else
                        {
                            if (dgvProducts.Rows.Count > 0)
                            {
                                dgvProducts.CurrentCell = dgvProducts.Rows[dgvProducts.Rows.Count - 1].Cells[1];
                            }
                        }
                        return;
                    }
                    else
                    {
                        list = result;
                    }
                }
                lblPage.Text = string.Format("{0}/{1}", _pageIndex, _totalPage);                
                // Every row's tick comes from _listCheckSp, not from its old select_check value,
                // so ticks made on other pages reappear when the user returns.
                foreach (var item in list)
                {
                    item.flag_select_checkImg = item.select_check ? Properties.Resources.check_on : Properties.Resources.check_off;
                    item.select_check = false;
                    if (_listCheckSp.Any(a => a == item.id))
                    {
                        item.flag_select_checkImg = Properties.Resources.check_on;
                        item.select_check = true;
                    }
                    item.dj_ls = item.dj_ls.Digit(_dj_digit);
                    item.dj_hy = item.dj_hy.Digit(_dj_digit);
                }
                dgvProducts.DataSource = null;
                dgvProducts.DataSource = list;
                panelNoData.Visible = list.Count() <= 0;
                // Default select-all applies only to the first bind from Load, not to later paging
                // or searches.
                if (isinit)
                {
                    if (_Isdefaultall)
                    {
                        this.checkBoxEx.Checked = true;
                        checkBoxEx1_CurrentCheckedClickEvent(checkBoxEx, null);
                    }
                }
            }, true);
        }

        #region 查询
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search starts from the first page of results.
            _pageIndex = 1;

            BindData(_id_spfl);

            // The search box is cleared after BindData has already captured its text, so this
            // query still uses what the user typed.
            txtSearch.Text = "";//搜索一次即清空搜索框
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            btnSearch_Click(null, null);
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            btnSearch_Click(null, null);
        }
        #endregion

        private void InitData()
        {
            dgvProducts.AutoGenerateColumns = false;
            // Hidden boolean column holding each row's tick state. The image column next to it
            // (index 1) is what the user sees and clicks, and CellClick and CellPainting both rely
            // on that index.
            dgvProducts.Columns.Add(new DataGridViewCheckBoxColumn
            {
                ReadOnly = false,
                Name = "select_check",
                HeaderText = "操作",
                TrueValue = true,
                FalseValue = false,
            });
            dgvProducts.Columns.Add(new DataGridViewImageColumn
            {
                Name = "flag_select_checkImg",
                DataPropertyName = "flag_select_checkImg",
                HeaderText = "    "
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "barcode",
                HeaderText = "条码",
                Width = 120,
                MinimumWidth = 120
            });

            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "mc",
                HeaderText = "商品名称",
                Width = 180,
                MinimumWidth = 180
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "dw",
                HeaderText = "单位",
                Width = 50,
                MinimumWidth = 50
            });

            // Industry 90 adds colour and size columns. They come after the first columns, so
            // index 1 stays the image column.
            if (LogonModel.user.flag_industry == 90)
            {
                dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = "color",
                    HeaderText = "颜色",
                    Width = 50,
                    MinimumWidth = 50
                });
                dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = "size",
                    HeaderText = "尺码",
                    Width = 40,
                    MinimumWidth = 40
                });
            }
            dgvProducts.Columns.Add("dj_ls", "销售价");
            dgvProducts.Columns["dj_ls"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProducts.Columns.Add("dj_hy", "会员价");
            dgvProducts.Columns["dj_hy"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The hidden id column is where CellClick reads a row's product id for _listCheckSp.
            dgvProducts.Columns.Add("id", "id");// 隐藏列，用于后面的删除

            // DataPropertyName is set to each column's Name, so the bound properties of
            // Tb_Shopsp_Query must share the column names.
            foreach (DataGridViewColumn dgvColumn in dgvProducts.Columns)
            {
                if (!string.IsNullOrEmpty(dgvColumn.Name))
                {
                    dgvProducts.Columns[dgvColumn.Name].DataPropertyName = dgvColumn.Name;
                }

                // Every column except the image column is read-only. Ticking works only through
                // CellClick.
                if (dgvColumn.Name != "flag_select_checkImg")
                {
                    dgvProducts.Columns[dgvColumn.Name].ReadOnly = true;
                }

                if (dgvColumn.Name == "select_check")
                {
                    dgvProducts.Columns[dgvColumn.Name].Visible = false;
                }
                if (dgvColumn.Name == "id")
                {
                    dgvProducts.Columns[dgvColumn.Name].Visible = false;
                }
            }

            checkBoxEx.BackColor = Color.Transparent;

            // The select-all checkbox becomes a child of the grid. CellPainting places it over the
            // header of column 1.
            dgvProducts.Controls.Add(checkBoxEx);
            checkBoxEx.CheckedChangeEvent += new EventHandler(checkBoxEx1_CurrentCheckedChangeEvent);
            checkBoxEx.CheckedClickEvent += new EventHandler(checkBoxEx1_CurrentCheckedClickEvent);
        }

        /// <summary>
        /// 快捷键功能
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter runs a search and Escape closes the form. In both cases the key is still
            // passed on to the base handler.
            switch (keyData)
            {
                case Keys.Enter:
                    {
                        btnSearch_Click(null, null);
                        break;
                    }
                case Keys.Escape:
                    {
                        this.Close();
                        break;
                    }
                default: break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region 客户端-收银

        /// <summary>
        /// 快速搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Click(object sender, EventArgs e)
        {
            #region 客户端-收银
            // The placeholder label sits over the text box, so a click on it moves focus to the
            // text box.
            if (sender.Equals(lblSearch))
            {
                txtSearch.Focus();
            }
            #endregion
        }

        /// <summary>
        /// 搜索框获取焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            #region 客户端-收银
            if (sender.Equals(txtSearch))
            {
                // Shows the placeholder only while the box is empty.
                lblSearch.Visible = this.txtSearch.Text.Length < 1;
            }
            #endregion
        }
        #endregion

        private void checkBoxEx1_CurrentCheckedChangeEvent(object sender, EventArgs e)
        {
            checkBoxEx.ImageAlign = ContentAlignment.MiddleCenter;
        }

        private void checkBoxEx1_CurrentCheckedClickEvent(object sender, EventArgs e)
        {
            // Checked: ticks every grid row and adds the ids from list without duplicates.
            // Unchecked: unticks the grid rows and clears _listCheckSp completely, including ticks
            // made on other pages.
            if ((sender as CheckBoxEx).Checked == true)
            {
                for (int i = 0; i < dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[i].Cells["select_check"].Value = true;
                }
                foreach (var r in list)
                {
                    if (!_listCheckSp.Contains(r.id))
                    {
                        _listCheckSp.Add(r.id);
                    }
                }
            }
            else
            {
                for (int i = 0; i < dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[i].Cells["select_check"].Value = false;
                }
                _listCheckSp.Clear();
            }
            dgvProducts.EndEdit(); //结束编辑状态，这样就能和界面上的CheckBox的状态同步了
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            // Steps back one page, never going below 1.
            _pageIndex--;
            if (_pageIndex <= 1)
            {
                _pageIndex = 1;
            }
            BindData(this._id_spfl);
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bodyNext_Click(object sender, EventArgs e)
        {
            // Steps forward one page, never going past _totalPage.
            _pageIndex++;
            if (_pageIndex >= _totalPage)
            {
                _pageIndex = _totalPage;
            }
            BindData(this._id_spfl);
        }       

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Quotes each ticked id. The final '' closes the list, so an empty selection gives in
            // ('').
            StringBuilder sb=new StringBuilder();
            foreach (var item in _listCheckSp)
            {
                sb.Append("'" + item + "',");
            }
            sb.Append("''");
            Hashtable wherelist = new Hashtable() { { "___", SCBuild.Text($"a.id in ({sb})") } };
            // The join keeps only records whose id is ticked, in the order the search returns
            // them. An id listed twice in _listCheckSp would produce its record twice.
            _listsptj2 = _tb_shopspbll.Search(wherelist).Join(_listCheckSp, b => b.id, c => c, (b, c) => b).ToList();
            // _Isdefaultall becomes true when at least as many records are returned as rows were
            // last fetched for a page. The caller can read it back through the public field.
            if (_list != null && _listsptj2.Count >= _list.Count)
            {
                _Isdefaultall = true;
            }
            else
            {
                _Isdefaultall = false;
            }
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the image column (index 1) toggle a row. The hidden select_check cell
            // decides which way it toggles.
            if (e.ColumnIndex == 1)
            {
                if (Convert.ToBoolean(dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value))
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = false;
                    // Unticking removes the first matching id and clears the select-all box.
                    _listCheckSp.Remove(dgvProducts.Rows[e.RowIndex].Cells["id"].Value.ToString());

                    checkBoxEx.Checked = false;
                    checkBoxEx.ImageAlign = ContentAlignment.MiddleCenter;
                }
                else
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = true;
                    _listCheckSp.Add(dgvProducts.Rows[e.RowIndex].Cells["id"].Value.ToString());
                    // The select-all box is ticked once the total number of ticked ids reaches the
                    // number of rows on the current page.
                    if (_listCheckSp.Count >= _list.Count)
                    {
                        checkBoxEx.Checked = true;
                    }
                    else
                    {
                        checkBoxEx.Checked = false;
                    }

                    checkBoxEx.ImageAlign = ContentAlignment.MiddleCenter;
                }
            }
        }

        private void dgvProducts_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cell of column 1 only (RowIndex -1). On each paint, the select-all checkbox
            // is resized to the cell and centred in it, so it follows column resizes and
            // scrolling.
            if (e.RowIndex == -1 & e.ColumnIndex == 1)
            {
                checkBoxEx.Size = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size;
                Point _Point = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                _Point.Offset(dgvProducts.Left, dgvProducts.Top);
                int _w = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Width;
                int _h = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Height;

                Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                checkBoxEx.Location = new Point(rect.X + (rect.Width - checkBoxEx.Width) / 2, rect.Y + (rect.Height - checkBoxEx.Height) / 2);

                checkBoxEx.Visible = true;
                checkBoxEx.BringToFront();
            }
        }

        private void xLabel1_Click(object sender, EventArgs e)
        {
            // Clears the tick state on the models, the select-all box and all stored ids, then
            // rebinds the same category and page so the images refresh.
            for (int i = 0; i < _list.Count; i++)
            {
                _list[i].select_check = false;
                _list[i].flag_select_checkImg = Properties.Resources.check_off;
            }
            checkBoxEx.Checked = false;
            _listCheckSp = null;
            _listCheckSp = new List<string>();
            BindData(this._id_spfl);
        }

        /// <summary>
        /// 移除无商品子类型
        /// </summary>
        private void remove(string id)
        {
            try
            {
                // Post-order pruning of the children of id, walked backwards so that Remove does
                // not shift unvisited items. A leaf is removed unless its id is in _Tb_Spfls. A
                // parent is first pruned recursively, then removed if it ended up with no children
                // and is not in _Tb_Spfls. Example: if A's only child B is a leaf without
                // products, B goes, and then A goes unless A is in _Tb_Spfls.
                List<Tb_Spfl> d = spflList.FindAll(t => t.id_father == id);
                for (int i = d.Count - 1; i >= 0; i--)
                {
                    if (i > d.Count - 1)
                    {
                        i = d.Count;
                    }
                    var temp = d[i];
                    List<Tb_Spfl> list2 = spflList.FindAll(t => t.id_father == temp.id);
                    if (list2.Count == 0)
                    {
                        //有关联的无商品分类不移除
                        if (_Tb_Spfls.FirstOrDefault(a => a == temp.id) == null)
                        {
                            spflList.Remove(temp);
                        }
                    }
                    else
                    {
                        remove(temp.id);
                    }
                    if (list2.Count > 0 && spflList.FindAll(t => t.id_father == temp.id).Count == 0)
                    {
                        if (_Tb_Spfls.FirstOrDefault(a => a == temp.id) == null)
                        {
                            spflList.Remove(temp);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception stops the pruning and is only logged, so the tree is built from
                // whatever spflList holds at that point.
                Log.Info(e);
            }
        }

        FrmKeyboardNew frmKeyboard;
        bool first = true;
        private void keyboard_Click(object sender, EventArgs e)
        {
            #region 终端-收银
            // Clicking the keyboard button closes any open on-screen keyboard. The first time one
            // is found, a new one opens in its place. On later clicks, finding one just closes it,
            // so the button toggles.
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    if (first)
                    {
                        first = false;
                        break;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // Centred horizontally on this form, with its bottom edge level with the bottom of
            // this form.
            var x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            var y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);//录入数字
            frmKeyboard.Show();
            // The keyboard stays above this form, and focus returns here so that key input goes to
            // this form's controls.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
            #endregion
        }

        private void btn_addsp_Click(object sender, EventArgs e)
        {
            string id_spfl ="";
            // "0" is the all-categories root, so the add form then gets an empty category id.
            if (_id_spfl!="0")
            {
                id_spfl= _id_spfl;
            }

            using (FrmAddShopSp frmAddShopSp=new FrmAddShopSp(id_spfl))
            {
                if (frmAddShopSp.ShowDialog(this) == DialogResult.OK)
                {
                    // After a product is added, the current category and page are rebound and the
                    // new barcode is moved to the top of the page.
                    BindData(this._id_spfl, add_barcode: frmAddShopSp._add_barcode);
                }
            }
        }
    }
}
