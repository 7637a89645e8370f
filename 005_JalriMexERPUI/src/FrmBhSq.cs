/*
 * Runs the editing form for one kind of sheet: a list of sheet heads on the left (M1_4), header
 * fields above a detail grid (M2_4), and menu handlers that FrmSheetBase calls. The constructor
 * plugs delegates into the base for adding rows, bulk editing, loading a selected head and picking
 * products, and Init then sets up controls and lookups. Detail rows live in _querys, which
 * BindData renumbers, recalculates and re-fills into the grid with a totals row, so it must run
 * after every change to that list. Server work goes through Td_PsBhSqBLL, and M2_101.Text, set
 * from flag_sh, gates every editing action.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Properties;
using JalriMex.ERP.Utility;
using MiniExcelLibs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 补货申请单窗口
    /// </summary>
    /// <seealso cref="JalriMex.ERP.UI.FrmSheetBase" />
    public partial class FrmBhSq : FrmSheetBase
    {
        /// <summary>
        /// 补货申请业务接口
        /// </summary>
        public ITd_PsBhSqBLL Td_PsBhSqBLL { get; set; }

        /// <summary>
        /// 从添加行
        /// </summary>
        private bool isslAdd_Flag { set; get; } = false;

        /// <summary>
        /// 明细数据
        /// </summary>
        private List<Td_BhSqBody> _querys = new List<Td_BhSqBody>();

        /// <summary>
        /// 焦点是否落在供应商
        /// </summary>
        /// <value>
        ///   <c>true</c> if [get gys foucus]; otherwise, <c>false</c>.
        /// </value>
        public bool getGysFoucus { get; set; } = true;

        /// <summary>
        /// Only assigns the delegates that FrmSheetBase invokes later; none of them runs here, and
        /// each reads controls and _querys at the moment it is called.
        /// </summary>
        public FrmBhSq() : base()
        {
            // Creates the designer controls; every delegate below uses txtBZ, M2_2_2 and the other
            // fields that exist only after this call.
            InitializeComponent();

            #region 新增行

            // _addflag false is a navigation request: if the current cell is above the last grid
            // row, focus moves one row down instead of adding. Passing true always appends a blank
            // row to _querys.
            BodyAddAction = (_addflag) =>
            {
                // Edits are refused while the status label shows the flag_sh == 1 text that
                // UiOperShow sets; SetView returns the form to view mode.
                if (M2_101.Text == "已审核")
                {
                    SetView();
                    return;
                }

                if (!_addflag)
                {
                    DataGridView dgv = M2_4.dgv;

                    // Example: 5 grid rows with the current cell in row 2; 3 < 5, so after the
                    // rebind row 3 gets the barcode cell. On the last row the test fails and a new
                    // row is appended instead.
                    if (dgv.CurrentCell != null && (dgv.CurrentCell.RowIndex + 1) < dgv.Rows.Count)
                    {
                        int currentRowIndex = dgv.CurrentCell.RowIndex;
                        // Rebinding in edit mode rebuilds the rows, so the row index is saved
                        // first and used after Fill to restore scrolling and focus.
                        BindData(true);
                        dgv.FirstDisplayedScrollingRowIndex = currentRowIndex + 1;

                        dgv.CurrentCell = dgv.Rows[currentRowIndex + 1].Cells["barcode"];

                        SetEdit();
                        return;
                    }
                }

                Td_BhSqBody md = new Td_BhSqBody();

                // This value does not last: BindData overwrites every xh with the row's 1-based
                // position.
                md.xh = (Convert.ToInt32(md.xh) + 1).ToString();
                md.flag_zs = false;
                // A new row starts with discount 1, which keeps je = dj × sl × zk equal to dj × sl
                // until zk is edited.
                md.zk = decimal.Parse("1").Digit(Global.zk_digit);

                _querys.Add(md);

                BindData(true);

                DataGridView _dgv = M2_4.dgv;

                // With IncludeSubFeild_Flag set, the new row is taken to be the second-to-last
                // grid row, leaving one trailing row below it; otherwise it is the last row. Both
                // branches put the cursor on its barcode cell.
                if (IncludeSubFeild_Flag)
                {
                    _dgv.FirstDisplayedScrollingRowIndex = _dgv.Rows.Count - 2;
                    _dgv.CurrentCell = _dgv.Rows[_dgv.Rows.Count - 2].Cells["barcode"];
                }
                else
                {
                    _dgv.FirstDisplayedScrollingRowIndex = _dgv.Rows.Count - 1;
                    _dgv.CurrentCell = _dgv.Rows[_dgv.Rows.Count - 1].Cells["barcode"];
                }

                SetEdit();

                // Reloads the current cell's value into its editor after SetEdit.
                _dgv.RefreshEdit();
            };

            #endregion 新增行

            #region 批量编辑

            // Applies one value returned by FrmModify to every selected detail row. Rows are
            // matched by xh, so BindData's renumbering must have run since the last add or delete.
            BodyBulkEditAction = () =>
            {
                if (M2_101.Text == "已审核")
                {
                    using (Messages messages = new Messages("单据已审核", true, true))
                        messages.ShowDialog(this);
                    SetView();
                    return;
                }

                //获取选中行下标集合
                List<int> checkList = M2_4.GetSelectIds();

                // GetSelectIds gives the selected row numbers; with none selected, no dialog opens
                // and the form goes back to view mode.
                if (checkList.Count == 0)
                {
                    using (Messages messages = new Messages("请选择修改行", true, true))
                        messages.ShowDialog(this);
                    SetView();
                    return;
                }

                using (FrmModify frm = AutoFac.Resolve<FrmModify>())
                {
                    frm.ReturnResult += (res) =>
                    {
                        // Each selected id is compared as text with xh. Example: ids 2 and 5 with
                        // result ("dj", "") set dj to 0 on the rows numbered "2" and "5"; the next
                        // BindData then marks them flag_zs if they have a bm.
                        foreach (var item in checkList)
                        {
                            Td_BhSqBody queryTemp = _querys.FirstOrDefault(t => t.xh == item.ToString());

                            // Item1 names the field and Item2 carries the typed text; an empty
                            // string counts as 0 for sl, dj and zk, while bz takes the text as it
                            // is. Any other field name changes nothing.
                            if (res.Item1 == "sl")
                                queryTemp.sl = Convert.ToDecimal(res.Item2 == "" ? "0" : res.Item2).Digit(Global.sl_digit);
                            else if (res.Item1 == "dj")
                                queryTemp.dj = Convert.ToDecimal(res.Item2 == "" ? "0" : res.Item2).Digit(Global.dj_digit);

                            else if (res.Item1 == "zk")
                                queryTemp.zk = Convert.ToDecimal(res.Item2 == "" ? "0" : res.Item2).Digit(Global.zk_digit);
                            else if (res.Item1 == "bz")
                                queryTemp.bz = res.Item2;
                        }

                        // One rebind after the loop recomputes je, je_zk and sl_total for every
                        // changed row and refreshes the totals row and the header amounts.
                        BindData(true);
                    };

                    frm.ShowDialog(this);
                }

                // Runs after the dialog closes whether or not ReturnResult fired, so the form is
                // left in edit mode.
                SetEdit();

            };

            #endregion 批量编辑

            #region 获取头的信息

            // Loads one sheet for display when the base passes either a left-grid row bound to a
            // Td_BhSqHead or a Td_BhSqHead itself; any other object, or null, changes nothing.
            GetHeaderInfo = (obj) =>
            {
                Td_BhSqHead model = null;

                if (obj is DataGridViewRow && ((obj as DataGridViewRow).DataBoundItem as Td_BhSqHead) is Td_BhSqHead md)
                {
                    model = md;
                }
                else if (obj is Td_BhSqHead mol)
                {
                    model = mol;
                }

                if (model == null)
                {
                    return;
                }

                // LoadBodyData is async void and returns at its first await, so UiOperShow and the
                // print button run before the detail rows arrive; the header is filled again once
                // they do.
                LoadBodyData(model);
                UiOperShow(model);
                HeadMenu.btnPrint.Visible = true;
            };

            #endregion 获取头的信息

            #region 添加选中商品

            // Fills product data into the existing grid row at index. When the same product is
            // already in _querys, no cells are written and the cursor jumps to that row instead.
            SelectTable = (model, index) =>
            {
                //先结束当前编辑模式让选中的商品不出错
                M2_4.dgv.EndEdit();
                // A row counts as the same product only when barcode, id and a non-empty bm all
                // match, so a product with no bm never matches and is always written into the row.
                Td_BhSqBody md = _querys.FirstOrDefault(t => t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm) && t.bm == model.bm && t.id == model.id);

                if (md == null)
                {
                    // Product fields go into the grid cells of row index; M2_4_CellEndEdit and
                    // BindData work on the Td_BhSqBody objects bound behind the rows and
                    // recalculate the amounts from them.
                    M2_4.dgv.Rows[index].Cells["barcode"].Value = model.barcode;
                    M2_4.dgv.Rows[index].Cells["bm"].Value = model.bm;
                    M2_4.dgv.Rows[index].Cells["mc"].Value = model.mc;
                    M2_4.dgv.Rows[index].Cells["dw"].Value = model.dw;
                    // bill_defaultsl gives the starting quantity, and a missing parameter falls
                    // back to 1; decimal.Parse throws if the stored text is not a number.
                    string quantity = pubSyncServBLL.GetParmValue("bill_defaultsl");
                    quantity = quantity == null ? "1" : quantity;
                    M2_4.dgv.Rows[index].Cells["sl"].Value = decimal.Parse(quantity).Digit(Global.sl_digit);
                    // dj starts from the product's dj_jh, and the discount is set to 1.
                    M2_4.dgv.Rows[index].Cells["dj"].Value = model.dj_jh.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["zk"].Value = decimal.Parse("1").Digit(Global.zk_digit);
                    M2_4.dgv.Rows[index].Cells["dj_ls"].Value = model.dj_ls.Digit(Global.dj_digit);

                    M2_4.dgv.Rows[index].Cells["dj_pf"].Value = model.dj_pf.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_jh"].Value = model.dj_jh.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_ps"].Value = model.dj_ps.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["gg"].Value = model.gg;
                    M2_4.dgv.Rows[index].Cells["yxq"].Value = model.yxq;
                    M2_4.dgv.Rows[index].Cells["scrq"].Value = model.scrq;
                    // sort_id records the position the product was placed at, here the grid row
                    // index.
                    M2_4.dgv.Rows[index].Cells["sort_id"].Value = Convert.ToInt32(index);

                    M2_4.dgv.Rows[index].Cells["bz"].Value = model.bz;
                    M2_4.dgv.Rows[index].Cells["zhl"].Value = model.zhl;
                    M2_4.dgv.Rows[index].Cells["id_sp"].Value = model.id_sp;
                    M2_4.dgv.Rows[index].Cells["id_shopsp"].Value = model.id;
                    M2_4.dgv.Rows[index].Cells["id_kcsp"].Value = model.id_kcsp;
                    M2_4.dgv.Rows[index].Cells["id"].Value = model.id;

                    // Stock is looked up by id_sp through GetSpKc; when the lookup fails, the
                    // callback shows its first message or a default text.
                    decimal _sl_kc = 0;
                    AsyncExtension.DoWorkAsync(this, (res) =>
                    {
                        res = GetSpKc(model.id_sp);
                        return res;
                    }, (res) =>
                    {
                        if (!res.Success)
                            using (Messages messages = new Messages(res.Message.FirstOrDefault() ?? "获取库存失败", true, true))
                                messages.ShowDialog();
                        else
                        {
                            // TryParse leaves _sl_kc at 0 when Data is null or not a number, so
                            // the cell then shows 0.
                            decimal.TryParse(res.Data?.ToString() ?? "", out _sl_kc);
                            M2_4.dgv.Rows[index].Cells["sl_kc"].Value = _sl_kc.Digit(Global.sl_digit);
                        }
                    }, true, 0, null, true);
                }
                // The first BindData recalculates with the new cell values, RefreshEdit updates
                // the editor, and the second call passes edit = true to Fill.
                BindData();
                M2_4.dgv.RefreshEdit();
                BindData(true);

                DataGridView dgv = M2_4.dgv;

                if (md == null)
                {
                    dgv.FirstDisplayedScrollingRowIndex = index;
                    dgv.CurrentCell = dgv.Rows[index].Cells["barcode"];
                }
                else
                {
                    // xh is 1-based, so an existing row numbered "4" is grid row 3.
                    dgv.FirstDisplayedScrollingRowIndex = int.Parse(md.xh) - 1;
                    dgv.CurrentCell = dgv.Rows[int.Parse(md.xh) - 1].Cells["barcode"];
                }
                //定位条码编辑
                M2_4.dgv.Focus();
                JumpToVisibleColumn(dgv, 1);

                // frmItem, if one exists, is disposed once the selection has been applied.
                if (frmItem != null)
                    frmItem.Dispose();
            };

            #endregion 添加选中商品

            #region 选中商品

            // Adds a picked product as a new Td_BhSqBody inserted into _querys at index, unlike
            // SelectTable, which writes into an existing grid row. FrmSheetBase_ItemHandle calls
            // it once for each selected product.
            SelectShopSpAction = (model, index) =>
            {
                //先结束当前编辑模式让选中的商品不出错
                M2_4.dgv.EndEdit();
                // Same duplicate rule as SelectTable: barcode, id and a non-empty bm must all
                // match.
                Td_BhSqBody md = _querys.FirstOrDefault(t => t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm) && t.bm == model.bm && t.id == model.id);

                if (md == null)
                {
                    string quantity = pubSyncServBLL.GetParmValue("bill_defaultsl");
                    quantity = quantity == null ? "1" : quantity;
                    decimal _sl_kc = 0;

                    // The new row copies the product's prices, dates and ids; id_shopsp and id
                    // both take the product's id, dj starts from dj_jh, and zk starts at 1.
                    Td_BhSqBody item = new Td_BhSqBody
                    {
                        barcode = model.barcode, //1.条码
                        bm = model.bm,//2.编码
                        mc = model.mc,//3.名称
                        dw = model.dw,//4.单位
                        sl = decimal.Parse(quantity).Digit(Global.sl_digit),//5.数量
                        dj = model.dj_jh.Digit(Global.dj_digit),//6.单价
                        zk = decimal.Parse("1").Digit(Global.zk_digit),//7.折扣
                        dj_ls = model.dj_ls.Digit(Global.dj_digit),//8.零售价
                        dj_pf = model.dj_pf.Digit(Global.dj_digit),
                        dj_jh = model.dj_jh.Digit(Global.dj_digit),
                        dj_ps = model.dj_ps.Digit(Global.dj_digit),
                        gg = model.gg,
                        yxq = model.yxq,
                        scrq = model.scrq,
                        sort_id = Convert.ToInt32(index),
                        bz = model.bz,
                        zhl = model.zhl,
                        id_sp = model.id_sp,
                        id_shopsp = model.id,
                        id_kcsp = model.id_kcsp,
                        id = model.id
                    };

                    // The stock result is written onto item itself, not into a grid cell, so it
                    // stays with the row object once the row is in _querys.
                    AsyncExtension.DoWorkAsync(this, (res) =>
                    {
                        res = GetSpKc(model.id_sp);
                        return res;
                    }, (res) =>
                    {
                        if (!res.Success)
                            using (Messages messages = new Messages(res.Message.FirstOrDefault() ?? "获取库存失败", true, true))
                                messages.ShowDialog();
                        else
                        {
                            decimal.TryParse(res.Data?.ToString() ?? "", out _sl_kc);
                            item.sl_kc = _sl_kc.Digit(Global.sl_digit);
                        }
                    }, true, 0, null, true);

                    // Insert pushes the row at index and every row after it down by one. Example:
                    // with IncludeSubFeild_Flag set and a grid of one blank row plus the trailing
                    // row, FrmSheetBase_ItemHandle passes index 0, so the product lands ahead of
                    // the blank row.
                    _querys.Insert(index, item);
                }
                else
                {
                    // isslAdd_Flag is true only inside FrmSheetBase_ScanHandle, so scanning a
                    // product that is already listed raises its sl by 1 (3 becomes 4), while
                    // picking it from the list leaves the row unchanged.
                    if (isslAdd_Flag)
                        md.sl = md.sl + 1;
                }
                BindData();
                M2_4.dgv.RefreshEdit();
                BindData(true);

                DataGridView dgv = M2_4.dgv;

                // The cursor goes to the same row BodyAddAction targets, second-to-last with
                // IncludeSubFeild_Flag and last otherwise, not to the row that was inserted or
                // matched.
                if (IncludeSubFeild_Flag)
                {
                    dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 2;
                    dgv.CurrentCell = M2_4.dgv.Rows[dgv.Rows.Count - 2].Cells["barcode"];
                }
                else
                {
                    dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 1;
                    dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells["barcode"];
                }

                if (frmItem != null)
                    frmItem.Dispose();
            };

            #endregion 选中商品

            #region 界面改变

            // Stacks M2_1 at the top and M2_2 under it, sized to end 10 pixels below txtBZ. With
            // the designer layout (txtBZ at top 78, height 30), M2_2 becomes 118 high, replacing
            // the 151 that Init sets first.
            UiChange = () =>
            {
                M2_1.Location = new Point(0, 0);
                M2_2.Location = new Point(0, 36);
                M2_2.Height = txtBZ.Top + txtBZ.Height + 10;
                M2_2.Height = txtBZ.Top + txtBZ.Height + 10;
                M2_2_2.Height = M2_2.Height;
            };

            #endregion
        }


        /// <summary>
        /// 头部信息验证
        /// </summary>
        /// <returns></returns>
        private Td_BhSqHead GetHeadData()
        {
            // Reads the header back from the controls: each lookup box keeps its id in Tag and its
            // display name in Value, and a missing Tag becomes an empty string. je_sf comes from
            // txtXYYE; je_mxtotal and je_pay are left for the caller to set.
            return new Td_BhSqHead
            {
                dh = txtDH.Value, //单号
                id = txtDH.Tag?.ToString() ?? "",
                rq = txtRQ.Value.ToString(txtRQ.Format),
                id_jbr = txtJBR.Tag?.ToString() ?? "", // 经办人
                mc_jbr = txtJBR.Value ?? "", // 经办人
                id_shop = txtSQMD.Tag?.ToString() ?? "", // 收货门店
                mc_shop = txtSQMD.Value ?? "", // 收货门店
                je_sf = Convert.ToDecimal(txtXYYE.Value),
                bz = txtBZ.Value // 备注
            };
        }

        /// <summary>
        /// 表头参数赋值
        /// </summary>
        /// <param name="model"></param>
        private void SetHeadData(Td_BhSqHead model)
        {
            // A null model is swapped for an empty one, so every control is still overwritten,
            // with empty or default values.
            if (model == null)
                model = new Td_BhSqHead();

            // rq is kept as text in txtRQ's format and parsed back into a date here.
            txtRQ.Value = Convert.ToDateTime(model.rq);
            txtDH.Value = model.dh; //单号
            // txtDH.Tag holds the sheet id that Modify, Verify and Invalid send; a null id is
            // stored as an empty string.
            txtDH.Tag = model.id == null ? "" : model.id.ToString();
            txtJBR.Tag = model.id_jbr; // 经办人
            txtSQMD.Tag = model.id_shop; // 收货门店
            txtSQMD.Value = model.mc_shop; // 收货门店

            txtBZ.Value = model.bz; // 备注
            // Both amounts are shown through Digit with je_digit: txtXYED gets je_mxtotal and
            // txtXYYE gets je_sf.
            txtXYED.Value = model.je_mxtotal.Digit(Global.je_digit);
            txtXYYE.Value = model.je_sf.Digit(Global.je_digit);

            // txtPSZX always takes the login's id_shop_master, whatever the model holds.
            txtPSZX.Tag = Global.LoginInfo.id_shop_master;

            if (!string.IsNullOrEmpty(model.id_shop))
            {
                // Single quotes are doubled before the ids go into the text filter given to
                // SCBuild.Text. One query fetches both the sheet's shop and the master shop, and
                // each name is then picked from the result by its id.
                string idShop = model.id_shop.Replace("'", "''");
                string idShopMaster = Global.LoginInfo.id_shop_master?.Replace("'", "''");
                var list = Tb_ShopBLL.GetList(new Hashtable()
                {
                    ["___"] = SCBuild.Text($" (id ='{idShop}' or id ='{idShopMaster}')")

                }).Data as List<Tb_Shop>;
                // Returning here also skips the user lookup below, so txtJBR keeps its previous
                // text.
                if (list == null)
                {
                    return;
                }
                // If the shop id is not in the result, FirstOrDefault yields null and the box is
                // cleared.
                txtSQMD.Value = list.Where(t => t.id == model.id_shop).FirstOrDefault()?.mc;
                txtPSZX.Value = list.Where(t => t.id == Global.LoginInfo.id_shop_master).FirstOrDefault()?.mc;
            }

            if (!string.IsNullOrEmpty(model.id_jbr))
            {
                // The name shown in txtJBR comes from this lookup by id_jbr, not from the model's
                // mc_jbr.
                string idJbr = model.id_jbr.Replace("'", "''");
                List<Tb_User> list = Tb_UserBLL.GetList(new Hashtable()
                {
                    ["___"] = SCBuild.Text($" (id ='{idJbr}' )")

                }).Data as List<Tb_User>;
                if (list == null)
                {
                    return;
                }
                txtJBR.Value = list.Where(t => t.id == model.id_jbr).FirstOrDefault().name;
            }
        }

        /// <summary>
        /// 加载明细函数数据
        /// </summary>
        private async void LoadBodyData(Td_BhSqHead model)
        {
            // Shows a mask, fetches the sheet's header and detail rows by model.id off the UI
            // thread, then rebinds on the UI thread after the await.
            MaskPanel mask = new MaskPanel(this, 30, true, "加载明细...");

            var ht = new Hashtable();

            var bodyRetObj = await Task.Run(() =>
            {
                ht.Add("id", model?.id);

                return Td_PsBhSqBLL.GetBody(ht);
            });

            // _querys is emptied even when the call fails, so a failed load leaves an empty detail
            // grid.
            _querys.Clear();
            if (bodyRetObj.Success)
            {
                if (bodyRetObj.Data is Td_BhSqModel md)
                {
                    SetHeadData(md.Pssq1);
                    // The returned list replaces _querys as it is, so later edits act on this list
                    // object.
                    _querys = md.Pssq2List;
                }
            }
            // Rebinds in view mode, which also rewrites the header with totals recalculated from
            // the loaded rows.
            BindData();
            M2_4.dgv.RefreshEdit();
            mask.Dispose();
        }

        /// <summary>
        /// 审核状态操作
        /// </summary>
        /// <param name="model"></param>
        private void UiOperShow(Td_BhSqHead model)
        {
            // Status text and icon follow flag_sh: 1 gives one text with statusBill; any other
            // value, or a null model, gives the other with sheetStatus. The other handlers compare
            // this text to decide whether editing is allowed.
            SetView();
            M2_101.Text = model?.flag_sh == 1 ? "已审核" : "未审核";
            M2_101.Image = model?.flag_sh == 1 ? Resources.statusBill : Resources.sheetStatus;
        }

        /// <summary>
        /// 初始化经办人信息头
        /// </summary>
        private void InitTextJbUserInfo()
        {
            #region 经办人

            // Sets up the txtJBR lookup, whose dropdown lists the table from GetUserInfoTable.
            txtJBR.DropDownMenu.Width = txtJBR.Width;
            txtJBR.DropDownMenu.MenuWidth = txtJBR.Width;

            txtJBR.Dgv.AllowUserToResizeRows = false;

            // The columns id, 名称, zjm, 编码 and the three hidden contact columns are referenced by
            // name here and again in UpdateEvent, so GetUserInfoTable must keep those names.
            txtJBR.DropDownMenu.CallBackColumns = "id,名称";
            txtJBR.DropDownMenu.KeyWordsFilter = "名称,zjm";
            DataTable dt = GetUserInfoTable();
            txtJBR.Dgv.DataSource = dt;
            txtJBR.Dgv.Columns["id"].Visible = false;
            txtJBR.Dgv.Columns["zjm"].Visible = false;
            txtJBR.Dgv.Columns["邮箱"].Visible = false;
            txtJBR.Dgv.Columns["手机"].Visible = false;
            txtJBR.Dgv.Columns["电话"].Visible = false;

            txtJBR.Dgv.Columns["编码"].Width = 20;
            txtJBR.Dgv.Columns["名称"].Width = 60;
            txtJBR.Dgv.Dock = DockStyle.Fill;

            txtJBR.DropDownMenu.RowFilterVisible = true;
            txtJBR.DropDown.btnAdd.Width = 48;
            txtJBR.DropDown.btnRefresh.Visible = false;
            txtJBR.DropDown.btnRefresh.Width = 48;
            txtJBR.DropDown.panelBottom.Visible = false;
            txtJBR.DropDown.tbLayout.RowCount = 1;
            txtJBR.DropDown.Height = headJBR.Dgv.Height;

            txtJBR.DropDownMenu.Need_flag = true;
            // A keyboard choice moves focus to txtXYYE's text box and then sends Tab to move on
            // from there.
            txtJBR.DropDownMenu.NextTodoAction = (k) =>
            {
                txtXYYE.txtText.Focus();
                SendKeys.SendWait("{Tab}");
                return "";
            };

            //搜索按钮
            txtJBR.SearchClick += (e, v) =>
            {
                // Other open dropdowns are closed before this one opens, using the text already
                // typed.
                CloseOtherDropDown();
                txtJBR.DropDownMenu.OpenMenu(txtJBR.Value);
                txtJBR.Focus();
            };

            //选择事件
            txtJBR.DropDown.SelectChanged += (data) =>
            {
                // The name goes to Value and the user id to Tag; GetHeadData and both save paths
                // read the id from Tag.
                txtJBR.Value = data.Text;
                txtJBR.Tag = data.Id;
                txtJBR.DropDownMenu.Menu.Close();
                txtBZ.Focus();
            };

            //设置下拉控件内部字段打开时关闭 左侧搜索框下拉框
            txtJBR.CloseOtherDropDown = () =>
            {
                CloseOtherDropDown();
            };

            //关闭左侧下拉框事件
            txtJBR.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            };

            // Refresh reloads the user table and repeats the column setup, because assigning a new
            // DataSource regenerates the columns with default visibility and widths.
            txtJBR.DropDown.UpdateEvent += () =>
            {
                DataTable table = GetUserInfoTable();
                txtJBR.Dgv.DataSource = null;
                txtJBR.Dgv.DataSource = table;
                txtJBR.Dgv.Columns["id"].Visible = false;
                txtJBR.Dgv.Columns["zjm"].Visible = false;
                txtJBR.Dgv.Columns["邮箱"].Visible = false;
                txtJBR.Dgv.Columns["手机"].Visible = false;
                txtJBR.Dgv.Columns["电话"].Visible = false;

                txtJBR.Dgv.Columns["编码"].Width = 20;
                txtJBR.Dgv.Columns["名称"].Width = 60;
                txtJBR.Dgv.ColumnHeadersVisible = false;

                txtJBR.DropDownMenu.RowFilterVisible = true;
                txtJBR.DropDown.btnAdd.Width = 48;
                txtJBR.DropDown.btnRefresh.Width = 48;
            };

            #endregion 经办人
        }

        /// <summary>
        /// 初始化申请门店头
        /// </summary>
        private void InitTextShShopInfo()
        {
            #region 申请门店

            // Same pattern as the txtJBR lookup, for txtSQMD with shops from GetShopInfoTable and
            // a fixed 650-pixel menu.
            txtSQMD.DropDownMenu.Width = 650;
            txtSQMD.DropDownMenu.MenuWidth = 650;

            txtSQMD.Dgv.AllowUserToResizeRows = false;

            txtSQMD.DropDownMenu.CallBackColumns = "id,名称";
            txtSQMD.DropDownMenu.KeyWordsFilter = "名称,zjm";
            DataTable dt = GetShopInfoTable();
            txtSQMD.Dgv.DataSource = dt;
            // The first shop column is hidden by position, and UpdateEvent below also hides the
            // third by position, so the column order of GetShopInfoTable matters here.
            txtSQMD.Dgv.Columns[0].Visible = false;
            txtSQMD.Dgv.Columns["zjm"].Visible = false;
            txtSQMD.Dgv.Dock = DockStyle.Fill;

            txtSQMD.DropDownMenu.RowFilterVisible = true;
            txtSQMD.DropDown.btnAdd.Width = 48;
            txtSQMD.DropDown.btnRefresh.Visible = false;
            txtSQMD.DropDown.btnRefresh.Width = 48;
            txtSQMD.DropDown.panelBottom.Visible = false;
            txtSQMD.DropDown.tbLayout.RowCount = 1;
            txtSQMD.DropDown.Height = headJBR.Dgv.Height;

            txtSQMD.DropDownMenu.Need_flag = true;

            // A keyboard choice here only sends Tab to move to the next control.
            txtSQMD.DropDownMenu.NextTodoAction = (k) =>
            {
                SendKeys.SendWait("{Tab}");
                return "";
            };

            //搜索按钮
            txtSQMD.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                txtSQMD.DropDownMenu.OpenMenu(txtSQMD.Value);
                txtSQMD.Focus();
            };

            //选择事件
            txtSQMD.DropDown.SelectChanged += (data) =>
            {
                // The shop id goes into Tag, which GetHeadData and the save paths send as id_shop,
                // and focus moves to txtBZ.
                txtSQMD.Value = data.Text;
                txtSQMD.Tag = data.Id;
                txtSQMD.DropDownMenu.Menu.Close();
                txtBZ.Focus();
            };

            //设置下拉控件内部字段打开时关闭 左侧搜索框下拉框
            txtSQMD.CloseOtherDropDown = () =>
            {
                CloseOtherDropDown();
            };

            //关闭左侧下拉框事件
            txtSQMD.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            };

            txtSQMD.DropDown.UpdateEvent += () =>
            {
                DataTable table = GetShopInfoTable();
                txtSQMD.Dgv.DataSource = null;
                txtSQMD.Dgv.DataSource = table;
                txtSQMD.Dgv.Columns[0].Visible = false;
                txtSQMD.Dgv.Columns[2].Visible = false;

                txtSQMD.Dgv.ColumnHeadersVisible = false;

                txtSQMD.DropDownMenu.RowFilterVisible = true;
                txtSQMD.DropDown.btnAdd.Width = 48;
                txtSQMD.DropDown.btnRefresh.Width = 48;
            };
            #endregion
        }

        #region Base窗口方法 **************************************************************************
        /// <summary>
        /// 窗体初始化
        /// </summary>
        public override void Init()
        {
            #region 左侧DataGridView

            // Both grids start empty until a query or a new sheet fills them.
            M1_4.Fill(new List<Td_BhSqHead>());

            #endregion

            M2_4.Fill(new List<Td_BhSqBody>());


            #region 头部相关

            M1_4.Fill(new List<Td_BhSqHead>());

            M2_4.Fill(new List<Td_BhSqBody>());
            #endregion

            #region 高度设置

            // A provisional height; UiChange below recomputes it from txtBZ.
            M2_2.Height = 151;
            #endregion 高度设置

            #region 显示初始化

            M1_1.Text = "补货申请单列表";
            M2_1.Text = "补货申请单";
            M2_1.Location = new Point(0, 0);
            M2_2.Location = new Point(0, 36);
            M2_2_2.Height = M2_2.Height;

            // The sheet date is display-only; it comes from the loaded sheet, or from the current
            // time in ReSet.
            txtRQ.Enabled = false;
            // 按钮
            HeadMenu.btnInvalid.Visible = false;
            HeadMenu.btnDelete.Visible = false;
            HeadMenu.btnreturn.Visible = false;
            HeadMenu.btnPrint.Visible = true;
            HeadMenu.btnSetting.Visible = false;
            HeadMenu.lblLine2.Visible = false;
            HeadMenu.btnrefresh.Visible = false;

            UiChange?.Invoke();

            #endregion 显示初始化

            #region 加载经办人/申请门店

            // 加载经办人信息
            InitTextJbUserInfo();
            // 加载申请门店信息
            InitTextShShopInfo();

            #endregion

            // headDHMD is hidden, yet RefreshHeadData still filters by its Tag whenever that is
            // set.
            headDHMD.Visible = false;

            // txtPSZX, txtXYYE and txtXYED never accept input here, and the two amount boxes start
            // hidden.
            txtPSZX.Enabled = false;
            txtXYYE.Enabled = false;
            txtXYED.Enabled = false;

            txtXYYE.Visible = false;
            txtXYED.Visible = false;

            // 当前门店类型为5时显示信用额度
            List<Tb_Shop> shopList = Tb_ShopBLL.GetList(null, false).Data as List<Tb_Shop>;

            // If the shop list cannot be read, Init stops here and also skips the default query
            // dates, the column setting and the initial focus below.
            if (shopList == null)
            {
                return;
            }
            if (shopList.FirstOrDefault(t => t.id == Global.LoginInfo.id_shop).flag_type == 5)
            {
                txtXYYE.Visible = true;
                txtXYED.Visible = true;
            }

            //默认日期
            SetQueryDateInitVaue();

            #region  根据参数设置列显示与隐藏

            //是否不显示商品的生产日期和保质期
            if (pubSyncServBLL.GetParmValue("isxs_productiondate") == "0")
            {
                // isxs_productiondate "0" puts yxq and scrq in ColNameVisibleList, and any other
                // value clears it; M1_4_SelectRow and ReSet read the parameter again and repeat
                // this step.
                M2_4.ColNameVisibleList = new string[] { "yxq", "scrq" };
            }
            else
            {
                M2_4.ColNameVisibleList = null;
            }

            #endregion


            //默认光标定位
            SendKeys.Flush();
            // Selects all of headDH's text before focusing it, after Flush has processed pending
            // messages.
            headDH.Select(0, headDH.Value.Length);
            headDH.Focus();


        }

        /// <summary>
        /// 左侧表格行选择事件.
        /// </summary>
        /// <param name="obj">The object.</param>
        protected override void M1_4_SelectRow(object obj)
        {
            // The base handler runs first; then unsaved edits are offered for saving before the
            // clicked sheet replaces them.
            base.M1_4_SelectRow(obj);

            if (Modify_Status)
            {
                using (Messages messages = new Messages("是否保存数据？", false, false, "确定", "取消"))
                {
                    if (messages.ShowDialog(this) == DialogResult.OK)
                    {
                        // The save runs only while the status text is the not-approved one.
                        // FrmSheetBase_SaveHandle is async void and returns at its first await, so
                        // the selected sheet starts loading below before that save finishes.
                        if (M2_101.Text == "未审核")
                            FrmSheetBase_SaveHandle();
                    }
                    else
                    {
                        // Declining returns to view mode, and the unsaved edits are then replaced
                        // by the selected sheet.
                        SetView();
                    }
                }
            }

            #region  根据参数设置列显示与隐藏

            //是否不显示商品的生产日期和保质期
            if (pubSyncServBLL.GetParmValue("isxs_productiondate") == "0")
            {
                M2_4.ColNameVisibleList = new string[] { "yxq", "scrq" };
            }
            else
            {
                M2_4.ColNameVisibleList = null;
            }

            #endregion

            // Loads the header and detail rows of the selected sheet.
            GetHeaderInfo?.Invoke(obj);
            // The btn_GenerateCg button that ReSet adds is removed whenever an existing sheet is
            // selected.
            HeadMenu.RemoveMainMenuBtn("btn_GenerateCg");

            //设置分类显示样式
            SetView();
        }

        /// <summary>
        /// 获取单号数据
        /// </summary>
        /// <param name="param">The parameter.</param>
        public override async void GetSingleSheetData(SheetOperModel param, bool is_reflush = true, bool is_selectRow = true)
        {
            // Reloads one sheet by number, as the save paths do after a success; a null param does
            // nothing.
            if (param == null)
                return;
            string dh = param.dh;

            var ht = new Hashtable();

            MaskPanel mask = new MaskPanel(this, 30);

            // The keyword search, with the current status filter, can return several sheets, so
            // the exact dh match is chosen below. If none matches, md is null and the form shows
            // an empty, not-approved header.
            BaseResult res = await Task.Run(() =>
            {
                ht.Add("keyword", dh);
                ht.Add("s_flag_sh", head_cbx_Status.Value.ToString());
                return Td_PsBhSqBLL.GetHead(ht);
            });

            mask.Dispose();
            if (res.Success)
            {
                if (res.Data is List<Td_BhSqHead> head)
                {
                    Td_BhSqHead md = head.Find(t => t.dh == dh);
                    // SetHeadData fills the header at once, and LoadBodyData fills it again from
                    // the server's copy when the detail rows arrive.
                    SetHeadData(md);
                    LoadBodyData(md);
                    UiOperShow(md);
                    // is_reflush runs the base query; otherwise only the left list is refreshed,
                    // and the sheet is then either selected again or the form goes to view mode.
                    // The save paths pass false, false.
                    if (is_reflush)
                        FrmSheetBase_QueryHandle();
                    else
                    {
                        RefreshHeadData();
                        if (is_selectRow)
                            M1_4_SelectRow(md);
                        else
                            SetView();
                    }
                }
            }


        }

        /// <summary>
        /// 业务验证
        /// </summary>
        /// <returns></returns>
        public override bool SaveValid()
        {
            #region 数据验证

            // A save stops when the sheet shows the flag_sh == 1 text, or when a new sheet has no
            // row with a barcode; one blank row alone gives a count of 0 and is refused.
            if (M2_101.Text == "已审核")
            {
                using (Messages message = new Messages("单据已审核,无需保存", true, true))
                    message.ShowDialog(this);
                return false;
            }

            if (OperType == "Add")
            {
                if (M2_4.dgv.DataSource is SortableBindingList<Td_BhSqBody> bodyList)
                {
                    if (bodyList.Where(t => !string.IsNullOrEmpty(t.barcode)).ToList().Count <= 0)
                    {
                        using (Messages message = new Messages("没有商品明细，不能保存"))
                            message.ShowDialog(this);
                        return false;
                    }
                }
            }

            // Collects the xh of every row whose dj exceeds dj_ls. Example: rows 1 and 3 over the
            // limit build "1,3,", whose last comma is removed so the prompt reads "1,3".
            if (M2_4.dgv.DataSource is SortableBindingList<Td_BhSqBody> dtbody)
            {
                StringBuilder sha256 = new StringBuilder();
                foreach (var item in dtbody)
                {
                    if (item.dj > item.dj_ls)
                        sha256.Append(item.xh + ",");
                }

                if (sha256.Length > 0)
                {
                    using (Messages message = new Messages(String.Format("第{0} 行的进货价大于零售价！\r\n确认继续保存吗？", sha256.Remove(sha256.Length - 1, 1)), false, false, "确定", "取消"))
                    {
                        if (message.ShowDialog(this) != DialogResult.OK)
                            return false;
                        // Confirming returns true at once and skips any later check; cancelling
                        // returns false.
                        return true;
                    };
                }
            }

            #endregion
            return true;
        }

        /// <summary>
        /// 重置函数.
        /// </summary>
        /// <param name="typestr">The typestr.</param>
        public override void ReSet(string typestr)
        {
            //是否不显示商品的生产日期和保质期
            if (pubSyncServBLL.GetParmValue("isxs_productiondate") == "0")
            {
                M2_4.ColNameVisibleList = new string[] { "yxq", "scrq" };
            }
            else
            {
                M2_4.ColNameVisibleList = null;
            }
            // Adds btn_GenerateCg for new and copied sheets; M1_4_SelectRow removes it again.
            HeadMenu.AddMainMenuBtn("btn_GenerateCg", "生成采购", null);

            if (typestr == "Add")
            {
                M2_101.Text = "未审核";

                //待审核橙色图标
                txtDH.Value = "";

                M2_101.Image = Resources.sheetStatus;
                // Defaults the header to the current time and to the login's user and shop;
                // SetHeadData then resolves the shop and user names by id.
                SetHeadData(new Td_BhSqHead()
                {
                    rq = DateTime.Now.ToString(txtRQ.Format),
                    id_jbr = Global.LoginInfo.id_user,
                    mc_jbr = Global.LoginInfo.mc_user,
                    mc_shop = Global.LoginInfo.mc_shop,
                    id_shop = Global.LoginInfo.id_shop
                });

                // Cleared again after SetHeadData, which copies dh from the model; the number
                // itself arrives from CreateDH below.
                txtDH.Value = "";
                txtJBR.Value = Global.LoginInfo.mc_user;
                txtXYYE.Value = 0.0M;

                SetEdit();
                HeadMenu.btnPrint.Visible = false;

                // CreateDH asks the server for a new sheet number; on failure a message is shown
                // and txtDH stays empty.
                AsyncExtension.DoWorkAsync(this, (res) =>
                {
                    res = Td_PsBhSqBLL.CreateDH();
                    return res;
                }, (res) =>
                {
                    if (!res.Success)
                    {
                        using (Messages messages = new Messages(res.Message.FirstOrDefault() ?? "生成单号失败,请尝试重新新建操作"))
                            messages.ShowDialog();
                    }
                    else
                    {
                        txtDH.Value = res.Data.ToString();
                    }
                }, true, 0, "正在生成单号...", true);

                // Detail rows are cleared last, and FrmSheetBase_NewHandle relies on the empty
                // list to add the first blank row.
                _querys.Clear();
            }
            // Copy keeps the current detail rows and header ids, sets a fresh date and an empty
            // number, and reopens editing; copying an empty sheet gives one blank row.
            if (typestr == "Copy")
            {
                M2_101.Text = "未审核";
                txtRQ.Value = DateTime.Now;
                M2_101.Image = Resources.sheetStatus;

                BindData(true);
                txtDH.Value = "";
                SetEdit();
                if (_querys.Count <= 0)
                {
                    BodyAddAction(true);
                    if (frmItem != null && frmItem.Visible)
                    {
                        frmItem.Dispose();
                    }
                }
                HeadMenu.btnPrint.Visible = false;
            }
        }

        /// <summary>
        /// 数据绑定到控件.
        /// </summary>
        /// <param name="edit">if set to <c>true</c> [edit].</param>
        public override void BindData(bool edit = false)
        {
            // The default discount that replaces a zk of 0.
            int zk = 1;
            for (int i = 0; i < _querys.Count; i++)
            {
                // Renumbers xh from 1 in list order; bulk edit, delete and SelectTable locate rows
                // by this text, so every insert or removal is followed by a rebind.
                _querys[i].xh = (i + 1).ToString();
            }

            foreach (var item in _querys)
            {
                if (item.zk == 0)
                {
                    item.zk = zk;
                }
                // Example: dj 2.50, sl 4, zk 0.9 give je 9.00 and je_zk 2.25; with zhl 12,
                // sl_total is 48. Each result passes through Digit with its digit setting.
                item.je = (item.dj * item.sl * item.zk).Digit(Global.je_digit).Value;
                item.je_zk = (item.zk * item.dj).Digit(Global.je_digit);
                item.sl_total = (item.sl * item.zhl).Digit(Global.sl_digit);
                // A row with a bm and a dj of 0 or less is marked flag_zs; the save paths refuse
                // any barcode row with dj 0 that is not marked.
                item.flag_zs = item.dj <= 0 && !string.IsNullOrEmpty(item.bm);
            }

            List<Td_BhSqBody> bodyQueryList = _querys.ToList();

            // The totals row goes only into the copy handed to the grid, never into _querys, so
            // sums, printing and export see real rows only. Its xh is the text 合计.
            Td_BhSqBody md = new Td_BhSqBody
            {
                xh = "合计",
                sl = bodyQueryList.Sum(t => t.sl).Digit(Global.sl_digit),
                je = bodyQueryList.Sum(t => t.je).Digit(Global.je_digit)
            };
            bodyQueryList.Add(md);

            // SumField names xh, sl and je, the three fields the totals row fills.
            M2_4.SumField = new string[]
            {
                "xh",
                "sl",
                "je"
            };

            M2_4.Fill(bodyQueryList, edit);

            // Header amounts are refreshed by a round trip through the controls: GetHeadData reads
            // them, the totals are set, and SetHeadData writes everything back, running its shop
            // and user lookups again.
            var head = GetHeadData();

            head.je_mxtotal = (_querys.Sum(t => t.je)).Digit(Global.je_digit);
            head.je_pay = (_querys.Sum(t => t.je)).Digit(Global.je_digit);
            SetHeadData(head);
        }

        /// <summary>
        /// DataGridView控件值改变后事件
        /// </summary>
        /// <param name="obj"></param>
        public override void M2_4_CellEndEdit(object obj)
        {
            // Recalculates only the edited row, then writes the new totals straight into the last
            // grid row's cells instead of re-filling the grid.
            DataGridViewRow dgvr = (DataGridViewRow)obj;

            // Here zk is the upper limit checked below, not a default.
            int zk = 1;
            Td_BhSqBody item = (Td_BhSqBody)dgvr.DataBoundItem;
            // sl and dj pass through Digit before je is computed from them. A zk of 0 is not
            // replaced here; BindData substitutes 1 on the next rebind.
            item.sl = item.sl.Digit(Global.sl_digit);
            item.dj = item.dj.Digit(Global.dj_digit);
            item.je = (item.dj * item.sl * item.zk).Digit(Global.je_digit).Value;
            item.je_zk = (item.zk * item.dj).Digit(Global.je_digit);
            item.sl_total = (item.sl * item.zhl).Digit(Global.sl_digit);
            item.flag_zs = item.dj <= 0 && !string.IsNullOrEmpty(item.bm);

            // A discount above 1 is refused only when the zk column was edited and
            // jh_zk_allowgtone is "0". The value is reset to 1 and the line amount is recomputed
            // before the totals are updated.
            if (M2_4.dgv.CurrentCell.OwningColumn.Name == "zk" && pubSyncServBLL.GetParmValue("jh_zk_allowgtone") == "0" && item.zk > zk)
            {
                using (Messages message = new Messages("明细中第" + item.xh + "行的折扣不能大于1！", true, false))
                {
                    item.zk = zk;
                    item.je = (item.dj * item.sl * item.zk).Digit(Global.je_digit).Value;
                    item.je_zk = (item.zk * item.dj).Digit(Global.je_digit);
                    message.ShowDialog(M2_4.dgv);
                    M2_4.dgv.Refresh();
                }
            }

            List<Td_BhSqBody> bodyQueryList = _querys.ToList();

            Td_BhSqBody md = new Td_BhSqBody
            {
                xh = "合计",
                sl = bodyQueryList.Sum(t => t.sl).Digit(Global.sl_digit),
                je = bodyQueryList.Sum(t => t.je).Digit(Global.je_digit)
            };
            // The last grid row is treated as the totals row that BindData appended.
            if (M2_4.dgv.Rows.Count > 0)
            {
                M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["xh"].Value = md.xh;
                M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["sl"].Value = md.sl;
                M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["je"].Value = md.je;
            }

            var head = GetHeadData();

            // These sums reach SetHeadData without Digit; SetHeadData applies Digit with je_digit
            // when it fills the amount boxes.
            head.je_mxtotal = _querys.Sum(t => t.je);
            head.je_pay = _querys.Sum(t => t.je);
            SetHeadData(head);

            M2_4.dgv.Refresh();
        }

        /// <summary>
        /// 条码输入数据
        /// </summary>
        /// <returns></returns>
        public override bool InputItemValueValid()
        {
            // Always true, so FrmSheetBase_ItemHandle never stops at this check.
            return true;
        }

        /// <summary>
        /// 刷新表头函数.
        /// </summary>
        /// <param name="is_selectRow">if set to <c>true</c> [is_select row].</param>
        public override async void RefreshHeadData(bool is_selectRow = false)
        {
            // Filter values are read from the controls before the query; the server call uses only
            // the date range and status, with an empty keyword.
            string dh = headDH.Value;
            DateTime startTime = headKDRQ1.Value;
            DateTime endTime = headKDRQ2.Value;
            string status = head_cbx_Status.Value.ToString();

            var ht = new Hashtable();

            MaskPanel mask = new MaskPanel(this, 30, true, "正在查询...");
            BaseResult res = await Task.Run(() =>
            {
                // The range covers whole days, from 00:00:00 on the start date to 23:59:59 on the
                // end date, each written in its picker's format.
                ht.Add("start_time", $"{startTime.ToString(headKDRQ1.Format)} 00:00:00");
                ht.Add("start_time_end", $"{endTime.ToString(headKDRQ2.Format)} 23:59:59");
                ht.Add("keyword", "");
                ht.Add("s_flag_sh", status);
                return Td_PsBhSqBLL.GetHead(ht);
            });
            mask.Dispose();
            if (res.Success)
            {
                if (res.Data is List<Td_BhSqHead> querys)
                {
                    if (querys != null)
                    {
                        string id_gys = headGYS.Tag?.ToString() ?? "";
                        string id_shop = headDHMD.Tag?.ToString() ?? "";
                        string id_jbr = headJBR.Tag?.ToString() ?? "";
                        string id_zdr = headZDR.Tag?.ToString() ?? "";

                        // The remaining filters act on the returned list: dh as an ordinal
                        // substring, and id_gys, id_shop, id_jbr and id_create must equal the Tag
                        // of headGYS, headDHMD, headJBR and headZDR; an empty Tag skips that
                        // filter.
                        if (!string.IsNullOrEmpty(dh))
                        {
                            querys = querys.Where(t => t.dh.Contains(dh)).ToList();
                        }
                        if (!string.IsNullOrEmpty(id_gys))
                        {
                            querys = querys.Where(t => t.id_gys == id_gys).ToList();
                        }
                        if (!string.IsNullOrEmpty(id_shop))
                        {
                            querys = querys.Where(t => t.id_shop == id_shop).ToList();
                        }
                        if (!string.IsNullOrEmpty(id_jbr))
                        {
                            querys = querys.Where(t => t.id_jbr == id_jbr).ToList();
                        }
                        if (!string.IsNullOrEmpty(id_zdr))
                        {
                            querys = querys.Where(t => t.id_create == id_zdr).ToList();
                        }

                        M1_4.Fill<Td_BhSqHead>(querys);

                        // With is_selectRow the first listed sheet is selected; an empty list
                        // passes null, which GetHeaderInfo ignores.
                        if (is_selectRow)
                            M1_4_SelectRow(querys.FirstOrDefault());

                        HeadMenu.btnPrint.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// 打印赋值
        /// </summary>
        public override void SetPrintData()
        {
            // Printing needs a saved sheet with no pending edits.
            if (OperType == "Add" || Modify_Status)
            {
                using (Messages message = new Messages("请保存数据...", true, true))
                    message.ShowDialog(this);
                return;
            }

            // The header comes from the left grid's current row while the rows come from _querys;
            // with no current row, the header fields print empty.
            Td_BhSqHead md = new Td_BhSqHead();

            if (M1_4.dgv.CurrentRow != null)
            {
                if (M1_4.dgv.CurrentRow is DataGridViewRow dgvr)
                {
                    if ((dgvr.DataBoundItem as Td_BhSqHead) is Td_BhSqHead mol)
                    {
                        md = mol;
                    }
                }
            }

            var bodys = _querys;

            List<Td_Jh_1_Query_DetailModel_AR> list = new List<Td_Jh_1_Query_DetailModel_AR>();
            foreach (var item in bodys)
            {
                // One record per detail row, each repeating the header values under both the
                // head_/body_ names and the Chinese names. 合计数量 and head_sl_mxtotal sum sl_total
                // over all rows, and 合计金额 is read from txtXYED, which SetHeadData fills with
                // je_mxtotal.
                list.Add(new Td_Jh_1_Query_DetailModel_AR
                {
                    head_gys_tel = "",
                    head_dh = md.dh,
                    head_dh_origin = md.dh_origin?.ToString() ?? "",
                    head_shop_name = md.mc_shop,
                    head_jbr_name = md.mc_jbr,
                    head_rq = md.rq,
                    head_je_sf = md.je_sf.Digit(Global.je_digit).ToString(),
                    head_je_mxtotal = md.je_mxtotal.ToString(),
                    head_sl_mxtotal = bodys.Sum(t => t.sl_total).ToString(),
                    head_bz = md.bz ?? "",

                    body_xh = item.xh,
                    body_barcode = item.barcode,
                    body_bm = item.bm,
                    body_shopsp_name = item.mc,
                    body_dw = item.dw,
                    body_sl = item.sl.ToString(),
                    body_dj = item.dj.ToString(),
                    body_je = item.je.ToString(),
                    body_dj_ls = item.dj_ls.ToString(),
                    body_ls_kc = item.sl_kc.ToString(),
                    body_gg = item.gg ?? "",
                    body_bz = item.bz,

                    head_create_name = md.zdr,
                    head_rq_create = md.rq_create?.ToString() ?? "",
                    head_sh_name = md.flag_sh == 1 ? (md.shr?.ToString() ?? "") : "",
                    head_rq_sh = md.flag_sh == 1 ? (md.rq_create?.ToString() ?? "") : "",

                    body_color = "",
                    body_size = "",
                    body_scrq = item.scrq == null ? "" : item.scrq.ToString(),
                    body_yxq = item.yxq.ToString(),
                    body_tax_rate = "",
                    body_dj_bhs = "",
                    body_je_bhs = "",
                    body_je_se = "",

                    //ar单据用中文
                    供应商电话 = "",
                    单号 = md.dh,
                    订货单号 = md.dh_origin?.ToString() ?? "",
                    收货门店 = md.mc_shop,
                    经办人 = md.mc_jbr,
                    开单日期 = md.rq?.ToString()??"",
                    实付金额 = md.je_sf.Digit(Global.je_digit).ToString(),
                    合计金额 = txtXYED.Value.ToString()??"",
                    合计数量 = bodys.Sum(t => t.sl_total).ToString(),
                    备注 = md.bz,

                    序号 = item.xh,
                    商品条码 = item.barcode,
                    商品编码 = item.bm,
                    商品名称 = item.mc,
                    单位 = item.dw,
                    数量 = item.sl.ToString(),
                    单价 = item.dj.ToString(),
                    进货价 = item.dj_jh.ToString(),
                    零售价 = item.dj_ls.ToString(),
                    金额 = item.je.ToString(),
                    零售单价 = item.dj_ls.ToString(),
                    库存数量 = item.sl_kc.ToString(),
                    规格 = item.gg,
                    明细备注 = item.bz,

                    制单人 = md.zdr,
                    制单时间 = md.rq?.ToString() ?? "",
                    审核人 = md.flag_sh == 1 ? (md.shr?.ToString() ?? "") : "",
                    审核时间 = md.flag_sh == 1 ? (md.rq?.ToString() ?? "") : "",

                    颜色 = " ",
                    尺码 = " ",
                    生产日期 = item.scrq == null ? "" : item.scrq.ToString(),
                    保质期 = item.yxq.ToString(),
                    税率 = "",
                    不含税单价 = " ",
                    不含税金额 = " ",
                    税额 = " "
                });
            }
            PrintData = list;
            PrintFlagStyle = 7;

            //只用来打印时用列表
            hideColumnsList = new List<string>() {
                "body_color",
                "body_size",
                "颜色",
                "尺码",
                "件数"
            };


        }

        /// <summary>
        /// 新建
        /// </summary>
        public override void FrmSheetBase_NewHandle()
        {
            // Resets to a new sheet and enables the detail area's controls; since ReSet("Add")
            // empties _querys, the sheet always starts with one blank row.
            this.Refresh();

            ReSet("Add");

            //设置表头和商品列表可以输入
            foreach (Control control in M2_4.Controls)
                control.Enabled = true;

            if (_querys.Count <= 0)
            {
                BodyAddAction(true);
                // If frmItem is showing after the row was added, it is disposed.
                if (frmItem != null && frmItem.Visible)
                {
                    frmItem.Dispose();
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public override async void FrmSheetBase_SaveHandle()
        {
            BaseResult res = new BaseResult();

            // OperType is searched for as a substring of "Add,Copy", so "Add" and "Copy" take the
            // insert path; otherwise an edited sheet goes to Modify.
            if (("Add,Copy").Contains(OperType))
            {
                // The row list sent to the server is the grid's DataSource.
                if (M2_4.dgv.DataSource is SortableBindingList<Td_BhSqBody> list)
                {
                    //丢进去
                    var ht = new Hashtable
                    {
                        ["dh"] = txtDH.Value ?? "",
                        ["id_jbr"] = txtJBR.Tag?.ToString() ?? "",
                        ["je_sf"] = Convert.ToDecimal(txtXYYE.Value),
                        ["remark"] = txtBZ.Value,
                        ["rq"] = txtRQ.Value,
                        ["id_shop"] = txtSQMD.Tag?.ToString() ?? "",
                        ["shopspList"] = list

                    };

                    // Stops the save when a barcode row has dj exactly 0 and no flag_zs. BindData
                    // sets flag_zs for dj ≤ 0 with a bm, so this catches such a row when its bm is
                    // empty.
                    var body = list.FirstOrDefault(t => !string.IsNullOrEmpty(t.barcode) && t.dj == 0 && t.flag_zs == false);
                    if (body != null)
                    {
                        using (Messages msg = new Messages("明细中第" + body.xh + "行的单价为空，请勾上赠送！", true, false))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }

                    MaskPanel mask = new MaskPanel(this, 30, true, "正在提交订单...");
                    res = await Task.Run(() =>
                    {
                        return Td_PsBhSqBLL.Add(ht);
                    });
                    mask.Dispose();
                    // The server's first message is shown on success and failure alike; on success
                    // Data holds JSON for a SheetOperModel, and the saved sheet is reloaded by its
                    // dh.
                    using (Messages msg = new Messages(res.Message.FirstOrDefault(), true, false))
                        msg.ShowDialog(this);

                    if (res.Success)
                    {
                        var model = JsonConvert.DeserializeObject<SheetOperModel>(res.Data.ToString());
                        if (model == null)
                            return;
                        GetSingleSheetData(model, false, false);
                    }
                }
            }
            else if (Modify_Status)
            {
                // Same flow as the insert path, but the request also carries the sheet id from
                // txtDH.Tag and goes to Modify.
                if (M2_4.dgv.DataSource is SortableBindingList<Td_BhSqBody> body)
                {
                    //丢进去
                    var ht = new Hashtable
                    {
                        ["dh"] = txtDH.Value ?? "",
                        ["id"] = txtDH.Tag.ToString(),
                        ["id_jbr"] = txtJBR.Tag?.ToString() ?? "",
                        ["je_sf"] = Convert.ToDecimal(txtXYYE.Value),
                        ["remark"] = txtBZ.Value,
                        ["rq"] = txtRQ.Value,
                        ["id_shop"] = txtSQMD.Tag?.ToString() ?? "",
                        ["shopspList"] = body

                    };

                    var mol = body.FirstOrDefault(t => !string.IsNullOrEmpty(t.barcode) && t.dj == 0 && t.flag_zs == false);
                    if (mol != null)
                    {
                        using (Messages msg = new Messages("明细中第" + mol.xh + "行的单价为空，请勾上赠送！", true, false))
                        {
                            msg.ShowDialog(this);
                        }
                        return;
                    }
                    MaskPanel mask = new MaskPanel(this, 30, true, "正在提交订单...");
                    res = await Task.Run(() =>
                    {
                        return Td_PsBhSqBLL.Modify(ht);
                    });
                    mask.Dispose();
                    using (Messages msg = new Messages(res.Message.FirstOrDefault(), true, false))
                        msg.ShowDialog(this);

                    if (res.Success)
                    {
                        var model = JsonConvert.DeserializeObject<SheetOperModel>(res.Data.ToString());
                        if (model == null)
                            return;
                        GetSingleSheetData(model, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// 审核
        /// </summary>
        public override async void FrmSheetBase_VerifyHandle()
        {
            BaseResult res = new BaseResult();

            #region 判断数据

            Td_BhSqHead model = null;
            // Approval needs a saved sheet with no pending edits, selected in the left grid, and
            // not already flag_sh 1.
            if (OperType == "Add" || Modify_Status)
            {
                using (Messages message = new Messages("单据未保存", true, true))
                    message.ShowDialog(this);
                SetEdit();
                return;
            }
            if (M1_4.dgv.CurrentRow is DataGridViewRow dgvr)
            {
                if (dgvr.DataBoundItem is Td_BhSqHead md)
                {
                    model = md;
                }
            }

            if (model == null)
            {
                using (Messages message = new Messages("请选择需要审核的单据", true, true))
                    message.ShowDialog(this);
                return;
            }

            if (model.flag_sh == 1)
            {
                using (Messages message = new Messages("单据已审核", true, true))
                    message.ShowDialog(this);
                return;
            }

            #endregion 判断数据

            // The id sent is the one SetHeadData stored in txtDH.Tag for the loaded sheet, not one
            // read from the selected row.
            Hashtable ht = new Hashtable
            {
                ["id"] = txtDH.Tag.ToString()
            };

            using (Messages message = new Messages("确定要审核吗？", false, false, "确定", "取消"))
            {
                if (message.ShowDialog(this) == DialogResult.OK)
                {
                    MaskPanel mask = new MaskPanel(this, 30, true, "正在审核订单...");
                    res = await Task.Run(() =>
                    {
                        return Td_PsBhSqBLL.Verify(ht);
                    });
                    mask.Dispose();
                    using (Messages msg = new Messages(res.Message.FirstOrDefault(), true))
                    {
                        msg.ShowDialog(this);
                        if (res.Success)
                        {
                            // After a successful approval the base query reloads the list.
                            FrmSheetBase_QueryHandle();
                        }
                    }
                }
                else { return; }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public override void FrmSheetBase_DeleteHandle()
        {
            #region 删除单据

            // The base handler runs before the status check; this override then only checks the
            // state and the left-grid selection and rebinds the detail grid.
            base.FrmSheetBase_DeleteHandle();
            if (M2_101.Text == "已审核")
            {
                using (Messages message = new Messages("单据已审核,不能删单", true, true))
                    message.ShowDialog(this);
                return;
            }

            List<int> checkList = M1_4.GetSelectIds();

            if (checkList.Count == 0)
            {
                using (Messages message = new Messages("请选择删除行", true, true))
                    message.ShowDialog(this);
                return;
            }

            BindData(true);

            #endregion
        }

        /// <summary>
        /// 作废
        /// </summary>
        public override async void FrmSheetBase_InvalidHandle()
        {
            // Voiding needs a selected sheet whose flag_sh is not 0, and sends the id from
            // txtDH.Tag; there is no confirmation, and the list is not reloaded afterwards.
            base.FrmSheetBase_InvalidHandle();
            BaseResult res = new BaseResult();
            #region 判断数据

            Td_BhSqHead model = null;
            if (M1_4.dgv.CurrentRow is DataGridViewRow dgvr)
            {
                if (dgvr.DataBoundItem is Td_BhSqHead md)
                {
                    model = md;
                }
            }

            if (model == null)
            {
                using (Messages message = new Messages("请选择需要审核的单据", true, true))
                    message.ShowDialog(this);
                return;
            }

            if (model.flag_sh == 0)
            {
                using (Messages message = new Messages("单据未审核", true, true))
                    message.ShowDialog(this);
                return;
            }

            #endregion 判断数据

            Hashtable ht = new Hashtable
            {
                ["id"] = txtDH.Tag.ToString()
            };

            MaskPanel mask = new MaskPanel(this, 30, true, "正在单号" + model.dh + "订单...");
            res = await Task.Run(() =>
            {
                return Td_PsBhSqBLL.Invalid(ht);
            });
            mask.Dispose();
            using (Messages msg = new Messages(res.Message.FirstOrDefault(), true))
                msg.ShowDialog(this);
        }

        /// <summary>
        /// 扫描
        /// </summary>
        public override void FrmSheetBase_ScanHandle()
        {
            // The flag is raised only around the base scan, so that SelectShopSpAction adds 1 to
            // the sl of a row already listed.
            isslAdd_Flag = true;
            base.FrmSheetBase_ScanHandle();
            isslAdd_Flag = false;
        }

        /// <summary>
        /// 选品
        /// </summary>
        public override void FrmSheetBase_ItemHandle()
        {
            // Opens the product picker with empty supplier fields and adds each returned product
            // through SelectShopSpAction.
            if (M2_101.Text == "已审核")
            {
                using (Messages message = new Messages("单据已审核", true, true))
                    message.ShowDialog(this);
                SetView();
                return;
            }

            if (!InputItemValueValid())
                return;

            using (FrmSelectItemList frm = AutoFac.Resolve<FrmSelectItemList>())
            {
                frm.gysInfo = new Hashtable
                {
                    ["mc_gys"] = "",
                    ["id_gys"] = ""
                };

                frm.ReturnResult += (res) =>
                {
                    // Makes sure a target row exists first: a blank row is added when the grid has
                    // fewer rows than the layout for IncludeSubFeild_Flag needs.
                    if (IncludeSubFeild_Flag)
                    {
                        if (M2_4.dgv.Rows.Count < 2)
                            BodyAddAction?.Invoke(true);
                    }
                    else
                    {
                        if (M2_4.dgv.Rows.Count < 1)
                            BodyAddAction?.Invoke(true);
                    }

                    // Rows.Count is read again for each product, because every call rebinds and
                    // grows the grid.
                    foreach (var item in res)
                    {
                        if (IncludeSubFeild_Flag)
                        {
                            SelectShopSpAction(item, M2_4.dgv.Rows.Count - 2);
                        }
                        else
                        {
                            SelectShopSpAction(item, M2_4.dgv.Rows.Count - 1);
                        }
                    }
                };

                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        public override void FrmSheetBase_ImportHandle()
        {
            if (M2_101.Text == "已审核")
            {
                using (Messages message = new Messages("单据已审核", true, true))
                    message.ShowDialog(this);
                SetView();
                return;
            }

            base.FrmSheetBase_ImportHandle();
            using (FrmExcel<Td_BhSqBody> frm = new FrmExcel<Td_BhSqBody>())
            {
                frm.TransfEvent += async (res) =>
                {
                    // Rows without a barcode, such as the blank starter row, are dropped before
                    // the imported rows are appended.
                    _querys = _querys.Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();
                    foreach (var item in res)
                    {
                        // Each imported row is looked up by barcode in turn, with its own mask;
                        // the first match supplies id_kcsp, id, id_sp, id_shopsp and zhl, and the
                        // other fields keep their imported values. No check is made for a barcode
                        // already in the list.
                        var ht = new Hashtable();
                        ht.Add("barcode", item.barcode);
                        MaskPanel mask = new MaskPanel(this, 30, true, "正在查询...");
                        BaseResult res2 = await Task.Run(() =>
                        {
                            return Tb_ShopspBLL.GetItemList(ht);
                        });
                        mask.Dispose();
                        if (res2.Data is List<Tb_ShopSPList> tableList && tableList.Count > 0)
                        {
                            item.id_kcsp = tableList.FirstOrDefault().id_kcsp;
                            item.id = tableList.FirstOrDefault().id;
                            item.id_sp = tableList.FirstOrDefault().id_sp;
                            item.id_shopsp = tableList.FirstOrDefault().id;
                            item.zhl = tableList.FirstOrDefault().zhl;
                            _querys.Add(item);
                        }
                        else
                        {
                            // A barcode with no local product shows a message naming its bm and
                            // barcode, and that row is left out.
                            using (Messages msg = new Messages("商品编码为" + item.bm + ",条码为:" + item.barcode + ",本地不存在,请核实或下载商品资料"))
                                msg.ShowDialog(this);
                        }
                    }

                    // One rebind after the loop renumbers and recalculates every row.
                    BindData(true);
                };

                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        public override void FrmSheetBase_ExportHandle()
        {
            #region 内容

            // Export writes _querys, so the totals row is never part of the file.
            if (_querys.Count <= 0)
            {
                using (Messages message = new Messages("没有对应商品明细导出,请核实"))
                    message.ShowDialog();
                return;
            }

            // The suggested file name is the current time as yyyyMMddHHmmss.
            SaveFileDialog sfd = new SaveFileDialog()
            {
                Filter = "Execl Files (*.xlsx)|*.xlsx",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = DateTime.Now.ToString("yyyyMMddHHmmss")
            };

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                List<Dictionary<string, object>> dicList = ReflectUtil.GetData<Td_BhSqBody>(_querys);
                // MiniExcel writes a header row to a sheet named Sheet1 and overwrites an existing
                // file.
                MiniExcel.SaveAs(sfd.FileName, dicList, true, "Sheet1", ExcelType.UNKNOWN, null, true);
                using (Messages message = new Messages("导出成功"))
                    message.ShowDialog();
            }

            #endregion
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        public override void FrmSheetBase_DeleteItemHandle()
        {
            if (M2_101.Text == "已审核")
            {
                using (Messages message = new Messages("单据已审核", true, true))
                    message.ShowDialog(this);
                SetView();
                return;
            }

            // Deletes the selected detail rows, matched by xh.
            List<int> checkList = M2_4.GetSelectIds();

            if (checkList.Count == 0)
            {
                using (Messages message = new Messages("请选择删除行", true, true))
                    message.ShowDialog(this);
                return;
            }

            // xh is not renumbered until the BindData below, so every selected number still points
            // at its original row. Example: selecting 2 and 3 of four rows removes both, and the
            // rebind renumbers the rest to 1 and 2. List.Remove returns false for an item that is
            // not found.
            foreach (var item in checkList)
            {
                Td_BhSqBody queryTemp = _querys.FirstOrDefault(t => t.xh == item.ToString());
                _querys.Remove(queryTemp);
            }

            M2_4.dgv.Refresh();

            BindData(true);

        }

        /// <summary>
        /// 复制
        /// </summary>
        public override void FrmSheetBase_CopyHandle()
        {
            // Copy reuses the loaded rows: SetAdd is called first, then ReSet("Copy") clears the
            // number and sets a new date.
            SetAdd();
            ReSet("Copy");
        }

        /// <summary>
        /// 生成采购
        /// </summary>
        public void GenerateCg_Handle()
        {

        }

        #endregion Base窗口方法
    }
}
