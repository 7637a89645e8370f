/*
 * Fills the item form according to operType and builds the lookup tables its pickers use. "修改"
 * loads the record named by itemId, shows its prices, stock and flags, and locks fields for
 * package items or under price control. "复制" loads the same record as a new item in status "1".
 * "新增" only presets the barcode and category. All three end with GetMultBarCode and
 * GetDBZShopSpInfo, unless an early return skips them. Fetches run through Task.Run, and the
 * results are written to controls after each await; id_spfl, id_gys and id_pp keep the raw ids
 * behind the name boxes.
 */
using System;
using System.Linq;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System.Windows.Forms;
using System.Data;
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;
using JalriMex.ERP.IBLL;
using JalriMex.PinYin;

namespace JalriMex.ERP.UI
{
    public partial class FrmItemAdd : FrmBase
    {

        #region "FrmEditStatu 窗体状态"
        //窗体状态
        public async void FrmEditStatu()
        {
            // The tax rate boxes are shown only when is_show_tax_rate is exactly "1". Any other
            // value hides them, in every mode.
            var IsShowTaxRate = IpubSyncServBLL.GetParmValue("is_show_tax_rate");
            this.txtJXS.Visible = this.txtXXS.Visible = IsShowTaxRate == "1";
            //修改状态
            if (operType == "修改")
            {
                labelstatus.Visible = true;
                ckSaveAndCopy.Visible = false;
                ckSaveAndAddNew.Visible = false;
                txtStatus_cbx.Enabled = true;
                // Price control applies only in edit mode. With pricectl "1" every price box and
                // the margin box are disabled, and the multi-package grid is given the names of
                // the ten matching price columns. New and copy modes leave the prices editable.
                if (pricectl == "1")
                {
                    this.txt_dj_jh.Enabled = false;
                    this.txt_dj_ls.Enabled = false;
                    this.txtMLL.Enabled = false;
                    this.txt_dj_hy.Enabled = false;
                    this.txt_dj_hy2.Enabled = false;
                    this.txt_dj_hy3.Enabled = false;
                    this.txt_dj_pf.Enabled = false;
                    this.txt_dj_pf2.Enabled = false;
                    this.txt_dj_pf3.Enabled = false;
                    this.txt_dj_pf4.Enabled = false;
                    this.txt_dj_ps.Enabled = false;

                    this.DgvMultPkg.ColNameEnabledList = new string[] { "dj_jh", "dj_ls", "dj_hy", "dj_hy2", "dj_hy3", "dj_ps", "dj_pf", "dj_pf2", "dj_pf3", "dj_pf4" };

                }
            }
            else
            {
                this.labelstatus.Visible = false;
                ckSaveAndCopy.Visible = true;
                ckSaveAndAddNew.Visible = true;
                txtStatus_cbx.Enabled = false; // 禁用状态选择
            }
            #region "更新数据"
            // Needs both a non-empty itemId and edit mode; an edit without an id leaves the form
            // blank.
            if (!string.IsNullOrEmpty(itemId) && operType == "修改")
            {
                Hashtable ht = new Hashtable { { "id", itemId } };

                // The mask covers the form while GetList runs off the UI thread, and it is
                // disposed once the await returns.
                var mask_ = new MaskPanel(this, 30, true);
                var result_ = await Task.Run(() => Tb_ShopspBLL.GetList(ht));
                mask_.Dispose();
                var list = result_.Data as List<Tb_Shopsp>;
                // Returns when Data is not a List<Tb_Shopsp>, which also skips GetMultBarCode and
                // GetDBZShopSpInfo at the end. Only the first record of the list is used.
                if (list == null) return;
                var _s = list.FirstOrDefault();

                txtStatus_cbx.SelectedValue = _s.flag_state.ToString();
                txtName.Value = _s.mc;

                // The name lookups can return null, which shows an empty name. id_spfl, id_gys and
                // id_pp still keep the record's ids in that case.
                var spfl_model = IpubSyncServBLL.GetMcById<Tb_Spfl>(_s.id_spfl);
                txtSPFL.Value = spfl_model == null ? "" : spfl_model.mc;
                id_spfl = _s.id_spfl;


                var gys_model = IpubSyncServBLL.GetMcById<Tb_Gys>(_s.id_gys);
                txtGYS.Value = gys_model == null ? "" : gys_model.mc;
                id_gys = _s.id_gys;

                txtDw.Value = _s.dw;
                txt_gg.Value = _s.gg;
                txt_cd.Value = _s.cd;
                txt_bz.Value = _s.bz;
                txt_zjm.Value = _s.zjm;
                txt_flag_czfs_cbx.SelectedValue = _s.flag_czfs.ToString();
                txtSPLX_cbx.SelectedValue = _s.flag_type.ToString();
                var pp_model = IpubSyncServBLL.GetMcById<Tb_PP>(_s.id_pp);
                txtPP.Value = pp_model == null ? "" : pp_model.mc;
                id_pp = _s.id_pp;

                // A null production date is shown as DateTime.MinValue.
                txt_scrq.Value = _s.scrq == null ? DateTime.MinValue : _s.scrq.Value;
                txtYXQ.Value = _s.yxq.ToString();
                // Quantities are rounded with Global.sl_digit, amounts and tax rates with
                // Global.je_digit, and unit prices with Global.dj_digit.
                txtWeight.Value = _s.zl.Digit(Global.sl_digit).ToString();
                this.txtJXS.Value = _s.tax_rate_in.Digit(Global.je_digit).ToString();
                this.txtXXS.Value = _s.tax_rate_out.Digit(Global.je_digit).ToString();
                txt_lykd.Value = _s.lykd.ToString();
                txt_lykd_cx.Value = _s.lykd_cx.ToString();
                txt_dj_jh.Value = _s.dj_jh.Digit(Global.dj_digit);
                txt_dj_ls.Value = _s.dj_ls.Digit(Global.dj_digit);
                txt_dj_hy.Value = _s.dj_hy.Digit(Global.dj_digit);
                txt_dj_hy2.Value = _s.dj_hy2.Digit(Global.dj_digit).Value;
                txt_dj_hy3.Value = _s.dj_hy3.Digit(Global.dj_digit).Value;
                txt_dj_pf.Value = _s.dj_pf.Digit(Global.dj_digit);
                txt_dj_pf2.Value = _s.dj_pf2.Digit(Global.dj_digit).Value;
                txt_dj_pf3.Value = _s.dj_pf3.Digit(Global.dj_digit).Value;
                txt_dj_pf4.Value = _s.dj_pf4.Digit(Global.dj_digit).Value;
                txt_dj_ps.Value = _s.dj_ps.Digit(Global.dj_digit);


                // Gross margin is (retail − purchase) / retail × 100, with two decimals. For
                // example, dj_ls 10 and dj_jh 7.5 give 2.5 / 10 × 100 = 25, shown as "25.00%". A
                // retail price of zero shows "0.00%" so there is no division by zero.
                string mll = (_s.dj_ls == 0) ? "0.00%" : (((_s.dj_ls - _s.dj_jh) / _s.dj_ls) * 100).ToString("f2") + "%";

                txtMLL.Value = mll;

                // The picture loads only when a path is set and it is not the default image path.
                // Tag keeps the path, so the form still knows which image is shown.
                if (!string.IsNullOrEmpty(_s.pic_path) && _s.pic_path != "/static/images/default.jpg")
                {
                    ImageUtil.GetHttpImage(_s.pic_path);
                    picImage.BackgroundImage = ImageUtil.GetHttpImage(_s.pic_path);
                    picImage.Tag = _s.pic_path;
                }
                // The opening stock values come from the item record first. The next lookup can
                // overwrite them.
                this.txt_sl_kc_min.Value = _s.sl_kc_min.Digit(Global.sl_digit);
                this.txt_sl_kc_max.Value = _s.sl_kc_max.Digit(Global.sl_digit);
                this.txt_sl_qc.Value = _s.sl_qc.Digit(Global.sl_digit);
                this.txt_cb_qc.Value = _s.cb_qc.Digit(Global.je_digit);
                this.txt_je_qc.Value = _s.je_qc.Digit(Global.je_digit);

                // Opening stock is looked up by the stock item id and the item id. If any row
                // comes back, the first row replaces all three opening values; an empty or
                // non-list result keeps the record's values.
                var qcdata_ = await Task.Run(() => Tb_ShopspBLL.GetShopspQcList(new Hashtable { { "id_kcsp", _s.id_kcsp }, { "id_shopsp", _s.id_sp } }));
                var qclist = qcdata_.Data as List<Td_Sp_qc>;
                if (qclist != null && qclist.Count > 0)
                {
                    var qcitem = qclist.FirstOrDefault();
                    if (qcitem != null)
                    {
                        this.txt_sl_qc.Value = qcitem.sl_qc.Digit(Global.sl_digit).Value;
                        this.txt_cb_qc.Value = qcitem.dj_cb.Digit(Global.sl_digit).Value;
                        this.txt_je_qc.Value = qcitem.je_qc.Digit(Global.je_digit).Value;
                    }
                }

                this.txt_bhzq.Value = _s.bhzq;
                this.txt_sl_bh_minsale.Value = _s.sl_bh_minsale;
                //不打折
                if (_s.flag_nozk == 1)
                {
                    // Each check box is ticked only when its flag equals 1; any other value clears
                    // it.
                    this.ck_flag_nozk.Checked = true;
                }
                else
                {
                    this.ck_flag_nozk.Checked = false;
                }
                //不积分
                if (_s.flag_nojf == 1)
                {
                    this.ck_flag_nojf.Checked = true;
                }
                else
                {
                    this.ck_flag_nojf.Checked = false;
                }
                //日清
                if ((_s.flag_dayclear == null ? false : _s.flag_dayclear.Value == 1))
                {
                    // A null flag_dayclear goes to the else branch and clears the box.
                    this.ck_flag_dayclear.Checked = true;
                }
                else
                {
                    this.ck_flag_dayclear.Checked = false;
                }
                //补货
                if (_s.flag_bh == 1)
                {
                    this.ck_flag_bh.Checked = true;
                }
                else
                {
                    this.ck_flag_bh.Checked = false;
                }
                //不允许输入条码
                if (byte.Parse(txt_flag_czfs_cbx.SelectedValue.ToString()) != 0)
                {
                    // This reads back the pricing mode set from flag_czfs above. Any code other
                    // than 0 disables the multiple-barcode link, and 0 enables it. A value that
                    // cannot parse as a byte throws here.
                    this.LbMultiBarcode.Enabled = false;
                   
                }
                else
                {
                    this.LbMultiBarcode.Enabled = true;
                   
                }

                #region "子商品"
                // An item whose stock item id differs from its own id is treated as a package item
                // ("多包装") that hangs off the item with id_kcsp. Its category, brand, origin,
                // supplier, stock limits, replenishment settings and package link are locked. The
                // labels show the main item's barcode, the creating shop and the creation date.
                if (_s.id_kcsp != _s.id_sp)
                {
                    txtSPLX_cbx.Enabled = false;
                    labelEx6.Enabled = false;
                    lbl_txtSPLX.Enabled = false;
                    txtSPFL.Enabled = false;
                    txtPP.Enabled = false;
                    txt_cd.Enabled = false;
                    txtGYS.Enabled = false;
                    txt_sl_kc_min.Enabled = false;
                    txt_sl_kc_max.Enabled = false;
                    this.ck_flag_bh.Enabled = false;
                    txt_bhzq.Enabled = false;
                    txt_sl_bh_minsale.Enabled = false;
                    this.LbMultiPackage.Enabled = false;//禁用修改多个包装
                    labelstatus.Text = "多包装";
                    var shopspmodel_z = IpubSyncServBLL.GetMcById<Tb_Shopsp>(_s.id_kcsp);
                    string zbarcode_ = shopspmodel_z == null ? "" : shopspmodel_z.barcode;


                    lbl_1.Text = "主商品条码: " + zbarcode_;

                    var secshop_ = IpubSyncServBLL.GetMcById<Tb_Shop>(_s.id_shop_create);
                    string mdname_ = secshop_ == null ? "" : secshop_.mc;
                    lbl_2.Text = "创建门店: " + mdname_;

                    // Keeps the first ten characters of rq_create, the date part of a timestamp
                    // such as yyyy-MM-dd HH:mm:ss. A string shorter than ten characters throws
                    // ArgumentOutOfRangeException.
                    lbl_3.Text = "创建日期: " + _s.rq_create.Substring(0, 10);
                }
                else
                {
                    // A main item re-enables everything the package branch locks. This matters
                    // because the same controls may have been disabled earlier.
                    txtSPLX_cbx.Enabled = true;
                    labelEx6.Enabled = true;
                    lbl_txtSPLX.Enabled = true;
                    txtSPFL.Enabled = true;
                    txtPP.Enabled = true;
                    txt_cd.Enabled = true;
                    txtGYS.Enabled = true;
                    txt_sl_kc_min.Enabled = true;
                    txt_sl_kc_max.Enabled = true;
                    this.ck_flag_bh.Enabled = true;
                    txt_bhzq.Enabled = true;
                    txt_sl_bh_minsale.Enabled = true;
                    this.LbMultiPackage.Enabled = true;//启用修改多包装
                    labelstatus.Text = "主商品";
                    var objshop = IpubSyncServBLL.GetMcById<Tb_Shop>(_s.id_shop_create);
                    string mdname = objshop == null ? "" : objshop.mc;
                    lbl_1.Text = "创建门店: " + mdname;
                    lbl_2.Text = "创建日期: " + _s.rq_create.Substring(0, 10);
                }
                #endregion
                // Barcode and code are copied only in edit mode.
                txtBarcode.Value = _s.barcode;
                txtBM.Value = _s.bm;

            }
            #endregion

            #region "复制新增"
            // Copy mode loads the same way but sets less than edit mode. It skips the price lock,
            // the image, the opening stock lookup, the package locking and the barcode. The code
            // bm is still copied.
            if (!string.IsNullOrEmpty(itemId) && operType == "复制")
            {
                Hashtable ht = new Hashtable();
                ht.Add("id", itemId);

                var mask_ = new MaskPanel(this, 30, true);
                var result_ = await Task.Run(() => Tb_ShopspBLL.GetList(ht));
                mask_.Dispose();

                var list = result_.Data as List<Tb_Shopsp>;
                if (list == null) return;
                var single = list.FirstOrDefault();
                txtStatus_cbx.SelectedValue = "1"; // 复制新增默认为在售
                txtName.Value = single.mc;

                var spfl_model = IpubSyncServBLL.GetMcById<Tb_Spfl>(single.id_spfl);
                txtSPFL.Value = spfl_model == null ? "" : spfl_model.mc;
                // The raw ids are kept even when the name lookup fails, as in edit mode.
                id_spfl = single.id_spfl;

                var gys_model = IpubSyncServBLL.GetMcById<Tb_Gys>(single.id_gys);
                txtGYS.Value = gys_model == null ? "" : gys_model.mc;
                id_gys = single.id_gys;

                txtDw.Value = single.dw;
                txt_gg.Value = single.gg;
                txt_cd.Value = single.cd;
                txt_bz.Value = single.bz;
                var pp_model = IpubSyncServBLL.GetMcById<Tb_PP>(single.id_pp);
                txtPP.Value = pp_model == null ? "" : pp_model.mc;
                id_pp = single.id_pp;
                txt_scrq.Value = single.scrq == null ? DateTime.MinValue : single.scrq.Value;
                txtYXQ.Value = single.yxq.ToString();
                txtWeight.Value = single.zl.Digit(Global.sl_digit).ToString();
                this.txtJXS.Value = single.tax_rate_in.Digit(Global.je_digit).ToString();
                this.txtXXS.Value = single.tax_rate_out.Digit(Global.je_digit).ToString();
                txt_zjm.Value = single.zjm;
                txt_flag_czfs_cbx.SelectedValue = single.flag_czfs.ToString();
                txtSPLX_cbx.SelectedValue = single.flag_type.ToString();
                txt_dj_jh.Value = single.dj_jh.Digit(Global.dj_digit);
                txt_dj_ls.Value = single.dj_ls.Digit(Global.dj_digit);
                txt_dj_hy.Value = single.dj_hy.Digit(Global.dj_digit);
                txt_dj_hy2.Value = single.dj_hy2.Digit(Global.dj_digit).Value;
                txt_dj_hy3.Value = single.dj_hy3.Digit(Global.dj_digit).Value;
                txt_dj_pf.Value = single.dj_pf.Digit(Global.dj_digit);
                txt_dj_pf2.Value = single.dj_pf2.Digit(Global.dj_digit).Value;
                txt_dj_pf3.Value = single.dj_pf3.Digit(Global.dj_digit).Value;
                txt_dj_pf4.Value = single.dj_pf4.Digit(Global.dj_digit).Value;
                txt_dj_ps.Value = single.dj_ps.Digit(Global.dj_digit);

                txt_sl_kc_min.Value = single.sl_kc_min.Digit(Global.sl_digit);
                txt_sl_kc_max.Value = single.sl_kc_max.Digit(Global.sl_digit);
                txt_sl_qc.Value = single.sl_qc.Digit(Global.sl_digit);
                // Unlike edit mode, unit cost is rounded here with the price digits.
                txt_cb_qc.Value = single.cb_qc.Digit(Global.dj_digit);
                this.txt_je_qc.Value = single.je_qc.Digit(Global.je_digit);

                txt_bhzq.Value = single.bhzq;
                txt_sl_bh_minsale.Value = single.sl_bh_minsale;

                //生成条码
                if (!string.IsNullOrEmpty(IpubSyncServBLL.GetParmValue("sp_noautobarcode")) && IpubSyncServBLL.GetParmValue("sp_noautobarcode") == "0" )
                {
                    // A barcode is generated only when sp_noautobarcode is exactly "0"; null,
                    // empty or any other value skips it. The click handler is called directly with
                    // null sender and args.
                    btnCreateBarcode_Click(null, null);
                }
                this.txtBM.Value = single.bm;
                if (single.flag_nozk == 1)
                {
                    this.ck_flag_nozk.Checked = true;
                }
                else
                {
                    this.ck_flag_nozk.Checked = false;
                }
                //不积分
                if (single.flag_nojf == 1)
                {
                    this.ck_flag_nojf.Checked = true;
                }
                else
                {
                    this.ck_flag_nojf.Checked = false;
                }
                //日清
                if ((single.flag_dayclear == null ? false : single.flag_dayclear.Value == 1))
                {
                    this.ck_flag_dayclear.Checked = true;
                }
                else
                {
                    this.ck_flag_dayclear.Checked = false;
                }
                //补货
                if (single.flag_bh == 1)
                {
                    this.ck_flag_bh.Checked = true;
                }
                else
                {
                    this.ck_flag_bh.Checked = false;
                }

            }
            #endregion

            #region "新增"
            // New mode loads no record, so every field except the barcode and category starts
            // blank.
            if (operType == "新增")
            {
                //生成条码
                if (!string.IsNullOrEmpty(IpubSyncServBLL.GetParmValue("sp_noautobarcode")) && IpubSyncServBLL.GetParmValue("sp_noautobarcode") == "0")
                {
                    btnCreateBarcode_Click(null, null);
                }
                // When clsInfo carries a category id, that category is preset, the other dropdowns
                // are closed, and focus moves to the barcode box.
                if (!string.IsNullOrEmpty(clsInfo.Id))
                {
                    this.CloseOtherDropDown();
                    txtSPFL.Value = clsInfo.Text;
                    id_spfl = clsInfo.Id;
                    this.txtBarcode.Focus();
                }
            }

            // Runs after every mode, including when itemId is empty.
            GetMultBarCode();
            GetDBZShopSpInfo();

            #endregion
        }
        #endregion

