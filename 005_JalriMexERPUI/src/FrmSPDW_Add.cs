/*
 * Collects one unit name and saves it as a new Tb_Spdw record through _ShopSpDwBLL. Enter in the
 * inner text box, the 确定 button and Ctrl+S all run btnSave_Click, while Esc and 取消 dispose the
 * form. The service call runs on a worker thread behind a MaskPanel, and the form closes only
 * after a successful save.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 40，商品单位-新增单位 窗体
    /// </summary>
    public partial class FrmSPDW_Add : FrmBase
    {
        /// <summary>
        /// Read inside the worker task in btnSave_Click, so it has to be assigned before the first
        /// save.
        /// </summary>
        public ITb_ShopSpDwBLL _ShopSpDwBLL { get; set; }

        public FrmSPDW_Add()
        {
            InitializeComponent();
            Focus();
            txtDw.txtText.Focus();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void FrmSPDW_Add_Load(object sender, EventArgs e)
        {
            // Hooks the inner text box so that Enter (KeyChar 13) saves.
            txtDw.txtText.KeyPress += TxtText_KeyPress;
            txtDw.lblTitle.Visible = false;
            txtDw.txtText.Focus();
        }


        private void TxtText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                btnSave_Click(sender, e);
            }
        }
        /// <summary>
        /// 保存商品单位
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Trimming makes an entry of only spaces count as empty, which stops with a prompt
            // beside the box.
            string dw = txtDw.Value.Trim();
            if (string.IsNullOrEmpty(dw))
            {
                ShowMsg(txtDw, "请输入单位");
                return;
            }

            MaskPanel mask = new MaskPanel(this);

            Tb_Spdw rkdw = new Tb_Spdw();
            rkdw.dw = dw;
            rkdw.id = Guid.NewGuid().ToString();



            // Save_dw runs on a thread-pool thread under the mask; after the await the code is
            // back on the UI thread, where the mask is disposed and the dialogs are shown.
            BaseResult dwResult = await Task<BaseResult>.Run(() =>
            {
                return _ShopSpDwBLL.Save_dw(rkdw);
            });
            mask.Dispose();
            if (dwResult.Success)
            {
                using (Messages msg = new Messages("新增单位成功", true))
                {
                    msg.ShowDialog(this);
                }
                Close();
            }
            else
            {
                string errMsg = "新增商品单位失败!";
                // Only the first service message is shown, and with none the fixed failure text is
                // used; the form stays open.
                if (dwResult.Message.Count > 0)
                {
                    errMsg = dwResult.Message.FirstOrDefault();
                }
                using (Messages msg = new Messages(errMsg, true))
                {
                    msg.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void txtDw_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        public Func<string, string> Callback;
        /// <summary>
        /// 处理键盘事件
        /// ESC、Ctrl+S
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // Returning true marks Ctrl+S as handled.
            if (keyData == (Keys.S | Keys.Control))
            {
                btnSave_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                // Escape is not marked handled: the form is disposed and the key still goes on to
                // the base handler.
                btnCancel_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
