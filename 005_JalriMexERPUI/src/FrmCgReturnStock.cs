/*
 * Runs the purchase-return slip form on top of FrmSheetBase, with slip heads listed in M1_4 and
 * the open slip's lines edited in M2_4. The constructor fills the base class's hooks for adding
 * lines, bulk edit, loading a slip and picking products, and the overridden handlers cover save,
 * audit, void, import and export. Selecting a head goes through GetHeaderInfo, which calls
 * SetHeadData, then LoadBodyData, then UiOperShow. Every line edit is kept in _querys, and
 * BindData turns that list into grid rows plus a 合计 total row and writes the summed amount back
 * into the header. The text of M2_101 (已审核 or 未审核) is shared state that blocks editing, deleting
 * and saving once a slip is audited.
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
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class FrmCgReturnStock : FrmSheetBase
    {
        /// <summary>
        /// 商品是否需要供应商的进价
        /// </summary>
        private bool GetGysSpDJ_Flag;
        /// <summary>
        /// Td_CgBLL loads bodies and the source purchase slip's lines, and does Verify and Invalid;
        /// Td_CgReturnBLL does the head queries, Add and Modify.
        /// </summary>
        public ITd_CgBLL Td_CgBLL { get; set; }
        /// <summary>
        /// Serves the head searches in RefreshHeadData and GetSingleSheetData, and the Add and
        /// Modify calls made by FrmSheetBase_SaveHandle.
        /// </summary>
        public ITd_CgReturnBLL Td_CgReturnBLL { get; set; }

        /// <summary>
        /// True only while FrmSheetBase_ScanHandle runs its base call; SelectShopSpAction reads it
        /// to add 1 to sl on a line already present, where a normal pick leaves that line alone.
        /// </summary>
        private bool isslAdd_Flag { get; set; }

        /// <summary>
        /// Holds the body lines without the 合计 row. BindData renumbers xh to 1..n, so xh equals
        /// list index plus one, and lookups by xh in bulk edit, item delete and SelectTable depend
        /// on that. LoadBodyData, LoadCgJhBodyData and import replace the list instance itself, so
        /// keep no reference to it across those calls.
        /// </summary>
        private List<Td_CgReturnBody> _querys = new List<Td_CgReturnBody>();

        /// <summary>
        /// 新增时是否需要焦点存于供应商。
        /// </summary>

        public bool getGysFoucus { get; set; } = true;

        /// <summary>
        /// Fills the base class's delegate hooks. Each lambda works on _querys and then calls
        /// BindData, so the grid and header totals always come from the list.
        /// </summary>
        public FrmCgReturnStock()
        {
            InitializeComponent();
            //记录修改
            BodyAddAction = (_addflag) =>
            {
                // An audited slip takes no new lines, so the view-only state is set again and
                // nothing is added.
                if (M2_101.Text == "已审核")
                {
                    SetView();
                    return;
                }
                // When _addflag is false and the cursor is not on the last grid row, the cursor
                // moves down one row and nothing is appended. With 4 grid rows and the cursor at
                // index 1, RowIndex + 1 = 2 < 4, so the barcode cell of index 2 becomes current.
                if (!_addflag)//无需要新增
                {
                    var dgv = M2_4.dgv;
                    if (dgv.CurrentCell != null && dgv.CurrentCell.RowIndex + 1 < dgv.Rows.Count)
                    {
                        // The index is read before BindData rebuilds the grid, and it is then used
                        // to scroll and set CurrentCell on the rebuilt rows.
                        var rowindex = dgv.CurrentCell.RowIndex;
                        BindData(true);
                        dgv.FirstDisplayedScrollingRowIndex = (rowindex + 1);
                        dgv.CurrentCell = dgv.Rows[rowindex + 1].Cells["barcode"];
                        SetEdit();
                        return;
                    }
                }
                // The xh set here is only provisional, because BindData renumbers every line and
                // gives this one xh equal to _querys.Count. The zk value starts at 1 and is
                // rounded to zk_digit.
                Td_CgReturnBody q = new Td_CgReturnBody
                {
                    xh = (Convert.ToInt32(new Td_CgReturnBody().xh) + 1).ToString(),
                    flag_zs = false,
                    zk = decimal.Parse("1").Digit(Global.zk_digit)
                };
                _querys.Add(q);

                // Rebinding in edit mode recomputes je, sl_total and the totals, and makes the new
                // line visible before the cursor moves to it.
                this.BindData(true);

                var dgv1 = M2_4.dgv;

                // When txtGYS has focus, the cursor stays in the header so the supplier entry is
                // not disturbed.
                if (!this.txtGYS.Focused)
                {
                    // With IncludeSubFeild_Flag set, the cursor goes to the second-to-last grid
                    // row, otherwise to the last. With 3 lines plus the 合计 row that is index 2 or
                    // index 3.
                    if (this.IncludeSubFeild_Flag)
                    {
                        dgv1.FirstDisplayedScrollingRowIndex = (dgv1.Rows.Count - 2);
                        dgv1.CurrentCell = dgv1.Rows[dgv1.Rows.Count - 2].Cells["barcode"];
                    }
                    else
                    {
                        dgv1.FirstDisplayedScrollingRowIndex = (dgv1.Rows.Count - 1);
                        dgv1.CurrentCell = dgv1.Rows[dgv1.Rows.Count - 1].Cells["barcode"];
                    }

                }
                // SetEdit puts the form back into editing, and RefreshEdit redraws the current
                // cell's editor after the cursor move.
                SetEdit();
                dgv1.RefreshEdit();
            };

            //批量修改
            BodyBulkEditAction = () =>
            {
                // Bulk changes are refused on an audited slip, and the view state is restored.
                if (M2_101.Text == "已审核")
                {
                    using (Messages ms = new Messages("单据已审核", true))
                    {
                        ms.ShowDialog(this);
                    }
                    SetView();
                    return;
                }
                // Each selected id is matched to a line by comparing it with xh as a string, so
                // the ids must be the 1-based row numbers that BindData assigned.
                var checkList = M2_4.GetSelectIds();
                if (checkList.Count == 0)
                {
                    using (Messages ms = new Messages("请选择修改行", true))
                    {
                        ms.ShowDialog(this);
                    }
                    SetView();
                    return;
                }
                using (FrmModify frm = AutoFac.Resolve<FrmModify>())
                {
                    // FrmModify returns a pair of column name and text. For sl, dj and zk, an
                    // empty text becomes 0 and the value is rounded to that column's digit
                    // setting; bz is copied as given; any other column name changes nothing.
                    frm.ReturnResult += row =>
                    {
                        foreach (var item in checkList)
                        {
                            var Model = _querys.FirstOrDefault(t => t.xh == item.ToString());
                            if (row.Item1 == "sl")
                            {
                                Model.sl = Convert.ToDecimal(row.Item2 == "" ? "0" : row.Item2).Digit(Global.sl_digit);
                            }
                            else if (row.Item1 == "dj")
                            {
                                Model.dj = Convert.ToDecimal(row.Item2 == "" ? "0" : row.Item2).Digit(Global.dj_digit);
                            }
                            else if (row.Item1 == "zk")
                            {
                                Model.zk = Convert.ToDecimal(row.Item2 == "" ? "0" : row.Item2).Digit(Global.zk_digit);
                            }
                            else if (row.Item1 == "bz")
                            {
                                Model.bz = row.Item2;
                            }
                        }
                        // Rebinding inside the callback recomputes je, je_zk and the totals for
                        // every changed line before FrmModify closes.
                        this.BindData(true);
                    };
                    frm.ShowDialog(this);
                }
                // Editing mode is restored after the dialog closes, whether or not anything
                // changed.
                SetEdit();
            };

            //获表头信息
            GetHeaderInfo = obj =>
            {
                // Takes either an M1_4 grid row whose bound item is a head, or a head object. Any
                // other input, or a row bound to something else, leaves the form unchanged.
                Td_CgReturnHead head = null;
                if (obj is DataGridViewRow objrow)
                {
                    if (objrow.DataBoundItem is Td_CgReturnHead _head)
                    {
                        head = _head;
                    }
                }
                else if (obj is Td_CgReturnHead _objhead)
                {
                    head = _objhead;
                }
                if (head == null)
                {
                    return;
                }
                // The order is header fields, then the body, then the status display. LoadBodyData
                // is async void, so it returns at its first await and the lines arrive after
                // UiOperShow has run.
                SetHeadData(head);
                LoadBodyData(head);
                //请求接口判断该单据的可执行操作
                UiOperShow(head);
            };

            //商品查询选择
            SelectTable = (model, index) =>
            {
                // EndEdit commits the cell being typed into, so the product written below is not
                // overwritten by a pending edit.
                M2_4.dgv.EndEdit();
                // A line matches only when barcode is equal and bm is non-empty and equal. A
                // product whose line has an empty bm never matches and is always written as a new
                // line.
                var Model = _querys.FirstOrDefault(t => t.barcode == model.barcode && (!string.IsNullOrEmpty(t.bm) && t.bm == model.bm));
                //如果是新单据或者不存在该商品
                if (Model == null)
                {
                    // The bill_defaultsl parameter gives the starting quantity, with "1" when the
                    // parameter is null. decimal.Parse throws if the parameter is not a number.
                    var defaultDecinum = pubSyncServBLL.GetParmValue("bill_defaultsl") ?? "1";   //数量  
                    // Values are written into the cells of grid row index, so they reach the bound
                    // line object and not _querys directly.
                    M2_4.dgv.Rows[index].Cells["barcode"].Value = model.barcode;
                    M2_4.dgv.Rows[index].Cells["bm"].Value = model.bm;
                    M2_4.dgv.Rows[index].Cells["mc"].Value = model.mc;
                    M2_4.dgv.Rows[index].Cells["dw"].Value = model.dw;
                    M2_4.dgv.Rows[index].Cells["sl"].Value = decimal.Parse(defaultDecinum).Digit(Global.sl_digit);
                    M2_4.dgv.Rows[index].Cells["dj"].Value = model.dj_jh.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["zk"].Value = decimal.Parse("1").Digit(Global.zk_digit);
                    // When GetGysSpDJ_Flag is set, a background lookup may later replace dj and zk
                    // in row index with the first price entry returned. An unsuccessful reply or
                    // an empty list keeps the product's dj_jh and a zk of 1.
                    if (GetGysSpDJ_Flag)
                    {
                        this.DoWorkAsync((res) =>
                        {
                            return res = GetGysSpDJ(model.id_sp, model.id_gys);
                        }, (res) =>
                        {
                            if (res.Success)
                            {
                                var list = JsonConvert.DeserializeObject<List<TbGysDjDto>>(res.Data.ToString());
                                if (list != null && list.Count > 0)
                                {
                                    var vo = list.FirstOrDefault();
                                    M2_4.dgv.Rows[index].Cells["dj"].Value = vo.dj_jh.Digit(Global.dj_digit);
                                    M2_4.dgv.Rows[index].Cells["zk"].Value = vo.zk.Digit(Global.zk_digit);

                                }
                            }
                        }, true);
                    }

                    M2_4.dgv.Rows[index].Cells["dj_ls"].Value = model.dj_ls.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_pf"].Value = model.dj_pf.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_jh"].Value = model.dj_jh.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_ps"].Value = model.dj_ps.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["gg"].Value = model.gg;
                    M2_4.dgv.Rows[index].Cells["yxq"].Value = model.yxq;
                    // sort_id records the grid row index where the product was placed.
                    M2_4.dgv.Rows[index].Cells["sort_id"].Value = Convert.ToInt32(index);
                    M2_4.dgv.Rows[index].Cells["bz"].Value = model.bz;
                    M2_4.dgv.Rows[index].Cells["zhl"].Value = model.zhl;
                    M2_4.dgv.Rows[index].Cells["id_sp"].Value = model.id_sp;
                    // Both id_shopsp and id take the picked product's id.
                    M2_4.dgv.Rows[index].Cells["id_shopsp"].Value = model.id;
                    M2_4.dgv.Rows[index].Cells["id_kcsp"].Value = model.id_kcsp;
                    M2_4.dgv.Rows[index].Cells["id"].Value = model.id;
                    //库存数量单独查询
                    decimal sl_kc = 0;
                    this.DoWorkAsync(res =>
                    {
                        res = GetSpKc(model.id_sp);
                        return res;
                    }, (res) =>
                    {
                        if (!res.Success)
                        {
                            using (Messages ms = new Messages(res.Message.FirstOrDefault() ?? "获取库存失败", true))
                            {
                                ms.ShowDialog();
                            }
                            return;
                        }
                        decimal.TryParse(res.Data?.ToString() ?? "", out sl_kc);
                        M2_4.dgv.Rows[index].Cells["sl_kc"].Value = sl_kc;
                    }, true);
                }
                
                // The grid is bound first without and then with edit mode, with RefreshEdit in
                // between. BindData also recomputes je and the totals, so the values just written
                // into the cells appear in the 合计 row and the header.
                BindData(false);
                M2_4.dgv.RefreshEdit();
                BindData(true);

                var dgv = M2_4.dgv;
                // A new product puts the cursor on the row where it was written. An existing one
                // puts it on its own row, which is xh minus 1 because xh is 1-based; for example,
                // xh "4" gives row index 3.
                if (Model == null)
                {
                    dgv.FirstDisplayedScrollingRowIndex = index;
                    dgv.CurrentCell = dgv.Rows[index].Cells["barcode"];
                }
                else
                {
                    dgv.FirstDisplayedScrollingRowIndex = Int32.Parse(Model.xh) - 1;
                    dgv.CurrentCell = dgv.Rows[Int32.Parse(Model.xh) - 1].Cells["barcode"];

                }
                //定位焦点
                M2_4.dgv.Focus();
                // Moves to visible column 1 of the current row after the grid takes focus.
                JumpToVisibleColumn(dgv, 1);
                frmItem?.Dispose();
            };

            // Unlike SelectTable, this builds a new line object and inserts it into _querys at
            // index, instead of writing grid cells. A product already present is changed only when
            // isslAdd_Flag is set, and then it gets one more unit of sl.
            SelectShopSpAction = (model, index) =>
            {
                M2_4.dgv.EndEdit();
                var Model = _querys.FirstOrDefault(t => t.barcode == model.barcode && (!string.IsNullOrEmpty(t.bm) && t.bm == model.bm));
                //如果是新单据或者不存在该商品
                if (Model == null)
                {
                    // Same default quantity rule as SelectTable: bill_defaultsl, or "1" when that
                    // parameter is null.
                    var defaultDecinum = pubSyncServBLL.GetParmValue("bill_defaultsl") ?? "1";   //数量 
                    //库存数量单独查询
                    decimal sl_kc = 0;
                    var item = new Td_CgReturnBody
                    {
                        barcode = model.barcode,
                        bm = model.bm,
                        mc = model.mc,
                        dw = model.dw,
                        sl = decimal.Parse(defaultDecinum).Digit(Global.sl_digit),
                        dj = model.dj_jh.Digit(Global.dj_digit),
                        zk = decimal.Parse("1").Digit(Global.zk_digit),
                    };
                    // The price lookup writes dj and zk into grid row index when it completes, so
                    // it affects whichever line is bound to that row at that time.
                    if (GetGysSpDJ_Flag)
                    {
                        this.DoWorkAsync((res) =>
                        {
                            return res = GetGysSpDJ(model.id_sp, model.id_gys);
                        }, (res) =>
                        {
                            if (res.Success && res.Success)
                            {
                                var list = JsonConvert.DeserializeObject<List<TbGysDjDto>>(res.Data.ToString());
                                if (list != null && list.Count > 0)
                                {
                                    var vo = list.FirstOrDefault();
                                    M2_4.dgv.Rows[index].Cells["dj"].Value = vo.dj_jh.Digit(Global.dj_digit);
                                    M2_4.dgv.Rows[index].Cells["zk"].Value = vo.zk.Digit(Global.zk_digit);

                                }
                            }
                        }, true);
                    }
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
                   
                    // The line is inserted before the stock reply arrives. The reply sets
                    // item.sl_kc on that same object, and the value shows at the next refresh or
                    // bind.
                    this.DoWorkAsync(res =>
                    {
                        res = GetSpKc(model.id_sp);
                        return res;
                    }, (res) =>
                    {
                        if (!res.Success)
                        {
                            using (Messages ms = new Messages(res.Message.FirstOrDefault() ?? "获取库存失败", true))
                            {
                                ms.ShowDialog();
                            }
                            return;
                        }
                        decimal.TryParse(res.Data?.ToString() ?? "", out sl_kc);
                        item.sl_kc = sl_kc;
                    }, true);
                  
                    // List.Insert accepts index values from 0 to _querys.Count and throws outside
                    // that range. After BindData renumbers, the inserted line gets xh index+1 and
                    // every later line moves up by one.
                    _querys.Insert(index, item);
                }
                else if (this.isslAdd_Flag)
                {
                    Model.sl += 1;
                }
                BindData(false);
                M2_4.dgv.RefreshEdit();
                BindData(true);
                var dgv = M2_4.dgv;
                // After the bind, the cursor goes to the last line rows, not to the inserted
                // index; IncludeSubFeild_Flag chooses second-to-last or last, as in BodyAddAction.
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
                frmItem?.Dispose();
            };
            //UI布局 修改
            UiChange = () =>
            {
                // Puts the title bar at the top and the header panel 36 pixels below it, which
                // matches the 36-pixel height M2_1 has in InitializeComponent.
                this.M2_1.Location = new Point(0, 0);
                this.M2_2.Location = new Point(0, 36);
                // The header panel ends 10 pixels below the bottom of txtBZ. At the txtBZ
                // placement set in InitializeComponent (top 146, height 30), that gives 186.
                this.M2_2.Height = txtBZ.Top + txtBZ.Height + 10;
                this.M2_2.Height = txtBZ.Top + txtBZ.Height + 10;
                this.M2_2_2.Height = M2_2.Height;
            };
        }
        /// <summary>
        /// 获取表头信息
        /// </summary>
        /// <returns></returns>
        private Td_CgReturnHead GetHeadData()
        {

            // Reads the header controls back into a head object. Ids come from the Tag properties
            // and become "" when Tag is null, and rq is formatted with txtRQ.Format. BindData and
            // M2_4_CellEndEdit round-trip the header through this method and SetHeadData in order
            // to change only the totals.
            return new Td_CgReturnHead
            {
                dh = this.txtDH.Value,
                id = this.txtDH.Tag?.ToString() ?? "",
                rq = txtRQ.Value.ToString(this.txtRQ.Format),
                id_jbr = this.txtJBR.Tag?.ToString() ?? "",
                mc_jbr = this.txtJBR.Value ?? "",
                id_shop = this.txtDHMD.Tag?.ToString() ?? "",
                mc_shop = this.txtDHMD.Value ?? "",
               id_gys=this.txtGYS.Tag?.ToString()??"",
                gys_name = this.txtGYS.Value,
                bz = this.txtBZ.Value,
                dh_origin = this.txtDHDH.Value,
                je_mxtotal = this.txtZJE.Value,
                je_sf = this.txtSFJE.Value,

            };
        }
        /// <summary>
        /// 单据表头数据赋值
        /// </summary>
        /// <param name="model"></param>
        private void SetHeadData(Td_CgReturnHead model)
        {
            // A null head is replaced by an empty one so the controls are cleared instead of
            // throwing.
            if (model == null) model = new Td_CgReturnHead();

            // rq is a string. Convert.ToDateTime turns a null string into DateTime.MinValue.
            this.txtRQ.Value = Convert.ToDateTime(model.rq);
            this.txtDH.Value = model.dh;
            // txtDH.Tag keeps the slip id. Modify, Verify and Invalid send it as "id", so it must
            // hold the loaded slip's id.
            this.txtDH.Tag = model.id == null ? "" : model.id.ToString();
            this.txtJBR.Tag = model.id_jbr;
            this.txtJBR.Value = model.mc_jbr;
            this.txtGYS.Value = model.gys_name;
            this.txtGYS.Tag = model.id_gys;
            this.txtDHMD.Tag  = model.id_shop;
            this.txtDHMD.Value = model.mc_shop;
            this.txtBZ.Value = model.bz;
            this.txtDHDH.Value = model.dh_origin;
            // je_mxtotal and je_sf are rounded to je_digit before display. je_pay is not read
            // here.
            this.txtZJE.Value = model.je_mxtotal.Digit(Global.je_digit);
            this.txtSFJE.Value = model.je_sf.Digit(Global.je_digit);
        }

        /// <summary>
        /// 列表数据赋值
        /// </summary>
        /// <param name="model"></param>
        private async void LoadBodyData(Td_CgReturnHead model)
        {
            // Clears and refills _querys with the lines of the given head, behind a mask, and
            // fetches them on a worker thread. A null head sends a null id.
            MaskPanel mask = new MaskPanel(this, 30);
            Hashtable ht = new Hashtable();
            var res = await Task.Run(() =>
            {
                ht.Add("id", model?.id);
                return Td_CgBLL.GetBody(ht);
            });
            // The list is cleared even when the request fails, so a failed load shows an empty
            // grid instead of the previous slip's lines.
            _querys.Clear();
            if (res.Success)
            {
                if (res.Data is List<Td_CgBody> list)
                {
                    // The returned lines are typed Td_CgBody and are converted into return lines
                    // through a JSON serialize and deserialize, so only properties with matching
                    // names are carried over.
                    this._querys = JsonConvert.DeserializeObject<List<Td_CgReturnBody>>(JsonConvert.SerializeObject(list));
                }
            }
            // Binds without edit mode, so a freshly loaded slip opens read-only until SetEdit is
            // called.
            BindData(false);
            //联动刷新
            this.M2_4.dgv.RefreshEdit();
            mask.Dispose();
        }
        /// <summary>
        /// 采购进货单表头数据赋值
        /// </summary>
        /// <param name="model"></param>
        private void SetCgJhHeadData(Td_CgHead model)
        {
            // Copies a source purchase slip's header into the controls, with mc_gys going into
            // txtGYS. txtRQ, txtDH.Value and txtSFJE are left as they are, and txtDH.Tag takes the
            // source slip's id.
            if (model == null) model = new Td_CgHead();
            this.txtDH.Tag = model.id == null ? "" : model.id.ToString();
            this.txtJBR.Tag = model.id_jbr;
            this.txtJBR.Value = model.mc_jbr;
            this.txtGYS.Value = model.mc_gys;
            this.txtGYS.Tag = model.id_gys;
            this.txtDHMD.Tag = model.id_shop;
            this.txtDHMD.Value = model.mc_shop;
            this.txtBZ.Value = model.bz;
            this.txtDHDH.Value = model.dh_origin;
            this.txtZJE.Value = model.je_mxtotal.Digit(Global.je_digit);

        }
        /// <summary>
        /// 采购进货单列表数据赋值
        /// </summary>
        /// <param name="model"></param>
        private async void LoadCgJhBodyData(Td_CgHead model)
        {
            // Fetches the source slip's lines. res.Data is a JSON string whose body list is mapped
            // field by field into return lines. The mask is removed as soon as the reply arrives.
            MaskPanel mask = new MaskPanel(this, 30);
            Hashtable ht = new Hashtable();
            var res = await Task.Run(() =>
            {
                ht.Add("id", model?.id);
                return Td_CgBLL.GetOrderBody(ht);
            });
            mask.Dispose();
            _querys.Clear();
            if (res.Success)
            {
                if (res.Data != null)
                {
                    var m_td_jh_list = JalriMex.ERP.Utility.JsonConvert.DeserializeObject<Td_jh_dd_model>(res.Data.ToString()).body;
                    var _list = new List<Td_CgReturnBody>();
                    // xh starts at 0 here, but BindData renumbers it from 1 before display.
                    var i = 0;
                    foreach (var item in m_td_jh_list)
                    {
                        // flag_zs is derived as in BindData: dj <= 0 together with a non-empty bm.
                        // je_zk is zk times dj rounded to je_digit; for example, zk 0.9 and dj 10
                        // give 9.00.
                        _list.Add(new Td_CgReturnBody
                        {
                            xh = i.ToString(),
                            flag_zs = (item.dj <= 0 && !string.IsNullOrEmpty(item.bm)),
                            barcode = item.barcode,
                            bm = item.bm,
                            mc = item.shopsp_name,
                            dw = item.dw,
                            sl = item.sl,
                            dj = item.dj,
                            je = item.je,
                            zk = item.zk,
                            je_zk = (item.zk * item.dj).Digit(Global.je_digit),
                            sl_kc = item.sl_kc,
                            dj_ls = item.dj_ls,
                            dj_pf = item.dj_pf,
                            dj_jh = item.dj_jh,
                            dj_ps = item.dj_ps,
                            gg = item.gg,
                            yxq = item.yxq,
                            sort_id = item.sort_id,
                            bz = item.bz,
                            id_sp = item.id_sp,
                            id_kcsp = item.id_kcsp,
                            id_shopsp = item.id_shopsp,
                            sl_total = item.sl_total,
                            zhl = item.zhl

                        });
                    }
                    // Replaces the list instance only when the reply holds data. Otherwise the
                    // cleared list stays and the grid shows no lines.
                    _querys = _list;
                }
            }
            BindData(false);
            //联动刷新
            this.M2_4.dgv.RefreshEdit();
            // The status follows the head's flag_sh. txtDHDH_ButtonClick sets flag_sh to 0 first,
            // so a slip loaded from that dialog shows 未审核.
            this.M2_101.Text = (model?.flag_sh == 1) ? "已审核" : "未审核";


        }

        /// <summary>
        /// 根据请求接口返回的数据判断UI控件的展示
        /// </summary>
        /// <param name="model"></param>
        private void UiOperShow(Td_CgReturnHead model)
        {
            //根据单据状态更改前端可视
            SetView();
            //加载单据状态图片
            this.M2_101.Text = (model?.flag_sh == 1) ? "已审核" : "未审核";
            // The status image follows the same flag_sh test as the text: flag_sh 1 gives
            // statusBill, anything else or a null head gives sheetStatus.
            this.M2_101.Image = (model?.flag_sh == 1) ? Properties.Resources.statusBill : Properties.Resources.sheetStatus;


        }

        /// <summary>
        /// 操作人
        /// </summary>
        private void InitTextJbUserInfo()
        {
            // Configures the txtJBR dropdown as a filtered grid over GetUserInfoTable. Rows are
            // filtered on 名称 and zjm, the id and zjm columns are hidden, and a choice returns id
            // and 名称.
            this.txtJBR.DropDownMenu.Width = 650;
            this.txtJBR.DropDownMenu.MenuWidth = 650;
            this.txtJBR.Dgv.AllowUserToResizeRows = false;
            this.txtJBR.DropDownMenu.CallBackColumns = "id,名称";
            this.txtJBR.DropDownMenu.KeyWordsFilter = "名称,zjm";
            var res3 = GetUserInfoTable();
            this.txtJBR.Dgv.DataSource = res3;
            this.txtJBR.Dgv.Columns[0].Visible = false;
            this.txtJBR.Dgv.Columns["zjm"].Visible = false;
            this.txtJBR.Dgv.Dock = DockStyle.Fill;
            this.txtJBR.DropDownMenu.RowFilterVisible = true;
            this.txtJBR.DropDown.btnAdd.Width = 48;
            this.txtJBR.DropDown.btnRefresh.Visible = false;
            this.txtJBR.DropDown.btnRefresh.Width = 48;
            this.txtJBR.DropDown.panelBottom.Visible = false;
            this.txtJBR.DropDown.tbLayout.RowCount = 1;
            //同步下拉
            this.txtJBR.DropDown.Height = this.headJBR.Dgv.Height;
            this.txtJBR.DropDownMenu.Need_flag = true;

            //回车跳转
            this.txtJBR.DropDownMenu.NextTodoAction = (k => {

                this.txtSFJE.txtText.Focus();
                SendKeys.SendWait("{Tab}");
                return "";
            });

            // Closes any other open dropdown first, so only this one is open, then opens it
            // filtered by the current text.
            this.txtJBR.SearchClick += delegate
            {
                CloseOtherDropDown();
                this.txtJBR.DropDownMenu.OpenMenu(this.txtJBR.Value);
                this.txtJBR.Focus();
            };

            //下拉选择事件
            this.txtJBR.DropDown.SelectChanged += delegate (DistinctKeyValue data)
            {
                this.txtJBR.Value = data.Text;
                this.txtJBR.Tag = data.Id;
                this.txtJBR.DropDownMenu.Menu.Close();
                this.txtBZ.Focus();
            };

            //查询选择事件
            this.txtJBR.CloseOtherDropDown = () =>
            {
                CloseOtherDropDown();
            };

            this.txtJBR.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            };

            //下拉列表的新增或刷新事件
            this.txtJBR.DropDown.UpdateEvent += delegate
            {
                var dt = GetUserInfoTable();
                this.txtJBR.Dgv.DataSource = null;
                this.txtJBR.Dgv.DataSource = dt;
                this.txtJBR.Dgv.Columns[0].Visible = false;
                this.txtJBR.Dgv.Columns[2].Visible = false;
                this.txtJBR.Dgv.ColumnHeadersVisible = false;
                this.txtJBR.DropDownMenu.RowFilterVisible = true;
                this.txtJBR.DropDown.btnAdd.Width = 48;
                this.txtJBR.DropDown.btnRefresh.Width = 48;
            };
        }
        /// <summary>
        /// 初始化折扣门店
        /// </summary>
        private void InitTextShShopInfo()
        {
            // Same dropdown set-up as txtJBR, over the shop table from GetShopInfoTable; a pick
            // fills txtDHMD.Value and Tag, and Tag is sent as id_shop.
            this.txtDHMD.DropDownMenu.Width = 650;
            this.txtDHMD.DropDownMenu.MenuWidth = 650;
            this.txtDHMD.Dgv.AllowUserToResizeRows = false;
            this.txtDHMD.DropDownMenu.CallBackColumns = "id,名称";
            this.txtDHMD.DropDownMenu.KeyWordsFilter = "名称,zjm";
            var res3 = GetShopInfoTable();
            this.txtDHMD.Dgv.DataSource = res3;
            this.txtDHMD.Dgv.Columns[0].Visible = false;
            this.txtDHMD.Dgv.Columns["zjm"].Visible = false;
            this.txtDHMD.Dgv.Dock = DockStyle.Fill;
            this.txtDHMD.DropDownMenu.RowFilterVisible = true;
            this.txtDHMD.DropDown.btnAdd.Width = 48;
            this.txtDHMD.DropDown.btnRefresh.Visible = false;
            this.txtDHMD.DropDown.btnRefresh.Width = 48;
            this.txtDHMD.DropDown.panelBottom.Visible = false;
            this.txtDHMD.DropDown.tbLayout.RowCount = 1;
            //同步下拉
            this.txtDHMD.DropDown.Height = this.headJBR.Dgv.Height;
            this.txtDHMD.DropDownMenu.Need_flag = true;

            //回车跳转
            this.txtDHMD.DropDownMenu.NextTodoAction = (k => {

                SendKeys.SendWait("{Tab}");
                return "";
            });

            this.txtDHMD.SearchClick += delegate
            {
                CloseOtherDropDown();
                this.txtDHMD.DropDownMenu.OpenMenu(this.txtDHMD.Value);
                this.txtDHMD.Focus();
            };

            //下拉选择事件
            this.txtDHMD.DropDown.SelectChanged += delegate (DistinctKeyValue data)
            {
                this.txtDHMD.Value = data.Text;
                this.txtDHMD.Tag = data.Id;
                this.txtDHMD.DropDownMenu.Menu.Close();
                this.txtBZ.Focus();
            };

            //查询选择事件
            this.txtDHMD.CloseOtherDropDown = () =>
            {
                CloseOtherDropDown();
            };

            this.txtDHMD.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            };

            //下拉列表的新增或刷新事件
            this.txtDHMD.DropDown.UpdateEvent += delegate
            {
                // Reloads the shop table and hides columns 0 and 2 by position, as the txtJBR
                // refresh does.
                var dt = GetShopInfoTable();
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
        /// 初始化表单
        /// </summary>
        public override void Init()
        {
            // Filling with empty lists sets up the head and body columns before any data is
            // loaded.
            M1_4.Fill<Td_CgReturnHead>(new List<Td_CgReturnHead>(), false, null, null, null, null, true);
            M2_4.Fill<Td_CgReturnBody>(new List<Td_CgReturnBody>(), false, null, null, null, null, true);
            M1_4.Fill<Td_CgReturnHead>(new List<Td_CgReturnHead>(), false, null, null, null, null, true);
            M2_4.Fill<Td_CgReturnBody>(new List<Td_CgReturnBody>(), false, null, null, null, null, true);
            // UiChange, called below, sets M2_2.Height again from txtBZ's position, so this 151 is
            // replaced.
            this.M2_2.Height = 151;
            //标签页名称
            this.M1_1.Text = "采购退货列表";
            this.M2_1.Text = "采购退货";
            //界面优化
            this.M2_1.Location = new Point(0, 0);
            this.M2_2.Location = new Point(0, 36);
            this.M2_2_2.Height = M2_2.Height;
            // txtGYS is given EnterJump(false) so Enter in it does not move on the way other
            // header fields do.
            this.txtGYS.EnterJump(false);
            // txtRQ is disabled: the date comes from ReSet, from a loaded slip, or from Copy,
            // which sets it to now.
            this.txtRQ.Enabled = false;
            headDH.Prompt = "单号/原单号/备注";

            // The list's void, delete, return, print and setting buttons are hidden for this form.
            HeadMenu.btnInvalid.Visible = false;
            HeadMenu.btnDelete.Visible = false;
            HeadMenu.btnreturn.Visible = false;
            HeadMenu.btnPrint.Visible = false; HeadMenu.btnSetting.Visible = false;
            HeadMenu.lblLine2.Visible = false;
            UiChange?.Invoke();
            //初始化操作人
            this.InitTextJbUserInfo();
            this.InitTextShShopInfo();
            // The shop filter over the list is hidden, and txtDHMD cannot be typed into; it is
            // filled from the login shop in ReSet or from a source slip.
            headDHMD.Visible = false;
            txtDHMD.Enabled = false;
            this.headDH.Focus();
            //都加上点击其它下拉框失去焦点事件
            foreach (Control item in this.Controls.Find<Control>(true))
            {

                item.LostFocus += (o, e) =>
                {
                    //如果光标焦点不是下拉框里的任意一个控件则进行关闭其它
                    CloseOtherDropDown();

                };
            }
            SetQueryDateInitVaue();
        }

        /// <summary>
        /// 查询行
        /// </summary>
        /// <param name="obj"></param>
        protected override void M1_4_SelectRow(object obj)
        {
            // When the open slip has unsaved changes, the user is asked whether to save. The save
            // runs only on OK while the status is 未审核, and an empty txtGYS stops the whole
            // selection with focus on txtGYS.
            base.M1_4_SelectRow(obj);
            if (Modify_Status)
            {
                using (Messages ms = new Messages("是否保存数据？", false, false, "确定", "取消"))
                {
                    if (ms.ShowDialog(this) == DialogResult.OK && this.M2_101.Text == "未审核")
                    {
                        if (string.IsNullOrEmpty(txtGYS.Value))
                        {
                            this.txtGYS.Focus();
                            return; 

                        }
                        FrmSheetBase_SaveHandle();
                    }
                   
                }
            }
           
            // Loads the chosen head and its lines through GetHeaderInfo, then applies the
            // view-only state.
            GetHeaderInfo?.Invoke(obj);
            SetView();
        }

        /// <summary>
        /// 点击保存后获取单行数据刷新top 列表
        /// </summary>
        /// <param name="param"></param>
        /// <param name="is_reflush">是否刷新列表</param>
        /// <param name="is_selectRow">是否每次点新增商品都刷新列表</param>
        public async override void GetSingleSheetData(SheetOperModel param, bool is_reflush = true, bool is_selectRow = true)
        {
            // Reloads one slip by its dh after a save. A null param does nothing.
            if (param == null) { return; }
            string keyword = param.dh;
            Hashtable ht = new Hashtable();
            MaskPanel mask = new MaskPanel(this, 30);
            // The date is read on the UI thread before Task.Run, so the worker never touches
            // txtRQ.
            DateTime sheetDate = this.txtRQ.Value;
            var res = await Task.Run(() =>
            {
                // The bills of the slip's own date are searched, so a just-saved slip is found
                // whatever its date; the exact dh is then matched.
                ht.Add("start_time", sheetDate.ToString("yyyy-MM-dd") + " 00:00:00");
                ht.Add("start_time_end", sheetDate.ToString("yyyy-MM-dd") + " 23:59:59");
                ht.Add("keyword", keyword);
                ht.Add("s_flag_sh", "");
                return Td_CgReturnBLL.GetHead(ht);
            });
            mask.Dispose();
            if (res.Success)
            {
                if (res.Data is List<Td_CgReturnHead> data)
                {
                    // Only a head with exactly this dh is used. When none matches, modell is null,
                    // so SetHeadData shows an empty head and LoadBodyData queries with a null id.
                    Td_CgReturnHead modell = data.Find(t => t.dh == keyword);

                    SetHeadData(modell);
                    LoadBodyData(modell);
                    UiOperShow(modell);
                    // is_reflush runs the base class's full query. Otherwise only the list is
                    // refreshed, and then the slip is either reselected or just set to view mode.
                    // Save passes false and false, so a saved slip stays open read-only.
                    if (is_reflush)
                    {
                        FrmSheetBase_QueryHandle();
                    }
                    else
                    {
                        RefreshHeadData();
                        if (is_selectRow)
                        {
                            M1_4_SelectRow(modell);
                        }
                        else
                        {
                            SetView();
                        }

                    }
                }
            }

        }

        /// <summary>
        /// 保存前的数据检查
        /// </summary>
        /// <returns></returns>
        public override bool SaveValid()
        {
            // An audited slip cannot be saved, and the check fails before anything else runs.
            if (this.M2_101.Text == "已审核")
            {
                using (Messages ms = new Messages("单据已审核,无需保存", true))
                {
                    ms.ShowDialog(this);
                }
                return false;
            }

            // When the jh_inputspbygys parameter is "1", each line's barcode is queried with the
            // current supplier, and an empty result stops the save with a message naming that
            // line.
            if (pubSyncServBLL.GetParmValue("jh_inputspbygys") == "1")
            {
                // One Tb_ShopspBLL.GetItemList call per line is made on the calling thread. Lines
                // without a barcode are skipped, and a query that fails outright does not stop the
                // save.
                foreach (var item in this._querys)
                {
                    if (string.IsNullOrEmpty(item.barcode)) continue;
                    var res = Tb_ShopspBLL.GetItemList(new Hashtable() { { "barcode", item.barcode }, { "id_gys", txtGYS.Tag.ToString() } });
                    if (res.Success)
                    {
                        var items = res.Data as List<Tb_ShopSPList>;
                        if (items == null || items.Count() == 0)
                        {
                            using (Messages ms = new Messages("第" + item.xh + "行的条码为:" + item.barcode + "不是供应商:" + txtGYS.Value?.ToString() + " 的商品", true, false))
                            {
                                ms.ShowDialog(this);
                            }
                            //重新刷新数据
                            M2_4.dgv.RefreshEdit();
                            SetEdit();
                            return false;
                        }
                    }
                }
            }


            // The price check reads the grid's bound list. When DataSource is not a
            // SortableBindingList of return lines, the check is skipped and the method returns
            // true.
            var _list = M2_4.dgv.DataSource as SortableBindingList<Td_CgReturnBody>;

            //进货价不能大于零售价
            if (_list != null)
            {
                StringBuilder sb_errors = new StringBuilder();
                foreach (var item in _list)
                {
                    // Any line whose dj exceeds dj_ls is collected by its xh.
                    if (item.dj > item.dj_ls)
                    {
                        sb_errors.Append(item.xh + ",");
                    }
                }
                if (sb_errors.Length > 0)
                {
                    using (Messages ms = new Messages(string.Format("第{0} 行的进货价大于零售价！\r\n确认继续保存吗？", sb_errors.Remove(sb_errors.Length - 1, 1)), false, false, "确定", "取消"))
                    {
                        if (ms.ShowDialog(this) != DialogResult.OK)
                        {
                            return false;
                        }
                    };
                }
                else
                {
                    return true;
                }
            }

            //检查通过
            return true;
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="typestr">"Add"新增重置/"Copy"复制重置</param>
        public override void ReSet(string typestr)
        {
            // Add clears the header to today's date and the login user and shop, makes the grid
            // editable and empties _querys. No rebind is done here; FrmSheetBase_NewHandle relies
            // on the empty list to add the first blank line.
            if (typestr == "Add")
            {
                this.M2_101.Text = "未审核";
                this.txtDH.Value = "";
                this.M2_101.Image = Properties.Resources.sheetStatus;
                // SetHeadData gets a head with only date, user and shop set, so all other controls
                // are blanked.
                SetHeadData(new Td_CgReturnHead
                {
                    rq = DateTime.Now.ToString(this.txtRQ.Format),
                    id_jbr = Global.LoginInfo.id_user,
                    mc_jbr = Global.LoginInfo.mc_user,
                    mc_shop = Global.LoginInfo.mc_shop,
                    id_shop = Global.LoginInfo.id_shop
                });
                M2_4.dgv.ReadOnly = false;
                M2_2_2.Enabled = true;
                this.txtDH.Value = "";
                this.txtSFJE.Value = 0;
                _querys.Clear();
                return;
            }
            else if (typestr == "Copy")
            {
                // Copy keeps the current header and lines but clears the dh and sets the date to
                // now. SaveHandle treats Copy like Add, so the lines are sent through
                // Td_CgReturnBLL.Add as a new slip without dh or id.
                this.M2_101.Text = "未审核";
                this.txtRQ.Value = DateTime.Now;
                this.M2_101.Image = Properties.Resources.sheetStatus;
                BindData(true);
                this.txtDH.Value = "";
                SetEdit();
                // A copy with no lines gets one blank line, and frmItem is closed if that opens
                // it.
                if (_querys.Count <= 0)
                {
                    BodyAddAction(true);
                    if (frmItem != null && frmItem.Visible)
                    {
                        frmItem.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from _querys. It renumbers xh, recomputes each line's derived fields,
        /// adds a 合计 row on a copy of the list, fills M2_4, and writes the summed je into the
        /// header.
        /// </summary>
        public override void BindData(bool edit = false)
        {
            // Fallback discount used when a line's zk is 0.
            var tb = 1;
            for (int i = 0; i < _querys.Count; i++)
            {
                // xh is rewritten as a 1-based position on every bind, so removals and inserts are
                // renumbered here and nowhere else.
                _querys[i].xh = (i + 1).ToString();
            }
            foreach (var item in _querys)
            {
                // A zk of 0 is treated as no discount and becomes 1, so a zero discount cannot be
                // stored through BindData.
                if (item.zk == 0.0m)
                {
                    item.zk = tb;
                }
                // je is dj × sl × zk rounded to je_digit; dj 12.5, sl 4 and zk 0.9 give 45.00.
                // je_zk is the discounted unit price, 11.25 here, and sl_total is sl × zhl, so 4 ×
                // 6 gives 24.
                item.je = (item.dj * item.sl * item.zk).Digit(Global.je_digit).Value;
                item.je_zk = (item.zk * item.dj).Digit(Global.je_digit);
                item.sl_total = (item.sl * item.zhl).Digit(Global.sl_digit);
                // flag_zs is on when dj is 0 or less and bm is non-empty, and it is recomputed on
                // every bind.
                item.flag_zs = (item.dj <= 0 && !string.IsNullOrEmpty(item.bm));
            }
            // The 合计 row goes on a copy, so _querys never holds it and the sums below cover real
            // lines only.
            var _list = _querys.ToList();

            Td_CgReturnBody total_body = new Td_CgReturnBody
            {
                xh = "合计",
                sl = _list.Sum(t => t.sl).Digit(Global.sl_digit),
                je = _list.Sum(t => t.je).Digit(Global.je_digit),

            };
            _list.Add(total_body);
            // SumField names the three columns that the total row fills.
            M2_4.SumField = new string[] { "xh", "sl", "je" };
            M2_4.Fill<Td_CgReturnBody>(_list, edit);
            //计算总进价总量
            var head_model = GetHeadData();
            head_model.je_mxtotal = _querys.Sum(t => t.je);
            head_model.je_pay = _querys.Sum(t => t.je);
            SetHeadData(head_model);
        }

        /// <summary>
        /// Recomputes only the edited line, then patches the 合计 row and the header total, without
        /// refilling the grid.
        /// </summary>
        public override void M2_4_CellEndEdit(object obj)
        {
            // This value is the discount cap that a zk edit is held to below.
            var row = 1;
            // obj must be a grid row whose bound item is a Td_CgReturnBody; the cast throws
            // otherwise.
            var item = (Td_CgReturnBody)((DataGridViewRow)obj).DataBoundItem;
            item.sl = item.sl.Digit(Global.sl_digit);
            item.dj = item.dj.Digit(Global.dj_digit);
            // Unlike BindData, a zk of 0 is not replaced by 1 here, so such a line shows je 0
            // until the next bind.
            item.je = (decimal)((item.dj * item.sl) * item.zk).Digit(Global.je_digit);
            item.je_zk = ((item.zk) * item.dj).Digit(Global.je_digit);
            item.sl_total = (item.sl * item.zhl).Digit(Global.sl_digit);
            item.flag_zs = (item.dj <= 0 && !string.IsNullOrEmpty(item.bm));
            // The discount cap applies only when the edited column is zk and the jh_zk_allowgtone
            // parameter is "0". The line is reset to 1 and recalculated before the totals
            // row and header are updated.
            if (M2_4.dgv.CurrentCell.OwningColumn.Name == "zk" && pubSyncServBLL.GetParmValue("jh_zk_allowgtone") == "0")
            {
                // A zk above 1 is reset to 1 and the line's amounts are recomputed before the
                // message is shown. For example, zk 1.2 with dj 10 and sl 3 becomes zk 1, je
                // 30.00.
                if (item.zk > row)
                {
                    using (Messages ms = new Messages("明细中第" + item.xh + "行的折扣不能大于1！", true, false))
                    {
                        item.zk = row;
                        item.je = (decimal)((item.dj * item.sl) * item.zk).Digit(Global.je_digit);
                        item.je_zk = ((item.zk) * item.dj).Digit(Global.je_digit);
                        ms.ShowDialog(M2_4.dgv);
                        M2_4.dgv.Refresh();
                    }
                }
            }
            // The sums are taken from _querys after the edit, so they include the value just
            // changed.
            var _list = _querys.ToList();

            Td_CgReturnBody total_body = new Td_CgReturnBody
            {
                xh = "合计",
                sl = _list.Sum(t => t.sl).Digit(Global.sl_digit),
                je = _list.Sum(t => t.je).Digit(Global.je_digit),

            };
            // The values are written straight into the last grid row, which BindData filled with
            // the 合计 row, so the grid is not rebuilt while the user is editing.
            if (this.M2_4.dgv.Rows.Count > 0)
            {
                this.M2_4.dgv.Rows[this.M2_4.dgv.Rows.Count - 1].Cells["xh"].Value = total_body.xh;
                this.M2_4.dgv.Rows[this.M2_4.dgv.Rows.Count - 1].Cells["sl"].Value = total_body.sl;
                this.M2_4.dgv.Rows[this.M2_4.dgv.Rows.Count - 1].Cells["je"].Value = total_body.je;
            }
            //计算总进价总量
            var head_model = GetHeadData();
            head_model.je_mxtotal = _querys.Sum(t => t.je);
            head_model.je_pay = _querys.Sum(t => t.je);
            SetHeadData(head_model);
            //宿主联动刷新
            M2_4.dgv.Refresh();
        }

        public override bool InputItemValueValid()
        {
            // Product entry in the barcode column is refused while txtGYS is empty: the pending
            // edit is dropped, the product picker is closed and a prompt is shown. Every other
            // column passes.
            var row = this.M2_4.dgv.CurrentCell;
            if (row != null && row.OwningColumn.Name == "barcode" && string.IsNullOrEmpty(txtGYS.Value))
            {
                M2_4.dgv.RefreshEdit();
                if (frmItem != null && frmItem.Visible)
                {
                    frmItem.Dispose();
                }
                using (Messages ms = new Messages("请选择供应商", true))
                {
                    ms.ShowDialog(this);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 主列表查询窗体调用方法
        /// </summary>
        public async override void RefreshHeadData(bool is_selectRow = false)
        {
            // All filter values are read on the UI thread before Task.Run.
            string keyword = headDH.Value;
            DateTime t1 = headKDRQ1.Value, t2 = headKDRQ2.Value;
            string id_gys = headGYS.Tag?.ToString() ?? "";
            string ckeck_Status = head_cbx_Status.Value.ToString();
            Hashtable ht = new Hashtable();
            MaskPanel mask = new MaskPanel(this, 30);
            var res = await Task.Run(() =>
            {
                // The two dates are widened to whole days, from 00:00:00 on the first to 23:59:59
                // on the last.
                ht.Add("start_time", t1.ToString(headKDRQ1.Format) + " 00:00:00");
                ht.Add("start_time_end", t2.ToString(headKDRQ2.Format) + " 23:59:59");
                ht.Add("keyword", keyword);
                ht.Add("s_flag_sh", ckeck_Status);
                // The supplier filter is sent to the server only when one is chosen.
                if (!string.IsNullOrEmpty(id_gys))
                {
                    ht.Add("id_gys", id_gys);
                }
                return Td_CgReturnBLL.GetHead(ht);
            });
            mask.Dispose();
            if (res.Success)
            {
                if (res.Data is List<Td_CgReturnHead> data)
                {
                    string shopvalue = headDHMD.Value ?? "";
                    string JBRvalue = headJBR.Tag?.ToString() ?? "";
                    string ZDRvalue = headZDR.Tag?.ToString() ?? "";
                    // The shop, operator and creator filters are applied here to the returned
                    // list, one after another, each only when its value is non-empty.
                    if (!string.IsNullOrEmpty(shopvalue))
                    {
                        data = data.Where(t => t.id_shop == shopvalue).ToList();
                    }
                    if (!string.IsNullOrEmpty(JBRvalue))
                    {
                        data = data.Where(t => t.id_jbr == JBRvalue).ToList();
                    }
                    if (!string.IsNullOrEmpty(ZDRvalue))
                    {
                        data = data.Where(t => t.id_create == ZDRvalue).ToList();
                    }
                    M1_4.Fill<Td_CgReturnHead>(data);
                    // The first head is selected when asked. With an empty result, M1_4_SelectRow
                    // gets null and GetHeaderInfo leaves the form unchanged.
                    if (is_selectRow)
                    {
                        M1_4_SelectRow(data.FirstOrDefault());
                    }
                }
            }
        }

        /// <summary>
        /// Resets to an empty slip, enables header and grid controls except txtDH, and adds a first
        /// blank line.
        /// </summary>
        public override void FrmSheetBase_NewHandle()
        {

            //清除ReSet时不需要清除的字段
            ReSet("Add");
            // txtDH stays disabled, because the number is assigned by the save and then loaded
            // back.
            foreach (Control item in M2_2.Controls)
            {
                item.Enabled = true;
                if (item.Name == "txtDH")
                {
                    txtDH.Enabled = false;
                }
            }
            foreach (var item in M2_4.Controls)
            {
                ((Control)item).Enabled = true;
            }
            // After ReSet("Add") the list is empty, so one blank line is added and frmItem is
            // closed if it opened.
            if (_querys.Count <= 0)
            {
                BodyAddAction(true);
                if (frmItem != null && frmItem.Visible)
                {
                    frmItem.Dispose();
                }
            }
        }

        /// <summary>
        /// Add and Copy create a new slip, and a slip in Modify_Status is updated. In both branches
        /// nothing is sent while any priced product line still has dj 0 without being marked free.
        /// </summary>
        public override async void FrmSheetBase_SaveHandle()
        {
            BaseResult res = new BaseResult();
            // OperType is checked as a substring of "Add,Copy", so both "Add" and "Copy" take this
            // branch.
            if ("Add,Copy".Contains(OperType))
            {
                var list = M2_4.dgv.DataSource as SortableBindingList<Td_CgReturnBody>;
                if (list != null)
                {

                    // The grid's bound list is sent whole as shopspList. The source-slip fields
                    // become "" when txtDHDH has no value or Tag.
                    Hashtable ht = new Hashtable()
                    {
                        {"id_jbr", this.txtJBR.Tag?.ToString() ?? "" },
                        {"id_gys", this.txtGYS.Tag },
                        { "je_sf", Convert.ToDecimal(this.txtSFJE.Value) },
                        { "remark", this.txtBZ.Value },
                        { "rq", this.txtRQ.Value },
                        { "id_shop", this.txtDHMD.Tag?.ToString() ?? "" },
                        { "dh_origin", this.txtDHDH.Value==null?"":this.txtDHDH.Value },
                        { "id_bill_origin", this.txtDHDH.Tag==null?"":this.txtDHDH.Tag.ToString() },
                        {"shopspList",list }
                    };
                    // A line with a barcode, dj 0 and flag_zs off blocks the save. BindData turns
                    // flag_zs on for dj <= 0 only when bm is non-empty, so a zero-price line with
                    // an empty bm is what gets caught here.
                    var zs_msg = list.FirstOrDefault(t => !string.IsNullOrEmpty(t.barcode) && t.dj == 0 && !t.flag_zs);
                    if (zs_msg != null)
                    {
                        using (Messages ms = new Messages("明细中第" + zs_msg.xh + "行的单价为空，请勾上赠送！", true, false))
                        {
                            ms.ShowDialog(this);
                        }
                        return;
                    }

                    // The mask stays up until the call on the worker thread returns.
                    var mask = new MaskPanel(this, 30, true, "正在提交订单...");
                    res = await Task.Run(() =>
                    {
                        return Td_CgReturnBLL.Add(ht);
                    });
                    mask.Dispose();
                    //保存成功 直接更新当前单据的各种BTN状态 不需要刷新整个表头
                    using (Messages ms = new Messages(res.Message.FirstOrDefault(), true, false))
                    {
                        ms.ShowDialog(this);
                    }
                    if (res.Success)
                    {
                        // res.Data carries the saved slip as JSON. Reloading it by dh refreshes
                        // the list and leaves the slip open read-only.
                        var _head = JsonConvert.DeserializeObject<SheetOperModel>(res.Data.ToString());
                        if (_head == null) { return; }
                        GetSingleSheetData(_head, false, false);
                    }
                }
            }
            else if (Modify_Status)
            {
                var list = M2_4.dgv.DataSource as SortableBindingList<Td_CgReturnBody>;
                if (list != null)
                {

                    // Modify sends the same fields as Add plus dh and the id kept in txtDH.Tag.
                    Hashtable ht = new Hashtable()
                    {
                        {"dh", this.txtDH.Value ?? "" },
                        { "id", this.txtDH.Tag.ToString() },
                         {"id_jbr", this.txtJBR.Tag?.ToString() ?? "" },
                        {"id_gys", this.txtGYS.Tag },
                        { "je_sf", Convert.ToDecimal(this.txtSFJE.Value) },
                        { "remark", this.txtBZ.Value },
                        { "rq", this.txtRQ.Value },
                        { "id_shop", this.txtDHMD.Tag?.ToString() ?? "" },
                        { "dh_origin", this.txtDHDH.Value?.ToString()??"" },
                        { "id_bill_origin", this.txtDHDH.Tag==null?"":this.txtDHDH.Tag.ToString() },
                        {"shopspList",list }
                    };

                    var zs_msg = list.FirstOrDefault(t => !string.IsNullOrEmpty(t.barcode) && t.dj == 0 && !t.flag_zs);
                    if (zs_msg != null)
                    {
                        using (Messages ms = new Messages("明细中第" + zs_msg.xh + "行的单价为空，请勾上赠送！", true, false))
                        {
                            ms.ShowDialog(this);
                        }
                        return;
                    }
                    var mask = new MaskPanel(this, 30, true, "正在提交订单...");
                    res = await Task.Run(() =>
                    {
                        return Td_CgReturnBLL.Modify(ht);
                    });
                    mask.Dispose();
                    using (Messages ms = new Messages(res.Message.FirstOrDefault(), true, false))
                    {
                        ms.ShowDialog(this);
                    }
                    // On success the slip is reloaded the same way as after Add.
                    if (res.Success)
                    {
                        var _head = JsonConvert.DeserializeObject<SheetOperModel>(res.Data.ToString());
                        if (_head == null) { return; }
                        GetSingleSheetData(_head, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// 单据审核
        /// </summary>
        public override async void FrmSheetBase_VerifyHandle()
        {
            // Auditing needs a saved slip, a selected head that is not yet audited, and the user's
            // confirmation.
            BaseResult res = new BaseResult();
            if (string.IsNullOrEmpty(this.txtDH.Value))
            {
                using (Messages ms = new Messages("单据未保存", true))
                {
                    ms.ShowDialog(this);
                }
                SetEdit();
                return;
            }
            // flag_sh is checked on the M1_4 current row, while the id sent below is the loaded
            // slip's txtDH.Tag.
            Td_CgReturnHead head = null;
            var row = this.M1_4.dgv.CurrentRow;
            if (row != null)
            {
                if (row.DataBoundItem is Td_CgReturnHead _head)
                {
                    head = _head;
                }
            }
            if (head == null)
            {
                using (Messages ms = new Messages("请选择需要审核的单据", true))
                {
                    ms.ShowDialog(this);
                }
                return;
            }
            if (head.flag_sh == 1)
            {
                using (Messages ms = new Messages("单据已审核", true))
                {
                    ms.ShowDialog(this);
                }
                return;
            }
            Hashtable ht = new Hashtable()
            {
                {"id", this.txtDH.Tag.ToString() }
            };

            using (Messages ms = new Messages("确定要审核吗？", false, false, "确定", "取消"))
            {
                if (ms.ShowDialog(this) == DialogResult.OK)
                {
                    var mask = new MaskPanel(this, 30, true, "正在审核订单...");
                    res = await Task.Run(() =>
                    {
                        // The audit request goes through Td_CgBLL.
                        return Td_CgBLL.Verify(ht);
                    });
                    mask.Dispose();
                    using (Messages ms1 = new Messages(res.Message.FirstOrDefault(), true, false))
                    {
                        ms1.ShowDialog(this);
                        // A successful audit runs the base class's full query so the list and
                        // status are reloaded.
                        if (res.Success)
                        {
                            FrmSheetBase_QueryHandle();
                        }
                    }
                }
            }


        }

        /// <summary>
        /// 删除多个单据
        /// </summary>
        public override void FrmSheetBase_DeleteHandle()
        {
            // The base handler runs first. The audited check and the selection check then decide
            // whether the grid is rebound.
            base.FrmSheetBase_DeleteHandle();
            if (this.M2_101.Text == "已审核")
            {
                using (Messages ms = new Messages("单据已审核,不能删单", true))
                {
                    ms.ShowDialog(this);
                }
                return;
            }
            if (M1_4.GetSelectIds().Count == 0)
            {
                using (Messages ms = new Messages("请选择删除行", true))
                {
                    ms.ShowDialog(this);
                }
                return;
            }
            BindData(true);
        }

        /// <summary>
        /// 作废
        /// </summary>
        public override async void FrmSheetBase_InvalidHandle()
        {
            // Voiding is only for an audited head selected in M1_4. The id sent is the loaded
            // slip's txtDH.Tag, and the list is not reloaded afterwards.
            base.FrmSheetBase_InvalidHandle();
            BaseResult res = new BaseResult();
            Td_CgReturnHead head = null;
            var row = M1_4.dgv.CurrentRow;
            if (row != null)
            {
                if (row.DataBoundItem is Td_CgReturnHead _head)
                {
                    head = _head;
                }
            }
            if (head == null)
            {
                using (Messages ms = new Messages("请选择需要审核的单据", true))
                {
                    ms.ShowDialog(this);
                }
                return;
            }
            if (head.flag_sh == 0)
            {
                using (Messages ms = new Messages("单据未审核", true))
                {
                    ms.ShowDialog(this);
                }
                return;
            }
            Hashtable ht = new Hashtable()
            {
                {"id", this.txtDH.Tag.ToString() }
            };
            // The mask text includes the head's dh.
            var mask = new MaskPanel(this, 30, true, "正在单号" + head.dh + "订单...");
            res = await Task.Run(() =>
            {
                return Td_CgBLL.Invalid(ht);
            });
            mask.Dispose();
            using (Messages ms = new Messages(res.Message.FirstOrDefault(), true, false))
            {
                ms.ShowDialog(this);
            }
        }
        public override void FrmSheetBase_ScanHandle()
        {
            // The flag is on only for the base scan call, so the product picks made during a scan
            // add quantity to matching lines.
            isslAdd_Flag = true;
            base.FrmSheetBase_ScanHandle();
            isslAdd_Flag = false;
        }
        /// <summary>
        /// 导入
        /// </summary>
        public override void FrmSheetBase_ImportHandle()
        {
            // Imported rows are matched to local products by barcode, one query per row. Rows
            // found get ids and zhl from the first match and are appended; rows not found are
            // reported and skipped.
            base.FrmSheetBase_ImportHandle();
            using (FrmExcel<Td_CgReturnBody> frm = new FrmExcel<Td_CgReturnBody>())
            {
                frm.TransfEvent += async (res) =>
                {
                    // Lines with no barcode, such as the blank line from a new slip, are removed
                    // before the import appends.
                    _querys = _querys.Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();
                    foreach (var item in res)
                    {
                        var ht = new Hashtable();
                        ht.Add("barcode", item.barcode);
                        var mask = new MaskPanel(this, 30, true, "正在查询...");
                        var result = await Task.Run(() =>
                        {
                            return Tb_ShopspBLL.GetItemList(ht);
                        });
                        mask.Dispose();
                        var list = result.Data as List<Tb_ShopSPList>;
                        if (list != null && list.Count > 0)
                        {
                            item.id_kcsp = list.FirstOrDefault().id_kcsp;
                            item.id = list.FirstOrDefault().id;
                            item.id_sp = list.FirstOrDefault().id_sp;
                            item.id_shopsp = list.FirstOrDefault().id;
                            item.zhl = list.FirstOrDefault().zhl;
                            // There is no check for duplicates, so an imported barcode that is
                            // already on the slip becomes a second line.
                            _querys.Add(item);
                        }
                        else
                        {
                            using (Messages ms = new Messages("商品编码为" + item.bm + ",条码为:" + item.barcode + ",本地不存在,请核实或下载商品资料", true, false))
                            {
                                ms.ShowDialog(this);
                            }
                        }
                    }
                    // One bind after the loop renumbers and totals every appended line.
                    this.BindData(true);
                };
                frm.ShowDialog(this);
            }

        }

        /// <summary>
        /// 导出
        /// </summary>
        public override void FrmSheetBase_ExportHandle()
        {
            // With no lines, export stops with a message and no dialog is shown.
            if (_querys.Count <= 0)
            {
                using (Messages ms = new Messages("没有对应商品明细导出,请核实", true, false))
                {
                    ms.ShowDialog();
                }
                return;
            }
           var vo=new SaveFileDialog
            {
                Filter = "Execl Files (*.xlsx)|*.xlsx",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = DateTime.Now.ToString("yyyyMMddHHmmss"),
            };
            if (vo.ShowDialog() == DialogResult.OK)
            {
                // Only _querys is exported, so the 合计 row is not in the file. MiniExcel writes a
                // header row to sheet Sheet1 and overwrites an existing file.
                var list = ReflectUtil.GetData(_querys);
                MiniExcel.SaveAs(vo.FileName, list, true, "Sheet1", overwriteFile: true);
                using (Messages ms = new Messages("导出成功", true, false))
                {
                    ms.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 删除选中行数据
        /// </summary>
        public override void FrmSheetBase_DeleteItemHandle()
        {
            // Removes the checked lines, but not on an audited slip and not with no selection.
            if (this.M2_101.Text == "已审核")
            {
                using (Messages ms = new Messages("单据已审核", true))
                {
                    ms.ShowDialog(this);
                }
                SetView();
                return; 
            }

            var checkList = M2_4.GetSelectIds();
            if (checkList.Count == 0)
            {
                using (Messages ms = new Messages("请选择删除行", true))
                {
                    ms.ShowDialog(this);
                }
                return;
            }
            // xh values stay fixed inside the loop because renumbering happens only in BindData,
            // so each selected id still finds its own line.
            foreach (var item in checkList)
            {
                Td_CgReturnBody Model = _querys.FirstOrDefault(t => t.xh == item.ToString());
                _querys.Remove(Model);
            }
            M2_4.dgv.Refresh();
            // Rebinding renumbers the remaining lines and recomputes the totals.
            this.BindData(true);
        }

        /// <summary>
        /// 对点击复制按钮的处理
        /// </summary>
        public override void FrmSheetBase_CopyHandle()
        {
            // SetAdd runs before ReSet("Copy"), so the copy starts in add mode and ReSet then
            // clears the number and status.
            SetAdd();
            ReSet("Copy");
        }

        /// <summary>
        /// The supplier chosen in FrmGys sets txtGYS text and Tag. Existing lines are not checked
        /// again until SaveValid runs.
        /// </summary>
        private void txtGYS_ButtonClick(object sender, EventArgs e)
        {
            using (FrmGys frm = AutoFac.Resolve<FrmGys>())
            {
                frm.SelectChanged += (model) =>
                {
                    txtGYS.Value = model.mc;
                    txtGYS.Tag = model.id;
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the source purchase slip picker, filtered by the current shop when txtDHMD.Tag is
        /// non-empty and by the supplier id.
        /// </summary>
        private void txtDHDH_ButtonClick(object sender, EventArgs e)
        {
            using (FrmJHDH frm = AutoFac.Resolve<FrmJHDH>())
            {
                if (!string.IsNullOrEmpty(txtDHMD.Tag.ToString()))
                {
                    frm.TransParam.Add("id_shop", txtDHMD.Tag.ToString());
                }
                frm.TransParam.Add("id_gys", txtGYS.Tag == null ? "" : txtGYS.Tag.ToString());
                frm.SelectChanged += (model) =>
                {
                    var _map = new Hashtable();
                    // The supplier name is looked up by id and shown in txtGYS, and only when the
                    // lookup returns at least one supplier.
                    _map.Add("id", SCBuild.Like(model.id_gys));
                    var _res = Tb_GysBLL.GetList(_map);
                    if (_res.Success)
                    {
                        var list = _res.Data as List<Tb_Gys>;
                        if (list != null && list.Count > 0)
                        {
                            txtGYS.Value = list.FirstOrDefault().mc;
                        }

                    }
                    // flag_sh is cleared so LoadCgJhBodyData labels the new return slip 未审核.
                    model.flag_sh = 0;
                    SetCgJhHeadData(model);
                    // LoadCgJhBodyData returns at its await, so the assignments and BodyAddAction
                    // below run before the lines arrive. When the lines arrive they clear and
                    // replace _querys.
                    LoadCgJhBodyData(model);
                    txtDHDH.Value = model.dh;
                    // txtDHDH.Tag takes the source slip's id_bill_origin, which save sends as
                    // id_bill_origin.
                    txtDHDH.Tag = model.id_bill_origin;
                    txtGYS.Tag = model.id_gys;
                    txtJBR.Tag = model.id_jbr;
                    txtJBR.Value = model.mc_jbr;
                    txtDHMD.Tag = model.id_shop;
                    txtDHMD.Value = model.mc_shop;
                    txtBZ.Value = model.bz;
                    BodyAddAction(true);
                };
                frm.ShowDialog(this);
            }

        }
        #region 快捷键设置

        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Delete removes the current line from _querys only when the grid has focus, is not
            // editing a cell, and the slip is not audited. The grid is not rebound here. For the
            // 合计 row the bound item is not in _querys, so Remove changes nothing.
            if (keyData == Keys.Delete && M2_4.dgv.CurrentRow != null && M2_4.dgv.Focused && !M2_4.dgv.IsCurrentCellInEditMode && this.M2_101.Text != "已审核")
            {
                var objrow = M2_4.dgv.CurrentRow;
                if (objrow != null)
                {
                    if (objrow.DataBoundItem is Td_CgReturnBody _row)
                    {
                        this._querys.Remove(_row);
                    }
                }
            }
            // The head menu gets the key next. If it handles the key, true is returned and the
            // base form never sees it.
            var _ProcessCmdKey = false;
            this.HeadMenu_ProcessCmdKeyHandleCall(ref msg, keyData, ref _ProcessCmdKey);
            if (_ProcessCmdKey)
            {
                return _ProcessCmdKey;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region 窗体
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created by the designer container, so the null check keeps
            // Dispose from failing when none exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器生成代码
        /// </summary>
        private void InitializeComponent()
        {
            this.M2_2_2 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtRQ = new JalriMex.ERP.UI.DateTimeEx();
            this.txtDH = new JalriMex.ERP.UI.TextBoxEx();
            this.txtDHDH = new JalriMex.ERP.UI.TextBoxEx();
            this.txtDHMD = new JalriMex.ERP.UI.UCSearch();
            this.txtGYS = new JalriMex.ERP.UI.TextBoxEx();
            this.txtJBR = new JalriMex.ERP.UI.UCSearch();
            this.txtZJE = new JalriMex.ERP.UI.NumericEx();
            this.txtSFJE = new JalriMex.ERP.UI.NumericEx();
            this.txtBZ = new JalriMex.ERP.UI.TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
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
            this.M2_4.Location = new System.Drawing.Point(0, 224);
            this.M2_4.Size = new System.Drawing.Size(759, 440);
            // 
            // M2_1
            // 
            this.M2_1.Padding = new System.Windows.Forms.Padding(0);
            this.M2_1.Size = new System.Drawing.Size(759, 36);
            // 
            // M2_2
            // 
            this.M2_2.Controls.Add(this.M2_2_2);
            this.M2_2.Size = new System.Drawing.Size(759, 188);
            // 
            // M2_2_2
            // 
            this.M2_2_2.Controls.Add(this.txtRQ);
            this.M2_2_2.Controls.Add(this.txtDH);
            this.M2_2_2.Controls.Add(this.txtDHDH);
            this.M2_2_2.Controls.Add(this.txtDHMD);
            this.M2_2_2.Controls.Add(this.txtGYS);
            this.M2_2_2.Controls.Add(this.txtJBR);
            this.M2_2_2.Controls.Add(this.txtZJE);
            this.M2_2_2.Controls.Add(this.txtSFJE);
            this.M2_2_2.Controls.Add(this.txtBZ);
            this.M2_2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2_2_2.Location = new System.Drawing.Point(0, 0);
            this.M2_2_2.Name = "M2_2_2";
            this.M2_2_2.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.M2_2_2.Size = new System.Drawing.Size(759, 188);
            this.M2_2_2.TabIndex = 0;
            // 
            // txtRQ
            // 
            this.txtRQ.BackColor = System.Drawing.Color.Transparent;
            this.txtRQ.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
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
            this.txtDH.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtDH.Location = new System.Drawing.Point(285, 10);
            this.txtDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDH.Name = "txtDH";
            this.txtDH.Need_flag = false;
            this.txtDH.PasswordChar = '\0';
            this.txtDH.Prompt = "单号";
            this.txtDH.ReadOnly = false;
            this.txtDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDH.Size = new System.Drawing.Size(268, 30);
            this.txtDH.TabIndex = 4;
            this.txtDH.Title = "单号：";
            this.txtDH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDH.TitleWidth = 80;
            this.txtDH.Value = "";
            // 
            // txtDHDH
            // 
            this.txtDHDH.BackColor = System.Drawing.Color.Transparent;
            this.txtDHDH.Buttom = true;
            this.txtDHDH.ButtomText = "";
            this.txtDHDH.DataType = null;
            this.txtDHDH.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDHDH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtDHDH.Location = new System.Drawing.Point(5, 44);
            this.txtDHDH.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDHDH.Name = "txtDHDH";
            this.txtDHDH.Need_flag = false;
            this.txtDHDH.PasswordChar = '\0';
            this.txtDHDH.Prompt = "请输入";
            this.txtDHDH.ReadOnly = false;
            this.txtDHDH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDHDH.Size = new System.Drawing.Size(270, 30);
            this.txtDHDH.TabIndex = 10;
            this.txtDHDH.Title = "进货单号：";
            this.txtDHDH.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDHDH.TitleWidth = 80;
            this.txtDHDH.Value = "";
            this.txtDHDH.ButtonClick += new JalriMex.ERP.UI.TextBoxEx.ButtonClickHandle(this.txtDHDH_ButtonClick);
            // 
            // txtDHMD
            // 
            this.txtDHMD.BackColor = System.Drawing.Color.Transparent;
            this.txtDHMD.DataType = null;
            this.txtDHMD.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDHMD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtDHMD.Location = new System.Drawing.Point(285, 44);
            this.txtDHMD.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtDHMD.Name = "txtDHMD";
            this.txtDHMD.Need_Value = false;
            this.txtDHMD.PasswordChar = '\0';
            this.txtDHMD.Prompt = "请输入";
            this.txtDHMD.ReadOnly = false;
            this.txtDHMD.ShowSearchButton = true;
            this.txtDHMD.Size = new System.Drawing.Size(268, 30);
            this.txtDHMD.TabIndex = 7;
            this.txtDHMD.Title = "退货门店：";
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
            this.txtGYS.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtGYS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtGYS.Location = new System.Drawing.Point(5, 78);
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
            this.txtGYS.ButtonClick += new JalriMex.ERP.UI.TextBoxEx.ButtonClickHandle(this.txtGYS_ButtonClick);
            // 
            // txtJBR
            // 
            this.txtJBR.BackColor = System.Drawing.Color.Transparent;
            this.txtJBR.DataType = null;
            this.txtJBR.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtJBR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtJBR.Location = new System.Drawing.Point(285, 78);
            this.txtJBR.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtJBR.Name = "txtJBR";
            this.txtJBR.Need_Value = false;
            this.txtJBR.PasswordChar = '\0';
            this.txtJBR.Prompt = "请输入";
            this.txtJBR.ReadOnly = false;
            this.txtJBR.ShowSearchButton = true;
            this.txtJBR.Size = new System.Drawing.Size(268, 30);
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
            this.txtZJE.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtZJE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtZJE.Location = new System.Drawing.Point(5, 112);
            this.txtZJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtZJE.Name = "txtZJE";
            this.txtZJE.ReadOnly = false;
            this.txtZJE.Size = new System.Drawing.Size(270, 30);
            this.txtZJE.TabIndex = 8;
            this.txtZJE.Title = "总金额：";
            this.txtZJE.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtZJE.TitleWidth = 80;
            this.txtZJE.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtSFJE
            // 
            this.txtSFJE.BackColor = System.Drawing.Color.Transparent;
            this.txtSFJE.Digit = 2;
            this.txtSFJE.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSFJE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtSFJE.Location = new System.Drawing.Point(285, 112);
            this.txtSFJE.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtSFJE.Name = "txtSFJE";
            this.txtSFJE.ReadOnly = false;
            this.txtSFJE.Size = new System.Drawing.Size(269, 30);
            this.txtSFJE.TabIndex = 11;
            this.txtSFJE.Title = "实退金额：";
            this.txtSFJE.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSFJE.TitleWidth = 80;
            this.txtSFJE.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtBZ
            // 
            this.txtBZ.BackColor = System.Drawing.Color.Transparent;
            this.txtBZ.Buttom = false;
            this.txtBZ.ButtomText = "";
            this.txtBZ.DataType = null;
            this.txtBZ.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBZ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtBZ.Location = new System.Drawing.Point(5, 146);
            this.txtBZ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Need_flag = false;
            this.txtBZ.PasswordChar = '\0';
            this.txtBZ.Prompt = "请输入";
            this.txtBZ.ReadOnly = false;
            this.txtBZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBZ.Size = new System.Drawing.Size(548, 30);
            this.txtBZ.TabIndex = 9;
            this.txtBZ.Title = "备注：";
            this.txtBZ.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtBZ.TitleWidth = 80;
            this.txtBZ.Value = "";
            // 
            // FrmCgReturnStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 724);
            this.Name = "FrmCgReturnStock";
            this.Text = "FrmCgReturnStock";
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
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Flow panel holding the header fields. The order in which InitializeComponent adds them
        /// decides their layout and the positions that UiChange measures from.
        /// </summary>
        private FlowLayoutPanel M2_2_2;
        private DateTimeEx txtRQ;
        private TextBoxEx txtDH;
        private TextBoxEx txtDHDH;
        /// <summary>
        /// txtDHMD and txtJBR are UCSearch boxes whose dropdowns are set up in InitTextShShopInfo
        /// and InitTextJbUserInfo. The TextBoxEx boxes with a button open dialogs instead.
        /// </summary>
        private UCSearch txtDHMD;
        private TextBoxEx txtGYS;
        private UCSearch txtJBR;
        private NumericEx txtZJE;
        private NumericEx txtSFJE;
        private TextBoxEx txtBZ;
        #endregion
    }
}