        #region "GetData_Dw 获取单位枚举数据"
        //获取单位枚举数据
        public async Task<DataTable> GetData_Dw()
        {
            // Units table with columns id, 单位 and zjm. zjm holds the first-letter pinyin of each
            // unit name, for lookup by initials. A failed call, non-list data or an empty list all
            // return this table with columns but no rows.
            var sts = new DataTable();
            sts.Columns.Add("id");
            sts.Columns.Add("单位");
            sts.Columns.Add("zjm");
            var result = await Task.Run(() => Tb_ShopspBLL.Get_dw());
            if (result.Success)
            {
                var list = result.Data as List<Model.tb_dw>;
                if (list != null)
                {
                    if (list.Count <= 0)
                        return sts;

                    list.ForEach(t =>
                    {
                        sts.LoadDataRow(new[] { t.id, t.dw, WordsHelper.GetFirstPinyin(t.dw) }, true);
                    });
                }
            }
            return sts;
        }

        /// <summary>
        /// Unlike GetData_Dw, this returns null, not an empty result, on failure or non-list data.
        /// An empty list is returned as it is.
        /// </summary>
        public async Task<List<Model.tb_dw>> GetData_Dw_List()
        {
            var result = await Task.Run(() => Tb_ShopspBLL.Get_dw());
            if (result.Success)
            {
                var list = result.Data as List<Model.tb_dw>;
                if (list != null)
                {
                    return list;
                }
            }
            return null;
        }

