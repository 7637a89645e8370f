/*
 * Runs a purchase-receipt sheet on top of FrmSheetBase. A list grid (M1_4) shows Td_CgHead
 * receipts, and an editable detail grid (M2_4) shows the Td_CgBody lines held in _querys.
 * Selecting a receipt fills the header controls through SetHeadData and loads its lines in the
 * background through Td_CgBLL.GetBody. Edits land in _querys; BindData then renumbers the lines,
 * recomputes amounts, appends a total row and writes the sum back into the header controls. The
 * constructor installs delegates that the base form calls for adding lines, bulk edits, product
 * selection and header loading. Save sends the header controls and grid lines to Td_CgBLL.Add or
 * Modify and then reloads the saved receipt. Several handlers refuse to change a receipt whose
 * status label reads "已审核" and return it to view mode instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Autofac;
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;

namespace JalriMex.ERP.UI
{
    public partial class FrmFpSq : FrmSheetBase
    {
        /// <summary>
        /// Serves every receipt call this form makes: list query, body and order-body loads, number
        /// generation, add, modify, verify and invalid. It must be assigned before any of those
        /// paths run, because each one dereferences it without a check.
        /// </summary>
        public ITd_CgBLL Td_CgBLL { get; set; }

        public bool getGysFoucus { get; set; } = true;


        /// <summary>
        /// Set to true only while FrmSheetBase_ScanHandle runs. During that time SelectShopSpAction
        /// adds 1 to the quantity of a line that already holds the same product instead of leaving
        /// it unchanged.
        /// </summary>
        private bool isslAdd_Flag { get; set; }

        /// <summary>
        /// Holds the detail lines without the total row. BindData renumbers xh from this list and
        /// refills the grid from a copy of it, so any change that must survive a rebind has to be
        /// made on these objects. LoadBodyData, LoadOrderBodyData and the import handler replace
        /// the whole list reference, so nothing should keep an older reference to it.
        /// </summary>
        private List<Td_CgBody> _querys = new List<Td_CgBody>();
        /// <summary>
        /// 获取供应商商品价格
        /// </summary>
        private bool GetGysSpDJ_Flag = true;

        /// <summary>
        /// InitializeComponent must run first, because every delegate assigned below reads designer
        /// controls such as txtGYS, M2_4 and txtBZ when it is later invoked.
        /// </summary>
        public FrmFpSq()
        {
            InitializeComponent();
            // With _addflag false, the focus moves to the row below the current one when such a
            // row exists. In every other case a blank line is appended. The base form decides
            // which flag to pass; callers in this class pass true to force a new line.
            BodyAddAction = delegate (bool _addflag)
            {
                // On an audited receipt, no line is added and the form only switches to view mode.
                if (this.M2_101.Text == "已审核")
                {
                    this.SetView();
                    return;
                }
                if (!_addflag)
                {
                    DataGridView dgv_m2 = this.M2_4.dgv;
                    // RowIndex + 1 < Rows.Count means a row exists below the current one. For
                    // example, with 4 grid rows and the cursor on index 2, 3 < 4 holds and the
                    // cursor moves to index 3. Rows.Count includes the total row that BindData
                    // appends, which M2_4_CellEndEdit writes into as the last grid row.
                    if (dgv_m2.CurrentCell != null && dgv_m2.CurrentCell.RowIndex + 1 < dgv_m2.Rows.Count)
                    {
                        // The row index is captured before BindData, because the rebind rebuilds
                        // the grid rows and the current cell is lost.
                        int rowIndex = dgv_m2.CurrentCell.RowIndex;
                        this.BindData(true);
                        dgv_m2.FirstDisplayedScrollingRowIndex = rowIndex + 1;
                        dgv_m2.CurrentCell = dgv_m2.Rows[rowIndex + 1].Cells["barcode"];
                        this.SetEdit();
                        return;
                    }
                }

                Td_CgBody item = new Td_CgBody();
                item.xh = (Convert.ToInt32(item.xh) + 1).ToString();
                item.flag_zs = false;
                // A discount of 1 leaves the amount unchanged, since je is computed as dj * sl *
                // zk.
                item.zk = decimal.Parse("1").Digit(Global.zk_digit);
                this._querys.Add(item);
                this.BindData(true);
                DataGridView dgv_m2_2 = this.M2_4.dgv;
                // While the supplier box has focus, the new line is added without moving the grid
                // cursor, so supplier entry is not interrupted.
                if (!txtGYS.Focused)
                {
                    // When IncludeSubFeild_Flag is set, the last data line sits at Rows.Count - 2.
                    // Otherwise it sits at Rows.Count - 1. The same offset is used by
                    // SelectShopSpAction and FrmSheetBase_ItemHandle.
                    if (this.IncludeSubFeild_Flag)
                    {
                        dgv_m2_2.FirstDisplayedScrollingRowIndex = dgv_m2_2.Rows.Count - 2;
                        dgv_m2_2.CurrentCell = dgv_m2_2.Rows[dgv_m2_2.Rows.Count - 2].Cells["barcode"];
                    }
                    else
                    {
                        dgv_m2_2.FirstDisplayedScrollingRowIndex = dgv_m2_2.Rows.Count - 1;
                        dgv_m2_2.CurrentCell = dgv_m2_2.Rows[dgv_m2_2.Rows.Count - 1].Cells["barcode"];
                    }

                }
                this.SetEdit();
                dgv_m2_2.RefreshEdit();
            };
            // Applies one field value chosen in FrmModify to every selected line at once. It
            // rebinds once after all selected lines are changed, so amounts and totals are
            // recomputed together.
            BodyBulkEditAction = delegate ()
            {
                if (this.M2_101.Text == "已审核")
                {
                    using (Messages messages_BodyBulkEdit = new Messages("单据已审核", true, true, null, null, 1, ""))
                    {
                        messages_BodyBulkEdit.ShowDialog(this);
                    }
                    this.SetView();
                    return;
                }
                // The ids returned here are line numbers. They are matched against xh below, which
                // BindData keeps equal to the 1-based position of each line.
                List<int> checkList = this.M2_4.GetSelectIds();
                if (checkList.Count == 0)
                {
                    using (Messages messages_BodyDelete_Select = new Messages("请选择修改行", true, true, null, null, 1, ""))
                    {
                        messages_BodyDelete_Select.ShowDialog(this);
                    }
                    this.SetView();
                    return;
                }
                using (FrmModify _frmModify = AutoFac.Resolve<FrmModify>())
                {
                    // Item1 names the field to change: sl, dj, zk or bz. Item2 holds the new text.
                    // An empty numeric value becomes 0 after Digit with that field's precision.
                    // For example, ("sl", "") sets the quantity to 0. Any other field name leaves
                    // the lines untouched, although the rebind still runs.
                    _frmModify.ReturnResult += delegate (Tuple<string, string> res)
                    {
                        foreach (int item2 in checkList)
                        {
                            Td_CgBody _updateItem = (from t in this._querys
                                                     where t.xh == item2.ToString()
                                                     select t).FirstOrDefault<Td_CgBody>();
                            if (res.Item1 == "sl")
                            {
                                _updateItem.sl = (res.Item2 == "") ? 0m.Digit(Global.sl_digit) : Convert.ToDecimal(res.Item2).Digit(Global.sl_digit);
                            }
                            else if (res.Item1 == "dj")
                            {
                                _updateItem.dj = ((res.Item2 == "") ? 0m.Digit(Global.dj_digit) : Convert.ToDecimal(res.Item2).Digit(Global.dj_digit));
                            }
                            else if (res.Item1 == "zk")
                            {
                                // A discount set to 0 here does not stay 0. BindData turns any
                                // zero zk back into 1 before it computes the amount.
                                _updateItem.zk = ((res.Item2 == "") ? 0m.Digit(Global.zk_digit) : Convert.ToDecimal(res.Item2).Digit(Global.zk_digit));
                            }
                            else if (res.Item1 == "bz")
                            {
                                _updateItem.bz = res.Item2;
                            }

                        }
                        this.BindData(true);
                    };
                    _frmModify.ShowDialog(this);
                }
                this.SetEdit();
            };
            // Accepts either a grid row bound to a Td_CgHead or a Td_CgHead object itself.
            // GetSingleSheetData and RefreshHeadData use the second form through M1_4_SelectRow.
            // Any other argument, including null, leaves the form unchanged.
            GetHeaderInfo = delegate (object obj)
            {
                Td_CgHead model = null;
                DataGridViewRow row = obj as DataGridViewRow;
                if (row != null && row.DataBoundItem is Td_CgHead)
                {
                    model = (row.DataBoundItem as Td_CgHead);
                }
                else if (obj is Td_CgHead)
                {
                    model = (obj as Td_CgHead);
                }

                if (model == null)
                {
                    return;
                }
                this.SetHeadData(model);
                // LoadBodyData is async void and returns at its first await. The status label and
                // print button are therefore updated before the detail lines arrive.
                this.LoadBodyData(model);
                this.UiOperShow(model);
                this.HeadMenu.btnPrint.Visible = true;
            };

            // Fills the product into the existing grid row at index by writing cell values
            // directly. SelectShopSpAction, by contrast, builds a new Td_CgBody and inserts it
            // into _querys.
            SelectTable = delegate (Tb_Shopsp model, int index)
            {
                this.M2_4.dgv.EndEdit();
                // A product counts as already present only when barcode, bm and the shop-product
                // id all match and bm is non-empty. A line with an empty bm is therefore never
                // treated as a duplicate.
                Td_CgBody _checkDMItem = (from t in this._querys
                                          where t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm) && t.bm == model.bm && t.id == model.id
                                          select t).FirstOrDefault<Td_CgBody>();
                if (_checkDMItem == null)
                {
                    decimal _sl_kc = 0;
                    this.M2_4.dgv.Rows[index].Cells["barcode"].Value = model.barcode;
                    this.M2_4.dgv.Rows[index].Cells["bm"].Value = model.bm;
                    this.M2_4.dgv.Rows[index].Cells["mc"].Value = model.mc;
                    this.M2_4.dgv.Rows[index].Cells["dw"].Value = model.dw;
                    // Parameter bill_defaultsl supplies the starting quantity. A missing value
                    // falls back to "1". The value goes through decimal.Parse, so it must be
                    // numeric text.
                    string _gb = pubSyncServBLL.GetParmValue("bill_defaultsl");
                    _gb = _gb == null ? "1" : _gb;
                    this.M2_4.dgv.Rows[index].Cells["sl"].Value = decimal.Parse(_gb).Digit(Global.sl_digit);
                    // The purchase price from the product record is only the first value. When
                    // GetGysSpDJ_Flag is set, the supplier's quoted price and discount replace it
                    // once the background lookup returns.
                    this.M2_4.dgv.Rows[index].Cells["dj"].Value = model.dj_jh.Digit(Global.dj_digit);
                    this.M2_4.dgv.Rows[index].Cells["zk"].Value = decimal.Parse("1").Digit(Global.zk_digit);
                    if (this.GetGysSpDJ_Flag)
                    {
                        this.DoWorkAsync(delegate (BaseResult res)
                        {
                            // The quote lookup uses the supplier id stored in txtGYS.Tag. The last
                            // entry of the returned list wins, and a failed or empty result keeps
                            // the product's own purchase price.
                            res = this.GetGysSpBJ(model.id_sp, this.txtGYS.Tag.ToString());
                            return res;
                        }, delegate (BaseResult res)
                        {
                            if (res.Success)
                            {
                                List<Tb_GysBjDto> _gysbjlist = res.Data as List<Tb_GysBjDto>;
                                if (_gysbjlist != null && _gysbjlist != null && _gysbjlist.Count > 0)
                                {
                                    Tb_GysBjDto _bjItem = _gysbjlist.LastOrDefault<Tb_GysBjDto>();
                                    // This callback writes into row index of the grid as it stands
                                    // when the result arrives.
                                    this.M2_4.dgv.Rows[index].Cells["dj"].Value = _bjItem.dj_jh.Digit(Global.dj_digit);
                                    this.M2_4.dgv.Rows[index].Cells["zk"].Value = _bjItem.zk.Digit(Global.zk_digit);
                                }
                            }
                        });
                    }
                    this.M2_4.dgv.Rows[index].Cells["dj_ls"].Value = model.dj_ls.Digit(Global.dj_digit);
                    this.M2_4.dgv.Rows[index].Cells["dj_pf"].Value = model.dj_pf.Digit(Global.dj_digit);
                    this.M2_4.dgv.Rows[index].Cells["dj_jh"].Value = model.dj_jh.Digit(Global.dj_digit);
                    this.M2_4.dgv.Rows[index].Cells["dj_ps"].Value = model.dj_ps.Digit(Global.dj_digit);
                    this.M2_4.dgv.Rows[index].Cells["gg"].Value = model.gg;
                    this.M2_4.dgv.Rows[index].Cells["yxq"].Value = model.yxq;
                    this.M2_4.dgv.Rows[index].Cells["scrq"].Value = model.scrq;
                    // sort_id records the grid row position the product was placed at.
                    this.M2_4.dgv.Rows[index].Cells["sort_id"].Value = Convert.ToInt32(index);
                    this.M2_4.dgv.Rows[index].Cells["bz"].Value = model.bz;
                    this.M2_4.dgv.Rows[index].Cells["zhl"].Value = model.zhl;
                    this.M2_4.dgv.Rows[index].Cells["id_sp"].Value = model.id_sp;
                    this.M2_4.dgv.Rows[index].Cells["id_shopsp"].Value = model.id;
                    this.M2_4.dgv.Rows[index].Cells["id_kcsp"].Value = model.id_kcsp;
                    this.M2_4.dgv.Rows[index].Cells["id"].Value = model.id;
                    // Stock is fetched separately from the price. A failed call shows the server
                    // message, or a stock-failure text when the message list is empty. A
                    // successful result whose data does not parse as a decimal leaves the stock at
                    // 0, because TryParse sets its output to 0 on failure.
                    this.DoWorkAsync(delegate (BaseResult res)
                    {
                        res = this.GetSpKc(model.id_sp);
                        return res;
                    }, delegate (BaseResult res)
                    {
                        if (!res.Success)
                        {
                            using (Messages _messages = new Messages(res.Message.FirstOrDefault<string>() ?? "获取库存失败", true, true, null, null, 1, ""))
                            {
                                _messages.ShowDialog();
                            }
                        }
                        else
                        {
                            decimal.TryParse(res.Data?.ToString() ?? "", out _sl_kc);
                            this.M2_4.dgv.Rows[index].Cells["sl_kc"].Value = _sl_kc.Digit(Global.sl_digit);
                        }
                    });
                }
                // BindData rebuilds the grid from _querys. The cell values written above therefore
                // survive only while the row is bound to an object in that list. The first rebind
                // is in view mode and the second in edit mode.
                BindData(false);
                this.M2_4.dgv.RefreshEdit();
                this.BindData(true);
                DataGridView dgv_m2 = this.M2_4.dgv;
                if (_checkDMItem == null)
                {
                    dgv_m2.FirstDisplayedScrollingRowIndex = index;
                    dgv_m2.CurrentCell = dgv_m2.Rows[index].Cells["barcode"];
                }
                else
                {
                    // For a duplicate product, the cursor goes to the existing line instead. xh is
                    // 1-based, so xh "3" selects grid row 2.
                    dgv_m2.FirstDisplayedScrollingRowIndex = int.Parse(_checkDMItem.xh) - 1;
                    dgv_m2.CurrentCell = dgv_m2.Rows[int.Parse(_checkDMItem.xh) - 1].Cells["barcode"];
                }

                this.M2_4.dgv.Focus();
                this.JumpToVisibleColumn(dgv_m2, 1, null);
                // frmItem is disposed after each placement, closing it once the product has been
                // put into the grid.
                if (this.frmItem != null)
                {
                    this.frmItem.Dispose();
                }
            };
            // Builds a new line from the chosen product and inserts it into _querys at index. A
            // duplicate product either gets its quantity raised by 1 during a scan, or stays as it
            // is. In both cases the grid is rebound and the cursor moves to the last data line.
            SelectShopSpAction = delegate (Tb_Shopsp model, int index)
            {
                this.M2_4.dgv.EndEdit();
                Td_CgBody _checkDMItem = (from t in this._querys
                                          where t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm) && t.bm == model.bm && t.id == model.id
                                          select t).FirstOrDefault<Td_CgBody>();
                if (_checkDMItem == null)
                {
                    string _gb = pubSyncServBLL.GetParmValue("bill_defaultsl");
                    _gb = _gb == null ? "1" : _gb;
                    decimal _sl_kc = 0;
                    Td_CgBody item = new Td_CgBody
                    {
                        barcode = model.barcode,
                        bm = model.bm,
                        mc = model.mc,
                        dw = model.dw,
                        sl = decimal.Parse(_gb).Digit(Global.sl_digit),
                        dj = model.dj_jh.Digit(Global.dj_digit),
                        zk = decimal.Parse("1").Digit(Global.zk_digit)
                    };
                    // These background callbacks change item after it has been inserted and bound.
                    // The line amount is recomputed when the price arrives; sl_kc and the totals
                    // reach the grid only on a later BindData or refresh.
                    if (this.GetGysSpDJ_Flag)
                    {
                        this.DoWorkAsync(delegate (BaseResult res)
                        {
                            res = this.GetGysSpBJ(model.id_sp, this.txtGYS.Tag.ToString());
                            return res;
                        }, delegate (BaseResult res)
                        {
                            if (res.Success)
                            {
                                List<Tb_GysBjDto> _gysbjlist = res.Data as List<Tb_GysBjDto>;
                                if (_gysbjlist != null && _gysbjlist != null && _gysbjlist.Count > 0)
                                {
                                    Tb_GysBjDto _bjItem = _gysbjlist.LastOrDefault<Tb_GysBjDto>();
                                    item.dj = _bjItem.dj_jh.Digit(Global.dj_digit);
                                    item.zk = _bjItem.zk.Digit(Global.zk_digit);
                                    // Line amount is price times quantity times discount. With dj
                                    // 10, sl 3 and zk 0.9, je is 27 and je_zk, the discounted unit
                                    // price, is 9.
                                    item.je = (item.dj * item.sl * item.zk).Digit(Global.je_digit).Value;
                                    item.je_zk = (item.zk * item.dj).Digit(Global.je_digit);
                                    this.M2_4.dgv.Refresh();
                                }
                            }
                        });
                    }
                    item.dj_ls = model.dj_ls.Digit(Global.dj_digit);
                    item.dj_pf = model.dj_pf.Digit(Global.dj_digit);
                    item.dj_jh = model.dj_jh.Digit(Global.dj_digit);
                    item.dj_ps = model.dj_ps.Digit(Global.dj_digit);
                    item.gg = model.gg;
                    item.yxq = model.yxq;
                    item.scrq = model.scrq;
                    item.sort_id = Convert.ToInt32(index);
                    item.bz = model.bz;
                    item.zhl = model.zhl;
                    item.id_sp = model.id_sp;
                    // Both id_shopsp and id take the shop-product id. The duplicate check above
                    // compares against id.
                    item.id_shopsp = model.id;
                    item.id_kcsp = model.id_kcsp;
                    item.id = model.id;
                    this.DoWorkAsync(delegate (BaseResult res)
                    {
                        res = this.GetSpKc(model.id_sp);
                        return res;
                    }, delegate (BaseResult res)
                    {
                        if (!res.Success)
                        {
                            using (Messages _messages = new Messages(res.Message.FirstOrDefault<string>() ?? "获取库存失败", true, true, null, null, 1, ""))
                            {
                                _messages.ShowDialog();
                            }
                        }
                        else
                        {
                            decimal.TryParse(res.Data?.ToString() ?? "", out _sl_kc);
                            item.sl_kc = _sl_kc.Digit(Global.sl_digit);
                        }
                    });
                    // List.Insert accepts any index up to _querys.Count. With two lines and index
                    // 2, the new line is appended at the end.
                    this._querys.Insert(index, item);
                }
                else if (isslAdd_Flag)
                {
                    // This only runs for a duplicate product while a scan is in progress. BindData
                    // below then recomputes the line's amount from the higher quantity.
                    _checkDMItem.sl = _checkDMItem.sl + 1;
                }
                BindData(false);
                this.M2_4.dgv.RefreshEdit();
                this.BindData(true);
                DataGridView dgv_m2 = this.M2_4.dgv;
                // After the rebind the cursor always lands on the last data line, even when the
                // product was inserted earlier or only matched an existing line.
                if (this.IncludeSubFeild_Flag)
                {
                    dgv_m2.FirstDisplayedScrollingRowIndex = dgv_m2.Rows.Count - 2;
                    dgv_m2.CurrentCell = this.M2_4.dgv.Rows[dgv_m2.Rows.Count - 2].Cells["barcode"];
                }
                else
                {
                    dgv_m2.FirstDisplayedScrollingRowIndex = dgv_m2.Rows.Count - 1;
                    dgv_m2.CurrentCell = dgv_m2.Rows[dgv_m2.Rows.Count - 1].Cells["barcode"];
                }

                if (this.frmItem != null)
                {
                    this.frmItem.Dispose();
                }
            };
            // Places the title strip at the top and the header panel 36 px below it, matching the
            // strip's designer height. It sizes the header to end 10 px below the remark box. With
            // txtBZ at top 112 and height 30, the panel becomes 152 px high.
            UiChange = delegate ()
            {
                this.M2_1.Location = new Point(0, 0);
                this.M2_2.Location = new Point(0, 36);
                M2_2.Height = txtBZ.Top + txtBZ.Height + 10;
                this.M2_2.Height = txtBZ.Top + txtBZ.Height + 10;
                this.M2_2_2.Height = this.M2_2.Height;
            };
        }

        /// <summary>
        /// Collects the header controls into a new Td_CgHead. Tags carry ids and Values carry
        /// display names. A null Tag on the number, handler, shop or supplier box becomes an empty
        /// string. The date is written with txtRQ.Format, so milliseconds are dropped. BindData and
        /// M2_4_CellEndEdit pass this object back through SetHeadData to update the totals.
        /// </summary>
        private Td_CgHead GetHeadData()
        {
            return new Td_CgHead
            {
                dh = this.txtDH.Value,
                id = ((this.txtDH.Tag == null) ? "" : this.txtDH.Tag.ToString()),
                rq = this.txtRQ.Value.ToString(this.txtRQ.Format),
                id_jbr = ((this.txtJBR.Tag == null) ? "" : this.txtJBR.Tag.ToString()),
                mc_jbr = this.txtJBR.Value ?? "",
                id_shop = ((this.txtDHMD.Tag == null) ? "" : this.txtDHMD.Tag.ToString()),
                mc_shop = this.txtDHMD.Value ?? "",
                id_gys = ((this.txtGYS.Tag == null) ? "" : this.txtGYS.Tag.ToString()),
                mc_gys = this.txtGYS.Value,
                bz = this.txtBZ.Value,
                dh_origin = this.txtDHDH.Value,
                je_mxtotal = this.txtZJE.Value.Digit(Global.je_digit),
                je_sf = this.txtSFJE.Value.Digit(Global.je_digit)
            };
        }
        /// <summary>
        /// Fills the header controls from a receipt. A null model is replaced by an empty one, so
        /// every box is cleared. Digit is set on the two amount boxes before their values, so the
        /// amounts are shown with Global.je_digit decimals. The paid amount comes only from je_sf,
        /// not from the line total.
        /// </summary>
        private void SetHeadData(Td_CgHead model)
        {
            if (model == null)
            {
                model = new Td_CgHead();
            }
            this.txtRQ.Value = Convert.ToDateTime(model.rq);
            this.txtDH.Value = model.dh;
            this.txtDH.Tag = ((model.id == null) ? "" : model.id);
            this.txtJBR.Value = model.mc_jbr;
            this.txtJBR.Tag = model.id_jbr;
            this.txtGYS.Value = model.mc_gys;
            this.txtGYS.Tag = model.id_gys;
            this.txtDHMD.Tag = model.id_shop;
            this.txtDHMD.Value = model.mc_shop;
            this.txtBZ.Value = model.bz;
            this.txtDHDH.Value = model.dh_origin;
            this.txtZJE.Digit = Global.je_digit;
            this.txtSFJE.Digit = Global.je_digit;
            this.txtZJE.Value = model.je_mxtotal.Digit(Global.je_digit);
            this.txtSFJE.Value = model.je_sf.Digit(Global.je_digit);
            this.txtZJE.Value = this.txtZJE.Value.Digit(Global.je_digit);
            this.txtSFJE.Value = this.txtSFJE.Value.Digit(Global.je_digit);
        }
        /// <summary>
        /// Shows a loading mask and fetches the receipt's lines on a worker thread, keyed by the
        /// receipt id; a null model sends a null id. Execution resumes on the form's thread after
        /// the await, then clears _querys. The list is replaced only when the call succeeds and
        /// returns a List&lt;Td_CgBody&gt;; otherwise the grid shows just the total row. The grid
        /// is bound in view mode.
        /// </summary>
        private async void LoadBodyData(Td_CgHead model)
        {
            MaskPanel _mask = new MaskPanel(this, 30, true, "加载明细...");
            Hashtable _httable = new Hashtable();
            BaseResult _Res = await Task.Run<BaseResult>(delegate ()
            {
                _httable.Add("id", (model != null) ? model.id : null);
                return Td_CgBLL.GetBody(_httable);
            });
            this._querys.Clear();
            if (_Res.Success)
            {
                List<Td_CgBody> _curr_querys = _Res.Data as List<Td_CgBody>;
                if (_curr_querys != null)
                {
                    this._querys = _curr_querys;
                }
            }
            this.BindData(false);
            this.M2_4.dgv.RefreshEdit();
            _mask.Dispose();
        }


        /// <summary>
        /// Copies an order's header into this receipt: handler, supplier, shop, remark, order
        /// number and line total. It leaves the receipt date, paid amount and number untouched.
        /// txtDH.Tag is kept as it is, and only a null Tag becomes "".
        /// </summary>
        private void SetOrderHeadData(Td_CgHead model)
        {
            if (model == null)
            {
                model = new Td_CgHead();
            }
            this.txtDH.Tag = ((this.txtDH.Tag == null) ? "" : this.txtDH.Tag);
            this.txtJBR.Value = model.mc_jbr;
            this.txtJBR.Tag = model.id_jbr;
            this.txtGYS.Value = model.mc_gys;
            this.txtGYS.Tag = model.id_gys;
            this.txtDHMD.Tag = model.id_shop;
            this.txtDHMD.Value = model.mc_shop;
            this.txtBZ.Value = model.bz;
            this.txtDHDH.Value = model.dh_origin;


            this.txtZJE.Value = model.je_mxtotal.Digit(Global.je_digit);
        }
        /// <summary>
        /// Loads an order's lines and converts them into receipt lines. The server data is JSON
        /// text whose body list is mapped field by field. The order's product name becomes mc. xh
        /// starts at 0 here, but BindData renumbers from 1. A line is flagged as a gift when its
        /// price is 0 or less and it has a bm.
        /// </summary>
        private async void LoadOrderBodyData(Td_CgHead model)
        {
            MaskPanel _mask = new MaskPanel(this, 30, true, "加载明细...");
            Hashtable _httable = new Hashtable();
            BaseResult _Res = await Task.Run<BaseResult>(delegate ()
            {
                _httable.Add("id", (model != null) ? model.id : null);
                return Td_CgBLL.GetOrderBody(_httable);
            });
            // The mask is closed before the result is examined. A failed call or null data leaves
            // _querys empty, and the grid then shows only the total row.
            _mask.Dispose();
            this._querys.Clear();
            if (_Res.Success && _Res.Data != null)
            {
                List<Td_Jh_dd_2_QueryModel> _curr_querys = JsonConvert.DeserializeObject<Td_jh_dd_model>(_Res.Data.ToString()).body;
                List<Td_CgBody> _newQuerys = new List<Td_CgBody>();
                int _index = 0;
                foreach (Td_Jh_dd_2_QueryModel item3 in _curr_querys)
                {
                    _newQuerys.Add(new Td_CgBody
                    {
                        xh = _index.ToString(),
                        flag_zs = (item3.dj <= 0 && !string.IsNullOrEmpty(item3.bm)),
                        barcode = item3.barcode,
                        bm = item3.bm,
                        mc = item3.shopsp_name,
                        dw = item3.dw,
                        sl = item3.sl,
                        dj = item3.dj,
                        je = item3.je,
                        zk = item3.zk,
                        je_zk = (item3.zk * item3.dj).Digit(Global.je_digit),
                        sl_kc = item3.sl_kc,
                        dj_ls = item3.dj_ls,
                        dj_pf = item3.dj_pf,
                        dj_jh = item3.dj_jh,
                        dj_ps = item3.dj_ps,
                        gg = item3.gg,
                        yxq = item3.yxq,
                        sort_id = item3.sort_id,
                        bz = item3.bz,
                        id_sp = item3.id_sp,
                        id_kcsp = item3.id_kcsp,
                        id_shopsp = item3.id_shopsp,
                        sl_total = item3.sl_total,
                        zhl = item3.zhl
                    });
                }
                this._querys = _newQuerys;
            }
            this.BindData(false);
            this.M2_4.dgv.RefreshEdit();
            // Only flag_sh equal to 1 counts as audited. txtDHDH_ButtonClick sets flag_sh to 0
            // before calling this, so an order loaded there always shows as not audited.
            this.M2_101.Text = ((model == null || model.flag_sh != 1) ? "未审核" : "已审核");
        }

        /// <summary>
        /// Switches to view mode, then sets the status text and icon from flag_sh. Null or any
        /// value other than 1 shows the not-audited state.
        /// </summary>
        private void UiOperShow(Td_CgHead model)
        {
            this.SetView();
            this.M2_101.Text = ((model == null || model.flag_sh != 1) ? "未审核" : "已审核");
            this.M2_101.Image = ((model == null || model.flag_sh != 1) ? JalriMex.ERP.Properties.Resources.sheetStatus : JalriMex.ERP.Properties.Resources.statusBill);
        }

        /// <summary>
        /// Sets up the handler search box from GetUserInfoTable. The drop-down returns the id and
        /// name columns, filters on name and the zjm column, and hides the id, zjm and contact
        /// columns. Picking a handler stores the name in Value and the id in Tag, then moves focus
        /// to the remark box.
        /// </summary>
        private void InitTextJbUserInfo()
        {

            this.txtJBR.DropDownMenu.Width = txtJBR.Width;
            this.txtJBR.DropDownMenu.MenuWidth = txtJBR.Width;
            this.txtJBR.Dgv.AllowUserToResizeRows = false;
            this.txtJBR.DropDownMenu.CallBackColumns = "id,名称";
            this.txtJBR.DropDownMenu.KeyWordsFilter = "名称,zjm";
            DataTable _tableData = this.GetUserInfoTable();
            this.txtJBR.Dgv.DataSource = _tableData;
            this.txtJBR.Dgv.Columns["id"].Visible = false;
            this.txtJBR.Dgv.Columns["zjm"].Visible = false;
            this.txtJBR.Dgv.Columns["邮箱"].Visible = false;
            this.txtJBR.Dgv.Columns["手机"].Visible = false;
            this.txtJBR.Dgv.Columns["电话"].Visible = false;
            this.txtJBR.Dgv.Columns["编码"].Width = 20;
            this.txtJBR.Dgv.Columns["名称"].Width = 60;
            this.txtJBR.Dgv.Dock = DockStyle.Fill;
            this.txtJBR.DropDownMenu.RowFilterVisible = true;
            this.txtJBR.DropDown.btnAdd.Width = 48;
            this.txtJBR.DropDown.btnRefresh.Visible = false;
            this.txtJBR.DropDown.btnRefresh.Width = 48;
            this.txtJBR.DropDown.panelBottom.Visible = false;
            this.txtJBR.DropDown.tbLayout.RowCount = 1;
            this.txtJBR.DropDown.Height = this.headJBR.Dgv.Height;
            this.txtJBR.DropDownMenu.Need_flag = true;
            // After keyboard confirmation in the drop-down, focus jumps to the paid-amount text
            // box. A Tab keystroke is then sent, moving focus on to the next control in tab order.
            this.txtJBR.DropDownMenu.NextTodoAction = ((KeyEventArgs k) => {
                this.txtSFJE.txtText.Focus();
                SendKeys.SendWait("{Tab}");
                return "";
            });
            // Every search box closes the other open drop-downs before opening its own. Only one
            // menu is open at a time.
            this.txtJBR.SearchClick += ((object e, EventArgs v) =>
            {
                this.CloseOtherDropDown();
                this.txtJBR.DropDownMenu.OpenMenu(this.txtJBR.Value);
                this.txtJBR.Focus();
            });
            this.txtJBR.DropDown.SelectChanged += ((DistinctKeyValue data) =>
            {
                this.txtJBR.Value = data.Text;
                this.txtJBR.Tag = data.Id;
                this.txtJBR.DropDownMenu.Menu.Close();
                this.txtBZ.Focus();
            });
            this.txtJBR.CloseOtherDropDown = delegate ()
            {
                this.CloseOtherDropDown();
            };


            this.txtJBR.DropDownMenu.CloseOtherEvent += delegate ()
            {
                this.CloseOtherDropDown();
            };
            this.txtJBR.DropDown.UpdateEvent += delegate ()
            {
                DataTable dt = this.GetUserInfoTable();
                this.txtJBR.Dgv.DataSource = null;
                this.txtJBR.Dgv.DataSource = dt;
                this.txtJBR.Dgv.Columns["id"].Visible = false;
                this.txtJBR.Dgv.Columns["zjm"].Visible = false;
                this.txtJBR.Dgv.Columns["邮箱"].Visible = false;
                this.txtJBR.Dgv.Columns["手机"].Visible = false;
                this.txtJBR.Dgv.Columns["电话"].Visible = false;
                this.txtJBR.Dgv.Columns["编码"].Width = 20;
                this.txtJBR.Dgv.Columns["名称"].Width = 60;
                this.txtJBR.Dgv.ColumnHeadersVisible = false;
                this.txtJBR.DropDownMenu.RowFilterVisible = true;
                this.txtJBR.DropDown.btnAdd.Width = 48;
                this.txtJBR.DropDown.btnRefresh.Width = 48;
            };
        }
        /// <summary>
        /// Sets up the receiving-shop search box in the same way as the handler box, fed by
        /// GetShopInfoTable. Init later disables txtDHMD, so the shop normally comes from the login
        /// defaults, a loaded receipt or a chosen order. The refresh hides columns by position 0
        /// and 2, so it depends on the table's column order.
        /// </summary>
        private void InitTextShShopInfo()
        {
            this.txtDHMD.DropDownMenu.Width = 650;
            this.txtDHMD.DropDownMenu.MenuWidth = 650;
            this.txtDHMD.Dgv.AllowUserToResizeRows = false;
            this.txtDHMD.DropDownMenu.CallBackColumns = "id,名称";
            this.txtDHMD.DropDownMenu.KeyWordsFilter = "名称,zjm";
            DataTable _tableData = this.GetShopInfoTable();
            this.txtDHMD.Dgv.DataSource = _tableData;
            this.txtDHMD.Dgv.Columns[0].Visible = false;
            this.txtDHMD.Dgv.Columns["zjm"].Visible = false;
            this.txtDHMD.Dgv.Dock = DockStyle.Fill;
            this.txtDHMD.DropDownMenu.RowFilterVisible = true;
            this.txtDHMD.DropDown.btnAdd.Width = 48;
            this.txtDHMD.DropDown.btnRefresh.Visible = false;
            this.txtDHMD.DropDown.btnRefresh.Width = 48;
            this.txtDHMD.DropDown.panelBottom.Visible = false;
            this.txtDHMD.DropDown.tbLayout.RowCount = 1;
            this.txtDHMD.DropDown.Height = this.headJBR.Dgv.Height;
            this.txtDHMD.DropDownMenu.Need_flag = true;
            this.txtDHMD.DropDownMenu.NextTodoAction = ((KeyEventArgs k) =>
            {
                SendKeys.SendWait("{Tab}");
                return "";
            });
            this.txtDHMD.SearchClick += ((object e, EventArgs v) =>
            {
                this.CloseOtherDropDown();
                this.txtDHMD.DropDownMenu.OpenMenu(this.txtDHMD.Value);
                this.txtDHMD.Focus();
            });
            this.txtDHMD.DropDown.SelectChanged += ((DistinctKeyValue data) =>
            {
                this.txtDHMD.Value = data.Text;
                this.txtDHMD.Tag = data.Id;
                this.txtDHMD.DropDownMenu.Menu.Close();
                this.txtBZ.Focus();
            });
            this.txtDHMD.CloseOtherDropDown = delegate ()
            {
                this.CloseOtherDropDown();
            };
            this.txtDHMD.DropDownMenu.CloseOtherEvent += delegate ()
            {
                this.CloseOtherDropDown();
            };
            this.txtDHMD.DropDown.UpdateEvent += delegate ()
            {
                DataTable dt = this.GetShopInfoTable();
                this.txtDHMD.Dgv.DataSource = null;
                this.txtDHMD.Dgv.DataSource = dt;
                this.txtDHMD.Dgv.Columns[0].Visible = false;
                this.txtDHMD.Dgv.Columns[2].Visible = false;
                this.txtDHMD.Dgv.ColumnHeadersVisible = false;
                this.txtDHMD.DropDownMenu.RowFilterVisible = true;
                this.txtDHMD.DropDown.btnAdd.Width = 48;
                this.txtDHMD.DropDown.btnRefresh.Width = 48;
            };
        }

        /// <summary>
        /// Sets up the supplier search box from GetGysInfoTable. Its callback columns name the id
        /// column "Id". Choosing a supplier sets EnterJumupEnable and, when the grid has rows,
        /// focuses the grid on the first row's barcode cell. The keyboard-confirm path moves the
        /// grid cursor the same way but leaves focus where it is.
        /// </summary>
        private void InitTextGysInfo()
        {
            this.txtGYS.DropDownMenu.Width = 650;
            this.txtGYS.DropDownMenu.MenuWidth = 650;
            this.txtGYS.Dgv.AllowUserToResizeRows = false;
            this.txtGYS.DropDownMenu.CallBackColumns = "Id,名称";
            this.txtGYS.DropDownMenu.KeyWordsFilter = "名称,zjm";
            DataTable _tableData = this.GetGysInfoTable();
            this.txtGYS.Dgv.DataSource = _tableData;
            this.txtGYS.Dgv.Columns[0].Visible = false;
            this.txtGYS.Dgv.Columns["zjm"].Visible = false;
            this.txtGYS.Dgv.Dock = DockStyle.Fill;
            this.txtGYS.DropDownMenu.RowFilterVisible = true;
            this.txtGYS.DropDown.btnAdd.Width = 48;
            this.txtGYS.DropDown.btnRefresh.Visible = false;
            this.txtGYS.DropDown.btnRefresh.Width = 48;
            this.txtGYS.DropDown.panelBottom.Visible = false;
            this.txtGYS.DropDown.tbLayout.RowCount = 1;
            this.txtGYS.DropDown.Height = this.headGYS.Dgv.Height;
            this.txtGYS.DropDownMenu.Need_flag = true;
            this.txtGYS.DropDownMenu.NextTodoAction = ((KeyEventArgs k) =>
            {
                DataGridView dgv_m2 = this.M2_4.dgv;
                if (dgv_m2.Rows.Count > 0)
                {
                    dgv_m2.FirstDisplayedScrollingRowIndex = 0;
                    dgv_m2.CurrentCell = dgv_m2.Rows[0].Cells["barcode"];
                }
                return "";
            });
            this.txtGYS.SearchClick += ((object e, EventArgs v) =>
            {
                this.CloseOtherDropDown();
                this.txtGYS.DropDownMenu.OpenMenu(this.txtGYS.Value);
                this.txtGYS.Focus();
            });
            this.txtGYS.DropDown.SelectChanged += ((DistinctKeyValue data) =>
            {
                this.txtGYS.Value = data.Text;
                this.txtGYS.Tag = data.Id;
                this.txtGYS.DropDownMenu.Menu.Close();
                this.EnterJumupEnable = true;
                DataGridView dgv_m2 = this.M2_4.dgv;
                if (dgv_m2.Rows.Count > 0)
                {
                    dgv_m2.Focus();
                    dgv_m2.FirstDisplayedScrollingRowIndex = 0;
                    dgv_m2.CurrentCell = dgv_m2.Rows[0].Cells["barcode"];
                }
            });
            this.txtGYS.CloseOtherDropDown = delegate ()
            {
                this.CloseOtherDropDown();
            };
            this.txtGYS.DropDownMenu.CloseOtherEvent += delegate ()
            {
                this.CloseOtherDropDown();
            };
            this.txtGYS.DropDown.UpdateEvent += delegate ()
            {
                DataTable dt = this.GetGysInfoTable();
                this.txtGYS.Dgv.DataSource = null;
                this.txtGYS.Dgv.DataSource = dt;
                this.txtGYS.Dgv.Columns[0].Visible = false;
                this.txtGYS.Dgv.Columns[2].Visible = false;
                this.txtGYS.Dgv.ColumnHeadersVisible = false;
                this.txtGYS.DropDownMenu.RowFilterVisible = true;
                this.txtGYS.DropDown.btnAdd.Width = 48;
                this.txtGYS.DropDown.btnRefresh.Width = 48;
            };
        }

        /// <summary>
        /// Starts the form with empty list and detail grids and sets the titles and header layout.
        /// It hides menu buttons this sheet does not use and applies UiChange, which replaces the
        /// fixed 151 px header height with one measured from txtBZ. The three search boxes are then
        /// configured. The date, shop and order-number text entry are disabled, so the order number
        /// can only come from its button.
        /// </summary>
        public override void Init()
        {
            this.M1_4.Fill<Td_CgHead>(new List<Td_CgHead>(), false, null, null, null, null, true);
            this.M2_4.Fill<Td_CgBody>(new List<Td_CgBody>(), false, null, null, null, null, true);
            this.M1_4.Fill<Td_CgHead>(new List<Td_CgHead>(), false, null, null, null, null, true);
            this.M2_4.Fill<Td_CgBody>(new List<Td_CgBody>(), false, null, null, null, null, true);
            this.M2_2.Height = 151;
            this.M1_1.Text = "采购收货列表";
            this.M2_1.Text = "采购收货";
            this.M2_1.Location = new Point(0, 0);
            this.M2_2.Location = new Point(0, 36);
            M2_2_2.Height = this.M2_2.Height;
            this.txtRQ.Enabled = false;
            this.HeadMenu.btnInvalid.Visible=false;
            this.HeadMenu.btnDelete.Visible = false;
            this.HeadMenu.btnreturn.Visible = false;
            this.HeadMenu.btnPrint.Visible = true;
            this.HeadMenu.btnSetting.Visible = false;
            this.HeadMenu.lblLine2.Visible = false;
            this.HeadMenu.btnrefresh.Visible = false;
            UiChange?.Invoke();
            InitTextJbUserInfo();
            InitTextShShopInfo();
            InitTextGysInfo();
            this.headDHMD.Visible = false;
            this.txtDHMD.Enabled = false;
            this.txtDHDH.txtText.Enabled = false;
            // When parameter isxs_productiondate is "0", the expiry and production-date columns
            // are put in ColNameVisibleList. Any other value clears the list. The same check is
            // repeated in M1_4_SelectRow and ReSet.
            if (pubSyncServBLL.GetParmValue("isxs_productiondate") == "0")
            {
                this.M2_4.ColNameVisibleList = new string[]
                {
                    "yxq",
                    "scrq"
                };
            }
            else
            {
                this.M2_4.ColNameVisibleList = null;
            }
            // Pending keystrokes are flushed before focus moves to the list's number filter. Its
            // whole text is then selected, so typing replaces it.
            SendKeys.Flush();
            headDH.Select(0, headDH.Value.Length);
            headDH.Focus();
            // SetQueryDateInitVaue runs last, after the controls it may touch have been configured
            // above.
            SetQueryDateInitVaue();
        }
        /// <summary>
        /// Before switching to another receipt, unsaved changes are offered for saving. Cancel
        /// returns to view mode and the switch goes ahead. OK on a not-audited receipt with no
        /// supplier focuses the supplier box and abandons the switch. OK on an audited receipt
        /// saves nothing and continues.
        /// </summary>
        protected override void M1_4_SelectRow(object obj)
        {
            base.M1_4_SelectRow(obj);
            if (this.Modify_Status)
            {
                using (Messages _messages = new Messages("是否保存数据？", false, false, "确定", "取消", 1, ""))
                {
                    DialogResult res = _messages.ShowDialog(this);
                    if (res != DialogResult.OK)
                    {
                        this.SetView();
                    }
                    else if (this.M2_101.Text == "未审核")
                    {
                        if (string.IsNullOrEmpty(this.txtGYS.Value))
                        {
                            txtGYS.Focus();
                            return;
                        }
                        // FrmSheetBase_SaveHandle is async void, so the selected receipt is loaded
                        // below without waiting for the save request to finish.
                        this.FrmSheetBase_SaveHandle();
                    }
                }
            }
            if (pubSyncServBLL.GetParmValue("isxs_productiondate") == "0")
            {
                this.M2_4.ColNameVisibleList = new string[]
                {
                    "yxq",
                    "scrq"
                };
            }
            else
            {
                this.M2_4.ColNameVisibleList = null;
            }
            this.GetHeaderInfo?.Invoke(obj);
            this.SetView();
        }

        /// <summary>
        /// Reloads a single receipt by number, searching from the form's receipt date to today. It then either
        /// reruns the list query or refreshes the list, optionally selecting the receipt.
        /// </summary>
        public async override void GetSingleSheetData(SheetOperModel param, bool is_reflush = true, bool is_selectRow = true)
        {
            if (param == null)
            {
                return;
            }
            string txtKeyword = param.dh;
            Hashtable _httable = new Hashtable();
            MaskPanel _mask = new MaskPanel(this, 30, true, null);
            // Uses the earlier of the form's receipt date and now as the start date. For example,
            // a receipt dated three days ago is searched from that day.
            DateTime _rq_b = (this.txtRQ.Value < DateTime.Now) ? this.txtRQ.Value : DateTime.Now;
            BaseResult _Res = await Task.Run(delegate
            {
                // The search runs from the receipt date on the form to today, so this lookup
                // finds the receipt that was just saved.
                _httable.Add("rq_b", _rq_b.ToString("yyyy-MM-dd") + " 00:00:00");
                _httable.Add("rq_e", DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
                _httable.Add("keyword", txtKeyword);
                _httable.Add("flag_sh", "");
                return this.Td_CgBLL.GetHead(_httable);
            });
            _mask.Dispose();
            if (_Res.Success)
            {
                List<Td_CgHead> _headList = _Res.Data as List<Td_CgHead>;
                if (_headList != null)
                {
                    // Find returns null when no result has exactly this number. The three calls
                    // below then reset the header to empty, load with a null id, and show the
                    // not-audited state.
                    Td_CgHead _curr_head = _headList.Find((Td_CgHead t) => t.dh == txtKeyword);
                    this.SetHeadData(_curr_head);
                    this.LoadBodyData(_curr_head);
                    this.UiOperShow(_curr_head);
                    // is_reflush reruns the full list query through the base form. Otherwise the
                    // list is refreshed without selecting. Then either this receipt is passed to
                    // M1_4_SelectRow as an object, or the form simply returns to view mode.
                    if (is_reflush)
                    {
                        this.FrmSheetBase_QueryHandle();
                        return;
                    }
                    this.RefreshHeadData(false);
                    if (is_selectRow)
                    {
                        this.M1_4_SelectRow(_curr_head);
                        return;
                    }
                    this.SetView();
                }
            }
        }
        /// <summary>
        /// Checks run in this order, and the first failure stops the save: audited receipt, no
        /// barcode lines on a new receipt, missing supplier, products not belonging to the
        /// supplier, then purchase price above retail. Only the last check can be overridden, by
        /// confirming the dialog.
        /// </summary>
        public override bool SaveValid()
        {
            if(this.M2_101.Text == "已审核")
            {
                using (Messages _messages = new Messages("单据已审核,无需保存", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                }
                return false;
            }
            if (OperType == "Add")
            {
                SortableBindingList<Td_CgBody> shopspList = this.M2_4.dgv.DataSource as SortableBindingList<Td_CgBody>;
                if (shopspList != null)
                {
                    // Only lines with a barcode count, so blank placeholder lines alone are not
                    // enough to save.
                    if (shopspList.Where(t => !string.IsNullOrEmpty(t.barcode)).ToList().Count <= 0)
                    {
                        using (Messages messages = new Messages("没有商品明细，不能保存", true, false, null, null, 1, ""))
                        {
                            messages.ShowDialog(this);
                        }
                        return false;
                    }
                }
            }
            if (string.IsNullOrEmpty(this.txtGYS.Value))
            {
                this.M2_4.dgv.RefreshEdit();
                if (this.frmItem != null && this.frmItem.Visible)
                {
                    this.frmItem.Dispose();
                }
                
                using (Messages _messages = new Messages("请选择供应商", true, false, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                    txtGYS.Focus();
                    this.txtGYS.DropDownMenu.Focus();
                }
                
                return false;
            }
            // With parameter jh_inputspbygys set to "1", each barcode line is checked against the
            // supplier through a synchronous query on the form's thread, one call per line. A
            // failed query is not treated as a mismatch. Only a successful empty result blocks the
            // save.
            if (pubSyncServBLL.GetParmValue("jh_inputspbygys") == "1")
            {
                foreach (Td_CgBody item2 in this._querys)
                {
                    if (!string.IsNullOrEmpty(item2.barcode))
                    {
                        BaseResult _GysRes = this.Tb_ShopspBLL.GetItemList(new Hashtable
                        {
                            {
                                "barcode",
                                item2.barcode ?? ""
                            },
                            {
                                "id_gys",
                                this.txtGYS.Tag.ToString()
                            }
                        });
                        if (_GysRes.Success)
                        {
                            List<Tb_ShopSPList> _gysList = _GysRes.Data as List<Tb_ShopSPList>;
                            if (_gysList != null && _gysList != null && _gysList.Count <= 0)
                            {
                                using (Messages _messages = new Messages("第" + item2.xh + "行的条码为:" + item2.barcode + "不是供应商:" + this.txtGYS.Value?.ToString() + " 的商品", true, false, null, null, 1, ""))
                                {
                                    _messages.ShowDialog(this);
                                }
                                this.M2_4.dgv.RefreshEdit();
                                this.SetEdit();
                                return false;
                            }
                        }
                    }
                }
            }
            SortableBindingList<Td_CgBody> source = this.M2_4.dgv.DataSource as SortableBindingList<Td_CgBody>;
            if (source != null)
            {
                StringBuilder overPricedLines = new StringBuilder();
                foreach (Td_CgBody item in source)
                {
                    if (item.dj > item.dj_ls)
                    {
                        overPricedLines.Append(item.xh + ",");
                    }
                }
                if (overPricedLines.Length != 0)
                {
                    using (Messages _messages = new Messages("第" + overPricedLines.Remove(overPricedLines.Length - 1, 1).ToString() + " 行的进货价大于零售价！\r\n确认继续保存吗？", false, false, "确定", "取消", 1, ""))
                    {
                        DialogResult _gb_messages = _messages.ShowDialog(this);
                        if (_gb_messages != DialogResult.OK)
                        {
                            return false;
                        }
                        return true;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Prepares the form for a new or copied receipt after applying the date-column setting.
        /// Any other typestr only applies that setting.
        /// </summary>
        public override void ReSet(string typestr)
        {
            if (pubSyncServBLL.GetParmValue("isxs_productiondate") == "0")
            {
                this.M2_4.ColNameVisibleList = new string[]
                {
                    "yxq",
                    "scrq"
                };
            }
            else
            {
                this.M2_4.ColNameVisibleList = null;
            }
            if (typestr == "Add")
            {
                this.M2_101.Text = "未审核";
                this.txtDH.Value = "";
                this.M2_101.Image = JalriMex.ERP.Properties.Resources.sheetStatus;
                // A new receipt starts from the login user as handler and the login shop as
                // receiving shop, with the current time. Supplier, remark and amounts start empty.
                this.SetHeadData(new Td_CgHead
                {
                    rq = DateTime.Now.ToString(this.txtRQ.Format),
                    id_jbr = Global.LoginInfo.id_user,
                    mc_jbr = Global.LoginInfo.mc_user,
                    mc_shop = Global.LoginInfo.mc_shop,
                    id_shop = Global.LoginInfo.id_shop
                });
                this.txtDH.Value = "";
                this.txtJBR.Value = Global.LoginInfo.mc_user;
                this.txtSFJE.Value = 0;
                this.SetEdit();
                this.HeadMenu.btnPrint.Visible = false;
                // The receipt number is requested in the background behind a "正在生成单号" mask. txtDH
                // stays empty until the callback fills it. On failure the server message, or a
                // fallback text, is shown, and the number stays empty.
                this.DoWorkAsync(delegate (BaseResult res)
                {
                    res = this.Td_CgBLL.CreateDH();
                    return res;
                }, delegate (BaseResult res)
                {
                    if (!res.Success)
                    {
                        using (Messages _messages = new Messages(res.Message.FirstOrDefault<string>() ?? "生成单号失败,请尝试重新新建操作", true, false, null, null, 1, ""))
                        {
                            _messages.ShowDialog();
                        }
                    }
                    else
                    {
                        this.txtDH.Value = res.Data.ToString();
                    }
                }, true, 0, "正在生成单号...", true);
                // Only the list is cleared here, not the grid. FrmSheetBase_NewHandle adds the
                // first blank line right after and rebinds.
                this._querys.Clear();
                txtGYS.Focus();
                txtGYS.DropDownMenu.Focus();
                return;
            }
            if (typestr == "Copy")
            {
                // A copy keeps the loaded lines, supplier and other header fields. It clears the
                // number, resets the date to now and marks the receipt as not audited. An empty
                // copy gets one blank line so the grid has a row to edit.
                this.M2_101.Text = "未审核";
                this.txtRQ.Value = DateTime.Now;
                this.M2_101.Image = JalriMex.ERP.Properties.Resources.sheetStatus;
                this.BindData(true);
                this.txtDH.Value = "";
                this.SetEdit();
                if (this._querys.Count <= 0)
                {
                    this.BodyAddAction(true);
                    if (this.frmItem != null && this.frmItem.Visible)
                    {
                        this.frmItem.Dispose();
                    }
                }
                this.HeadMenu.btnPrint.Visible = false;
            }
        }
        /// <summary>
        /// Recomputes every line and refills the grid, then pushes the line total into the header.
        /// Lines are numbered 1..n. A zero discount becomes 1. je is dj * sl * zk, and sl_total is
        /// sl times the unit conversion zhl. A zero or negative price with a bm marks the line as a
        /// gift.
        /// </summary>
        public override void BindData(bool edit = false)
        {
            int _index = 1;
            for (int i = 0; i < this._querys.Count; i++)
            {
                this._querys[i].xh = (i + 1).ToString();
            }
            foreach (Td_CgBody item in this._querys)
            {
                if (item.zk == 0m)
                {
                    item.zk = _index;
                }
                item.je = (item.dj * item.sl * item.zk).Digit(Global.je_digit).Value;
                item.je_zk = (item.zk * item.dj).Digit(Global.je_digit);
                item.sl_total = (item.sl * item.zhl).Digit(Global.sl_digit);
                item.flag_zs = (item.dj <= 0 && !string.IsNullOrEmpty(item.bm));
            }
            List<Td_CgBody> source = this._querys.ToList<Td_CgBody>();
            // Builds a total row that is added only to the grid copy, never to _querys. For lines
            // (sl 2, dj 5, zk 1) and (sl 1, dj 8, zk 0.5), the total row shows sl 3 and je 14.
            Td_CgBody _tagItem = new Td_CgBody
            {
                xh = "合计",
                sl = (from t in source
                      select t.sl).Sum().Digit(Global.sl_digit),
                je = (from t in source
                      select t.je).Sum().Digit(Global.je_digit)
            };
            source.Add(_tagItem);
            this.M2_4.SumField = new string[]
            {
                "xh",
                "sl",
                "je",
            };
            this.M2_4.Fill<Td_CgBody>(source, edit, null, null, null, null, true);
            // The header goes through GetHeadData and SetHeadData so only the line total changes.
            // With the example above, txtZJE shows 14. txtRQ is rewritten from its formatted text
            // on every rebind. je_pay is set on this object but SetHeadData does not read it.
            Td_CgHead _headData = this.GetHeadData();
            _headData.je_mxtotal = (from t in this._querys
                                    select t.je).Sum().Digit(Global.je_digit);
            _headData.je_pay = (from t in this._querys
                                select t.je).Sum().Digit(Global.je_digit);
           
            this.SetHeadData(_headData);
        }

        /// <summary>
        /// Recomputes only the edited line, then updates the grid's last row and the header totals
        /// in place without a full rebind. This keeps the current edit position. obj must be the
        /// edited grid row, bound to a Td_CgBody.
        /// </summary>
        public override void M2_4_CellEndEdit(object obj)
        {
           
            int _index = 1;
            Td_CgBody _index_item = (Td_CgBody)((DataGridViewRow)obj).DataBoundItem;
            _index_item.sl = _index_item.sl.Digit(Global.sl_digit);
            _index_item.dj = _index_item.dj.Digit(Global.dj_digit);
            _index_item.je = (_index_item.dj * _index_item.sl * _index_item.zk).Digit(Global.je_digit).Value;
            _index_item.je_zk = (_index_item.zk * _index_item.dj).Digit(Global.je_digit);
            _index_item.sl_total = (_index_item.sl * _index_item.zhl).Digit(Global.sl_digit);
            _index_item.flag_zs = (_index_item.dj <= 0 && !string.IsNullOrEmpty(_index_item.bm));
            // When parameter jh_zk_allowgtone is "0", a discount above 1 is reset to 1 and the
            // line recomputed before the total row and header totals are refreshed.
            if (this.M2_4.dgv.CurrentCell.OwningColumn.Name == "zk" && pubSyncServBLL.GetParmValue("jh_zk_allowgtone") == "0")
            {
                // _index is 1. A discount of 1.2 is therefore reset to 1 and the amount recomputed
                // before the message is shown, so the grid never holds the larger value.
                if (_index_item.zk > _index)
                {
                    using (Messages _messages = new Messages("明细中第" + _index_item.xh + "行的折扣不能大于1！", true, false, null, null, 1, ""))
                    {
                        _index_item.zk = _index;
                        _index_item.je = (_index_item.dj * _index_item.sl * _index_item.zk).Digit(Global.je_digit).Value;
                        _index_item.je_zk = (_index_item.zk * _index_item.dj).Digit(Global.je_digit);
                        _messages.ShowDialog(this.M2_4.dgv);
                        this.M2_4.dgv.Refresh();
                    }
                }
            }
            // The totals come from _querys. The edited line's new amount is included only when the
            // edited row's object is the one held in that list.
            List<Td_CgBody> source = this._querys.ToList<Td_CgBody>();
            Td_CgBody _tagItem = new Td_CgBody
            {
                xh = "合计",
                sl = (from t in source
                      select t.sl).Sum().Digit(Global.sl_digit),
                je = (from t in source
                      select t.je).Sum().Digit(Global.je_digit)
            };
            if (this.M2_4.dgv.Rows.Count > 0)
            {
                this.M2_4.dgv.Rows[this.M2_4.dgv.Rows.Count - 1].Cells["xh"].Value = _tagItem.xh;
                this.M2_4.dgv.Rows[this.M2_4.dgv.Rows.Count - 1].Cells["sl"].Value = _tagItem.sl;
                this.M2_4.dgv.Rows[this.M2_4.dgv.Rows.Count - 1].Cells["je"].Value = _tagItem.je;
            }
            // The sums here are not passed through Digit. SetHeadData applies Global.je_digit when
            // it sets txtZJE.
            Td_CgHead _headData = this.GetHeadData();
            _headData.je_mxtotal = (from t in this._querys
                                    select t.je).Sum();
            _headData.je_pay = (from t in this._querys
                                select t.je).Sum();
            this.SetHeadData(_headData);
            this.M2_4.dgv.Refresh();
        }

        /// <summary>
        /// Blocks product entry only while the current cell is in the barcode column and no
        /// supplier is chosen. In that case it closes any open product picker and sends focus to
        /// the supplier box. Any other column passes, even without a supplier.
        /// </summary>
        public override bool InputItemValueValid()
        {
            DataGridViewCell cell = this.M2_4.dgv.CurrentCell;
            if (cell != null && cell.OwningColumn.Name == "barcode" && string.IsNullOrEmpty(this.txtGYS.Value))
            {
                this.M2_4.dgv.RefreshEdit();
                if (this.frmItem != null && this.frmItem.Visible)
                {
                    this.frmItem.Dispose();
                }
                using (Messages _messages = new Messages("请选择供应商", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                    txtGYS.Focus();
                    this.txtGYS.DropDownMenu.Focus();
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Queries receipts by date range and audit status on a worker thread, sending an empty
        /// keyword. The number, supplier, shop, handler and creator filters are applied locally to
        /// the returned list, each only when set. With is_selectRow, the first match is loaded. An
        /// empty list passes null, which GetHeaderInfo ignores.
        /// </summary>
        public async override void RefreshHeadData(bool is_selectRow = false)
        {
            string txtKeyword = this.headDH.Value;
            DateTime dateTime = this.headKDRQ1.Value;
            DateTime t2 = this.headKDRQ2.Value;
            string txtKeyword2 = this.head_cbx_Status.Value.ToString();
            string edt_jbr = this.headJBR.Tag?.ToString();
            Hashtable _httable = new Hashtable();
            MaskPanel _mask = new MaskPanel(this, 30, true, "正在查询...");
            BaseResult _Res = await Task.Run(delegate
            {
                // Both dates are formatted with their controls' own Format and then extended with
                // time bounds, so the range covers whole days from 00:00:00 to 23:59:59.
                _httable.Add("rq_b", dateTime.ToString(this.headKDRQ1.Format) + " 00:00:00");
                _httable.Add("rq_e", t2.ToString(this.headKDRQ2.Format) + " 23:59:59");
                _httable.Add("keyword", "");
                _httable.Add("flag_sh", txtKeyword2);
                return this.Td_CgBLL.GetHead(_httable);
            });
            _mask.Dispose();
            if (_Res.Success)
            {
                List<Td_CgHead> _headList = _Res.Data as List<Td_CgHead>;
                if (_headList != null)
                {
                    string edt_gys_id = this.headGYS.Tag?.ToString() ?? "";
                    string edt_shop_id = this.headDHMD.Tag?.ToString() ?? "";
                    string edt_jbr_id = this.headJBR.Tag?.ToString() ?? "";
                    string edt_zdr_id = this.headZDR.Tag?.ToString() ?? "";
                    if (!string.IsNullOrEmpty(txtKeyword))
                    {
                        // Contains is an ordinal, case-sensitive substring test on dh. Typing part
                        // of a number is enough to match.
                        _headList = (from t in _headList
                                     where t.dh.Contains(txtKeyword)
                                     select t).ToList<Td_CgHead>();
                    }
                    if (!string.IsNullOrEmpty(edt_gys_id))
                    {
                        _headList = (from t in _headList
                                     where t.id_gys == edt_gys_id
                                     select t).ToList<Td_CgHead>();
                    }
                    if (!string.IsNullOrEmpty(edt_shop_id))
                    {
                        _headList = (from t in _headList
                                     where t.id_shop == edt_shop_id
                                     select t).ToList<Td_CgHead>();
                    }
                    if (!string.IsNullOrEmpty(edt_jbr_id))
                    {
                        _headList = (from t in _headList
                                     where t.id_jbr == edt_jbr_id
                                     select t).ToList<Td_CgHead>();
                    }
                    // The creator (zdr) filter compares against id_create.
                    if (!string.IsNullOrEmpty(edt_zdr_id))
                    {
                        _headList = (from t in _headList
                                     where t.id_create == edt_zdr_id
                                     select t).ToList<Td_CgHead>();
                    }
                    this.M1_4.Fill<Td_CgHead>(_headList,false,null,null,null,null,true);
                    if (is_selectRow)
                    {
                        this.M1_4_SelectRow(_headList.FirstOrDefault<Td_CgHead>());
                    }
                    this.HeadMenu.btnPrint.Visible = true;
                }
            }
        }
        /// <summary>
        /// Builds the print rows for the receipt selected in the list. Printing is refused while
        /// the receipt is new or has unsaved changes. The header comes from the list's current row,
        /// or an empty head when there is none. The lines come from _querys, so the two match only
        /// while the selected receipt is the loaded one.
        /// </summary>
        public override void SetPrintData()
        {
            if (this.OperType == "Add" || this.Modify_Status)
            {
                using (Messages _messages1 = new Messages("请保存数据...", true, true, null, null, 1, ""))
                {
                    _messages1.ShowDialog(this);
                }
                return;
            }
            Td_CgHead _headItem = new Td_CgHead();
            if (M1_4.dgv.CurrentRow != null)
            {
                DataGridViewRow row = this.M1_4.dgv.CurrentRow;
                Td_CgHead _curr_Item;
                if (row == null)
                {
                    _curr_Item = null;
                }
                else
                {
                    _curr_Item = (row.DataBoundItem as Td_CgHead);
                }
                if (_curr_Item != null)
                {
                    _headItem = _curr_Item;
                }
            }
            List<Td_CgBody> body = this._querys;
            List<Td_Jh_1_Query_DetailModel_AR> list = new List<Td_Jh_1_Query_DetailModel_AR>();
            foreach (Td_CgBody item3 in body)
            {
                // One flat record is created per line, repeating the header fields on each. Every
                // value is filled twice, under the body_/head_ names and under the Chinese column
                // names, so report templates can use either set. The quantity total sums sl_total
                // rather than sl.
                list.Add(new Td_Jh_1_Query_DetailModel_AR
                {
                    head_gys_name = _headItem.mc_gys,
                    head_gys_tel = "",
                    head_dh = _headItem.dh,
                    head_dh_origin = (_headItem.dh_origin?.ToString() ?? ""),
                    head_shop_name = _headItem.mc_shop,
                    head_jbr_name = _headItem.mc_jbr,
                    head_rq = _headItem.rq,
                    head_je_sf = _headItem.je_sf.Digit(Global.je_digit).ToString(),
                    head_je_mxtotal = _headItem.je_mxtotal.ToString(),
                    head_sl_mxtotal = (from t in body
                                       select t.sl_total).Sum().ToString(),
                    head_bz = (_headItem.bz ?? ""),
                    body_xh = item3.xh,
                    body_barcode = item3.barcode,
                    body_bm = item3.bm,
                    body_shopsp_name = item3.mc,
                    body_dw = item3.dw,
                    body_sl = item3.sl.ToString(),
                    body_dj = item3.dj.ToString(),
                    body_je = item3.je.ToString(),
                    body_dj_ls = item3.dj_ls.ToString(),
                    body_ls_kc = item3.sl_kc.ToString(),
                    body_gg = (item3.gg ?? ""),
                    body_bz = item3.bz,
                    head_create_name = _headItem.zdr,
                    head_rq_create = (_headItem.rq_create?.ToString() ?? ""),
                    head_sh_name = (_headItem.flag_sh == 1) ? (_headItem.shr?.ToString() ?? "") : "",
                    head_rq_sh = (_headItem.flag_sh == 1) ? (_headItem.rq_create?.ToString() ?? "") : "",
                    body_color = "",
                    body_size = "",
                    body_scrq = ((item3.scrq != null) ? item3.scrq.Value.ToString() : null) ?? "",
                    body_yxq = item3.yxq.ToString(),
                    body_tax_rate = "",
                    body_dj_bhs = "",
                    body_je_bhs = "",
                    body_je_se = "",
                    供应商 = _headItem.mc_gys,
                    供应商电话 = "",
                    单号 = _headItem.dh,
                    订货单号 = (_headItem.dh_origin?.ToString() ?? ""),
                    收货门店 = _headItem.mc_shop,
                    经办人 = _headItem.mc_jbr,
                    开单日期 = (_headItem.rq?.ToString() ?? ""),
                    实付金额 = _headItem.je_sf.Digit(Global.je_digit).ToString(),
                    合计金额 = (this.txtZJE.Value.ToString() ?? ""),
                    合计数量 = (from t in body
                                select t.sl_total).Sum().ToString(),
                    备注 = _headItem.bz,
                    序号 = item3.xh,
                    商品条码 = item3.barcode,
                    商品编码 = item3.bm,
                    商品名称 = item3.mc,
                    单位 = item3.dw,
                    数量 = item3.sl.ToString(),
                    单价 = item3.dj.ToString(),
                    进货价 = item3.dj_jh.ToString(),
                    零售价 = item3.dj_ls.ToString(),
                    金额 = item3.je.ToString(),
                    零售单价 = item3.dj_ls.ToString(),
                    库存数量 = item3.sl_kc.ToString(),
                    规格 = item3.gg,
                    明细备注 = item3.bz,
                    制单人 = _headItem.zdr,
                    制单时间 = (_headItem.rq?.ToString() ?? ""),
                    审核人 = ((_headItem.flag_sh == 1) ? (_headItem.shr?.ToString() ?? "") : ""),
                    审核时间 = ((_headItem.flag_sh == 1) ? (_headItem.rq?.ToString() ?? "") : ""),
                    颜色 = " ",
                    尺码 = " ",
                    生产日期 = ((item3.scrq != null) ? item3.scrq.Value.ToString() : null) ?? "",
                    保质期 = item3.yxq.ToString(),
                    税率 = "",
                    不含税单价 = " ",
                    不含税金额 = " ",
                    税额 = " "
                });
            }
            // PrintFlagStyle and hideColumnsList are read by the base print code. The listed
            // colour, size and piece-count columns are hidden because this sheet leaves them
            // blank.
            this.PrintData = list;
            this.PrintFlagStyle = 2;
            this.hideColumnsList = new List<string>
            {
                "body_color",
                "body_size",
                "颜色",
                "尺码",
                "件数"
            };
        }
        /// <summary>
        /// Resets the form for a new receipt and re-enables every control inside the detail grid
        /// container. ReSet("Add") has just cleared _querys, so the count check always holds and a
        /// first blank line is always added before focus goes to the supplier.
        /// </summary>
        public override void FrmSheetBase_NewHandle()
        {
            this.Refresh();
            this.ReSet("Add");
            foreach (object obj in this.M2_4.Controls)
            {
                Control control = (Control)obj;
                control.Enabled = true;
            }
            if (this._querys.Count <= 0)
            {
                this.BodyAddAction(true);
                if (this.frmItem != null && this.frmItem.Visible)
                {
                    this.frmItem.Dispose();
                }
                txtGYS.Focus();
                txtGYS.DropDownMenu.Focus();
            }
        }

        public async override void FrmSheetBase_SaveHandle()
        {
            BaseResult _Res = new BaseResult();
            MaskPanel _mask;
            // OperType is tested as a substring of "Add,Copy", so both "Add" and "Copy" take the
            // add path. A receipt already saved goes through the Modify_Status branch, which also
            // sends its id from txtDH.Tag.
            if ("Add,Copy".Contains(this.OperType))
            {
                SortableBindingList<Td_CgBody> shopspList = this.M2_4.dgv.DataSource as SortableBindingList<Td_CgBody>;
                if (shopspList != null)
                {
                    Hashtable _tt = new Hashtable
                    {
                        {
                            "dh",
                            this.txtDH.Value ?? ""
                        },
                        {
                            "id_jbr",
                            this.txtJBR.Tag?.ToString() ?? ""
                        },
                        {
                            "id_gys",
                            this.txtGYS.Tag?.ToString() ?? ""
                        },
                        {
                            "je_sf",
                            Convert.ToDecimal(this.txtSFJE.Value)
                        },
                        {
                            "remark",
                            this.txtBZ.Value
                        },
                        {
                            "rq",
                            this.txtRQ.Value
                        },
                        {
                            "id_shop",
                            this.txtDHMD.Tag?.ToString() ?? ""
                        },
                        {
                            "dh_origin",
                            (this.txtDHDH.Value == null) ? "" : this.txtDHDH.Value
                        },
                        {
                            "id_bill_origin",
                            (this.txtDHDH.Tag == null) ? "" : this.txtDHDH.Tag.ToString()
                        },
                        {
                            "shopspList",
                            shopspList
                        }
                    };
                    // A line with a barcode, a zero price and no gift flag blocks the save with a
                    // message naming its row. BindData and M2_4_CellEndEdit already flag
                    // zero-price lines that have a bm. This check therefore catches lines without
                    // a bm, or lines whose flag was cleared afterwards.
                    Td_CgBody body = (from t in shopspList
                                      where !string.IsNullOrEmpty(t.barcode) && t.dj == 0m && !t.flag_zs
                                      select t).FirstOrDefault<Td_CgBody>();
                    if (body != null)
                    {
                        using (Messages _messages = new Messages("明细中第" + body.xh + "行的单价为空，请勾上赠送！", true, false, null, null, 1, ""))
                        {
                            _messages.ShowDialog(this);
                        }
                    }
                    else
                    {
                        _mask = new MaskPanel(this, 30, true, "正在提交订单...");
                        _Res = await Task.Run(() => Td_CgBLL.Add(_tt));
                        _mask.Dispose();
                        // The server's first message is shown whether or not the save succeeded.
                        using (Messages _messages = new Messages(_Res.Message.FirstOrDefault<string>(), true, false, null, null, 1, ""))
                        {
                            _messages.ShowDialog(this);
                        }
                        if(_Res.Success)
                        {
                            // On success, the returned data is JSON for a SheetOperModel. The
                            // saved receipt is reloaded by number and the list is refreshed
                            // without reselecting, so the form ends in view mode on the saved
                            // receipt.
                            SheetOperModel _sheetParam = JsonConvert.DeserializeObject<SheetOperModel>(_Res.Data.ToString());
                            if (_sheetParam == null)
                            {
                                return;
                            }
                            this.GetSingleSheetData(_sheetParam, false, false);
                        }
                       
                    }
                }
            }
            else if (this.Modify_Status)
            {
                SortableBindingList<Td_CgBody> shopspList = this.M2_4.dgv.DataSource as SortableBindingList<Td_CgBody>;
                if (shopspList != null)
                {
                    Hashtable _tt = new Hashtable
                    {
                        {
                            "dh",
                            this.txtDH.Value ?? ""
                        },
                        {
                            "id",
                            this.txtDH.Tag.ToString()
                        },
                        {
                            "id_jbr",
                            this.txtJBR.Tag?.ToString() ?? ""
                        },
                        {
                            "id_gys",
                            this.txtGYS.Tag?.ToString() ?? ""
                        },
                        {
                            "je_sf",
                            Convert.ToDecimal(this.txtSFJE.Value)
                        },
                        {
                            "remark",
                            this.txtBZ.Value
                        },
                        {
                            "rq",
                            this.txtRQ.Value
                        },
                        {
                            "id_shop",
                            this.txtDHMD.Tag?.ToString() ?? ""
                        },
                        {
                            "dh_origin",
                            (this.txtDHDH.Value == null) ? "" : this.txtDHDH.Value?.ToString()
                        },
                        {
                            "id_bill_origin",
                            (this.txtDHDH.Tag == null) ? "" : this.txtDHDH.Tag.ToString()
                        },
                        {
                            "shopspList",
                            shopspList
                        }
                    };
                    Td_CgBody body = (from t in shopspList
                                      where !string.IsNullOrEmpty(t.barcode) && t.dj == 0m && !t.flag_zs
                                      select t).FirstOrDefault<Td_CgBody>();
                    if (body != null)
                    {
                        using (Messages _messages = new Messages("明细中第" + body.xh + "行的单价为空，请勾上赠送！", true, false, null, null, 1, ""))
                        {
                            _messages.ShowDialog(this);
                        }
                    }
                    else
                    {
                        _mask = new MaskPanel(this, 30, true, "正在提交订单...");
                        _Res = await Task.Run(() => Td_CgBLL.Modify(_tt));
                        _mask.Dispose();
                        using (Messages _messages = new Messages(_Res.Message.FirstOrDefault<string>(), true, false, null, null, 1, ""))
                        {
                            _messages.ShowDialog(this);
                        }
                        if (_Res.Success)
                        {
                            SheetOperModel _sheetParam = JsonConvert.DeserializeObject<SheetOperModel>(_Res.Data.ToString());
                            if (_sheetParam == null)
                            {
                                return;
                            }
                            this.GetSingleSheetData(_sheetParam, false, false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Audits the receipt selected in the list after confirmation. Auditing is refused while
        /// the form is new or modified, when no list row is current, or when that row is already
        /// audited. The id sent comes from txtDH.Tag, the loaded receipt, while the audit-state
        /// check uses the list's current row. A successful audit reruns the list query.
        /// </summary>
        public async override void FrmSheetBase_VerifyHandle()
        {
            BaseResult _Res = new BaseResult();
            Td_CgHead _headItem = null;
            if (this.OperType == "Add" || this.Modify_Status)
            {
                using (Messages _messages = new Messages("单据未保存", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                }
                this.SetEdit();
                return;
            }
            DataGridViewRow row = this.M1_4.dgv.CurrentRow;
            if (row != null)
            {
                Td_CgHead _curr_Item = row.DataBoundItem as Td_CgHead;
                if (_curr_Item != null)
                {
                    _headItem = _curr_Item;
                }
            }
            if (_headItem == null)
            {
                using (Messages _messages = new Messages("请选择需要审核的单据", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                }
                return;
            }
            if (_headItem.flag_sh == 1)
            {
                using (Messages _messages = new Messages("单据已审核", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                }
                return;
            }
            Hashtable ht = new Hashtable
            {
                {
                    "id",
                    this.txtDH.Tag.ToString()
                }
            };
            using (Messages msg = new Messages("确定要审核吗？", false, false, "确定", "取消", 1, ""))
            {
                if (msg.ShowDialog(this) == DialogResult.OK)
                {
                    MaskPanel _mask = new MaskPanel(this, 30, true, "正在审核订单...");
                    _Res = await Task.Run(() => Td_CgBLL.Verify(ht));
                    _mask.Dispose();
                    using (Messages _messages = new Messages(_Res.Message.FirstOrDefault<string>(), true, false, null, null, 1, ""))
                    {
                        _messages.ShowDialog(this);
                        if (_Res.Success)
                        {
                            this.FrmSheetBase_QueryHandle();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs the base delete first, then refuses on an audited receipt or when no list rows are
        /// selected. When both checks pass it only rebinds the detail grid.
        /// </summary>
        public override void FrmSheetBase_DeleteHandle()
        {
            base.FrmSheetBase_DeleteHandle();
            if (this.M2_101.Text == "已审核")
            {
                using (Messages _messages = new Messages("单据已审核,不能删单", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                }
                return;
            }
            if (this.M1_4.GetSelectIds().Count == 0)
            {
                using (Messages _messages = new Messages("请选择删除行", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                }
                return;
            }
            this.BindData(true);
        }
        /// <summary>
        /// Marks the receipt selected in the list as invalid. The row must exist and have a flag_sh
        /// other than 0. The id again comes from txtDH.Tag. The result message is shown without
        /// refreshing the list.
        /// </summary>
        public async override void FrmSheetBase_InvalidHandle()
        {
            base.FrmSheetBase_InvalidHandle();
            BaseResult _Res = new BaseResult();
            Td_CgHead _headItem = null;
            DataGridViewRow row = this.M1_4.dgv.CurrentRow;
            if (row != null)
            {
                Td_CgHead _curr_Item = row.DataBoundItem as Td_CgHead;
                if (_curr_Item != null)
                {
                    _headItem = _curr_Item;
                }
            }
            if (_headItem == null)
            {
                using (Messages _messages = new Messages("请选择需要审核的单据", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                }
                return;
            }
            if (_headItem.flag_sh == 0)
            {
                using (Messages _messages = new Messages("单据未审核", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                }
                return;
            }
            Hashtable ht = new Hashtable
            {
                {
                    "id",
                    this.txtDH.Tag.ToString()
                }
            };
            MaskPanel _mask = new MaskPanel(this, 30, true, "正在单号" + _headItem.dh + "订单...");
            _Res = await Task.Run(() => Td_CgBLL.Invalid(ht));
            _mask.Dispose();
            using (Messages _messages = new Messages(_Res.Message.FirstOrDefault<string>(), true, false, null, null, 1, ""))
            {
                _messages.ShowDialog(this);
            }
        }
        /// <summary>
        /// The flag is raised only for the duration of the base scan. A product scanned twice
        /// therefore raises the quantity of its line, while the same product chosen from the picker
        /// does not.
        /// </summary>
        public override void FrmSheetBase_ScanHandle()
        {
            this.isslAdd_Flag = true;
            base.FrmSheetBase_ScanHandle();
            this.isslAdd_Flag = false;
        }

        /// <summary>
        /// Opens the product picker for the current supplier after the audit and supplier checks.
        /// InputItemValueValid blocks only when the cursor is in the barcode column. The picker
        /// receives the supplier's name and id. Each returned product is added through
        /// SelectShopSpAction.
        /// </summary>
        public override void FrmSheetBase_ItemHandle()
        {
            if (this.M2_101.Text == "已审核")
            {
                using (Messages _messages = new Messages("单据已审核", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                }
                this.SetView();
                return;
            }
            if (!this.InputItemValueValid())
            {
                return;
            }
            using (FrmSelectItemList _frmSelectItemList = AutoFac.Resolve<FrmSelectItemList>())
            {
                _frmSelectItemList.gysInfo = new Hashtable
                {
                    {
                        "mc_gys",
                        this.txtGYS.Value ?? ""
                    },

                    {
                        "id_gys",
                        this.txtGYS.Tag?.ToString() ?? ""
                    }
                };
                _frmSelectItemList.ReturnResult += delegate (List<Tb_Shopsp> res)
                {
                    // The grid must hold at least one data row before inserting: two rows when
                    // IncludeSubFeild_Flag is set, one otherwise. A blank line is added first when
                    // it does not.
                    if (this.IncludeSubFeild_Flag)
                    {
                        if (this.M2_4.dgv.Rows.Count < 2)
                        {
                            this.BodyAddAction?.Invoke(true);
                        }
                    }
                    else if (this.M2_4.dgv.Rows.Count < 1)
                    {
                        this.BodyAddAction?.Invoke(true);
                    }

                    foreach (Tb_Shopsp item in res)
                    {
                        // The insert index is read again for every product. Each
                        // SelectShopSpAction rebinds the grid, so the products are placed in the
                        // order the picker returned them.
                        if (this.IncludeSubFeild_Flag)
                        {
                            this.SelectShopSpAction(item, this.M2_4.dgv.Rows.Count - 2);
                        }
                        else
                        {
                            this.SelectShopSpAction(item, this.M2_4.dgv.Rows.Count - 1);
                        }
                    }
                };
                _frmSelectItemList.StartPosition = FormStartPosition.CenterParent;
                _frmSelectItemList.ShowDialog(this);
            }
        }
        public override void FrmSheetBase_ImportHandle()
        {
            if (this.M2_101.Text == "已审核")
            {
                using (Messages _messages = new Messages("单据已审核", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                }
                this.SetView();
                return;
            }
            // The import keeps existing lines that have a barcode and drops blank ones. Each
            // imported line is then looked up by barcode one at a time, with its own mask. The
            // first match supplies the product, shop-product and stock ids and the unit
            // conversion. Lines with no match are reported by code and barcode and skipped. A
            // single BindData runs after the whole list.
            base.FrmSheetBase_ImportHandle();
            using (FrmExcel<Td_CgBody> frmExcel = new FrmExcel<Td_CgBody>())
            {
                frmExcel.TransfEvent += async delegate (List<Td_CgBody> res)
                {
                    this._querys = (from t in this._querys
                                   where !string.IsNullOrEmpty(t.barcode)
                                   select t).ToList<Td_CgBody>();
                    foreach (Td_CgBody item in res)
                    {
                        Hashtable _fValue = new Hashtable();
                        _fValue.Add("barcode", item.barcode);
                        MaskPanel _mask = new MaskPanel(this, 30, true, "正在查询...");
                        BaseResult t = await Task.Run(() => Tb_ShopspBLL.GetItemList(_fValue));
                        _mask.Dispose();
                        List<Tb_ShopSPList> _shopList = t.Data as List<Tb_ShopSPList>;
                        if (_shopList != null && _shopList.Count > 0)
                        {
                            item.id_kcsp = _shopList.FirstOrDefault().id_kcsp;
                            item.id = _shopList.FirstOrDefault().id;
                            item.id_sp = _shopList.FirstOrDefault().id_sp;
                            item.id_shopsp = _shopList.FirstOrDefault().id;
                            item.zhl = _shopList.FirstOrDefault().zhl;
                            this._querys.Add(item);
                        }
                        else
                        {
                            using (Messages _messages = new Messages("商品编码为" + item.bm + ",条码为:" + item.barcode + ",本地不存在,请核实或下载商品资料", true, false, null, null, 1, ""))
                            {
                                _messages.ShowDialog(this);
                            }
                        }
                    }
                    this.BindData(true);
                };
                frmExcel.ShowDialog(this);
            }
        }

        /// <summary>
        /// Exports the lines in _querys, without the total row, to an .xlsx file named after the
        /// current time. ReflectUtil turns each line into a dictionary. MiniExcel then writes the
        /// header row into "Sheet1", overwriting an existing file, with the Excel type left as
        /// UNKNOWN. Cancelling the dialog writes nothing.
        /// </summary>
        public override void FrmSheetBase_ExportHandle()
        {
            if(this._querys.Count<=0)
            {
                using (Messages messages = new Messages("没有对应商品明细导出,请核实", true, false, null, null, 1, ""))
                {
                    messages.ShowDialog();
                }
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "Execl Files (*.xlsx)|*.xlsx",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = DateTime.Now.ToString("yyyyMMddHHmmss")
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                List<Dictionary<string, object>> PrintList = ReflectUtil.GetData<Td_CgBody>(this._querys);
                MiniExcelLibs.MiniExcel.SaveAs(sfd.FileName, PrintList, true, "Sheet1", MiniExcelLibs.ExcelType.UNKNOWN, null, true);
                using (Messages messages = new Messages("导出成功", true, false, null, null, 1, ""))
                {
                    messages.ShowDialog();
                }
            }
        }

        public override void FrmSheetBase_DeleteItemHandle()
        {
            if (this.M2_101.Text == "已审核")
            {
                using (Messages _messages = new Messages("单据已审核", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                }
                this.SetView();
                return;
            }
            List<int> checkList = this.M2_4.GetSelectIds();
            if (checkList.Count == 0)
            {
                using (Messages _messages = new Messages("请选择删除行", true, true, null, null, 1, ""))
                {
                    _messages.ShowDialog(this);
                }
                return;
            }
            foreach (int item2 in checkList)
            {
                Td_CgBody _delItem = (from t in this._querys
                                             where t.xh == item2.ToString()
                                             select t).FirstOrDefault<Td_CgBody>();
                this._querys.Remove(_delItem);
            }
            this.M2_4.dgv.Refresh();
            this.BindData(true);
        }
        /// <summary>
        /// SetAdd switches the base form to add mode before ReSet("Copy"). The copied receipt is
        /// therefore saved as a new one through Td_CgBLL.Add.
        /// </summary>
        public override void FrmSheetBase_CopyHandle()
        {
            this.SetAdd();
            this.ReSet("Copy");
        }

        /// <summary>
        /// Picks a supplier from the FrmGys dialog, storing the name in Value and the id in Tag in
        /// the same way as the drop-down.
        /// </summary>
        private void txtGYS_ButtonClick(object sender, EventArgs e)
        {
            using (FrmGys _frmGYS = AutoFac.Resolve<FrmGys>())
            {
                _frmGYS.SelectChanged += delegate (Tb_Gys model)
                {
                    this.txtGYS.Value = model.mc;
                    this.txtGYS.Tag = model.id;
                };
                _frmGYS.ShowDialog(this);
            }
        }

        /// <summary>
        /// Chooses an order to receive against. The picker is filtered by the current shop when one
        /// is set and by the supplier id and name. Choosing an order copies its header and lines
        /// into this receipt and records its number and origin id, so a later save sends them as
        /// dh_origin and id_bill_origin.
        /// </summary>
        private void txtDHDH_ButtonClick(object sender, EventArgs e)
        {
            using (FrmDHDH _frmDHDH = AutoFac.Resolve<FrmDHDH>())
            {
                if (!string.IsNullOrEmpty(txtDHMD.Tag.ToString()))
                {
                    _frmDHDH.TransParam.Add("id_shop", txtDHMD.Tag);
                }
                _frmDHDH.TransParam.Add("id_gys", (this.txtGYS.Tag == null) ? "" : this.txtGYS.Tag.ToString());
                _frmDHDH.TransParam.Add("mc_gys", (this.txtGYS.Value == null) ? "" : this.txtGYS.Value.ToString());
                _frmDHDH.SelectChanged += delegate (Td_CgHead model)
                {
                    Hashtable _hashtable = new Hashtable();
                    _hashtable.Add("id", model.id_gys.Like());
                    // The supplier name is looked up on the form's thread. A failed or empty
                    // lookup keeps the name that SetOrderHeadData copies from the order.
                    BaseResult _Res = this.Tb_GysBLL.GetList(_hashtable);
                    if (_Res.Success)
                    {
                        List<Tb_Gys> _gysList = _Res.Data as List<Tb_Gys>;
                        if (_gysList != null && _gysList.Count > 0)
                        {
                            this.txtGYS.Value = _gysList.FirstOrDefault().mc;
                        }
                    }
                    model.flag_sh = 0;
                    this.SetOrderHeadData(model);
                    // LoadOrderBodyData returns at its first await. The assignments below
                    // therefore run before the order's lines arrive, and the loaded lines replace
                    // _querys when that call finishes.
                    this.LoadOrderBodyData(model);
                    this.txtDHDH.Value = model.dh;
                    this.txtDHDH.Tag = model.id_bill_origin;
                    this.txtGYS.Tag = model.id_gys;
                    this.txtJBR.Tag = model.id_jbr;
                    this.txtJBR.Value = model.mc_jbr;
                    this.txtDHMD.Tag = model.id_shop;
                    this.txtDHMD.Value = model.mc_shop;
                    this.txtBZ.Value = model.bz;
                    this.BodyAddAction(true);
                };
                _frmDHDH.ShowDialog(this);
            }
        }
    }
}
