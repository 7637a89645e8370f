/*
 * Runs a sales order form: a list of order heads (M1_4), a panel of header inputs, and a line grid
 * (M2_4.dgv) fed from the in-memory list _querys. Opening an order goes through GetHeaderInfo,
 * which fills the header inputs, loads the lines on a worker thread and writes the approval state
 * into M2_101's text. That text ("已审核" or "未审核") is what the line-edit, delete and save paths
 * check before changing anything. Changes to _querys are followed by BindData, which renumbers xh,
 * recomputes each line, refills the grid with a copy plus a total row and writes the totals back
 * to the header. Save and approve send Hashtables to Td_XsBLL off the UI thread behind a MaskPanel
 * and then reload; void only reports the server's message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using Autofac;
using JalriMex.ERP.IBLL;
using System.Data.SqlClient;
using MiniExcelLibs;
using System.IO;
using JalriMex.ERP.Properties;

namespace JalriMex.ERP.UI
{
    public partial class FrmXsDdNew : FrmSheetBase
    {
        /// <summary>
        /// The calls to the server for this form go through Td_XsBLL: GetHead for the list and for
        /// reloads, GetBody for lines, and Add, Modify, Verify and Invalid for the header-menu
        /// commands.
        /// </summary>
        public ITd_XsBLL Td_XsBLL { get; set; }
        /// <summary>
        /// Read once in Init to fill the payment-method choices; when it is null, the
        /// null-conditional leaves txtSKFS.Items unset.
        /// </summary>
        public ITb_PayBLL Tb_PayBLL { get; set; }
        public ITb_KHBLL Tb_KHBLL { get; set; }
        /// <summary>
        /// The order's lines, and the source BindData works from. The grid gets a copy with a total
        /// row added, so this list never holds that row. LoadBodyData replaces the list object
        /// itself, so no code should keep a reference to an older one.
        /// </summary>
        List<Td_XsBody> _querys = new List<Td_XsBody>();
        /// <summary>
        /// Gates the extra supplier-price lookup in SelectTable and SelectShopSpAction; while it is
        /// false, dj and zk come only from the product record and the default of 1.
        /// </summary>
        private bool GetGysSpDJ_Flag;
        public bool getGysFoucus { get; set; } = true;
        /// <summary>
        /// Wires the base-class hooks (line add, bulk edit, head selection, product selection,
        /// layout) as lambdas. They capture this form's controls and _querys, so they are assigned
        /// after InitializeComponent has created those controls.
        /// </summary>
        public FrmXsDdNew()
        {
            InitializeComponent();

            // _addflag true always adds a blank line; false, as when Enter is pressed on a line,
            // adds one only when the cursor is already on the last data line. When the status text
            // shows approved, the lines stay as they are and the form just switches to view mode.
            BodyAddAction = (_addflag) =>
            {
                if (M2_101.Text == "已审核")
                {
                    SetView();
                    return;
                }

                // When not forced to add, Enter on any line but the last data line moves to the
                // next row instead of adding. The grid's row count includes the total row that
                // BindData appends, so the lines in _querys are counted instead.
                if(!_addflag)
                {
                    var dgv = M2_4.dgv;
                    // Example with three lines: with the cursor on row 1, 2 < 3, so the cursor
                    // moves to row 2's barcode cell. On row 2, 3 < 3 fails and a fourth line is
                    // added below.
                    if (dgv.CurrentCell != null && dgv.CurrentCell.RowIndex + 1 < _querys.Count)
                    {
                        // The index is read before BindData(true) refills the grid, and the move
                        // then targets index + 1 in the refilled rows.
                        int index = dgv.CurrentCell.RowIndex;
                        BindData(true);
                        dgv.FirstDisplayedScrollingRowIndex = index + 1;
                        dgv.CurrentCell = dgv.Rows[index + 1].Cells["barcode"];
                        SetEdit();
                        return;
                    }
                }


                // xh starts as count + 1 (three lines give "4"), which is also what BindData's
                // renumbering gives the new last line. New lines start with flag_zs false and zk
                // 1.
                Td_XsBody item = new Td_XsBody() { xh = (Convert.ToInt32(_querys.Count) + 1).ToString() };
                item.flag_zs = false;
                item.zk = decimal.One.Digit(Global.zk_digit);
                _querys.Add(item);
                BindData(true);

                var dgv2 = M2_4.dgv;
                // IncludeSubFeild_Flag decides which grid row counts as the new line: Rows.Count -
                // 2 when a trailing row, such as the total row BindData appends, follows the data
                // lines, otherwise the last row.
                if (IncludeSubFeild_Flag)
                {
                    dgv2.FirstDisplayedScrollingRowIndex = dgv2.Rows.Count - 2;
                    dgv2.CurrentCell = dgv2.Rows[dgv2.Rows.Count - 2].Cells["barcode"];
                }
                else { 
                    dgv2.FirstDisplayedScrollingRowIndex = dgv2.Rows.Count - 1;
                    dgv2.CurrentCell = dgv2.Rows[dgv2.Rows.Count - 1].Cells["barcode"];
                }

                // SetEdit puts the form into edit mode, and RefreshEdit reloads the editor of the
                // new current cell.
                SetEdit();
                dgv2.RefreshEdit();
            };

            //明细批量修改
            BodyBulkEditAction = () =>
            {
                // Applies one field value from FrmModify to every checked line. An approved order,
                // or a selection with no lines checked, shows a message and stops before the
                // dialog opens.
                if (M2_101.Text == "已审核")
                {
                    using (Messages s = new Messages("单据已审核", true))
                    {
                        s.ShowDialog(this);
                    }
                    SetView();
                    return;
                }

                // GetSelectIds gives the checked lines' ids, which are matched below against xh as
                // strings. This relies on the numbering from the last BindData.
                var checkList = M2_4.GetSelectIds();
                if (checkList.Count == 0)
                {
                    using (Messages mess = new Messages("请选择修改行", true))
                    {
                        mess.ShowDialog(this);
                    }
                    SetView();
                    return;
                }
                using (FrmModify frmModify = AutoFac.Resolve<FrmModify>())
                {
                    // ReturnResult gives a pair: Item1 names the field (sl, dj, zk or bz) and
                    // Item2 holds the text. An empty value becomes 0 for the numeric fields, and
                    // any other Item1 changes nothing. Example: ("dj", "12.5") sets dj on each
                    // checked line to 12.5, passed through Digit with Global.dj_digit. Text that
                    // Convert.ToDecimal cannot read throws.
                    frmModify.ReturnResult += (res) =>
                    {
                        foreach (var item in checkList)
                        {
                            var m = _querys.FirstOrDefault(t => t.xh == item.ToString());
                            if (res.Item1 == "sl")
                            {
                                m.sl = (Convert.ToDecimal(string.IsNullOrEmpty(res.Item2) ? "0" : res.Item2)).Digit(Global.sl_digit);
                            }
                            else if (res.Item1 == "dj")
                            {
                                m.dj = (Convert.ToDecimal(string.IsNullOrEmpty(res.Item2) ? "0" : res.Item2)).Digit(Global.dj_digit);
                            }
                            else if (res.Item1 == "zk")
                            {
                                m.zk = (Convert.ToDecimal(string.IsNullOrEmpty(res.Item2) ? "0" : res.Item2)).Digit(Global.zk_digit);
                            }
                            else if (res.Item1 == "bz")
                            {
                                m.bz = res.Item2;
                            }
                        }
                        // One BindData after all the checked lines have changed recomputes je and
                        // the totals once.
                        BindData(true);
                    };

                    frmModify.ShowDialog(this);
                }
                // SetEdit runs after the dialog closes, whether or not a value came back.
                SetEdit();
            };

            // Accepts either a list grid row, whose DataBoundItem is used, or a Td_XsHead
            // directly. Anything else, or a row bound to something other than a head, is ignored.
            // The three calls then fill the header, start the line load and set the status;
            // LoadBodyData returns before its lines arrive.
            GetHeaderInfo = (obj) =>
            {
                Td_XsHead model = null;
                DataGridViewRow rows = obj as DataGridViewRow;
                if (rows != null)
                {
                    model = rows.DataBoundItem as Td_XsHead;
                }

                if (model == null)
                {
                    model = obj as Td_XsHead;
                }
                if (model == null)
                {
                    return;
                }
                SetHeadData(model);
                LoadBodyData(model);
                UiOperShow(model);
            };

            // Writes a chosen product into the existing grid row at index, cell by cell, unless
            // _querys already has a line with the same barcode and an equal, non-empty bm. A line
            // with an empty bm never counts as a match, so such a product can be entered twice.
            SelectTable = new Action<Tb_Shopsp, int>((model, index) =>
            {
                // EndEdit commits the cell being edited before the row's cells are overwritten.
                M2_4.dgv.EndEdit();
                var _query = _querys.FirstOrDefault(t => t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm) && t.bm == model.bm);
                if (_query == null)
                {
                    M2_4.dgv.Rows[index].Cells["barcode"].Value = model.barcode;
                    M2_4.dgv.Rows[index].Cells["bm"].Value = model.bm;
                    M2_4.dgv.Rows[index].Cells["mc"].Value = model.mc;
                    M2_4.dgv.Rows[index].Cells["dw"].Value = model.dw;
                    // The bill_defaultsl parameter sets the starting sl, and "1" is used when the
                    // parameter is null. A value that decimal.Parse cannot read throws here.
                    string default_sl = pubSyncServBLL.GetParmValue("bill_defaultsl");
                    default_sl = default_sl == null ? "1" : default_sl;
                    M2_4.dgv.Rows[index].Cells["sl"].Value = decimal.Parse(default_sl).Digit(Global.sl_digit);//默认1
                    M2_4.dgv.Rows[index].Cells["dj"].Value = model.dj_jh.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["zk"].Value = decimal.One.Digit(Global.zk_digit);//默认为1

                    // The supplier-price lookup runs through DoWorkAsync, and its callback
                    // overwrites dj and zk in row index with the first returned entry. A failed
                    // call or an empty list leaves the product-record values.
                    if (GetGysSpDJ_Flag)
                    {
                        AsyncExtension.DoWorkAsync(this, (res) =>
                        {
                            res = GetGysSpDJ(model.id_sp, model.id_gys);
                            return res;
                        }, (res) =>
                        {
                            if (res.Success)
                            {
                                List<TbGysDjDto> gysList = JsonConvert.DeserializeObject<List<TbGysDjDto>>(res.Data.ToString());

                                if (gysList != null && gysList.Count > 0)
                                {
                                    TbGysDjDto _gys = gysList.FirstOrDefault();
                                    M2_4.dgv.Rows[index].Cells["dj"].Value = _gys.dj_jh.Digit(Global.dj_digit);
                                    M2_4.dgv.Rows[index].Cells["zk"].Value = _gys.zk.Digit(Global.zk_digit);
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
                    // sort_id records the grid index where the product was placed.
                    M2_4.dgv.Rows[index].Cells["sort_id"].Value = Convert.ToInt32(index);
                    M2_4.dgv.Rows[index].Cells["bz"].Value = model.bz;
                    M2_4.dgv.Rows[index].Cells["zhl"].Value = model.zhl;
                    M2_4.dgv.Rows[index].Cells["id_sp"].Value = model.id_sp;
                    M2_4.dgv.Rows[index].Cells["id_shopsp"].Value = model.id;
                    M2_4.dgv.Rows[index].Cells["id_kcsp"].Value = model.id_kcsp;
                    M2_4.dgv.Rows[index].Cells["id"].Value = model.id;

                    // Stock is fetched through DoWorkAsync, and its callback writes sl_kc into row
                    // index. A failed call shows its first message, or the fallback text when
                    // there is none, and a value that does not parse leaves 0.
                    decimal _sl_kc = 0;
                    AsyncExtension.DoWorkAsync(this, (res) =>
                    {
                        res = GetSpKc(model.id_sp);
                        return res;
                    }, (res) =>
                    {
                        if (!res.Success)
                        {
                            using (Messages s = new Messages((res.Message.FirstOrDefault() ?? "获取库存失败"), true))
                            {
                                s.ShowDialog();
                            }
                        }
                        else
                        {
                            decimal.TryParse(res.Data?.ToString() ?? "", out _sl_kc);
                            M2_4.dgv.Rows[index].Cells["sl_kc"].Value = _sl_kc;
                        }
                    }, true);
                }
                // BindData runs read-only, the current cell's editor is refreshed, and BindData
                // runs again in edit mode, so the grid ends up editable with the lines and totals
                // recomputed.
                BindData(false);
                M2_4.dgv.RefreshEdit();
                BindData(true);
                var dgv = M2_4.dgv;

                // A new product leaves the cursor on row index. A duplicate moves the cursor to
                // the existing line instead, whose 1-based xh gives the row: xh "3" selects row 2.
                if (_query == null)
                {
                    dgv.FirstDisplayedScrollingRowIndex = index;
                    dgv.CurrentCell = dgv.Rows[index].Cells["barcode"];
                }
                else
                {
                    dgv.FirstDisplayedScrollingRowIndex = int.Parse(_query.xh) - 1;
                    dgv.CurrentCell = dgv.Rows[int.Parse(_query.xh) - 1].Cells["barcode"];
                }

                M2_4.dgv.Focus();
                JumpToVisibleColumn(dgv);

                // frmItem, when set, is disposed once the choice has been applied.
                if (frmItem != null)
                {
                    frmItem.Dispose();
                }
            });

            // Unlike SelectTable, builds a new Td_XsBody and inserts it into _querys at index, so
            // the grid changes only through the BindData calls below. A repeat of an existing
            // barcode and bm pair adds no line. It raises that line's sl by one only while
            // isslAdd_Flag is set, so sl 2 becomes 3.
            SelectShopSpAction = new Action<Tb_Shopsp, int>((model, index) =>
            {
                M2_4.dgv.EndEdit();
                var _query = _querys.FirstOrDefault(t => t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm) && t.bm == model.bm);
                if (_query == null)
                {
                    string default_sl = pubSyncServBLL.GetParmValue("bill_defaultsl");
                    default_sl = default_sl == null ? "1" : default_sl;
                    decimal _sl_kc = 0;
                    Td_XsBody item = new Td_XsBody()
                    {
                        barcode = model.barcode,
                        bm = model.bm,
                        mc = model.mc,
                        dw = model.dw,
                        sl = decimal.Parse(default_sl).Digit(Global.sl_digit),//默认1
                        dj = model.dj_jh.Digit(Global.dj_digit),
                        zk = decimal.One.Digit(Global.zk_digit),//默认为1
                    };

                    // As in SelectTable, the supplier price is looked up only when GetGysSpDJ_Flag
                    // is set, and its callback writes dj and zk into grid row index.
                    if (GetGysSpDJ_Flag)
                    {
                        AsyncExtension.DoWorkAsync(this, (res) =>
                        {
                            res = GetGysSpDJ(model.id_sp, model.id_gys);
                            return res;
                        }, (res) =>
                        {
                            if (res.Success && res.Success)
                            {
                                List<TbGysDjDto> gysList = JsonConvert.DeserializeObject<List<TbGysDjDto>>(res.Data.ToString());

                                if (gysList != null && gysList.Count > 0)
                                {
                                    TbGysDjDto _gys = gysList.FirstOrDefault();
                                    M2_4.dgv.Rows[index].Cells["dj"].Value = _gys.dj_jh.Digit(Global.dj_digit);
                                    M2_4.dgv.Rows[index].Cells["zk"].Value = _gys.zk.Digit(Global.zk_digit);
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
                    // The stock callback sets sl_kc on the item object itself, so _querys carries
                    // the value whenever the callback runs.
                    AsyncExtension.DoWorkAsync(this, (res) =>
                    {
                        res = GetSpKc(model.id_sp);
                        return res;
                    }, (res) =>
                    {
                        if (!res.Success)
                        {
                            using (Messages s = new Messages((res.Message.FirstOrDefault() ?? "获取库存失败"), true))
                            {
                                s.ShowDialog();
                            }
                        }
                        else
                        {
                            decimal.TryParse(res.Data?.ToString() ?? "", out _sl_kc);
                            item.sl_kc = _sl_kc;
                        }
                    }, true);
                    // Insert at index places the line where the picker was opened; BindData then
                    // renumbers xh so the lines stay 1..N in list order.
                    _querys.Insert(index, item);
                }
                else
                {
                    if (isslAdd_Flag)
                    {
                        _query.sl++;
                    }
                }
                BindData(false);
                M2_4.dgv.RefreshEdit();
                BindData(true);
                var dgv = M2_4.dgv;
                // The cursor goes to the last data line, not to the inserted index, with
                // IncludeSubFeild_Flag deciding whether that row is Rows.Count - 2 or the last
                // row.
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
                {
                    frmItem.Dispose();
                }
            });

            // Puts the title bar at the top and the header panel under its 36-pixel height, then
            // sizes the header to end 10 pixels below txtBZ. With txtBZ at Top 146 and Height 30
            // that gives 186, which replaces the 151 set earlier in Init.
            UiChange = () =>
            {
                M2_1.Location = new Point(0, 0);
                M2_2.Location = new Point(0, 36);
                M2_2.Height = txtBZ.Top + txtBZ.Height + 10;
                M2_2_2.Height = M2_2.Height;
            };
        }

        /// <summary>
        /// Reads the header inputs into a Td_XsHead: ids come from the controls' Tag and names from
        /// Value. txtYSJE is not read, because SetHeadData derives it from je_mxtotal and je_yh.
        /// </summary>
        private Td_XsHead GetHeadData()
        {
            Td_XsHead head = new Td_XsHead();
            head.dh = txtDH.Value;
            head.id = txtDH.Tag?.ToString() ?? "";
            // rq is written with txtRQ's own Format, yyyy-MM-dd HH:mm:ss, so Convert.ToDateTime in
            // SetHeadData can read it back.
            head.rq = txtRQ.Value.ToString(txtRQ.Format);
            head.id_jbr = txtJBR.Tag?.ToString() ?? "";
            head.mc_jbr = txtJBR.Value ?? "";
            head.id_shop = txtSHMD.Tag?.ToString() ?? "";
            head.mc_shop = txtSHMD.Value ?? "";
            head.id_kh = txtKH.Tag?.ToString() ?? "";
            head.mc_kh = txtKH.Value;
            head.bz = txtBZ.Value;
            head.shr = txtSHR.Value;
            head.shr_phone = txtSHDH.Value;
            head.shr_address = txtSHDZ.Value;
            head.pay_type = txtSKFS.Value?.ToString() ?? "";
            head.je_mxtotal = txtZJE.Value;
            head.je_yh = txtYHJE.Value;
            head.je_pay = txtSSJE.Value;
            return head;
        }
        /// <summary>
        /// Copies a head into the inputs. A null head is replaced by an empty one, so every field
        /// is cleared. Ids go into Tag so that GetHeadData and the save paths can read them back.
        /// </summary>
        private void SetHeadData(Td_XsHead model)
        {
            if (model == null)
            {
                model = new Td_XsHead();
            }
            // A null or empty rq shows the current date, since DateTime.MinValue is below the
            // control's 1900 MinDate.
            txtRQ.Value = string.IsNullOrEmpty(model.rq) ? DateTime.Now : Convert.ToDateTime(model.rq);
            txtDH.Value = model.dh;
            // txtDH.Tag is always set to a string, empty when id is null. The Modify, Verify and
            // Invalid paths rely on this when they call txtDH.Tag.ToString().
            txtDH.Tag = model.id == null ? "" : model.id.ToString();
            txtJBR.Tag = model.id_jbr;
            txtJBR.Value = model.mc_jbr;
            txtKH.Value = model.mc_kh;
            txtKH.Tag = model.id_kh;
            txtSHMD.Tag = model.id_shop;
            txtSHMD.Value = model.mc_shop;
            txtBZ.Value = model.bz;
            txtSHR.Value = model.shr;
            txtSHDH.Value = model.shr_phone;
            txtSHDZ.Value = model.shr_address;
            txtSKFS.Value = model.pay_type;
            txtZJE.Value = model.je_mxtotal.Digit(Global.je_digit);
            // The receivable amount is derived, not stored: je_mxtotal 500 and je_yh 20 show 480.
            txtYSJE.Value = (model.je_mxtotal - model.je_yh).Digit(Global.je_digit);
            txtYHJE.Value = model.je_yh.Digit(Global.je_digit);
            txtSSJE.Value = model.je_pay.Digit(Global.je_digit);
        }
        /// <summary>
        /// async void, so callers carry on before the lines arrive. GetBody runs on a worker and
        /// the rest resumes on the UI thread. There _querys is cleared and, when the result is a
        /// List&lt;Td_XsBody&gt;, replaced by that list object; a failed call or any other data
        /// leaves no lines. BindData() then fills the grid read-only.
        /// </summary>
        private async void LoadBodyData(Td_XsHead model)
        {
            MaskPanel loadingMask = new MaskPanel(this);
            Hashtable ht = new Hashtable();

            var res = await Task.Run(() =>
            {
                // A null head sends a null id.
                ht.Add("id", model?.id);
                return Td_XsBLL.GetBody(ht);
            });

            _querys.Clear();
            if (res.Success)
            {
                var _bodys = res.Data as List<Td_XsBody>;
                if (_bodys != null)
                {
                    _querys = _bodys;
                }
            }
            BindData();
            M2_4.dgv.RefreshEdit();
            loadingMask.Dispose();
        }

        /// <summary>
        /// flag_sh 1 shows the approved text and image; any other value, or a null head, shows
        /// unapproved. BodyAddAction, bulk edit, SaveValid and line delete compare against this
        /// label text.
        /// </summary>
        private void UiOperShow(Td_XsHead model)
        {
            SetView();
            M2_101.Text = model?.flag_sh == 1 ? "已审核" : "未审核";
            M2_101.Image = model?.flag_sh == 1 ? Resources.statusBill : Resources.sheetStatus;
        }

        //经办人
        private void InitTextJbUserInfo()
        {
            // Sets up the handler picker. Its drop-down grid is filled from GetUserInfoTable with
            // the first column and zjm hidden, typing filters on 名称 and zjm, and a choice returns
            // the id and 名称 columns.
            this.txtJBR.DropDownMenu.Width = 650;
            this.txtJBR.DropDownMenu.MenuWidth = 650;
            this.txtJBR.Dgv.AllowUserToResizeRows = false;

            this.txtJBR.DropDownMenu.CallBackColumns = "id,名称";
            this.txtJBR.DropDownMenu.KeyWordsFilter = "名称,zjm";
            var dt = GetUserInfoTable();
            this.txtJBR.Dgv.DataSource = dt;
            this.txtJBR.Dgv.Columns[0].Visible = false;
            this.txtJBR.Dgv.Columns["zjm"].Visible = false;

            this.txtJBR.Dgv.Dock = DockStyle.Fill;

            this.txtJBR.DropDownMenu.RowFilterVisible = true;
            this.txtJBR.DropDown.btnAdd.Width = 48;
            this.txtJBR.DropDown.btnRefresh.Visible = false;
            this.txtJBR.DropDown.btnRefresh.Width = 48;
            this.txtJBR.DropDown.panelBottom.Visible = false;
            this.txtJBR.DropDown.tbLayout.RowCount = 1;
            this.txtJBR.DropDown.Height = headJBR.Dgv.Height;
            this.txtJBR.DropDownMenu.Need_flag = true;
            // After a choice is confirmed, NextTodoAction sends a Tab key, which moves focus to
            // the next control in tab order; the empty string it returns goes back to the menu.
            this.txtJBR.DropDownMenu.NextTodoAction = (k) =>
            {
                SendKeys.SendWait("{Tab}");
                return "";
            };

            //输入框点击
            this.txtJBR.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                this.txtJBR.DropDownMenu.OpenMenu(this.txtJBR.Value);
                this.txtJBR.Focus();
            };
            // A selection stores the name in Value and the id in Tag, which GetHeadData and the
            // save Hashtable read. It then closes the menu and moves focus to txtBZ.
            this.txtJBR.DropDown.SelectChanged += (data) =>
            {
                this.txtJBR.Value = data.Text;
                this.txtJBR.Tag = data.Id;
                this.txtJBR.DropDownMenu.Menu.Close();
                this.txtBZ.Focus();
            };
            this.txtJBR.CloseOtherDropDown = () =>
            {
                CloseOtherDropDown();
            };
            this.txtJBR.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            };

            // On refresh the table is reloaded and DataSource is cleared before the new table is
            // assigned. Columns are then hidden by position, 0 and 2, rather than by name as in
            // the first load, and headers are hidden.
            this.txtJBR.DropDown.UpdateEvent += () =>
            {
                var gridDt = GetUserInfoTable();
                this.txtJBR.Dgv.DataSource = null;
                this.txtJBR.Dgv.DataSource = gridDt;
                this.txtJBR.Dgv.Columns[0].Visible = false;
                this.txtJBR.Dgv.Columns[2].Visible = false;
                this.txtJBR.Dgv.ColumnHeadersVisible = false;
                this.txtJBR.DropDownMenu.RowFilterVisible = true;
                this.txtJBR.DropDown.btnAdd.Width = 48;
                this.txtJBR.DropDown.btnRefresh.Width = 48;
            };
        }

        //送货门店
        private void InitTextShShopInfo()
        {
            // Same set-up as the handler picker, filled from GetShopInfoTable. Init later disables
            // txtSHMD, so its value is the one ReSet("Add") takes from the login shop, or the one
            // a loaded head sets.
            this.txtSHMD.DropDownMenu.Width = 650;
            this.txtSHMD.DropDownMenu.MenuWidth = 650;
            this.txtSHMD.Dgv.AllowUserToResizeRows = false;

            this.txtSHMD.DropDownMenu.CallBackColumns = "id,名称";
            this.txtSHMD.DropDownMenu.KeyWordsFilter = "名称,zjm";
            var dt = GetShopInfoTable();
            this.txtSHMD.Dgv.DataSource = dt;
            this.txtSHMD.Dgv.Columns[0].Visible = false;
            this.txtSHMD.Dgv.Columns["zjm"].Visible = false;

            this.txtSHMD.Dgv.Dock = DockStyle.Fill;

            this.txtSHMD.DropDownMenu.RowFilterVisible = true;
            this.txtSHMD.DropDown.btnAdd.Width = 48;
            this.txtSHMD.DropDown.btnRefresh.Visible = false;
            this.txtSHMD.DropDown.btnRefresh.Width = 48;
            this.txtSHMD.DropDown.panelBottom.Visible = false;
            this.txtSHMD.DropDown.tbLayout.RowCount = 1;
            this.txtSHMD.DropDown.Height = headJBR.Dgv.Height;
            this.txtSHMD.DropDownMenu.Need_flag = true;
            this.txtSHMD.DropDownMenu.NextTodoAction = (k) =>
            {
                SendKeys.SendWait("{Tab}");
                return "";
            };

            //输入框点击
            this.txtSHMD.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                this.txtSHMD.DropDownMenu.OpenMenu(this.txtSHMD.Value);
                this.txtSHMD.Focus();
            };
            // The chosen shop's id goes into Tag, which the new-order save sends as both id_shop
            // and sh_id_shop.
            this.txtSHMD.DropDown.SelectChanged += (data) =>
            {
                this.txtSHMD.Value = data.Text;
                this.txtSHMD.Tag = data.Id;
                this.txtSHMD.DropDownMenu.Menu.Close();
                this.txtBZ.Focus();
            };
            this.txtSHMD.CloseOtherDropDown = () =>
            {
                CloseOtherDropDown();
            };
            this.txtSHMD.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            };

            this.txtSHMD.DropDown.UpdateEvent += () =>
            {
                var gridDt = GetShopInfoTable();
                this.txtSHMD.Dgv.DataSource = null;
                this.txtSHMD.Dgv.DataSource = gridDt;
                this.txtSHMD.Dgv.Columns[0].Visible = false;
                this.txtSHMD.Dgv.Columns[2].Visible = false;
                this.txtSHMD.Dgv.ColumnHeadersVisible = false;
                this.txtSHMD.DropDownMenu.RowFilterVisible = true;
                this.txtSHMD.DropDown.btnAdd.Width = 48;
                this.txtSHMD.DropDown.btnRefresh.Width = 48;
            };
        }

        /// <summary>
        /// Prepares the empty list and line grids, the titles, the hidden menu buttons and both
        /// pickers; UiChange then sets the final header layout. The date input is disabled, so the
        /// order date comes from ReSet or from a loaded head.
        /// </summary>
        public override void Init()
        {
            M1_4.Fill(new List<Td_XsHead>(), false);
            M2_4.Fill(new List<Td_XsBody>(), false);

            M1_4.Fill(new List<Td_XsHead>(), false);
            M2_4.Fill(new List<Td_XsBody>(), false);
            M2_2.Height = 151;
            M1_1.Text = "销售订单列表";
            M2_1.Text = "销售订单";
            M2_1.Location = new Point(0, 0);
            M2_2.Location = new Point(0, 36);
            M2_2_2.Height = M2_2.Height;
            txtRQ.Enabled = false;

            HeadMenu.btnInvalid.Visible = false;
            HeadMenu.btnDelete.Visible = false;
            HeadMenu.btnreturn.Visible = false;
            HeadMenu.btnPrint.Visible = false;
            HeadMenu.btnSetting.Visible = false;
            HeadMenu.lblLine2.Visible = false;
            UiChange?.Invoke();

            InitTextJbUserInfo();
            InitTextShShopInfo();
            // Choosing a customer also fills the receiver name, phone and address from that
            // customer's lxr, tel and address, overwriting anything typed there.
            txtKH.ButtonClick += (o, e) =>
            {
                using (var frm = AutoFac.Resolve<FrmKH>())
                {
                    frm.SelectChanged += model => { txtKH.Value = model.mc; txtKH.Tag = model.id; txtSHR.Value = model.lxr; txtSHDH.Value = model.tel; txtSHDZ.Value = model.address; };
                    frm.ShowDialog(this);
                }
            };
            // Only payment types with flag_type 1, 2, 4, 5 or 99 are offered, keyed by mc with the
            // id as the value. ToDictionary throws if two of them share an mc.
            var listPay = Tb_PayBLL?.GetList(null).Data as List<Tb_Pay>;
            if (listPay != null) txtSKFS.Items = listPay.Where(t => t.flag_type == 1 || t.flag_type == 2 || t.flag_type == 4 || t.flag_type == 5 || t.flag_type == 99).ToDictionary(t => t.mc, t => (object)t.id);
            headDHMD.Visible = false;
            txtSHMD.Enabled = false;
            SetQueryDateInitVaue();
        }
        /// <summary>
        /// Blocks saving an approved order, then warns when any line's dj is above its dj_ls and
        /// lets the user continue or cancel. A grid data source of another type skips the check and
        /// returns true.
        /// </summary>
        public override bool SaveValid()
        {
            if (M2_101.Text == "已审核")
            {
                using (Messages s = new Messages("单据已审核,无需保存", true))
                {
                    s.ShowDialog(this);
                }
                return false;
            }

            var dgvList = M2_4.dgv.DataSource as SortableBindingList<Td_XsBody>;
            if (dgvList != null)
            {
                StringBuilder xhs = new StringBuilder();
                foreach (var item in dgvList)
                {
                    if (item.dj > item.dj_ls)
                    {
                        xhs.Append(item.xh + ",");
                    }
                }

                if (xhs.Length > 0)
                {
                    // OK lets the save continue; any other dialog result cancels it.
                    using (Messages s = new Messages($"第{xhs.Remove(xhs.Length - 1, 1)} 行的进货价大于零售价！\r\n确认继续保存吗？",false,false, "确定", "取消"))
                    {
                        if (s.ShowDialog(this) != DialogResult.OK)
                        {
                            return false;
                        }
                        return true;
                    }
                }
                return true;
            }
            return true;
        }
        /// <summary>
        /// Only "Add" and "Copy" are handled; any other value changes nothing.
        /// </summary>
        public override void ReSet(string typestr)
        {
            // Starts a blank order with unapproved status, the current date, and the login user
            // and shop as handler and shop. _querys is cleared without rebinding;
            // FrmSheetBase_NewHandle adds the first line right after.
            if (typestr == "Add")
            {
                M2_101.Text = "未审核";
                txtDH.Value = "";
                M2_101.Image = Resources.sheetStatus;
                SetHeadData(new Td_XsHead()
                {
                    rq = DateTime.Now.ToString(txtRQ.Format),
                    id_jbr = Global.LoginInfo.id_user,
                    mc_jbr = Global.LoginInfo.mc_user,
                    mc_shop = Global.LoginInfo.mc_shop,
                    id_shop = Global.LoginInfo.id_shop
                });
                M2_4.dgv.ReadOnly = false;
                M2_2_2.Enabled = true;
                txtDH.Value = "";
                _querys.Clear();
            }
            else if (typestr == "Copy")
            {
                // Keeps the current lines and header values but resets the date, number and
                // status. The Add Hashtable carries no dh, so the copy is saved without the old
                // number. A copy with no lines gets one blank line.
                M2_101.Text = "未审核";
                txtRQ.Value = DateTime.Now;
                M2_101.Image = Resources.sheetStatus;
                BindData(true);
                txtDH.Value = "";
                SetEdit();
                if (_querys.Count <= 0)
                {
                    BodyAddAction(true);
                    if (frmItem != null && frmItem.Visible) {
                        frmItem.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Recomputes every line in _querys and refills the grid. For each line, je = dj*sl*zk,
        /// je_zk = zk*dj and sl_total = sl*zhl. Example: dj 12.5, sl 4, zk 0.8 and zhl 6 give je
        /// 40, je_zk 10 and sl_total 24, each passed through Digit.
        /// </summary>
        public override void BindData(bool edit = false)
        {
            // xh is renumbered 1..N from list order. Delete, bulk edit and duplicate jumps find
            // lines by this number.
            for (int i = 0; i < _querys.Count; i++)
            {
                _querys[i].xh=(i+1).ToString();
            }

            foreach (var item in _querys)
            {
                // A zk of 0 becomes 1, so a line with no discount entered counts at full price: dj
                // 10 and sl 2 give je 20, not 0.
                if (item.zk == decimal.Zero) {
                    item.zk = decimal.One;
                }
                item.je = (item.dj * item.sl * item.zk).Digit(Global.je_digit);
                item.je_zk = (item.zk * item.dj).Digit(Global.je_digit);
                item.sl_total = (item.sl * item.zhl).Digit(Global.sl_digit);
                // flag_zs is recomputed each time: true when dj is 0 or less and bm is non-empty.
                item.flag_zs = item.dj <= decimal.Zero && !string.IsNullOrEmpty(item.bm);
            }

            // The total row is added to a copy, so _querys keeps only the real lines. Its sl and
            // je are the sums: je values 40 and 60 give 100.
            var _bodys = _querys.ToList();
            Td_XsBody total = new Td_XsBody()
            {
                xh = "合计",
                sl = _bodys.Sum(t => t.sl).Digit(Global.sl_digit),
                je = _bodys.Sum(t => t.je).Digit(Global.je_digit)
            };
            _bodys.Add(total);
            M2_4.SumField = new string[]
            {
               "xh","sl","je"
            };
            M2_4.Fill(_bodys, edit);

            //修改表头
            var heaDdata = GetHeadData();
            // On every bind, the header total and the amount paid both become the sum of je,
            // replacing any typed payment. je_yh is kept from its input, so a sum of 100 with
            // je_yh 10 shows a receivable of 90.
            heaDdata.je_mxtotal = _querys.Sum(t => t.je);
            heaDdata.je_pay = _querys.Sum(t => t.je);
            SetHeadData(heaDdata);
        }
        /// <summary>
        /// Offers to save unsaved edits before switching orders. FrmSheetBase_SaveHandle is async
        /// void, so it returns at its first await, and the new order loads without waiting for the
        /// save to finish.
        /// </summary>
        protected override void M1_4_SelectRow(object obj)
        {
            base.M1_4_SelectRow(obj);
            if (Modify_Status)
            {
                using (Messages s = new Messages("是否保存数据？", false, false, "确定", "取消", 1, ""))
                {
                    if (s.ShowDialog(this) == DialogResult.OK)
                    {
                        FrmSheetBase_SaveHandle();
                    }
                }
            }
            GetHeaderInfo?.Invoke(obj);
            SetView();
        }

        /// <summary>
        /// Recomputes only the edited line, as BindData does for every line. It then writes the
        /// totals into the trailing grid row and the header in place, without calling Fill.
        /// </summary>
        public override void M2_4_CellEndEdit(object obj)
        {
            var _currentData = (Td_XsBody)((DataGridViewRow)obj).DataBoundItem;

            // sl and dj are passed through Digit first, so je is computed from the values that are
            // stored on the line.
            _currentData.sl = _currentData.sl.Digit(Global.sl_digit);
            _currentData.dj = _currentData.dj.Digit(Global.dj_digit);
            _currentData.je = (_currentData.dj * _currentData.sl * _currentData.zk).Digit(Global.je_digit);
            _currentData.je_zk = (_currentData.zk * _currentData.dj).Digit(Global.je_digit);
            _currentData.sl_total = (_currentData.sl * _currentData.zhl).Digit(Global.sl_digit);
            _currentData.flag_zs = _currentData.dj <= decimal.Zero && !string.IsNullOrEmpty(_currentData.bm);

            // When parameter jh_zk_allowgtone is "0", a discount above 1 typed into the zk column
            // is reset to 1, and the line, totals and header are recomputed with it.
            if (M2_4.dgv.CurrentCell.OwningColumn.Name == "zk" && pubSyncServBLL.GetParmValue("jh_zk_allowgtone") == "0" && _currentData.zk > decimal.One)
            {
                // Example: zk 1.2 on a line with dj 10 and sl 3 is reset to 1, which gives je 30
                // instead of 36.
                using (Messages mess = new Messages("明细中第" + _currentData.xh + "行的折扣不能大于1！", true, false))
                {
                    _currentData.zk = decimal.One;
                    _currentData.je = (_currentData.dj * _currentData.sl * _currentData.zk).Digit(Global.je_digit);
                    _currentData.je_zk = (_currentData.zk * _currentData.dj).Digit(Global.je_digit);
                    mess.ShowDialog(M2_4.dgv);
                    M2_4.dgv.Refresh();
                }
            }
            {
                // The totals are computed from _querys and written into the xh, sl and je cells of
                // the last grid row, where BindData's list put its total row.
                var _bodys = _querys.ToList();
                Td_XsBody total = new Td_XsBody()
                {
                    xh = "合计",
                    sl = _bodys.Sum(t => t.sl).Digit(Global.sl_digit),
                    je = _bodys.Sum(t => t.je).Digit(Global.je_digit)
                };
                if (M2_4.dgv.Rows.Count > 0)
                {
                    M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["xh"].Value = total.xh;
                    M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["sl"].Value = total.sl;
                    M2_4.dgv.Rows[M2_4.dgv.Rows.Count - 1].Cells["je"].Value = total.je;
                }

                //修改表头
                var heaDdata = GetHeadData();
                // Header totals follow the same rule as in BindData: je_mxtotal and je_pay both
                // become the sum of je.
                heaDdata.je_mxtotal = _querys.Sum(t => t.je);
                heaDdata.je_pay = _querys.Sum(t => t.je);
                SetHeadData(heaDdata);
                M2_4.dgv.Refresh();
            }
        }

        /// <summary>
        /// No extra per-field check is made for this form, so input always passes.
        /// </summary>
        public override bool InputItemValueValid()
        {
            return true;
        }
        /// <summary>
        /// Reloads one order by number. The search covers the order's own date, so an order dated
        /// another day is found as well.
        /// </summary>
        public async override void GetSingleSheetData(SheetOperModel param, bool is_reflush=true, bool is_selectRow = true)
        {
            // A null param does nothing.
            if (param == null)
            {
                return;
            }
            var txtKeyword1 = param.dh;
            Hashtable ht = new Hashtable();
            MaskPanel loadingMask = new MaskPanel(this);
            // The date is read on the UI thread before Task.Run, and the range sent covers that
            // whole day, 00:00:00 to 23:59:59.
            DateTime sheetDate = txtRQ.Value;

            var queryResInfo = await Task.Run(() =>
            {
                ht.Add("rq_b", sheetDate.ToString("yyyy-MM-dd") + " 00:00:00");
                ht.Add("rq_e", sheetDate.ToString("yyyy-MM-dd") + " 23:59:59");
                ht.Add("keyword", txtKeyword1);
                // flag_sh is sent empty here, while RefreshHeadData sends the list's status
                // filter.
                ht.Add("flag_sh", "");
                return Td_XsBLL.GetHead(ht);
            });
            loadingMask.Dispose();
            if (queryResInfo.Success)
            {
                var _heads = queryResInfo.Data as List<Td_XsHead>;
                if (_heads != null)
                {
                    // The keyword search may return several heads, so only an exact dh match is
                    // used. With no match, p is null: the header clears, the status shows
                    // unapproved, and LoadBodyData asks for a null id.
                    var p = _heads.Find(t => t.dh == txtKeyword1);
                    SetHeadData(p);
                    LoadBodyData(p);
                    UiOperShow(p);
                    // is_reflush true re-runs the full list query. Otherwise the list is refreshed
                    // and then either this head is selected or the form just enters view mode; the
                    // save paths call with (false, false) to get view mode.
                    if (is_reflush)
                    {
                        FrmSheetBase_QueryHandle();
                    }
                    else
                    {
                        RefreshHeadData();
                        if (is_selectRow)
                        {
                            M1_4_SelectRow(p);
                        }
                        else {
                            SetView();
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Queries heads by the list filters (number, date range, status), then narrows the result
        /// on the client by the shop, handler and creator tags. An empty tag means no filter on
        /// that field.
        /// </summary>
        public async override void RefreshHeadData(bool is_selectRow = false)
        {
            var txtKeyword1 = this.headDH.Value;
            var txtKeyword2 = this.headKDRQ1.Value;
            var txtKeyword3 = this.headKDRQ2.Value;
            var txtKeyword4 = this.head_cbx_Status.Value.ToString();
            Hashtable ht = new Hashtable();
            MaskPanel loadingMask = new MaskPanel(this);

            var queryResInfo = await Task.Run(() =>
            {
                // Each date is formatted with its own control's Format and stretched to cover the
                // whole day.
                ht.Add("rq_b", txtKeyword2.ToString(headKDRQ1.Format) + " 00:00:00");
                ht.Add("rq_e", txtKeyword3.ToString(headKDRQ2.Format) + " 23:59:59");
                ht.Add("keyword", txtKeyword1);
                ht.Add("flag_sh", txtKeyword4);
                return Td_XsBLL.GetHead(ht);
            });
            loadingMask.Dispose();

            if (queryResInfo.Success)
            {
                var _gyss = queryResInfo.Data as List<Td_XsHead>;
                if (_gyss != null)
                {
                    var shopTag = headDHMD.Tag?.ToString() ?? "";
                    var JbrTag = headJBR.Tag?.ToString() ?? "";
                    var ZdrTag = headZDR.Tag?.ToString() ?? "";
                    if (!string.IsNullOrEmpty (shopTag)) {
                        _gyss = _gyss.Where(t => t.id_shop == shopTag).ToList();
                    }
                    if (!string.IsNullOrEmpty(JbrTag)) {
                        _gyss = _gyss.Where(t => t.id_jbr == JbrTag).ToList();
                    }
                    if (!string.IsNullOrEmpty(ZdrTag))
                    {
                        // The creator filter compares against id_create.
                        _gyss = _gyss.Where(t => t.id_create == ZdrTag).ToList();
                    }
                    M1_4.Fill(_gyss, false);
                    // With is_selectRow set, the first head is opened. When nothing matched, null
                    // is passed on to M1_4_SelectRow, and GetHeaderInfo ignores it.
                    if (is_selectRow)
                    {
                        M1_4_SelectRow(_gyss?.FirstOrDefault());
                    }
                }
            }

        }

        /// <summary>
        /// Resets to a blank order and enables the header inputs except txtDH, then enables the
        /// grid's child controls and adds the first blank line. frmItem, if it is visible, is then
        /// disposed.
        /// </summary>
        public override void FrmSheetBase_NewHandle()
        {
            ReSet("Add");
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

            if (_querys.Count <= 0)
            {
                BodyAddAction(true);
                if (frmItem != null && frmItem.Visible) {
                    frmItem.Dispose();
                }
            }
        }
        /// <summary>
        /// Add and Copy send a new order with the full header. Otherwise, when Modify_Status is
        /// set, Modify receives only the number, id, handler, remark, date, shop and lines. The
        /// server's message is shown either way; on success the returned JSON names the order,
        /// which is reloaded without re-running the list query.
        /// </summary>
        public async override void FrmSheetBase_SaveHandle()
        {
            BaseResult baseRes = new BaseResult();
            #region 新建
            // string.Contains checks whether OperType appears inside "Add,Copy", so both "Add" and
            // "Copy" take this branch.
            if ("Add,Copy".Contains(this.OperType))
            {
                var dgvList = M2_4.dgv.DataSource as SortableBindingList<Td_XsBody>;
                if (dgvList != null)
                {
                    Hashtable ht = new Hashtable()
                    {
                        {
                            "id_jbr",(txtJBR.Tag?.ToString() ?? "")},
                            { "remark",txtBZ.Value},
                            { "rq",txtRQ.Value},
                            { "id_shop",txtSHMD.Tag?.ToString() ?? ""},
                            { "sh_id_shop",txtSHMD.Tag?.ToString() ?? ""}, { "id_kh",txtKH.Tag?.ToString() ?? ""}, { "pay_type",txtSKFS.Value?.ToString() ?? ""},
                            { "je_mxtotal",txtZJE.Value}, { "je_yh",txtYHJE.Value}, { "je_pay",txtSSJE.Value}, { "je_ys",txtYSJE.Value},
                            { "shr",txtSHR.Value}, { "shr_phone",txtSHDH.Value}, { "shr_address",txtSHDZ.Value},
                        { "shopspList", dgvList}
                    };
                    // BindData sets flag_zs whenever dj is 0 or less and bm is non-empty, so this
                    // catches zero-price lines that are still unflagged, such as lines with an
                    // empty bm. The save stops and names the first such xh.
                    var _body = dgvList.FirstOrDefault(t => !string.IsNullOrEmpty(t.barcode) && t.dj == decimal.Zero && !t.flag_zs);
                    if (_body != null)
                    {
                        using (Messages s = new Messages("明细中第" + _body.xh + "行的单价为空，请勾上赠送！", true, false))
                        {
                            s.ShowDialog(this);
                        }
                        return;
                    }

                    MaskPanel loadingMask = new MaskPanel(this, 30, true, "正在提交订单...");
                    baseRes = await Task.Run(() =>
                    {
                        return Td_XsBLL.Add(ht);
                    });
                    // The await resumes on the UI thread, where the mask is removed and the
                    // message is shown.
                    loadingMask.Dispose();

                    using (Messages s = new Messages(baseRes.Message.FirstOrDefault(), true, false))
                    {
                        s.ShowDialog(this);
                    }

                    if (baseRes.Success)
                    {
                        // baseRes.Data must be JSON for a SheetOperModel; a null result ends here
                        // without a reload.
                        SheetOperModel p = JsonConvert.DeserializeObject<SheetOperModel>(baseRes.Data.ToString());
                        if (p == null) { return; }
                        GetSingleSheetData(p, false, false);
                    }
                }
            }
            #endregion
            #region 修改
            else if (Modify_Status)
            {
                var dgvList = M2_4.dgv.DataSource as SortableBindingList<Td_XsBody>;
                if (dgvList != null)
                {
                    Hashtable ht = new Hashtable()
                    {
                         { "dh",(txtDH.Value??"")},
                         {"id",txtDH.Tag.ToString() },
                            {"id_jbr",(txtJBR.Tag?.ToString() ?? "")},
                            { "remark",txtBZ.Value},
                            { "rq",txtRQ.Value},
                            { "id_shop",txtSHMD.Tag?.ToString() ?? ""},
                        { "shopspList", dgvList}
                    };
                    // Same zero-price check as for a new order, applied before Modify is called.
                    var _body = dgvList.FirstOrDefault(t => !string.IsNullOrEmpty(t.barcode) && t.dj == decimal.Zero && !t.flag_zs);
                    if (_body != null)
                    {
                        using (Messages s = new Messages("明细中第" + _body.xh + "行的单价为空，请勾上赠送！", true, false))
                        {
                            s.ShowDialog(this);
                        }
                        return;
                    }

                    MaskPanel loadingMask = new MaskPanel(this, 30, true, "正在提交订单...");
                    baseRes = await Task.Run(() =>
                    {
                        return Td_XsBLL.Modify(ht);
                    });
                    loadingMask.Dispose();

                    using (Messages s = new Messages(baseRes.Message.FirstOrDefault(), true, false))
                    {
                        s.ShowDialog(this);
                    }

                    if (baseRes.Success)
                    {
                        SheetOperModel p = JsonConvert.DeserializeObject<SheetOperModel>(baseRes.Data.ToString());
                        if (p == null) { return; }
                        GetSingleSheetData(p, false, false);
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Requires a saved order (a non-empty number) and a selected list row whose head is not
        /// yet approved, then asks for confirmation. The status is read from the list's current
        /// row, while the id sent comes from txtDH.Tag, so the two match when the selected list row
        /// is the order on display. On success the list query runs again.
        /// </summary>
        public async override void FrmSheetBase_VerifyHandle()
        {
            BaseResult baseRes = new BaseResult();
            Td_XsHead head = null;
            if (string.IsNullOrEmpty(txtDH.Value))
            {
                using (Messages s = new Messages("单据未保存",true))
                {
                    s.ShowDialog(this);
                }
                SetEdit();
                return;
            }

            var row = M1_4.dgv.CurrentRow;
            if (row != null)
            {
                var item = row.DataBoundItem as Td_XsHead;
                if (item != null)
                {
                    head = item;
                }
            }

            if (head == null)
            {
                using (Messages s = new Messages("请选择需要审核的单据", true))
                {
                    s.ShowDialog(this);
                }
                return;
            }

            if (head.flag_sh == 1)
            {
                using (Messages s = new Messages("单据已审核", true))
                {
                    s.ShowDialog(this);
                }
                return;
            }

            Hashtable ht = new Hashtable()
            {
                { "id",txtDH.Tag.ToString()}
            };

            using (Messages s = new Messages("确定要审核吗？",false,false, "确定", "取消"))
            {
                if (s.ShowDialog(this) == DialogResult.OK)
                {
                    MaskPanel loadingMask = new MaskPanel(this, 30, true, "正在审核订单...");
                    baseRes = await Task.Run(() =>
                    {
                        return Td_XsBLL.Verify(ht);
                    });
                    loadingMask.Dispose();

                    using (Messages s1 = new Messages(baseRes.Message.FirstOrDefault(), true, false))
                    {
                        s1.ShowDialog(this);
                        if (baseRes.Success)
                        {
                            FrmSheetBase_QueryHandle();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs the base handler first, then requires a selected list row whose flag_sh is not 0.
        /// No confirmation is asked and the list is not re-queried afterwards, so only the message
        /// reports the result.
        /// </summary>
        public async override void FrmSheetBase_InvalidHandle()
        {
            base.FrmSheetBase_InvalidHandle();
            BaseResult baseRes = new BaseResult();
            Td_XsHead head = null;

            var row = M1_4.dgv.CurrentRow;
            if (row != null)
            {
                var item = row.DataBoundItem as Td_XsHead;
                if (item != null)
                {
                    head = item;
                }
            }

            if (head == null)
            {
                using (Messages s = new Messages("请选择需要审核的单据", true))
                {
                    s.ShowDialog(this);
                }
                return;
            }

            if (head.flag_sh == 0)
            {
                using (Messages s = new Messages("单据未审核", true))
                {
                    s.ShowDialog(this);
                }
                return;
            }

            // As in approval, the id sent comes from txtDH.Tag, not from the selected list row.
            Hashtable ht = new Hashtable()
            {
                { "id",txtDH.Tag.ToString()}
            };

            MaskPanel loadingMask = new MaskPanel(this, 30, true, "正在作废单号" + head.dh + "订单...");
            baseRes = await Task.Run(() =>
            {
                return Td_XsBLL.Invalid(ht);
            });
            loadingMask.Dispose();

            using (Messages s1 = new Messages(baseRes.Message.FirstOrDefault(), true, false))
            {
                s1.ShowDialog(this);
            }
        }
        /// <summary>
        /// isslAdd_Flag is true only while the base scan runs, so scanning the same product again
        /// raises its sl by one in SelectShopSpAction, while a manual pick of a duplicate does not.
        /// </summary>
        public override void FrmSheetBase_ScanHandle()
        {
            isslAdd_Flag = true;
            base.FrmSheetBase_ScanHandle();
            isslAdd_Flag = false;
        }
        /// <summary>
        /// Read by SelectShopSpAction and set only inside FrmSheetBase_ScanHandle.
        /// </summary>
        private bool isslAdd_Flag { get; set; }
        /// <summary>
        /// The import dialog hands over rows, and each one is looked up by barcode. When a product
        /// is found, the row takes its id, id_sp, id_shopsp, id_kcsp and zhl from the first match
        /// and is appended. A barcode with no product is reported and the row is skipped.
        /// </summary>
        public override void FrmSheetBase_ImportHandle()
        {
            base.FrmSheetBase_ImportHandle();
            using (FrmExcel<Td_XsBody> frmExecl = new FrmExcel<Td_XsBody>())
            {
                frmExecl.TransfEvent += async (res) =>
                    {
                        // Lines with no barcode are dropped first, so imported rows follow the
                        // real lines. The BindData at the end renumbers xh.
                        _querys = _querys.Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();
                        foreach (var item in res)
                        {
                            //以上传条码 查询商品资料
                            Hashtable ht = new Hashtable();
                            ht.Add("barcode", item.barcode);
                            MaskPanel loadingMask = new MaskPanel(this, 30, true, "正在查询...");
                            // Each lookup is awaited before the next one starts, so appended rows
                            // keep the order of the imported list.
                            BaseResult baseRes = await Task.Run(() =>
                            {
                                return Tb_ShopspBLL.GetItemList(ht);
                            });
                            loadingMask.Dispose();

                            if (baseRes.Data is List<Tb_ShopSPList> shopList && shopList.Count > 0)
                            {
                                    item.id_kcsp = shopList.FirstOrDefault().id_kcsp;
                                    item.id = shopList.FirstOrDefault().id;
                                    item.id_sp = shopList.FirstOrDefault().id_sp;
                                    item.id_shopsp = shopList.FirstOrDefault().id;
                                    item.zhl = shopList.FirstOrDefault().zhl;
                                    _querys.Add(item);
                                }
                                else
                                {
                                    using (Messages s = new Messages("商品编码为" + item.bm + ",条码为:" + item.barcode + ",本地不存在,请核实或下载商品资料", true, false))
                                    {
                                        s.ShowDialog(this);
                                    }
                                }

                        }
                        BindData(true);
                    };
                frmExecl.ShowDialog(this);
            }
        }
        /// <summary>
        /// Writes _querys, which has no total row, to an .xlsx file whose default name is the
        /// current time. An order with no lines shows a message instead. overwriteFile lets an
        /// existing file of the same name be replaced.
        /// </summary>
        public override void FrmSheetBase_ExportHandle()
        {
            if (_querys.Count <= 0)
            {
                using (Messages s = new Messages("没有对应商品明细导出,请核实", true, false))
                {
                    s.ShowDialog();
                }
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Execl Files (*.xlsx)|*.xlsx";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            sfd.Title = "Export Excel File";
            sfd.FileName = DateTime.Now.ToString("yyyyMMddHHmmss");

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                var mList = ReflectUtil.GetData(_querys);
                MiniExcel.SaveAs(sfd.FileName, mList, overwriteFile: true);
                using (Messages s = new Messages("导出成功", true, false))
                {
                    s.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Removes the checked lines, matching each id against xh. An approved order or an empty
        /// selection shows a message instead.
        /// </summary>
        public override void FrmSheetBase_DeleteItemHandle()
        {
            if (M2_101.Text == "已审核")
            {
                using (Messages s = new Messages("单据已审核", true))
                {
                    s.ShowDialog(this);
                }
                SetView();
                return;
            }

            var checkList = M2_4.GetSelectIds();
            if (checkList.Count == 0)
            {
                using (Messages mess = new Messages("请选择删除行", true))
                {
                    mess.ShowDialog(this);
                }
                return;
            }
            // All lines are removed by their current xh before BindData renumbers; renumbering
            // inside the loop would shift xh and remove the wrong lines. An id with no match gives
            // null, and List.Remove(null) just returns false.
            foreach (var item in checkList)
            {
                var queryEntity = _querys.FirstOrDefault(t => t.xh == item.ToString());
                _querys.Remove(queryEntity);
            }
            M2_4.dgv.Refresh();
            BindData(true);
        }

        /// <summary>
        /// SetAdd runs first, then ReSet("Copy") keeps the lines and clears the number, date and
        /// status.
        /// </summary>
        public override void FrmSheetBase_CopyHandle()
        {
            SetAdd();
            ReSet("Copy");
        }
        /// <summary>
        /// The header menu's shortcut handler sees the key first. When it sets res, the key is
        /// consumed; otherwise normal key processing continues.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool res = false;
            HeadMenu_ProcessCmdKeyHandleCall(ref msg, keyData, ref res);
            if (res) { return res; }
            return base.ProcessCmdKey(ref msg, keyData);
        }

    }
}
