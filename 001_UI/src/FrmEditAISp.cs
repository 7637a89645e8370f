/*
 * Lets the user edit one product's retail and member price, but only after a price-adjustment
 * permission check when the form loads. The new prices are uploaded through
 * Tb_ShopspBLL.UpdateShopSpPrice on a background call. The passed-in Tb_Shopsp is the shared
 * state. The constructor reads it into the fields, and confirm checks the fields against its cost
 * price. Only a successful upload writes the new prices back into it, after which
 * TransfEvent(true) fires and the form closes with OK. Enter and Escape confirm or close from any
 * control.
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
    /// 编辑商品区的商品：修改零售价和会员价（经 Tb_ShopspBLL.UpdateShopSpPrice 上传后台并更新本地商品），
    /// 保存成功后更新传入的商品并通过 TransfEvent 通知刷新商品区
    /// </summary>
    public partial class FrmEditAISp : FormBase
    {
        /// <summary>
        /// Raised with true only after a successful upload; a failed upload or a cancel never
        /// raises it.
        /// </summary>
        public delegate void TransfDelegate(bool? result);
        public event TransfDelegate TransfEvent;

        private Tb_Shopsp _model;

        public FrmEditAISp(Tb_Shopsp model)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _model = model;
            lblMc.Text = model?.mc;
            lblBarcode.Text = LangUtil.GetLanguageText("条码") + ": " + (string.IsNullOrEmpty(model?.barcode) ? model?.bm : model?.barcode);
            // A null model shows 0 in both fields, and Load closes the form before any edit can
            // happen.
            txtDjLs.Text = (model?.dj_ls ?? 0).Digit(_dj_digit).ToString();
            txtDjHy.Text = (model?.dj_hy ?? 0).Digit(_dj_digit).ToString();
            txtDjLs.KeyPress += TextBoxKeyPress;
            txtDjHy.KeyPress += TextBoxKeyPress;
        }

        private void FrmEditAISp_Load(object sender, EventArgs e)
        {
            if (_model == null)
            {
                Close();
                return;
            }
            // 修改商品售价需要商品调价权限
            BmFunction authority = BmFunction.商品调价;
            BaseResult br = new GrantBLL().IsGrant(authority);
            // ViceAdminLogin means a supervisor can grant the right through FrmGrant, and
            // cancelling that dialog closes the form. Any other refusal shows its first message
            // and closes.
            if (!br.Success && br.Level == ErrorLevel.ViceAdminLogin)
            {
                using (var f = new FrmGrant(authority))
                {
                    if (f.ShowDialog(this) != DialogResult.OK)
                    {
                        Close();
                    }
                }
            }
            else if (!br.Success)
            {
                using (var f = new Messages(br.Message.FirstOrDefault(), false))
                {
                    f.ShowDialog();
                }
                Close();
            }
        }

        private void FrmEditAISp_Shown(object sender, EventArgs e)
        {
            txtDjLs.Focus();
            txtDjLs.SelectAll();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Enter goes straight to confirm with a null sender and null args, whichever
                // control has focus.
                btnConfirm_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (!decimal.TryParse(txtDjLs.Text.Trim(), out decimal dj_ls) || dj_ls < 0)
            {
                using (var m = new Messages("请输入正确的零售价", true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            // An empty or unparsable member price leaves dj_hy at 0, which passes the negative
            // check below.
            decimal.TryParse(txtDjHy.Text.Trim(), out decimal dj_hy);
            if (dj_hy < 0)
            {
                using (var m = new Messages("请输入正确的会员价", true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            // Before the cost check and the upload, both prices go through the same
            // Digit(_dj_digit) step that was used to fill the fields.
            dj_ls = dj_ls.Digit(_dj_digit);
            dj_hy = dj_hy.Digit(_dj_digit);
            // 与改价调价一致：参数 sp_ls_min_jh 为1时零售价不能小于进货价
            if (dj_ls < _model.dj_jh && new Ts_ParmBLL().Get("sp_ls_min_jh") == "1")
            {
                using (var m = new Messages("零售价小于进货价,不允许调价", true, false, null, null, 5, true))
                {
                    m.ShowDialog(this);
                }
                return;
            }
            var tjs = new List<tb_shopsp_tj>() { new tb_shopsp_tj() { id_shopsp = _model.id, dj_ls = dj_ls, dj_hy = dj_hy } };
            string log = string.Format("编码:{0} 名称:{1} 新单价:{2} 新会员:{3}", _model.bm, _model.mc, dj_ls, dj_hy);
            // Stays disabled until the background result arrives. DoWorkAsync hands the first
            // delegate's BaseResult to the second, and the second re-enables the button.
            btnConfirm.Enabled = false;
            this.DoWorkAsync(br =>
            {
                br = new Tb_ShopspBLL().UpdateShopSpPrice(tjs);
                return br;
            }, br =>
            {
                btnConfirm.Enabled = true;
                if (br.Success)
                {
                    Log.Info("商品区编辑商品 " + log);
                    // The caller's model changes only here, after the upload succeeds. A failure
                    // leaves it untouched and keeps the form open for another try.
                    _model.dj_ls = dj_ls;
                    _model.dj_hy = dj_hy;
                    using (var m = new Messages("价格修改成功", false))
                    {
                        m.ShowDialog();
                    }
                    TransfEvent?.Invoke(true);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    Log.Info("商品区编辑商品 价格修改失败 " + br.Message?.FirstOrDefault());
                    using (var m = new Messages("价格修改失败\r\n" + br.Message?.FirstOrDefault(), true, false, null, null, 5, true))
                    {
                        m.ShowDialog();
                    }
                }
            });
        }
    }
}
