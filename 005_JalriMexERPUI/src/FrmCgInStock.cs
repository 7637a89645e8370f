/*
 * Drives a purchase receipt form: the left grid lists receipt headers found by date range and
 * filters, and the right side edits one receipt's header controls and its detail lines. Detail
 * lines live in the shared list _querys, and BindData is the single place that renumbers them,
 * recomputes line amounts, appends a totals row, fills the detail grid and writes the header
 * totals back. Products enter _querys through the item picker, scanning, Excel import or an order
 * reference, while header loads go through GetHeaderInfo, which sets the header, loads lines and
 * then sets the approval display. Saving, approving and voiding call the purchase BLL on a worker
 * task behind a mask panel. After a save, the receipt is reloaded by number so the list and editor
 * show the server copy.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Properties;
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
    /// Editor form for purchase receipts. It builds on FrmSheetBase and supplies the delegates and
    /// overrides that the base form calls for new, save, approve, scan, import and detail editing.
    /// </summary>
    public class FrmCgInStock : FrmSheetBase
    {
        /// <summary>
        /// 采购收货BLL
        /// </summary>
        public ITd_CgBLL Td_CgBLL { get; set; }

        /// <summary>
        /// 扫码是否累加数量
        /// </summary>
        private bool isslAdd_Flag { get; set; }

        #region QueryParams 查询条件

        //商品明细
        private List<Td_CgBody> _querys = new List<Td_CgBody>();

        /// <summary>
        /// 获取供应商是否选中内容
        /// </summary>
        public bool getGysFoucus { get; set; } = true;

        /// <summary>
        /// 是否按供应商报价取单价
        /// </summary>
        private bool GetGysSpDJ_Flag = true;

        #endregion

        #region Method 方法

        #region 页面初始化

        /// <summary>
        /// 窗体初始化
        /// </summary>
        public FrmCgInStock()
        {
            // Builds the controls first, because every delegate assigned below reads controls such
            // as M2_101, txtDHDH, txtGYS and the detail grid M2_4.
            InitializeComponent();

            #region 界面新建

            // Adds or moves to a detail line. A false flag means the current grid position should
            // advance to the next row, if there is one. A true flag always appends a new blank
            // line.
            BodyAddAction = (_addflag) =>
            {
                // An approved receipt, whose status label reads "已审核", is locked: the panel is
                // switched back to view mode and nothing is added.
                if (M2_101.Text == "已审核")
                {
                    SetView();
                    return;
                }
                // Insert branch. When the cell is not on the final row, the caret only moves down
                // one row and no line is created.
                if (!_addflag)
                {
                    #region 插入数据

                    var dataGridView = M2_4.dgv;
                    // RowIndex + 1 < Rows.Count holds only when a row exists below the current
                    // cell. For example, with 5 rows and the cell on row 2, row 3 becomes current.
                    if (dataGridView.CurrentCell != null && dataGridView.CurrentCell.RowIndex + 1 < dataGridView.Rows.Count)
                    {
                        var _RowIndex = dataGridView.CurrentCell.RowIndex;
                        // Rebinding in edit mode before moving keeps the line numbers and amounts
                        // current, so the barcode cell of the next row can be targeted safely.
                        BindData(true);
                        dataGridView.FirstDisplayedScrollingRowIndex = _RowIndex + 1;
                        dataGridView.CurrentCell = dataGridView.Rows[_RowIndex + 1].Cells["barcode"];
                        SetEdit();
                        return;
                    }

                    #endregion
                }
                
                #region 增加数据

                // A receipt that references a purchase order (the order number box is filled)
                // takes its lines from the order, so manual lines are refused here.
                if (!string.IsNullOrEmpty(txtDHDH.Value))
                {
                    using (Messages message = new Messages("引用订单不允许增加商品", true, true))
                    {
                        message.ShowDialog(this);
                    }
                    return;
                }

                var dataGridView2 = M2_4.dgv;
                // A new blank line starts as a non-gift line with discount 1, rounded to the
                // configured discount digits, so its amount is dj × sl × 1 once a price and
                // quantity are entered.
                Td_CgBody body = new Td_CgBody
                {
                    flag_zs = false,
                    zk = decimal.Parse("1").Digit(Global.zk_digit)
                };
                // A fresh body has no xh, and Convert.ToInt32 of a null string gives 0, so xh
                // becomes "1". BindData renumbers every line right afterwards anyway.
                body.xh = (System.Convert.ToInt32(body.xh) + 1).ToString();
                _querys.Add(body);
                BindData(true);
                // When the supplier box has focus the caret is left there, so choosing a supplier
                // is not interrupted by the grid grabbing the current cell.
                if (!txtGYS.Focused)
                {
                    // With IncludeSubFeild_Flag set the caret goes to the row before the last, and
                    // otherwise to the last row. The new line's barcode cell becomes current,
                    // ready for scanning or typing.
                    if (IncludeSubFeild_Flag)
                    {
                        dataGridView2.FirstDisplayedScrollingRowIndex = dataGridView2.Rows.Count - 2;
                        dataGridView2.CurrentCell = dataGridView2.Rows[dataGridView2.Rows.Count - 2].Cells["barcode"];
                    }
                    else
                    {
                        dataGridView2.FirstDisplayedScrollingRowIndex = dataGridView2.Rows.Count - 1;
                        dataGridView2.CurrentCell = dataGridView2.Rows[dataGridView2.Rows.Count - 1].Cells["barcode"];
                    }
                }

                // Edit mode is re-applied after binding, and RefreshEdit redraws the cell being
                // edited with the new bound value.
                SetEdit();
                dataGridView2.RefreshEdit();

                #endregion
            };

            #endregion

            #region 明细批量编辑

            // Sets one field on every checked detail line at once. It is refused on approved
            // receipts, on receipts that reference an order, and when no line is checked.
            BodyBulkEditAction = () =>
            {
                if (M2_101.Text == "已审核")
                {
                    using (Messages message = new Messages("单据已审核", true, true))
                    {
                        message.ShowDialog(this);
                    }
                    SetView();
                    return;
                }
                if (!string.IsNullOrEmpty(txtDHDH.Value))
                {
                    using (Messages message = new Messages("引用订单不允许增加商品", true, true))
                    {
                        message.ShowDialog(this);
                    }
                    return;
                }
                // The checked ids are compared with each line's xh text, so they only match while
                // xh still holds the 1-based numbering BindData writes.
                var checkList = M2_4.GetSelectIds();
                if (checkList.Count == 0)
                {
                    using (Messages message = new Messages("请选择修改行", true, true))
                    {
                        message.ShowDialog(this);
                    }
                    SetView();
                    return;
                }

                // The modify dialog returns a pair: Item1 names the field (sl, dj, zk or bz) and
                // Item2 carries the typed text. Any other field name leaves the lines unchanged.
                using (var modify = AutoFac.Resolve<FrmModify>())
                {
                    modify.ReturnResult += (res) =>
                    {
                        foreach (var item in checkList)
                        {
                            var shopsp = _querys.FirstOrDefault(t => t.xh == item.ToString());
                            if (res.Item1 == "sl")
                            {
                                // An empty entry counts as zero. For example, entering "" for
                                // quantity sets sl to 0, and entering "3.456" is rounded to
                                // Global.sl_digit places.
                                shopsp.sl = Convert.ToDecimal(res.Item2 == "" ? "0" : res.Item2).Digit(Global.sl_digit);
                            }
                            else if (res.Item1 == "dj")
                            {
                                shopsp.dj = Convert.ToDecimal(res.Item2 == "" ? "0" : res.Item2).Digit(Global.dj_digit);
                            }
                            else if (res.Item1 == "zk")
                            {
                                // A zero discount entered here does not stay zero: the BindData
                                // call below turns any zk of 0 back into 1.
                                shopsp.zk = Convert.ToDecimal(res.Item2 == "" ? "0" : res.Item2).Digit(Global.zk_digit);
                            }
                            else if (res.Item1 == "bz")
                            {
                                shopsp.bz = res.Item2;
                            }
                        }

                        // Rebinding recomputes je, je_zk and the totals for every changed line and
                        // pushes the new header total into txtZJE.
                        BindData(true);
                    };
                    modify.ShowDialog(this);
                }
                SetEdit();
            };

            #endregion

            #region 获取完整表头信息

            // Loads a receipt into the editor from either a left-grid row (using its bound
            // Td_CgHead) or a Td_CgHead passed directly. Any other object, or a row without a
            // header, is ignored.
            GetHeaderInfo = (obj) =>
            {
                Td_CgHead model = null;
                if (obj is DataGridViewRow dataGridViewRow)
                {
                    if (dataGridViewRow.DataBoundItem is Td_CgHead model2)
                    {
                        model = model2;
                    }
                }
                else
                {
                    if (obj is Td_CgHead model3)
                    {
                        model = model3;
                    }
                }

                if (model == null)
                {
                    return;
                }

                // The order matters. Header controls are set first, then the line load starts (it
                // continues asynchronously), and then the panel is locked and the approval label
                // and icon are set.
                SetHeadData(model);
                LoadBodyData(model);
                UiOperShow(model);

                HeadMenu.btnPrint.Visible = true;
            };

            #endregion

            #region 扫码后，表格赋值

            // Fills grid row index in place from a picked product when the receipt has no matching
            // line yet. When a match exists, it only moves the caret to that line.
            SelectTable = (model, index) =>
            {
                M2_4.dgv.EndEdit();

                // A line matches only when the barcode, a non-empty code bm and the product id all
                // equal the picked product. A product with an empty bm therefore never matches,
                // and always takes the new-line path.
                var shopsp = _querys.FirstOrDefault(t => t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm) && t.bm == model.bm && t.id == model.id);
                if (shopsp == null)
                {
                    //默认增加数量
                    var defaultSl = pubSyncServBLL.GetParmValue("bill_defaultsl");
                    // Default quantity comes from the bill_defaultsl parameter. When that
                    // parameter is absent the quantity is 1, so a first scan records one unit.
                    defaultSl = defaultSl == null ? "1" : defaultSl;

                    M2_4.dgv.Rows[index].Cells["barcode"].Value = model.barcode;
                    M2_4.dgv.Rows[index].Cells["bm"].Value = model.bm;
                    M2_4.dgv.Rows[index].Cells["mc"].Value = model.mc;
                    M2_4.dgv.Rows[index].Cells["dw"].Value = model.dw;
                    M2_4.dgv.Rows[index].Cells["sl"].Value = decimal.Parse(defaultSl).Digit(Global.sl_digit);
                    // The purchase price dj_jh is the starting unit price. The supplier quote
                    // lookup below may replace it later.
                    M2_4.dgv.Rows[index].Cells["dj"].Value = model.dj_jh.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["zk"].Value = decimal.Parse("1").Digit(Global.zk_digit);

                    if (GetGysSpDJ_Flag)
                    {
                        // The quote lookup runs in the background and writes into row index when
                        // it finishes. If the rows have shifted by then, the values land on
                        // whatever row holds that index.
                        this.DoWorkAsync((res) =>
                        {
                            return GetGysSpBJ(model.id_sp, this.txtGYS.Tag.ToString());
                        }, (res) =>
                        {
                            if (res.Success)
                            {
                                var ls = res.Data as List<Tb_GysBjDto>;
                                if (ls != null && ls != null && ls.Count > 0)
                                {
                                    // When the supplier has several quotes for the product, the
                                    // last one in the returned list supplies the price and
                                    // discount.
                                    var BJ_Modle = ls.LastOrDefault();
                                    M2_4.dgv.Rows[index].Cells["dj"].Value = BJ_Modle.dj_jh.Digit(Global.dj_digit);
                                    M2_4.dgv.Rows[index].Cells["zk"].Value = BJ_Modle.zk.Digit(Global.zk_digit);
                                }
                            }
                        }, true);
                    }

                    // The four reference prices (retail, wholesale, purchase, delivery) are copied
                    // onto the line so printing and the price check in SaveValid can compare
                    // against them.
                    M2_4.dgv.Rows[index].Cells["dj_ls"].Value = model.dj_ls.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_pf"].Value = model.dj_pf.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_jh"].Value = model.dj_jh.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_ps"].Value = model.dj_ps.Digit(Global.dj_digit);

                    M2_4.dgv.Rows[index].Cells["gg"].Value = model.gg;
                    M2_4.dgv.Rows[index].Cells["yxq"].Value = model.yxq;
                    M2_4.dgv.Rows[index].Cells["scrq"].Value = model.scrq;
                    // The sort position is the grid row index the product was placed at.
                    M2_4.dgv.Rows[index].Cells["sort_id"].Value = Convert.ToInt32(index);
                    M2_4.dgv.Rows[index].Cells["bz"].Value = model.bz;
                    M2_4.dgv.Rows[index].Cells["zhl"].Value = model.zhl;
                    M2_4.dgv.Rows[index].Cells["id_sp"].Value = model.id_sp;
                    M2_4.dgv.Rows[index].Cells["id_shopsp"].Value = model.id;                   
                    M2_4.dgv.Rows[index].Cells["id_kcsp"].Value = model.id_kcsp;
                    M2_4.dgv.Rows[index].Cells["id"].Value = model.id;
                    // Holds the parsed stock quantity. It stays 0 when the stock text cannot be
                    // parsed, because TryParse writes 0 on failure.
                    decimal _sl_kc = 0;

                    // Current stock is fetched per product in the background. A failure shows the
                    // server's first message or a generic one, and a success writes the quantity
                    // into row index.
                    this.DoWorkAsync((res) =>
                    {

                        return GetSpKc(model.id_sp);
                    }, (res) =>
                    {
                        if (!res.Success)
                        {
                            using (Messages message = new Messages(res.Message.FirstOrDefault() ?? "获取库存失败", true, true))
                            {
                                message?.ShowDialog();
                            }
                        }
                        else
                        {
                            decimal.TryParse(res.Data?.ToString() ?? "", out _sl_kc);
                            M2_4.dgv.Rows[index].Cells["sl_kc"].Value = _sl_kc.Digit(Global.sl_digit);
                        }
                    }, true);
                }

                // A view-mode bind, then RefreshEdit, then an edit-mode bind: the typed cells are
                // pushed into the data, recomputed, and then shown as editable again.
                BindData(false);
                M2_4.dgv.RefreshEdit();
                BindData(true);
                var dataGridView = M2_4.dgv;
                // A new line keeps the caret on row index. An existing line is reached through its
                // xh: for example, xh "3" is grid row 2, because xh counts from 1.
                if (shopsp == null)
                {
                    dataGridView.FirstDisplayedScrollingRowIndex = index;
                    dataGridView.CurrentCell = dataGridView.Rows[index].Cells["barcode"];
                }
                else
                {
                    dataGridView.FirstDisplayedScrollingRowIndex = Int32.Parse(shopsp.xh) - 1;
                    dataGridView.CurrentCell = dataGridView.Rows[Int32.Parse(shopsp.xh) - 1].Cells["barcode"];
                }
                M2_4.dgv.Focus();
                // Moves the caret to a visible column, so the next keystroke lands in an editable
                // cell rather than a hidden one.
                JumpToVisibleColumn(dataGridView, 1, null);
                // Closes the product lookup window once a product has been placed.
                if (frmItem != null)
                {
                    frmItem.Dispose();
                }
            };

            #endregion

            #region 回车扫码，表格赋值

            // Adds a picked or scanned product as a new line inserted at index. When the product
            // is already on the receipt, it adds one to that line's quantity instead, but only
            // during a scan.
            SelectShopSpAction = (model, index) =>
            {
                M2_4.dgv.EndEdit();

                // 如果已存在,只增加数量
                var shopsp = _querys.FirstOrDefault(t => t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm) && t.bm == model.bm && t.id == model.id);
                // The same barcode, code and id match as in SelectTable decides between inserting
                // a new line and bumping an existing one.
                if (shopsp == null)
                {
                    //默认增加数量
                    var defaultSl = pubSyncServBLL.GetParmValue("bill_defaultsl");
                    defaultSl = defaultSl == null ? "1" : defaultSl;

                    //第一次扫码，插入新行
                    decimal _sl_kc = 0;
                    // The new line starts with the default quantity, the purchase price as unit
                    // price and a discount of 1. With defaults, for example, 1 × 8.50 × 1 gives an
                    // amount of 8.50 on the next bind.
                    Td_CgBody ObjBody = new Td_CgBody
                    {
                        barcode = model.barcode,
                        bm = model.bm,
                        mc = model.mc,
                        dw = model.dw,
                        sl = decimal.Parse(defaultSl).Digit(Global.sl_digit),
                        dj = model.dj_jh.Digit(Global.dj_digit),
                        zk = decimal.Parse("1").Digit(Global.zk_digit)
                    };
                    // The supplier quote and stock callbacks update ObjBody after it has been
                    // inserted, the quote together with the line amount. Their values appear in
                    // the grid on the next bind or refresh, not immediately.
                    if(GetGysSpDJ_Flag)
                    {
                        this.DoWorkAsync((res) =>
                        {
                            return GetGysSpBJ(model.id_sp, this.txtGYS.Tag.ToString());
                        }, (res) =>
                        {
                            if (res.Success)
                            {
                                var ls = res.Data as List<Tb_GysBjDto>;
                                if (ls != null && ls != null && ls.Count > 0)
                                {
                                    var BJ_Modle = ls.LastOrDefault();
                                    ObjBody.dj = BJ_Modle.dj_jh.Digit(Global.dj_digit);
                                    ObjBody.zk = BJ_Modle.zk.Digit(Global.zk_digit);
                                    // The quote callback recomputes the amount itself: for
                                    // example, a quoted dj 10.00, an sl of 2 and a zk of 0.95 give
                                    // je 19.00 and je_zk 9.50 after rounding.
                                    ObjBody.je = (ObjBody.dj * ObjBody.sl * ObjBody.zk).Digit(Global.je_digit).Value;
                                    ObjBody.je_zk = (ObjBody.zk * ObjBody.dj)?.Digit(Global.je_digit);
                                }
                            }
                        }, true);
                    }
                    ObjBody.dj_ls = model.dj_ls.Digit(Global.dj_digit);
                    ObjBody.dj_pf = model.dj_pf.Digit(Global.dj_digit);
                    ObjBody.dj_jh = model.dj_jh.Digit(Global.dj_digit);
                    ObjBody.dj_ps = model.dj_ps.Digit(Global.dj_digit);

                    ObjBody.gg = model.gg;
                    ObjBody.yxq = model.yxq;
                    ObjBody.scrq = model.scrq;
                    // Records the grid index the product was inserted at as its sort position.
                    ObjBody.sort_id = Convert.ToInt32(index);
                    ObjBody.bz = model.bz;
                    ObjBody.zhl = model.zhl;
                    ObjBody.id_sp = model.id_sp;
                    ObjBody.id_shopsp = model.id;
                    ObjBody.id_kcsp = model.id_kcsp;
                    ObjBody.id = model.id;

                    this.DoWorkAsync((res) =>
                    {

                        return GetSpKc(model.id_sp);
                    }, (res) =>
                    {
                        if (!res.Success)
                        {
                            using (Messages message = new Messages(res.Message.FirstOrDefault() ?? "获取库存失败", true, true))
                            {
                                message?.ShowDialog();
                            }
                        }
                        else
                        {
                            decimal.TryParse(res.Data?.ToString() ?? "", out _sl_kc);
                            ObjBody.sl_kc = _sl_kc.Digit(Global.sl_digit);
                        }
                    }, true);

                    // Inserting at index rather than appending places the line where the caret
                    // was. BindData then renumbers xh to match the new order.
                    _querys.Insert(index, ObjBody);
                }
                else
                {
                    // isslAdd_Flag is raised only around the base scan handler, so picking the
                    // same product from the item list does not change the quantity, while scanning
                    // it again adds exactly one.
                    if (isslAdd_Flag)
                    {
                        shopsp.sl++;
                    }
                }

                // The same view-bind, refresh, edit-bind sequence as in SelectTable, so the
                // inserted or bumped line shows its recomputed amount.
                BindData(false);
                M2_4.dgv.RefreshEdit();
                BindData(true);
                var dataGridView = M2_4.dgv;
                // After the insert, the caret always goes to the end of the grid (the row before
                // the last with IncludeSubFeild_Flag), ready for the next product.
                if (IncludeSubFeild_Flag)
                {
                    dataGridView.FirstDisplayedScrollingRowIndex = dataGridView.Rows.Count - 2;
                    dataGridView.CurrentCell = M2_4.dgv.Rows[dataGridView.Rows.Count - 2].Cells["barcode"];
                }
                else
                {
                    dataGridView.FirstDisplayedScrollingRowIndex = dataGridView.Rows.Count - 1;
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells["barcode"];
                }
                // Disposes the product lookup window after placing the product.
                if (frmItem != null)
                {
                    frmItem.Dispose();
                }
            };

            #endregion

            #region 隐藏明细 UI

            // Fixed header layout: the title bar sits at the top and the header panel sits 36
            // pixels below it. The panel is sized to end 10 pixels under the remark box, and the
            // inner flow panel takes the same height.
            UiChange = () =>
            {
                M2_1.Location = new Point(0, 0);
                M2_2.Location = new Point(0, 36);

                //设置高度
                M2_2.Height = txtBZ.Top + txtBZ.Height + 10;

                M2_2.Height = txtBZ.Top + txtBZ.Height + 10;
                M2_2_2.Height = M2_2.Height;
            };

            #endregion
        }

        #endregion

        #region //接口事件

        /// <summary>
        /// 获取表头数据
        /// </summary>
        private Td_CgHead GetHeadData()
        {
            // Reads the header controls into a Td_CgHead. A control Tag that is null becomes an
            // empty id, and the date is formatted with the date box's own format string.
            Td_CgHead model = new Td_CgHead()
            {
                dh = txtDH.Value,
                id = txtDH.Tag == null ? "" : txtDH.Tag.ToString(),
                rq = txtRQ.Value.ToString(txtRQ.Format),
                id_jbr = txtJBR.Tag == null ? "" : txtJBR.Tag.ToString(),
                mc_jbr = txtJBR.Value ?? "",
                id_shop = txtDHMD.Tag == null ? "" : txtDHMD.Tag.ToString(),
                mc_shop = txtDHMD.Value ?? "",
                id_gys = txtGYS.Tag == null ? "" : txtGYS.Tag.ToString(),
                mc_gys = txtGYS.Value,
                bz = txtBZ.Value,
                dh_origin = txtDHDH.Value,
                je_mxtotal = txtZJE.Value.Digit(Global.je_digit),
                je_sf = txtSFJE.Value.Digit(Global.je_digit),
            };
            return model;
        }

        /// <summary>
        /// 设置表头数据
        /// </summary>
        /// <param name="model"></param>
        private void SetHeadData(Td_CgHead model)
        {
            // Writes a header into the controls. A null header is replaced by an empty one, so
            // every control is reset instead of throwing.
            if (model == null)
            {
                model = new Td_CgHead();
            }
            // The date is converted from the header's stored text. Both this method and
            // GetHeadData use txtRQ.Format, so the text round-trips through the control.
            txtRQ.Value = Convert.ToDateTime(model.rq);//开单日期
            txtDH.Value = model.dh;//单号
            // A header without an id leaves an empty Tag on the number box. The save path uses
            // this Tag as the receipt id when modifying.
            txtDH.Tag = model.id == null ? "" : model.id.ToString(); //ID

            txtJBR.Value = model.mc_jbr;//经办人
            txtJBR.Tag = model.id_jbr;//经办人ID

            txtGYS.Value = model.mc_gys;//供应商
            txtGYS.Tag = model.id_gys;//供应商ID

            txtDHMD.Tag = model.id_shop;
            txtDHMD.Value = model.mc_shop;

            txtBZ.Value = model.bz;//备注            
            txtDHDH.Value = model.dh_origin;

            // The digit count is set before the values, so both amount boxes round to
            // Global.je_digit places rather than the designer default of 2.
            txtZJE.Digit = Global.je_digit;
            txtSFJE.Digit = Global.je_digit;
            txtZJE.Value = model.je_mxtotal.Digit(Global.je_digit);
            txtSFJE.Value = model.je_sf.Digit(Global.je_digit);


            txtZJE.Value = txtZJE.Value.Digit(Global.je_digit);
            txtSFJE.Value = txtSFJE.Value.Digit(Global.je_digit);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private async void LoadBodyData(Td_CgHead model)
        {
            //panel2遮罩
            MaskPanel mask = new MaskPanel(M1.Panel2, 30, true, "加载明细...");
            // Loads the saved lines of a receipt off the UI thread while a mask covers the detail
            // panel. The id parameter may be null when no header was given.
            Hashtable ht = new Hashtable();
            BaseResult result = await Task.Run(() =>
            {
                ht.Add("id", model?.id);
                return Td_CgBLL.GetBody(ht);
            });

            // Lines are cleared before the result is checked, so a failed or empty load leaves the
            // receipt with no lines rather than the previous receipt's lines.
            _querys.Clear();
            if (result.Success)
            {
                var bodyDatas = result.Data as List<Td_CgBody>;
                if (bodyDatas != null)
                {
                    // The returned list replaces _querys as a whole, so later edits act on the
                    // loaded objects themselves.
                    _querys = bodyDatas;
                }
            }

            // A view-mode bind renumbers the loaded lines, computes their amounts and totals, and
            // updates the header total.
            BindData();
            M2_4.dgv.RefreshEdit();
            mask.Dispose();
        }

        /// <summary>
        /// 采购订单转为收货
        /// </summary>
        /// <param name="model"></param>
        private void SetOrderHeadData(Td_CgHead model)
        {
            // Copies a purchase order's header into the controls for a receipt that references it.
            // The date and receipt number are left unchanged, but the order's id goes into the
            // number box Tag.
            if (model == null)
            {
                model = new Td_CgHead();
            }

            txtDH.Tag = model.id == null ? "" : model.id.ToString(); //ID
            txtJBR.Value = model.mc_jbr;//经办人
            txtJBR.Tag = model.id_jbr;//经办人ID
            txtGYS.Value = model.mc_gys;//供应商
            txtGYS.Tag = model.id_gys;//供应商ID
            txtDHMD.Tag = model.id_shop;//门店
            txtDHMD.Value = model.mc_shop;
            txtBZ.Value = model.bz;//备注
            txtDHDH.Value = model.dh_origin;//订货单号
            txtZJE.Value = model.je_mxtotal.Digit(Global.je_digit);//合计金额
        }

        /// <summary>
        /// 加载采购订单数据
        /// </summary>
        private async void LoadOrderBodyData(Td_CgHead model)
        {
            //panel2遮罩
            MaskPanel mask = new MaskPanel(this, 30, true, "加载明细...");
            Hashtable ht = new Hashtable();
            // Fetches the order's lines in the background, then maps each line onto a receipt
            // line.
            BaseResult result = await Task.Run(() =>
            {
                ht.Add("id", model?.id);
                return Td_CgBLL.GetOrderBody(ht);
            });
            mask.Dispose();
            _querys.Clear();
            if (result.Success && result.Data != null)
            {
                // The result data is JSON text holding an order model whose body holds the order
                // lines.
                var orderDatas = JalriMex.ERP.Utility.JsonConvert.DeserializeObject<Td_jh_dd_model>(result.Data.ToString()).body;
                List<Td_CgBody> bodyDatas = new List<Td_CgBody>();
                // The counter i stays 0, so every mapped line starts with xh "0". The BindData
                // call below renumbers them 1, 2, 3 and so on.
                int i = 0;
                foreach (var item in orderDatas)
                {
                    // A mapped line counts as a gift when its price is zero or below and it has a
                    // code. Its je_zk is discount × price: for example, a zk of 0.9 and a dj of 20
                    // give 18.00.
                    bodyDatas.Add(new Td_CgBody()
                    {
                        xh = i.ToString(),
                        flag_zs = item.dj <= 0 && !string.IsNullOrEmpty(item.bm),
                        barcode = item.barcode,//条码
                        bm = item.bm,//编码
                        mc = item.shopsp_name,//名称
                        dw = item.dw,//单位
                        sl = item.sl,//数量
                        dj = item.dj,//单价
                        je = item.je,//金额
                        zk = item.zk,//折扣
                        je_zk = (item.zk * item.dj).Digit(Global.je_digit),//折扣后金额
                        sl_kc = item.sl_kc,//库存数量
                        dj_ls = item.dj_ls,//零售单价
                        dj_pf = item.dj_pf,//批发单价
                        dj_jh = item.dj_jh,//进货单价
                        dj_ps = item.dj_ps,//配送单价
                        gg = item.gg,//规格
                        yxq = item.yxq,//有效期
                        sort_id = item.sort_id,//排序
                        bz = item.bz, //明细备注
                        id_sp = item.id_sp,//商品ID
                        id_kcsp = item.id_kcsp,//库存商品ID
                        id_shopsp = item.id_shopsp, //门店商品ID
                        sl_total = item.sl_total,//总数
                        zhl = item.zhl//转换率
                    });
                }
                // The mapped order lines replace the receipt's lines entirely. An unsuccessful
                // load leaves the list empty.
                _querys = bodyDatas;
            }
            BindData();
            M2_4.dgv.RefreshEdit();

            // The status label follows the order's approval flag. The caller resets that flag to 0
            // first, so a referenced order shows "未审核" (not approved).
            M2_101.Text = model?.flag_sh == (int)ENEnableFlag.Enabled ? "已审核" : "未审核";
        }

        /// <summary>
        /// 表头信息操作按钮显示
        /// </summary>
        /// <param name="model"></param>
        private void UiOperShow(Td_CgHead model)
        {
            //面板锁定，无法编辑
            SetView();
            // Locks the panel and shows the approval state: an enabled flag shows "已审核" with the
            // approved icon, and anything else, including a null header, shows "未审核" with the
            // sheet icon.
            M2_101.Text = model?.flag_sh == (int)ENEnableFlag.Enabled ? "已审核" : "未审核";
            M2_101.Image = model?.flag_sh == (int)ENEnableFlag.Enabled ? Resources.statusBill : Resources.sheetStatus;
        }

        #endregion

        #region//-----------------------------------------------------------表头Textbox

        private void InitTextJbUserInfo()
        {
            // Sets up the handler drop-down: the menu is as wide as the box, returns the id and
            // name columns, filters on name and zjm, and hides the contact columns from the user
            // table.
            this.txtJBR.DropDownMenu.Width = this.txtJBR.Width;
            this.txtJBR.DropDownMenu.MenuWidth = this.txtJBR.Width;
            this.txtJBR.Dgv.AllowUserToResizeRows = false;
            txtJBR.DropDownMenu.CallBackColumns = "id,名称";
            txtJBR.DropDownMenu.KeyWordsFilter = "名称,zjm";
            // The user table is loaded once here. It is reloaded only when the drop-down raises
            // its update event.
            var dt = GetUserInfoTable();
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
            txtJBR.DropDown.Height = this.headJBR.Dgv.Height;
            txtJBR.DropDownMenu.Need_flag = true;

            // Enter in the handler menu moves focus to the paid-amount box and sends Tab, so
            // keyboard entry continues past it.
            this.txtJBR.DropDownMenu.NextTodoAction = new Func<KeyEventArgs, string>(k =>
            {
                this.txtSFJE.txtText.Focus();
                SendKeys.SendWait("{Tab}");
                return "";
            });
            // Opening the search closes any other open drop-down first and pre-filters the menu
            // with the text already typed.
            this.txtJBR.SearchClick += (e, v) => { CloseOtherDropDown(); txtJBR.DropDownMenu.OpenMenu(this.txtJBR.Value); txtJBR.Focus(); };


            // Choosing a handler stores its name as the text and its id in Tag. The id is the
            // value sent on save as id_jbr.
            this.txtJBR.DropDown.SelectChanged += (data) => { this.txtJBR.Value = data.Text; txtJBR.Tag = data.Id; txtJBR.DropDownMenu.Menu.Close(); this.txtBZ.Focus(); };
            this.txtJBR.CloseOtherDropDown = () => { CloseOtherDropDown(); };
            this.txtJBR.DropDownMenu.CloseOtherEvent += () => { CloseOtherDropDown(); };

            //刷新当前下拉框
            this.txtJBR.DropDown.UpdateEvent += () =>
            {
                //绑定已有的
                var dt = GetUserInfoTable();
                // Setting DataSource to null before the new table forces the grid to rebuild its
                // columns. The hidden columns and widths are then set again, because the rebuild
                // resets them.
                txtJBR.Dgv.DataSource = null;
                txtJBR.Dgv.DataSource = dt;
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
        }

        private void InitTextShShopInfo()
        {
            // Sets up the receiving-store drop-down with a fixed width of 650 and the id column
            // hidden. Init hides and disables this box afterwards, so the store mostly comes from
            // the login or a referenced order.
            this.txtDHMD.DropDownMenu.Width = 650;
            this.txtDHMD.DropDownMenu.MenuWidth = 650;
            this.txtDHMD.Dgv.AllowUserToResizeRows = false;
            txtDHMD.DropDownMenu.CallBackColumns = "id,名称";
            txtDHMD.DropDownMenu.KeyWordsFilter = "名称,zjm";
            var dt = GetShopInfoTable();
            txtDHMD.Dgv.DataSource = dt;
            txtDHMD.Dgv.Columns[0].Visible = false;
            txtDHMD.Dgv.Columns["zjm"].Visible = false;
            txtDHMD.Dgv.Dock = DockStyle.Fill;
            txtDHMD.DropDownMenu.RowFilterVisible = true;
            txtDHMD.DropDown.btnAdd.Width = 48;
            txtDHMD.DropDown.btnRefresh.Visible = false;
            txtDHMD.DropDown.btnRefresh.Width = 48;
            txtDHMD.DropDown.panelBottom.Visible = false;
            txtDHMD.DropDown.tbLayout.RowCount = 1;
            txtDHMD.DropDown.Height = this.headJBR.Dgv.Height;
            txtDHMD.DropDownMenu.Need_flag = true;

            // Enter in the store menu just moves on with a Tab key press.
            this.txtDHMD.DropDownMenu.NextTodoAction = new Func<KeyEventArgs, string>(k =>
            {
                SendKeys.SendWait("{Tab}");
                return "";
            });
            this.txtDHMD.SearchClick += (e, v) => { CloseOtherDropDown(); txtDHMD.DropDownMenu.OpenMenu(this.txtDHMD.Value); txtDHMD.Focus(); };


            // Choosing a store stores its name and id and moves focus to the remark box.
            this.txtDHMD.DropDown.SelectChanged += (data) => { this.txtDHMD.Value = data.Text; txtDHMD.Tag = data.Id; txtDHMD.DropDownMenu.Menu.Close(); this.txtBZ.Focus(); };
            this.txtDHMD.CloseOtherDropDown = () => { CloseOtherDropDown(); };
            this.txtDHMD.DropDownMenu.CloseOtherEvent += () => { CloseOtherDropDown(); };


            //刷新当前下拉框
            this.txtDHMD.DropDown.UpdateEvent += () =>
            {
                //绑定已有的
                var dt = GetShopInfoTable();
                txtDHMD.Dgv.DataSource = null;
                txtDHMD.Dgv.DataSource = dt;
                txtDHMD.Dgv.Columns[0].Visible = false;
                // After a refresh, columns are hidden by position (first and third) rather than by
                // name.
                txtDHMD.Dgv.Columns[2].Visible = false;
                txtDHMD.Dgv.ColumnHeadersVisible = false;
                txtDHMD.DropDownMenu.RowFilterVisible = true;
                txtDHMD.DropDown.btnAdd.Width = 48;
                txtDHMD.DropDown.btnRefresh.Width = 48;
            };
        }

        private void InitTextGysInfo()
        {
            // Sets up the supplier drop-down. The supplier chosen here drives quote lookups, the
            // supplier product check on save and the rule that products can only be added once a
            // supplier is set.
            this.txtGYS.DropDownMenu.Width = 650;
            this.txtGYS.DropDownMenu.MenuWidth = 650;
            this.txtGYS.Dgv.AllowUserToResizeRows = false;
            txtGYS.DropDownMenu.CallBackColumns = "Id,名称";
            txtGYS.DropDownMenu.KeyWordsFilter = "名称,zjm";
            var dt = GetGysInfoTable();
            txtGYS.Dgv.DataSource = dt;
            txtGYS.Dgv.Columns[0].Visible = false;
            txtGYS.Dgv.Columns["zjm"].Visible = false;
            txtGYS.Dgv.Dock = DockStyle.Fill;
            txtGYS.DropDownMenu.RowFilterVisible = true;
            txtGYS.DropDown.btnAdd.Width = 48;
            txtGYS.DropDown.btnRefresh.Visible = false;
            txtGYS.DropDown.btnRefresh.Width = 48;
            txtGYS.DropDown.panelBottom.Visible = false;
            txtGYS.DropDown.tbLayout.RowCount = 1;
            txtGYS.DropDown.Height = this.headGYS.Dgv.Height;
            txtGYS.DropDownMenu.Need_flag = true;

            // Enter in the supplier menu moves the caret to the barcode cell of the first detail
            // row, when the grid has rows.
            this.txtGYS.DropDownMenu.NextTodoAction = new Func<KeyEventArgs, string>(k =>
            {
                var dataGridView = M2_4.dgv;
                if (dataGridView.Rows.Count > 0)
                {
                    dataGridView.FirstDisplayedScrollingRowIndex = 0;
                    dataGridView.CurrentCell = dataGridView.Rows[0].Cells["barcode"];
                }
                return "";
            });
            this.txtGYS.SearchClick += (e, v) => { CloseOtherDropDown(); txtGYS.DropDownMenu.OpenMenu(this.txtGYS.Value); txtGYS.Focus(); };


            // Choosing a supplier stores its name and id, closes the menu, enables Enter
            // navigation and starts product entry at the first row's barcode cell.
            this.txtGYS.DropDown.SelectChanged += (data) =>
            {
                this.txtGYS.Value = data.Text;
                txtGYS.Tag = data.Id;
                txtGYS.DropDownMenu.Menu.Close();
                EnterJumupEnable = true;
                var dataGridView = M2_4.dgv;
                if (dataGridView.Rows.Count > 0)
                {
                    dataGridView.Focus();
                    dataGridView.FirstDisplayedScrollingRowIndex = 0;
                    dataGridView.CurrentCell = dataGridView.Rows[0].Cells["barcode"];
                }
            };
            this.txtGYS.CloseOtherDropDown = () => { CloseOtherDropDown(); };
            this.txtGYS.DropDownMenu.CloseOtherEvent += () => { CloseOtherDropDown(); };


            //刷新当前下拉框
            this.txtGYS.DropDown.UpdateEvent += () =>
            {
                //绑定已有的
                var dt = GetGysInfoTable();
                txtGYS.Dgv.DataSource = null;
                txtGYS.Dgv.DataSource = dt;
                txtGYS.Dgv.Columns[0].Visible = false;
                txtGYS.Dgv.Columns[2].Visible = false;
                txtGYS.Dgv.ColumnHeadersVisible = false;
                txtGYS.DropDownMenu.RowFilterVisible = true;
                txtGYS.DropDown.btnAdd.Width = 48;
                txtGYS.DropDown.btnRefresh.Width = 48;
            };
        }

        #endregion

        #region //-----------------------------------界面初始化

        /// <summary>
        /// 界面加载
        /// </summary>
        public override void Init()
        {
            //初始化明细列表
            M1_4.Fill<Td_CgHead>(new List<Td_CgHead>());
            // Prepares the form when it opens: both grids get empty typed lists so their columns
            // exist, then the layout, buttons, drop-downs and query dates are set up.
            M2_4.Fill<Td_CgBody>(new List<Td_CgBody>());

            M1_4.Fill<Td_CgHead>(new List<Td_CgHead>());
            M2_4.Fill<Td_CgBody>(new List<Td_CgBody>());

            // A fixed header height of 151. The flow panel below is matched to it, so the header
            // fields and the detail grid do not overlap.
            M2_2.Height = 151;

            M1_1.Text = "采购收货列表";
            M2_1.Text = "采购收货";

            M2_1.Location = new Point(0, 0);
            M2_2.Location = new Point(0, 36);
            M2_2_2.Height = M2_2.Height;

            // The receipt date cannot be edited. New receipts take the current time from ReSet,
            // and loaded ones show their stored date.
            txtRQ.Enabled = false;

            //消除datagridview屏闪
            DataGirdViewExtentsion.DoubleBufferedDataGirdView(M2_4.dgv, true);

            //按钮
            HeadMenu.btnInvalid.Visible = false;
            // Buttons for delete, return, settings and refresh are hidden on this form. Voiding is
            // hidden by the line above.
            HeadMenu.btnDelete.Visible = false;
            HeadMenu.btnreturn.Visible = false;
            HeadMenu.btnSetting.Visible = false;
            HeadMenu.lblLine2.Visible = false;
            HeadMenu.btnrefresh.Visible = false;

            // Applies the header layout before the drop-downs are configured.
            UiChange?.Invoke();
            InitTextJbUserInfo();
            InitTextShShopInfo();
            InitTextGysInfo();

            // The store field is hidden and disabled, and the order-number box only accepts a
            // value through its button, which opens the order picker.
            headDHMD.Visible = false;
            txtDHMD.Enabled = false;
            txtDHDH.txtText.Enabled = false;
            SetQueryDateInitVaue();

            // The isxs_productiondate parameter decides the detail grid's column list. A value of
            // "0" passes the expiry and production date columns, and any other value passes null.
            if (pubSyncServBLL.GetParmValue("isxs_productiondate") == "0")
            {
                M2_4.ColNameVisibleList = new[] { "yxq", "scrq" };
            }
            else
            {
                M2_4.ColNameVisibleList = null;
            }

            //解决装载表格数据时,光标闪烁问题
            SendKeys.Flush();

            //表头单号Textbox选中数据
            headDH.Select(0, headDH.Value.Length);
            // Focus starts in the number search box with its text selected, so typing replaces the
            // previous search.
            headDH.Focus();
        }

        #endregion

        #region //-----------------------------------左侧列表事件

        /// <summary>
        /// 表格行选中数据绑定
        /// </summary>
        /// <param name="obj"></param>
        protected override void M1_4_SelectRow(object obj)
        {
            // Runs when a receipt is chosen in the left list. Unsaved work is offered for saving
            // before the chosen receipt replaces it.
            base.M1_4_SelectRow(obj);

            //修改时，如果已点击新建或是表不是最新，则提示
            if (Modify_Status || OperType == FormOperType.Add.ToString())
            {
                // The prompt appears only when the editor is modified or holds a new receipt.
                // Cancel discards nothing, and the chosen receipt simply loads over it.
                using (Messages message = new Messages("是否保存数据？", false, false))
                {
                    if (message.ShowDialog(this) == DialogResult.OK)
                    {

                        //判断审核状态，如果是已审核，不允许修改
                        if (M2_101.Text == "未审核")
                        {
                            //供应商不能为空
                            if (string.IsNullOrEmpty(txtGYS.Value))
                            {
                                // Without a supplier the save cannot pass validation, so focus
                                // returns to the supplier box and the chosen receipt is not
                                // loaded.
                                txtGYS.Focus();
                                return;
                            }
                            // Only unapproved receipts are saved from here. The save itself
                            // finishes asynchronously, so the load below can start before it
                            // completes.
                            FrmSheetBase_SaveHandle();
                        }
                    }
                }
            }

            if (pubSyncServBLL.GetParmValue("isxs_productiondate") == "0")
            {
                M2_4.ColNameVisibleList = new[] { "yxq", "scrq" };
            }
            else
            {
                M2_4.ColNameVisibleList = null;
            }

            // Loads the chosen row's header and lines through the shared header delegate.
            GetHeaderInfo?.Invoke(obj);
            // Contains on the text "Add,Copy" is a substring test, so both the Add and Copy
            // operation names count as editing, and only other states lock the panel.
            if (!"Add,Copy".Contains(OperType))
            {
                SetView();
            }
        }

        /// <summary>
        /// 获取单个进货单数据
        /// </summary>
        /// <param name="param"></param>
        /// <param name="is_reflush"></param>
        /// <param name="is_selectRow"></param>
        public async override void GetSingleSheetData(SheetOperModel param, bool is_reflush = true, bool is_selectRow = true)
        {
            // Reloads one receipt by number after a save. The search runs from the receipt date on
            // the form to today, so it finds the receipt that was just saved.
            if (param == null)
            {
                return;
            }
            // Reloads one receipt by its number. A save calls it with is_reflush false and
            // is_selectRow false, so the list is re-queried and the editor stays in view mode.
            string txtKeyword1 = param.dh;
            Hashtable ht = new Hashtable();
            MaskPanel mask = new MaskPanel(this.M2_4, 30, true);
            // The start date is the earlier of the form's receipt date and now. For example, a
            // receipt dated three days ago is searched from that day through to the end of today.
            DateTime rq_b = txtRQ.Value < DateTime.Now ? txtRQ.Value : DateTime.Now;
            BaseResult result = await Task.Run(() =>
            {
                ht.Add("rq_b", rq_b.ToString("yyyy-MM-dd") + " 00:00:00");
                ht.Add("rq_e", DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
                ht.Add("keyword", txtKeyword1);
                ht.Add("flag_sh", "");
                return Td_CgBLL.GetHead(ht);
            });
            mask.Dispose();
            if (result.Success)
            {
                var headInfos = result.Data as List<Td_CgHead>;
                if (headInfos != null)
                {
                    // The exact number match is preferred. When the keyword matches only partly,
                    // the first returned header is used, and it may be null.
                    var first = headInfos.Find(t => t.dh == txtKeyword1) ?? headInfos.FirstOrDefault();
                    SetHeadData(first);
                    LoadBodyData(first);
                    UiOperShow(first);
                    //查询直接刷新
                    if (is_reflush)
                    {
                        // A full refresh goes through the base query handler. Otherwise the left
                        // list is re-queried here and either the row is selected again or the
                        // panel is locked.
                        FrmSheetBase_QueryHandle();
                    }
                    else
                    {
                        RefreshHeadData();
                        if (is_selectRow)
                        {
                            M1_4_SelectRow(first);
                        }
                        else
                        {
                            SetView();
                        }
                    }
                }
            }
        }

        #endregion

        #region //-----------------------------------表格事件

        /// <summary>
        /// 新建前检验
        /// </summary>
        /// <returns></returns>
        public override bool NewBeforeValid()
        {
            // Runs before a new receipt is started. When the editor holds an unsaved new receipt,
            // the user may save it first.
            if (!base.NewBeforeValid())
            {
                return false;
            }
            if (OperType == FormOperType.Add.ToString())
            {
                using (Messages message = new Messages("当前处于编辑状态,是否保存当前数据？", false, false))
                {
                    if (message.ShowDialog(this) == DialogResult.OK)
                    {
                        FrmSheetBase_SaveHandle();
                    }
                }
            }
            // Once the base check passes this always returns true, so answering no to the prompt
            // still starts the new receipt and drops the unsaved one.
            return true;
        }

        /// <summary>
        /// 保存按钮验证
        /// </summary>
        /// <returns></returns>
        public override bool SaveValid()
        {
            // Checks that must pass before saving, in order: not approved, has lines (for new
            // receipts), has a supplier, products belong to the supplier (optional), and the price
            // is not above retail (confirmation).
            if (M2_101.Text == "已审核")
            {
                using (Messages message = new Messages("单据已审核", true, true))
                {
                    message.ShowDialog(this);
                }
                return false;
            }

            //判断表格中是否包含数据

            if (OperType == FormOperType.Add.ToString())
            {
                // Only lines with a barcode count. A new receipt holding only blank lines is
                // refused.
                if (M2_4.dgv.DataSource is SortableBindingList<Td_CgBody> shopspList)
                {
                    if (shopspList.Where(t => !string.IsNullOrEmpty(t.barcode)).ToList().Count <= 0)
                    {
                        using (Messages message = new Messages("没有商品明细，不能保存", true))
                        {
                            message.ShowDialog(this);
                        }

                        return false;
                    }
                }
            }

            // A missing supplier closes the product lookup window if it is visible, reports the
            // problem and puts focus in the supplier box.
            if (string.IsNullOrEmpty(txtGYS.Value))
            {
                M2_4.dgv.RefreshEdit();

                if (frmItem != null)
                {
                    if (frmItem.Visible)
                    {
                        frmItem.Dispose();
                    }
                }
                using (Messages message = new Messages("请选择供应商", true))
                {
                    message.ShowDialog(this);
                    txtGYS.Focus();
                    txtGYS.DropDownMenu.Focus();
                }

                return false;
            }

            // When the jh_inputspbygys parameter is "1", every barcode line is looked up with this
            // supplier's id. The first line that returns an empty list stops the save and names
            // its row and barcode.
            if (pubSyncServBLL.GetParmValue("jh_inputspbygys") == "1")
            {
                foreach (var b in _querys)
                {
                    if (!string.IsNullOrEmpty(b.barcode))
                    {
                        // The lookups run one at a time on the UI thread, so a long receipt makes
                        // one product query per barcode line before the save continues.
                        var result = Tb_ShopspBLL.GetItemList(new Hashtable() { { "barcode", b.barcode ?? "" }, { "id_gys", txtGYS.Tag.ToString() } });
                        if (result.Success)
                        {
                            var data = result.Data as List<Tb_ShopSPList>;
                            if (data != null && data.Count <= 0)
                            {
                                using (Messages message = new Messages("第" + b.xh + "行的条码为:" + b.barcode + "不是供应商:" + txtGYS.Value?.ToString() + " 的商品", true))
                                {
                                    message.ShowDialog(this);
                                }
                                M2_4.dgv.RefreshEdit();
                                SetEdit();
                                return false;
                            }
                        }
                    }
                }
            }

            if (M2_4.dgv.DataSource is SortableBindingList<Td_CgBody> shopspList2)
            {
                //核对单价和零售价如果不一致，提示
                System.Text.StringBuilder xhs = new System.Text.StringBuilder();
                // Collects the row numbers whose purchase price exceeds the retail price. For
                // example, rows 2 and 5 produce "2,5", with the trailing comma removed before it
                // is shown.
                foreach (var item in shopspList2)
                {
                    if (item.dj > item.dj_ls)
                    {
                        xhs.Append(item.xh + ",");
                    }
                }

                if (xhs.Length > 0)
                {
                    // With such rows the save continues only if the user confirms, and the answer
                    // becomes the validation result.
                    using (Messages message = new Messages($"第{xhs.Remove(xhs.Length - 1, 1)} 行的进货价大于零售价！\r\n确认继续保存吗？", false, false))
                    {
                        return message.ShowDialog(this) == DialogResult.OK;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 初始化进货单BLLMX
        /// </summary>
        public override void ReSet(string typestr)
        {
            // Resets the editor for a new or copied receipt. The column list is chosen by the same
            // production-date parameter as in Init.
            if (pubSyncServBLL.GetParmValue("isxs_productiondate") == "0")
            { 
                M2_4.ColNameVisibleList = new[] { "yxq", "scrq" };
            }
            else
            {
                M2_4.ColNameVisibleList = null;
            }

            // A new receipt starts unapproved, dated now, with the logged-in user as handler and
            // the login store as receiving store. The amounts start at zero and the number is
            // empty until the server supplies one.
            if (typestr == FormOperType.Add.ToString())
            {
                M2_101.Text = "未审核";
                txtDH.Value = "";
                M2_101.Image = Resources.sheetStatus;
                SetHeadData(new Td_CgHead()
                {
                    rq = DateTime.Now.ToString(txtRQ.Format),
                    id_jbr = Global.LoginInfo.id_user,
                    mc_jbr = Global.LoginInfo.mc_user,
                    mc_shop = Global.LoginInfo.mc_shop,
                    id_shop = Global.LoginInfo.id_shop,
                });

                txtDH.Value = "";
                txtJBR.Value = Global.LoginInfo.mc_user;
                txtSFJE.Value = 0.00M;
                
                SetEdit();
                HeadMenu.btnPrint.Visible = false;

                // The receipt number comes from the server in the background. On failure the
                // number box stays empty and the message asks the user to try creating again.
                this.DoWorkAsync((res) =>
                {
                    return Td_CgBLL.CreateDH();
                }, (res) =>
                {
                    if (!res.Success)
                    {
                        using (Messages message = new Messages(res.Message.FirstOrDefault() ?? "生成单号失败,请尝试重新新建操作", true, false))
                        {
                            message?.ShowDialog();
                        }
                    }
                    else
                    {                       
                        txtDH.Value = res.Data.ToString();
                    }
                }, true, 0, "正在生成单号...");
                // Lines are cleared for a new receipt, and focus goes to the supplier box because
                // products cannot be added without one.
                _querys.Clear();
                txtGYS.Focus();
                txtGYS.DropDownMenu.Focus();
            }
            else if (typestr == FormOperType.Copy.ToString())
            {
                // A copy keeps the current header values and lines. Only the status, the date (set
                // to now) and the number (cleared) are reset, so the save path treats it as a new
                // receipt.
                M2_101.Text = "未审核";
                txtRQ.Value = DateTime.Now;
                M2_101.Image = Resources.sheetStatus;

                BindData(true);
                txtDH.Value = "";

                SetEdit();
                // An empty copied receipt gets one blank line, and the product lookup window is
                // closed if it opened.
                if (_querys.Count <= 0)
                {
                    BodyAddAction?.Invoke(true);
                    if (frmItem != null)
                    {
                        if (frmItem.Visible)
                        {
                            frmItem.Dispose();
                        }
                    }
                }

                HeadMenu.btnPrint.Visible = false;
            }
        }

        /// <summary>
        /// 重新绑定明细数据
        /// </summary>
        public override void BindData(bool edit = false)
        {
            // Rebuilds the detail grid from _querys: it renumbers the lines, repairs zero
            // discounts, recomputes the amounts, appends a totals row and copies the totals into
            // the header.
            int zero = 1;
            //如果折扣为0，则折扣为1
            for (int i = 0; i < _querys.Count; i++)
            {
                // Line numbers are rewritten 1..n on every bind, so xh always reflects the current
                // order after inserts and deletes.
                _querys[i].xh = (i + 1).ToString();

            }
            foreach (var p in _querys)
            {
                // A zero discount would zero the amount, so it is replaced by 1. For example, dj
                // 12, sl 3 and zk 0 give je 36, not 0.
                if (p.zk == 0)
                {
                    p.zk = zero;
                }

                // The line amount is price × quantity × discount, rounded to the amount digits.
                // For example, dj 12.50, sl 4 and zk 0.9 give je 45.00.
                p.je = (p.dj * p.sl * p.zk).Digit(Global.je_digit).Value;
                p.je_zk = (p.zk * p.dj)?.Digit(Global.je_digit);
                // The total base quantity is quantity × conversion rate. For example, 3 cases with
                // zhl 12 give sl_total 36. The print totals use this figure.
                p.sl_total = (p.sl * p.zhl)?.Digit(Global.sl_digit);
                // The gift flag is derived, not entered: a line with a code and a price of zero or
                // less is a gift. The save check therefore rejects only priced-at-zero lines
                // without a code.
                p.flag_zs = p.dj <= 0 && !string.IsNullOrEmpty(p.bm);
                p.sl_kc = p.sl_kc.Digit(Global.sl_digit);
                // A missing production date is set to 1900-01-01, so the date column always holds
                // a value.
                p.scrq = DateTime.Parse(p.scrq == null ? "1900-01-01" : p.scrq.ToString());
            }
            List<Td_CgBody> listData = _querys.ToList();
            // The totals row is added only to the copy given to the grid, never to _querys. Its
            // quantity and amount are the column sums: for example, lines of 45.00 and 19.00 give
            // je 64.00.
            var body1 = new Td_CgBody
            {
                xh = "合计",
                sl = listData.Sum(t => t.sl).Digit(Global.sl_digit),
                je = listData.Sum(t => t.je).Digit(Global.je_digit)
            };
            listData.Add(body1);
            // Marks xh, sl and je as the summed columns, then fills the grid in the requested edit
            // mode.
            M2_4.SumField = new[] { "xh", "sl", "je" };
            M2_4.Fill(listData, edit, null, null, null, null, true);
            //计算表头金额
            var headModel = GetHeadData();
            // The header total and payable amount are recomputed from the lines and written back
            // through GetHeadData and SetHeadData, so txtZJE always equals the sum of line
            // amounts.
            headModel.je_mxtotal = _querys.Sum(t=>t.je).Digit(Global.je_digit);
            headModel.je_pay = _querys.Sum(t => t.je).Digit(Global.je_digit);
            SetHeadData(headModel);
        }

        /// <summary>
        /// 明细表结束后执行
        /// </summary>
        /// <param name="obj"></param>
        public override void M2_4_CellEndEdit(object obj)
        {
            //折扣上限
            int zero = 1;

            // Runs after a detail cell is edited. It recomputes only the edited line, then patches
            // the totals row and the header instead of rebinding the whole grid.
            var row = obj as DataGridViewRow;
            var body = row.DataBoundItem as Td_CgBody;
            // The entered values are rounded to their configured digits before any amount is
            // derived from them.
            body.sl = body.sl.Digit(Global.sl_digit);
            body.dj = body.dj.Digit(Global.dj_digit);
            body.zk = body.zk.Digit(Global.zk_digit);
            body.sl_kc = body.sl_kc.Digit(Global.sl_digit);

            // The same amount formulas as BindData, applied to the edited line alone. Unlike
            // BindData, a discount of 0 is left as 0 here.
            body.je = (body.dj * body.sl * body.zk).Digit(Global.je_digit).Value;
            body.je_zk = (body.zk * body.dj)?.Digit(Global.je_digit);
            body.sl_total = (body.sl * body.zhl)?.Digit(Global.sl_digit);
            body.flag_zs = body.dj <= 0 && !string.IsNullOrEmpty(body.bm);

            // When the jh_zk_allowgtone parameter is "0" and the edited column is the discount, a
            // discount above 1 is not allowed.
            if (M2_4.dgv.CurrentCell.OwningColumn.Name == "zk" && pubSyncServBLL.GetParmValue("jh_zk_allowgtone") == "0")
            {
                if (body.zk > zero)
                {
                    using (Messages message = new Messages("明细中第" + body.xh + "行的折扣不能大于1！", true))
                    {
                        // The over-limit discount is reset to 1 and the line amount recomputed
                        // before the message is shown. The totals row and header are then
                        // refreshed below.
                        body.zk = zero;
                        body.je = (body.dj * body.sl * body.zk).Digit(Global.je_digit).Value;
                        body.je_zk = (body.zk * body.dj)?.Digit(Global.je_digit);
                        message.ShowDialog(M2_4.dgv);
                        M2_4.dgv.Refresh();
                    }
                }
            }

            // Totals come from _querys, not from the grid, so the totals row is never summed into
            // itself.
            List<Td_CgBody> listData = _querys.ToList();

            var bodyTotal = new Td_CgBody
            {
                xh = "合计",
                sl = listData.Sum(t => t.sl).Digit(Global.sl_digit),
                je = listData.Sum(t => t.je).Digit(Global.je_digit)
            };

            // The last grid row is treated as the totals row and overwritten with the new sums.
            if (M2_4.dgv.Rows.Count > 0)
            {
                M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["xh"].Value = bodyTotal.xh;
                M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["sl"].Value = bodyTotal.sl;
                M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["je"].Value = bodyTotal.je;
            }

            //计算表头金额
            var headModel = GetHeadData();
            // Unlike BindData, these header sums are not rounded before they are set. SetHeadData
            // rounds the displayed values to the amount digits.
            headModel.je_mxtotal = _querys.Sum(t => t.je);
            headModel.je_pay = _querys.Sum(t => t.je);
            SetHeadData(headModel);
            M2_4.dgv.Refresh();
        }

        /// <summary>
        /// 数据输入和录入明细前处理
        /// </summary>
        public override bool InputItemValueValid()
        {
            // Blocks product entry into the barcode column until a supplier is chosen, because
            // quote lookups and supplier product checks need the supplier id.
            var cell = M2_4.dgv.CurrentCell;
            if (cell != null)
            {
                if (cell.OwningColumn.Name == "barcode" && string.IsNullOrEmpty(txtGYS.Value))
                {
                    M2_4.dgv.RefreshEdit();
                    if (frmItem != null)
                    {
                        if (frmItem.Visible)
                        {
                            frmItem.Dispose();
                        }
                    }

                    using (Messages message = new Messages("请选择供应商", true, true))
                    {
                        message.ShowDialog(this);
                        txtGYS.Focus();
                        txtGYS.DropDownMenu.Focus();
                    }

                    // Returning false tells the caller not to accept the product input. Any other
                    // column, or no current cell, passes.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 查询
        /// </summary>
        public override async void RefreshHeadData(bool is_selectRow = false)
        {
            //修改时，如果已点击新建或是表不是最新，则提示
            if (!is_selectRow && !NewBeforeValid() && OperType == FormOperType.Add.ToString())
            {
                return;
            }

            // Runs the left-list query. Except when called to select a row, an unsaved new receipt
            // is offered for saving first through NewBeforeValid.
            string txtKeyword1 = headDH.Value;
            DateTime txtKeyword2 = headKDRQ1.Value;
            DateTime txtKeyword3 = headKDRQ2.Value;

            string txtKeyword4 = head_cbx_Status.Value.ToString();
            string more1 = headGYS.Tag?.ToString();
            string more2 = headDHMD.Tag?.ToString();
            string more3 = headJBR.Tag?.ToString();
            string more4 = headZDR.Tag?.ToString();
            Hashtable ht = new Hashtable();
            MaskPanel mask = new MaskPanel(M1_4, 30, true, "正在查询...");
            BaseResult result = await Task.Run(() =>
            {
                // The date range covers whole days, from 00:00:00 on the start date to 23:59:59 on
                // the end date. Number, supplier, store, handler and creator filters are applied
                // afterwards on the client.
                ht.Add("rq_b", txtKeyword2.ToString(headKDRQ1.Format) + " 00:00:00");
                ht.Add("rq_e", txtKeyword3.ToString(headKDRQ2.Format) + " 23:59:59");
                ht.Add("keyword", "");
                ht.Add("flag_sh", txtKeyword4);
                return Td_CgBLL.GetHead(ht);
            });
            mask.Dispose();
            if (result.Success)
            {
                if (result.Data is List<Td_CgHead> headInfos)
                {
                    if (!string.IsNullOrEmpty(txtKeyword1))
                    {
                        // The number filter is a substring match. For example, "0012" keeps every
                        // receipt whose number contains it.
                        headInfos = headInfos.Where(t => t.dh.Contains(txtKeyword1)).ToList();
                    }

                    if (!string.IsNullOrEmpty(more1))
                    {
                        headInfos = headInfos.Where(t => t.id_gys == more1).ToList();
                    }

                    if (!string.IsNullOrEmpty(more2))
                    {
                        headInfos = headInfos.Where(t => t.id_shop == more2).ToList();
                    }

                    if (!string.IsNullOrEmpty(more3))
                    {
                        headInfos = headInfos.Where(t => t.id_jbr == more3).ToList();
                    }

                    if (!string.IsNullOrEmpty(more4))
                    {
                        headInfos = headInfos.Where(t => t.id_create == more4).ToList();
                    }

                    // The filtered headers replace the left grid's contents.
                    M1_4.Fill(headInfos);
                    if (is_selectRow)
                    {
                        // With an empty number box the first listed receipt is selected. Otherwise
                        // the receipt with exactly that number is selected, and nothing is
                        // selected if it is no longer in the list.
                        string _dh = txtDH.Value.ToString();
                        if (string.IsNullOrEmpty(_dh))
                        {
                            // 选中第一条数据
                            M1_4_SelectRow(headInfos.FirstOrDefault());
                        }
                        else
                        {
                            // 选中单号相同的数据
                            var _dhModel = headInfos.Where(t => t.dh == _dh).ToList().FirstOrDefault();
                            if (_dhModel != null)
                            {
                                // The header's xh is taken as its 1-based list position. For
                                // example, xh "4" scrolls to and selects grid row 3.
                                M1_4.dgv.FirstDisplayedScrollingRowIndex = int.Parse(_dhModel.xh) - 1;
                                M1_4.dgv.CurrentCell = M1_4.dgv.Rows[int.Parse(_dhModel.xh) - 1].Cells["dh"];
                                M1_4_SelectRow(_dhModel);
                            }
                        }
                    }

                    HeadMenu.btnPrint.Visible = true;
                }
            }
        }

        #endregion

        #region //---------------------------------表格上方操作功能按钮


        /// <summary>
        /// 设置打印数据
        /// </summary>
        public override void SetPrintData()
        {
            // Builds the print rows for the current receipt. Unsaved or modified receipts are
            // refused, so what prints matches the saved copy.
            if (OperType == FormOperType.Add.ToString() || Modify_Status)
            {
                using (Messages message = new Messages("请保存数据...", true, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }

            // Header fields come from the row selected in the left list. Without a selection an
            // empty header is printed with the current lines.
            var headInfo = new Td_CgHead();
            if (M1_4.dgv.CurrentRow != null)
            {
                if (M1_4.dgv.CurrentRow is DataGridViewRow currentRow)
                {
                    if (currentRow.DataBoundItem is Td_CgHead model)
                    {
                        headInfo = model;
                    }
                }
            }

            // One print row is made per detail line, and each row repeats all the header fields,
            // so the report can group by header and list the lines.
            List<Td_Jh_1_Query_DetailModel_AR> ds = new List<Td_Jh_1_Query_DetailModel_AR>();
            foreach (var row2 in _querys)
            {
                Td_Jh_1_Query_DetailModel_AR td_Jh_1_Query_DetailModel_AR = new Td_Jh_1_Query_DetailModel_AR();
                td_Jh_1_Query_DetailModel_AR.head_gys_name = headInfo.mc_gys;
                td_Jh_1_Query_DetailModel_AR.head_gys_tel = "";
                td_Jh_1_Query_DetailModel_AR.head_dh = headInfo.dh;
                td_Jh_1_Query_DetailModel_AR.head_dh_origin = (headInfo.dh_origin ?? "").ToString();
                td_Jh_1_Query_DetailModel_AR.head_shop_name = headInfo.mc_shop;
                td_Jh_1_Query_DetailModel_AR.head_jbr_name = headInfo.mc_jbr;
                td_Jh_1_Query_DetailModel_AR.head_rq = headInfo.rq;
                td_Jh_1_Query_DetailModel_AR.head_je_sf = headInfo.je_sf.Digit(Global.je_digit).ToString();
                td_Jh_1_Query_DetailModel_AR.head_je_mxtotal = headInfo.je_mxtotal.ToString();
                // The quantity total sums sl_total (quantity × conversion rate), not sl. For
                // example, 2 cases of 12 plus 5 singles print as 29.
                td_Jh_1_Query_DetailModel_AR.head_sl_mxtotal = _querys.Sum(t => t.sl_total).ToString();
                td_Jh_1_Query_DetailModel_AR.head_bz = headInfo.bz ?? "";
                
                td_Jh_1_Query_DetailModel_AR.body_xh = row2.xh;
                td_Jh_1_Query_DetailModel_AR.body_barcode = row2.barcode;
                td_Jh_1_Query_DetailModel_AR.body_bm = row2.bm;
                td_Jh_1_Query_DetailModel_AR.body_shopsp_name = row2.mc;
                td_Jh_1_Query_DetailModel_AR.body_dw = row2.dw;
                td_Jh_1_Query_DetailModel_AR.body_sl = row2.sl.ToString();
                td_Jh_1_Query_DetailModel_AR.body_dj = row2.dj.ToString();
                td_Jh_1_Query_DetailModel_AR.body_je = row2.je.ToString();
                td_Jh_1_Query_DetailModel_AR.body_dj_ls = row2.dj_ls.ToString();
                td_Jh_1_Query_DetailModel_AR.body_ls_kc = row2.sl_kc.ToString();
                td_Jh_1_Query_DetailModel_AR.body_gg = row2.gg ?? "";
                td_Jh_1_Query_DetailModel_AR.body_bz = row2.bz;
                
                td_Jh_1_Query_DetailModel_AR.head_create_name = headInfo.zdr;
                td_Jh_1_Query_DetailModel_AR.head_rq_create = headInfo.rq_create?.ToString() ?? "";
                // The approver name and time are filled only when the receipt is approved, and are
                // blank otherwise.
                td_Jh_1_Query_DetailModel_AR.head_sh_name = headInfo.flag_sh == (int)ENEnableFlag.Enabled ? headInfo.shr?.ToString() ?? "" : "";
                td_Jh_1_Query_DetailModel_AR.head_rq_sh = headInfo.flag_sh == (int)ENEnableFlag.Enabled ? headInfo.rq_create?.ToString() ?? "" : "";
                
                td_Jh_1_Query_DetailModel_AR.body_color = "";
                td_Jh_1_Query_DetailModel_AR.body_size = "";
                td_Jh_1_Query_DetailModel_AR.body_scrq = row2.scrq?.ToString() ?? "";
                td_Jh_1_Query_DetailModel_AR.body_yxq = row2.yxq.ToString();
                td_Jh_1_Query_DetailModel_AR.body_tax_rate = "";
                td_Jh_1_Query_DetailModel_AR.body_dj_bhs = "";
                td_Jh_1_Query_DetailModel_AR.body_je_bhs = "";
                td_Jh_1_Query_DetailModel_AR.body_je_se = "";

                // The same values are set again under Chinese-named fields, presumably so report
                // templates can bind to either set of names.
                td_Jh_1_Query_DetailModel_AR.供应商 = headInfo.mc_gys;
                td_Jh_1_Query_DetailModel_AR.供应商电话 = "";
                td_Jh_1_Query_DetailModel_AR.单号 = headInfo.dh;
                td_Jh_1_Query_DetailModel_AR.订货单号 = (headInfo.dh_origin ?? "").ToString();
                td_Jh_1_Query_DetailModel_AR.收货门店 = headInfo.mc_shop;
                td_Jh_1_Query_DetailModel_AR.经办人 = headInfo.mc_jbr;
                td_Jh_1_Query_DetailModel_AR.开单日期 = headInfo.rq?.ToString() ?? "";
                td_Jh_1_Query_DetailModel_AR.实付金额 = (headInfo.je_sf).Digit(Global.je_digit).ToString();
                // The total amount is read from the total box rather than the header, so it
                // reflects the lines as bound on screen.
                td_Jh_1_Query_DetailModel_AR.合计金额 = txtZJE.Value.ToString() ?? "";
                td_Jh_1_Query_DetailModel_AR.合计数量 = _querys.Sum(t => t.sl_total).ToString();
                td_Jh_1_Query_DetailModel_AR.备注 = headInfo.bz;
                td_Jh_1_Query_DetailModel_AR.序号 = row2.xh;
                td_Jh_1_Query_DetailModel_AR.商品条码 = row2.barcode;
                td_Jh_1_Query_DetailModel_AR.商品编码 = row2.bm;
                td_Jh_1_Query_DetailModel_AR.商品名称 = row2.mc;
                td_Jh_1_Query_DetailModel_AR.单位 = row2.dw;
                td_Jh_1_Query_DetailModel_AR.数量 = row2.sl.ToString();
                td_Jh_1_Query_DetailModel_AR.单价 = row2.dj.ToString();
                td_Jh_1_Query_DetailModel_AR.进货价 = row2.dj_jh.ToString();
                td_Jh_1_Query_DetailModel_AR.零售价 = row2.dj_ls.ToString();
                td_Jh_1_Query_DetailModel_AR.金额 = row2.je.ToString();
                td_Jh_1_Query_DetailModel_AR.零售单价 = row2.dj_ls.ToString();
                td_Jh_1_Query_DetailModel_AR.库存数量 = row2.sl_kc.ToString();
                td_Jh_1_Query_DetailModel_AR.规格 = row2.gg;
                td_Jh_1_Query_DetailModel_AR.明细备注 = row2.bz;
                td_Jh_1_Query_DetailModel_AR.制单人 = headInfo.zdr;
                td_Jh_1_Query_DetailModel_AR.制单时间 = headInfo.rq?.ToString() ?? "";
                td_Jh_1_Query_DetailModel_AR.审核人 = headInfo.flag_sh == (int)ENEnableFlag.Enabled ? headInfo.shr?.ToString() ?? "" : "";
                td_Jh_1_Query_DetailModel_AR.审核时间 = headInfo.flag_sh == (int)ENEnableFlag.Enabled ? headInfo.rq?.ToString() ?? "" : "";
                td_Jh_1_Query_DetailModel_AR.颜色 = " ";
                td_Jh_1_Query_DetailModel_AR.尺码 = " ";
                td_Jh_1_Query_DetailModel_AR.生产日期 = row2.scrq?.ToString() ?? "";
                td_Jh_1_Query_DetailModel_AR.保质期 = row2.yxq.ToString();
                td_Jh_1_Query_DetailModel_AR.税率 = "";
                td_Jh_1_Query_DetailModel_AR.不含税单价 = " ";
                td_Jh_1_Query_DetailModel_AR.不含税金额 = " ";
                td_Jh_1_Query_DetailModel_AR.税额 = " ";
                ds.Add(td_Jh_1_Query_DetailModel_AR);
            }

            //设置基类打印属性
            PrintData = ds;
            // Hands the rows to the base print logic with style 2, and lists the colour, size and
            // piece columns to hide, since this receipt has no such values.
            PrintFlagStyle = 2;

            //设置隐藏不需要的列属性
            hideColumnsList = new List<string> { "body_color", "body_size", "颜色", "尺码", "件数" };

        }
    
        /// <summary>
        /// 新建操作
        /// </summary>
        public override void FrmSheetBase_NewHandle()
        {
            // Starts a new receipt: ReSet fills the header defaults and requests a number, then
            // the detail grid's child controls are enabled.
            this.Refresh();

            ReSet(FormOperType.Add.ToString());
            foreach (Control item in M2_4.Controls)
            {
                item.Enabled = true;
            }
            // A new receipt always gets one blank line to type into. The product lookup window
            // this may open is closed, and focus goes to the supplier box.
            if (_querys.Count <= 0)
            {
                BodyAddAction?.Invoke(true);
                if (frmItem != null)
                {
                    if (frmItem.Visible)
                    {
                        frmItem.Dispose();
                    }
                }

                txtGYS.Focus();
                txtGYS.DropDownMenu.Focus();
            }
        }

        /// <summary>
        /// 保存操作
        /// </summary>
        public async override void FrmSheetBase_SaveHandle()
        {
            // Saves the editor. A new or copied receipt is added and a modified one is updated,
            // then the saved receipt is reloaded from the server.
            BaseResult result = new BaseResult();
            // The substring test against "Add,Copy" sends both new and copied receipts through the
            // add path.
            if ("Add,Copy".Contains(OperType))
            {

                SortableBindingList<Td_CgBody> shopspList = M2_4.dgv.DataSource as SortableBindingList<Td_CgBody>;
                if (shopspList != null)
                {
                    // The lines are sent as the grid's bound list, together with the header
                    // values. Missing ids are sent as empty text.
                    Hashtable ht = new Hashtable()
                    {
                        { "dh", txtDH.Value??""},
                        { "id_jbr", txtJBR.Tag?.ToString()??"" },
                        { "id_gys", txtGYS.Tag?.ToString() ?? "" },
                        { "je_sf", Convert.ToDecimal(txtSFJE.Value)},
                        { "remark", txtBZ.Value},
                        { "rq",txtRQ.Value},
                        { "id_shop",txtDHMD.Tag?.ToString()??""},
                        { "dh_origin",txtDHDH.Value==null?"":txtDHDH.Value },
                        { "id_bill_origin",txtDHDH.Tag==null?"":txtDHDH.Tag.ToString() },
                        { "shopspList",shopspList }//表格集合
                    };
                    // Any barcode line with a zero price that is not a gift stops the save and
                    // names its row.
                    var zeroItem = shopspList.FirstOrDefault(t => !string.IsNullOrEmpty(t.barcode) && t.dj == 0 && !t.flag_zs);
                    if (zeroItem != null)
                    {
                        using (Messages message = new Messages("明细中第" + zeroItem.xh + "行的单价为空，请勾上赠送！", true))
                        {
                            message.ShowDialog(this);
                        }
                        return;
                    }
                    MaskPanel mask = new MaskPanel(this, 30, true, "正在提交订单...");
                    // The add call runs on a worker task behind a mask, and its first message is
                    // always shown, whether it succeeded or failed.
                    result = await Task.Run(() =>
                    {
                        return Td_CgBLL.Add(ht);
                    });
                    mask.Dispose();
                    using (Messages message = new Messages(result.Message.FirstOrDefault(), true))
                    {
                        message.ShowDialog(this);
                    }

                    // On success, the result data holds the saved receipt's identifiers as JSON.
                    // The receipt is then reloaded by number and left in view mode.
                    if (result.Success)
                    {
                        //数据新增成功后，把前台的单号作为查询条件，显示到界面上
                        var opermodel = JsonConvert.DeserializeObject<SheetOperModel>(result.Data.ToString());
                        if (opermodel == null)
                        {
                            return;
                        }
                        GetSingleSheetData(opermodel, false, false);
                    }

                }
            }
            else if (Modify_Status)
            {
                // Updates an existing receipt. This is the same as the add path except that the
                // receipt id from the number box Tag is included and the modify call is used.
                SortableBindingList<Td_CgBody> shopspList = M2_4.dgv.DataSource as SortableBindingList<Td_CgBody>;
                if (shopspList != null)
                {
                    Hashtable ht = new Hashtable()
                    {
                        { "dh", txtDH.Value??""},
                        { "id", txtDH.Tag.ToString()},
                        { "id_jbr", txtJBR.Tag?.ToString()??"" },
                        { "id_gys", txtGYS.Tag?.ToString() ?? "" },
                        { "je_sf", Convert.ToDecimal(txtSFJE.Value)},
                        { "remark", txtBZ.Value},
                        { "rq",txtRQ.Value},
                        { "id_shop",txtDHMD.Tag?.ToString()??""},
                        { "dh_origin",txtDHDH.Value?.ToString()??"" },
                        { "id_bill_origin",txtDHDH.Tag==null?"":txtDHDH.Tag.ToString() },
                        { "shopspList",shopspList }//表格集合
                    };
                    var zeroItem = shopspList.FirstOrDefault(t => !string.IsNullOrEmpty(t.barcode) && t.dj == 0 && !t.flag_zs);
                    if (zeroItem != null)
                    {
                        using (Messages message = new Messages("明细中第" + zeroItem.xh + "行的单价为空，请勾上赠送！", true))
                        {
                            message.ShowDialog(this);
                        }
                        return;
                    }
                    MaskPanel mask = new MaskPanel(this, 30, true, "正在提交订单...");
                    result = await Task.Run(() =>
                    {
                        return Td_CgBLL.Modify(ht);
                    });
                    mask.Dispose();
                    using (Messages message = new Messages(result.Message.FirstOrDefault(), true))
                    {
                        message.ShowDialog(this);
                    }

                    if (result.Success)
                    {
                        SheetOperModel opermodel = JsonConvert.DeserializeObject<SheetOperModel>(result.Data.ToString());
                        if (opermodel == null)
                        {
                            return;
                        }
                        GetSingleSheetData(opermodel, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// 审核操作
        /// </summary>
        public async override void FrmSheetBase_VerifyHandle()
        {
            // Approves the receipt selected in the left list after confirmation. Unsaved receipts,
            // no selection, or an already approved receipt stop it with a message.
            BaseResult result = new BaseResult();
            Td_CgHead model = null;

            if (OperType == FormOperType.Add.ToString() || Modify_Status)
            {
                using (Messages message = new Messages("单据未保存", true, true))
                {
                    message.ShowDialog(this);
                }
                SetEdit();
                return;
            }

            // The receipt to approve comes from the left grid's current row, but the id sent comes
            // from the number box Tag. Both come from the same header once it is loaded.
            DataGridViewRow current = M1_4.dgv.CurrentRow;
            if (current != null)
            {
                if (current.DataBoundItem is Td_CgHead _model)
                {
                    model = _model;
                }
            }
            if (model == null)
            {
                using (Messages message = new Messages("请选择需要审核的单据", true, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            if (model.flag_sh == (int)ENEnableFlag.Enabled)
            {
                using (Messages message = new Messages("单据已审核", true, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            Hashtable ht = new Hashtable()
            {
                {"id",txtDH.Tag.ToString()}
            };
            using (Messages message = new Messages("确定要审核吗？", false, false))
            {
                if (message.ShowDialog(this) == DialogResult.OK)
                {
                    MaskPanel mask = new MaskPanel(this, 30, true, "正在审核订单...");
                    result = await Task.Run(() =>
                    {
                        return Td_CgBLL.Verify(ht);
                    });
                    mask.Dispose();
                    using (Messages message2 = new Messages(result.Message.FirstOrDefault(), true))
                    {
                        message2.ShowDialog(this);
                        if (result.Success)
                        {
                            // After a successful approval the list is re-queried, so the approval
                            // state shown is the server's.
                            FrmSheetBase_QueryHandle();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除操作
        /// </summary>
        public override void FrmSheetBase_DeleteHandle()
        {
            //行选中时起作用
            base.FrmSheetBase_DeleteHandle();
            //判断审核状态，如果是已审核，不允许修改
            if (M2_101.Text == "已审核")
            {
                // After the base delete runs, an approved receipt or one that references an order
                // shows a message and returns.
                using (Messages message = new Messages("单据已审核,不能删单", true, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            //判断订单引用
            if (!string.IsNullOrEmpty(txtDHDH.Value))
            {
                using (Messages message = new Messages("引用订单不允许增加商品", true, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            //判断删除行
            if (M1_4.GetSelectIds().Count == 0)
            {
                using (Messages message = new Messages("请选择删除行", true, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            // When checks pass and left-list rows are checked, the detail grid is rebound.
            BindData(true);
        }

        /// <summary>
        /// 作废
        /// </summary>
        public async override void FrmSheetBase_InvalidHandle()
        {
            // Voids the receipt selected in the left list. Only approved receipts can be voided,
            // the opposite of approving.
            base.FrmSheetBase_InvalidHandle();
            BaseResult result = new BaseResult();
            Td_CgHead model = null;
            DataGridViewRow current = M1_4.dgv.CurrentRow;
            if (current != null)
            {
                if (current.DataBoundItem is Td_CgHead _model)
                {
                    model = _model;
                }
            }
            if (model == null)
            {
                using (Messages message = new Messages("请选择需要审核的单据", true, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            // A header whose flag equals the disabled value is unapproved, and voiding it is
            // refused.
            if (model.flag_sh == (int)ENEnableFlag.Disable)
            {
                using (Messages message = new Messages("单据未审核", true, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            Hashtable ht = new Hashtable()
            {
                {"id",txtDH.Tag.ToString()}
            };
            // The mask text includes the receipt number. The result message is shown afterwards,
            // and the list is not re-queried here.
            MaskPanel mask = new MaskPanel(this, 30, true, "正在单号" + model.dh + "订单...");
            result = await Task.Run(() =>
            {
                return Td_CgBLL.Invalid(ht);
            });
            mask.Dispose();
            using (Messages message2 = new Messages(result.Message.FirstOrDefault(), true))
            {
                message2.ShowDialog(this);
            }
        }

        /// <summary>
        /// 扫码
        /// </summary>
        public override void FrmSheetBase_ScanHandle()
        {
            //判断订单引用
            if (!string.IsNullOrEmpty(txtDHDH.Value))
            {
                // Scanning is blocked for order-referenced receipts.
                using (Messages message = new Messages("引用订单不允许增加商品", true, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }

            // The flag is true only while the base scan handler runs, so a repeat scan of a
            // product already on the receipt adds 1 to its quantity.
            isslAdd_Flag = true;
            base.FrmSheetBase_ScanHandle();
            isslAdd_Flag = false;
        }

        /// <summary>
        /// 增加商品
        /// </summary>
        public override void FrmSheetBase_ItemHandle()
        {
            // Opens the product picker for the chosen supplier and adds each returned product
            // through SelectShopSpAction.
            if (M2_101.Text == "已审核")
            {
                using (Messages message = new Messages("单据已审核", true, true))
                {
                    message.ShowDialog(this);
                }
                SetView();
                return;
            }
            //判断订单引用
            if (!string.IsNullOrEmpty(txtDHDH.Value))
            {
                using (Messages message = new Messages("引用订单不允许增加商品", true, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }

            // The supplier check runs here too, so the picker never opens for a receipt without a
            // supplier.
            if (!InputItemValueValid())
            {
                return;
            }

            using (var form = AutoFac.Resolve<FrmSelectItemList>())
            {
                // The supplier name and id are passed to the picker. Null values become empty
                // text.
                form.gysInfo = new Hashtable()
                {
                    { "mc_gys",txtGYS.Value ?? ""},
                    { "id_gys",txtGYS.Tag?.ToString() ?? ""}
                };
                form.ReturnResult += (res) =>
                {
                    // A blank line is ensured before placing products, so the grid has at least
                    // one row (two with IncludeSubFeild_Flag) to insert at.
                    if (IncludeSubFeild_Flag)
                    {
                        if (M2_4.dgv.Rows.Count < 2)
                        {
                            BodyAddAction?.Invoke(true);
                        }
                    }
                    else
                    {
                        if (M2_4.dgv.Rows.Count < 1)
                        {
                            BodyAddAction?.Invoke(true);
                        }
                    }
                    // Each product is inserted at the end position, so products appear in the
                    // order the picker returned them. Products already on the receipt keep their
                    // quantity, because isslAdd_Flag is false here.
                    foreach (var shopsp in res)
                    {
                        if (IncludeSubFeild_Flag)
                        {
                            SelectShopSpAction(shopsp, M2_4.dgv.Rows.Count - 2);
                        }
                        else
                        {
                            SelectShopSpAction(shopsp, M2_4.dgv.Rows.Count - 1);
                        }

                    }
                };
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        public override void FrmSheetBase_ImportHandle()
        {
            // Imports lines from an Excel sheet. It is refused on approved or order-referenced
            // receipts.
            if (M2_101.Text == "已审核")
            {
                using (Messages message = new Messages("单据已审核", true, true))
                {
                    message.ShowDialog(this);
                }
                SetView();
                return;
            }
            //判断订单引用
            if (!string.IsNullOrEmpty(txtDHDH.Value))
            {
                using (Messages message = new Messages("引用订单不允许增加商品", true, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }
            // The base import handler runs before the Excel form opens.
            base.FrmSheetBase_ImportHandle();
            using (var form = new FrmExcel<Td_CgBody>())
            {
                // The handler is an async lambda. Each imported row is looked up by barcode in
                // turn, each behind its own mask, before the grid is rebound once at the end.
                form.TransfEvent += async (res) =>
                {
                    //移除空行
                    _querys = _querys.Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();
                    // Blank lines without a barcode are dropped first, so imported rows follow the
                    // real lines instead of an empty placeholder.
                    foreach (var item in res)
                    {
                        Hashtable ht = new Hashtable();
                        ht.Add("barcode", item.barcode);
                        MaskPanel mask = new MaskPanel(this, 30, true, "正在查询...");
                        BaseResult result = await Task.Run(() =>
                        {
                            return Tb_ShopspBLL.GetItemList(ht);
                        });
                        mask.Dispose();

                        // A barcode found locally copies the ids and conversion rate from its
                        // first match onto the imported row, which is then added. Quantity, price
                        // and the other values come from the sheet.
                        if (result.Data is List<Tb_ShopSPList> datas && datas.Count > 0)
                        {
                            item.id_kcsp = datas.FirstOrDefault().id_kcsp;
                            item.id = datas.FirstOrDefault().id;
                            item.id_sp = datas.FirstOrDefault().id_sp;
                            item.id_shopsp = datas.FirstOrDefault().id;
                            item.zhl = datas.FirstOrDefault().zhl;
                            _querys.Add(item);
                        }
                        else
                        {
                            // A barcode with no local product is reported with its code and
                            // barcode, and that row is skipped. The other rows continue.
                            using (Messages message = new Messages("商品编码为" + item.bm + ",条码为:" + item.barcode + ",本地不存在,请核实或下载商品资料", true))
                            {
                                message.ShowDialog(this);
                            }
                        }
                    }
                    // Binding once at the end numbers the imported lines and computes their
                    // amounts and totals.
                    BindData(true);
                };
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        public override void FrmSheetBase_ExportHandle()
        {
            // Exports the current lines to an .xlsx file. An empty receipt is refused with a
            // message.
            if (_querys.Count <= 0)
            {
                using (Messages message = new Messages("没有对应商品明细导出,请核实", true, false))
                {
                    message.ShowDialog();
                }
                return;
            }

            // The default file name is the current time down to the second. For example, a name
            // like 20240101093015 keeps repeated exports from overwriting each other.
            var dialog = new SaveFileDialog
            {
                Filter = "Execl Files (*.xlsx)|*.xlsx",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = DateTime.Now.ToString("yyyyMMddHHmmss")
            };

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // Only _querys is exported, so the totals row, which exists only in the grid, is
                // not in the file.
                var data = ReflectUtil.GetData<Td_CgBody>(_querys);
                MiniExcel.SaveAs(dialog.FileName, data, true, "Sheet1", ExcelType.UNKNOWN, null, true);

                using (Messages message = new Messages("导出成功", true, false))
                {
                    message.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 删除明细
        /// </summary>
        public override void FrmSheetBase_DeleteItemHandle()
        {
            // Removes detail lines. It is refused on approved or order-referenced receipts.
            if (M2_101.Text == "已审核")
            {
                using (Messages message = new Messages("单据已审核", true, true))
                {
                    message.ShowDialog(this);
                }
                SetView();
                return;
            }
            //判断订单引用
            if (!string.IsNullOrEmpty(txtDHDH.Value))
            {
                using (Messages message = new Messages("引用订单不允许增加商品", true, true))
                {
                    message.ShowDialog(this);
                }
                return;
            }

            if (SingleDeleteItemEnable)
            {

                // Selected rows are removed from the highest index down, so each removal leaves
                // the lower indexes still pointing at the right lines.
                foreach (var row in M2_4.dgv.SelectedRows.Cast<DataGridViewRow>().OrderByDescending(r => r.Index).ToList())
                {
                    var dataRow = row as DataGridViewRow;
                    // Rows at or beyond the line count, such as the appended totals row, are
                    // skipped, because they have no entry in _querys.
                    if (dataRow != null && dataRow.Index < _querys.Count)
                    {
                        _querys.RemoveAt(dataRow.Index);
                    }
                }
            }
            else
            {
                // In checkbox mode the checked ids are matched to lines by xh.
                var checkList = M2_4.GetSelectIds();
                if (checkList.Count == 0)
                {
                    using (Messages message = new Messages("请选择删除行", true, true))
                    {
                        message.ShowDialog(this);
                    }
                    return;
                }
                foreach (var item in checkList)
                {
                    // Removing a null when no line matches leaves the list unchanged.
                    var shopsp = _querys.FirstOrDefault(t => t.xh == item.ToString());
                    _querys.Remove(shopsp);
                }
            }
            M2_4.dgv.Refresh();
            // Rebinding renumbers the remaining lines and recomputes the totals and the header
            // amount.
            BindData(true);
            base.FrmSheetBase_DeleteItemHandle();
        }

        /// <summary>
        /// 复制单据
        /// </summary>
        public override void FrmSheetBase_CopyHandle()
        {
            // Switches the base form into add mode, then keeps the loaded lines and header as a
            // new unnumbered copy.
            SetAdd();
            ReSet(FormOperType.Copy.ToString());
        }

        #endregion

        #region //------------------------------------TextBox打开窗体

        //供应商
        private void txtGYS_ButtonClick(object sender, EventArgs e)
        {
            // Picks a supplier from the supplier form, storing its name as text and its id in Tag,
            // like the supplier drop-down.
            using (var form = AutoFac.Resolve<FrmGys>())
            {
                form.SelectChanged += (model) =>
                {
                    txtGYS.Value = model.mc;
                    txtGYS.Tag = model.id;
                };
                form.ShowDialog(this);
            }
        }

        //订货单号
        private void txtDHDH_ButtonClick(object sender, EventArgs e)
        {
            // Picks a purchase order to reference. The receiving store is passed only when one is
            // set, and the supplier id and name are always passed (empty if unset).
            using (var form = AutoFac.Resolve<FrmDHDH>())
            {
                if(!string.IsNullOrEmpty( txtDHMD.Tag.ToString()))
                {
                    form.TransParam.Add("id_shop", txtDHMD.Tag);
                }
                form.TransParam.Add("id_gys", txtGYS.Tag == null ? "" : txtGYS.Tag.ToString());
                form.TransParam.Add("mc_gys", txtGYS.Value == null ? "" : txtGYS.Value.ToString());
                form.SelectChanged += (model) =>
                {
                    // The supplier name is looked up by the order's supplier id. When the lookup
                    // fails or finds nothing, the name box keeps its previous text while the Tag
                    // is set to the order's supplier id below.
                    var idModel = new Hashtable {
                    { "id",SCBuild.Like(model.id_gys)}
                    };
                    var gys = Tb_GysBLL.GetList(idModel);
                    if (gys.Success)
                    {
                        var gyslists = gys.Data as List<Tb_Gys>;
                        if (gyslists != null && gyslists.Count > 0)
                        {
                            this.txtGYS.Value = gyslists.FirstOrDefault().mc;
                        }
                    }
                    // The approval flag is zeroed before loading, so the referenced order's lines
                    // show as an unapproved receipt.
                    model.flag_sh = 0;
                    // The order header fills the controls and its lines replace the receipt's
                    // lines. The line load continues asynchronously while the controls below are
                    // set.
                    SetOrderHeadData(model);
                    LoadOrderBodyData(model);
                    // The order number and origin id recorded here are sent on save as dh_origin
                    // and id_bill_origin. A filled order number also blocks manual line changes
                    // elsewhere.
                    txtDHDH.Value = model.dh;
                    txtDHDH.Tag = model.id_bill_origin;
                    txtGYS.Tag = model.id_gys;
                    txtJBR.Tag = model.id_jbr;
                    txtJBR.Value = model.mc_jbr;
                    txtDHMD.Tag = model.id_shop;
                    txtDHMD.Value = model.mc_shop;
                    txtBZ.Value = model.bz;
                    // Requests a blank line after the order is loaded. BodyAddAction checks the
                    // order-number box itself.
                    BodyAddAction?.Invoke(true);

                };
                form.ShowDialog(this);
            }
        }

        #endregion

        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Header controls on the right-hand panel. Their Value holds the shown text and their Tag
        /// holds the id that is saved.
        /// </summary>
        private IContainer components;
        private FlowLayoutPanel M2_2_2;
        private DateTimeEx txtRQ;
        private TextBoxExRequired txtDH;
        private TextBoxEx txtDHDH;
        private UCSearch txtGYS;
        private UCSearch txtDHMD;
        private NumericEx txtZJE;
        private NumericEx txtSFJE;
        private TextBoxEx txtBZ;
        private UCSearch txtJBR;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components before the base form releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the header controls are created, added in tab order to the flow panel
        /// inside the header area, and given their titles, sizes and formats. The date box format
        /// set here is the one GetHeadData and SetHeadData use for the receipt date.
        /// </summary>
        private void InitializeComponent()
        {
            this.M2_2_2 = new FlowLayoutPanel();
            this.txtRQ = new DateTimeEx();
            this.txtDH = new TextBoxExRequired();
            this.txtDHDH = new TextBoxEx();
            this.txtGYS = new UCSearch();
            this.txtJBR = new UCSearch();
            this.txtDHMD = new UCSearch();
            this.txtZJE = new NumericEx();
            this.txtSFJE = new NumericEx();
            this.txtBZ = new TextBoxEx();
            ((ISupportInitialize)(this.M1)).BeginInit();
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
            this.M2_4.Location = new Point(0, 224);
            this.M2_4.Size = new Size(759, 440);
            // 
            // M2_1
            // 
            this.M2_1.Padding = new Padding(0);
            this.M2_1.Size = new Size(759, 36);
            // 
            // M2_2
            // 
            this.M2_2.Controls.Add(this.M2_2_2);
            this.M2_2.Size = new Size(759, 188);
            // 
            // M2_2_2
            // 
            this.M2_2_2.Controls.Add(this.txtRQ);
            this.M2_2_2.Controls.Add(this.txtDH);
            this.M2_2_2.Controls.Add(this.txtDHDH);
            this.M2_2_2.Controls.Add(this.txtGYS);
            this.M2_2_2.Controls.Add(this.txtJBR);
            this.M2_2_2.Controls.Add(this.txtDHMD);
            this.M2_2_2.Controls.Add(this.txtZJE);
            this.M2_2_2.Controls.Add(this.txtSFJE);
            this.M2_2_2.Controls.Add(this.txtBZ);
            this.M2_2_2.Dock = DockStyle.Fill;
            this.M2_2_2.Location = new Point(0, 0);
            this.M2_2_2.Name = "M2_2_2";
            this.M2_2_2.Padding = new Padding(5, 10, 0, 0);
            this.M2_2_2.Size = new Size(759, 188);
            this.M2_2_2.TabIndex = 0;
            // 
            // txtRQ
            // 
            this.txtRQ.BackColor = Color.Transparent;
            this.txtRQ.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtRQ.Format = "yyyy-MM-dd HH:mm:ss";
            this.txtRQ.Location = new Point(5, 10);
            this.txtRQ.Margin = new Padding(0, 0, 10, 4);
            this.txtRQ.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtRQ.Name = "txtRQ";
            this.txtRQ.ReadOnly = true;
            this.txtRQ.ShowRequired = true;
            this.txtRQ.Size = new Size(228, 30);
            this.txtRQ.TabIndex = 3;
            this.txtRQ.Title = "开单日期：";
            this.txtRQ.TitleAlign = ContentAlignment.MiddleRight;
            this.txtRQ.TitleWidth = 75;
            this.txtRQ.Value = new DateTime(2023, 4, 3, 16, 41, 17, 745);
            // 
            // txtDH
            // 
            this.txtDH.BackColor = Color.Transparent;
            this.txtDH.Buttom = false;
            this.txtDH.DataType = null;
            this.txtDH.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtDH.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtDH.Location = new Point(243, 10);
            this.txtDH.Margin = new Padding(0, 0, 10, 4);
            this.txtDH.Name = "txtDH";
            this.txtDH.PasswordChar = '\0';
            this.txtDH.Prompt = "单号";
            this.txtDH.ReadOnly = false;
            this.txtDH.RightToLeft = RightToLeft.No;
            this.txtDH.Size = new Size(245, 30);
            this.txtDH.TabIndex = 4;
            this.txtDH.Title = "单号：";
            this.txtDH.TitleWidth = 68;
            this.txtDH.Value = "";
            // 
            // txtDHDH
            // 
            this.txtDHDH.BackColor = Color.Transparent;
            this.txtDHDH.Buttom = true;
            this.txtDHDH.ButtomText = "";
            this.txtDHDH.DataType = null;
            this.txtDHDH.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtDHDH.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtDHDH.Location = new Point(498, 10);
            this.txtDHDH.Margin = new Padding(0, 0, 10, 4);
            this.txtDHDH.Name = "txtDHDH";
            this.txtDHDH.Need_flag = false;
            this.txtDHDH.PasswordChar = '\0';
            this.txtDHDH.Prompt = "请选择";
            this.txtDHDH.ReadOnly = false;
            this.txtDHDH.RightToLeft = RightToLeft.No;
            this.txtDHDH.Size = new Size(245, 30);
            this.txtDHDH.TabIndex = 10;
            this.txtDHDH.Title = "订货单号：";
            this.txtDHDH.TitleAlign = ContentAlignment.MiddleLeft;
            this.txtDHDH.TitleWidth = 68;
            this.txtDHDH.Value = "";
            this.txtDHDH.ButtonClick += new TextBoxEx.ButtonClickHandle(this.txtDHDH_ButtonClick);
            // 
            // txtGYS
            // 
            this.txtGYS.BackColor = Color.Transparent;
            this.txtGYS.DataType = null;
            this.txtGYS.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtGYS.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtGYS.Location = new Point(5, 44);
            this.txtGYS.Margin = new Padding(0, 0, 10, 4);
            this.txtGYS.Name = "txtGYS";
            this.txtGYS.Need_Value = false;
            this.txtGYS.PasswordChar = '\0';
            this.txtGYS.Prompt = "请输入";
            this.txtGYS.ReadOnly = false;
            this.txtGYS.RightToLeft = RightToLeft.No;
            this.txtGYS.ShowRequired = true;
            this.txtGYS.ShowSearchButton = true;
            this.txtGYS.Size = new Size(229, 30);
            this.txtGYS.TabIndex = 5;
            this.txtGYS.Title = "供应商：";
            this.txtGYS.TitleAlign = ContentAlignment.MiddleRight;
            this.txtGYS.TitleWidth = 68;
            this.txtGYS.Value = "";
            // 
            // txtJBR
            // 
            this.txtJBR.BackColor = Color.Transparent;
            this.txtJBR.DataType = null;
            this.txtJBR.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtJBR.Location = new Point(244, 44);
            this.txtJBR.Margin = new Padding(0, 0, 10, 0);
            this.txtJBR.Name = "txtJBR";
            this.txtJBR.Need_Value = false;
            this.txtJBR.PasswordChar = '\0';
            this.txtJBR.Prompt = "请输入";
            this.txtJBR.ReadOnly = false;
            this.txtJBR.ShowSearchButton = true;
            this.txtJBR.Size = new Size(245, 30);
            this.txtJBR.TabIndex = 6;
            this.txtJBR.Title = "经办人：";
            this.txtJBR.TitleAlign = ContentAlignment.MiddleRight;
            this.txtJBR.TitleWidth = 68;
            this.txtJBR.Value = "";
            // 
            // txtDHMD
            // 
            this.txtDHMD.BackColor = Color.Transparent;
            this.txtDHMD.DataType = null;
            this.txtDHMD.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtDHMD.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtDHMD.Location = new Point(499, 44);
            this.txtDHMD.Margin = new Padding(0, 0, 10, 4);
            this.txtDHMD.Name = "txtDHMD";
            this.txtDHMD.Need_Value = false;
            this.txtDHMD.PasswordChar = '\0';
            this.txtDHMD.Prompt = "请输入";
            this.txtDHMD.ReadOnly = false;
            this.txtDHMD.ShowSearchButton = true;
            this.txtDHMD.Size = new Size(245, 30);
            this.txtDHMD.TabIndex = 7;
            this.txtDHMD.Title = "收货门店：";
            this.txtDHMD.TitleAlign = ContentAlignment.MiddleRight;
            this.txtDHMD.TitleWidth = 68;
            this.txtDHMD.Value = "";
            // 
            // txtZJE
            // 
            this.txtZJE.BackColor = Color.Transparent;
            this.txtZJE.Digit = 2;
            this.txtZJE.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtZJE.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtZJE.Location = new Point(5, 78);
            this.txtZJE.Margin = new Padding(0, 0, 10, 4);
            this.txtZJE.Name = "txtZJE";
            this.txtZJE.ReadOnly = false;
            this.txtZJE.Size = new Size(228, 30);
            this.txtZJE.TabIndex = 8;
            this.txtZJE.Title = "总金额：";
            this.txtZJE.TitleAlign = ContentAlignment.MiddleRight;
            this.txtZJE.TitleWidth = 68;
            this.txtZJE.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txtSFJE
            // 
            this.txtSFJE.BackColor = Color.Transparent;
            this.txtSFJE.Digit = 2;
            this.txtSFJE.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtSFJE.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtSFJE.Location = new Point(243, 78);
            this.txtSFJE.Margin = new Padding(0, 0, 10, 4);
            this.txtSFJE.Name = "txtSFJE";
            this.txtSFJE.ReadOnly = false;
            this.txtSFJE.Size = new Size(245, 30);
            this.txtSFJE.TabIndex = 11;
            this.txtSFJE.Title = "实付金额：";
            this.txtSFJE.TitleAlign = ContentAlignment.MiddleRight;
            this.txtSFJE.TitleWidth = 68;
            this.txtSFJE.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txtBZ
            // 
            this.txtBZ.BackColor = Color.Transparent;
            this.txtBZ.Buttom = false;
            this.txtBZ.ButtomText = "";
            this.txtBZ.DataType = null;
            this.txtBZ.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtBZ.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtBZ.Location = new Point(5, 112);
            this.txtBZ.Margin = new Padding(0, 0, 10, 4);
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Need_flag = false;
            this.txtBZ.PasswordChar = '\0';
            this.txtBZ.Prompt = "请输入";
            this.txtBZ.ReadOnly = false;
            this.txtBZ.RightToLeft = RightToLeft.No;
            this.txtBZ.Size = new Size(483, 30);
            this.txtBZ.TabIndex = 9;
            this.txtBZ.Title = "备注：";
            this.txtBZ.TitleAlign = ContentAlignment.MiddleRight;
            this.txtBZ.TitleWidth = 68;
            this.txtBZ.Value = "";
            // 
            // FrmCgInStock
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1280, 724);
            this.Name = "FrmCgInStock";
            this.Text = "FrmCgInStock";
            this.M1.Panel1.ResumeLayout(false);
            this.M1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.M1)).EndInit();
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
