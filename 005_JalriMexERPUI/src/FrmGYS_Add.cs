/*
 * A dialog for adding, editing or viewing one supplier record. On load, InitData fills the shop
 * and supplier-category combo boxes through background calls and then, if model is set, copies its
 * fields into the controls. OperType sets the header text, and "View" locks every input. Save
 * checks the required fields in order, builds a TbGysDto and calls Add or Edit on tb_GysBLL off
 * the UI thread. It then shows the result message, and on success runs Callback and closes. The
 * three BLL properties must be assigned before the form loads, because loading and saving call
 * them directly.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalriMex.PinYin;

namespace JalriMex.ERP.UI
{
    public partial class FrmGYS_Add : FrmBase
    {
        /// <summary>
        /// 刷新方法
        /// </summary>
        public Func<bool> Callback;

        /// <summary>
        /// Expected values are "Add", "Edit" or "View". Any value other than "Add" makes save call
        /// Edit, and only "View" makes the form read-only.
        /// </summary>
        public string OperType { get; set; } = "Add";

        /// <summary>
        /// 供应商实体
        /// </summary>
        public TbGysVo model { get; set; }

        #region 构造

        /// <summary>
        /// 供应商业务层
        /// </summary>
        public ITb_GysBLL tb_GysBLL { get; set; }

        /// <summary>
        /// Used only by GetShopInfo, on a worker thread, to build the shop list.
        /// </summary>
        public ITb_ShopBLL Tb_ShopBLL { get; set; }
        public ITb_User_ShopBLL Tb_User_ShopBLL { get; set; }
        public FrmGYS_Add()
        {
            InitializeComponent();

            #region 助记码 同客户视图
            // Every change to the name text rebuilds the mnemonic from its pinyin initials. This
            // also fires when InitData sets model.mc, but InitData writes model.zjm afterwards, so
            // a stored mnemonic wins.
            this.txt_mc.txtText.TextChanged += (e, v) =>
            {
                this.tbx_zjm.Value = WordsHelper.GetFirstPinyin(this.txt_mc.Value);
            };
            #endregion
        }
        #endregion

        #region 事件
        private void FrmGYS_Add_Load(object sender, EventArgs e)
        {
            InitData();

            // Any OperType not matched here keeps the designer's default header text.
            if (OperType == "Add") { this.headPanel1.Value = "新增供应商"; }
            if (OperType == "Edit") { this.headPanel1.Value = "编辑供应商"; }
            if (OperType == "View")
            {
                this.headPanel1.Value = "查看供应商";
                btnSave.Visible = false;
                btnCancel.Text = "返回";
            }

            this.txt_mc.txtText.Focus();
        }

        /// <summary>
        /// The Enter key (character 13) runs the same save path as the save button.
        /// </summary>
        private void TxtText_KeyPress(object sender, KeyPressEventArgs e)
        {
            //当按下回车键的时候触发保存按钮的点击事件
            if (e.KeyChar == (Char)13)
            {
                this.btnSave_Click(sender, e);
            }
        }

        /// <summary>
        /// Each validation failure shows a message, focuses the offending control and returns, so
        /// only the first missing field is reported.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (OperType == "View") return;

            #region 验证
            //名称
            if (string.IsNullOrEmpty(this.txt_mc.Value))
            {
                using (var message = new Messages("名称,不能为空"))
                {
                    message.ShowDialog(this);
                }
                this.txt_mc.Focus();
                return;
            }
            // Value may be null before the list loads, so it is converted to an empty string
            // first. After InitData runs, the shop box holds "0" (the "全部" entry), which passes
            // this check.
            if (string.IsNullOrEmpty(this.cbx_shop.Value?.ToString() ?? ""))
            {
                using (var message = new Messages("所属门店,不能为空"))
                {
                    message.ShowDialog(this);
                }
                this.cbx_shop.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.cbx_gysfl.Value?.ToString() ?? ""))
            {
                using (var message = new Messages("供应商分类,不能为空"))
                {
                    message.ShowDialog(this);
                }
                this.cbx_gysfl.Focus();
                return;
            }
            //助记码
            if (string.IsNullOrEmpty(this.tbx_zjm.Value))
            {
                using (var message = new Messages("助记码,不能为空"))
                {
                    message.ShowDialog(this);
                }
                this.tbx_zjm.Focus();
                return;
            }
            #endregion

            TbGysDto param = new TbGysDto();
            param.bm = this.textcode.Value?.Trim().ToString() ?? "";
            // The record id comes from the name box's Tag, which InitData fills from model.id. For
            // a new supplier it is empty.
            param.id = this.txt_mc.Tag?.ToString() ?? "";
            param.mc = this.txt_mc.Value?.Trim().ToString() ?? "";
            // These direct ToString calls rely on the non-empty checks above, so the values are
            // not null here.
            param.id_shop = this.cbx_shop.Value.ToString();
            param.id_gysfl = this.cbx_gysfl.Value.ToString();
            param.zjm = this.tbx_zjm.Value?.Trim().ToString() ?? "";
            param.lxr = this.txt_lxr.Value?.Trim().ToString() ?? "";
            param.tel = this.txt_lxdh.Value?.Trim().ToString() ?? "";
            param.companytel = this.txt_gsdh.Value?.Trim().ToString() ?? "";
            param.email = this.txt_email.Value?.Trim().ToString() ?? "";
            param.zipcode = this.txt_zip.Value?.Trim().ToString() ?? "";
            param.address = this.txt_address.Value?.Trim().ToString() ?? "";
            param.bz = this.txt_remark.Value?.Trim().ToString() ?? "";
            // Checked1 maps to 1 and Checked2 to 2. If neither is checked, the state falls back to
            // 1.
            if (this.rbt_status.Checked1) { param.flag_state = 1; }
            else if (this.rbt_status.Checked2) { param.flag_state = 2; }
            else { param.flag_state = 1; }

            // The mask covers the form while the business call runs on a worker thread, and it is
            // disposed once the await returns.
            MaskPanel mask = new MaskPanel(this, 30);
            var result = await System.Threading.Tasks.Task.Run<BaseResult>(() =>
            {
                if (OperType == "Add") { return tb_GysBLL.Add(param); }
                else { return tb_GysBLL.Edit(param); }
            });
            mask.Dispose();

            using (var message = new Messages(result.Message.FirstOrDefault(), true, false))
            {
                message.ShowDialog(this);
            }

            // Callback runs before Close, so the caller can refresh while this form still exists.
            // Its bool result is ignored.
            if (result.Success)
            {
                this.Callback?.Invoke();

                this.Close();
            }
        }

        /// <summary>
        /// Cancel and Esc dispose the form directly instead of calling Close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
        #endregion

        #region 快捷键

        /// <summary>
        /// Esc maps to cancel and Ctrl+S to save. Returning true consumes the key so it goes no
        /// further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.btnCancel_Click(null, null);
                return true;
            }
            if (keyData == (Keys.S | Keys.Control))
            {
                this.btnSave_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 加载数据
        /// <summary>
        /// This method is async void and Load does not await it. Load therefore sets the header and
        /// focus as soon as the first await yields, and the model fields are filled only after both
        /// lists have loaded.
        /// </summary>
        private async void InitData()
        {
            MaskPanel mask = new MaskPanel(this, 30);

            var shopList = await System.Threading.Tasks.Task.Run<List<Tb_Shop>>(() =>
            {
                return this.GetShopInfo();
            });
            if (shopList != null)
            {
                // "全部" with value "0" is always the first entry. A repeated shop name gets two
                // trailing spaces so the dictionary keys stay distinct; for example, two shops
                // named "A" become the keys "A" and "A  ".
                Dictionary<string, object> items1 = new Dictionary<string, object> { { "全部", "0" } };
                foreach (var shop in shopList)
                {
                    if (items1.ContainsKey(shop.mc))
                    {
                        items1.Add(shop.mc + "  ", shop.id);
                    }
                    else
                    {
                        items1.Add(shop.mc, shop.id);
                    }
                }

                cbx_shop.Items = items1;
                cbx_shop.Value = "0";
            }

            var gysflList = await System.Threading.Tasks.Task.Run<List<TbGysflVo>>(() =>
            {
                return this.GetGysFlInfo();
            });
            if (gysflList != null)
            {
                Dictionary<string, object> items = new Dictionary<string, object> { };
                foreach (var level in gysflList)
                {
                    items.Add(level.mc, level.id);
                }

                cbx_gysfl.Items = items;
                // The first category's id becomes the default. An empty list gives a default pair
                // whose Value is null.
                cbx_gysfl.Value = items.FirstOrDefault().Value;
            }
            mask.Dispose();

            // The model values replace the defaults set above. A null id_shop or id_gysfl becomes
            // an empty string.
            if (model != null)
            {
                this.textcode.Value = model.bm;
                this.txt_mc.Value = model.mc;
                this.txt_mc.Tag = model.id?.ToString() ?? "";
                this.cbx_shop.Value = model.id_shop?.ToString() ?? "";
                this.cbx_gysfl.Value = model.id_gysfl?.ToString() ?? "";
                this.tbx_zjm.Value = model.zjm;
                this.txt_lxr.Value = model.lxr;
                this.txt_lxdh.Value = model.tel;
                this.txt_gsdh.Value = model.companytel;
                // A flag_state of 1 selects the first button, and every other value selects the
                // second.
                if (model.flag_state == 1)
                {
                    this.rbt_status.Checked1 = true;
                }
                else
                {
                    this.rbt_status.Checked2 = true;
                }
                this.txt_email.Value = model.email;
                this.txt_zip.Value = model.zipcode;
                this.txt_address.Value = model.address;
                this.txt_remark.Value = model.bz;

                if (OperType == "View")
                {
                    this.textcode.Enabled = false;
                    this.txt_mc.Enabled = false;
                    this.cbx_shop.Enabled = false;
                    this.cbx_gysfl.Enabled = false;
                    this.tbx_zjm.Enabled = false;
                    this.txt_lxr.Enabled = false;
                    this.txt_lxdh.Enabled = false;
                    this.txt_gsdh.Enabled = false;
                    this.rbt_status.Enabled = false;
                    this.txt_email.Enabled = false;
                    this.txt_zip.Enabled = false;
                    this.txt_address.Enabled = false;
                    this.txt_remark.Enabled = false;
                }
            }
        }
        /// <summary>
        /// The method first asks for the current user's shops. Only when that list is empty does it
        /// fall back to the full shop list, adding each shop whose id is not already present, so
        /// repeated ids are skipped. It returns null when the first call fails or its Data is not a
        /// List of Tb_Shop.
        /// </summary>
        public List<Tb_Shop> GetShopInfo()
        {
            BaseResult brs1 = this.Tb_User_ShopBLL.GetListBySql();
            if (brs1.Success)
            {
                var shopList = brs1.Data as List<Tb_Shop> ?? null;
                if (shopList != null)
                {
                    if (shopList.Count <= 0)
                    {
                        BaseResult brs2 = this.Tb_ShopBLL.GetList(null, false);
                        if (brs2.Success)
                        {
                            var list = brs2.Data as List<Tb_Shop> ?? null;
                            if (list != null)
                            {
                                foreach (var item in list)
                                {
                                    //过滤重复数据
                                    var search1 = shopList.Find(t => t.id == item.id);
                                    if (search1 == null)
                                    {
                                        shopList.Add(item);
                                    }
                                }
                            }
                        }
                    }

                    return shopList;
                }
            }
            return null;
        }
        public List<TbGysflVo> GetGysFlInfo()
        {
            // Data holds JSON text that is deserialized into the category list. A failed call or a
            // null Data returns null, and InitData then leaves the category box unfilled.
            BaseResult brs = tb_GysBLL.GetFlList(null);
            if (brs.Success && brs.Data != null)
            {
                return JsonConvert.DeserializeObject<List<TbGysflVo>>(brs.Data.ToString()).ToList();
            }
            return null;
        }
        #endregion
    }
}
