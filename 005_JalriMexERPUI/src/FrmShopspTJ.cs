/*
 * Runs a price-adjustment sheet on top of FrmSheetBase: the header collects a sheet number, a
 * remark, one adjustment type and the target shops, and the body grid M2_4 shows the rows kept in
 * _querys. The constructor fills in base-class delegates for adding rows, bulk editing, loading a
 * header and picking items. Each of these changes _querys and then calls BindData, which renumbers
 * xh, rounds prices and refills the grid. flag_tjlx is set by the type buttons and drives
 * priceShowCtl, which decides which new-price columns are visible and writable; it also limits the
 * fields offered by bulk edit. Saving posts the header and the bound rows through
 * Td_SpTjBLL.AddForWsc, can push scale data, and then reloads the saved sheet in view mode.
 */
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
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Properties;
using JalriMex.ERP.Utility;
using MiniExcelLibs;

namespace JalriMex.ERP.UI
{
    public partial class FrmShopspTJ : FrmSheetBase
    {
        /// <summary>
        /// Item picker form; when it is set, it is disposed after a pick lands in the grid or when
        /// a new sheet starts.
        /// </summary>
        FrmItem frmItem;
        bool GetGysSpDJ_Flag;

        /// <summary>
        /// Service objects for sheets, shops, shop items and user-shop links. They have public
        /// setters and must be set before any handler that calls them runs.
        /// </summary>
        public ITd_SpTjBLL Td_SpTjBLL { get; set; }
        public ITb_ShopBLL Tb_ShopBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public ITb_User_ShopBLL Tb_User_ShopBLL { get; set; }

        bool isslAdd_Flag { get; set; }

        /// <summary>
        /// Adjustment type as a string code. Radio_CheckedChanged sets it from the checked type
        /// button's tag: "all"→"0", "ls"→"1", "jh"→"2", "ps"→"3", "pf"→"4". HeadReset resets it to
        /// "0", and the save handler sends it as flag_tjlx.
        /// </summary>
        private string flag_tjlx = "0";
        /// <summary>
        /// Working list of body rows. BindData gives M2_4 a new list that holds these same row
        /// objects. Bulk edit, delete by id and the SelectTable jump all find rows by xh, which
        /// BindData sets to the 1-based list position.
        /// </summary>
        private List<Td_SpTj_Body> _querys = new List<Td_SpTj_Body>();

