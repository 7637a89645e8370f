/*
 * Loads an item's related shop rows into the multi-package grid, obtains new barcode and code
 * pairs, and validates the add-item form before saving. GetDBZShopSpInfo and the barcode helpers
 * put a MaskPanel over a control, await their work through Task.Run so the UI thread is not
 * blocked, then dispose the mask and apply the result on the UI thread. The two server-backed
 * barcode helpers share the form field id_spfl, which they set to "0" when the category box is
 * empty. VerifyData checks the main fields and then DataSource_MultPkg, which GetDBZShopSpInfo
 * fills, and stops at the first rule that fails.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using JsonConvert = JalriMex.ERP.Utility.JsonConvert;
using Newtonsoft.Json;
using Autofac;
using JalriMex.ERP.IBLL;
using System.Collections.Generic;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 功能描述    ：添加商品
    /// </summary>
    public partial class FrmItemAdd : FrmBase
    {
        /// <summary>
        /// Fills DgvMultPkg with the other non-deleted shop rows whose id_kcsp equals this item's
        /// id, numbering them from 1. Nothing is loaded when itemId is empty.
        /// </summary>
        private async void GetDBZShopSpInfo()
        {
            if (!string.IsNullOrEmpty(itemId))
            {
                List<Tb_SPMultPkgBody> QueryDBZShopSpInf = new List<Tb_SPMultPkgBody>();
                Hashtable ht = new Hashtable();
                ht.Add("id_kcsp", itemId);
                MaskPanel mask = new MaskPanel(DgvMultPkg, 30);
                // The BLL query runs on a worker thread while the mask covers only the grid, so
                // the rest of the form stays usable.
                BaseResult result = await Task.Run(() => 
                {
                    return Tb_ShopspBLL.GetList(ht);
                });
                mask.Dispose();

                // If Data is null or not a List<Tb_Shopsp>, the method returns and leaves the grid
                // and DataSource_MultPkg as they were.
                if (!(result.Data is List<Tb_Shopsp> dbzSummary))
                {
                    return;
                }

                // Drops the row for the item itself (id_sp equal to itemId) and any row with
                // flag_delete other than 0, so only the other live packages remain.
                dbzSummary = dbzSummary.FindAll(t => t.id_sp != itemId && t.flag_delete == 0);

                int _xh = 0;
                QueryDBZShopSpInf.Clear();
                // The combo, button and image-button column definitions are built once, before the
                // loop, and reused by both Fill calls below.
                var combox = await getcombox();
                var button = getButtonColumns();
                var imgbutton = getImageButtonColumns();
                foreach (Tb_Shopsp model in dbzSummary)
                {
                    _xh++;
                    // sl_bz takes the package quantity from zhl, and mc_dw copies the same unit as
                    // dw. flag_state 1 shows "正常" and any other value "停用". flag_czfs 2 maps to
                    // "计件", 1 to "称重" and anything else to "普通".
                    QueryDBZShopSpInf.Add(new Tb_SPMultPkgBody()
                    {
                        xh = _xh.ToString(),
                        barcode = model.barcode,
                        bm = model.bm,
                        mc = model.mc,
                        gg = model.gg,
                        dw = model.dw,
                        mc_dw = model.dw,
                        sl_bz = model.zhl,
                        dj_jh = model.dj_jh,
                        dj_ls = model.dj_ls,
                        dj_hy = model.dj_hy,
                        dj_hy2 = model.dj_hy2.GetValueOrDefault(),
                        dj_hy3 = model.dj_hy3.GetValueOrDefault(),
                        dj_pf = model.dj_pf,
                        dj_pf2 = model.dj_pf2.GetValueOrDefault(),
                        dj_pf3 = model.dj_pf3.GetValueOrDefault(),
                        dj_pf4 = model.dj_pf4.GetValueOrDefault(),
                        dj_ps = model.dj_ps,
                        id_shopsp = model.id_sp,
                        id_sp = model.id_sp,
                        id_kcsp = model.id_kcsp,
                        id = model.id,
                        flag_status = model.flag_state.ToString(),
                        mc_flag_status = model.flag_state == 1 ? "正常" : "停用",
                        flag_czfs = model.flag_czfs.ToString(),
                        mc_czfs = model.flag_czfs == 2 ? "计件" : model.flag_czfs == 1 ? "称重" : "普通"
                    });
                }
                // With no remaining rows, the previous DataSource_MultPkg and grid contents are
                // kept.
                if (QueryDBZShopSpInf.Count > 0)
                {
                    DataSource_MultPkg = QueryDBZShopSpInf;
                    // In copy mode, barcode and bm are blanked on every row. DataSource_MultPkg
                    // and QueryDBZShopSpInf are the same list, so the grid receives the blanked
                    // values. Only this branch passes the button columns to Fill.
                    if (operType == "复制")
                    {
                        DataSource_MultPkg.ForEach(t => 
                        {
                            t.barcode = "";
                            t.bm = "";
                        });
                        DgvMultPkg.Fill(QueryDBZShopSpInf, true, combox, button, null, imgbutton, true);
                    }
                    else
                    {
                        DgvMultPkg.Fill(QueryDBZShopSpInf, true, combox, null, null, imgbutton, true);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the barcode and code boxes with a newly generated pair. When generation fails,
        /// they get the fields of an unpopulated Tb_ShopspBarCode.
        /// </summary>
        private async void btnCreateBarcode_Click(object sender, EventArgs e)
        {
            Tb_ShopspBarCode barcodeModel = await CreateNewBarcodeAsync();
            txtBarcode.Value = barcodeModel.barcode;
            txtBM.Value = barcodeModel.bm;
        }

        /// <summary>
        /// Asks the BLL for a new barcode and code, based on the weighing mode and the category
        /// id_spfl. When flag_czfs is omitted, it is read from txt_flag_czfs_cbx. The mask covers
        /// maskControl, or the whole form when none is given.
        /// </summary>
        private async Task<Tb_ShopspBarCode> CreateNewBarcodeAsync(string flag_czfs = null, Control maskControl = null)
        {
            string id = txtSPFL.Value.ToString().Trim();
            Tb_ShopspBarCode barcode = new Tb_ShopspBarCode();
            // The trimmed category text is only tested for emptiness. A non-empty text leaves
            // id_spfl at whatever value it already holds.
            if (string.IsNullOrEmpty(id))
                id_spfl = "0";

            if (string.IsNullOrEmpty(flag_czfs))
            {
                flag_czfs = txt_flag_czfs_cbx.SelectedValue.ToString();
            }
            MaskPanel mask;
            if (maskControl != null)
            {
                mask = new MaskPanel(maskControl, 30);
            }
            else
            {
                mask = new MaskPanel(this, 30);
            }
            BaseResult result = await Task.Run(() => 
            {
                return Tb_ShopspBLL.CreateBarcodeAndBm(flag_czfs,id_spfl);
            });
            mask.Dispose();

            // On success, Data is converted to text and parsed as JSON. On failure, the empty
            // object created above is returned, so callers cannot tell failure apart from a blank
            // result.
            if (result.Success)
            {
                barcode = JalriMex.ERP.Utility.JsonConvert.DeserializeObject<Tb_ShopspBarCode>(result.Data.ToString());
            }
            return barcode;
        }
        /// <summary>
        /// Same flow as CreateNewBarcodeAsync, but it calls CreateBarcodeFromMirco with the
        /// weighing mode only. id_spfl is still reset to "0" for an empty category, but it is not
        /// passed on.
        /// </summary>
        private async Task<Tb_ShopspBarCode> CreateNewBarcodeByMirscAsync(string flag_czfs = null, Control maskControl = null)
        {
            string id = txtSPFL.Value.ToString().Trim();
            Tb_ShopspBarCode barcode = new Tb_ShopspBarCode();
            if (string.IsNullOrEmpty(id))
                id_spfl = "0";

            if (string.IsNullOrEmpty(flag_czfs))
            {
                flag_czfs = txt_flag_czfs_cbx.SelectedValue.ToString();
            }
            MaskPanel mask;
            if (maskControl != null)
            {
                mask = new MaskPanel(maskControl, 30);
            }
            else
            {
                mask = new MaskPanel(this, 30);
            }
            BaseResult result = await Task.Run(() =>
            {
                return Tb_ShopspBLL.CreateBarcodeFromMirco(flag_czfs);
            });
            mask.Dispose();

            if (result.Success)
            {
                barcode = JalriMex.ERP.Utility.JsonConvert.DeserializeObject<Tb_ShopspBarCode>(result.Data.ToString());
            }
            return barcode;
        }

        /// <summary>
        /// Builds the barcode and code from the local clock with no server call. The awaited
        /// Task.Run result is discarded, and the mask is disposed once that task finishes.
        /// </summary>
        private async Task<Tb_ShopspBarCode> CreateNewBarcodeAsync1(string flag_czfs = null, Control maskControl = null)
        {
            MaskPanel mask;
            if (maskControl != null)
            {
                mask = new MaskPanel(maskControl, 30);
            }
            else
            {
                mask = new MaskPanel(this, 30);
            }
            // H and m are not zero-padded, so the string is 13 to 15 characters long. For example,
            // at 9:05:07.123 the time part is "9507123".
            string curDateTime = DateTime.Now.ToString("yyMMddHmssfff");
            Tb_ShopspBarCode data = new Tb_ShopspBarCode { barcode = curDateTime, bm = curDateTime };
            await Task.Run<BaseResult>(() => 
            {
                return new BaseResult
                {
                    Data = data,
                    Success = true
                };
            });
            mask.Dispose();

            return data;
        }

        /// <summary>
        /// 验证数据合法性
        /// </summary>
        /// <returns></returns>
        private bool VerifyData()
        {
            // The length limit is checked before the emptiness check, so an over-long name reports
            // the limit first.
            if (txtName.Value.Trim().Length > 80)
            {
                ShowMsg(txtName, "商品名称最多80个字符");
                return false;
            }
            // A category counts as missing if either the box text is blank or id_spfl is empty.
            if (txtSPFL.Value.Trim() == "" || id_spfl == string.Empty)
            {
                ShowMsg(txtSPFL, "请选择商品分类");
                return false;
            }
            if (txtBarcode.Value.Trim() == "")
            {
                ShowMsg(txtBarcode, "请输入条码");
                return false;
            }
            if (txtBM.Value.Trim() == "")
            {
                ShowMsg(txtBM, "请输入编码");
                return false;
            }
            if (txtName.Value.Trim() == "")
            {
                ShowMsg(txtName, "请输入商品名称");
                return false;
            }
            if (txtDw.Value.ToLower().Trim() == "")
            {
                ShowMsg(txtDw, "请选择单位");
                return false;
            }
            if (txt_zjm.Value.Trim() == "") {
                ShowMsg(txt_zjm, "请输入助记码");
                return false;
            }
            // Applies only when txtSPLX_cbx's selected value is "2": txt_lykd_cx above zero
            // together with txt_lykd equal to zero is rejected. Both boxes are parsed with
            // int.Parse.
            if (txtSPLX_cbx.SelectedValue == (object)"2" && int.Parse(txt_lykd_cx.Value)>0 && int.Parse(txt_lykd.Value)==0) {
                using (Messages msg = new Messages("促销联营扣点有填写则联营扣点必须填写", true))
                {
                    msg.ShowDialog(this);
                }
                return false;
            }
            var czfs = byte.Parse(txt_flag_czfs_cbx.SelectedValue.ToString());
            var dw = txtDw.Value.ToLower();
            // Weighing mode 2 is the one GetDBZShopSpInfo labels "计件". The unit is lowercased and
            // substring-matched, so "KG" or "Kg" is also rejected.
            if (czfs == 2) {
                if (dw.Contains("千克") || dw.Contains("斤") || dw.Contains("克") || dw.Contains("kg") || dw.Contains("公斤") || dw.Contains("g"))
                {
                    using (Messages msg = new Messages("计件商品单位不能使用克，千克，斤，公斤，kg，g", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return false;
                }
            }
            // Each price, stock and cycle field is checked in turn. The first negative one shows
            // its own Title with the message.
            if (txt_dj_jh.Value < 0)
            {
                ShowMsg(txt_dj_jh, txt_dj_jh.Title + "不能为负数");
                return false;
            }
            if (txt_dj_ls.Value < 0)
            {
                ShowMsg(txt_dj_ls, txt_dj_ls.Title + "不能为负数");
                return false;
            }
            if (txt_dj_hy.Value < 0)
            {
                ShowMsg(txt_dj_hy, txt_dj_hy.Title + "不能为负数");
                return false;
            }
            if (txt_dj_hy2.Value < 0)
            {
                ShowMsg(txt_dj_hy2, txt_dj_hy2.Title + "不能为负数");
                return false;
            }
            if (txt_dj_hy3.Value < 0)
            {
                ShowMsg(txt_dj_hy3, txt_dj_hy3.Title + "不能为负数");
                return false;
            }
            if (txt_dj_pf.Value < 0)
            {
                ShowMsg(txt_dj_pf, txt_dj_pf.Title + "不能为负数");
                return false;
            }
            if (txt_dj_pf2.Value < 0)
            {
                ShowMsg(txt_dj_pf2, txt_dj_pf2.Title + "不能为负数");
                return false;
            }
            if (txt_dj_pf3.Value < 0)
            {
                ShowMsg(txt_dj_pf3, txt_dj_pf3.Title + "不能为负数");
                return false;
            }
            if (txt_dj_ps.Value < 0)
            {
                ShowMsg(txt_dj_ps, txt_dj_ps.Title + "不能为负数");
                return false;
            }
            if (txt_sl_kc_min.Value < 0)
            {
                ShowMsg(txt_sl_kc_min, txt_sl_kc_min.Title + "不能为负数");
                return false;
            }
            if (txt_sl_kc_max.Value < 0)
            {
                ShowMsg(txt_sl_kc_max, txt_sl_kc_max.Title + "不能为负数");
                return false;
            }
            if (txt_sl_qc.Value < 0)
            {
                ShowMsg(txt_sl_qc, txt_sl_qc.Title + "不能为负数");
                return false;
            }
            if (txt_cb_qc.Value < 0)
            {
                ShowMsg(txt_cb_qc, txt_cb_qc.Title + "不能为负数");
                return false;
            }
            if (txt_je_qc.Value < 0)
            {
                ShowMsg(txt_je_qc, txt_je_qc.Title + "不能为负数");
                return false;
            }
            if (txt_bhzq.Value < 0)
            {
                ShowMsg(txt_bhzq, txt_bhzq.Title + "不能为负数");
                return false;
            }
            if (txt_sl_bh_minsale.Value < 0)
            {
                ShowMsg(txt_sl_bh_minsale, txt_sl_bh_minsale.Title + "不能为负数");
                return false;
            }
            // Every package row needs a non-blank name of at most 80 trimmed characters, plus a
            // non-blank barcode and code. All these messages are anchored on DgvMultBM's grid.
            foreach (Tb_SPMultPkgBody item in DataSource_MultPkg)
            {
                if (string.IsNullOrEmpty(item.mc)||item.mc.Trim().Length==0)
                {
                    ShowMsg(DgvMultBM.dgv, "多包装,商品名称不能为空");
                    return false;
                }
                if (item.mc.Trim().Length > 80)
                {
                    ShowMsg(DgvMultBM.dgv, "多包装,商品名称 不能大于80个字符");
                    return false;
                }
                if (string.IsNullOrEmpty(item.barcode) || item.barcode.Trim().Length == 0)
                {
                    ShowMsg(DgvMultBM.dgv, "多包装条码不能为空");
                    return false;
                }
                if (string.IsNullOrEmpty(item.bm) || item.bm.Trim().Length == 0)
                {
                    ShowMsg(DgvMultBM.dgv, "多包装编码不能为空");
                    return false;
                }
                // The main unit is lowercased and trimmed before comparison, but the row's mc_dw
                // is compared as stored.
                if (txtDw.Value.ToLower().Trim() == item.mc_dw)
                {
                    using (Messages msg = new Messages("多包装单位和主商品单位不能一样", true))
                    {
                        msg.ShowDialog(this);
                    }
                    return false;
                }
            }
            // A package quantity of 1 is allowed, but only after the user confirms with OK. Any
            // other dialog result cancels the save.
            if (DataSource_MultPkg.Where(t =>t.sl_bz == 1).ToList().Count() > 0)
            {
                using (Messages msg = new Messages("多包装中存在包装数为1的商品", false, false, "确定", "取消"))
                {
                    if (msg.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