        #endregion
        #region "GetData_Spfl 获取商品分类数据"
        //获取商品分类
        public async void GetData_Spfl(TreeView treeView)
        {
            // On failure, non-list data or an empty list the tree view is left untouched, with no
            // "全部" root added.
            var result = await Task.Run(() => Tb_ShopspBLL.Get_Spfl());
            if (result.Success)
            {
                var list = result.Data as List<Model.Tb_Spfl>;
                if (list != null)
                {
                    if (list.Count <= 0)
                        return;

                    Buildspfl(list, treeView);
                }
            }
        }
        #endregion
        /// <summary>
        /// Adds an "all" root named "0" and hangs top-level categories, those whose id_father is "0",
        /// beneath it.
        /// </summary>
        private void Buildspfl(List<Tb_Spfl> list, TreeView treeView)
        {
            TreeNode firstNode = new TreeNode() { Name = "0", Text = "全部" };
            treeView.Nodes.Add(firstNode);
            Bind(firstNode, list, "0");
            // Everything is expanded, and the view then scrolls back to the root node.
            treeView.ExpandAll();
            treeView.Nodes[0].EnsureVisible();
        }
        /// <summary>
        /// Recursive by id_father; a category whose parent chain loops back on itself recurses without
        /// end, and one whose parent is missing is never shown.
        /// </summary>
        private void Bind(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {
            // FindAll scans the whole list once per node, so the work grows with the square of the
            // number of categories.
            var spflList = list.FindAll(t => t.id_father == nodeId);
            foreach (Model.Tb_Spfl item in spflList)
            {
                // The node Name holds the category id as text, and the tree is searched by that
                // key.
                TreeNode newNode = new TreeNode() { Name = item.id.ToString(), Text = item.mc };
                parNode.Nodes.Add(newNode);
                Bind(newNode, list, item.id);
            }
        }

        #region "GetData_Gys 获取供应商数据"
        //获取供应商数据
        public async Task<DataTable> GetData_Gys()
        {
            // Supplier table with eight columns. Each row's array follows the column order, and
            // the numeric id is stored as text in "Id".
            var sts = new DataTable();
            sts.Columns.Add("Id");
            sts.Columns.Add("编码");
            sts.Columns.Add("名称");
            sts.Columns.Add("zjm");
            sts.Columns.Add("联系人");
            sts.Columns.Add("联系电话");
            sts.Columns.Add("公司电话");
            sts.Columns.Add("地址");
            var result = await Task.Run(() => Tb_ShopspBLL.Get_Gys());
            if (result.Success)
            {
                var gys = result.Data as List<Model.Tb_Gys>;
                if (gys != null)
                {
                    if (gys.Count <= 0)
                        return sts;

                    gys.ForEach(t =>
                    {
                        // Null fields in a supplier become empty cells in the row.
                        sts.LoadDataRow(new[] { t.id.ToString(), t.bm, t.mc, t.zjm, t.lxr, t.tel, t.companytel, t.address }, true);
                    });
                }
            }
            return sts;
        }
        #endregion

        #region "GetData_flag_czfs 获取商品计价方式枚举数据"
        /// <summary>
        /// Pricing-mode options from Data_JLFS: the key becomes the display text mc, and the value
        /// is stored as text in code. This is the same text form FrmEditStatu uses when it sets
        /// SelectedValue from flag_czfs.ToString().
        /// </summary>
        public DataTable GetData_flag_czfs()
        {
            var mm = new DataTable();
            mm.Columns.Add("mc");
            mm.Columns.Add("code");
            foreach (var item in Data_JLFS)
            {
                mm.LoadDataRow(new[] { item.Key, item.Value.ToString() }, true);
            }
            
            return mm;
        }
        #endregion

        #region "GetData_flag_SPLX 商品类型枚举数据"
        /// <summary>
        /// Item-type options from Data_SPType, with the same mc/code layout. Codes match the
        /// flag_type.ToString() values set in FrmEditStatu.
        /// </summary>
        public DataTable GetData_flag_SPLX()
        {
            var mm = new DataTable();
            mm.Columns.Add("mc");
            mm.Columns.Add("code");
            foreach (var item in Data_SPType)
            {
                mm.LoadDataRow(new[] { item.Key, item.Value.ToString() }, true);
            }

            return mm;
        }
        #endregion

        #region "GetData_flag_Status 商品状态枚举数据"
        /// <summary>
        /// Status options from Data_SPStatus. Copy mode selects the option whose code is "1".
        /// </summary>
        public DataTable GetData_flag_Status()
        {
            var mm = new DataTable();
            mm.Columns.Add("mc");
            mm.Columns.Add("code");
            foreach (var item in Data_SPStatus)
            {
                mm.LoadDataRow(new[] { item.Key, item.Value.ToString() }, true);
            }

            return mm;
        }
        #endregion

        #region "GetData_PP 商品品牌枚举数据"
        /// <summary>
        /// Brand table with columns id, 品牌 and zjm, built like the units table. zjm is the
        /// first-letter pinyin of the brand name, and failure or no data returns an empty table.
        /// </summary>
        public async Task<DataTable> GetData_PP()
        {
            var sts = new DataTable();
            sts.Columns.Add("id");
            sts.Columns.Add("品牌");
            sts.Columns.Add("zjm");
            var result = await Task.Run(() => Tb_ShopspBLL.Get_PP());
            if (result.Success)
            {
                var list = result.Data as List<Model.Tb_PP>;
                if (list != null)
                {
                    if (list.Count <= 0)
                        return sts;

                    list.ForEach(t =>
                    {
                        sts.LoadDataRow(new[] { t.id, t.mc, WordsHelper.GetFirstPinyin(t.mc) }, true);
                    });
                }
            }
            return sts;
        }
        #endregion
    }
}
