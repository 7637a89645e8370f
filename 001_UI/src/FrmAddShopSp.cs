/*
 * Collects a new product's barcode, name, category, pricing mode, unit, spec and prices, and saves
 * it through Tb_ShopspBLL in the background. On load it first checks the add-product grant; if the
 * grant is missing, a FrmGrant dialog must return OK or the form closes before any list is filled.
 * The create button can ask the backend for the next code and barcode. It keeps the code in _bm,
 * which save then sends with the entity. A successful save stores the barcode in _add_barcode and
 * returns OK, so callers read it only after ShowDialog gives OK.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 新增商品：录入条码、名称、分类、计价方式、单位、规格和价格，提交后台并写入本地商品；
    /// 保存成功返回 OK，_add_barcode 为新商品条码
    /// </summary>
    public partial class FrmAddShopSp : FormBase
    {
        /// <summary>
        /// 新增商品的条码
        /// </summary>
        public string _add_barcode = string.Empty;

        private Tb_ShopspBLL _shopspBLL = new Tb_ShopspBLL();
        /// <summary>
        /// Category to preselect; Load applies it only when that id is among the loaded categories.
        /// </summary>
        private string _id_spfl;
        /// <summary>
        /// 编码由“自动生成”给出时带上，否则由后台生成
        /// </summary>
        private string _bm = string.Empty;

        /// <param name="id_spfl">默认分类</param>
        /// <param name="barcode">默认条码（收银时扫到未录入的条码）</param>
        public FrmAddShopSp(string id_spfl = "", string barcode = "")
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            // Null arguments become empty strings, so the Load comparison and the focus choice
            // never see null.
            _id_spfl = id_spfl ?? "";
            txt_barcode.Text = barcode ?? "";
            // Localized text is shown and the code "0", "1" or "2" is the value; btnCreate passes
            // it as a string and btnSave parses it to int.
            Dictionary<string, string> czfs = new Dictionary<string, string> { { "普通".Tolang(), "0" }, { "称重".Tolang(), "1" }, { "计件".Tolang(), "2" } };
            cb_czfs.DataSource = new BindingSource(czfs, null);
            cb_czfs.DisplayMember = "Key";
            cb_czfs.ValueMember = "Value";
        }

        private void FrmAddShopSp_Load(object sender, EventArgs e)
        {
            BaseResult br = new GrantBLL().IsGrant(BmFunction.新增商品);
            if (!br.Success)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.新增商品))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        Close();
                        return;
                    }
                }
            }
            // A null list is treated as empty; ToDictionary throws if two categories share an id.
            List<Tb_Spfl> spfls = new Tb_SpflBLL().GetList() ?? new List<Tb_Spfl>();
            cb_spfl.DataSource = new BindingSource(spfls.ToDictionary(a => a.id, a => a.mc), null);
            cb_spfl.DisplayMember = "Value";
            cb_spfl.ValueMember = "Key";
            // An unknown or empty default id leaves the combo on its default selection.
            if (spfls.Any(a => a.id == _id_spfl))
            {
                cb_spfl.SelectedValue = _id_spfl;
            }
            foreach (string dw in new Tb_SpflBLL().Get_dw(0).Where(a => !string.IsNullOrEmpty(a)))
            {
                cb_dw.Items.Add(dw);
            }
            (string.IsNullOrEmpty(txt_barcode.Text) ? txt_barcode : txt_mc).Focus();
        }

        /// <summary>
        /// 由后台生成下一个商品编码和店内条码
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Control values are read here on the UI thread, before the background delegate runs.
            string flag_czfs = cb_czfs.SelectedValue?.ToString() ?? "0";
            string id_spfl = cb_spfl.SelectedValue?.ToString() ?? "";
            this.DoWorkAsync(br =>
            {
                br = _shopspBLL.CreateBarcodeAndBm(flag_czfs, id_spfl);
                return br;
            }, br =>
            {
                if (!br.Success || br.Data == null)
                {
                    using (Messages frm = new Messages(br.Message.FirstOrDefault() ?? "生成条码失败", true)) { frm.ShowDialog(this); }
                    return;
                }
                // Data is JSON text with bm and barcode; a missing field becomes empty. _bm stays
                // set even if the barcode is edited afterwards.
                var codes = Utility.JsonConvert.DeserializeAnonymousType(br.Data.ToString(), new { bm = "", barcode = "" });
                _bm = codes?.bm ?? "";
                txt_barcode.Text = codes?.barcode ?? "";
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string mc = txt_mc.Text.Trim();
            decimal.TryParse(txt_dj_jh.Text, out decimal dj_jh);
            decimal.TryParse(txt_dj_hy.Text, out decimal dj_hy);
            string msg = null;
            // Only the name and retail price are required; purchase and member prices silently
            // become 0 when they cannot be parsed.
            if (string.IsNullOrEmpty(mc))
            {
                msg = "商品名称不能为空";
            }
            else if (!decimal.TryParse(txt_dj_ls.Text, out decimal dj_ls_check) || dj_ls_check < 0)
            {
                msg = "请输入正确的零售价";
            }
            if (msg != null)
            {
                using (Messages frm = new Messages(msg, true)) { frm.ShowDialog(this); }
                return;
            }
            // The text was checked above, so this parse succeeds and yields a value of 0 or more.
            decimal.TryParse(txt_dj_ls.Text, out decimal dj_ls);
            int.TryParse(cb_czfs.SelectedValue?.ToString(), out int flag_czfs);
            Tb_Shopsp entity = new Tb_Shopsp()
            {
                barcode = txt_barcode.Text.Trim(),
                bm = _bm,
                mc = mc,
                id_spfl = cb_spfl.SelectedValue?.ToString() ?? "",
                flag_czfs = flag_czfs,
                dw = cb_dw.Text.Trim(),
                gg = txt_gg.Text.Trim(),
                dj_jh = dj_jh,
                dj_ls = dj_ls,
                dj_hy = dj_hy == 0 ? dj_ls : dj_hy,
                cd = "",
                id_gys = "",
                // 期初数量（后台从 bz 读取）
                bz = "0"
            };
            this.DoWorkAsync(br =>
            {
                // Only the entity carries data; the unit-conversion and code lists are empty and
                // the remaining arguments are zero or null.
                br = _shopspBLL.AddShopsp(entity, new List<tb_shopsp_dbz>(), new List<tb_shopsp_ypdm>(), 0, "", null, null, 0);
                return br;
            }, br =>
            {
                if (!br.Success)
                {
                    using (Messages frm = new Messages(br.Message.FirstOrDefault() ?? "新增商品失败", true)) { frm.ShowDialog(this); }
                    return;
                }
                Log.Info("新增商品 " + entity.barcode + " " + entity.mc);
                // Set before DialogResult, so the caller can read it once ShowDialog returns OK;
                // it can be empty if no barcode was entered.
                _add_barcode = entity.barcode;
                DialogResult = DialogResult.OK;
                Close();
            });
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes without a result, so a modal caller gets Cancel and _add_barcode stays
            // empty.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
