/*
 * Shows a paged grid of Tb_Shopsp_Query rows, filtered by a node in a tree of Tb_Spfl records and
 * by a search text, and can export the same filter to Excel. Load reads the data-authority record
 * first, because InitData decides from it which price columns exist; it then builds the tree and
 * binds page one. BindData runs a count query and a LIMIT page query on a background worker,
 * applies promotion prices and rounding, and binds the grid in the completion callback. Tree
 * selection, paging buttons and the Enter key share _id_spfl, _pageIndex and _totalPage, and each
 * ends by calling BindData again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BLL;
using Model;
using static Model.Enums;
using Utility;
using Utility.Common;
using static Utility.PublicUtil;

namespace UI
{
    public partial class FrmFoodSearch : FormBase
    {
        /// <summary>
        /// Rows per page; with 10, page 3 is fetched as LIMIT 20,10.
        /// </summary>
        private int _pageSize = 10;
        /// <summary>
        /// One-based current page; every filter change resets it to 1 so the offset cannot point
        /// past the new result.
        /// </summary>
        private int _pageIndex = 1;
        /// <summary>
        /// Set by the last BindData as ceiling(count / page size), so 25 matches give 3 and 0
        /// matches give 0.
        /// </summary>
        private int _totalPage;
        private List<Tb_Shopsp_Query> _list;
        /// <summary>
        /// Refers to the same page list as _list and is the list bound to the grid.
        /// </summary>
        private List<Tb_Shopsp_Query> list;
        /// <summary>
        /// Sorted by sort_id in Load; read by the tree builder, getChildList, ifChilds and the
        /// category paging.
        /// </summary>
        private List<Tb_Spfl> spflList = new List<Tb_Spfl>();
        /// <summary>
        /// Toggled by ck_show_all_Click and saved as "1"/"0" under auto_show_all_sp.
        /// </summary>
        private bool b_show_all;
        /// <summary>
        /// Name of the selected tree node, kept so paging and export reuse it; "" or "0" means no
        /// node filter.
        /// </summary>
        private string _id_spfl = string.Empty;

        Tb_ShopspBLL _tb_shopspbll = new Tb_ShopspBLL();
        /// <summary>
        /// First record returned for "authority_dj_jh"; when it is null or its flag_delete is "1",
        /// the grid gets the dj_pf and dj_jh columns.
        /// </summary>
        Tb_Role_Dataauthority _role_Dataauthoritie = null;

        /// <summary>
        /// Category slot paging state: _categorysize slots per page (set in BuildCategory),
        /// _categoryindex is the current page, and btnDown stops at _categorycounts - 1.
        /// </summary>
        private int _categorycounts;
        private int _categoryindex;
        private int _categorysize;

        /// <summary>
        /// Flipped by ck_show_dbz_Click, which changes only this flag and the checkbox image.
        /// </summary>
        private bool Is_show_dbz = true;
        private FrmKeyboardNew frmKeyboard;

        public FrmFoodSearch()
        {
            // Only designer controls and events exist after this; grid columns are added later, in
            // Load.
            InitializeComponent();
        }

        #region Main

        private void FrmFoodSearch_Load(object sender, EventArgs e)
        {
            var localBll = new Ts_LocalBLL();
            // A missing auto_show_all_sp row gives null, and the ?. keeps the check_off image in
            // that case.
            var local = localBll.Get().FirstOrDefault(a => a.bm == "auto_show_all_sp");
            if (local?.value == "1")
            {
                ck_show_all.Image = UI.Properties.Resources.check_on;
            }

            // Has to run before InitData, because the price columns it adds depend on this record.
            _role_Dataauthoritie =
                new GrantBLL().Dataauthority("authority_dj_jh")
                    .FirstOrDefault();
            
            InitData();
            // Bind uses FindAll, which keeps list order, so sibling nodes appear in sort_id order.
            spflList =
                new Tb_SpflBLL().GetList().OrderBy(t => t.sort_id).ToList();
            Buildspfl(spflList, false);
            // First page, with no node filter and whatever text is in the search box.
            BindData("0");
            // The export button stays hidden unless this UI setting is "1".
            if (localBll.GettUIIni("is_show_sp_output") == "1")
            {
                btnExport.Visible = true;
            }
        }

        /// <summary>
        /// Used by keyboard_Click to tell the first keyboard toggle apart from later ones.
        /// </summary>
        bool first = true;
        //导航树方法
        private void Buildspfl(List<Tb_Spfl> list, bool ischild)
        {
            TreeNode root = new TreeNode();
            // Top-level rows have id_father "0", so Bind(root, list, "0") hangs them under this
            // node, and selecting it passes "0" to BindData, which means no node filter.
            root.Name = "0";
            root.Text = LangUtil.GetLanguageText("全部");
            treeView1.Nodes.Add(root);

            Bind(root, list, "0");

            treeView1.ExpandAll();
            treeView1.Nodes[0].EnsureVisible();
        }

        private void Bind(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {
            // Depth-first: each child is added and then filled with its own children. This assumes
            // the id_father links form a tree; a chain that loops back would recurse without end.
            foreach (var item in list.FindAll(t => t.id_father == nodeId))
            {
                TreeNode node = new TreeNode();
                // The id is kept in Name so treeView1_AfterSelect can pass it to the query.
                node.Name = item.id.ToString();
                node.Text = item.mc;
                parNode.Nodes.Add(node);
                Bind(node, list, item.id);
            }
        }

        //导航树节点点击事件
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // BindData matches a.id_spfl exactly, so selecting a parent node lists only rows with
            // that id, not rows of its child nodes.
            _id_spfl = e.Node.Name;
            _pageIndex = 1;
            BindData(e.Node.Name);
        }

        /// <summary>
        /// Appends every descendant of pId to reList, depth-first in spflList order, and returns
        /// the same list instance that was passed in.
        /// </summary>
        private List<Tb_Spfl> getChildList(string pId, List<Tb_Spfl> reList)
        {
            foreach (var item in spflList)
            {
                if (item.id_father == pId)
                {
                    reList.Add(item);
                    // Recurses only when the item has children; recursing on a leaf would just
                    // scan spflList and find nothing.
                    if (ifChilds(item.id))
                    {
                        getChildList(item.id, reList);
                    }
                }
            }

            return reList;
        }

        //根据父id判断是否有子节点
        private bool ifChilds(string pId)
        {
            // Returns true at the first row whose id_father equals pId.
            bool flag = false;

            foreach (var item in spflList)
            {
                if (item.id_father == pId)
                {
                    flag = true;
                    break;
                }
            }

            return flag;
        }

        #endregion

        private void InitData()
        {
            // Only the columns added below are shown; each is bound through a DataPropertyName set
            // in the loop further down.
            dgvProducts.AutoGenerateColumns = false;

            dgvProducts.Columns.Add("row_num", LangUtil.GetLanguageText("序号"));
            dgvProducts.Columns.Add("bm", LangUtil.GetLanguageText("编码"));
            dgvProducts.Columns.Add("mc", LangUtil.GetLanguageText("商品名称"));
            dgvProducts.Columns.Add("zjm", LangUtil.GetLanguageText("助记码"));
            dgvProducts.Columns.Add("gg", LangUtil.GetLanguageText("规格"));
            // The color and size columns exist only for the clothing industry flag.
            if (LogonModel.user.flag_industry== (int)FlagIndustry.服装)
            {
                dgvProducts.Columns.Add("color", LangUtil.GetLanguageText("颜色"));
                dgvProducts.Columns.Add("size", LangUtil.GetLanguageText("尺码"));
            }
            dgvProducts.Columns.Add("barcode", LangUtil.GetLanguageText("条码"));
            dgvProducts.Columns.Add("dj_ls", LangUtil.GetLanguageText("售价"));
            dgvProducts.Columns.Add("dj_hy", LangUtil.GetLanguageText("会员价"));
            dgvProducts.Columns.Add("dj_hy2", LangUtil.GetLanguageText("会员价2"));
            dgvProducts.Columns.Add("dj_hy3", LangUtil.GetLanguageText("会员价3"));
            dgvProducts.Columns.Add("dj_tj", LangUtil.GetLanguageText("促销价"));
            // Wholesale and purchase price columns are added only when no authority record exists
            // or its flag_delete is "1".
            if (null == _role_Dataauthoritie
                || _role_Dataauthoritie.flag_delete == "1")
            {
                dgvProducts.Columns.Add("dj_pf", LangUtil.GetLanguageText("批发价"));
                dgvProducts.Columns.Add("dj_jh", LangUtil.GetLanguageText("进货价"));
            }

            dgvProducts.Columns.Add("flag_czfs_name", LangUtil.GetLanguageText("计价方式"));
            dgvProducts.Columns.Add("rq_create_format", LangUtil.GetLanguageText("创建日期"));
            dgvProducts.Columns.Add("cd", LangUtil.GetLanguageText("产地"));
            dgvProducts.Columns.Add("yxq", LangUtil.GetLanguageText("保质期(天)"));
            dgvProducts.Columns.Add("bz", LangUtil.GetLanguageText("备注"));

            // Columns.Add(name, header) sets Name, so each column binds to the Tb_Shopsp_Query
            // property of the same name; a name with no matching property leaves the cell empty.
            foreach (DataGridViewColumn column in dgvProducts.Columns)
            {
                if (!string.IsNullOrEmpty(column.Name))
                {
                    dgvProducts.Columns[column.Name].DataPropertyName = column.Name;
                }

                if (column.Name == "dj_ls" || column.Name == "dj_hy" || column.Name == "dj_hy2" ||
                    column.Name == "dj_hy3" || column.Name == "dj_pf" || column.Name == "dj_jh")
                {
                    //设置数字右对齐
                    dgvProducts.Columns[column.Name].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleRight;
                }
            }
        }

        /// <summary>
        /// Loads one page for the given node id; spfl "0" means every node. It reads _pageIndex and
        /// _pageSize and sets _list, list and _totalPage.
        /// </summary>
        private void BindData(string spfl = "0")
        {
            // An empty id is turned into "0", the no-filter value.
            if (spfl == "")
                spfl = "0";
            // Read on the UI thread before the worker starts; doubling single quotes keeps the
            // text inside the quoted literals below.
            var foodName = txbFoodName.Text.Trim().Replace("'", "''");
            AsyncExtension.DoWorkAsync(this, br =>
                {
                    var query = new StringBuilder();
                    // The always-true start lets each optional condition begin with " and".
                    query.Append("1==1 ");
                    if (spfl != "0")
                    {
                        query.Append(" and a.id_spfl == '" + spfl.Replace("'", "''") + "'");
                    }

                    if (!string.IsNullOrEmpty(foodName))
                    {
                        // One text matches against name, zjm, bm or barcode as a substring.
                        query.Append(" and (a.mc like '%" + foodName + "%' or a.zjm like '%" + foodName +
                                     "%' or a.bm like '%" + foodName +
                                     "%' or a.barcode like '%" + foodName + "%')");
                    }

                    var para = new Hashtable
                    {
                        {"___", SCBuild.Text(query.ToString())}
                    };
                    // Counted before ORDER BY and LIMIT are appended, so it covers every match
                    // rather than one page.
                    var spNum = _tb_shopspbll.SearchSp_Count(para);

                    query.Append(" order by rq_create DESC");
                    // Offset is (page - 1) * size: page 2 gives LIMIT 10,10.
                    query.Append($" LIMIT {(_pageIndex - 1) * _pageSize},{_pageSize}");
                    var p = new Hashtable
                    {
                        {"___", SCBuild.Text(query.ToString())}
                    };
                    _list = _tb_shopspbll.Search(p);

                    list = _list;
                    var i = 0;
                    // The count is floated before Ceiling so a partial page counts: 25 / 10.0 =
                    // 2.5 gives 3.
                    _totalPage = Convert.ToInt32(Math.Ceiling(spNum * 1.0 / _pageSize));
                    // All promotions are loaded; for each row, the first one whose id_object
                    // equals id_sp replaces dj_tj, rounded to _dj_digit.
                    var promotes = new Tb_PromoteBLL().Get();
                    foreach (var item in list)
                    {
                        var promote = promotes.FirstOrDefault(a => a.id_object == item.id_sp);
                        if (promote != null)
                        {
                            item.dj_tj = promote.dj.Digit(_dj_digit); ;
                        }
                    }
                    foreach (var item in list)
                    {
                        // Numbering continues across pages, so row one of page 2 is 11.
                        item.row_num = (_pageIndex - 1) * _pageSize + (++i);
                        item.dj_ls = item.dj_ls.Digit(_dj_digit);
                        item.dj_hy = item.dj_hy.Digit(_dj_digit);
                        item.dj_hy = item.dj_hy.Digit(_dj_digit);
                        item.dj_hy2 = item.dj_hy2.Digit(_dj_digit);
                        item.dj_hy3 = item.dj_hy3.Digit(_dj_digit);
                        item.dj_pf = item.dj_pf.Digit(_dj_digit);
                        item.dj_jh = item.dj_jh.Digit(_dj_digit);
                        // flag_czfs 0 and 1 get their own names; any other value gets the third
                        // name.
                        item.flag_czfs_name = item.flag_czfs == 0 ? "普通" : item.flag_czfs == 1 ? "称重" : "计件";
                    }

                    return br;
                }, br =>
                {
                    // Runs on the UI thread after the worker returns.
                    lblPage.Text = $"{_pageIndex}/{_totalPage}";
                    // Clearing DataSource first makes the grid drop the old binding before the new
                    // list is attached.
                    dgvProducts.DataSource = null;
                    dgvProducts.DataSource = list;
                    // Shows the no-data picture whenever the page came back empty.
                    panelNoData.Visible = list.Count() <= 0;
                }
            );
        }

        /// <summary>
        /// Escape closes the form. Enter with text in the box searches every node from page 1. The
        /// key is still passed to the base handler in both cases.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }

            if (keyData == Keys.Enter && txbFoodName.Text.Length > 0)
            {
                _id_spfl = "0";
                _pageIndex = 1;
                BindData("0");
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Header

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txbFoodName))
            {
                // The hint label acts as a placeholder and shows only while the box is empty.
                searchTips1.Visible = txbFoodName.Text.Length < 1;
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchTips1))
            {
                // The hint covers the text box, so clicks on it move focus to the box.
                txbFoodName.Focus();
            }
        }

        private void Clean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchClean1))
            {
                // Clearing fires TextChanged, which shows the hint again; no new query runs.
                txbFoodName.Text = string.Empty;
            }
        }

        #endregion


        #region Content

        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            // Stays on page 1 when already there.
            _pageIndex--;
            if (_pageIndex <= 1)
                _pageIndex = 1;
            BindData(_id_spfl);
        }

        private void bodyNext_Click(object sender, EventArgs e)
        {
            // Clamps to the page count from the last BindData.
            _pageIndex++;
            if (_pageIndex >= _totalPage)
                _pageIndex = _totalPage;
            BindData(_id_spfl);
        }

        /// <summary>
        /// Checks the report-printing grant first. When IsGrant reports Success, it shows the first
        /// message (or a default text when that is empty) and returns without exporting.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            #region 验证功能是否开通

            var bm = BmFunction.报表打印;
            var grantBll = new BLL.GrantBLL();
            var br = grantBll.IsGrant(bm);
            if (br.Success)
            {
                using (var frm = new Messages(br.Message.FirstOrDefault() == null || br.Message.FirstOrDefault() == "" ? "您没有导出资料的权限" : br.Message.FirstOrDefault(), false))
                {
                    frm.ShowDialog();
                }
                return; //无权限直接结束
            }
            #endregion

            ExportExcelNPOI();
        }

        private void ExportExcelNPOI()
        {
            // Maps row properties to Excel headers. Unlike the grid, it has no zjm, color, size or
            // dj_tj entry.
            var head = new Dictionary<string, string>
            {
                {"row_num", LangUtil.GetLanguageText("序号")},
                {"bm", LangUtil.GetLanguageText("编码")},
                {"mc", LangUtil.GetLanguageText("商品名称")},
                {"gg", LangUtil.GetLanguageText("规格")},
                {"barcode", LangUtil.GetLanguageText("条码")},
                {"dj_ls", LangUtil.GetLanguageText("售价")},
                {"dj_hy", LangUtil.GetLanguageText("会员价")},
                {"dj_hy2", LangUtil.GetLanguageText("会员价2")},
                {"dj_hy3", LangUtil.GetLanguageText("会员价3")},
                {"dj_pf", LangUtil.GetLanguageText("批发价")},
                {"dj_jh", LangUtil.GetLanguageText("进货价")},
                {"flag_czfs", LangUtil.GetLanguageText("计价方式")},
                {"Rq_create_format", LangUtil.GetLanguageText("创建日期")},
                {"cd", LangUtil.GetLanguageText("产地")},
                {"yxq", LangUtil.GetLanguageText("保质期(天)")},
                {"bz", LangUtil.GetLanguageText("备注")},
            };
            // Price columns are dropped only for a non-null record with flag_delete "0".
            if (null != _role_Dataauthoritie
                && _role_Dataauthoritie.flag_delete == "0")
            {
                head.Remove("dj_pf");
                head.Remove("dj_jh");
            }

            var sfd = new SaveFileDialog();
            sfd.Filter = @"Excel Office97-2003(*.xls)|*.xls|Excel Office2007及以上(*.xlsx)|*.xlsx";
            sfd.FilterIndex = 0;
            sfd.OverwritePrompt = true;
            sfd.InitialDirectory = "c://";
            string filePath;
            // A cancelled dialog ends the method without querying.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                filePath = sfd.FileName;
                var foodName = txbFoodName.Text.Trim().Replace("'", "''");
                AsyncExtension.DoWorkAsync(this, br =>
                    {
                        var query = new StringBuilder();
                        query.Append("1==1 ");
                        // Same node filter as BindData, but "" is also treated as no filter,
                        // because _id_spfl is read directly.
                        if (this._id_spfl != "0" && !string.IsNullOrEmpty(this._id_spfl))
                        {
                            query.Append(" and a.id_spfl == '" + this._id_spfl.Replace("'", "''") + "'");
                        }

                        if (!string.IsNullOrEmpty(foodName))
                        {
                            query.Append(" and (a.mc like '%" + foodName + "%' or a.zjm like '%" + foodName +
                                         "%' or a.bm like '%" + foodName +
                                         "%' or a.barcode like '%" + foodName + "%')");
                        }

                        var para = new Hashtable
                        {
                            {"___", SCBuild.Text(query.ToString())}
                        };
                        var spNum = _tb_shopspbll.SearchSp_Count(para);

                        // No LIMIT is appended, so every match of the current filter is exported,
                        // not just the visible page.
                        query.Append(" order by rq_create DESC");

                        var p = new Hashtable
                        {
                            {"___", SCBuild.Text(query.ToString())}
                        };
                        var list = _tb_shopspbll.Search(p);
                        // Numbering starts at 1 over the whole export.
                        var i = 1;
                        foreach (var item in list)
                        {
                            item.row_num = i++;
                            item.dj_ls = item.dj_ls.Digit(_dj_digit);
                            item.dj_hy = item.dj_hy.Digit(_dj_digit);
                            item.dj_hy2 = item.dj_hy2.Digit(_dj_digit);
                            item.dj_hy3 = item.dj_hy3.Digit(_dj_digit);
                            item.dj_pf = item.dj_pf.Digit(_dj_digit);
                            item.dj_jh = item.dj_jh.Digit(_dj_digit);
                            item.flag_czfs_name = item.flag_czfs == 0 ? LangUtil.GetLanguageText("普通") : item.flag_czfs == 1 ? LangUtil.GetLanguageText("称重") : LangUtil.GetLanguageText("计件"); ;

                        }

                        // The file is written inside the worker; the success message shows only in
                        // the completion callback.
                        ExcelHelperForCs.ExportToExcel(list, head.ToList(), LangUtil.GetLanguageText("商品查询"), filePath);

                        return br;
                    },
                    br =>
                    {
                        new Messages("导出成功！", false).ShowDialog();
                    });
            }
        }
        #endregion
        #region Pagination

        /// <summary>
        /// 向上移动
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Moves one slot page back; at page 0 it does nothing. With 8 slots, page 1 shows
            // Skip(8).Take(8) of spflList.
            if (_categoryindex < 1)
                return;
            _categoryindex--;
            FillCategory(category, spflList, "0",
                spflList.Skip(_categoryindex * _categorysize).Take(_categorysize).ToList());
        }

        /// <summary>
        /// 向下移动
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Moves one slot page forward unless already on page _categorycounts - 1.
            if (_categoryindex == _categorycounts - 1)
                return;
            _categoryindex++;
            FillCategory(category, spflList, "0",
                spflList.Skip(_categoryindex * _categorysize).Take(_categorysize).ToList());
        }
        #endregion

        #region Category

        /// <summary>
        /// Returns at once if the panel already holds any control, so slots are built once. It
        /// makes a header and _categorysize hidden slots: a height of 464 gives 464 / 44 - 2 = 8.
        /// </summary>
        private void BuildCategory(FlowLayoutPanel category)
        {
            if (category.Controls.Count > 0)
                return;
            category.Controls.Clear();
            var height = 44;
            var contentHeight = 43;
            _categorysize = category.Height / height - 2;
            var width = category.Width;
            var head = new FlowLayoutPanel
            {
                Name = "head",
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 0),
                Padding = new Padding(0),
                Size = new Size(width, height)
            };
            var label = new Label
            {
                Margin = new Padding(1),
                BackColor = Color.FromArgb(242, 242, 242),
                Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Size = new Size(width - 2, contentHeight - 1),
                Text = "商品分类",
                TextAlign = ContentAlignment.MiddleCenter
            };
            head.Controls.Add(label);
            category.Controls.Add(head);

            // Slots stay hidden until FillCategory gives them a record.
            for (var i = 1; i <= _categorysize; i++)
            {
                var content = new FlowLayoutPanel
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 0),
                    Size = new Size(width, height),
                    Visible = false
                };
                var spfl = new Label
                {
                    Name = "spfl",
                    Margin = new Padding(1, 0, 1, 1),
                    Padding = new Padding(0, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(width - 2, contentHeight),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft
                };
                content.Controls.Add(spfl);
                category.Controls.Add(content);
                spfl.Click += Category_Click;
            }
        }

        /// <summary>
        /// The selected slot is the label with white text. The old one is reset, the clicked one
        /// highlighted, and its Tag, set by FillCategory, becomes the filter; + "" turns a null Tag
        /// into "".
        /// </summary>
        private void Category_Click(object sender, EventArgs e)
        {
            var selectedlabel =
                category.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == Color.White);
            if (selectedlabel != null)
            {
                selectedlabel.BackColor = Color.White;
                selectedlabel.ForeColor = Color.FromArgb(67, 67, 67);
            }
            if (sender is Label item)
            {
                item.BackColor = Color.FromArgb(30, 180, 152);
                item.ForeColor = Color.White;
                _id_spfl = item.Tag + "";
                _pageIndex = 1;
                BindData(_id_spfl);
            }
        }

        /// <summary>
        /// Controls[0] is the header, so slot i is Controls[i + 1]. filterlist replaces list when
        /// given, and slots past the end of the records are hidden.
        /// </summary>
        private void FillCategory(FlowLayoutPanel container, List<Tb_Spfl> list, string parentID,
            List<Tb_Spfl> filterlist = null)
        {
            var contectlist = list ?? new List<Tb_Spfl>();
            if (filterlist != null)
                contectlist = filterlist;
            var index = 0;
            for (var i = 0; i < container.Controls.Count - 1; i++)
            {
                Tb_Spfl model = null;
                if (contectlist.Count > index)
                    model = contectlist[index];
                var content = container.Controls[i + 1];
                if (model == null)
                {
                    content.Visible = false;
                }
                else
                {
                    content.Visible = true;
                    var spfl = content.Controls.Find("spfl", true).FirstOrDefault();
                    if (spfl != null)
                    {
                        spfl.Text = model.mc;
                        spfl.Tag = model.id;
                    }

                    if (model.id_father != "0")
                    {
                        spfl.Text = model.mc;
                    }

                    // The first filled slot becomes the highlighted selection and its id the
                    // current filter.
                    if (i == 0)
                    {
                        var selectedlabel =
                            category.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == Color.White);
                        if (selectedlabel != null)
                        {
                            selectedlabel.BackColor = Color.White;
                            selectedlabel.ForeColor = Color.FromArgb(67, 67, 67);
                        }

                        spfl.BackColor = Color.FromArgb(30, 180, 152);
                        spfl.ForeColor = Color.White;
                        _id_spfl = spfl.Tag + "";
                    }

                    // Runs once for each filled slot, each time reloading the grid without a node
                    // filter.
                    BindData("0");

                    index++;
                }
            }
        }

        /// <summary>
        /// The search icon reloads with no node filter, but _pageIndex and _id_spfl keep their
        /// values.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            BindData("0");
        }

        #endregion

        #region Other

        private void btn_addSp_Click(object sender, EventArgs e)
        {
            // Modal; the grid is not reloaded after the dialog closes.
            using (FrmAddShopSp frm = new FrmAddShopSp())
            {
                frm.ShowDialog(this);
            }
        }

        private void btn_bach_addsp_Click(object sender, EventArgs e)
        {
        }

        private void ck_show_all_Click(object sender, EventArgs e)
        {
            // The stored value is the one Load reads back to choose the checkbox image.
            b_show_all = !b_show_all;

            if (b_show_all)
            {
                (sender as CheckBox).Image = UI.Properties.Resources.check_on;
            }
            else
            {
                (sender as CheckBox).Image = UI.Properties.Resources.check_off;
            }

            //保存选择状态到本地ui中.
            var value = b_show_all ? "1" : "0";
            var localBble = new BLL.Ts_LocalBLL();
            localBble.Add(new Ts_Local()
            {
                bm = "auto_show_all_sp",
                value = value,
            });
        }

        #endregion

        private void ck_show_dbz_Click(object sender, EventArgs e)
        {
            // Only the flag and image change here; nothing in this form reloads because of it.
            if (Is_show_dbz)
            {
                ck_show_dbz.Image = UI.Properties.Resources.check_off;
                Is_show_dbz = false;
            }
            else
            {
                ck_show_dbz.Image = UI.Properties.Resources.check_on;
                Is_show_dbz = true;
            }
        }

        /// <summary>
        /// Closes any open FrmKeyboardNew. The first time one is found, it falls through and opens
        /// a new one; on later clicks, finding one just closes it, so the button acts as a toggle.
        /// With none open, a new one is always opened.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (var form in Application.OpenForms)
            {
                if (form is FrmKeyboardNew frmKeys)
                {
                    frmKeys.Close();
                    if (!first)
                    {
                        return;
                    }

                    first = false;
                    break;
                }
            }

            frmKeyboard = new FrmKeyboardNew()
            {
                StartPosition = FormStartPosition.Manual
            };
            // Centred horizontally and bottom-aligned on this form: a 1214-wide form and an
            // 800-wide keyboard give x = 207 + Location.X.
            var x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            var y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard stays on top while focus returns here, so its keys reach this form's
            // controls.
            TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }
    }
}
