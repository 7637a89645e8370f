/*
 * Handles keys and tab switching for the item form. ProcessCmdKey runs first for every key press
 * and picks an action by key and by SelectTabIndex, which runs 1 to 4 and is set by ShowTab when
 * the LbBasicInfo, LbMultiPackage, LbMultiBarcode and LbOther labels are clicked. Enter handlers
 * on single fields move focus through the basic-info fields. The last of them sets is_save, so
 * that ProcessCmdKey saves on the next Enter. In add mode, a typed main barcode is checked against
 * stored goods and can fill the form from an existing barcode record. Extra barcodes are kept in
 * MultiBarcodeList, which holds the grid rows keyed by the sequence number xh, and in BarcodeList,
 * which holds the barcodes added here for duplicate checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Threading.Tasks;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using JalriMex.ERP.IBLL;
using System.Collections.Concurrent;

namespace JalriMex.ERP.UI
{
    public partial class FrmItemAdd : FrmBase
    {
        /// <summary>
        /// Returning true consumes the key, so the focused control never gets its KeyDown for it.
        /// Any case that is not handled falls through to base.ProcessCmdKey at the end, so normal
        /// editing keys still reach the controls.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // On the barcode tab, Enter always tries to add the barcode typed in
                // txt_barcode_ext, whichever control has focus.
                if (SelectTabIndex == 3)
                {
                    btnAddBarcode_Click(null, null);
                    return true;
                }
                // is_save is set only when Enter is pressed in txt_sl_bh_minsale. That press
                // passes through here while the flag is still false and then reaches the field's
                // KeyDown. The next Enter saves and clears the flag, so a third Enter does not
                // save again.
                if (is_save)
                {
                    btnSave_Click(null, null);
                    is_save = false;
                    return true;
                }
                // Package-grid Enter handling runs only when the grid has rows. Otherwise Enter on
                // tab 2 goes to the base handler.
                if (DataSource_MultPkg.Count > 0)
                {
                    if (SelectTabIndex == 2)
                    {
                        // When pricectl is "1", the last editable column that Enter leaves is
                        // sl_bz. Otherwise it is dj_pf4. In both cases Enter in that column goes
                        // to the next row or adds a package.
                        if (pricectl == "1")
                        {
                            if (DgvMultPkg.dgv.CurrentCell.OwningColumn.Name == "sl_bz")
                            {
                                // This is not the last row, so focus moves down one row into its
                                // barcode column.
                                if (DgvMultPkg.dgv.CurrentRow.Index < DgvMultPkg.dgv.RowCount - 1)
                                {
                                    DataGridView DgvPackage = DgvMultPkg.dgv;
                                    // Scrolling first makes the next row the top visible row
                                    // before it becomes current. BeginEdit(true) then opens the
                                    // barcode cell with its text selected, ready to be
                                    // overwritten.
                                    DgvPackage.FirstDisplayedScrollingRowIndex = DgvPackage.CurrentCell.RowIndex + 1;  //向下滚动一行
                                    DgvPackage.CurrentCell = DgvPackage.Rows[DgvPackage.CurrentCell.RowIndex + 1].Cells["barcode"];
                                    DgvPackage.BeginEdit(true);
                                    return true;
                                }
                                else
                                {
                                    // This is a substring test on the literal. It is true for "修改"
                                    // and also for any part of it, including an empty operType. If
                                    // it fails, Enter on the last row falls through to
                                    // JumpToVisibleColumn below.
                                    if ("修改".Contains(operType))
                                    {
                                        btnAddPackage_Click(null, null);
                                        return true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Unlike the branch above, a new package is added on the last row here
                            // whatever operType holds.
                            if (DgvMultPkg.dgv.CurrentCell != null && DgvMultPkg.dgv.CurrentCell.OwningColumn.Name == "dj_pf4")
                            {
                                if (DgvMultPkg.dgv.CurrentRow.Index < DgvMultPkg.dgv.RowCount - 1)
                                {
                                    DataGridView DgvPackage = DgvMultPkg.dgv;
                                    DgvPackage.FirstDisplayedScrollingRowIndex = DgvPackage.CurrentCell.RowIndex + 1;  //向下滚动一行
                                    DgvPackage.CurrentCell = DgvPackage.Rows[DgvPackage.CurrentCell.RowIndex + 1].Cells["barcode"];
                                    DgvPackage.BeginEdit(true);
                                    return true;
                                }
                                else
                                {
                                    btnAddPackage_Click(null, null);
                                    return true;
                                }
                            }
                        }
                        // Enter in any other column of the package grid is passed to
                        // JumpToVisibleColumn with step 1 and is always consumed.
                        JumpToVisibleColumn(DgvMultPkg.dgv, 1);
                        return true;
                    }
                }
            }
            else if (keyData == Keys.F1)
            {
                // On tab 1 or 4, F1 does nothing but is still consumed.
                if (SelectTabIndex == 2)
                {
                    btnAddPackage_Click(null, null);
                }
                else if (SelectTabIndex == 3)
                {
                    btnAddBarcode_Click(null, null);
                }
                return true;
            }
            else if (keyData == Keys.F2)
            {
                if (SelectTabIndex == 2)
                {
                    // F2 passes the current package row's index to the grid's CreateAction.
                    // Without a current row it only consumes the key.
                    if (DgvMultPkg.dgv.CurrentRow != null)
                    {
                        DataGridViewRow currRow = DgvMultPkg.dgv.CurrentRow;
                        if (currRow != null) DgvMultPkg.CreateAction(currRow.Index);
                    }
                }
                return true;
            }
            else if (keyData == Keys.F4)
            {
                // F4 is overloaded: on the barcode tab it deletes checked barcodes, and on the
                // basic tab it generates a barcode.
                if (SelectTabIndex == 3)
                    btnDelete_Click(null, null);
                else if (SelectTabIndex == 1)
                {
                    btnCreateBarcode_Click(null, null);
                }
                return true;
            }
            else if (keyData == (Keys.Delete))
            {
                // Delete is consumed only on tabs 2 and 3. On the other tabs it reaches the
                // focused control, so deleting text in fields still works.
                if (SelectTabIndex == 2)
                {
                    if (DgvMultPkg.dgv.CurrentRow != null)
                    {
                        DataGridViewRow currRow = DgvMultPkg.dgv.CurrentRow;
                        if (currRow != null) DgvMultPkg.DeleteAction(currRow.Index);
                    }
                    return true;
                }
                else if (SelectTabIndex == 3)
                {
                    if (DgvMultBM.dgv.CurrentRow != null)
                    {
                        DataGridViewRow currRow = DgvMultBM.dgv.CurrentRow;
                        if (currRow != null)
                        {
                            // The current row's check cell is ticked first, so that
                            // btnDelete_Click, which works from DgvMultBM.GetSelectIds, includes
                            // the current row as well as any rows ticked by hand.
                            currRow.Cells["check"].Value = true;
                            btnDelete_Click(null, null);
                        }
                    }
                    return true;
                }
            }
            else if (keyData == (Keys.Control | Keys.S))
            {
                // The Save button is disabled while the save handler runs and enabled again as
                // soon as the handler returns.
                btnSave.Enabled = false;
                btnSave_Click(null, null);
                btnSave.Enabled = true;
                return true;
            }
            else if (keyData == Keys.F10)
            {
                // F10 cycles through tabs 1 to 3. When the package label is disabled, the package
                // tab is skipped, and so is the barcode tab: from 2 and from 3 it goes back to 1.
                SelectTabIndex++;
                if (SelectTabIndex > 3)
                {
                    SelectTabIndex = 1;
                }

                if (SelectTabIndex == 1)
                {
                    LbBasicInfo_Click(null, null);
                }
                else if (SelectTabIndex == 2)
                {
                    if (!LbMultiPackage.Enabled)
                    {
                        SelectTabIndex = 1;
                        LbBasicInfo_Click(null, null);
                    }
                    else
                    {
                        LbMultiPackage_Click(null, null);
                    }
                }
                else if (SelectTabIndex == 3)
                {
                    if (!LbMultiPackage.Enabled)
                    {
                        SelectTabIndex = 1;
                        LbBasicInfo_Click(null, null);
                    }
                    else
                    {
                        LbMultiBarcode_Click(null, null);
                    }
                }
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                // Escape closes the form through the same path as the Exit button.
                btnExit_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 已有条码，回车进入流源标识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_lykd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is marked handled even when txt_lykd_cx is disabled, so in that case the key
            // has no effect.
            if (e.KeyData == Keys.Enter)
            {
                if (txt_lykd_cx.txtText.Enabled)
                {
                    // SendWait('{Tab}') lets the Tab be processed before the explicit focus and
                    // select calls. The target field then ends up focused with all its text
                    // selected.
                    SendKeys.SendWait("{Tab}");
                    txt_lykd_cx.txtText.Select(0, txt_lykd_cx.Value.Length);
                    txt_lykd_cx.txtText.Focus();
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// [原单位]条码编辑后执行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void txtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // The lookup runs only in add mode ("新增"). In other modes, Enter in the main barcode
            // field gets no handling here.
            if (e.KeyCode == Keys.Enter && operType == "新增")
            {
                string barcode = txtBarcode.Value.Trim();
                if (string.IsNullOrEmpty(barcode))
                    return;

                // The first query counts only goods that are not deleted (flag_delete 0) as taking
                // the barcode. The same table is used as the filter for the record lookup that
                // follows.
                Hashtable ht_check = new Hashtable() { { "barcode", barcode }, { "flag_delete", 0 } };

                MaskPanel mask = new MaskPanel(this);
                // MaskPanel covers the form during each background query. It is disposed on the
                // early return and again after the second query.
                List<Tb_Shopsp> shopList = (await Task.Run(() => Tb_ShopspBLL.GetList(ht_check))).Data as List<Tb_Shopsp>;
                if (shopList != null && shopList.Count > 0)
                {
                    mask.Dispose();
                    ShowMsg(txtBarcode, "此条码已被占用");
                    txtBarcode.txtText.Focus();
                    return;
                }

                BaseResult result = await Task.Run(() => Tb_ShopspBLL.GetShopspByBarcode(ht_check));
                mask.Dispose();

                if (result.Success && result.Data != null)
                {
                    ShopspTmkEntity shopsp = JsonConvert.DeserializeObject<ShopspTmkEntity>(result.Data.ToString());
                    // A record with no barcode means nothing matched. When the typed code is
                    // exactly 5 characters, txt_flag_czfs_cbx is switched to "2". Either way the
                    // form is left unfilled.
                    if (shopsp.barcode == null)
                    {
                        if (txtBarcode.Value.Length == 5)
                            txt_flag_czfs_cbx.SelectedValue = "2";

                        return;
                    }
                    txtBarcode.Value = shopsp.barcode;     //条码
                    txtBM.Value = shopsp.bm;  //编码
                    // The status is always set to "1" whatever flag_state holds.
                    txtStatus_cbx.SelectedValue = "1";

                    txtName.Value = shopsp.mc;     //名称

                    // The category, supplier and brand names are looked up by id. A missing record
                    // shows an empty name, but the id is still copied into id_spfl, id_gys or
                    // id_pp.
                    Tb_Spfl tb_FL = IpubSyncServBLL.GetMcById<Tb_Spfl>(shopsp.id_spfl);
                    txtSPFL.Value = tb_FL == null ? "" : tb_FL.mc;
                    id_spfl = shopsp.id_spfl;

                    Tb_Gys tb_GYS = IpubSyncServBLL.GetMcById<Tb_Gys>(shopsp.id_gys);
                    txtGYS.Value = tb_GYS == null ? "" : tb_GYS.mc;
                    id_gys = shopsp.id_gys;

                    txtDw.Value = shopsp.dw;   //单位
                    txt_gg.Value = shopsp.gg; //规格
                    txt_cd.Value = shopsp.cd;   //产地
                    txt_bz.Value = shopsp.bz;  //备注
                    Tb_PP tb_PP = IpubSyncServBLL.GetMcById<Tb_PP>(shopsp.id_pp);
                    txtPP.Value = tb_PP == null ? "" : tb_PP.mc;  //品牌
                    id_pp = shopsp.id_pp;
                    // A null production date becomes DateTime.MinValue. Otherwise DateTime.Parse
                    // reads the string using the current culture.
                    txt_scrq.Value = shopsp.scrq == null ? DateTime.MinValue : (DateTime.Parse(shopsp.scrq));
                    txtYXQ.Value = shopsp.yxq.ToString();  //有效期

                    // Weight and the two tax rates are rounded and shown as strings. Weight uses
                    // Global.sl_digit and the taxes use Global.je_digit. The prices below use
                    // Global.dj_digit, and quantities use sl_digit.
                    txtWeight.Value = DecimalExtension.Digit(shopsp.zl, Global.sl_digit) + "";  //重量

                    txtJXS.Value = DecimalExtension.Digit(shopsp.tax_rate_in, Global.je_digit) + "";  //进项税
                    txtXXS.Value = DecimalExtension.Digit(shopsp.tax_rate_out, Global.je_digit) + "";  //销项税
                    txt_dj_jh.Value = DecimalExtension.Digit(shopsp.dj_jh, Global.dj_digit).Value;  //进货价
                    txt_dj_ls.Value = DecimalExtension.Digit(shopsp.dj_ls, Global.dj_digit).Value;  //零售价
                    txt_dj_hy.Value = DecimalExtension.Digit(shopsp.dj_hy, Global.dj_digit).Value;  //会员价
                    txt_dj_hy2.Value = DecimalExtension.Digit(shopsp.dj_hy2, Global.dj_digit).Value;  //会员价2
                    txt_dj_hy3.Value = DecimalExtension.Digit(shopsp.dj_hy3, Global.dj_digit).Value;  //会员价3
                    txt_dj_pf.Value = DecimalExtension.Digit(shopsp.dj_pf, Global.dj_digit).Value;  //批发价
                    txt_dj_pf2.Value = DecimalExtension.Digit(shopsp.dj_pf2, Global.dj_digit).Value;  //批发价2
                    txt_dj_pf3.Value = DecimalExtension.Digit(shopsp.dj_pf3, Global.dj_digit).Value;  //批发价3
                    txt_dj_ps.Value = DecimalExtension.Digit(shopsp.dj_ps, Global.dj_digit).Value;  //配送价

                    //毛利率
                    // The margin ratio times 100 is a percentage. For example, retail 10 and
                    // purchase 8 give (10-8)/10*100 = 20%.
                    string mll = (shopsp.dj_ls == 0) ? "0.00%" : (((shopsp.dj_ls - shopsp.dj_jh) / shopsp.dj_ls) * 100) + "%";
                    // The margin is not rounded, so it can show many decimals. A zero retail price
                    // gives "0.00%" and avoids dividing by zero.
                    txtMLL.Value = mll;

                    txt_sl_kc_min.Value = DecimalExtension.Digit(shopsp.sl_kc_min, Global.sl_digit).Value;  //最低库存
                    txt_sl_kc_max.Value = DecimalExtension.Digit(shopsp.sl_kc_max, Global.sl_digit).Value;  //最高库存
                    txt_sl_qc.Value = DecimalExtension.Digit(shopsp.sl_qc, Global.sl_digit).Value;  //期初数量
                    txt_cb_qc.Value = DecimalExtension.Digit(shopsp.cb_qc, Global.dj_digit).Value;  //期初成本价
                    txt_je_qc.Value = DecimalExtension.Digit(shopsp.je_qc, Global.je_digit).Value;  //期初成本金额
                    txt_bhzq.Value = shopsp.bhzq;  //  报溢报损周期,数据类型：int
                    txt_sl_bh_minsale.Value = shopsp.sl_bh_minsale.Value;  //报溢报损最小销售数量，数据类型：decimal
                    if (shopsp.flag_nozk == 1) ck_flag_nozk.Checked = true; else ck_flag_nozk.Checked = false;
                    if (shopsp.flag_nojf == 1) ck_flag_nojf.Checked = true; else ck_flag_nojf.Checked = false;
                    // flag_dayclear is nullable, and null leaves the box unchecked. The other
                    // flags are ticked only when they equal 1.
                    if (shopsp.flag_dayclear.HasValue && shopsp.flag_dayclear.Value == 1) ck_flag_dayclear.Checked = true; else ck_flag_dayclear.Checked = false;
                    if (shopsp.flag_bh == 1) ck_flag_bh.Checked = true; else ck_flag_bh.Checked = false;
                }
            }
        }
        /// <summary>
        /// 规格-->产地
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_gg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // While txt_lykd is enabled, Enter in the spec field is swallowed and focus does
                // not move.
                if (!txt_lykd.txtText.Enabled)
                {
                    // Focus goes to the first available field in this order: origin if it is
                    // enabled, then production date if it is visible, then remarks.
                    if (txt_cd.txtText.Enabled)
                    {
                        SendKeys.SendWait("{Tab}");
                        txt_cd.txtText.Focus();
                        txt_cd.txtText.Select(0, txt_cd.Value.Length);
                    }
                    else
                    {
                        SendKeys.SendWait("{Tab}");
                        if (txt_scrq.Visible)
                        {
                            txt_scrq.txtText.Focus();
                            txt_scrq.txtText.Select(0, txt_scrq.txtText.Text.Length);
                        }
                        else
                        {
                            txt_bz.txtText.Focus();
                            txt_bz.txtText.Select(0, txt_bz.Value.Length);
                        }
                    }
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// 产地--》备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_cd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // The Tab is sent only when the origin box is enabled. Focus then goes to the
                // production date in every case.
                if (txt_cd.txtText.Enabled)
                {
                    SendKeys.SendWait("{Tab}");
                }
                txt_scrq.txtText.Focus();
                txt_scrq.txtText.Select(0, txt_scrq.txtText.Text.Length);
                e.Handled = true;
            }
        }
        //生产日期--》进项税
        private void DatePickerEx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (txt_scrq.DatePickerEx.Enabled)
                {
                    SendKeys.SendWait("{Tab}");
                }
                // The input-tax field is the target when visible. Otherwise focus goes to remarks.
                if (txtJXS.Visible)
                {
                    txtJXS.txtText.Focus();
                    txtJXS.txtText.Select(0, txtJXS.Value.Length);
                }
                else
                {
                    txt_bz.txtText.Focus();
                    txt_bz.txtText.Select(0, txt_bz.Value.Length);
                }
                e.Handled = true;
            }
        }
        //报损最小销售数量  enter
        private void txt_sl_bh_minsale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Enter here focuses the Save button, styles it as selected and arms is_save.
                // Handled stays false so the key is not marked consumed.
                btnSave.Focus();
                btnSave.SelectStyle();
                is_save = true;
                e.Handled = false;
            }
        }

        /// <summary>
        /// [其它]条码编辑后执行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_barcode_ext_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter adds the typed extra barcode only when the field is not empty and the form is
            // not in modify mode.
            if (e.KeyData == Keys.Enter && !String.IsNullOrEmpty(txt_barcode_ext.Value) && operType != "修改")
            {
                btnAddBarcode_Click(null, null);
            }
        }

        /// <summary>
        /// 删除多重包装的商品
        /// </summary>
        /// <param name="delRowIndex"></param>
        private async void DeleteDBZShopsp(int delRowIndex)
        {
            Tb_Shopsp shopsp;
            // delRowIndex must be a valid row index of the package grid. Rows that are not bound
            // to a Tb_SPMultPkgBody are ignored.
            if (DgvMultPkg.dgv.Rows.Count > 0 && DgvMultPkg.dgv.Rows[delRowIndex] != null)
            {
                DataGridViewRow dbzRow = DgvMultPkg.dgv.Rows[delRowIndex];
                if (dbzRow != null)
                {
                    Tb_SPMultPkgBody dbz = dbzRow.DataBoundItem as Tb_SPMultPkgBody;
                    if (dbz != null)
                    {
                        // A row without an id has not been saved yet, and in copy mode ("复制") the
                        // rows belong to the source item. In both cases only the grid row is
                        // removed and no server call is made.
                        if (string.IsNullOrEmpty(dbz.id) || operType == "复制")
                        {
                            DgvMultPkg.dgv.Rows.RemoveAt(delRowIndex);
                        }
                        else
                        {
                            // The server delete sends only id, id_kcsp and flag_delete = 1.
                            shopsp = new Tb_Shopsp();
                            shopsp.id = dbz.id;
                            shopsp.id_kcsp = dbz.id_kcsp;
                            shopsp.flag_delete = 1;

                            MaskPanel mask = new MaskPanel(this, 30, true, "正在删除:" + dbz.barcode);
                            BaseResult msg = await Task.Run(() => Tb_ShopspBLL.DeleteShopsp(shopsp));
                            mask.Dispose();
                            // The grid row is removed only after the server reports success. On
                            // failure the first server message is shown, or a default text when
                            // there is none.
                            if (msg.Success)
                            {
                                using (Messages msgfrm = new Messages("删除商品成功"))
                                {
                                    msgfrm.ShowDialog(this);
                                }
                                DgvMultPkg.dgv.Rows.RemoveAt(delRowIndex);
                            }
                            else
                            {
                                string msgstr = "删除商品失败!";
                                if (msg.Message.Count > 0)
                                {
                                    msgstr = msg.Message.FirstOrDefault();
                                }
                                using (Messages msgfrm = new Messages(msgstr))
                                {
                                    msgfrm.ShowDialog(this);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// tab切换
        /// </summary>
        /// <param name="index">索引值</param>
        private void ShowTab(int index)
        {
            // Tab numbers are 1-based, so tab i maps to TabPages[i - 1]. Every other page is
            // hidden.
            int tabCount = tabEx.TabPages.Count;
            for (int i = 1; i <= tabCount; i++)
            {
                TabPage tabPage = tabEx.TabPages[i - 1];
                if (i == index)
                {
                    SelectTabIndex = i;
                    tabPage.Show();
                    if (SelectTabIndex == 1)
                    {
                        // SendKeys.Flush processes the pending window messages, including any Tab
                        // queued by SendWait, before focus is set. Otherwise a late Tab could move
                        // focus away from the field.
                        SendKeys.Flush();
                        txtBarcode.txtText.Focus();
                        txtBarcode.txtText.Select(0, txtBarcode.Value.Length);
                    }
                    if (SelectTabIndex == 3)
                    {
                        SendKeys.Flush();
                        txt_barcode_ext.txtText.Focus();
                        txt_barcode_ext.txtText.Select(0, txt_barcode_ext.Value.Length);
                    }
                }
                else
                    tabPage.Hide();
            }
        }
        /// <summary>
        /// 标签选中高亮
        /// </summary>
        /// <param name="index"></param>
        private void ChangeMenuStyle(int index)
        {
            // The highlight relies on PanelHead.Controls being in the same order as the tabs. The
            // control at position index - 1 gets the selected color and font, and all the others
            // are reset.
            int labelCount = PanelHead.Controls.Count;
            for (int i = 1; i <= labelCount; i++)
            {
                Control control = PanelHead.Controls[i - 1];
                if (i == index)
                {
                    control.ForeColor = SelectedColor;
                    control.Font = SelectedFont;
                }
                else
                {
                    control.ForeColor = NotSelectedColor;
                    control.Font = NotSelectedFont;
                }
            }
        }
        /// <summary>
        /// 基础信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LbBasicInfo_Click(object sender, EventArgs e)
        {
            CloseOtherDropDown();
            ShowTab(1);
            ChangeMenuStyle(1);
        }

        /// <summary>
        /// 多包装
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void LbMultiPackage_Click(object sender, EventArgs e)
        {
            // The tab is shown and highlighted before the await, so the switch is visible at once
            // while the combo-box columns load.
            CloseOtherDropDown();
            ShowTab(2);
            ChangeMenuStyle(2);
            Dbz_Dw_Menu.Visible = true;
            List<DataGridViewComboBoxColumn> cbxColumns = await getcombox();
            List<DataGridViewButtonColumn> btnColunms = getButtonColumns();
            List<DataGridViewImageColumn> imgColunms = getImageButtonColumns();
            // The grid is built with its column set only while the package list is empty.
            // GetDBZShopSpInfo then runs on every visit.
            if (DataSource_MultPkg.Count == 0)
            {
                //填充页面列表
                DgvMultPkg.Fill<Tb_SPMultPkgBody>(DataSource_MultPkg, true, cbxColumns, btnColunms, null, imgColunms);
            }
            GetDBZShopSpInfo();
        }

        /// <summary>
        /// 多重条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LbMultiBarcode_Click(object sender, EventArgs e)
        {
            // Each visit reloads the stored extra barcodes through GetMultBarCode, which skips
            // barcodes already listed.
            CloseOtherDropDown();
            ShowTab(3);
            ChangeMenuStyle(3);
            GetMultBarCode();
        }

        /// <summary>
        /// 其他
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LbOther_Click(object sender, EventArgs e)
        {
            // Unlike the other labels, this one does not close open dropdowns. F10 never reaches
            // tab 4.
            ShowTab(4);
            ChangeMenuStyle(4);
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAddBarcode_Click(object sender, EventArgs e)
        {
            // The checks run in this order: the field is empty, it has fewer than 5 characters,
            // the barcode is already in the stored extra-barcode list, it is in the goods table
            // with no delete filter, or it was already added in this session through BarcodeList.
            string barcode = txt_barcode_ext.Value.Trim();
            if (barcode == "")
            {
                ShowMsg(txt_barcode_ext, "请输入条码");
                return;
            }
            else if (barcode.Length < 5)
            {
                ShowMsg(txt_barcode_ext, "条码不能少于5个字符");
                return;
            }
            else if (Tb_ShopspBLL.Get_MultBarCodeList().Find(t => t.barcode == barcode) != null)
            {
                ShowMsg(txt_barcode_ext, "此条码已被占用");
                txt_barcode_ext.txtText.Focus();
                return;
            }

            else
            {
                //在商品表检查
                List<Tb_Shopsp> shopList = Tb_ShopspBLL.GetList(new Hashtable() { { "barcode", barcode } }).Data as List<Tb_Shopsp>;
                if (shopList != null && shopList.Count > 0)
                {
                    ShowMsg(txt_barcode_ext, "此条码已被占用");
                    txtBarcode.txtText.Focus();
                    return;
                }

                if (BarcodeList.Contains(barcode))
                {
                    ShowMsg(txt_barcode_ext, "条码已存在");
                    return;
                }
                else
                {
                    BarcodeList.Add(barcode);
                }

                DataGridView dgvBM = DgvMultBM.dgv;
                string xh = "0";
                if (dgvBM.Rows.Count > 0)
                {
                    // The new sequence number is the last grid row's xh in Cells[1] plus 1. For
                    // example, a last row of "3" gives "4", and an empty grid gives 1. Deletions
                    // leave gaps that are not renumbered.
                    xh = dgvBM.Rows[dgvBM.Rows.Count - 1].Cells[1].Value.ToString();  //获得序号
                }
                int iXH = int.Parse(xh) + 1;
                MultiBarcodeList.Add(new Tb_SPMultiBarcodeBody()
                {
                    barcode = barcode,
                    xh = iXH.ToString(),
                });
                // The whole grid is rebound from MultiBarcodeList, and the input is cleared for
                // the next barcode.
                DgvMultBM.Fill<Tb_SPMultiBarcodeBody>(MultiBarcodeList, false);
                txt_barcode_ext.Value = "";
            }
        }

        /// <summary>
        /// 删除条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataGridView dgv = DgvMultBM.dgv;
            // The selected ids are matched against xh values, so they are the sequence numbers of
            // the ticked rows. Each matched row is removed from both MultiBarcodeList and
            // BarcodeList.
            List<int> selectIds = DgvMultBM.GetSelectIds();
            if (selectIds.Count == 0)
            {
                ShowMsg(dgv, "请选中要删除的行");
                return;
            }

            foreach (var item in selectIds)
            {
                Tb_SPMultiBarcodeBody body = MultiBarcodeList.FirstOrDefault(t => t.xh == item.ToString());
                MultiBarcodeList.Remove(body);
                BarcodeList.Remove(body.barcode);
            }
            DgvMultBM.Fill<Tb_SPMultiBarcodeBody>(MultiBarcodeList, false);
        }

        /// <summary>
        /// 查询多重条码
        /// </summary>
        private async void GetMultBarCode()
        {
            // Stored extra barcodes exist only for a saved item, so nothing loads while itemId is
            // empty.
            if (!string.IsNullOrEmpty(itemId))
            {
                MaskPanel mask = new MaskPanel(DgvMultBM);
                // All extra barcodes are fetched with a null filter. They are then narrowed on the
                // client to the logged-in master user and the current item.
                BaseResult r = await Task.Run(() => Tb_ShopspBLL.Get_MultBarCode(null));
                mask.Dispose();
                List<Tb_Sp_BarcodeList> multibarccodelist = r.Data as List<Tb_Sp_BarcodeList>;
                if (multibarccodelist == null) return;
                multibarccodelist = multibarccodelist.FindAll(t => t.id_masteruser == Global.LoginInfo.id_user_master && t.id_sp == itemId);
                // Sequence numbers continue from the largest number already in the list and count
                // only the barcodes that get added. Barcodes already in the list are not added a
                // second time.
                int xh = MultiBarcodeList.Count == 0 ? 0 : MultiBarcodeList.Max(t => int.Parse(t.xh));
                foreach (var item in multibarccodelist)
                {
                    if (MultiBarcodeList.Where(t => t.barcode == item.barcode).ToList().Count == 0 || MultiBarcodeList.Count == 0)
                    {
                        xh++;
                        MultiBarcodeList.Add(new Tb_SPMultiBarcodeBody()
                        {
                            xh = xh.ToString(),
                            id_sp = item.id_sp,
                            flag_delete = item.flag_delete,
                            id = item.id,
                            barcode = item.barcode,
                            check = false
                        });
                    }
                }
                // The grid is rebound even when nothing new was added, so it always shows the
                // merged list.
                DgvMultBM.Fill<Tb_SPMultiBarcodeBody>(MultiBarcodeList, false);
            }
        }
    }
}
