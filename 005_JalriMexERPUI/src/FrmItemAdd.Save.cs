/*
 * Collects the product form's values, checks them, and saves the product through Tb_ShopspBLL. It
 * also resets the form for the next entry and keeps related form fields in step. btnSave_Click
 * starts from a default object read from a JSON template and overwrites its fields from the
 * controls. It adds the multi-package rows from DataSource_MultPkg and the extra barcodes from the
 * DgvMultBM grid, then shows soft price warnings the user can override. The save runs on a worker
 * task: the modify branch or the add branch, which may upload the picture first. After a
 * successful save, operType and the two save-option checkboxes decide whether the form closes,
 * becomes a copy, or is cleared for a new item.
 */
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 商品档案添加/修改
    /// </summary>
    public partial class FrmItemAdd : FrmBase
    {
        //保存数据
        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is built or sent unless VerifyData passes.
            if (!VerifyData())
                return;
            

            // byte.Parse throws if the combo has no selected value or the value is not a number
            // from 0 to 255.
            byte flag_czfs = byte.Parse(txt_flag_czfs_cbx.SelectedValue.ToString());
            string json = "[{\"xh\":\"0\",\"id_shopsp\":\"\",\"id_sp\":\"\",\"id_kcsp\":\"\",\"id_xtsp\":\"\",\"barcode\":\"\",\"bm\":\"\",\"mc\":\"Test006\",\"zjm\":\"Test005\",\"dw_jz\":\"\",\"flag_czfs\":0,\"id_spfl\":\"2305253000000102\",\"id_gys\":\"2209209900003259\",\"dw\":\"片\",\"gg\":\"11\",\"yxq\":11,\"tax_rate_in\":0,\"tax_rate_out\":0,\"lykd\":0,\"lykd_cx\":0,\"zl\":0,\"dw2\":\"\",\"cd\":\"测试\",\"flag_state\":1,\"flag_type\":1,\"id_pp\":\" \",\"bz\":\"\",\"pic_path\":\"/static/images/default.jpg\",\"zhl\":1,\"dj_ls\":11,\"dj_jh\":0,\"dj_hy\":0,\"dj_hy2\":0,\"dj_hy3\":0,\"scrq\":\"2023-05-17\",\"dj_ps\":0,\"dj_pf\":0,\"dj_pf2\":0,\"dj_pf3\":0,\"dj_pf4\":0,\"color\":\"均色\",\"size\":\"均码\",\"sl_kc_min\":11,\"sl_kc_max\":11,\"flag_bh\":1,\"bhzq\":1,\"sl_bh_minsale\":0,\"je_qc\":0,\"sl_qc\":0,\"flag_edit\":0,\"flag_nojf\":0,\"flag_nozk\":0,\"flag_dayclear\":0,\"spfl_mc\":\"中药\",\"mc_gys\":\"咸鱼\",\"flag_state_name\":\"正常\",\"shop_name\":\"13900000000-总部\",\"id\":\"4dab12000e6b4544a90ca48a015c1964\"}]";

            // Deserializing the template gives a fully populated object, so any field not assigned
            // below keeps the template's value, for example color, size and pic_path.
            Tb_Shopsp_Add_Temp_1 vo = JalriMex.ERP.Utility.JsonConvert.DeserializeObject<List<Tb_Shopsp_Add_Temp_1>>(json)[0];


            // A fresh id is set here; the modify branch inside the task replaces it with itemId.
            vo.id = Guid.NewGuid().ToString();
            vo.barcode = txtBarcode.Value.Trim();
            vo.bm = txtBM.Value.Trim();
            vo.mc = txtName.Value.Trim();
            vo.id_spfl = txtSPFL.Value.Trim();
            vo.zjm = txt_zjm.Value.Trim();
            vo.flag_czfs = flag_czfs;
            vo.dw = txtDw.Value.Trim();
            vo.flag_state = byte.Parse(txtStatus_cbx.SelectedValue.ToString());
            vo.id_gys = id_gys;
            vo.id_pp = id_pp;
            vo.gg = txt_gg.Value.Trim();
            // dw_jz takes the control's KeyText, not its Value as the other text fields do.
            vo.dw_jz = txt_dw_jz.KeyText;
            vo.scrq = txt_scrq.DatePicker.Value;
            vo.cd = txt_cd.Value.Trim();
            vo.bz = txt_bz.Value;
            // The main item always has zhl 1, while each multi-package row takes its own sl_bz.
            vo.zhl = 1;

            vo.flag_type = byte.Parse(txtSPLX_cbx.SelectedValue.ToString());
            //进项税率
            if (string.IsNullOrEmpty(txtJXS.Value)) txtJXS.Value = "0";
            //销项税率
            if (string.IsNullOrEmpty(txtXXS.Value)) txtXXS.Value = "0";

            vo.tax_rate_in = decimal.Parse(txtJXS.Value);
            vo.tax_rate_out = decimal.Parse(txtXXS.Value);

            vo.dj_ls = txt_dj_ls.Value;
            vo.dj_hy = txt_dj_hy.Value;//会员价
            vo.dj_hy2 = txt_dj_hy2.Value;//会员价2
            vo.dj_hy3 = txt_dj_hy3.Value;//会员价3

            vo.dj_pf = txt_dj_pf.Value;//批发价
            vo.dj_pf2 = txt_dj_pf2.Value;
            vo.dj_pf3 = txt_dj_pf3.Value;
            vo.dj_pf4 = txt_dj_pf4.Value;
            vo.dj_ps = txt_dj_ps.Value;//配送价
            vo.dj_jh = txt_dj_jh.Value;//进货价

            vo.yxq = 0;
            // Unlike the tax rates, yxq, zl, lykd and lykd_cx fall back to 0 when the text does
            // not parse, so bad input is saved silently as zero.
            if (int.TryParse(txtYXQ.Value, out int yxq))
            {
                vo.yxq = yxq;
            }

            vo.zl = 0;
            if (decimal.TryParse(txtWeight.Value, out decimal zl))
            {
                vo.zl = zl;
            }


            // The checkbox flags are stored as byte 1 or 0.
            vo.flag_nozk = ck_flag_nozk.Checked ? (byte)1 : (byte)0;
            vo.flag_nojf = ck_flag_nojf.Checked ? (byte)1 : (byte)0;
            vo.flag_dayclear = ck_flag_dayclear.Checked ? (byte)1 : (byte)0;

            vo.lykd = 0;
            if (decimal.TryParse(txt_lykd.Value, out decimal lykd))
            {
                vo.lykd = lykd;
            }
            vo.lykd_cx = 0;
            if (decimal.TryParse(txt_lykd_cx.Value, out decimal lykd_cx))
            {
                vo.lykd_cx = lykd_cx;
            }


            vo.sl_kc_min = txt_sl_kc_min.Value;
            vo.sl_kc_max = txt_sl_kc_max.Value;
            vo.sl_qc = txt_sl_qc.Value;
            vo.je_qc = txt_je_qc.Value;
            // The cast to int drops any fractional part of the control value.
            vo.bhzq = (int)txt_bhzq.Value;
            vo.flag_bh = ck_flag_bh.Checked ? (byte)1 : ((byte)0);
            vo.sl_bh_minsale = txt_sl_bh_minsale.Value;

            // These assignments overwrite the values set from txtSPFL and id_gys above, so the
            // form fields id_spfl and id_gys decide what is saved.
            vo.id_spfl = id_spfl;
            vo.id_gys = id_gys;

            //子商品条码集合
            List<Tb_Sp_BarcodeList> barcode_list = GetBarcodeList();


            int i = 1;
            var dbzList = new List<Tb_Shopsp_DBZ>();
            // Each multi-package row becomes a Tb_Shopsp_DBZ with xh numbered 1, 2, 3... in list
            // order. The row inherits lykd, lykd_cx and scrq from the main item, and the stock and
            // replenishment values come from the main form's controls.
            foreach (var item in DataSource_MultPkg)
            {
                // flag_state maps null or "正常" to 1 and "停用" to 2; any other text is parsed as a
                // number, so non-numeric text makes byte.Parse throw.
                var dbz = new Tb_Shopsp_DBZ
                {
                    id_shopsp = "",
                    id_sp = "",
                    id_kcsp = "",
                    id_xtsp = "",
                    barcode = item.barcode,
                    bm = item.bm,
                    mc = item.mc,
                    flag_czfs = Get_flag_czfs(item.mc_czfs),
                    dw = item.mc_dw,
                    gg = item.gg,
                    zhl = item.sl_bz,
                    dj_ls = item.dj_ls,
                    dj_jh = item.dj_jh,
                    dj_hy = item.dj_hy,
                    dj_hy2 = item.dj_hy2,
                    dj_hy3 = item.dj_hy3,
                    dj_pf = item.dj_pf,
                    dj_pf2 = item.dj_pf2,
                    dj_pf3 = item.dj_pf3,
                    dj_pf4 = item.dj_pf4,
                    dj_ps = item.dj_ps,
                    color = "",
                    size = "",
                    flag_state = byte.Parse(item.flag_status == null ? "1" : (item.flag_status == "正常" ? "1" : (item.flag_status == "停用" ? "2" : item.flag_status))),
                    flag_edit = 0,
                    selectDw = item.dw,
                    bzsNew = true,
                    dwNew = true,
                    xh = i++,
                    lykd = vo.lykd,
                    lykd_cx = vo.lykd_cx,
                    scrq = vo.scrq,

                    //显示所需字段
                    spfl_mc = txtSPFL.Value,
                    mc_gys = txtGYS.Value,
                    flag_state_name = "正常",
                    shop_name = "",
                    cd = txt_cd.Value,
                    sl_kc_min = txt_sl_kc_min.Value,
                    sl_kc_max = txt_sl_kc_max.Value,
                    bhzq = (int)txt_bhzq.Value,
                    sl_bh_minsale = txt_sl_bh_minsale.Value
                };

                // Only in modify mode do the rows carry their existing ids; in other modes the ids
                // stay empty.
                if (operType == "修改")
                {
                    dbz.id_shopsp = item.id_shopsp;
                    dbz.id_sp = item.id_sp;
                    dbz.id_kcsp = item.id_kcsp;
                }


                dbzList.Add(dbz);
            }

            //检查售价和进价
            StringBuilder sb = new StringBuilder();
            // Each check warns when a price is at or above the one it is compared with, except
            // when both are 0. For example, dj_hy 10 with dj_ls 10 warns, but dj_hy 0 with dj_ls 0
            // does not.
            if (vo.dj_hy >= vo.dj_ls && !(vo.dj_hy == 0 && vo.dj_ls == 0))
            {
                sb.Append("会员价大于或等于零售价\r\n");
            }
            if (vo.dj_hy2 >= vo.dj_ls && !(vo.dj_hy2 == 0 && vo.dj_ls == 0))
            {
                sb.Append("会员价2大于或等于零售价\r\n");
            }
            if (vo.dj_hy3 >= vo.dj_ls && !(vo.dj_hy3 == 0 && vo.dj_ls == 0))
            {
                sb.Append("会员价3大于或等于零售价\r\n");
            }
            // The dj_ps comparisons run only when dj_ps has a value.
            if (vo.dj_ps != null)
            {

                if (!(vo.dj_ps == 0 && vo.dj_ls == 0) && vo.dj_ps >= vo.dj_ls)
                {
                    sb.Append("配送价大于或等于零售价\r\n");
                }

                if (vo.dj_ps >= vo.dj_hy && !(vo.dj_ps == 0 && vo.dj_hy == 0))
                {
                    sb.Append("配送价大于或等于会员价\r\n");
                }
                if (vo.dj_ps >= vo.dj_hy2 && !(vo.dj_ps == 0 && vo.dj_hy2 == 0))
                {
                    sb.Append("配送价大于或等于会员价2\r\n");
                }
                if (vo.dj_ps >= vo.dj_hy3 && !(vo.dj_ps == 0 && vo.dj_hy3 == 0))
                {
                    sb.Append("配送价大于或等于会员价3\r\n");
                }
            }

            // All collected warnings appear in one dialog, and anything but OK cancels the save.
            if (sb.Length > 0)
            {
                using (var msg = new Messages(sb.ToString() + "是否继续" + operType + "？", false, false, "确定", "取消"))
                {
                    if (msg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            //进价高于零售价提示
            int.TryParse(IpubSyncServBLL.GetParmValue("sp_ls_min_jh"), out int int_sp_ls_min_jh);
            // A missing or non-numeric sp_ls_min_jh parameter fails TryParse and leaves 0, so the
            // dj_jh > dj_ls check still runs.
            if (int_sp_ls_min_jh == 0)
            {
                if (vo.dj_jh > vo.dj_ls)
                {
                    using (var msg = new Messages("零售价小于进货价,是否继续？", false, false))
                    {
                        if (msg.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
            }


            // The image is read on the UI thread before the task starts and passed to both the
            // modify and add calls.
            var image = picImage.BackgroundImage;
            var mask = new MaskPanel(this);
            UploadImageResult _uploadImageResult = null;
            // The button stays disabled while the task runs, so a second click cannot start
            // another save.
            btnSave.Enabled = false;
            Model.BaseResult result = await Task.Run(() =>
            {
                
                // "修改" with an empty itemId falls through to the add branch and creates a new
                // product.
                if (operType == "修改" && !string.IsNullOrEmpty(itemId))
                {
                    vo.id = itemId;
                    return Tb_ShopspBLL.ModifyShopsp(vo, dbzList, null, image,barcode_list);
                }
                else
                {
                    // A path in picImage.Tag, set by btnAddPic_Click, is uploaded first. If the
                    // upload fails, that result is returned and AddShopsp is not called.
                    if (picImage.Tag != null && picImage.Tag.ToString() != "")
                    {
                        Model.BaseResult imgUploadResult =  Tb_ShopspBLL.UploadFilesWithTokenAPI(picImage.Tag.ToString(), "image", "1");
                        if (imgUploadResult.Success)
                        {
                            _uploadImageResult = JalriMex.ERP.Utility.JsonConvert.DeserializeObject<UploadImageResult>(imgUploadResult.Data.ToString());
                        }
                        else
                        {
                            // When the failed upload has no message or an empty first message, a
                            // default text is added so the caller has something to show.
                            if (imgUploadResult.Message.FirstOrDefault() == null || imgUploadResult.Message.FirstOrDefault() == "")
                            {
                                imgUploadResult.Message.Add("上传图片失败");
                            }
                            return imgUploadResult;
                        }

                    }

                    // _uploadImageResult is still null here when no picture path was set.
                    return Tb_ShopspBLL.AddShopsp(vo, dbzList, _uploadImageResult, image, barcode_list);
                }
            });
            mask.Dispose();
            btnSave.Enabled = true;
            if (result.Success)
            {
                // Success of ServiceBLL.Get for "tb_shopsp" decides localOk; a failure only shows
                // a notice, because the remote save has already succeeded.
                bool localOk = await Task.Run(() =>
                {
                    return ServiceBLL.Get(null, null, "tb_shopsp").Success;
                });
                if (!localOk)
                {
                    using (var msg = new Messages("本地保存失败,但已保存云POS后台", true, false))
                    {
                        msg.ShowDialog(this);
                    }
                }


                using (var msg = new Messages("保存商品成功", true, false))
                {
                    msg.ShowDialog(this);
                }

                // After a modify, the form exits and skips the copy/add handling below.
                if (operType == "修改" && !string.IsNullOrEmpty(itemId))
                {
                    this.btnExit_Click(null, null);
                    return;
                }
                else if (operType == "复制" && !string.IsNullOrEmpty(itemId))
                {
                    // For "复制" with neither checkbox set, btnExit_Click runs here and the else
                    // branch below then also calls Close.
                    if (ckSaveAndCopy.Checked || ckSaveAndAddNew.Checked)
                    {
                        //不关闭
                    }
                    else
                    {
                        this.btnExit_Click(null, null);
                    }
                }


                // ckSaveAndCopy keeps most of the entered data for another save; ckSaveAndAddNew
                // clears it; with neither set, the form closes.
                if (ckSaveAndCopy.Checked)
                {
                    SaveAndCopy();
                }
                else if (ckSaveAndAddNew.Checked)
                {
                    SaveAndAdd();
                }
                else
                {
                    this.Close();
                }


            }
            else
            {
                // The first returned message replaces the generic text when one exists.
                string message = "保存商品失败!";
                if (result.Message.Count > 0)
                {
                    message = result.Message.FirstOrDefault();
                }
                using (var msg = new Messages(message, true, false))
                {
                    msg.ShowDialog(this);

                }
            }
        }

        //复制并保存
        private void SaveAndCopy()
        {
            // The opening stock values are zeroed so the copy starts with none.
            txt_sl_qc.Value = 0M;
            txt_cb_qc.Value = 0M;
            txt_je_qc.Value = 0M;
            
            // A new barcode is generated only when the sp_noautobarcode parameter equals "0".
            if (string.IsNullOrEmpty(IpubSyncServBLL.GetParmValue("sp_noautobarcode")) == false && IpubSyncServBLL.GetParmValue("sp_noautobarcode") == "0")
            {
                btnCreateBarcode_Click(null, null);
            }

            // Barcodes and bm of the package rows are cleared so the copy does not reuse them.
            this.DataSource_MultPkg.ForEach((d) => { d.barcode = ""; d.bm = ""; });


            

            lbl_1.Text = "";
            lbl_2.Text = "";
            lbl_3.Text = "";


            // operType is left unchanged, so the next save still follows the current mode.
            txtBarcode.Focus();
        }

        //保存并新增
        private void SaveAndAdd()
        {
            // The same sp_noautobarcode rule as in SaveAndCopy decides whether a barcode is
            // generated after the fields are cleared.
            txtBarcode.Value = "";
            txtBM.Value = "";

            if (string.IsNullOrEmpty(IpubSyncServBLL.GetParmValue("sp_noautobarcode")) == false && IpubSyncServBLL.GetParmValue("sp_noautobarcode") == "0")
            {
                btnCreateBarcode_Click(null, null);
            }

            txtName.Value = "";
            txt_zjm.Value = "";
            txtGYS.Value = "";
            txt_gg.Value = "";
            txtYXQ.Value = "";
            txt_cd.Value = "";
            txt_bz.Value = "";


            txt_dj_jh.Value = 0M;
            txt_dj_ls.Value = 0M;
            // txtMLL shows "0%" directly here instead of going through the margin handlers.
            txtMLL.Value = "0%";
            txt_dj_hy.Value = 0M;
            txt_dj_hy2.Value = 0M;
            txt_dj_hy3.Value = 0M;
            txt_dj_pf.Value = 0M;
            txt_dj_pf2.Value = 0M;
            txt_dj_pf3.Value = 0M;
            txt_dj_pf4.Value = 0M;
            txt_dj_ps.Value = 0M;
            txt_lykd.Value = "0";
            txt_lykd_cx.Value = "0";


            txt_sl_kc_min.Value = 0;
            txt_sl_kc_max.Value = 0;
            txt_sl_qc.Value = 0;
            txt_cb_qc.Value = 0;
            txt_je_qc.Value = 0;
            txt_bhzq.Value = 0;
            txt_sl_bh_minsale.Value = 0;

            txt_barcode_ext.Value = "";

            // Setting operType to "新增" makes the next save take the add branch even if the form
            // was opened to modify or copy.
            operType = "新增";

            lbl_1.Text = "";
            lbl_2.Text = "";
            lbl_3.Text = "";

            txtBarcode.Focus();
        }

        /// <summary>
        /// Any change to this box, checking or unchecking, clears ckSaveAndCopy, so this handler
        /// does not leave both boxes checked.
        /// </summary>
        private void ckSaveAndAddNew_CheckedChanged(object sender, EventArgs e)
        {
            ckSaveAndCopy.Checked = false;
        }

        /// <summary>
        /// Mirrors ckSaveAndAddNew_CheckedChanged for the opposite box.
        /// </summary>
        private void ckSaveAndCopy_CheckedChanged(object sender, EventArgs e)
        {
            ckSaveAndAddNew.Checked = false;
        }

        //添加商品图片
        private void btnAddPic_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.Title = "请选择图片";
            dlg.Filter = "图片(*.jpg)|*.jpg;";
            // Cancelling the dialog leaves the current picture and picImage.Tag unchanged.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }


            if (string.IsNullOrEmpty(dlg.FileName))
            {
                return;
            }

            //检查图片尺寸
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(dlg.FileName);
            // The limit is 0.2 × 1024 × 1024 = 209715.2 bytes, so a file of 209716 bytes or more
            // is rejected.
            if (fileInfo.Length > 0.2 * 1024 * 1024)//200K
            {
                using (var msg = new Messages("单张图片不能超过200K", true, false))
                {
                    msg.ShowDialog(this);

                }
                return;
            }


            byte[] fileBytes = System.IO.File.ReadAllBytes(dlg.FileName);

            picImage.BackgroundImage = JalriMex.ERP.Utility.ConvertUtil.ToImage(fileBytes);


            // The file path kept in Tag is what the add branch of btnSave_Click uploads.
            picImage.Tag = dlg.FileName;

            dlg.Dispose();

        }


        //获取条码集合
        private List<Tb_Sp_BarcodeList> GetBarcodeList()
        {
            // An empty grid returns an empty list rather than null.
            List<Tb_Sp_BarcodeList> barcodeLists = new List<Tb_Sp_BarcodeList>();

            int rowsCount = DgvMultBM.dgv.Rows.Count;
            if (rowsCount == 0)
            {
                return barcodeLists;
            }
            for (int i = 0; i < rowsCount; i++)
            {
                // Column index 2 holds the barcode; rows whose barcode is null or blank after
                // trimming are skipped.
                var barcode = DgvMultBM.dgv.Rows[i].Cells[2].Value;//第3列是条码
                if (barcode == null)
                {
                    continue;
                }
                string temp = barcode.ToString().Trim();
                if (string.IsNullOrEmpty(temp))
                {
                    continue;
                }
                DataGridViewCell checkCell = DgvMultBM.dgv.Rows[i].Cells["check"];

                bool check = false;
                // check is true only when the cell's value type is bool and the value is true; any
                // other content counts as false.
                if (checkCell.ValueType == typeof(bool))
                {
                    if (object.Equals(checkCell.Value, true))
                    {
                        check = true;
                    }
                }

                // Missing cell values become empty strings, and the same row id fills both id and
                // id_sp_barcode.
                var id = DgvMultBM.dgv.Rows[i].Cells["id"].Value?.ToString() ?? "";
                var id_sp = DgvMultBM.dgv.Rows[i].Cells["id_sp"].Value?.ToString() ?? "";
                var flag_delete = DgvMultBM.dgv.Rows[i].Cells["flag_delete"].Value?.ToString() ?? "";
                var id_shop = Global.LoginInfo.id_shop;

                barcodeLists.Add(new Tb_Sp_BarcodeList
                {
                    barcode = temp,
                    id = id,
                    id_sp = id_sp,
                    flag_delete = flag_delete,
                    id_shop = id_shop,
                    id_sp_barcode = id,
                    @checked = check
                });


            }


            return barcodeLists;
        }

        /// <summary>
        /// "普通" gives 0, "称重" 1 and "计件" 2; any other text, including null, also gives 0.
        /// </summary>
        private byte Get_flag_czfs(string flag)
        {
            if (flag == "普通")
            {
                return 0;
            }
            else if (flag == "称重")
            {
                return 1;
            }
            else if (flag == "计件")
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Derives cb_qc as je_qc / sl_qc, for example 10 / 4 = 2.5. With sl_qc 0 the division is
        /// skipped and cb_qc is left as it is.
        /// </summary>
        private void txt_je_qc_ValueChanged(object sender, EventArgs e)
        {
            if (txt_sl_qc.Value == 0)
            {
                return;
            }
            txt_cb_qc.Value = txt_je_qc.Value / txt_sl_qc.Value;
        }

        private void txt_cb_qc_ValueChanged(object sender, EventArgs e)
        {
            // The je_qc handler is detached while je_qc is recomputed, so it does not divide back
            // into cb_qc and start a feedback loop.
            txt_je_qc.ValueChanged -= txt_je_qc_ValueChanged;
            txt_je_qc.Value = txt_sl_qc.Value * txt_cb_qc.Value;
            txt_je_qc.ValueChanged += txt_je_qc_ValueChanged;
        }

        /// <summary>
        /// Here the je_qc handler stays attached, so the new je_qc also recomputes cb_qc. For
        /// example, sl 4 and cb 2.5 give je 10, then cb = 10 / 4 = 2.5.
        /// </summary>
        private void txt_sl_qc_ValueChanged(object sender, EventArgs e)
        {
            txt_je_qc.Value = txt_sl_qc.Value * txt_cb_qc.Value;
        }

        private void txtSPLX_TextValueChanged(object sender, ComboBoxEx.TextChangeEventArgs e)
        {
            // Value "1" disables both lykd inputs and "2" enables them; any other value leaves
            // them as they are.
            var value = txtSPLX_cbx.SelectedValue.ToString();
            if (value.Equals("1"))
            {
                this.txt_lykd.txtText.Enabled = false;
                this.txt_lykd_cx.txtText.Enabled = false;
            }
            else if (value.Equals("2"))
            {
                this.txt_lykd.txtText.Enabled = true;
                this.txt_lykd_cx.txtText.Enabled = true;
            }
        }

        private void txt_dj_jh_ValueChanged(object sender, EventArgs e)
        {
            // When sp_lsdj_auto is "1" and dj_jh is positive, dj_ls is set to dj_jh marked up by
            // the sp_lsdj_auto_jhdjzb percentage. For example, 20 and 10 give (1 + 20/100) × 10 =
            // 12. A non-numeric parameter makes decimal.Parse throw.
            if (IpubSyncServBLL.GetParmValue("sp_lsdj_auto") == "1" && txt_dj_jh.Value > 0)
            {
                var lsdj_auto_jhdjzb = decimal.Parse(IpubSyncServBLL.GetParmValue("sp_lsdj_auto_jhdjzb"));
                txt_dj_ls.Value = (1 + lsdj_auto_jhdjzb / 100) * txt_dj_jh.Value;
            }
            if (txt_dj_ls.Value == 0)
            {
                txtMLL.Value = string.Format("{0}%", default_mll);
                return;
            }
            // Margin is (dj_ls − dj_jh) / dj_ls × 100 shown with two decimals, for example (12 −
            // 10) / 12 × 100 = "16.67%".
            var mll = (txt_dj_ls.Value - txt_dj_jh.Value) / txt_dj_ls.Value * 100;
            txtMLL.Value = mll.ToString("f2") + "%";
        }

        private void txt_dj_ls_ValueChanged(object sender, EventArgs e)
        {
            // A zero dj_ls would make the margin divide by zero, so default_mll is shown instead.
            if (txt_dj_ls.Value == 0)
            {
                txtMLL.Value = string.Format("{0}%", default_mll);
                return;
            }
            // A dj_jh above dj_ls gives a negative margin, for example dj_ls 8 and dj_jh 10 give
            // "-25.00%".
            var mll = (txt_dj_ls.Value - txt_dj_jh.Value) / txt_dj_ls.Value * 100;
            txtMLL.Value = mll.ToString("f2") + "%";
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {
            // A click on the tab page closes the unit menu when one has been created.
            if (Dbz_Dw_Menu != null)
            {
                Dbz_Dw_Menu.CloseMenu();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is released only on an explicit
            // dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