        public FrmShopspTJ()
        {
            InitializeComponent();
            // This button controls whether the effective-date picker is enabled.
            radioButtonEx2.CheckedChanged += RadioButtonEx2_CheckedChanged;
            // Stores the scale-transmission choice in the ini file under Remember/TJ_Transmission
            // as "1" or "0". Init reads it back, so the box keeps its state between sessions.
            rbtn_Transmission.CheckedChanged += (o, e) => {
                var save_flag = rbtn_Transmission.Checked ? "1" : "0";
                ini.SetValue("Remember", "TJ_Transmission", save_flag);
            };
            // Called with false to move to the next existing row, or with true to append a blank
            // row. The base sheet and JumpToVisibleColumn both call it. In view mode it only
            // reapplies the read-only state.
            BodyAddAction = _addflag =>
            {
                if (OperType == "View")
                {
                    SetView();
                    return;
                }
                if (!_addflag)
                {
                    var _dgv = M2_4.dgv;
                    // Moves only if there is a row below the current one. For example, with 5 rows
                    // and the cursor on index 2, it goes to index 3; on the last row nothing
                    // happens.
                    if (_dgv.CurrentCell != null && _dgv.CurrentCell.RowIndex + 1 < _dgv.Rows.Count)
                    {
                        // The row index is captured before the rebind so the cursor can be placed
                        // relative to it afterwards.
                        var _row = _dgv.CurrentCell.RowIndex;
                        BindData(true);
                        _dgv.FirstDisplayedScrollingRowIndex = _row + 1;
                        _dgv.CurrentCell = _dgv.Rows[_row + 1].Cells["barcode"];

                        SetEdit();
                    }
                }
                else
                {
                    // The new blank row goes at the end of _querys. BindData replaces the xh set
                    // here with the row's list position.
                    var q = new Td_SpTj_Body();
                    q.xh = (Convert.ToInt32(q.xh) + 1).ToString();
                    _querys.Add(q);
                    BindData(true);
                    var _dgv = M2_4.dgv;
                    // With IncludeSubFeild_Flag set, the new row is taken as the second-to-last
                    // grid row, otherwise the last. Init sets the flag to false for this form.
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
                    _dgv.RefreshEdit();
                    // Column visibility and read-only are reapplied after the rebind and SetEdit,
                    // so the grid matches the current flag_tjlx.
                    priceShowCtl(flag_tjlx, "view");
                    priceShowCtl(flag_tjlx, "edit");
                }
            };

            // Sets one new price on every checked row through FrmModify. In view mode it only
            // reapplies the view state.
            BodyBulkEditAction = () =>
            {
                if (OperType == "View")
                {
                    SetView();
                    return;
                }
                // These ids are compared with xh below, so they must match the row numbers
                // BindData assigned.
                List<int> checkList = M2_4.GetSelectIds();
                if (checkList.Count == 0)
                {
                    using (Messages frm = new Messages("请选择修改行", true, true))
                    {
                        frm.ShowDialog(this);
                    }
                    return;
                }
                using (FrmModify frm = AutoFac.Resolve<FrmModify>())
                {
                    Dictionary<string, object> r = new Dictionary<string, object>();

                    // Offers only the columns that priceShowCtl makes writable for this type: type
                    // 0 gets all five, 1 gets new_dj_ls and new_dj_hy, 2 gets new_dj_jh, 3 gets
                    // new_dj_ps, and 4 gets new_dj_pf. Keys are dialog labels; values are the
                    // property names that come back in res.Item1.
                    if (flag_tjlx == "0")
                    {
                        r.Add("新售价", "new_dj_ls");
                        r.Add("新进价", "new_dj_jh");
                        r.Add("新会员价", "new_dj_hy");
                        r.Add("新配送价", "new_dj_ps");
                        r.Add("新批发价", "new_dj_pf");
                    }
                    if (flag_tjlx == "1")
                    {
                        r.Add("新售价", "new_dj_ls");
                        r.Add("新会员价", "new_dj_hy");
                    }
                    if (flag_tjlx == "2")
                    {
                        r.Add("新进价", "new_dj_jh");
                    }
                    if (flag_tjlx == "3")
                    {
                        r.Add("新配送价", "new_dj_ps");
                    }
                    if (flag_tjlx == "4")
                    {
                        r.Add("新批发价", "new_dj_pf");
                    }

                    frm.ModifModel = r;
                    // res.Item1 is the chosen property name and res.Item2 the entered value. An
                    // empty value changes no row; it only rebinds and returns to edit mode.
                    frm.ReturnResult += res =>
                    {
                        if (string.IsNullOrEmpty(res.Item2))
                        {
                            BindData(true);
                            priceShowCtl(flag_tjlx, "view");
                            priceShowCtl(flag_tjlx, "edit");



                            this.SetEdit();
                            return;
                        }
                        // Each checked row receives the entered value, rounded to Global.dj_digit,
                        // in the one field named by Item1. Convert.ToDecimal throws on text that
                        // is not a number.
                        foreach (int item in checkList)
                        {
                            Td_SpTj_Body model = _querys.FirstOrDefault(v => v.xh == item.ToString());
                            //进货价
                            if (!string.IsNullOrEmpty(res.Item1) && res.Item1 == "new_dj_jh")
                                model.new_dj_jh = Convert.ToDecimal(res.Item2?.ToString() ?? "0").Digit(Global.dj_digit);
                            //零售价
                            if (!string.IsNullOrEmpty(res.Item1) && res.Item1 == "new_dj_ls")
                                model.new_dj_ls = Convert.ToDecimal(res.Item2?.ToString() ?? "0").Digit(Global.dj_digit);
                            //会员价
                            if (!string.IsNullOrEmpty(res.Item1) && res.Item1 == "new_dj_hy")
                                model.new_dj_hy = Convert.ToDecimal(res.Item2?.ToString() ?? "0").Digit(Global.dj_digit);
                            //配送价
                            if (!string.IsNullOrEmpty(res.Item1) && res.Item1 == "new_dj_ps")
                                model.new_dj_ps = Convert.ToDecimal(res.Item2?.ToString() ?? "0").Digit(Global.dj_digit);
                            //批发价
                            if (!string.IsNullOrEmpty(res.Item1) && res.Item1 == "new_dj_pf")
                                model.new_dj_pf = Convert.ToDecimal(res.Item2?.ToString() ?? "0").Digit(Global.dj_digit);
                        }
                        // The rebind shows the changed values, and the column layout for the type
                        // is then reapplied.
                        BindData(true);
                        priceShowCtl(flag_tjlx, "view");
                        priceShowCtl(flag_tjlx, "edit");
                    };
                    frm.ShowDialog(this);
                }
                // Runs after the dialog closes, whatever it returned.
                this.SetEdit();

            };

            // Accepts either a grid row bound to a Td_SpTj_Head or a Td_SpTj_Head itself. Any
            // other object, including null, returns without loading.
            GetHeaderInfo = async obj =>
            {
                Td_SpTj_Head model = null;
                if (obj is DataGridViewRow row)
                {
                    if (row.DataBoundItem is Td_SpTj_Head)
                        model = row.DataBoundItem as Td_SpTj_Head;
                }
                if (obj is Td_SpTj_Head)
                {
                    model = obj as Td_SpTj_Head;
                }

                if (model == null)
                {
                    return;
                }
                // The mask covers the form while the body is fetched on a worker thread, and it is
                // removed once the result is back.
                var mask = new MaskPanel(this, maskSize: 30);
                Hashtable ht = new Hashtable();
                var br = await Task.Run(() =>
                {
                    ht.Add("id", model.id);
                    return Td_SpTjBLL.GetBodyForWsc(ht);
                });
                mask.Dispose();
                if (br.Success)
                {
                    if (br.Data is Td_SpTjOneSheet _sheet)
                    {
                        // Order: header first, then body, then view mode. Checking the type button
                        // in SetHeadData can update flag_tjlx through Radio_CheckedChanged, but
                        // the layout here uses the loaded sheet's own type.
                        SetHeadData(_sheet);
                        LoadBodyData(_sheet);
                        UiOperShow(_sheet);
                        priceShowCtl(_sheet.head.flag_tjlx.ToString(), "view");
                    }
                }



            };
            // Lays out the header. M2_2 ends at the bottom of the option row (131 + 30 = 161 with
            // the designer values). The remark box and the two flow panels stretch across the rest
            // of M2_2_2's width. For example, with M2_2_2 at 756 and txtDH 308 wide at top 10,
            // txtBZ becomes 756 − 308 − 10 − 50 = 388.
            UiChange = () =>
            {
                M2_1.Location = new Point(0, 0);
                M2_2.Location = new Point(0, 36);

                M2_2.Height = radioButtonEx1.Top+radioButtonEx1.Height;
                headDH.Width = M1_2.Width - 80;
                txtBZ.Width = M2_2_2.Width - txtDH.Width - txtDH.Top - 50;
                flowLayoutPanel2.Width = M2_2_2.Width  - label2.Width-label2.Top- 20;
                flowLayoutPanel1.Width = M2_2_2.Width  - label1.Width-label1.Top- 50;

            };
            // Writes a picked shop item into the cells of the row at index. If a row with the same
            // barcode and the same non-empty bm already exists, it writes nothing and only moves
            // the cursor to that row.
            SelectTable = (model, index) =>
            {
                // Commits any cell still being edited before cells are written directly.
                M2_4.dgv.EndEdit();
                var matchingItem = _querys.FirstOrDefault(t => t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm) && t.bm == model.bm);
                if (matchingItem == null)
                {
                    M2_4.dgv.Rows[index].Cells["barcode"].Value = model.barcode;
                    M2_4.dgv.Rows[index].Cells["bm"].Value = model.bm;
                    M2_4.dgv.Rows[index].Cells["mc"].Value = model.mc;
                    M2_4.dgv.Rows[index].Cells["dw"].Value = model.dw;
                    M2_4.dgv.Rows[index].Cells["dj_ls"].Value = model.dj_ls.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_hy"].Value = model.dj_hy.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_pf"].Value = model.dj_pf.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_jh"].Value = model.dj_jh.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["dj_ps"].Value = model.dj_ps.Digit(Global.dj_digit);
                    // New prices start equal to the current ones, so columns the user does not
                    // touch keep the current price.
                    M2_4.dgv.Rows[index].Cells["new_dj_ls"].Value = model.dj_ls.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["new_dj_hy"].Value = model.dj_hy.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["new_dj_pf"].Value = model.dj_pf.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["new_dj_jh"].Value = model.dj_jh.Digit(Global.dj_digit);
                    M2_4.dgv.Rows[index].Cells["new_dj_ps"].Value = model.dj_ps.Digit(Global.dj_digit);

                    M2_4.dgv.Rows[index].Cells["id_sp"].Value = model.id_sp;
                    M2_4.dgv.Rows[index].Cells["id_shopsp"].Value = model.id;
                }
                // Rebinds in read-only mode, refreshes the edit cell, then rebinds in edit mode.
                // This leaves the grid editable with the row's values shown.
                BindData(false);
                M2_4.dgv.RefreshEdit();
                BindData(true);
                var dgv = M2_4.dgv;
                if (matchingItem == null)
                {
                    dgv.FirstDisplayedScrollingRowIndex = index;
                    dgv.CurrentCell = dgv.Rows[index].Cells["barcode"];
                }
                else
                {
                    // xh is 1-based, so the grid index is xh − 1. For example, a duplicate at xh
                    // "4" puts the cursor on row index 3.
                    dgv.FirstDisplayedScrollingRowIndex = int.Parse(matchingItem.xh) - 1;
                    dgv.CurrentCell = dgv.Rows[int.Parse(matchingItem.xh) - 1].Cells["barcode"];
                }

