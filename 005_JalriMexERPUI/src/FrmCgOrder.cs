/*
 * Runs a purchase order sheet. A list grid of order heads can be filtered by date, keyword,
 * status, supplier, shop, handler and creator, and an editor holds one order's header fields and
 * detail lines, which are saved, approved or reversed through Td_CgOrderBLL. The private _querys
 * list holds the detail lines. Every edit path changes it and then calls BindData, which renumbers
 * xh, recomputes each line, appends a 合计 row, refills the grid and writes the total back into the
 * header. Selecting a head runs GetHeaderInfo, which loads the body and sets the status label, and
 * the label text 已审核 blocks most edits.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using MiniExcelLibs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 采购订单单
    /// </summary>
    public class FrmCgOrder : FrmSheetBase
    {
        /// <summary>
        /// 采购订单BLL
        /// </summary>
        public ITd_CgOrderBll Td_CgOrderBLL { get; set; }

        /// <summary>
        /// 条码枪，商品表添加数量 flag
        /// </summary>
        private bool isslAdd_Flag { get; set; }

        /// <summary>
        /// 明细数据
        /// </summary>
        private List<Td_CgOrderBody> _querys = new List<Td_CgOrderBody>();

        public bool getGysFoucus
        {
            get; set;
        } = true;
        /// <summary>
        /// Wires the base sheet's hooks as delegates: adding and bulk-editing lines, loading a
        /// selected head, placing a picked product, and the header layout. InitializeComponent must
        /// run first, because every delegate reaches controls that it creates.
        /// </summary>
        public FrmCgOrder()
        {
            InitializeComponent();
            // With _addflag false, the caret moves to the next grid row when the current cell is
            // not on the last row. A blank line is appended only when there is no such row or when
            // _addflag is true.
            this.BodyAddAction = delegate (bool _addflag)
            {
                int zkint = 1;
                // An approved sheet gets no new line, and the form returns to view mode without a
                // message.
                if (M2_101.Text == "已审核") { SetView(); return; }

                if (_addflag == false)
                {
                    DataGridView dgv = M2_4.dgv;
                    if (dgv.CurrentCell != null && dgv.CurrentCell.RowIndex + 1 < dgv.Rows.Count)
                    {
                        int index = dgv.CurrentCell.RowIndex;
                        // The grid is rebound before the caret moves, so the move lands on rows
                        // rebuilt from _querys.
                        BindData(true);
                        dgv.FirstDisplayedScrollingRowIndex = index + 1;
                        dgv.CurrentCell = dgv.Rows[index + 1].Cells["barcode"];

                        SetEdit();
                        return;
                    }
                }
                Td_CgOrderBody model = new Td_CgOrderBody();
                // The xh set here does not last, because the BindData call below renumbers every
                // line from its list position.
                model.xh = (Convert.ToInt32(model.xh) + 1).ToString();
                model.flag_zs = false;//是否赠送
                // zk starts at 1, the same value that BindData puts in place of a zero zk.
                model.zk = zkint;
                _querys.Add(model);
                this.BindData(true);
                DataGridView dgv2 = this.M2_4.dgv;

                // The caret is left where it is while the supplier box has focus, so seeding a
                // blank line on a new sheet does not take focus from it.
                if (!txtGYS.Focused)
                {
                    // With IncludeSubFeild_Flag set, focus goes to the row above the last grid
                    // row; otherwise it goes to the last row.
                    if (IncludeSubFeild_Flag)
                    {
                        dgv2.FirstDisplayedScrollingRowIndex = dgv2.Rows.Count - 2;
                        dgv2.CurrentCell = dgv2.Rows[dgv2.Rows.Count - 2].Cells["barcode"];
                    }
                    else
                    {
                        dgv2.FirstDisplayedScrollingRowIndex = dgv2.Rows.Count - 1;
                        dgv2.CurrentCell = dgv2.Rows[dgv2.Rows.Count - 1].Cells["barcode"];
                    }
                }
                SetEdit();
                dgv2.RefreshEdit();
            };
            // Applies one value to every ticked line. FrmModify hands back a field key and a text,
            // and each ticked xh is looked up in _querys and that field is overwritten.
            this.BodyBulkEditAction = delegate
            {
                // Unlike BodyAddAction, an approved sheet gets a message here before returning to
                // view mode.
                if (M2_101.Text == "已审核") { new Messages("单据已审核", true, true).ShowDialog(this); SetView(); return; }
                // The ids are compared with each line's xh string, so they match only while xh
                // follows list order, which BindData maintains.
                List<int> checkList = M2_4.GetSelectIds();
                if (checkList.Count == 0)
                {
                    new Messages("请选择修改行", true, true).ShowDialog(this);
                    SetView();
                    return;
                }
                // 新建单据页面
                using (FrmModify modify = AutoFac.Resolve<FrmModify>())
                {
                    // checkList is captured before the dialog opens, so the handler works on the
                    // rows that were ticked at that moment.
                    modify.ReturnResult += delegate (Tuple<string, string> res)
                    {
                        foreach (int xhItem in checkList)
                        {
                            Td_CgOrderBody model = _querys
                                .FirstOrDefault(t => t.xh == xhItem.ToString());
                            // Item1 names the field. An empty Item2 becomes 0 for the numeric
                            // fields; for example ("zk", "") sets zk to 0, which the following
                            // BindData turns back into 1. A key other than sl, dj, zk or bz leaves
                            // the lines unchanged.
                            switch (res.Item1)
                            {
                                case "sl":
                                    model.sl = Convert.ToDecimal(res.Item2 == "" ? "0" : res.Item2).Digit(Global.sl_digit);
                                    break;
                                case "dj":
                                    model.dj = Convert.ToDecimal(res.Item2 == "" ? "0" : res.Item2).Digit(Global.dj_digit);
                                    break;
                                case "zk":
                                    model.zk = Convert.ToDecimal(res.Item2 == "" ? "0" : res.Item2).Digit(Global.zk_digit);
                                    break;
                                case "bz":
                                    model.bz = res.Item2;
                                    break;
                            }
                        }

                        // The rebind recomputes je, je_zk and sl_total from the new values and
                        // refreshes the 合计 row and header total.
                        BindData(true);
                    };
                    modify.ShowDialog(this);
                }
                // The sheet is put in edit mode whether the dialog was confirmed or closed.
                SetEdit();
            };

            // Accepts either a list grid row or a Td_CgOrderHead, because M1_4_SelectRow passes on
            // whatever it receives, including a head found after a save. Any other object, or a
            // row bound to another type, does nothing.
            this.GetHeaderInfo = delegate (object obj)
            {
                //选择行的时候取出头表对象
                Td_CgOrderHead model = null;
                if (obj is DataGridViewRow row)
                {
                    if (row.DataBoundItem is Td_CgOrderHead rowModel)
                    {
                        model = rowModel;
                    }
                }
                else
                {
                    if (obj is Td_CgOrderHead cgptmodel) model = cgptmodel;
                }
                if (model == null) return;

                //设置单据信息
                LoadBodyData(model);
                //按钮状态处理
                UiOperShow(model);
            };
            this.SelectTable = delegate (Tb_Shopsp model, int index)
            {
                // EndEdit commits a pending cell edit, so the duplicate check and the rebind see
                // it.
                M2_4.dgv.EndEdit();

                //从头表对象中查询是否已存在当前对象
                Td_CgOrderBody body = _querys
                                    .FirstOrDefault(t => t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm) && t.bm == model.bm);
                // A new product is written straight into the cells of grid row index, which is
                // bound to a line object. An existing match is left as it is, and only the caret
                // moves to it.
                if (body == null)
                {
                    M2_4.dgv.Rows[index].Cells["barcode"].Value = model.barcode;
                    M2_4.dgv.Rows[index].Cells["bm"].Value = model.bm;
                    M2_4.dgv.Rows[index].Cells["mc"].Value = model.mc;
                    M2_4.dgv.Rows[index].Cells["dw"].Value = model.dw;
                    // bill_defaultsl is read on every pick. A missing parameter falls back to "1"
                    // for sl, and a value that is not a decimal makes decimal.Parse throw.
                    string defaultSlValue = pubSyncServBLL.GetParmValue("bill_defaultsl");
                    defaultSlValue = defaultSlValue == null ? "1" : defaultSlValue;
                    M2_4.dgv.Rows[index].Cells["sl"].Value = decimal.Parse(defaultSlValue).Digit(Global.sl_digit);
                    M2_4.dgv.Rows[index].Cells["dj"].Value = model.dj_jh.Digit(Global.dj_digit);
                    // zk is set to 1 whatever the product is.
                    M2_4.dgv.Rows[index].Cells["zk"].Value = 1;
                    M2_4.dgv.Rows[index].Cells["dj_ls"].Value = model.dj_ls.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_pf"].Value = model.dj_pf.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_jh"].Value = model.dj_jh.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_ps"].Value = model.dj_ps.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["gg"].Value = model.gg;
                    M2_4.dgv.Rows[index].Cells["yxq"].Value = model.yxq;
                    // sort_id records the grid row index the product was placed at.
                    M2_4.dgv.Rows[index].Cells["sort_id"].Value = Convert.ToInt32(index);
                    M2_4.dgv.Rows[index].Cells["bz"].Value = model.bz;
                    M2_4.dgv.Rows[index].Cells["zhl"].Value = model.zhl;
                    M2_4.dgv.Rows[index].Cells["id_sp"].Value = model.id_sp;
                    M2_4.dgv.Rows[index].Cells["id_shopsp"].Value = model.id;
                    M2_4.dgv.Rows[index].Cells["id_kcsp"].Value = model.id_kcsp;
                    // id and id_shopsp both take the product's id.
                    M2_4.dgv.Rows[index].Cells["id"].Value = model.id;
                    decimal _sl_kc = default;

                    // GetSpKc runs through DoWorkAsync. Its result callback writes sl_kc into row
                    // index, and a failure only shows the first message or a default text.
                    this.DoWorkAsync(res =>
                    {
                        res = GetSpKc(model.id_sp);
                        return res;
                    }, res =>
                    {
                        if (!res.Success)
                        {
                            new Messages(res.Message.FirstOrDefault() ?? "检查商品失败", true, false).ShowDialog();
                        }
                        else
                        {
                            // TryParse leaves _sl_kc at 0 when Data is null or not a number, so
                            // the stock cell then shows 0.
                            decimal.TryParse(res.Data?.ToString() ?? "", out _sl_kc);
                            M2_4.dgv.Rows[index].Cells["sl_kc"].Value = _sl_kc;
                        }
                    });
                }

                BindData();
                M2_4.dgv.RefreshEdit();
                this.BindData(true);
                DataGridView dgv = this.M2_4.dgv;
                // A new product keeps the caret on row index. An existing match moves to its row,
                // which is xh minus 1 because BindData numbers from 1; for example, a line with xh
                // "3" selects row 2.
                if (body == null)
                {
                    dgv.FirstDisplayedScrollingRowIndex = index;
                    dgv.CurrentCell = dgv.Rows[index].Cells["barcode"];
                }
                else
                {
                    dgv.FirstDisplayedScrollingRowIndex = int.Parse(body.xh) - 1;
                    dgv.CurrentCell = dgv.Rows[int.Parse(body.xh) - 1].Cells["barcode"];
                }
                M2_4.dgv.Focus();

                JumpToVisibleColumn(dgv, 1);
                // The product picker window is disposed once the pick is placed.
                if (frmItem != null)
                {
                    frmItem.Dispose();
                }
            };
            // Unlike SelectTable, this builds a new Td_CgOrderBody and inserts it into _querys.
            // When the same barcode and bm already exist, that line's sl grows by 1 only while
            // isslAdd_Flag is set; otherwise a repeated pick changes nothing.
            this.SelectShopSpAction = delegate (Tb_Shopsp model, int index)
            {
                int zkint = 1;
                M2_4.dgv.EndEdit();

                //从头表对象中查询是否已存在当前对象
                Td_CgOrderBody body = _querys
                                    .FirstOrDefault(t => t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm) && t.bm == model.bm);
                if (body == null)
                {
                    string defaultSlValue = pubSyncServBLL.GetParmValue("bill_defaultsl");
                    defaultSlValue = defaultSlValue == null ? "1" : defaultSlValue;
                    decimal _sl_kc = default;
                    Td_CgOrderBody item = new Td_CgOrderBody();
                    item.barcode = model.barcode;
                    item.bm = model.bm;
                    item.mc = model.mc;
                    item.dw = model.dw;
                    item.sl = decimal.Parse(defaultSlValue).Digit(Global.sl_digit);
                    item.dj = model.dj_jh.Digit(Global.dj_digit);
                    item.zk = zkint;
                    item.dj_ls = model.dj_ls.Digit(Global.dj_digit);
                    item.dj_pf = model.dj_pf.Digit(Global.dj_digit);
                    item.dj_jh = model.dj_jh.Digit(Global.dj_digit);
                    item.dj_ps = model.dj_ps.Digit(Global.dj_digit);
                    item.gg = model.gg;
                    item.yxq = model.yxq;
                    item.sort_id = Convert.ToInt32(index);
                    item.bz = model.bz;
                    item.zhl = model.zhl;
                    item.id_sp = model.id_sp;
                    item.id_shopsp = model.id;
                    item.id_kcsp = model.id_kcsp;
                    item.id = model.id;
                    // item is inserted before the stock callback runs, and the callback fills
                    // sl_kc on that same object.
                    this.DoWorkAsync(res =>
                    {
                        res = GetSpKc(model.id_sp);
                        return res;
                    }, res =>
                    {
                        if (!res.Success)
                        {
                            new Messages(res.Message.FirstOrDefault() ?? "检查商品失败", true, false).ShowDialog();
                        }
                        else
                        {
                            decimal.TryParse(res.Data?.ToString() ?? "", out _sl_kc);
                            item.sl_kc = _sl_kc;
                        }
                    });
                    // Insert at index rather than Add: with three lines and index 2, the new line
                    // becomes the third, and BindData renumbers xh 1 to 4. An index above the list
                    // count makes Insert throw.
                    _querys.Insert(index, item);
                }
                //如果当前数据库中已经存在当前选择的商品的情况下，修改当前商品的数量 + 1
                else if (this.isslAdd_Flag)
                {
                    // The increment skips Digit; BindData recomputes je and sl_total from the new
                    // sl.
                    body.sl += 1;
                }

                BindData();
                this.BindData(true);
                DataGridView dgv = this.M2_4.dgv;
                // Focus goes to the last row, or the one above it with IncludeSubFeild_Flag, not
                // to the inserted line, so an insert in the middle leaves the caret at the end.
                if (IncludeSubFeild_Flag)
                {
                    dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 2;
                    M2_4.dgv.CurrentCell = this.M2_4.dgv.Rows[dgv.Rows.Count - 2].Cells["barcode"];
                }
                else
                {
                    dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 1;
                    dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells["barcode"];
                }

                // 如果窗口未释放，则释放
                if (frmItem != null)
                {
                    frmItem.Dispose();
                }
            };
            // Pins the header panels at the top and makes M2_2 end 10 pixels below txtBZ, with
            // M2_2_2 given the same height. With txtBZ at Top 112 and Height 30, the height is
            // 152.
            this.UiChange = delegate
            {
                //界面调整
                this.M2_1.Location = new Point(0, 0);
                this.M2_2.Location = new Point(0, 36);

                //明细行数量
                this.M2_2.Height = txtBZ.Top + txtBZ.Height + 10;
                this.M2_2.Height = txtBZ.Top + txtBZ.Height + 10;
                this.M2_2_2.Height = this.M2_2.Height;
            };
        }

        /// <summary>
        /// 获取表头数据
        /// </summary>
        /// <returns></returns>
        private Td_CgOrderHead GetHeadData()
        {
            // Reads the header back from the controls: ids come from each control's Tag and names
            // from its Value, and a missing Tag becomes an empty string. rq uses txtRQ.Format, and
            // cbx_ddlx.Value must hold an integer string such as "1", or int.Parse throws.
            Td_CgOrderHead cgddModel = new Td_CgOrderHead
            {
                dh=txtDH.Value,
                id = txtDH.Tag?.ToString() ?? "",
                rq = txtRQ.Value.ToString(txtRQ.Format),
                mc_jbr = txtJBR.Value ?? "",
                id_jbr = txtJBR.Tag?.ToString() ?? "",
                id_shop = txtDHMD.Tag?.ToString() ?? "",
                mc_shop = txtDHMD.Value ?? "",
                id_gys = txtGYS.Tag?.ToString() ?? "",
                gys_name = txtGYS.Value,
                bz = txtBZ.Value,
                je_mxtotal = txtZJE.Value,
                flag_ddlx=int.Parse(cbx_ddlx.Value.ToString())
            };
            return cgddModel;
        }

        /// <summary>
        /// 设置表头数据
        /// </summary>
        /// <param name="model">订单对象</param>
        private void SetHeadData(Td_CgOrderHead model)
        {
            // A null model is replaced by an empty head, so the controls are cleared instead of
            // failing. A null rq then gives DateTime.MinValue through Convert.ToDateTime.
            if (model == null)
            {
                model = new Td_CgOrderHead();
            }
            txtRQ.Value = Convert.ToDateTime(model.rq);
            txtDH.Value = model.dh;
            // Tag keeps the order id as a string, empty when there is none; GetHeadData, approval
            // and the modify save read it back from here.
            txtDH.Tag = model.id == null ? "" : model.id.ToString();
            txtJBR.Tag = model.id_jbr;
            txtJBR.Value = model.mc_jbr;
            txtGYS.Value = model.gys_name;
            txtGYS.Tag = model.id_gys;
            txtDHMD.Value = model.mc_shop;
            txtDHMD.Tag = model.id_shop;
            txtBZ.Value = model.bz;
            // flag_ddlx is shown as its string form, which matches the values in DDLXDict.
            cbx_ddlx.Value =model.flag_ddlx.ToString();
            txtZJE.Value = model.je_mxtotal.Digit(Global.je_digit);
        }

        /// <summary>
        /// 加载订单明细数据
        /// </summary>
        /// <param name="model">对象</param>
        private async void LoadBodyData(Td_CgOrderHead model)
        {
            // 查询明细数据
            MaskPanel mask = new MaskPanel(this, 30, true);
            // The body query runs on a worker task with only the head id; a null model sends a
            // null id.
            Hashtable ht = new Hashtable();
            BaseResult res = await Task.Run(() =>
            {
                ht.Add("id", model?.id);
                return Td_CgOrderBLL.GetBody(ht);
            });
            // 清除表格数据
            _querys.Clear();
            // _querys is cleared before the result is checked, so a failed query leaves the sheet
            // with no lines while the header keeps what was already shown.
            if (res.Success)
            {
                if (res.Data is Td_CgOrderModel resModel)
                {
                    SetHeadData(resModel.head);
                    // The list from the result replaces _querys as a whole, and later edits change
                    // that list.
                    _querys = resModel.body;
                }
            }
            // Binding in view mode also rewrites the header total from the loaded lines.
            BindData();
            M2_4.dgv.RefreshEdit();
            mask.Dispose();
        }

        /// <summary>
        /// 订单状态处理
        /// </summary>
        /// <param name="model">头表数据</param>
        private void UiOperShow(Td_CgOrderHead model)
        {
            // The form goes to view mode first. Only a flag_sh of 1 counts as approved, and a null
            // model reads as not approved.
            SetView();
            M2_101.Text = model?.flag_sh == 1 ? "已审核" : "未审核";
            M2_101.Image = model?.flag_sh == 1 ? Properties.Resources.statusBill : Properties.Resources.sheetStatus;
        }

        /// <summary>
        /// 初始化经办人搜索控件
        /// </summary>
        private void InitTextJbUserInfo()
        {
            //首先设置控件的宽度和列表的宽度
            this.txtJBR.DropDownMenu.Width = 650;
            this.txtJBR.DropDownMenu.MenuWidth = 650;
            this.txtJBR.Dgv.AllowUserToResizeRows = false; //设置列表不允许拉伸行高
            // The selection handler below puts data.Id in Tag and data.Text in Value, so
            // GetHeadData sends that id as id_jbr.
            this.txtJBR.DropDownMenu.CallBackColumns = "id,名称";
            //这些字段的值会被放在匹配的数组里面,查询关键字中控件INPUT输入内容的时候，会去遍历这些数组
            this.txtJBR.DropDownMenu.KeyWordsFilter = "名称,zjm";
            //这里设置dgv的数据源
            DataTable userInfoList = GetUserInfoTable(); //装到数据表
            // The handler list is loaded synchronously while the form initialises.
            this.txtJBR.Dgv.DataSource = userInfoList;
            // The first column is hidden by position and zjm by name, so the table must contain a
            // zjm column.
            this.txtJBR.Dgv.Columns[0].Visible = false;
            this.txtJBR.Dgv.Columns["zjm"].Visible = false;
            this.txtJBR.Dgv.Dock = DockStyle.Fill;
            this.txtJBR.DropDownMenu.RowFilterVisible = true;
            this.txtJBR.DropDown.btnAdd.Width = 48;
            this.txtJBR.DropDown.btnRefresh.Visible = false;
            this.txtJBR.DropDown.btnRefresh.Width = 48;
            this.txtJBR.DropDown.panelBottom.Visible = false;
            this.txtJBR.DropDown.tbLayout.RowCount = 1;
            // The drop-down height is taken from headJBR's grid on the list side, not from txtJBR.
            this.txtJBR.DropDown.Height = headJBR.Dgv.Height;
            this.txtJBR.DropDownMenu.Need_flag = true;
            // After a choice, a Tab keystroke moves focus to the next control; SendWait returns
            // only after the key has been processed.
            this.txtJBR.DropDownMenu.NextTodoAction = (e) =>
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
                return "";
            };
            //点击了图标以后 弹出菜单出来
            this.txtJBR.SearchClick += (o, a) =>
            {
                // Other open drop-downs are closed first, so only one menu is open at a time.
                CloseOtherDropDown();
                this.txtJBR.DropDownMenu.OpenMenu(this.txtJBR.Value);
                this.txtJBR.Focus();
            };
            //菜单选中事件
            this.txtJBR.DropDown.SelectChanged += (data) =>
            {
                this.txtJBR.Value = data.Text;
                this.txtJBR.Tag = data.Id; //也把对象赋值了,相当于这个对象赋值了
                //关闭菜单
                this.txtJBR.DropDownMenu.Menu.Close();

                // After a pick, focus moves on to the remark box.
                txtBZ.Focus();
            };
            //关闭其他打开菜单
            this.txtJBR.CloseOtherDropDown = () =>
            {
                CloseOtherDropDown();
            };
            this.txtJBR.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            };
            // On update the table is reloaded. Here zjm is hidden by position 2, so the reloaded
            // table must have zjm as its third column, and the column headers are hidden.
            this.txtJBR.DropDown.UpdateEvent += () =>
            {
                //从数据库，重新加载菜单数据
                DataTable userInfoList = GetUserInfoTable(); //装到数据表
                this.txtJBR.Dgv.DataSource = null;
                this.txtJBR.Dgv.DataSource = userInfoList;

                this.txtJBR.Dgv.Columns[0].Visible = false;
                this.txtJBR.Dgv.Columns[2].Visible = false;
                this.txtJBR.Dgv.ColumnHeadersVisible = false;
                this.txtJBR.DropDownMenu.RowFilterVisible = true;
                this.txtJBR.DropDown.btnAdd.Width = 48;
                this.txtJBR.DropDown.btnRefresh.Width = 48;
            };
        }

        /// <summary>
        /// 初始化订货门店搜索控件
        /// </summary>
        private void InitTextShShopInfo()
        {
            //首先设置控件的宽度和列表的宽度
            this.txtDHMD.DropDownMenu.Width = 650;
            // Same set-up as the handler box, but fed by GetShopInfoTable. Init later hides
            // headDHMD and disables txtDHMD, so this box shows the login shop that ReSet fills in.
            this.txtDHMD.DropDownMenu.MenuWidth = 650;
            this.txtDHMD.Dgv.AllowUserToResizeRows = false; //设置列表不允许拉伸行高
            this.txtDHMD.DropDownMenu.CallBackColumns = "id,名称";
            //这些字段的值会被放在匹配的数组里面,查询关键字中控件INPUT输入内容的时候，会去遍历这些数组
            this.txtDHMD.DropDownMenu.KeyWordsFilter = "名称,zjm";
            //这里设置dgv的数据源
            DataTable userInfoList = GetShopInfoTable(); //装到数据表
            this.txtDHMD.Dgv.DataSource = userInfoList;
            this.txtDHMD.Dgv.Columns[0].Visible = false;
            // As with the handler list, the shop table must contain a zjm column, or this lookup
            // by name fails.
            this.txtDHMD.Dgv.Columns["zjm"].Visible = false;
            this.txtDHMD.Dgv.Dock = DockStyle.Fill;
            this.txtDHMD.DropDownMenu.RowFilterVisible = true;
            this.txtDHMD.DropDown.btnAdd.Width = 48;
            this.txtDHMD.DropDown.btnRefresh.Visible = false;
            this.txtDHMD.DropDown.btnRefresh.Width = 48;
            this.txtDHMD.DropDown.panelBottom.Visible = false;
            this.txtDHMD.DropDown.tbLayout.RowCount = 1;
            // This height is also taken from headJBR's grid.
            this.txtDHMD.DropDown.Height = headJBR.Dgv.Height;
            this.txtDHMD.DropDownMenu.Need_flag = true;
            this.txtDHMD.DropDownMenu.NextTodoAction = (e) =>
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
                return "";
            };
            //点击了图标以后 弹出菜单出来
            this.txtDHMD.SearchClick += (o, a) =>
            {
                CloseOtherDropDown();
                this.txtDHMD.DropDownMenu.OpenMenu(this.txtDHMD.Value);
                this.txtDHMD.Focus();
            };
            //菜单选中事件
            this.txtDHMD.DropDown.SelectChanged += (data) =>
            {
                this.txtDHMD.Value = data.Text;
                // The shop id goes to Tag, and GetHeadData and the save payload read it from there
                // as id_shop.
                this.txtDHMD.Tag = data.Id; //也把对象赋值了,相当于这个对象赋值了
                this.txtDHMD.DropDownMenu.Menu.Close();
                txtBZ.Focus();
            };
            //关闭其他打开菜单
            this.txtDHMD.CloseOtherDropDown = () =>
            {
                CloseOtherDropDown();
            };
            this.txtDHMD.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            };
            this.txtDHMD.DropDown.UpdateEvent += () =>
            {
                //从数据库，重新加载菜单数据
                DataTable userInfoList = GetShopInfoTable(); //装到数据表
                this.txtDHMD.Dgv.DataSource = null;
                this.txtDHMD.Dgv.DataSource = userInfoList;

                this.txtDHMD.Dgv.Columns[0].Visible = false;
                // The reloaded shop table must also have zjm as its third column.
                this.txtDHMD.Dgv.Columns[2].Visible = false;
                this.txtDHMD.Dgv.ColumnHeadersVisible = false;
                this.txtDHMD.DropDownMenu.RowFilterVisible = true;
                this.txtDHMD.DropDown.btnAdd.Width = 48;
                this.txtDHMD.DropDown.btnRefresh.Width = 48;
            };
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            //绑定表头数据
            this.M1_4.Fill<Td_CgOrderHead>(new List<Td_CgOrderHead>(), false);
            //绑定表体数据
            this.M2_4.Fill<Td_CgOrderBody>(new List<Td_CgOrderBody> { }, false);

            this.M1_4.Fill<Td_CgOrderHead>(new List<Td_CgOrderHead>(), false);
            this.M2_4.Fill<Td_CgOrderBody>(new List<Td_CgOrderBody> { }, false);
            // UiChange runs later in Init and replaces this height with one computed from txtBZ's
            // position.
            this.M2_2.Height = 151;

            // The captions name the list side and the sheet side.
            this.M1_1.Text = "采购订单列表";
            this.M2_1.Text = "采购订单";
            this.M2_1.Location = new Point(0, 0);
            this.M2_2.Location = new Point(0, 36);
            this.M2_2_2.Height = this.M2_2.Height;

            txtGYS.EnterJump(false);
            //设置菜单是否可用
            this.txtRQ.Enabled = false;//开单日期

            // The list toolbar hides the reverse-approval, delete, return, print and settings
            // buttons.
            this.HeadMenu.btnInvalid.Visible = false;
            this.HeadMenu.btnDelete.Visible = false;
            this.HeadMenu.btnreturn.Visible = false;
            this.HeadMenu.btnPrint.Visible = false;
            this.HeadMenu.btnSetting.Visible = false;
            this.HeadMenu.lblLine2.Visible = false;

            // UiChange runs before the search boxes are set up, and it overrides the 151 height
            // set above.
            UiChange?.Invoke();
            this.InitTextJbUserInfo();
            this.InitTextShShopInfo();
            headDHMD.Visible = false;
            txtDHMD.Enabled = false;
            // cbx_ddlx offers DDLXDict and defaults to "1", the value that GetHeadData parses into
            // flag_ddlx.
            cbx_ddlx.Items = DDLXDict;
            cbx_ddlx.Value = "1";

            headDH.Focus();
            SetQueryDateInitVaue();
        }

        /// <summary>
        /// Before another order is shown, the user is asked whether to save pending changes. Only
        /// an unapproved sheet is saved, and an empty supplier box stops the switch before the new
        /// row loads.
        /// </summary>
        protected override void M1_4_SelectRow(object obj)
        {
            base.M1_4_SelectRow(obj);
            if (base.Modify_Status == true)
            {
                if (new Messages("是否保存数据？", false, false, "确定", "取消").ShowDialog(this) == DialogResult.OK)
                {
                    if (M2_101.Text == "未审核")
                    {
                        if (string.IsNullOrEmpty(txtGYS.Value))
                        {
                            txtGYS.Focus();
                            return;
                        }
                        // FrmSheetBase_SaveHandle is async void, so the save is only started here;
                        // GetHeaderInfo below can load the new order before the save has finished.
                        FrmSheetBase_SaveHandle();
                    }
                }
            }

            GetHeaderInfo?.Invoke(obj);
            SetView();
        }

        /// <summary>
        ///  从后台找到单个单据值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="is_reflush"></param>
        /// <param name="is_selectRow"></param>
        public override async void GetSingleSheetData(SheetOperModel param, bool is_reflush = true, bool is_selectRow = true)
        {
            // Looks up one order by number within one day and the current status filter, then
            // loads its header, lines and status.
            if (param == null) return;
            string keyWord = param.dh;
            // The day comes from the sheet's own txtRQ, not from the list filter, and the query
            // covers 00:00:00 to 23:59:59 of that day.
            DateTime sheetDate = txtRQ.Value;
            Hashtable ht = new Hashtable();
            MaskPanel mask = new MaskPanel(this, 30, true);
            BaseResult res = await Task.Run(() =>
            {
                //这里处理数据，直接去后台更新头表明细
                ht.Add("start_time", $"{sheetDate:yyyy-MM-dd} 00:00:00");
                ht.Add("start_time_end", $"{sheetDate:yyyy-MM-dd} 23:59:59");
                ht.Add("keyword", keyWord);
                ht.Add("s_flag_sh", head_cbx_Status.Value.ToString());
                return Td_CgOrderBLL.GetHead(ht);
            });
            mask.Dispose();
            if (res.Success)
            {
                //表头数据赋值
                if (res.Data is List<Td_CgOrderHead> models)
                {
                    // GetHead matches by keyword, so the exact dh is picked from the results. With
                    // no exact match the head is null, and SetHeadData then clears the header.
                    Td_CgOrderHead cgddModel = models.Find(t => t.dh == keyWord);
                    SetHeadData(cgddModel);
                    // LoadBodyData is async void and fetches the lines again by id, finishing
                    // after the calls below.
                    LoadBodyData(cgddModel);
                    //按钮状态处理
                    UiOperShow(cgddModel);
                    // With is_reflush, the base query handles the refresh. Otherwise the list is
                    // refreshed here, and the found head is selected again or the form returns to
                    // view mode.
                    if (is_reflush)
                    {
                        FrmSheetBase_QueryHandle(); //调用查询事件
                    }
                    else
                    {
                        //重新刷新数据
                        RefreshHeadData();
                        if (is_selectRow)
                        {
                            // Going through M1_4_SelectRow can raise the save prompt again if
                            // Modify_Status is still true.
                            M1_4_SelectRow(cgddModel);
                        }
                        else
                        {
                            SetView();
                        }
                    }
                }
            }
        }

        #region 采购订单相关操作

        /// <summary>
        /// 保存前检测
        /// </summary>
        /// <returns></returns>
        public override bool SaveValid()
        {
            // An approved sheet is never saved again.
            if (this.M2_101.Text == "已审核")
            {
                new Messages("单据已审核,无需保存", true, true).ShowDialog(this);
                return false;
            }
            // When jh_inputspbygys is "1", each line with a barcode is checked against the chosen
            // supplier's goods, one GetItemList call per line. Lines without a barcode are
            // skipped, and a failed call lets the line pass.
            if (pubSyncServBLL.GetParmValue("jh_inputspbygys") == "1")
            {
                foreach (var orderLine in _querys)
                {
                    if (string.IsNullOrEmpty(orderLine.barcode)) continue;
                    var source = this.Tb_ShopspBLL.GetItemList(new Hashtable() {
                        {"barcode",orderLine.barcode },
                        {"id_gys",this.txtGYS.Tag?.ToString() ?? ""}
                    });
                    if (source.Success)
                    {
                        if (!(source.Data is List<Tb_ShopSPList> models && models.Count > 0))
                        {
                            // Stops at the first line that does not belong to the supplier, names
                            // its xh and barcode, and returns the grid to editing.
                            new Messages("第" + orderLine.xh + "行的条码为:" + orderLine.barcode + "不是供应商:" + this.txtGYS.Value?.ToString() + " 的商品", true, false).ShowDialog(this);
                            M2_4.dgv.RefreshEdit();
                            SetEdit();
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 重置
        /// </summary>
        public override void ReSet(string typestr)
        {
            // Add clears the sheet and fills in the current time and the logged-in user and shop.
            // Copy keeps the loaded header and lines and only resets the status, the date and the
            // number.
            if (typestr == "Add")
            {
                this.M2_101.Text = ("未审核");
                txtDH.Value = "";
                this.M2_101.Image = Properties.Resources.sheetStatus;
                SetHeadData(new Td_CgOrderHead()
                {
                    rq = DateTime.Now.ToString(txtRQ.Format),
                    id_jbr = Global.LoginInfo.id_user,
                    mc_jbr = Global.LoginInfo.mc_user,
                    mc_shop = Global.LoginInfo.mc_shop,
                    id_shop = Global.LoginInfo.id_shop,
                });
                this.M2_4.dgv.ReadOnly = false;
                M2_2_2.Enabled = true;

                // The new dh is requested in the background with a progress text. txtDH stays
                // empty until it arrives, and also when the request fails.
                this.DoWorkAsync(res =>
                {
                    res = Td_CgOrderBLL.CreateDH();
                    return res;
                }, res =>
                {
                    if (!res.Success)
                    {
                        new Messages(res.Message.FirstOrDefault() ?? "生成单号失败,请尝试重新新建操作", true, false).ShowDialog();
                    }
                    else
                    {
                        txtDH.Value = res.Data.ToString();
                    }
                }, true, 0, "正在生成单号...");

                cbx_ddlx.Value = "1";

                // The cleared list is rebound later, when FrmSheetBase_NewHandle seeds a blank
                // line.
                _querys.Clear();
                this.Focus();
                txtGYS.txtText.Focus();
            }
            else if (typestr == "Copy")
            {
                // txtDH.Tag keeps the copied order's id, but the Add path of
                // FrmSheetBase_SaveHandle does not send it, so the copy is saved as a new order.
                this.M2_101.Text = "未审核";
                txtRQ.Value = DateTime.Now;
                this.M2_101.Image = Properties.Resources.sheetStatus;
                this.BindData(true);

                this.DoWorkAsync(res =>
                {
                    res = Td_CgOrderBLL.CreateDH();
                    return res;
                }, res =>
                {
                    if (!res.Success)
                    {
                        new Messages(res.Message.FirstOrDefault() ?? "生成单号失败,请尝试重新新建操作", true, false).ShowDialog();
                    }
                    else
                    {
                        txtDH.Value = res.Data.ToString();
                    }
                });

                cbx_ddlx.Value = "1";

                SetEdit();
                // A copy with no lines gets one blank line, and the picker window is disposed if
                // it is visible.
                if (_querys.Count <= 0)
                {
                    //空白未输入数据不能保存
                    this.BodyAddAction(true);
                    if (frmItem != null && frmItem.Visible)
                    {
                        frmItem.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// 绑定明细
        /// 只能完成查询，更多的是在编辑器里面编辑事件
        /// </summary>
        /// <param name="edit">标记表体</param>
        public override void BindData(bool edit = false)
        {
            // zkint is the zk that replaces a zero zk.
            int zkint = 1;
            //设置序号，小计
            foreach (var model in _querys)
            {
                // xh is rebuilt from list position on every bind, so removing or inserting lines
                // renumbers everything after them.
                model.xh = (_querys.IndexOf(model) + 1).ToString();
            }
            foreach (var item in _querys)
            {
                // A zk of exactly 0 is taken as unset and becomes 1.
                if (item.zk == decimal.Zero)
                {
                    //重新赋值明细表的折扣
                    item.zk = zkint;
                }
                //数量单价运算
                item.je = (item.dj * item.sl * item.zk).Digit(Global.je_digit).Value;
                // je is dj times sl times zk and je_zk is zk times dj, each passed through Digit
                // with Global.je_digit. For example, dj 12.5, sl 4 and zk 0.9 give je 45 and je_zk
                // 11.25, and sl_total is sl times zhl.
                item.je_zk = (item.zk * item.dj).Digit(Global.je_digit);
                item.sl_total = (item.sl * item.zhl).Digit(Global.sl_digit);
                // flag_zs is recomputed on every bind: it is set for any line with dj of 0 or less
                // and a non-empty bm, and cleared by a positive dj.
                item.flag_zs = item.dj <= 0 && !string.IsNullOrEmpty(item.bm);
            }
            // The grid gets a copy of the list plus a 合计 row that is never added to _querys, so
            // that row is left out of renumbering and of the header totals.
            var queryModels = _querys.ToList();

            Td_CgOrderBody emptyModel = new Td_CgOrderBody() { xh = "合计", sl = queryModels.Sum(t => t.sl).Digit(Global.sl_digit), je = queryModels.Sum(t => t.je).Digit(Global.je_digit) };
            queryModels.Add(emptyModel);
            // SumField names the columns that belong to the summary row.
            this.M2_4.SumField = new string[] { "xh", "sl", "je" };
            this.M2_4.Fill<Td_CgOrderBody>(queryModels, edit);

            // The header is read back from the controls and rewritten with the new total, so every
            // bind sends all header fields through GetHeadData and SetHeadData.
            Td_CgOrderHead cgddModel = this.GetHeadData();
            //加载表头
            cgddModel.je_mxtotal = _querys.Sum(t => t.je);
            cgddModel.je_pay = _querys.Sum(t => t.je);
            SetHeadData(cgddModel);
        }


        /// <summary>
        /// 编辑器完成编辑之后触发的事件
        /// </summary>
        /// <param name="obj">DataGridView</param>
        public override void M2_4_CellEndEdit(object obj)
        {
            // zkint is the upper limit for zk on an edited line.
            int zkint = 1;
            DataGridViewRow row = (DataGridViewRow)obj;
            Td_CgOrderBody cgckMxModel = (Td_CgOrderBody)row.DataBoundItem;
            //数量单价运算
            cgckMxModel.sl = cgckMxModel.sl.Digit(Global.sl_digit);
            cgckMxModel.dj = cgckMxModel.dj.Digit(Global.dj_digit);
            cgckMxModel.je = (cgckMxModel.dj * cgckMxModel.sl * cgckMxModel.zk).Digit(Global.je_digit).Value;
            cgckMxModel.je_zk = (cgckMxModel.zk * cgckMxModel.dj).Digit(Global.je_digit);
            cgckMxModel.sl_total = (cgckMxModel.sl * cgckMxModel.zhl).Digit(Global.sl_digit);
            cgckMxModel.flag_zs = cgckMxModel.dj <= 0 && !string.IsNullOrEmpty(cgckMxModel.bm);
            // A discount over 1 is rejected: it is reset to 1 and the line recalculated before
            // the summary row and header totals are refreshed.
            if (cgckMxModel.zk > zkint)
            {
                new Messages($"明细中第{cgckMxModel.xh}行的折扣不能大于{zkint}！", true, false).ShowDialog(M2_4.dgv);
                cgckMxModel.zk = zkint;
                cgckMxModel.je = (cgckMxModel.dj * cgckMxModel.sl * cgckMxModel.zk).Digit(Global.je_digit).Value;
                cgckMxModel.je_zk = (cgckMxModel.zk * cgckMxModel.dj).Digit(Global.je_digit);
                M2_4.dgv.Refresh();
            }

            // The 合计 row is updated in place as the last grid row, without refilling the grid.
            var cgList = _querys.ToList();
            Td_CgOrderBody emptyModel = new Td_CgOrderBody() { xh = "合计", sl = cgList.Sum(t => t.sl).Digit(Global.sl_digit), je = cgList.Sum(t => t.je).Digit(Global.je_digit) };

            if (M2_4.dgv.Rows.Count > 0)
            {
                M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["xh"].Value = emptyModel.xh;
                M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["sl"].Value = emptyModel.sl;
                M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["je"].Value = emptyModel.je;
            }

            //加载表头
            Td_CgOrderHead cgddModel = this.GetHeadData();
            // The header total is summed from _querys, which holds the same line objects the grid
            // edits.
            cgddModel.je_mxtotal = _querys.Sum(t => t.je);
            cgddModel.je_pay = _querys.Sum(t => t.je);
            SetHeadData(cgddModel);
            M2_4.dgv.Refresh();
        }

        /// <summary>
        /// 自定义单据验证内容
        /// </summary>
        /// <returns></returns>
        public override bool InputItemValueValid()
        {
            // Blocks only when the current cell is in the barcode column and no supplier is
            // entered; every other column passes.
            DataGridViewCell cell = M2_4.dgv.CurrentCell;
            if (cell != null && cell.OwningColumn.Name == "barcode")
            {
                if (string.IsNullOrEmpty(txtGYS.Value))
                {
                    M2_4.dgv.RefreshEdit();
                    if (frmItem != null && frmItem.Visible == true)
                    {
                        // The picker window is disposed before the message shows.
                        frmItem.Dispose();
                    }
                    new Messages("请选择供应商", true, true).ShowDialog(this);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 刷新头表数据
        /// </summary>
        /// <param name="is_selectRow">选择行</param>
        public override async void RefreshHeadData(bool is_selectRow = false)
        {
            // The filter values are read on the UI thread before the worker task starts.
            var keyWord = headDH.Value;
            var searchD1 = headKDRQ1.Value;
            var searchD2 = headKDRQ2.Value;
            var flag_sh = head_cbx_Status.Value.ToString();

            Hashtable ht = new Hashtable();
            MaskPanel mask = new MaskPanel(this, 30, true);
            BaseResult res = await Task.Run(() =>
            {
                // Each date is formatted with its own control's Format before the fixed start and
                // end times are added.
                ht.Add("start_time", $"{searchD1.ToString(headKDRQ1.Format)} 00:00:00");
                ht.Add("start_time_end", $"{searchD2.ToString(headKDRQ2.Format)} 23:59:59");
                ht.Add("keyword", keyWord);
                ht.Add("s_flag_sh", flag_sh);
                return Td_CgOrderBLL.GetHead(ht);
            });
            mask.Dispose();
            if (res.Success)
            {
                if (res.Data is List<Td_CgOrderHead> models)
                {
                    // The supplier, shop, handler and creator filters run on the client after the
                    // date query. An empty Tag skips that filter.
                    string txtKeyword1 = headGYS.Tag?.ToString() ?? "";
                    string txtKeyword2 = headDHMD.Tag?.ToString() ?? "";
                    string txtKeyword3 = headJBR.Tag?.ToString() ?? "";
                    string txtKeyword4 = headZDR.Tag?.ToString() ?? "";
                    if (!string.IsNullOrEmpty(txtKeyword1))
                    {
                        models = models.Where(t => t.id_gys == txtKeyword1).ToList();
                    }
                    if (!string.IsNullOrEmpty(txtKeyword2))
                    {
                        models = models.Where(t => t.id_shop == txtKeyword2).ToList();
                    }
                    if (!string.IsNullOrEmpty(txtKeyword3))
                    {
                        models = models.Where(t => t.id_jbr == txtKeyword3).ToList();
                    }
                    if (!string.IsNullOrEmpty(txtKeyword4))
                    {
                        models = models.Where(t => t.id_create == txtKeyword4).ToList();
                    }
                    // The list shows only the heads that pass every filter that has a value.
                    M1_4.Fill<Td_CgOrderHead>(models, false);
                    
                    // With is_selectRow, the first filtered head is selected. An empty result
                    // passes null, which GetHeaderInfo ignores before the form returns to view
                    // mode.
                    if (is_selectRow)
                    {
                        M1_4_SelectRow(models.FirstOrDefault());
                    }
                }
            }
        }

        /// <summary>
        /// Resets the sheet for a new order, enables the header and grid controls except the number
        /// box, and seeds one blank line.
        /// </summary>
        public override void FrmSheetBase_NewHandle()
        {
            ReSet("Add");
            foreach (Control ucitem in M2_2.Controls)
            {
                ucitem.Enabled = true;
                // The number stays read-only, because it comes from CreateDH.
                if (ucitem.Name == "txtDH") { txtDH.Enabled = false; }
            }
            foreach (Control dgvitem in M2_4.Controls)
            {
                dgvitem.Enabled = true;
            }
            // ReSet("Add") has just cleared _querys, so this branch always runs here.
            if (_querys.Count <= 0)
            {
                //空白未输入数据不能保存
                this.BodyAddAction(true);
                if (frmItem != null && frmItem.Visible)
                {
                    frmItem.Dispose();
                }
                // Focus ends in the supplier box's text field, ready for the first entry.
                this.Focus();
                txtGYS.txtText.Focus();
            }
        }

        /// <summary>
        /// Add and Copy both create a new order. Any other OperType modifies the existing one, and
        /// only when Modify_Status is true.
        /// </summary>
        public override async void FrmSheetBase_SaveHandle()
        {
            BaseResult res = new BaseResult();
            MaskPanel mask;
            // This is a substring test, so an empty OperType also takes the add path.
            if ("Add,Copy".Contains(this.OperType))
            {
                //新增
                BindingList<Td_CgOrderBody> cgMxList = this.M2_4.dgv.DataSource as BindingList<Td_CgOrderBody>;
                // The lines are taken from the grid's data source, which BindData filled from
                // _querys plus the 合计 row. If the source is not a SortableBindingList, nothing is
                // sent and no message is shown.
                if (cgMxList != null && cgMxList is SortableBindingList<Td_CgOrderBody>)
                {
                    SortableBindingList<Td_CgOrderBody> source = cgMxList as SortableBindingList<Td_CgOrderBody>;
                    // je_sf is the header total from txtZJE, and rq is sent as the control's
                    // DateTime value.
                    Hashtable ht =
                              new Hashtable()
                              {
                                    { "dh", txtDH.Value },
                                    { "id_jbr", txtJBR.Tag?.ToString() ?? ""},
                                    { "id_gys", txtGYS.Tag?.ToString() ?? "" },
                                    { "je_sf", Convert.ToDecimal(txtZJE.Value) },
                                    { "remark", txtBZ.Value },
                                    { "rq", txtRQ.Value },
                                    { "id_shop", txtDHMD.Tag?.ToString() ?? "" },
                                    { "shopspList", source }
                              };

                    //表体商品明细，单价为0且未勾选赠送的不能保存
                    if (source.FirstOrDefault(t => !string.IsNullOrEmpty(t.barcode) && t.dj == decimal.Zero && t.flag_zs == false) is Td_CgOrderBody emptyModel)
                    {
                        // After a bind, flag_zs is already true for any line with dj of 0 or less
                        // and a bm, so this check mainly stops barcode lines whose bm is empty.
                        new Messages($"明细中第{emptyModel.xh}行的单价为空，请勾上赠送！", true, false).ShowDialog(this);
                    }
                    else
                    {
                        mask = new MaskPanel(this, 30, true, "正在提交订单...");
                        res = await Task.Run(() =>
                        {
                            return Td_CgOrderBLL.Add(ht);
                        });
                        mask.Dispose();
                        // The server's first message is shown whether the save succeeded or not.
                        new Messages(res.Message.FirstOrDefault(), true, false).ShowDialog(this);

                        if (res.Success)
                        {
                            // Data carries JSON for a SheetOperModel. The order is then reloaded
                            // by dh with both flags false, so the list refreshes and the form
                            // returns to view mode without selecting a row again.
                            SheetOperModel param = JsonConvert.DeserializeObject<SheetOperModel>(res.Data.ToString());
                            if (param == null) return;
                            this.GetSingleSheetData(param, false, false);
                        }
                    }
                }
            }
            else
            {
                //修改
                if (Modify_Status == true)
                {
                    // The modify path also sends the id from txtDH.Tag, which must not be null
                    // here, and passes the supplier Tag as it is.
                    BindingList<Td_CgOrderBody> cgMxList = this.M2_4.dgv.DataSource as BindingList<Td_CgOrderBody>;
                    if (cgMxList != null && cgMxList is SortableBindingList<Td_CgOrderBody>)
                    {
                        SortableBindingList<Td_CgOrderBody> source = cgMxList as SortableBindingList<Td_CgOrderBody>;
                        Hashtable ht =
                            new Hashtable()
                            {
                                { "dh", txtDH.Value ?? "" },
                                { "id", txtDH.Tag.ToString() },
                                { "id_jbr", txtJBR.Tag?.ToString() ?? ""},
                                { "id_gys", txtGYS.Tag },
                                { "je_sf", Convert.ToDecimal(txtZJE.Value) },
                                { "remark", txtBZ.Value },
                                { "rq", txtRQ.Value },
                                { "id_shop", txtDHMD.Tag?.ToString() ?? "" },
                                { "shopspList", source }
                            };
                        //表体商品明细，单价为0且未勾选赠送的不能保存
                        if (source.FirstOrDefault(t => !string.IsNullOrEmpty(t.barcode) && t.dj == decimal.Zero && t.flag_zs == false) is Td_CgOrderBody emptyModel)
                        {
                            // The same zero-dj rule as for new orders applies before a modify is
                            // sent.
                            new Messages($"明细中第{emptyModel.xh}行的单价为空，请勾上赠送！", true, false).ShowDialog(this);
                        }
                        else
                        {
                            mask = new MaskPanel(this, 30, true, "正在提交订单...");
                            res = await Task.Run(() =>
                            {
                                // The update runs on a worker task behind the mask, and the
                                // message and reload follow as on the add path.
                                return Td_CgOrderBLL.Modify(ht);
                            });
                            mask.Dispose();
                            new Messages(res.Message.FirstOrDefault(), true, false).ShowDialog(this);

                            if (res.Success)
                            {
                                SheetOperModel param = JsonConvert.DeserializeObject<SheetOperModel>(res.Data.ToString());
                                if (param == null) return;
                                this.GetSingleSheetData(param, false, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 审核单据
        /// </summary>
        public override async void FrmSheetBase_VerifyHandle()
        {
            base.FrmSheetBase_VerifyHandle();
            BaseResult res = new BaseResult();
            Td_CgOrderHead model = null;//审核对象
            // An empty number means the sheet has never been saved.
            if (string.IsNullOrEmpty(txtDH.Value))
            {
                new Messages("单据未保存", true, true).ShowDialog(this);
                SetEdit();
                return;
            }

            // Approval acts on the list row of the sheet shown, and the id sent comes from that
            // same row.
            foreach (DataGridViewRow currentRow in M1_4.dgv.Rows)
            {
                // If several rows share the id, the last one found is used.
                if (currentRow.DataBoundItem is Td_CgOrderHead currentModel && currentModel.id == txtDH.Tag?.ToString())
                {
                    model = currentModel;
                }
            }

            if (model == null)
            {
                new Messages("请选择需要审核的单据", true, true).ShowDialog(this);
                return;
            }
            // Only a flag_sh of 1 counts as approved, so any other value continues.
            if (model.flag_sh == 1)
            {
                new Messages("单据已审核", true, true).ShowDialog(this);
                return;
            }

            Hashtable ht = new Hashtable()
            {
               { "id", model.id.ToString() }
            };

            // The request is sent only after the user confirms.
            if (new Messages("确定要审核吗？", false, false, "确定", "取消").ShowDialog(this) == DialogResult.OK)
            {
                MaskPanel mask = new MaskPanel(this, 30, true, "正在审核订单...");
                res = await Task.Run(() =>
                {
                    return Td_CgOrderBLL.Verify(ht);
                });
                mask.Dispose();
                new Messages(res.Message.FirstOrDefault(), true, false).ShowDialog(this);
                if (res.Success)
                {
                    // After approval, the base query reloads the list.
                    FrmSheetBase_QueryHandle();
                }
            }
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        public override void FrmSheetBase_DeleteHandle()
        {
            // Checks the approval status and the list selection, then rebinds; this override
            // itself sends no delete request.
            base.FrmSheetBase_DeleteHandle();
            if (this.M2_101.Text == "已审核")
            {
                new Messages("单据已审核,不能删单", true, true).ShowDialog(this);
                return;
            }
            if (M1_4.GetSelectIds().Count == 0)
            {
                new Messages("请选择删除行", true, true).ShowDialog(this);
                return;
            }

            BindData(true);
        }

        /// <summary>
        /// 反审
        /// </summary>
        public override async void FrmSheetBase_InvalidHandle()
        {
            // Reverses approval of the list's current row. The row decides whether to proceed,
            // while the id sent comes from txtDH.Tag.
            base.FrmSheetBase_InvalidHandle();
            BaseResult res = new BaseResult();
            Td_CgOrderHead model = null;//审核对象
            if (M1_4.dgv.CurrentRow != null && M1_4.dgv.CurrentRow is DataGridViewRow currentRow)
            {
                if (currentRow.DataBoundItem is Td_CgOrderHead currentModel)
                {
                    model = currentModel;
                }
            }

            if (model == null)
            {
                new Messages("请选择需要审核的单据", true, true).ShowDialog(this);
                return;
            }
            // Only a flag_sh of 0 counts as not approved, and any other value continues.
            if (model.flag_sh == 0)
            {
                new Messages("单据未审核", true, true).ShowDialog(this);
                return;
            }

            Hashtable ht = new Hashtable()
            {
               { "id", txtDH.Tag.ToString() }
            };
            MaskPanel mask = new MaskPanel(this, 30, true, "正在单号" + model.dh + "订单...");
            res = await Task.Run(() =>
            {
                return Td_CgOrderBLL.Invalid(ht);
            });
            mask.Dispose();

            // The result is only shown as a message; the list is not queried again here.
            new Messages(res.Message.FirstOrDefault(), true, false).ShowDialog(this);
        }

        /// <summary>
        /// 设置条码枪状态
        /// </summary>
        public override void FrmSheetBase_ScanHandle()
        {
            // isslAdd_Flag is true only for the duration of the base call. A repeated product
            // picked during it raises sl by 1, and other repeated picks leave the line unchanged.
            this.isslAdd_Flag = true;
            base.FrmSheetBase_ScanHandle();
            this.isslAdd_Flag = false;
        }

        /// <summary>
        /// 导入
        /// </summary>
        public override void FrmSheetBase_ImportHandle()
        {
            // The base import handling runs before the approval check.
            base.FrmSheetBase_ImportHandle();
            if (this.M2_101.Text == "已审核")
            {
                new Messages("单据已审核", true, true).ShowDialog(this);
                return;
            }
            // 导入 Excel
            using (FrmExcel<Td_CgOrderBody> frmEx = new FrmExcel<Td_CgOrderBody>())
            {
                // Each imported row is checked with its own GetItemList call on id_sp. Rows with
                // no match are dropped without a message, matched rows are appended in file order,
                // and BindData numbers them.
                frmEx.TransfEvent += async res =>
                {
                    // One Hashtable is reused, with its id_sp key overwritten on each pass.
                    Hashtable ht = new Hashtable();
                    foreach (Td_CgOrderBody item in res)
                    {
                        ht["id_sp"] = item.id_sp;

                        MaskPanel mask = new MaskPanel(this, 30, true, "正在查询...");
                        BaseResult data = await Task.Run(() =>
                        {
                            return this.Tb_ShopspBLL.GetItemList(ht);
                        });
                        mask.Dispose();
                        // 从后台找到有对应的商品
                        if (data.Data is List<Tb_ShopSPList> shopSpModels && shopSpModels.Count > 0)
                        {
                            // A matched row is added even if the same product already has a line.
                            _querys.Add(item);
                        }
                    }
                    this.BindData(true);
                };
                frmEx.ShowDialog(this);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        public override void FrmSheetBase_ExportHandle()
        {
            // An empty list is refused before any file dialog opens.
            if (this._querys.Count <= 0)
            {
                new Messages("没有对应商品明细导出,请核实", true, false).ShowDialog();
                return;
            }

            // The default file name is the current time as yyyyMMddHHmmss.
            SaveFileDialog saveDialog = new SaveFileDialog
            {
                Filter = "Execl Files (*.xlsx)|*.xlsx",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = DateTime.Now.ToString("yyyyMMddHHmmss"),

            };
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // _querys is exported rather than the grid, so the 合计 row is not in the file.
                List<Dictionary<string, object>> models = ReflectUtil.GetData(_querys);
                // Writes a header row to Sheet1, lets MiniExcel take the type from the extension,
                // and overwrites an existing file.
                MiniExcel.SaveAs(saveDialog.FileName, models, true, "Sheet1", ExcelType.UNKNOWN, null, true);
                new Messages("导出成功", true, false).ShowDialog();
            }
        }

        /// <summary>
        /// 删除一行
        /// </summary>
        public override void FrmSheetBase_DeleteItemHandle()
        {
            if (this.M2_101.Text == "已审核")
            {
                new Messages("单据已审核", true, true).ShowDialog(this);
                SetView();
                return;
            }
            // The selected ids are xh values, and all lines are removed before BindData renumbers.
            // Removing 2 and 3 from four lines finds xh "2" and then xh "3" under the old
            // numbering and leaves two lines.
            List<int> deleteList = M2_4.GetSelectIds();
            //根据标记做删除操作
            if (deleteList.Count == 0)
            {
                new Messages("请选择删除行", true, true).ShowDialog(this);
                return;
            }
            foreach (int item in deleteList)
            {
                Td_CgOrderBody model = _querys.FirstOrDefault(t => t.xh == item.ToString());
                _querys.Remove(model);
            }
            this.BindData(true);
        }

        /// <summary>
        /// 复制
        /// </summary>
        public override void FrmSheetBase_CopyHandle()
        {
            // Switches to add mode and then resets in Copy form, keeping the loaded lines.
            SetAdd();
            ReSet("Copy");
        }
        #endregion

        /// <summary>
        /// 供应商弹出选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtGYS_ButtonClick(object sender, EventArgs e)
        {
            // The chosen supplier's name goes to Value and its id to Tag, which SaveValid and the
            // save payload read.
            using (FrmGys frm = AutoFac.Resolve<FrmGys>())
            {
                frm.SelectChanged += model =>
                {
                    this.txtGYS.Value = model.mc;
                    this.txtGYS.Tag = model.id;
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 覆盖TXT中文框热键功能
        /// </summary>
        /// <param name="msg">窗口消息</param>
        /// <param name="keyData">按下的键</param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Delete removes the current grid line only when the grid has focus and the sheet is
            // not approved.
            if (keyData == Keys.Delete && M2_4.dgv.Focused && M2_4.dgv.CurrentRow != null && M2_101.Text != "已审核")
            {
                DataGridViewRow row = M2_4.dgv.CurrentRow;
                if (row is DataGridViewRow)
                {
                    if (row.DataBoundItem is Td_CgOrderBody model)
                    {
                        // The bound line is removed from _querys and the grid is rebound. The key
                        // still goes on to the menu and base handling.
                        _querys.Remove(model);
                        BindData(true);
                    }
                }
            }

            // HeadMenu_ProcessCmdKeyHandleCall can mark the key as handled through isDispose, and
            // then the base form never receives it.
            bool isDispose = false;

            //父窗体热键监听事件
            HeadMenu_ProcessCmdKeyHandleCall(ref msg, keyData, ref isDispose);

            if (isDispose) { return isDispose; }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 界面控件
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel M2_2_2;
        private DateTimeEx txtRQ;
        private TextBoxEx txtDH;
        private TextBoxEx txtGYS;
        private UCSearch txtJBR;
        private UCSearch txtDHMD;
        private NumericEx txtZJE;
        private TextBoxEx txtBZ;
        private ComboBoxEx cbx_ddlx;
        /// <summary>
        /// Maps display text to the string value stored in flag_ddlx; GetHeadData parses that value
        /// as an int.
        /// </summary>
        private static readonly Dictionary<string, object> DDLXDict = new Dictionary<string, object>()
        {
            {  "普通订单","1" },
            { "总量订单","2"}
        };
        #endregion

        #region initialize
        /// <summary>
        /// Builds the header field controls inside M2_2_2, a flow panel that fills M2_2, with
        /// layout suspended until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            M2_2_2 = new System.Windows.Forms.FlowLayoutPanel();
            txtRQ = new DateTimeEx();
            txtDH = new TextBoxEx();
            txtDHMD = new UCSearch();
            txtGYS = new TextBoxEx();
            txtJBR = new UCSearch();
            txtZJE = new NumericEx();
            cbx_ddlx = new ComboBoxEx();
            txtBZ = new TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)this.M1).BeginInit();
            this.M1.Panel1.SuspendLayout();
            this.M1.Panel2.SuspendLayout();
            this.M1.SuspendLayout();
            this.M2_1.SuspendLayout();
            this.panelFull.SuspendLayout();
            this.M2_2.SuspendLayout();
            this.M2_2_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // M1
            // 
            this.M1.Panel1MinSize = 0;
            this.M1.SplitterWidth = 1;
            // 
            // M2_101
            // 
            this.M2_101.Text = "未审核";
            // 
            // M2_4
            // 
            this.M2_4.Location = new System.Drawing.Point(0, 191);
            this.M2_4.Size = new System.Drawing.Size(759, 473);
            // 
            // M2_1
            // 
            this.M2_1.Padding = new System.Windows.Forms.Padding(0);
            this.M2_1.Size = new System.Drawing.Size(759, 36);
            // 
            // M2_2
            // 
            this.M2_2.Controls.Add(this.M2_2_2);
            this.M2_2.Size = new System.Drawing.Size(759, 155);
            // 
            // M2_2_2
            // 
            this.M2_2_2.Controls.Add(this.txtRQ);
            this.M2_2_2.Controls.Add(this.txtDH);
            this.M2_2_2.Controls.Add(this.txtDHMD);
            this.M2_2_2.Controls.Add(this.txtGYS);
            this.M2_2_2.Controls.Add(this.txtJBR);
            this.M2_2_2.Controls.Add(this.txtZJE);
            this.M2_2_2.Controls.Add(this.cbx_ddlx);
            this.M2_2_2.Controls.Add(this.txtBZ);
            this.M2_2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_2_2.Location = new System.Drawing.Point(0, 0);
            this.M2_2_2.Name = "M2_2_2";
            this.M2_2_2.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.M2_2_2.Size = new System.Drawing.Size(759, 155);
            this.M2_2_2.TabIndex = 0;
            // 
            // txtRQ
            // 
            this.txtRQ.BackColor = System.Drawing.Color.Transparent;
            this.txtRQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtRQ.Format = "yyyy-MM-dd HH:mm:ss";
            this.txtRQ.Location = new System.Drawing.Point(5, 10);
            this.txtRQ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtRQ.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtRQ.Name = "txtRQ";
            this.txtRQ.ReadOnly = true;
            this.txtRQ.Size = new System.Drawing.Size(270, 30);
            this.txtRQ.TabIndex = 3;
            this.txtRQ.Title = "开单日期：";
            this.txtRQ.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtRQ.TitleWidth = 80;
            this.txtRQ.Value = new System.DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // txtDH
            // 
            this.txtDH.BackColor = System.Drawing.Color.Transparent;
            this.txtDH.Buttom = false;
            this.txtDH.ButtomText = "";
            this.txtDH.DataType = null;
            this.txtDH.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtDH.Location = new System.Drawing.Point(285, 10);
            this.txtDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDH.Name = "txtDH";
            this.txtDH.Need_flag = false;
            this.txtDH.PasswordChar = '\0';
            this.txtDH.Prompt = "单号";
            this.txtDH.ReadOnly = false;
            this.txtDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDH.Size = new System.Drawing.Size(270, 30);
            this.txtDH.TabIndex = 4;
            this.txtDH.Title = "单号：";
            this.txtDH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDH.TitleWidth = 80;
            this.txtDH.Value = "";
            // 
            // txtDHMD
            // 
            this.txtDHMD.BackColor = System.Drawing.Color.Transparent;
            this.txtDHMD.DataType = null;
            this.txtDHMD.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDHMD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtDHMD.Location = new System.Drawing.Point(5, 44);
            this.txtDHMD.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDHMD.Name = "txtDHMD";
            this.txtDHMD.Need_Value = false;
            this.txtDHMD.PasswordChar = '\0';
            this.txtDHMD.Prompt = "请输入";
            this.txtDHMD.ReadOnly = false;
            this.txtDHMD.ShowSearchButton = true;
            this.txtDHMD.Size = new System.Drawing.Size(270, 30);
            this.txtDHMD.TabIndex = 7;
            this.txtDHMD.Title = "订货门店：";
            this.txtDHMD.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDHMD.TitleWidth = 80;
            this.txtDHMD.Value = "";
            // 
            // txtGYS
            // 
            this.txtGYS.BackColor = System.Drawing.Color.Transparent;
            this.txtGYS.Buttom = true;
            this.txtGYS.ButtomText = "";
            this.txtGYS.DataType = null;
            this.txtGYS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGYS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtGYS.Location = new System.Drawing.Point(285, 44);
            this.txtGYS.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtGYS.Name = "txtGYS";
            this.txtGYS.Need_flag = false;
            this.txtGYS.PasswordChar = '\0';
            this.txtGYS.Prompt = "请输入";
            this.txtGYS.ReadOnly = false;
            this.txtGYS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGYS.Size = new System.Drawing.Size(270, 30);
            this.txtGYS.TabIndex = 5;
            this.txtGYS.Title = "供应商：";
            this.txtGYS.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtGYS.TitleWidth = 80;
            this.txtGYS.Value = "";
            this.txtGYS.ButtonClick += new TextBoxEx.ButtonClickHandle(this.txtGYS_ButtonClick);
            // 
            // txtJBR
            // 
            this.txtJBR.BackColor = System.Drawing.Color.Transparent;
            this.txtJBR.DataType = null;
            this.txtJBR.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJBR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtJBR.Location = new System.Drawing.Point(5, 78);
            this.txtJBR.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtJBR.Name = "txtJBR";
            this.txtJBR.Need_Value = false;
            this.txtJBR.PasswordChar = '\0';
            this.txtJBR.Prompt = "请输入";
            this.txtJBR.ReadOnly = false;
            this.txtJBR.ShowSearchButton = true;
            this.txtJBR.Size = new System.Drawing.Size(270, 30);
            this.txtJBR.TabIndex = 6;
            this.txtJBR.Title = "经办人：";
            this.txtJBR.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtJBR.TitleWidth = 80;
            this.txtJBR.Value = "";
            // 
            // txtZJE
            // 
            this.txtZJE.BackColor = System.Drawing.Color.Transparent;
            this.txtZJE.Digit = 2;
            this.txtZJE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtZJE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtZJE.Location = new System.Drawing.Point(285, 78);
            this.txtZJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtZJE.Name = "txtZJE";
            this.txtZJE.ReadOnly = false;
            this.txtZJE.Size = new System.Drawing.Size(270, 30);
            this.txtZJE.TabIndex = 8;
            this.txtZJE.Title = "总金额：";
            this.txtZJE.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtZJE.TitleWidth = 80;
            this.txtZJE.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // cbx_ddlx
            // 
            this.cbx_ddlx.BackColor = System.Drawing.Color.Transparent;
            this.cbx_ddlx.cmsHeight = 200;
            this.cbx_ddlx.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbx_ddlx.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbx_ddlx.isLimitCmsHeight = false;
            this.cbx_ddlx.Items = null;
            this.cbx_ddlx.Location = new System.Drawing.Point(5, 112);
            this.cbx_ddlx.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.cbx_ddlx.Name = "cbx_ddlx";
            this.cbx_ddlx.Size = new System.Drawing.Size(270, 30);
            this.cbx_ddlx.TabIndex = 10;
            this.cbx_ddlx.Title = "订单类型：";
            this.cbx_ddlx.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbx_ddlx.TitleWidth = 80;
            this.cbx_ddlx.Value = "";
            // 
            // txtBZ
            // 
            this.txtBZ.BackColor = System.Drawing.Color.Transparent;
            this.txtBZ.Buttom = false;
            this.txtBZ.ButtomText = "";
            this.txtBZ.DataType = null;
            this.txtBZ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBZ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtBZ.Location = new System.Drawing.Point(285, 112);
            this.txtBZ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Need_flag = false;
            this.txtBZ.PasswordChar = '\0';
            this.txtBZ.Prompt = "请输入";
            this.txtBZ.ReadOnly = false;
            this.txtBZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBZ.Size = new System.Drawing.Size(270, 30);
            this.txtBZ.TabIndex = 9;
            this.txtBZ.Title = "备注：";
            this.txtBZ.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBZ.TitleWidth = 80;
            this.txtBZ.Value = "";
            // 
            // FrmCgOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Name = "FrmCgOrder";
            this.Text = "FrmCgOrder";
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
            this.M1.ResumeLayout(false);
            this.M2_1.ResumeLayout(false);
            this.panelFull.ResumeLayout(false);
            this.M2_2.ResumeLayout(false);
            this.M2_2_2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
