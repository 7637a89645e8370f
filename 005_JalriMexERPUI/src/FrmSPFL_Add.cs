/*
 * Builds one Tb_Spfl category from the parent, name, code and sort fields, then sends it to
 * tb_SpFLBLL.SaveData as a one-item list. The parent is picked through FrmSPFL_Find. The string it
 * returns is written into txtSPFL and later cut at the first '|' to give id_father. Enter moves
 * from the code box to the sort number and from the sort number to saving, Ctrl+S saves, and Esc
 * disposes the form. The save runs on a worker thread behind a MaskPanel, and the form closes only
 * on success.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{

    /// <summary>
    /// 63，商品分类窗体
    /// </summary>
    public partial class FrmSPFL_Add : FrmBase
    {
        public ITb_SpFLBLL tb_SpFLBLL { get; set; }

        public FrmSPFL_Add()
        {
            InitializeComponent();

            // Enter in the sort number box shows the save button's selected style and saves
            // directly.
            numericEx_sortid.txtText.KeyDown += (object o, KeyEventArgs e) =>
            {
                if (e.KeyData == Keys.Return)
                {
                    btnSave.SelectStyle();
                    btnSave_Click(null, null);
                }
            };

            // Enter in the code box sends a Tab, then focuses the sort number and selects its
            // whole text so that typing replaces it.
            txt_flcode.txtText.KeyDown += (object o, KeyEventArgs e) =>
            {
                if (e.KeyData == Keys.Return)
                {
                    SendKeys.SendWait("{Tab}");
                    numericEx_sortid.Focus();
                    numericEx_sortid.txtText.Select(0, numericEx_sortid.txtText.Value.ToString().Length);
                }
            };
        }

        private void FrmSPFL_Add_Load(object sender, EventArgs e)
        {
            numericEx_sortid.Value.Digit(0);

            // Zero decimal places keeps the sort number whole, which matches the int.TryParse in
            // btnSave_Click.
            numericEx_sortid.txtText.DecimalPlaces = 0;

            this.Focus();
            textBoxExRequired2.Focus();
            textBoxExRequired2.txtText.Select(0, textBoxExRequired2.Value.Length);
        }

        /// <summary>
        /// 保存商品分类
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            string spfl = txtSPFL.Value;
            string mc = textBoxExRequired2.Value;
            string bm = txt_flcode.Value;
            // sortId stays 0 when the text does not parse as an int, for example a value shown as
            // 3.5.
            int.TryParse(numericEx_sortid.Value.ToString(), out int sortId);

            if (string.IsNullOrEmpty(spfl))
            {
                spfl = "0";
            }

            if (string.IsNullOrEmpty(mc))
            {
                ShowMsg(textBoxExRequired2, "请输入分类名称");
                return;
            }

            Tb_Spfl tb_Spfl = new Tb_Spfl();

            if (!string.IsNullOrEmpty(spfl))
            {
                // The parent text is cut at the first '|' and trimmed, so a pick like "12 | Shoes"
                // gives id_father "12". Text without '|' is kept whole, and an empty parent has
                // already become "0".
                spfl = spfl.Split('|').Length == 0 ? "0" : spfl.Split('|')[0].Trim();
            }
            else
            {
                spfl = "0";
            }

            tb_Spfl.id_father = spfl;
            tb_Spfl.mc = mc;
            tb_Spfl.bm = bm;
            tb_Spfl.sort_id = sortId;
            // The creation time is local time stored as formatted text.
            tb_Spfl.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            var model = new System.Collections.Generic.List<Tb_Spfl> { tb_Spfl };

            MaskPanel mask = new MaskPanel(this);
            BaseResult result = await Task<BaseResult>.Run(() =>
            {

                return tb_SpFLBLL.SaveData(model);
            });
            mask.Dispose();
            if (result.Success)
            {
                using (Messages msg = new Messages("新增商品类别成功", true))
                {
                    msg.ShowDialog(this);
                }
                Close();
            }
            else
            {
                string errMsg = "新增商品类别失败!";
                if (result.Message.Count > 0)
                {
                    errMsg = result.Message.FirstOrDefault();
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

        private void txtSPFL_ButtonClick(object sender, EventArgs e)
        {
            using (FrmSPFL_Find _FrmSPFL_Find = AutoFac.Resolve<FrmSPFL_Find>())
            {
                // The add label is hidden in the picker, so no new category can be started from
                // inside this dialog.
                _FrmSPFL_Find.LbAdd.Visible = false;
                //查询界面选择后传递到添加界面
                _FrmSPFL_Find.SelectChanged += (string model) =>
                {
                    txtSPFL.Value = model;
                    textBoxExRequired2.txtText.Select();
                    textBoxExRequired2.txtText.Focus();
                };
                _FrmSPFL_Find.ShowDialog(this);
            }
        }

        /// <summary>
        /// 处理键盘事件
        /// ESC、Ctrl+S
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Return:
                case Keys.Up:
                case Keys.Down:
                    // Return, Up and Down each queue a Tab to move between fields; the key is not
                    // marked handled and still reaches the base handler.
                    SendKeys.Send("{TAB}");
                    break;
            }

            if (keyData == (Keys.S | Keys.Control))
            {
                btnSave_Click(null, null);
                return true;
            }
            if (keyData == Keys.Escape)
            {
                Dispose();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
