/*
 * Shows one product line's name, barcode and unit price, lets the user pick auto or manual
 * printing and merged or split labels, and sends a single print record to the shared label form.
 * The constructor fills the labels from the Line and keeps its quantity in sp_sl_old. Load
 * restores both choices from UI ini keys by calling the same click handlers that the buttons and
 * F1–F4 use, so every choice is written back to the ini at once. btnConfirm_Click reads the two
 * flags those handlers set, gets the label count from need_print_count, and serializes the record
 * to JSON for printing.
 */
using Model;
using BLL;
using Utility;
using UI.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
    public partial class FrmAutoPrintLabel_JJ : FormBase
    {
        // 事件委托
        public delegate void TransfDelegate(Line line);

        // 返回的事件
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Reads and writes the UI ini keys that keep the two print choices between openings of the
        /// form.
        /// </summary>
        Ts_LocalBLL _localBLL = new Ts_LocalBLL();
        Line _line;
        //总标签数
        int count;
        /// <summary>
        /// Quantity of the line. In merge mode it becomes the printed sl; in split mode it is
        /// rounded to give the label count.
        /// </summary>
        decimal sp_sl_old = 1;
        Utility.FrmKeyboardNew frmKeyboard;
        Form frm1 = MainController.FrmLabelPrint_dtk;

        /// <summary>
        /// Its Print method receives the JSON list built in btnConfirm_Click.
        /// </summary>
        JalriMex.UI.FrmInit frm = MainController.FrmLabelBLL;
        /// <summary>
        /// Lets keyboard_Click replace an already open keyboard once; after that, a click on an
        /// open keyboard only closes it.
        /// </summary>
        bool first = true;

        /// <summary>
        /// These match the designer's initial checked boxes, auto and merge; Load then replaces
        /// them with the ini values.
        /// </summary>
        bool _cb_wz_print = true;
        bool _cb_print_hb = true;
        /// <summary>
        /// 初始化窗体，参数是商品行信息
        /// </summary>
        /// <param name="line">商品行信息</param>
        public FrmAutoPrintLabel_JJ(Line line)
        {
            InitializeComponent();

            this._line = line;

            lbl_mc.Text = line.mc; //商品
            lbl_plu.Text = line.barcode; //PLU_barcode
            lbl_dj.Text = line.dj + "/" + line.dw; //单价/单位
            sp_sl_old = line.sl;
            lbl_sp_sl.Text = String.Format("商品数量:{0}", line.sl);

            //自动求出需要打印的标签
            lbl_need_print_label.Text = String.Format("{0}", line.sl);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            //键盘关闭
            foreach (var item in Application.OpenForms)
            {
                // Only the first open keyboard found is closed before this form closes.
                if (item is Utility.FrmKeyboardNew)
                {
                    Form f = (Form)item;
                    f.Close();
                    break;
                }
            }
            this.Close();
        }
        /// <summary>
        /// Method Name : FrmAbnormal_Load
        /// Summary     : 窗体加载事件, 读取打印方式配置
        /// </summary>
        private void FrmAbnormal_Load(object sender, EventArgs e)
        {
            // A stored "1" selects manual printing; any other value selects auto.
            if (_localBLL.GettUIIni("lx_auto_print_label") == "1")
            {
                cb_order_hand_Click(cb_hand_print, null);
            }
            else
            {
                cb_order_hand_Click(cb_wz_print, null);
            }

           
                // Here "1" means merge, the opposite sense from lx_auto_print_label; any other
                // value selects split.
                if (_localBLL.GettUIIni("hb_print_label") == "1")
                {
                    cb_printtype_hand_Click(cb_hb_print, null);
                }
                else
                {
                    cb_printtype_hand_Click(cb_cf_print, null);
                }
        }

        /// <summary>
        /// Method Name : ProcessCmdKey
        /// Summary     : 处理键盘事件, 具体为确认和取消
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key is handled here and then still passed to base.ProcessCmdKey, whose result is
            // returned.
            if (keyData == Keys.Return)
            {
                btnConfirm_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                Close();
            }
            else if (keyData == Keys.F1)
            {
                cb_order_hand_Click(cb_wz_print, null);
            }
            else if (keyData == Keys.F2)
            {
                cb_order_hand_Click(cb_hand_print, null);
            }
            else if (keyData == Keys.F3)
            {
                cb_printtype_hand_Click(cb_hb_print, null);
            }
            else if (keyData == Keys.F4)
            {
                cb_printtype_hand_Click(cb_cf_print, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Method Name     : btnConfirm_Click
        /// Summary         : 打印按钮, 打印商品标签
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            //二次计算标签个数
            int print_label_count = need_print_count();

            // Manual mode always prints exactly one label, whatever the merge or split count.
            if (!_cb_wz_print)
            {
                print_label_count = 1;
            }

            List<Tb_Shopsp_Print> shopsp_print_list = new List<Tb_Shopsp_Print>();
            // Example with sl = 3 and dj_ls = 13.5, assuming Digit leaves 13.5 as it is: merge
            // gives one label with sl 3 and je 40.5; split in auto mode gives count 3 with sl 1
            // and je 13.5; split in manual mode gives count 1 with sl 1.
            decimal print_count = _cb_print_hb ? sp_sl_old : 1;//合并打印打印重量,拆分打印截取数字位1张
            shopsp_print_list.Add(new Tb_Shopsp_Print
            {
                barcode = _line.barcode,
                id = _line.id_shopsp,
                id_sp = _line.id_sp,
                bm = _line.bm,
                mc = _line.mc,
                dw = _line.dw,
                gg = _line.gg,
                dj_ls = _line.dj_ls.Digit(_dj_digit).ToString(),
                dj_jh = _line.dj_jh.Digit(_dj_digit).ToString(),
                bz = _line.bz,
                sl = print_count,
                je = _line.dj_ls.Digit(_dj_digit) * print_count,
                count = print_label_count
            });

            // The list always holds one record; the number of copies is carried in its count
            // field.
            frm.Print(Utility.JsonConvert.SerializeObject(shopsp_print_list, ""), "");

            // Shows the count from this press only, replacing the previous value rather than
            // adding to it.
            lbl_totallabelcount.Text = $"{print_label_count}";
        }

        private void xLabel1_Click(object sender, EventArgs e)
        {

            //键盘关闭
            foreach (var item in Application.OpenForms)
            {
                if (item is Utility.FrmKeyboardNew)
                {
                    Form f = (Form)item;
                    f.Close();
                    break;
                }
            }

            // Setting Cancel lets a caller that used ShowDialog tell this close apart from other
            // outcomes.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (var item in Application.OpenForms)
            {
                if (item is Utility.FrmKeyboardNew)
                {
                    Form f = (Form)item;
                    f.Close();
                    if (!first)
                    {
                        return;
                    }
                    first = false;
                    break;
                }
            }

            this.frmKeyboard = new FrmKeyboardNew
            {
                StartPosition = FormStartPosition.Manual
            };
            // Centres the keyboard horizontally over this form and lines its bottom edge up with
            // the form's bottom. Example: form at X 100, width 595, keyboard width 395 gives x =
            // 100 + 100 = 200.
            int x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int y = this.Height - frmKeyboard.Height + this.Location.Y;

            this.frmKeyboard.Location = new Point(x, y);

            //输入框数字模式
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            //键盘置顶
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        private void cb_order_hand_Click(object sender, EventArgs e)
        {
            // A CheckBox toggles its own Checked state before Click fires, so both boxes are set
            // here to make them act as a radio pair. Any sender other than cb_wz_print counts as
            // manual. The ini stores "0" for auto and "1" for manual.
            if (sender.Equals(cb_wz_print))
            {
                _cb_wz_print = true;
                cb_wz_print.Checked = true;
                cb_hand_print.Checked = false;
                cb_wz_print.Image = Resources.btn_radio_on;
                cb_hand_print.Image = Resources.btn_radio;
                _localBLL.SaveUIIni(new Ts_Local { bm = "lx_auto_print_label", value = "0" });
            }
            else
            {
                _cb_wz_print = false;
                cb_hand_print.Checked = true;
                cb_wz_print.Checked = false;
                cb_hand_print.Image = Resources.btn_radio_on;
                cb_wz_print.Image = Resources.btn_radio;
                _localBLL.SaveUIIni(new Ts_Local { bm = "lx_auto_print_label", value = "1" });
            }
        }

        private void cb_printtype_hand_Click(object sender, EventArgs e)
        {
            // Same radio-pair handling for merge and split, storing "1" for merge and "0" for
            // split. need_print_count then refreshes the shown label count.
            if (sender.Equals(cb_hb_print))
            {
                _cb_print_hb = true;
                cb_hb_print.Checked = true;
                cb_cf_print.Checked = false;
                cb_hb_print.Image = Resources.btn_radio_on;
                cb_cf_print.Image = Resources.btn_radio;
                _localBLL.SaveUIIni(new Ts_Local { bm = "hb_print_label", value = "1" });
            }
            else
            {
                _cb_print_hb = false;
                cb_cf_print.Checked = true;
                cb_hb_print.Checked = false;
                cb_cf_print.Image = Resources.btn_radio_on;
                cb_hb_print.Image = Resources.btn_radio;
                _localBLL.SaveUIIni(new Ts_Local { bm = "hb_print_label", value = "0" });
            }
            need_print_count();
        }


        /// <summary>
        /// Returns the label count and also displays it: 1 in merge mode, otherwise sp_sl_old
        /// through Convert.ToInt32, which rounds to the nearest integer with halves going to the
        /// even number. So 2.5 gives 2 and 2.6 gives 3.
        /// </summary>
        int need_print_count()
        {
            if (_cb_print_hb)
            {
                lbl_need_print_label.Text = $"{1}";
                return 1;
            }
            else
            {
                int need_print_count = Convert.ToInt32(sp_sl_old);
                lbl_need_print_label.Text = $"{need_print_count}";
                return need_print_count;
            }
        }
    }
}