                M2_4.dgv.Focus();
                // Moves right from barcode to the first visible, writable cell and starts editing
                // there.
                JumpToVisibleColumn(dgv, step: 1);
                if (frmItem != null)
                {
                    frmItem.Dispose();
                }
            };
            // Uses the same duplicate check as SelectTable, but builds a new Td_SpTj_Body and
            // inserts it into _querys at index instead of writing cells. The cursor then goes to
            // the last data row.
            SelectShopSpAction = (model, index) =>
            {
                M2_4.dgv.EndEdit();
                var matchingItem = _querys.FirstOrDefault(t => t.barcode == model.barcode && !string.IsNullOrEmpty(t.bm) && t.bm == model.bm);
                if (matchingItem == null)
                {
                    Td_SpTj_Body q = new Td_SpTj_Body
                    {
                        barcode = model.barcode,
                        bm = model.bm,
                        mc = model.mc,
                        dw = model.dw,
                        dj_ls = model.dj_ls.Digit(Global.dj_digit),
                        dj_hy = model.dj_hy.Digit(Global.dj_digit),
                        dj_pf = model.dj_pf.Digit(Global.dj_digit),
                        dj_jh = model.dj_jh.Digit(Global.dj_digit),
                        dj_ps = model.dj_ps.Digit(Global.dj_digit),
                        new_dj_ls = model.dj_ls.Digit(Global.dj_digit),
                        new_dj_hy = model.dj_hy.Digit(Global.dj_digit),
                        new_dj_pf = model.dj_pf.Digit(Global.dj_digit),
                        new_dj_jh = model.dj_jh.Digit(Global.dj_digit),
                        new_dj_ps = model.dj_ps.Digit(Global.dj_digit),


                        id_sp = model.id_sp,

                        id_shopsp = model.id
                    };
                    // List.Insert needs 0 ≤ index ≤ _querys.Count; a larger index throws.
                    _querys.Insert(index, q);
                }
                BindData(false);
                M2_4.dgv.RefreshEdit();
                BindData(true);

                DataGridView dgv = M2_4.dgv;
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
            };
        }

        /// <summary>
        /// Clears the header fields and rebuilds the shop and type button panels. It is async void,
        /// so Init and ReSet carry on before the shop list arrives, and its exceptions do not reach
        /// them.
        /// </summary>
        private async void HeadReset()
        {
            txtDH.Value = "".ToString();
            txtBZ.Value = "";
            flowLayoutPanel2.Controls.Clear();
            flowLayoutPanel1.Controls.Clear();

            radioButtonEx1.Checked = false;
            radioButtonEx2.Visible = false;
            radioButtonEx2.Checked = false;
            // The effective date starts at now, with MinDate also at now for a new sheet.
            // SetHeadData lowers MinDate when a loaded sheet has an earlier date.
            dateTimeEx1.Value = DateTime.Now;
            dateTimeEx1.Visible = false;
            dateTimeEx1.MinDate = DateTime.Now;
            flag_tjlx = "0";
            // Each shop linked to the current user becomes a check button tagged with its shop id,
            // and the login shop starts checked. If the list is empty, a single checked button for
            // the login shop is added instead.
            var br = await Task.Run(() =>
            {
                return Tb_User_ShopBLL.GetListBySql();
            });
            if (br.Success)
            {
                if (br.Data is List<Tb_Shop> list)
                {
                    foreach (var item in list)
                    {
                        RadioButtonEx rb = new RadioButtonEx
                        {
                            Checked = Global.LoginInfo.id_shop == item.id,
                            Margin = new Padding(0),
                            Value = item.mc,
                            Tag = item.id
                        };
                        flowLayoutPanel1.Controls.Add(rb);
                    }
                    if (list.Count == 0)
                    {
                        RadioButtonEx rb = new RadioButtonEx
                        {
                            Checked = true,
                            Margin = new Padding(0),
                            Value = Global.LoginInfo.mc_shop,
                            Tag = Global.LoginInfo.id_shop
                        };
                        flowLayoutPanel1.Controls.Add(rb);
                    }
                }
            }

            // A successful call with null Data means there is no user-shop list. In that case the
            // shops from Tb_ShopBLL.GetList are listed instead, again with only the login shop
            // checked.
            if (br.Success && br.Data == null)
            {
                var br_1 = await Task.Run(() =>
                {
                    return Tb_ShopBLL.GetList(null, false);
                });

                if (br_1.Success)
                {
                    if (br_1.Data is List<Tb_Shop> list)
                    {
                        foreach (var item in list)
                        {
                            RadioButtonEx rb = new RadioButtonEx
                            {
                                Checked = Global.LoginInfo.id_shop == item.id,
                                Margin = new Padding(0),
                                Value = item.mc,
                                Tag = item.id
                            };

                            flowLayoutPanel1.Controls.Add(rb);
                        }
                    }
                }
            }

            // Global.Tj_type maps a type key to its label, and the cast throws if it is not a
            // Dictionary<string, object>. Each key becomes a radio button named "ck" + key, which
            // SetHeadData later finds by name. The "all" button starts checked.
            var tj_type = (Dictionary<string, object>)Global.Tj_type;
            foreach (var item in tj_type.Keys)
            {
                RadioButton rb = new RadioButton
                {
                    Checked = item == "all",
                    Margin = new Padding(0),
                    Text = tj_type[item].ToString(),
                    Tag = item,
                    Name = "ck" + item
                };
                // The handler is attached after the initial check is set, so that first check does
                // not fire it; flag_tjlx was already reset to "0" above.
                rb.CheckedChanged += Radio_CheckedChanged;
                flowLayoutPanel2.Controls.Add(rb);
            }

        }

        /// <summary>
        /// Builds a head holding only the sheet number and the remark.
        /// </summary>
        private Td_SpTj_Head GetHeadData()
        {
            Td_SpTj_Head model = new Td_SpTj_Head();

            model.dh = txtDH.Value;
            model.bz = txtBZ.Value;

            return model;
        }

        /// <summary>
        /// Copies a loaded sheet into the header controls: number, remark, type button, checked
        /// shops, option boxes and effective date.
        /// </summary>
        private void SetHeadData(Td_SpTjOneSheet model)
        {
            if (model == null) model = new Td_SpTjOneSheet();
            txtDH.Value = model.head.dh;

            txtBZ.Value = model.head.bz;
            // Checks the button whose name matches the type: 0 ckall, 1 ckls, 2 ckjh, 3 ckps, 4
            // ckpf. If the button's state changes, Radio_CheckedChanged runs and updates flag_tjlx
            // and the columns. A type outside 0–4 leaves the current button as it is.
            if (model.head.flag_tjlx == 0)
            {
                if (flowLayoutPanel2.Controls.Find("ckall", true).FirstOrDefault() is RadioButton rb)
                {
                    rb.Checked = true;
                }
            }
            if (model.head.flag_tjlx == 1)
            {
                if (flowLayoutPanel2.Controls.Find("ckls", true).FirstOrDefault() is RadioButton rb)
                {
                    rb.Checked = true;
                }
            }
            if (model.head.flag_tjlx == 2)
            {
                if (flowLayoutPanel2.Controls.Find("ckjh", true).FirstOrDefault() is RadioButton rb)
                {
                    rb.Checked = true;
                }
            }
            if (model.head.flag_tjlx == 3)
            {
                if (flowLayoutPanel2.Controls.Find("ckps", true).FirstOrDefault() is RadioButton rb)
                {
                    rb.Checked = true;
                }
            }
            if (model.head.flag_tjlx == 4)
            {
                if (flowLayoutPanel2.Controls.Find("ckpf", true).FirstOrDefault() is RadioButton rb)
                {
                    rb.Checked = true;
                }
            }

            // A shop button ends up checked only if the sheet's shops list contains its tag id.
            // Sheet shops that have no button in the panel are ignored.
            foreach (var item in flowLayoutPanel1.Controls)
            {
                if (item is RadioButtonEx _item)
                {
                    _item.Checked = false;
                    if (model.shops.Find(t => t.id_shop == _item.Tag.ToString()) != null)
                    {
                        _item.Checked = true;
                    }
                }
            }
            radioButtonEx1.Checked = model.head.auto_updatedwdj == 1;
            radioButtonEx2.Checked = model.head.flag_rqxs == 1;
            // If the stored date is before the picker's MinDate, MinDate is lowered first so the
            // old date can be assigned.
            var rq_xs = Convert.ToDateTime(model.head.rq_xs);
            if (rq_xs < dateTimeEx1.MinDate) dateTimeEx1.MinDate = rq_xs;
            dateTimeEx1.Value = rq_xs;
        }

        /// <summary>
        /// Turns stored body rows into grid rows. Each *_old price fills the current column, and
        /// the stored price fills the matching new_ column. The 0-based xh set here is renumbered
        /// from 1 by the BindData call below.
        /// </summary>
        private void LoadBodyData(Td_SpTjOneSheet model)
        {
            int dataIndex = 0;
            List<Td_SpTj_Body> list = new List<Td_SpTj_Body>();
            foreach (var item in model.body)
            {
                list.Add(new Td_SpTj_Body
                {
                    xh = dataIndex++.ToString(),
                    barcode = item.barcode,
                    bm = item.bm,
                    dw = item.dw,
                    mc = item.mc,
                    dj_jh = item.dj_jh_old.Digit(Global.dj_digit),
                    new_dj_jh = item.dj_jh.Digit(Global.dj_digit),
                    dj_ls = item.dj_ls_old.Digit(Global.dj_digit),
                    new_dj_ls = item.dj_ls.Digit(Global.dj_digit),
                    dj_hy = item.dj_hy_old.Digit(Global.dj_digit),
                    new_dj_hy = item.dj_hy.Digit(Global.dj_digit),
                    dj_ps = item.dj_ps_old.Digit(Global.dj_digit),
                    new_dj_ps = item.dj_ps.Digit(Global.dj_digit),
                    dj_pf = item.dj_pf_old.Digit(Global.dj_digit),
                    new_dj_pf = item.dj_pf.Digit(Global.dj_digit),
                    id_shopsp = item.id_shopsp
                });
            }
            _querys.Clear();
            // _querys is replaced, so rows from the previous sheet are dropped.
            _querys = list;

            BindData(false);
            M2_4.dgv.RefreshEdit();
            priceShowCtl(model.head.flag_tjlx.ToString(), "view");


        }

        /// <summary>
        /// Switches the form to view mode after a sheet has been loaded.
        /// </summary>
        private void UiOperShow(Td_SpTjOneSheet model)
        {
            SetView();
        }

        /// <summary>
        /// With oper_type "view" it sets column visibility; with "edit" it sets ReadOnly, and
        /// callers usually call both. The current-price dj_* columns stay visible for every type,
        /// and only the new_ columns of the chosen type are shown and writable. For example, with
        /// type "2", new_dj_jh is shown and editable, while the other four new_ columns are hidden
        /// and read-only. Any other tjlx or oper_type changes nothing.
        /// </summary>
        private void priceShowCtl(string tjlx, string oper_type)
        {
            if (oper_type == "view")
            {
                if (tjlx == "0")
                {
                    M2_4.dgv.Columns["dj_jh"].Visible = true;
                    M2_4.dgv.Columns["dj_ls"].Visible = true;
                    M2_4.dgv.Columns["dj_hy"].Visible = true;
                    M2_4.dgv.Columns["dj_ps"].Visible = true;
                    M2_4.dgv.Columns["dj_pf"].Visible = true;


                    M2_4.dgv.Columns["new_dj_jh"].Visible = true;
                    M2_4.dgv.Columns["new_dj_ls"].Visible = true;
                    M2_4.dgv.Columns["new_dj_hy"].Visible = true;
                    M2_4.dgv.Columns["new_dj_ps"].Visible = true;
                    M2_4.dgv.Columns["new_dj_pf"].Visible = true;

                }
                if (tjlx == "1")
                {
                    M2_4.dgv.Columns["dj_jh"].Visible = true;
                    M2_4.dgv.Columns["dj_ls"].Visible = true;
                    M2_4.dgv.Columns["dj_hy"].Visible = true;
                    M2_4.dgv.Columns["dj_ps"].Visible = true;
                    M2_4.dgv.Columns["dj_pf"].Visible = true;


                    M2_4.dgv.Columns["new_dj_jh"].Visible = false;
                    M2_4.dgv.Columns["new_dj_ls"].Visible = true;
                    M2_4.dgv.Columns["new_dj_hy"].Visible = true;
                    M2_4.dgv.Columns["new_dj_ps"].Visible = false;
                    M2_4.dgv.Columns["new_dj_pf"].Visible = false;

                }
                if (tjlx == "2")
                {
                    M2_4.dgv.Columns["dj_jh"].Visible = true;
                    M2_4.dgv.Columns["dj_ls"].Visible = true;
                    M2_4.dgv.Columns["dj_hy"].Visible = true;
                    M2_4.dgv.Columns["dj_ps"].Visible = true;
                    M2_4.dgv.Columns["dj_pf"].Visible = true;

                    M2_4.dgv.Columns["new_dj_jh"].Visible = true;
                    M2_4.dgv.Columns["new_dj_ls"].Visible = false;
                    M2_4.dgv.Columns["new_dj_hy"].Visible = false;
                    M2_4.dgv.Columns["new_dj_ps"].Visible = false;
                    M2_4.dgv.Columns["new_dj_pf"].Visible = false;
                }
                if (tjlx == "3")
                {
                    M2_4.dgv.Columns["dj_jh"].Visible = true;
                    M2_4.dgv.Columns["dj_ls"].Visible = true;
                    M2_4.dgv.Columns["dj_hy"].Visible = true;
                    M2_4.dgv.Columns["dj_ps"].Visible = true;
                    M2_4.dgv.Columns["dj_pf"].Visible = true;

                    M2_4.dgv.Columns["new_dj_jh"].Visible = false;
                    M2_4.dgv.Columns["new_dj_ls"].Visible = false;
                    M2_4.dgv.Columns["new_dj_hy"].Visible = false;
                    M2_4.dgv.Columns["new_dj_ps"].Visible = true;
                    M2_4.dgv.Columns["new_dj_pf"].Visible = false;
                }
                if (tjlx == "4")
                {
                    M2_4.dgv.Columns["dj_jh"].Visible = true;
                    M2_4.dgv.Columns["dj_ls"].Visible = true;
                    M2_4.dgv.Columns["dj_hy"].Visible = true;
                    M2_4.dgv.Columns["dj_ps"].Visible = true;
                    M2_4.dgv.Columns["dj_pf"].Visible = true;

                    M2_4.dgv.Columns["new_dj_jh"].Visible = false;
                    M2_4.dgv.Columns["new_dj_ls"].Visible = false;
                    M2_4.dgv.Columns["new_dj_hy"].Visible = false;
                    M2_4.dgv.Columns["new_dj_ps"].Visible = false;
                    M2_4.dgv.Columns["new_dj_pf"].Visible = true;
                }

            }
            else if (oper_type == "edit")
            {
                if (tjlx == "0")
                {
                    M2_4.dgv.Columns["new_dj_jh"].ReadOnly = false;
                    M2_4.dgv.Columns["new_dj_ls"].ReadOnly = false;
                    M2_4.dgv.Columns["new_dj_hy"].ReadOnly = false;
                    M2_4.dgv.Columns["new_dj_ps"].ReadOnly = false;
                    M2_4.dgv.Columns["new_dj_pf"].ReadOnly = false;
                }
                if (tjlx == "1")
                {
                    M2_4.dgv.Columns["new_dj_jh"].ReadOnly = true;
                    M2_4.dgv.Columns["new_dj_ls"].ReadOnly = false;
                    M2_4.dgv.Columns["new_dj_hy"].ReadOnly = false;
                    M2_4.dgv.Columns["new_dj_ps"].ReadOnly = true;
                    M2_4.dgv.Columns["new_dj_pf"].ReadOnly = true;

                }
                if (tjlx == "2")
                {
                    M2_4.dgv.Columns["new_dj_jh"].ReadOnly = false;
                    M2_4.dgv.Columns["new_dj_ls"].ReadOnly = true;
                    M2_4.dgv.Columns["new_dj_hy"].ReadOnly = true;
                    M2_4.dgv.Columns["new_dj_ps"].ReadOnly = true;
                    M2_4.dgv.Columns["new_dj_pf"].ReadOnly = true;
                }
                if (tjlx == "3")
                {
                    M2_4.dgv.Columns["new_dj_jh"].ReadOnly = true;
                    M2_4.dgv.Columns["new_dj_ls"].ReadOnly = true;
                    M2_4.dgv.Columns["new_dj_hy"].ReadOnly = true;
                    M2_4.dgv.Columns["new_dj_ps"].ReadOnly = false;
                    M2_4.dgv.Columns["new_dj_pf"].ReadOnly = true;

                }
                if (tjlx == "4")
                {
                    M2_4.dgv.Columns["new_dj_jh"].ReadOnly = true;
                    M2_4.dgv.Columns["new_dj_ls"].ReadOnly = true;
                    M2_4.dgv.Columns["new_dj_hy"].ReadOnly = true;
                    M2_4.dgv.Columns["new_dj_ps"].ReadOnly = true;
                    M2_4.dgv.Columns["new_dj_pf"].ReadOnly = false;
                }
            }

        }

        /// <summary>
        /// 提交后如已启用 传秤选项 则发送数据
        /// </summary>
        private void SendScaleData()
        {
            if (!rbtn_Transmission.Checked) return;

            var cctoolShopsps = new List<JalriMex.CcTool.Model.Tb_Shopsp>();

            // Reads the rows the grid is bound to, not _querys. If the DataSource is not a
            // SortableBindingList<Td_SpTj_Body>, nothing is collected.
            var querys = M2_4.dgv.DataSource as SortableBindingList<Td_SpTj_Body>;
            if (querys != null)
                foreach (var query in querys)
                {
                    // One synchronous lookup per row by id_sp. Only the first record found is
                    // used.
                    var br = Tb_ShopspBLL.GetItemList(new Hashtable { { "id_sp", query.id_sp } });
                    if (br.Success)
                    {
                        if (br.Data is List<Tb_ShopSPList> list)
                        {
                            if (list != null && list.Count > 0)
                            {
                                var shopSp = list.FirstOrDefault();
                                // This is a substring test on "1,2", so flag_czfs "1" or "2"
                                // passes and "3" does not. Item details come from the record
                                // found, and the prices come from the row's new_ columns:
                                // new_dj_jh to dj_tj, new_dj_ls to dj_yj, new_dj_hy to dj_hy.
                                if ("1,2".Contains(shopSp.flag_czfs))
                                {
                                    cctoolShopsps.Add(new JalriMex.CcTool.Model.Tb_Shopsp
                                    {

                                        xh = int.Parse(query.xh),
                                        check = true,
                                        id = query.id_sp,
                                        barcode = query.barcode,
                                        mc = query.mc,
                                        bm = query.bm,
                                        dj_tj = query.new_dj_jh,
                                        dj_yj = query.new_dj_ls,
                                        dj_hy = query.new_dj_hy,
                                        zjm = shopSp.zjm,
                                        dw = query.dw,
                                        yxq = shopSp.yxq,
                                        cd = shopSp.cd,
                                        bz = shopSp.bz,
                                        id_gys = shopSp.gys,
                                        flag_czfs = int.Parse(shopSp.flag_czfs),
                                        id_sp = query.id_sp,
                                        flag_state = int.Parse(shopSp.flag_state),
                                        gg = shopSp.gg,
                                        plu = shopSp.barcode
                                    });
                                }
                            }
                        }
                    }
                }
            // The scale tool form is created only when at least one row qualified, and it gets the
            // collected rows with this form as owner.
            if (cctoolShopsps.Count > 0)
            {
                using (JalriMex.CcTool.UI.FrmInit frm = new JalriMex.CcTool.UI.FrmInit())
                {
                    frm.FrmMamager(cctoolShopsps, this);
                }
            }


        }
        #region 表体重写的事件
        /// <summary>
        /// Sets up the form for this sheet type: empty grids, titles, a query start date, hidden
        /// menu buttons and header filters. It then restores the scale option, applies the layout
        /// and resets the header.
        /// </summary>
        public override void Init()
        {
            M1_4.Fill(new List<Td_SpTj_Head>());
            M2_4.Fill(new List<Td_SpTj_Body>());
            M1_4.Fill(new List<Td_SpTj_Head>());
            M2_4.Fill(new List<Td_SpTj_Body>());
            M2_2.Height = 151;
            M1_1.Text = "商品调价列表";
            M2_1.Text = "商品调价";
            // Sets the first day of the current month. For example, on the 15th, AddDays(1 − 15)
            // goes back 14 days to the 1st.
            headKDRQ1.Value = DateTime.Now.AddDays(1 - DateTime.Now.Day);
            M2_101.Visible = false;

            M2_1.Location = new Point(0, 0);
            M2_2.Location = new Point(0, 36);
            M2_2_2.Height = M2_2.Height;

            // No extra trailing grid row, so BodyAddAction and SelectShopSpAction target the last
            // row.
            IncludeSubFeild_Flag = false;
            LoadingBaseInfo = false;
            // Restores the remembered scale option. If Checked changes, its handler writes the
            // same value back to the ini.
            if (ini.GetValue("Remember", "TJ_Transmission") == "1")
            {
                rbtn_Transmission.Checked = true;
            }
            else
            {
                rbtn_Transmission.Checked = false;
            }

            HeadMenu.btnInvalid.Visible = false;
            HeadMenu.btnDelete.Visible = false;
            HeadMenu.btnreturn.Visible = false;
            HeadMenu.btnPrint.Visible = false;
            HeadMenu.btnSetting.Visible = false;
            HeadMenu.lblLine2.Visible = false;
            HeadMenu.btnVerify.Visible = false;
            HeadMenu.btnrefresh.Visible = false;
            HeadMenu.MoreFunctionList.Remove("btncopy");
            // The other header filters take head_cbx_Status's visibility, which was just set to
            // hidden.
            head_cbx_Status.Visible = false;
            headMore.Visible = head_cbx_Status.Visible;
            headGYS.Visible = head_cbx_Status.Visible; ;
            headDHMD.Visible = head_cbx_Status.Visible;
            headJBR.Visible = head_cbx_Status.Visible;
            headZDR.Visible = head_cbx_Status.Visible;


            // Order: layout, then query dates, then HeadReset, which rebuilds the shop and type
            // buttons asynchronously.
            UiChange?.Invoke();
            SetQueryDateInitVaue();
            HeadReset();

            headDH.Focus();
        }

        /// <summary>
        /// GetHeaderInfo is async, so this SetView runs before the sheet has loaded. GetHeaderInfo
        /// sets the view again through UiOperShow once the data arrives.
        /// </summary>
        protected override void M1_4_SelectRow(object obj)
        {
            GetHeaderInfo?.Invoke(obj);
            SetView();
        }

        /// <summary>
        /// Loads the sheet with param.id and shows it in view mode. If is_reflush is true, the base
        /// query runs again. Otherwise the head list is refreshed, and with is_selectRow the loaded
        /// head is mapped to Td_SpTj_HeadModel and passed to M1_4_SelectRow. Null param returns at
        /// once.
        /// </summary>
        public async override void GetSingleSheetData(SheetOperModel param, bool is_reflush = true, bool is_selectRow = true)
        {
            if (param == null) return;
            Hashtable ht = new Hashtable();
            var txtKeyword1 = param.id;

            var mask = new MaskPanel(this, maskSize: 30);
            var br = await Task.Run(() =>
            {
                ht.Add("id", txtKeyword1);
                return Td_SpTjBLL.GetBodyForWsc(ht);
            });
            mask.Dispose();
            if (br.Success)
            {
                if (br.Data is Td_SpTjOneSheet _sheet)
                {
                    SetHeadData(_sheet);
                    LoadBodyData(_sheet);
                    UiOperShow(_sheet);
                    if (is_reflush)
                    {
                        FrmSheetBase_QueryHandle();
                    }
                    else
                    {
                        // RefreshHeadData is async void, so it keeps running while this method
                        // goes on to the selection step.
                        RefreshHeadData();

                        if (is_selectRow)
                        {
                            var _model = EntityUtil.Mapper<Td_SpTj_Head, Td_SpTj_HeadModel>(_sheet.head);
                            M1_4_SelectRow(_model);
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
        /// Before leaving a sheet that is being added or modified, offers to save it. It returns
        /// true whether the user saves or cancels, so only the base check can block.
        /// </summary>
        public override bool NewBeforeValid()
        {
            if (!base.NewBeforeValid()) return false;
            if (OperType == "Add" || Modify_Status)
            {
                using (Messages frm = new Messages("当前处于编辑状态,是否保存当前数据？", false, false, "确定", "取消"))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        FrmSheetBase_SaveHandle();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// View mode never saves. In add mode at least one bound row must have a barcode, and blank
        /// rows do not count. Other modes pass without checks.
        /// </summary>
        public override bool SaveValid()
        {
            if (OperType == "View") return false;

            if (OperType == "Add")
            {
                var querys = M2_4.dgv.DataSource as SortableBindingList<Td_SpTj_Body>;
                if (querys != null)
                {
                    if (querys.Where(t => !string.IsNullOrEmpty(t.barcode)).ToList().Count <= 0)
                    {
                        using (Messages frm = new Messages("没有商品明细，不能保存", true, false))
                        {
                            frm.ShowDialog(this);
                        }
                        return false;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// For "Add" it clears the header and body and fetches a new sheet number in the
        /// background. When CreateDH succeeds, the number goes into txtDH; otherwise a message is
        /// shown and txtDH stays empty. Other typestr values do nothing.
        /// </summary>
        public override void ReSet(string typestr)
        {
            if (typestr == "Add")
            {
                M2_101.Text = "未审核";
                txtDH.Value = "";
                M2_101.Image = Properties.Resources.sheetStatus;
                HeadReset();
                AsyncExtension.DoWorkAsync(this, res =>
                {
                    res = Td_SpTjBLL.CreateDH();
                    return res;
                }, res =>
                {
                    if (!res.Success)
                    {
                        using (Messages frm = new Messages(res.Message.FirstOrDefault() ?? "生成单号失败,请尝试重新新建操作", true, false))
                        {
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        this.txtDH.Value = res.Data.ToString();
                    }

                }, true, 0, "正在生成单号...");
                // The body is emptied right away; it does not wait for the sheet number.
                _querys.Clear();
            }

        }

        /// <summary>
        /// Renumbers xh from 1 to n in list order, rounds every price to Global.dj_digit, and
        /// refills M2_4, in edit mode when edit is true. The renumbering is what lets other
        /// handlers map xh to grid index xh − 1. For example, after the second of three rows is
        /// deleted, the third becomes xh "2".
        /// </summary>
        public override void BindData(bool edit = false)
        {
            for (int i = 0; i < _querys.Count; i++)
            {
                _querys[i].xh = (i + 1).ToString();
            }
            foreach (var item in _querys)
            {
                item.dj_jh = item.dj_jh.Digit(Global.dj_digit);
                item.new_dj_jh = item.new_dj_jh.Digit(Global.dj_digit);
                item.dj_ls = item.dj_ls.Digit(Global.dj_digit);
                item.new_dj_ls = item.new_dj_ls.Digit(Global.dj_digit);
                item.dj_hy = item.dj_hy.Digit(Global.dj_digit);
                item.new_dj_hy = item.new_dj_hy.Digit(Global.dj_digit);
                item.dj_pf = item.dj_pf.Digit(Global.dj_digit);
                item.new_dj_pf = item.new_dj_pf.Digit(Global.dj_digit);
                item.dj_ps = item.dj_ps.Digit(Global.dj_digit);
                item.new_dj_ps = item.new_dj_ps.Digit(Global.dj_digit);
            }

            List<Td_SpTj_Body> l = _querys.ToList();

            M2_4.Fill(l, edit);
            if (edit)
            {
                SetEdit();
            }
        }

        /// <summary>
        /// Rounds every price of the edited row. Only dj_hy, dj_ls and their new_ values are
        /// checked for being negative. When one is negative, a message names the row's xh and the
        /// grid refresh is skipped.
        /// </summary>
        public override void M2_4_CellEndEdit(object obj)
        {
            Td_SpTj_Body model = (Td_SpTj_Body)((DataGridViewRow)obj).DataBoundItem;


            model.dj_jh = model.dj_jh.Digit(Global.dj_digit);
            model.new_dj_jh = model.new_dj_jh.Digit(Global.dj_digit);
            model.dj_ls = model.dj_ls.Digit(Global.dj_digit);
            model.new_dj_ls = model.new_dj_ls.Digit(Global.dj_digit);
            model.dj_hy = model.dj_hy.Digit(Global.dj_digit);
            model.new_dj_hy = model.new_dj_hy.Digit(Global.dj_digit);
            model.dj_pf = model.dj_pf.Digit(Global.dj_digit);
            model.new_dj_pf = model.new_dj_pf.Digit(Global.dj_digit);
            model.dj_ps = model.dj_ps.Digit(Global.dj_digit);
            model.new_dj_ps = model.new_dj_ps.Digit(Global.dj_digit);

            if (model.dj_hy < 0 || model.dj_ls < 0 || model.new_dj_hy < 0 || model.new_dj_ls < 0)
            {
                using (Messages frm = new Messages($"明细中第{model.xh}行的价格不能为负数，请核实！", true, false))
                {
                    frm.ShowDialog(this);
                }
                return;
            }

            M2_4.dgv.Refresh();
        }
        /// <summary>
        /// Accepts all input; the checks are done in M2_4_CellEndEdit and SaveValid.
        /// </summary>
        public override bool InputItemValueValid()
        {
            return true;
        }
        #endregion
        /// <summary>
        /// 刷新主表数据
        /// </summary>
        /// <param name="is_selectRow">是否选择新增行</param>
        public async override void RefreshHeadData(bool is_selectRow = false)
        {
            //新增状态切换到其他列表需要保存数据
            if (!is_selectRow && !NewBeforeValid() && OperType == "Add") return;
            // Filters by sheet number and date range. When leaving an added sheet, the
            // NewBeforeValid check above may first offer to save it.
            var txtKeyword1 = headDH.Value;
            DateTime txtKeyword2 = headKDRQ1.Value;
            DateTime txtKeyword3 = headKDRQ2.Value;
            Hashtable ht = new Hashtable();

            var mask = new MaskPanel(this, maskSize: 30);
            var br = await Task.Run(() =>
            {
                // The start date gets " 00:00:00" and the end date " 23:59:59", so both end days
                // are covered in full.
                ht.Add("rq_b", txtKeyword2.ToString(headKDRQ1.Format) + " 00:00:00");
                ht.Add("rq_e", txtKeyword3.ToString(headKDRQ2.Format) + " 23:59:59");
                ht.Add("dh", txtKeyword1);

                return Td_SpTjBLL.GetHead(ht);
            });
            mask.Dispose();
            if (br.Success)
            {
                if (br.Data is List<Td_SpTj_Head> _list)
                {
                    M1_4.Fill(_list);


                    // With is_selectRow, the first returned head is opened. An empty list passes
                    // null, which GetHeaderInfo ignores.
                    if (is_selectRow)
                    {
                        M1_4_SelectRow(_list.FirstOrDefault());
                    }

                    headDH.Focus();
                }

            }
        }

        #region 功能按钮
        /// <summary>
        /// Starts a new sheet. ReSet("Add") empties _querys, so one blank row is added to type into
        /// and any open item picker is closed.
        /// </summary>
        public override void FrmSheetBase_NewHandle()
        {
            ReSet("Add");
            if (_querys.Count <= 0)
            {
                BodyAddAction(true);

                if (frmItem != null && frmItem.Visible)
                {
                    frmItem.Dispose();
                }
            }
        }
        public override void FrmSheetBase_SaveHandle()
        {
            // Only the "Add" and "Copy" modes save, tested as a substring of "Add,Copy"; "View"
            // does not pass.
            if ("Add,Copy".Contains(OperType))
            {

                var auto_updatedwdj = radioButtonEx1.Checked ? "1" : "0";
                var flag_rqxs = radioButtonEx2.Checked ? "1" : "0";
                var date_rqxs = dateTimeEx1.Value.ToString("yyyy-MM-dd");

                var querys = M2_4.dgv.DataSource as SortableBindingList<Td_SpTj_Body>;
                if (querys != null)
                {
                    StringBuilder rowList = new StringBuilder();
                    // Each row with a barcode is looked up among shop items by barcode, and rows
                    // with no match are collected by xh. For example, unmatched rows 2 and 5 give
                    // "2,5" once the trailing comma is removed, and the save stops.
                    foreach (var query in querys)
                    {
                        if (!string.IsNullOrEmpty(query.barcode))
                        {
                            BaseResult br1 = Tb_ShopspBLL.GetItemList(new Hashtable { { "barcode", query.barcode } });
                            if (br1 != null)
                            {
                                var rows = br1.Data as List<Tb_ShopSPList>;
                                if (rows != null && rows.Count <= 0)
                                {
                                    rowList.Append(query.xh + ",");
                                }
                            }

                        }

                    };
                    if (rowList.Length > 0)
                    {
                        using (Messages frm = new Messages(string.Format("明细中第{0}行的商品不存在！", rowList.Remove(rowList.Length - 1, 1)), true, false))
                        {
                            frm.ShowDialog(this);
                        }
                        return;
                    }
                    // Header values are sent as strings, and the bound row list itself is sent
                    // under shopspList.
                    var ht = new Hashtable
                     {
                         { "dh", txtDH.Value != null ? txtDH.Value.ToString() :"" },
                         { "auto_updatedwdj", auto_updatedwdj },
                         { "flag_tjlx", flag_tjlx },
                         { "flag_rqxs", flag_rqxs },
                         { "rq_xs", date_rqxs },
                         { "remark", txtBZ.Value },
                         { "shopspList", querys }
                     };

                    var _ids = new StringBuilder();
                    // Joins the ids of the checked shops with commas and drops the leading comma.
                    // For example, tags 3 and 7 give "3,7"; with no shop checked, id_shops is an
                    // empty string.
                    foreach (var item in flowLayoutPanel1.Controls)
                    {
                        if (item is RadioButtonEx rb)
                        {
                            if (rb.Checked)
                            {
                                _ids.Append($",{rb.Tag}");
                            }
                        }
                    }
                    if (_ids.Length > 0)
                    {
                        _ids.Remove(0, 1);
                    }
                    ht.Add("id_shops", _ids.ToString());

                    // Save is disabled while the call runs and re-enabled at the end of the
                    // callback.
                    HeadMenu.btnSave.Enabled = false;
                    AsyncExtension.DoWorkAsync(this, res =>
                    {
                        return Td_SpTjBLL.AddForWsc(ht);
                    }, res =>
                    {
                        if (res.Success)
                        {
                            using (Messages frm = new Messages(res.Message.FirstOrDefault(), true, false))
                            {
                                frm.ShowDialog(this);
                            }
                            // res.Data holds JSON for a SheetOperModel that identifies the saved
                            // sheet. Scale data is sent before the reload, while the grid still
                            // holds the submitted rows.
                            var _model = JsonConvert.DeserializeObject<SheetOperModel>(res.Data.ToString());
                            if (_model == null)
                            {
                                return;
                            }
                            //提交后如已启用 传秤选项 则发送数据
                            SendScaleData();
                            GetSingleSheetData(_model, false, false);
                        }

                        HeadMenu.btnSave.Enabled = true;
                    }, true, 30, "正在提交订单...");
                }
            }
        }

        /// <summary>
        /// Has two selection modes. With SingleDeleteItemEnable, the selected grid rows are removed
        /// by index from highest to lowest, so each removal leaves the remaining indexes valid; for
        /// example, rows 1 and 3 are removed as 3, then 1. Otherwise the checked ids are matched to
        /// xh.
        /// </summary>
        public override void FrmSheetBase_DeleteItemHandle()
        {
            if (OperType == "View")
            {
                SetView();
                return;
            }
            if (SingleDeleteItemEnable)
            {
                foreach (var item in M2_4.dgv.SelectedRows.Cast<DataGridViewRow>().OrderByDescending(r => r.Index).ToList())
                {
                    DataGridViewRow row = item as DataGridViewRow;

                    // Grid rows past the end of _querys have no data row and are skipped.
                    if (row != null && row.Index < _querys.Count)
                        _querys.RemoveAt(row.Index);
                }
            }
            else
            {
                List<int> ids = M2_4.GetSelectIds();
                if (ids.Count == 0)
                {
                    using (Messages frm = new Messages("请选择删除行", true, true))
                    {
                        frm.ShowDialog(this);
                    }
                    return;
                }
                // The ids were read before any removal, and xh is only renumbered by BindData, so
                // each id still matches the row it was checked on.
                foreach (var item in ids)
                {
                    var q = _querys.FirstOrDefault(t => t.xh == item.ToString());
                    _querys.Remove(q);
                }
            }
            M2_4.dgv.Refresh();
            BindData(true);
            base.FrmSheetBase_DeleteItemHandle();
        }

        public override void FrmSheetBase_ScanHandle()
        {
            if (OperType == "View")
            {
                SetView();
                return;
            }
            // In view mode the base scan is skipped and the view state reapplied.
            base.FrmSheetBase_ScanHandle();


        }

        public override void FrmSheetBase_ItemHandle()
        {
            if (OperType == "View")
            {
                SetView();
                return;
            }
            // The type's column layout is reapplied after the base item handler.
            base.FrmSheetBase_ItemHandle();
            priceShowCtl(flag_tjlx, "view");
            priceShowCtl(flag_tjlx, "edit");

        }




        /// <summary>
        /// Rows from the Excel form are added after blank rows are dropped. Each imported row is
        /// kept only if its barcode matches a shop item; it then takes id_sp and id_shopsp from the
        /// first match and has its prices rounded. Each row without a match shows a message.
        /// </summary>
        public override void FrmSheetBase_ImportHandle()
        {
            if (OperType == "View")
            {
                SetView();
                return;
            }
            base.FrmSheetBase_ImportHandle();

            using (FrmExcel<Td_SpTj_Body> frm = new FrmExcel<Td_SpTj_Body>())
            {
                frm.TransfEvent += async res =>
                {
                    _querys = _querys.Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();
                    foreach (var item in res)
                    {
                        Hashtable ht = new Hashtable
                        {
                            { "barcode", item.barcode }
                        };

                        // One masked lookup per imported row, awaited one after another.
                        var mask = new MaskPanel(this, maskSize: 30, msg: "正在查询...");
                        var br = await Task.Run(() =>
                        {
                            return Tb_ShopspBLL.GetItemList(ht);
                        });
                        mask.Dispose();
                        var q = br.Data as List<Tb_ShopSPList>;
                        //校验条码商品是否存在
                        if (q != null && q.Count > 0)
                        {
                            item.id_sp = q.FirstOrDefault().id_sp;
                            item.id_shopsp = q.FirstOrDefault().id;
                            item.dj_hy = item.dj_hy.Digit(Global.dj_digit);
                            item.dj_jh = item.dj_jh.Digit(Global.dj_digit);
                            item.dj_ls = item.dj_ls.Digit(Global.dj_digit);
                            item.dj_pf = item.dj_pf.Digit(Global.dj_digit);
                            item.dj_ps = item.dj_ps.Digit(Global.dj_digit);
                            item.new_dj_hy = item.new_dj_hy.Digit(Global.dj_digit);
                            item.new_dj_jh = item.new_dj_jh.Digit(Global.dj_digit);
                            item.new_dj_ls = item.new_dj_ls.Digit(Global.dj_digit);
                            item.new_dj_pf = item.new_dj_pf.Digit(Global.dj_digit);
                            item.new_dj_ps = item.new_dj_ps.Digit(Global.dj_digit);
                            _querys.Add(item);
                        }
                        else
                        {
                            using (Messages frm = new Messages("商品编码为" + item.bm + ",条码为:" + item.barcode + ",本地不存在,请核实或下载商品资料", true, false))
                            {
                                frm.ShowDialog(this);
                            }
                        }

                    }
                    BindData(true);
                    priceShowCtl(flag_tjlx, "view");
                    priceShowCtl(flag_tjlx, "edit");
                };
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// Writes _querys to an .xlsx file named by default with the current time (yyyyMMddHHmmss),
        /// using ReflectUtil.GetData and MiniExcel, and overwrites any existing file. An empty body
        /// shows a message instead.
        /// </summary>
        public override void FrmSheetBase_ExportHandle()
        {
            if (_querys.Count <= 0)
            {
                using (Messages fm = new Messages("没有对应商品明细导出,请核实", true, false))
                {
                    fm.ShowDialog();
                }
                return;
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Execl Files (*.xlsx)|*.xlsx";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "Export Excel File";
            saveFileDialog1.FileName = DateTime.Now.ToString("yyyyMMddHHmmss");
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                var sheets = ReflectUtil.GetData(_querys);
                MiniExcel.SaveAs(saveFileDialog1.FileName, sheets, overwriteFile: true);
                using (Messages fm = new Messages("导出成功", true, false))
                {
                    fm.ShowDialog();
                }
            }

        }
        #endregion
        #region 控件交互
        /// <summary>
        /// Moves the current cell step columns to the right, up to the next visible and writable
        /// cell, and starts editing there. When the search passes the last column, it goes to the
        /// next row through BodyAddAction(false), or appends a row with BodyAddAction(true) when on
        /// the last row.
        /// </summary>
        public override void JumpToVisibleColumn(DataGridView dgv, int step = 1, DataGridViewCell appoint = null)
        {
            if (OperType == "View")
            {
                SetView();
                return;
            }
            // The layout is reapplied first so the skip decisions use the current type's
            // visibility and read-only state.
            priceShowCtl(flag_tjlx, "view");
            priceShowCtl(flag_tjlx, "edit");


            if (dgv.CurrentCell.RowIndex == -1 || dgv.CurrentCell.ColumnIndex == -1)
            {
                return;
            }
            bool res = false;
            for (int j = 0; !res && j < dgv.ColumnCount; j++)
            {
                // If the very first target lies past the row's last cell, it stops without
                // changing rows.
                if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                {
                    res = true;
                    return;
                }
                DataGridViewCell model = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                if (model.Visible && !model.ReadOnly)
                {
                    dgv.CurrentCell = model;
                    dgv.BeginEdit(true);
                    res = true;
                }
                else
                {
                    // step grows by one for each skipped cell. The checks below decide whether the
                    // end of the row was reached.
                    step = step + 1;
                    // 检查新的索引是否超出列的范围
                    if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                    {
                        res = true;
                        dgv.BeginEdit(true);
                    }
                    // 检查是否超出了DataGridView的列数范围
                    if (dgv.Columns.Count <= (dgv.CurrentCell.ColumnIndex + step))
                    {
                        res = true;
                        //跳转行的逻辑
                        if (dgv.CurrentRow.Index < dgv.Rows.Count - 1)
                        {
                            //加载下一行数据
                            BodyAddAction(false);
                        }
                        else
                        {
                            //创建新行
                            BodyAddAction(true);
                        }
                    }
                    else
                    {
                        DataGridViewCell model0 = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                        if (model0.Visible && !model.ReadOnly)
                        {
                            dgv.CurrentCell = model0;
                            dgv.BeginEdit(true);
                            res = true;
                        }
                    }
                }
            }
        }
        #endregion
        #region 自检事件
        /// <summary>
        /// Maps the sender's tag to flag_tjlx and reapplies the column layout. Only the "ls" type
        /// shows the effective-date option and its picker, and the picker is enabled only while
        /// that option is checked. Tags other than the five listed leave flag_tjlx unchanged.
        /// </summary>
        private void Radio_CheckedChanged(object sender, EventArgs e)
        {
            var ckb = sender as RadioButton;
            radioButtonEx2.Visible = false;
            dateTimeEx1.Visible = false;
            if (ckb.Tag.ToString() == "all")
            {
                flag_tjlx = "0";
            }
            if (ckb.Tag.ToString() == "ls")
            {
                radioButtonEx2.Visible = true;
                dateTimeEx1.Visible = true;
                dateTimeEx1.Enabled = radioButtonEx2.Checked;
                flag_tjlx = "1";
            }
            if (ckb.Tag.ToString() == "jh")
            {
                flag_tjlx = "2";
            }
            if (ckb.Tag.ToString() == "ps")
            {
                flag_tjlx = "3";
            }
            if (ckb.Tag.ToString() == "pf")
            {
                flag_tjlx = "4";
            }
            priceShowCtl(flag_tjlx, "view");
            priceShowCtl(flag_tjlx, "edit");
        }

        /// <summary>
        /// Keeps the effective-date picker enabled only while its option is checked.
        /// </summary>
        private void RadioButtonEx2_CheckedChanged(object sender, EventArgs e)
        {
            var rb = sender as RadioButtonEx;
            dateTimeEx1.Enabled = rb.Checked;
        }
        #endregion


    }
}
