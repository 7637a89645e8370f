/*
 * Builds a label-printing screen: a category tree on the left drives a product grid, and the user
 * checks products, each with its own print count, then previews or prints them with the chosen
 * label format. Checked products are collected in _listCheckSp, matched by id, so a check survives
 * category switches, searches and reloads. The field xh numbers checks in the order they were
 * made, and both print and preview sort by it. BindData is the single path that fills the grid,
 * and each loader (tree, search, picker, toggle, Enter key) reaches it with different flags. The
 * bottom-left canvas shows the current format rendered with a sample product.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmLablePrint : FormBase
    {
        /// <summary>
        /// Win32 GetDeviceCaps is declared here so Calcsale can query the display device context.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        public static extern int GetDeviceCaps(IntPtr hdc, int Index);

        /// <summary>
        /// Product data access, shared by the count, category searches and barcode generation in
        /// BindTemplate.
        /// </summary>
        Tb_ShopspBLL _tb_ShopspBLL = new Tb_ShopspBLL();

        /// <summary>
        /// Preview surface created in Load and placed inside canvasbase; BindTemplate clears and
        /// refills it, so it must exist before any BindTemplate call.
        /// </summary>
        private Panel canvas;
        /// <summary>
        /// Label format currently in use; it stays null when no format exists, and xLabel6_Click
        /// returns early in that case.
        /// </summary>
        private Ts_LabelFormat _labelformat;
        private Ts_LabelFormatBLL ts_LabelFormatBLL = new Ts_LabelFormatBLL();

        /// <summary>
        /// Promotion rows loaded once in Load; BindData copies the promotion price and dates from
        /// them into each displayed product.
        /// </summary>
        private List<Tb_Promote> _tb_Promote;

        /// <summary>
        /// Result of the last category query or of the product picker; with _keepList set, BindData
        /// reuses it instead of querying again.
        /// </summary>
        List<Tb_Shopsp_Query> _list = new List<Tb_Shopsp_Query>();
        /// <summary>
        /// Products bound to the grid. It is replaced by category results, search results or the
        /// checked list, and the check handlers look products up in it by id.
        /// </summary>
        private List<Tb_Shopsp_Query> list = new List<Tb_Shopsp_Query>();
        /// <summary>
        /// When true, BindData("0") shows _list as it is and skips both the database query and the
        /// 30000-row guard; selecting a tree node resets it to false.
        /// </summary>
        private bool _keepList = false;

        /// <summary>
        /// Full category list; Buildspfl, getChildList and ifChilds all walk it through id_father
        /// links.
        /// </summary>
        private List<Tb_Spfl> spflList;
        /// <summary>
        /// Product count from the database. Below 10000 the full list loads at startup; above 30000
        /// an unfiltered load is refused.
        /// </summary>
        private int _row_count = 0;
        int iCount = 1;
        /// <summary>
        /// Products the user has checked across all views, each carrying its own print_count and
        /// xh. Print and preview read only this list, not the grid.
        /// </summary>
        List<Tb_Shopsp_Query> _listCheckSp = new List<Tb_Shopsp_Query>();
        string _id_spfl = string.Empty;

        /// <summary>
        /// Selects where Back returns to: "set" goes to the label settings page, any other value to
        /// FrmLs.
        /// </summary>
        string _window_result = "ls";
        /// <summary>
        /// Data-permission record for purchase prices; InitData reads it to decide whether the
        /// dj_jh column is visible.
        /// </summary>
        Tb_Role_Dataauthority _role_Dataauthoritie;

        private int _categorycounts;
        private int _categoryindex;
        private int _categorysize;
        /// <summary>
        /// Pixels per unit for the initial canvas size, set by Calcsale.
        /// </summary>
        private float pxwidth;
        /// <summary>
        /// Shop, user and unit settings passed to ConvertForamt so template fields render with real
        /// values.
        /// </summary>
        private ParameterModel local = new ParameterModel();
        /// <summary>
        /// Next check sequence number. Checking takes xh++, select-all restarts it at 1, and
        /// print/preview order by it.
        /// </summary>
        private int xh = 1;

        public FrmLablePrint()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used when another screen opens this one with a given format and return target; Load can
        /// still replace the format with the saved lableprint_select choice.
        /// </summary>
        public FrmLablePrint(Ts_LabelFormat Ts_LabelFormat, string window_result)
        {
            InitializeComponent();
            this._labelformat = Ts_LabelFormat;
            this._window_result = window_result;
        }

        /// <summary>
        /// Steps are order-dependent: the permission record must exist before InitData builds
        /// columns, columns must exist before Buildspfl may call BindData, and Calcsale must set
        /// pxwidth before the canvas is sized.
        /// </summary>
        private void FrmLablePrint_Load(object sender, EventArgs e)
        {
            // Only the first permission record for the "authority_dj_jh" key is used; when none
            // exists, the purchase price column stays visible.
            _role_Dataauthoritie = new GrantBLL().Dataauthority("authority_dj_jh").FirstOrDefault();
            List<Ts_Local> list_local = new Ts_LocalBLL().Get();
            // Each setting is looked up by its bm key in the local settings table; a missing key
            // gives null rather than an exception.
            string dzc_code = list_local.FirstOrDefault(t => t.bm == "dzc_code")?.value;
            // Shop name comes from the logged-in shop, or else from the shop table when no shop is
            // set on login.
            string mc_shop = LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc;
            string bm_user = LogonModel.user?.name;
            string print_style = list_local.FirstOrDefault(t => t.bm == "print_style")?.value;
            string unit_type = list_local.FirstOrDefault(t => t.bm == "unit_type")?.value;
            string cc_unit_type = list_local.FirstOrDefault(t => t.bm == "cc_unit_type")?.value;
            // The price digit count is fixed at 2 here, while unit types come from local settings.
            local = new ParameterModel()
            {
                dzc_code = dzc_code,
                mc_shop = mc_shop,
                bm_user = bm_user,
                dj_digit = 2,
                unit_type = unit_type,
                cc_unit_type = cc_unit_type
            };



            //促销数据
            _tb_Promote = new Tb_PromoteBLL().Get1();

            // The count is taken before InitData and Buildspfl because Buildspfl uses it to decide
            // whether to load all products right away.
            _row_count = _tb_ShopspBLL.GetCount();
            InitData();
            spflList = new Tb_SpflBLL().GetList();

            Buildspfl(spflList, false);
            // Centres the empty-state text and moves it 100 px down, below the background image.
            // With the designer sizes 1001x648 and 93x20, it lands at (454, 414).
            lab.Location = new Point((panelNoData.Width - lab.Width) / 2, (panelNoData.Height - lab.Height) / 2 + 100);

            Calcsale();

            canvas = new Panel();
            canvas.Name = "canvas";
            // With pxwidth 4 this makes a 200 by 120 pixel canvas, which BindTemplate later
            // resizes to the format's own size.
            canvas.Width = (int)(50 * pxwidth);
            canvas.Height = (int)(30 * pxwidth);
            canvas.Location = new Point(0, 0);
            canvas.BackColor = Color.White;

            canvasbase.Controls.Add(canvas);
            // The saved choice is written by xLabel4_Click; when it names no existing format, the
            // code falls back to the first format, and with no formats at all nothing is drawn.
            string lableprint_select = list_local.FirstOrDefault(t => t.bm == "lableprint_select")?.value;
            List<Ts_LabelFormat> list_format = ts_LabelFormatBLL.Get();
            if (!string.IsNullOrEmpty(lableprint_select))
                _labelformat = list_format.Where(a => a.ID == lableprint_select).FirstOrDefault();
            if (_labelformat == null)
                _labelformat = list_format.FirstOrDefault();
            if (_labelformat != null)
            {
                BindTemplate();
            }

            // On screens narrower than 1366 px, the quantity spinner and select-all box move from
            // the bottom bar into the header slot panel_1024.
            if (Screen.PrimaryScreen.Bounds.Width < 1366)
            {
                this.panel4.Controls.Remove(this.panel_1366);
                this.panel_1024.Controls.Add(this.panel_1366);
                this.panel_1366.Location = new Point(0, 0);
            }
        }

        /// <summary>
        /// 按父id取下级
        /// </summary>
        /// <param name="pId"></param>
        /// <returns></returns>
        private List<Tb_Spfl> getChildList(string pId, List<Tb_Spfl> reList)
        {
            // Depth-first walk: every direct child of pId is added, then its own descendants right
            // after it, so reList ends up holding the whole subtree under pId (pId itself is not
            // included).
            foreach (Tb_Spfl obj in spflList)
            {
                if (obj.id_father == pId)
                {
                    reList.Add(obj);
                    // The check only skips a recursive call for leaves; the recursive call would
                    // find nothing for them anyway.
                    if (ifChilds(obj.id))
                    {
                        getChildList(obj.id, reList);
                    }

                }
            }
            return reList;
        }
        /// <summary>
        /// 判断是否存在子节点
        /// </summary>
        /// <param name="pId"></param>
        /// <returns></returns>
        private bool ifChilds(string pId)
        {
            // Returns true as soon as any category names pId as its father.
            bool isExisted = false;
            foreach (Tb_Spfl obj in spflList)
            {
                if (obj.id_father == pId)
                {
                    isExisted = true;
                    break;
                }
            }

            return isExisted;
        }

        private void ParamInit()
        {
        }

        private void BuildCategory(FlowLayoutPanel category, List<Tb_Spfl> lis_spfl)
        {
        }

        private void Category_Click(object sender, EventArgs e)
        {
        }

        private void FillCategory(FlowLayoutPanel container, List<Tb_Spfl> list, string parentID, List<Tb_Spfl> filterlist = null)
        {
        }

        /// <summary>
        /// Sets the pixel scale for the canvas. The two device-capability values are read and
        /// released with the device context, and pxwidth is then fixed at 4.
        /// </summary>
        private void Calcsale()
        {
            PictureBox pb = new PictureBox();
            Graphics g = Graphics.FromHwnd(pb.Handle);

            IntPtr hdc = g.GetHdc();
            GetDeviceCaps(hdc, 4);
            GetDeviceCaps(hdc, 8);
            g.ReleaseHdc(hdc);
            pxwidth = 4f;
        }

        private void InitData()
        {
            // Columns are defined by hand, and the loop at the end binds each one to the property
            // with the same name.
            dgvProducts.AutoGenerateColumns = false;

            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "row_num",
                HeaderText = "序号",
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 50
            });
            dgvProducts.Columns.Add(new DataGridViewCheckBoxColumn()
            {
                ReadOnly = false,
                Name = "select_check",
                HeaderText = "操作",
                TrueValue = true,
                FalseValue = false,
                Width = 50
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "xh",
                HeaderText = "序号",
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 50,
                Visible = false
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "print_count",
                HeaderText = "打印数",
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 60
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "bm",
                HeaderText = "编码",
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 140
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "mc",
                HeaderText = "名称",
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 140
            });

            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "dw",
                HeaderText = "单位",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "gg",
                HeaderText = "规格",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });

            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "barcode",
                HeaderText = "条码",
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 140
            });

            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "dj_ls",
                HeaderText = "零售价",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "dj_hy",
                HeaderText = "会员价",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            // Purchase price is hidden only when a permission record exists and its flag_delete is
            // "0".
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "dj_jh",
                HeaderText = "进价",
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Visible = this._role_Dataauthoritie == null || this._role_Dataauthoritie.flag_delete != "0"
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "dj_pf",
                HeaderText = "批发价",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "yxq",
                HeaderText = "保质期",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "cd",
                HeaderText = "产地",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "rq_create_format",
                HeaderText = "建档日期",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "bz",
                HeaderText = "备注",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "mc_spfl",
                HeaderText = "商品分类",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "gys",
                HeaderText = "供应商",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "dj_tj",
                HeaderText = "特价",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "day_b",
                HeaderText = "特价开始日",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "day_e",
                HeaderText = "特价结束日",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "time_b",
                HeaderText = "特价开始时间",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "time_e",
                HeaderText = "特价结束时间",
                SortMode = DataGridViewColumnSortMode.NotSortable,
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "id",
                HeaderText = "id",
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Width = 50,
                Visible = false
            });

            // These indices are positional: with the current Add order, 5 is mc, 6 dw, 8 barcode,
            // 9-11 dj_ls/dj_hy/dj_jh and 18 gys, so reordering the Add calls changes which columns
            // get these alignments.
            dgvProducts.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvProducts.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvProducts.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvProducts.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvProducts.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvProducts.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProducts.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProducts.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProducts.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProducts.Columns[18].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Each column binds to the Tb_Shopsp_Query property named like the column, so a new
            // column needs a matching property name. All columns except the checkbox are made
            // read-only.
            foreach (DataGridViewColumn column in dgvProducts.Columns)
            {
                if (!String.IsNullOrEmpty(column.Name))
                    dgvProducts.Columns[column.Name].DataPropertyName = column.Name;
                if (column.Name != "select_check")
                    dgvProducts.Columns[column.Name].ReadOnly = true;
            }

            dgvProducts.Columns["select_check"].ReadOnly = false;
        }

        /// <summary>
        /// 加载分类数据
        /// </summary>
        private void BindData(string spfl = "0", bool showChecked = false, bool sort_check = false)
        {
            // Search text is read before any branch because a non-empty box switches BindData from
            // category mode to search mode.
            string foodName = txbFoodName.Text.Trim();
            // Refuses an unfiltered load of the whole catalogue above 30000 products, unless the
            // list comes from the picker (_keepList) or the checked-only view.
            if (spfl == "0" && foodName == "" && !showChecked && this._row_count > 30000 && !_keepList)
            {
                using (Messages mess = new Messages("商品条目过多,请按分类查询", true, false))
                {
                    mess.ShowDialog(this);
                }
                return;
            }
            // Category mode: used when there is no search text and the checked-only view is off.
            if (String.IsNullOrEmpty(foodName) && !showChecked)
            {
                StringBuilder sb = new StringBuilder();
                string where = "1=1 ";
                // For category "A" with descendants "B" and "C", the clause becomes a.id_spfl
                // in('A','B','C','*'); the final '*' closes the trailing comma, and quotes inside
                // ids are doubled.
                if (spfl != "0")
                {
                    List<Tb_Spfl> reList = new List<Tb_Spfl>();
                    getChildList(spfl, reList);
                    sb.Append("'" + (spfl ?? "").Replace("'", "''") + "',");
                    foreach (Tb_Spfl obj in reList)
                    {
                        sb.Append("'" + (obj.id ?? "").Replace("'", "''") + "',");
                    }
                    // Rows with flag_state 2 or 9 are always left out of category results.
                    sb.Append("'*'");
                    where += $" and a.id_spfl in({sb.ToString()})";

                }
                where += " and a.flag_state not in('2','9')";

                Hashtable conditions = new Hashtable() {
                            { "___", SCBuild.Text(where, null) }
                        };
                // With _keepList set and the root category, the cached _list is shown as is;
                // picking any other category always queries again.
                if (spfl != "0" || !_keepList)
                    _list = _tb_ShopspBLL.Search(conditions);
                // list and _list now point to the same List instance.
                list = _list;
            }
            else if (!String.IsNullOrEmpty(foodName))
            {
                //搜索
                var result = new SearchGoodsBLL().Search(foodName, false, true, false, false);
                // When the search succeeds, its result replaces the displayed list, even if that
                // result is empty.
                if (result.Success)
                {
                    list.Clear();
                    if (result.Data is List<Tb_Shopsp> data)
                    {
                        list = EntityUtil.Mapper<Tb_Shopsp_Query, Tb_Shopsp>(data);
                        // A single match counts as a scan: the product is added to the checked set
                        // with the next xh, unless its id is already there.
                        if (list.Count == 1)
                        {

                            foreach (Tb_Shopsp_Query item in list)
                            {
                                if (!_listCheckSp.Any(a => a.id == item.id))
                                {
                                    item.xh = xh++;
                                    _listCheckSp.Add(item);
                                }
                            }
                        }
                    }

                }
                else
                {
                    // When the search call fails, the text filters the products already shown
                    // instead: name, barcode and code by substring, and the mnemonic code in upper
                    // case.
                    list = list.Where(s => s.mc.Contains(foodName) || s.barcode.Contains(foodName) || s.bm.Contains(foodName) || s.zjm.Contains(foodName.ToUpper())).ToList();
                }
                // The box is cleared after every search so the next scan or entry starts empty.
                txbFoodName.Text = "";
                // When nothing matches, the first message from the search result is shown if there
                // is one; otherwise a default "not found" text. The grid keeps its previous
                // contents.
                if (list.Count() <= 0)
                {
                    string mess_info = "商品不存在,请重新输入";
                    if (!String.IsNullOrEmpty(result.Message.FirstOrDefault()))
                    {
                        mess_info = result.Message.FirstOrDefault();
                    }
                    using (Messages mess = new Messages(mess_info, true, false))
                    {
                        mess.ShowDialog(this);
                    }
                    return;
                }
                // The single match is also ticked in the grid, with the spinner value as its print
                // count.
                if (list.Count() == 1)
                {
                    list[0].select_check = true;
                    list[0].print_count = Convert.ToInt32(lblSize.Value);
                }
            }
            // The checked-only view overrides whatever was loaded above: it shows only checked
            // entries, in check order.
            if (showChecked)
                list = _listCheckSp.Where(s => s.select_check == true).OrderBy(a => a.xh).ToList();

            // Stable sort that moves checked rows to the top while keeping their relative order.
            if (sort_check)
                list = list.OrderByDescending(s => s.select_check == true).ToList();

            foreach (Tb_Shopsp_Query item in list)
            {
                // Uses the promotion whose day_e sorts last among those for this product,
                // comparing day_e as strings.
                Tb_Promote pr = _tb_Promote.Where(a => a.id_object == item.id_sp).OrderBy(t => t.day_e).LastOrDefault();
                if (pr != null)
                {
                    item.dj_tj = pr.dj;
                    item.day_b = pr.day_b != "" ? Convert.ToDateTime(pr.day_b).ToString("yyyy-MM-dd") : "";
                    item.day_e = pr.day_e != "" ? Convert.ToDateTime(pr.day_e).ToString("yyyy-MM-dd") : "";
                    // Promotion times are stored as digits, so "0830" displays as "08:30"; an
                    // empty time stays empty.
                    item.time_b = pr.time_b != "" ? pr.time_b.Insert(2, ":") : "";
                    item.time_e = pr.time_e != "" ? pr.time_e.Insert(2, ":") : "";

                }
                // All five price fields are reformatted through Digit with the form's digit
                // setting, including dj_tj when no promotion was found.
                item.dj_ls = item.dj_ls.Digit(this._dj_digit);
                item.dj_jh = item.dj_jh.Digit(this._dj_digit);
                item.dj_tj = item.dj_tj.Digit(this._dj_digit);
                item.dj_hy = item.dj_hy.Digit(this._dj_digit);
                item.dj_pf = item.dj_pf.Digit(this._dj_digit);

            }

            // Row numbers restart at 1 on every bind, so they follow the current view, not the
            // catalogue.
            iCount = 1;
            foreach (Tb_Shopsp_Query item in list)
            {
                item.row_num = iCount;
                iCount++;
                // Restores the check state and print count from the checked set by id, so a
                // product checked earlier appears ticked after it is reloaded as a new instance.
                Tb_Shopsp_Query bm = _listCheckSp.FirstOrDefault(a => a.id == item.id);
                if (bm != null)
                {
                    item.flag_select_checkImg = global::UI.Properties.Resources.check_on;
                    item.select_check = true;
                    item.print_count = bm.print_count;
                }
            }

            Func<List<Tb_Shopsp_Query>> act = new Func<List<Tb_Shopsp_Query>>(() =>
            {
                return list;
            });
            // The delegate only returns the list. The grid is rebound inside the form's
            // BeginInvoke, so the DataSource swap happens on the UI thread; clearing DataSource
            // first forces the grid to rebind to the list.
            act.BeginInvoke(new AsyncCallback((result) =>
            {
                var list = act.EndInvoke(result);
                this.BeginInvoke(new Action<List<Tb_Shopsp_Query>>((dtList) =>
                {
                    dgvProducts.DataSource = null;
                    dgvProducts.DataSource = list;
                    panelNoData.Visible = list.Count() <= 0;
                }), list);
            }), null);
        }

        /// <summary>
        /// 字体大小不变
        /// </summary>
        private readonly float c = 1F;

        /// <summary>
        /// 字体
        /// </summary>
        private readonly Font font = new Font(PublicUtil.DefaultFontName, 10F, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// 线条颜色
        /// </summary>
        private readonly Pen pen = new Pen(Color.FromArgb(94, 94, 94));

        /// <summary>
        /// 事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            // The placeholder text is visible only while the box is empty.
            if (sender.Equals(txbFoodName))
            {
                searchTips1.Visible = txbFoodName.Text.Length < 1;
            }
        }

        /// <summary>
        /// 事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchTips1))
            {
                txbFoodName.Focus();
            }
        }

        private void Clean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchClean1))
            {
                txbFoodName.Text = string.Empty;
            }
        }



        /// <summary>
        /// Both paging arrows reload the root category.
        /// </summary>
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            BindData("0");
        }

        private void bodyNext_Click(object sender, EventArgs e)
        {
            BindData("0");
        }

        /// <summary>
        /// The search icon runs the same search as Enter. While the button offers "show selected",
        /// results put checked rows first; otherwise the checked-only list is reloaded.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            if (btn_show_checked_sp.Text == "显示已选商品")
            {
                BindData("0", false, true);
            }
            else
            {
                BindData("0", true);
            }
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            // Closes an on-screen keyboard that is still open, so it does not outlive this screen.
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmKeyboardNew)
                {
                    f.Close();
                    break;
                }
            }
            MainController mc = new MainController();
            // Each branch redirects the main window and then disposes this form, so no code should
            // use the form after these calls.
            if (_window_result == "set")
            {
                MainController._FrmSetting = new FrmSettingLabel();
                mc.FrmMain.Redirect(mc.FrmSetting);
                this.Dispose();
            }
            else
            {
                mc.FrmMain.Redirect(mc.FrmLs);
                this.Dispose();
            }

        }

        private void lbl_selectsp_Click(object sender, EventArgs e)
        {


            // The ids of the current list go to the picker, presumably to preselect or exclude
            // them there.
            List<string> list_id = new List<string>();
            if (_list != null)
            {
                foreach (Tb_Shopsp_Query item in this._list)
                {
                    list_id.Add(item.id);
                }
            }
            using (FrmShopspList frm = new FrmShopspList(list_id, false, false, true, true))
            {
                frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    // An empty pick or a cancelled dialog leaves the grid unchanged.
                    list = frm._listsptj2;
                    if (list.Count <= 0)
                    {
                        return;
                    }
                    // _list takes the picked products before rebinding.
                    _list = list;
                    // _keepList lets the default BindData("0") show the picked products without
                    // querying the database again and without the large-catalogue guard.
                    _keepList = true;
                    dgvProducts.DataSource = null;
                    BindData();
                }
            }
        }


        private void dgvProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the checkbox column (index 1) of a real row count; the header row has
            // index -1.
            if (e.ColumnIndex == 1 && e.RowIndex > -1)
            {
                // The value read is taken as the state before this click, so true means the row is
                // being unchecked and is removed from the checked set.
                if (Convert.ToBoolean(dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value))
                {
                    dgvProducts.Rows[e.RowIndex].Cells["print_count"].Value = Convert.ToInt32(lblSize.Value);
                    // Writing to the cells updates the bound Tb_Shopsp_Query object, which is why
                    // print and preview later see the new print_count and xh.
                    dgvProducts.Rows[e.RowIndex].Cells["xh"].Value = xh--;
                    Tb_Shopsp_Query bm = _listCheckSp.FirstOrDefault(a => a.id == dgvProducts.Rows[e.RowIndex].Cells["id"].Value.ToString());
                    if (bm != null)
                    {
                        _listCheckSp.Remove(bm);
                    }
                }
                else
                {
                    // Checking a row sets its print count from the spinner and gives it the next
                    // sequence number.
                    dgvProducts.Rows[e.RowIndex].Cells["print_count"].Value = Convert.ToInt32(lblSize.Value);
                    dgvProducts.Rows[e.RowIndex].Cells["xh"].Value = xh++;
                    // The product is taken from the displayed list by id, so it is the same object
                    // the grid row is bound to.
                    Tb_Shopsp_Query bm = list.FirstOrDefault(a => a.id == dgvProducts.Rows[e.RowIndex].Cells["id"].Value.ToString());
                    if (bm != null)
                    {
                        // Remove followed by Add moves bm to the end of the checked list when that
                        // object is already in it.
                        if (_listCheckSp.FirstOrDefault(a => a.id == dgvProducts.Rows[e.RowIndex].Cells["id"].Value.ToString()) != null)
                        {
                            _listCheckSp.Remove(bm);
                        }
                        _listCheckSp.Add(bm);
                    }
                }
            }

        }

        private void xLabel2_Click(object sender, EventArgs e)
        {
            using (Messages mess = new Messages("确定移除选中商品吗？", false, false, "是", "否"))
            {
                if (mess.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            // Grid rows follow the bound list one to one (the columns are not sortable), so row i
            // shows item i.
            List<Tb_Shopsp_Query> listpresent = dgvProducts.DataSource as List<Tb_Shopsp_Query>;

            int i = 0;
            foreach (Tb_Shopsp_Query item in listpresent.ToList())
            {
                // Checked products are removed from _list by id, and _keepList makes the rebind
                // show the reduced list.
                if (Convert.ToBoolean(dgvProducts.Rows[i].Cells["select_check"].Value))
                {
                    _list.RemoveAll(a => a.id == item.id);
                }
                i++;
            }
            _keepList = true;
            BindData();
        }

        private void xLabel4_Click(object sender, EventArgs e)
        {
            using (FrmSettingLabelStyle frm = new FrmSettingLabelStyle())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Saves the chosen format under lableprint_select, which Load reads on the
                    // next open, then redraws the preview.
                    this._labelformat = frm._LabelFormat;
                    Ts_LocalBLL new_Ts_LocalBLL = new Ts_LocalBLL();
                    new_Ts_LocalBLL.Add(new Ts_Local()
                    {
                        bm = "lableprint_select",
                        value = this._labelformat.ID.ToString()
                    });
                    BindTemplate();
                }
            }

        }

        private void BindTemplate()
        {
            // The canvas is emptied before each redraw so old fields do not stack up. Width and
            // Height are stored as text and must parse as whole numbers.
            canvas.Controls.Clear();
            canvas.Width = int.Parse(_labelformat.Width);
            canvas.Height = int.Parse(_labelformat.Height);

            // The format-name caption in panel5 is reused if present, so repeated redraws do not
            // add more labels.
            Control control = panel5.Controls.Find("lbl_title", false).FirstOrDefault();
            if (control != null)
            {
                control.Text = this._labelformat.Name;
                control.Location = new Point(0, panel5.Height - 30);
            }
            else
            {
                Label lbl = new Label();
                lbl.Name = "lbl_title";
                lbl.AutoSize = false;
                lbl.Size = new Size(panel5.Width, 20);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.ForeColor = Color.FromArgb(30, 180, 152);
                lbl.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
                lbl.Text = this._labelformat.Name;
                lbl.Location = new Point(0, panel5.Height - 30);
                panel5.Controls.Add(lbl);
            }

            // A fixed sample product fills the preview so text fields show realistic values.
            Tb_Shopsp_Query query = new Tb_Shopsp_Query()
            {
                barcode = "00015",
                bm = "00015",
                dj = 2.40m,
                sl = 0.534m,
                dw = "kg",
                je = 1.30m,
                mc = "苹果",
                yxq = 3,
                cd = "广东广州"
            };

            // Designfile holds the label layout as JSON; each attribute becomes a positioned Label
            // on the canvas.
            List<Ts_LabelAttribute> list_attr = JsonConvert.DeserializeObject<List<Ts_LabelAttribute>>(this._labelformat.Designfile);
            foreach (Ts_LabelAttribute item in list_attr)
            {
                Label lbl_attr_ = new Label();
                lbl_attr_.AutoSize = false;
                lbl_attr_.Text = item.LabelName;
                lbl_attr_.Tag = item.LabelField;
                lbl_attr_.Name = item.LabelField;
                lbl_attr_.Height = item.Height;
                lbl_attr_.Width = item.Width;
                lbl_attr_.Location = new Point(item.X, item.Y);
                lbl_attr_.BackColor = Color.White;
                // TextAlign codes: 3 is centre, 1 is left, and any other value is right.
                if (item.TextAlign == 3)
                {
                    lbl_attr_.TextAlign = ContentAlignment.MiddleCenter;
                }
                else if (item.TextAlign == 1)
                {
                    lbl_attr_.TextAlign = ContentAlignment.MiddleLeft;
                }
                else
                {
                    lbl_attr_.TextAlign = ContentAlignment.MiddleRight;
                }
                // FontStyle "1" means bold and any other value regular; sizes are in pixels.
                if (item.FontStyle == "1")
                {
                    lbl_attr_.Font = new Font(item.FontFamily, item.FontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                }
                else
                {
                    lbl_attr_.Font = new Font(item.FontFamily, item.FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
                }

                if (item.LabelField.Contains("qrcode"))
                {
                    // 生成原始图像
                    Image qrCodeImage = BarcodeUtil.Builder(NType.QRCODE, "", item.Width, item.Height, item.Angle, 4, 1);
                    // QR fields are drawn with empty content; the preview shows only their place
                    // and size.
                    lbl_attr_.Image = qrCodeImage;
                    canvas.Controls.Add(lbl_attr_);
                }
                else if (item.LabelField.Contains("barcode"))
                {
                    // For a rotated barcode the image height is set to its width; the label itself
                    // keeps the height it was given above.
                    if (item.Angle == 90 || item.Angle == 270)
                    {
                        item.Height = item.Width;
                    }
                    // The barcode text is built from the sample product, and the format's
                    // BarcodeFormat picks the symbology.
                    string barcode = this._tb_ShopspBLL.GetBarcode(query);
                    Image barCodeImage = BarcodeUtil.Builder((NType)item.BarcodeFormat, barcode, item.Width, item.Height, item.Angle, 4, 1);
                    lbl_attr_.Image = barCodeImage;
                    canvas.Controls.Add(lbl_attr_);
                }
                else
                {
                    // Text fields render the field through ConvertForamt with the sample product
                    // and local settings; a field without a LabelField shows its literal
                    // LabelName.
                    string str = string.Empty;
                    if (!string.IsNullOrEmpty(item.LabelField))
                    {
                        str = ts_LabelFormatBLL.ConvertForamt(item.LabelField, query, this.local);
                    }
                    else
                        str = item.LabelName;
                    lbl_attr_.Text = str;
                    // A border setting replaces the field name in Tag.
                    if (!string.IsNullOrEmpty(item.Border))
                    {
                        lbl_attr_.Tag = item.Border;
                    }
                    canvas.Controls.Add(lbl_attr_);
                }

            }
        }

        private void xLabel6_Click(object sender, EventArgs e)
        {
            if (this._labelformat == null)
            {
                return;
            }
            MainController mc = new MainController();
            // Opens the designer on the current format in the settings area and disposes this
            // screen, so unsaved checks are lost.
            MainController._FrmSetting = new FrmSettingLabelDesign(this._labelformat, false);
            mc.FrmMain.Redirect(mc.FrmSetting);
            this.Dispose();
        }

        private void lblSize_NumericValueChanged(object sender, TextChangeEventArgs e)
        {
        }

        /// <summary>
        /// 全选/反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ck_check_all_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = sender as CheckBox;

            // The delegate only reads the checked state; all grid and list changes happen inside
            // the form's BeginInvoke on the UI thread.
            Func<bool> act = new Func<bool>(() =>
            {
                return checkbox.Checked;
            });
            act.BeginInvoke(new AsyncCallback((result) =>
            {
                bool intValue = act.EndInvoke(result);
                this.BeginInvoke(new Action<bool>((b) =>
                {
                    dgvProducts.EndEdit();
                    dgvProducts.ClearSelection();
                    // Select-all renumbers check order from 1 in grid row order, replacing earlier
                    // sequence numbers.
                    xh = 1;
                    if (b)
                    {
                        int print_count = Convert.ToInt32(lblSize.Value);

                        checkbox.Image = global::UI.Properties.Resources.check_on;
                        // Every row gets the spinner value as its print count, overwriting counts
                        // set by hand.
                        for (int i = 0; i < dgvProducts.RowCount; i++)
                        {
                            dgvProducts.Rows[i].Cells["select_check"].Value = true;
                            dgvProducts.Rows[i].Cells["print_count"].Value = print_count;
                            dgvProducts.Rows[i].Cells["xh"].Value = xh++;
                        }
                        // Only products in the displayed list are added; products checked in other
                        // views stay in the set.
                        foreach (Tb_Shopsp_Query item in list)
                        {
                            // Matches by id, so a reloaded instance of a checked product is
                            // treated as a duplicate.
                            if (!_listCheckSp.Any(a => a.id == item.id))
                                _listCheckSp.Add(item);
                        }

                    }
                    else
                    {
                        checkbox.Image = global::UI.Properties.Resources.check_off;
                        // Clearing resets every row's sequence to 1 and empties the whole checked
                        // set, including products checked in other views.
                        for (int i = 0; i < dgvProducts.RowCount; i++)
                        {
                            dgvProducts.Rows[i].Cells["select_check"].Value = false;
                            dgvProducts.Rows[i].Cells["xh"].Value = 1;
                        }
                        _listCheckSp.Clear();
                    }
                }), intValue);
            }), null);
        }

        /// <summary>
        /// Changes only the checkbox cells; the checked set is left as it is.
        /// </summary>
        private void CbHeader_OnCheckBoxClicked(bool state)
        {
            dgvProducts.EndEdit();
            dgvProducts.ClearSelection();
            for (int i = 0; i < dgvProducts.Rows.Count; i++)
            {
                dgvProducts.Rows[i].Cells["select_check"].Value = state;
            }
            dgvProducts.CurrentCell = null;
        }

        /// <summary>
        /// 标签打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_print_Click(object sender, EventArgs e)
        {
            //元素结束编辑。当用户对单元格中的数据进行编辑后，如果该单元格没有失去焦点，就将某个代码放在按钮的Click事件中来获取编辑后的数据，获取到的是未更新的数据（是编辑之前的数据）。
            //为了解决这个问题，当要在Click事件中获取编辑后的数据时，就在这个事件处理程序中首先调用EndEdit方法来结束单元格的编辑状态，使已编辑的数据载入到数据源，这样Click事件中获取到的就是编辑之后的数据了。
            dgvProducts.EndEdit();
            // Checked products in the order they were checked; an empty selection stops with a
            // prompt before any work starts.
            var list_next = _listCheckSp.OrderBy(a => a.xh).ToList();
            if (list_next == null || list_next.Count <= 0)
            {
                using (Messages mess = new Messages("请勾选商品", false))
                {
                    mess.ShowDialog();
                }
                return;
            }

            this.DoWorkAsync((br) =>
            {
                try
                {
                    List<Tb_Shopsp_Query> listPrint = new List<Tb_Shopsp_Query>();
                    foreach (Tb_Shopsp_Query item in list_next)
                    {
                        // Each product is added print_count times, at least once: a count of 3
                        // adds it three times, and a count of 0 or less still adds it once.
                        int i = 1;
                        string id = item.id;
                        //根据商品id取勾选的商品
                        Tb_Shopsp_Query sp = _listCheckSp.FirstOrDefault(t => t.id == id);
                        // The count is read from the ordered item, and the object added is looked
                        // up again by id in the checked set.
                        while (true)
                        {
                            int count = item.print_count;
                            listPrint.Add(sp);
                            if (i >= count)
                            {
                                break;
                            }
                            i++;
                        }
                    }

                    // The expanded list and the current format go to the label printer; the result
                    // is logged and any exception is logged instead of shown.
                    br.Success = new BLL.PrinterLableBLL(listPrint, _labelformat).print();

                    Log.Info("标签打印 " + br.Message.FirstOrDefault());
                }
                catch (Exception ex)
                {
                    Log.Error("FrmLablePrint.LablePrint" + ex.Message + ex.StackTrace);
                }

                return br;
            }, (br) =>
            {
                return;
            });

        }

        /// <summary>
        /// 显示已选商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_show_checked_sp_Click(object sender, EventArgs e)
        {
            dgvProducts.EndEdit();
            // The caption is the view state: "show selected" means the full view is showing.
            // Switching to the checked list flips it to "show all products".
            if (btn_show_checked_sp.Text == "显示已选商品")
            {
                BindData("0", true);
                btn_show_checked_sp.Text = "显示所有商品";
            }
            else
            {
                // Going back rebinds the selected tree node with checked rows first; with no node
                // selected, only the caption changes.
                if (treeView1.SelectedNode != null)
                    BindData(treeView1.SelectedNode.Name, false, true);
                btn_show_checked_sp.Text = "显示已选商品";
            }

        }

        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            // Enter runs the same search as the search icon and returns false, so the key still
            // goes on to normal processing.
            if (keyData == System.Windows.Forms.Keys.Enter)
            {
                if (this.btn_show_checked_sp.Text == "显示已选商品")
                {
                    BindData("0", false, true);
                }
                else
                {
                    BindData("0", true);
                }
                return false;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btn_view_Click(object sender, EventArgs e)
        {
            dgvProducts.EndEdit();
            // Expands the checked products in the same way as printing, but hands the list to the
            // preview dialog instead of the printer.
            var list_next = _listCheckSp.OrderBy(a => a.xh).ToList();
            if (list_next == null || list_next.Count <= 0)
            {
                using (Messages mess = new Messages("请勾选商品", false))
                {
                    mess.ShowDialog();
                }
                return;
            }
            this.DoWorkAsync((br) =>
            {
                try
                {
                    List<Tb_Shopsp_Query> listPrint = new List<Tb_Shopsp_Query>();
                    foreach (Tb_Shopsp_Query item in list_next)
                    {
                        int i = 1;
                        string id = item.id;
                        //根据商品id取勾选的商品
                        Tb_Shopsp_Query sp = _listCheckSp.FirstOrDefault(t => t.id == id);
                        while (true)
                        {
                            int count = item.print_count;
                            listPrint.Add(sp);
                            if (i >= count)
                            {
                                break;
                            }
                            i++;
                        }
                    }
                    // The expanded list is passed through br.Data to the completion callback,
                    // which opens the preview on the current format.
                    br.Data = listPrint;
                    Log.Info("标签预览 " + br.Message.FirstOrDefault());
                }
                catch (Exception ex)
                {
                    Log.Error("FrmLablePrint.LablePrint" + ex.Message + ex.StackTrace);
                }

                return br;
            }, (br) =>
            {

                var list_sp = (List<Tb_Shopsp_Query>)br.Data;
                (new FrmLabelPreview(_labelformat, list_sp)).ShowDialog(this);
            });
        }

        /// <summary>
        /// 构造行业商品分类
        /// </summary>
        /// <param name="list"></param>
        private void Buildspfl(List<Tb_Spfl> list, bool ischild)
        {
            // The root node "0" stands for all categories; top-level categories are those whose
            // id_father is "0".
            TreeNode root = new TreeNode();
            root.Name = "0";
            root.Text = "全部";
            treeView1.Nodes.Add(root);
            Bind(root, list, "0");
            treeView1.ExpandAll();
            treeView1.Nodes[0].EnsureVisible();
            // Loads everything at startup only for catalogues under 10000 products; larger ones
            // wait for a category to be picked.
            if (this._row_count < 10000)
            {
                BindData(treeView1.Nodes[0].Name);
            }
        }

        private void Bind(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {
            // Each node's Name holds the category id, and treeView1_AfterSelect passes it to
            // BindData as the category filter.
            foreach (var kind in list.FindAll(t => t.id_father == nodeId))
            {
                TreeNode node = new TreeNode();
                node.Name = kind.id.ToString();
                node.Text = kind.mc;
                parNode.Nodes.Add(node);
                Bind(node, list, kind.id);
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Picking a category always ends picker mode, so the database is queried again.
            _keepList = false;
            BindData(e.Node.Name);
        }
        /// <summary>
        /// 虚拟键盘
        /// </summary>
        FrmKeyboardNew frmKeyboard;

        /// <summary>
        /// Controls the keyboard toggle: the first time an open keyboard is found, it is closed and
        /// a new one is still shown; later clicks that find one only close it.
        /// </summary>
        bool first = true;

        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmKeyboardNew)
                {
                    f.Close();
                    if (!first)
                    {
                        return;
                    }
                    first = false;
                    break;
                }
            }

            // Positioned by hand so it sits centred along the bottom edge of this form; for
            // example, form width 1266 and keyboard width 800 give x = 233 plus the form's X.
            frmKeyboard = new FrmKeyboardNew() { StartPosition = FormStartPosition.Manual };

            int x = (this.Width - frmKeyboard.Width) / 2 + Location.X;
            int y = this.Height - frmKeyboard.Height + Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard stays on top while this form gives up TopMost, and focus returns to the
            // form.
            TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        private void btn_label_sq_Click(object sender, EventArgs e)
        {
        }
    }
}
