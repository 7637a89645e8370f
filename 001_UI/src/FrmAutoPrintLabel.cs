/*
 * Shows one product line and sends print requests for it, either automatically when the scale
 * settles or when the user confirms. Each request raises TransfEvent with the line, and for
 * weighed lines (flag_czfs 1) sl is first set to the weight; the form itself only counts requests
 * and sends nothing to a printer. On load the saved mode (stable-weight or manual) is restored,
 * and weighed lines also get ShowScale, which starts a background loop polling the shared
 * FrmScale. The loop reads _cb_wz_print, which the two mode buttons and F1/F2 change, and both the
 * loop and btnConfirm_Click increment count.
 */
using Utility;
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Threading;
using Model;
using BLL;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Net.Sockets;
using Newtonsoft.Json;

namespace UI
{
    public partial class FrmAutoPrintLabel : FormBase
    {
        Ts_LocalBLL _localBLL = new Ts_LocalBLL();
        public string _enable_identify = "0";
        Model.Line _line;
        public FrmScale _frmScale = null;
        public string _dzc_is_link;
        private MainController nav = new MainController();
        decimal result_last_weight;
        public string _dzc_realtime_show_zl;
        string _dzc_show_type;
        /// <summary>
        /// Set to 1 to make manual confirmation also require the scale's lblWeight.Tag to read as
        /// true; only ShowScale fills it, so otherwise it stays 0.
        /// </summary>
        int _dzc_is_read_wdzl;
        /// <summary>
        /// Decides whether a scale is linked, then starts the polling loop. When identification is
        /// enabled, a link is assumed and identify_qz_weight becomes the threshold above which
        /// something counts as being on the tray.
        /// </summary>
        public void ShowScale()
        {
            Utility.IniUtil ini = new Utility.IniUtil(Utility.PublicUtil.AiSettingIni);
            _enable_identify = ini.GetValue("parameter", "enable_identify");
            // Without identification the threshold stays 0, so any positive weight counts as a
            // product.
            decimal _identify_qz_weight = 0;
            if (_enable_identify == "1")
            {
                _dzc_is_link = "1";
                _identify_qz_weight = decimal.Parse(ini.GetValue("parameter", "identify_qz_weight"));
            }
            else
            {
                // A missing dzc_is_link setting gives null, which counts as not linked.
                _dzc_is_link = _localBLL.Get().Where(t => t.bm == "dzc_is_link")
                                  .FirstOrDefault()?.value;
            }

            if (_dzc_is_link == "1" || _enable_identify == "1")
            {
                _frmScale = nav.FrmScale;
                // Starts false, so the first automatic print needs the weight to fall to the
                // threshold or below first. A product already on the tray when the form opens
                // shows "waiting to clear tray" instead of printing.
                bool finish = false;
                Task.Run(() =>
                {
                    while (true)
                    {
                        // Loop ends once the form's window is gone or the form is disposed, so it
                        // does not outlive the dialog.
                        if (!this.IsHandleCreated)
                        {
                            this.Log.Info("AutoPrintLabel IsHandleCreated:false");
                            break;
                        }
                        if (this.IsDisposed)
                        {
                            this.Log.Info("AutoPrintLabel IsDisposed:false");
                            break;
                        }
                        try
                        {
                            // Manual mode only idles; with the finally sleep this polls about
                            // every 3 seconds.
                            if (!_cb_wz_print)
                            {
                                Thread.Sleep(2000);
                                continue;
                            }
                            bool _stable_last = _frmScale._stable_last;
                            decimal _last_weight = _frmScale._weight;

                            // Prints once per placement: stable, above threshold, and armed by an
                            // earlier empty tray. Clearing finish blocks reprinting until the tray
                            // is emptied again.
                            if (_stable_last && _last_weight > _identify_qz_weight && finish)
                            {
                                // Weight is rounded to _sl_digit places before being stored as the
                                // line's quantity.
                                _line.sl = Utility.DecimalExtension.Digit(_last_weight, _sl_digit);
                                finish = false;
                                // Raised through BeginInvoke so handlers run on the UI thread, not
                                // this worker thread.
                                BeginInvoke((MethodInvoker)delegate ()
                                {
                                    TransfEvent?.Invoke(_line);
                                });
                                count++;
                                lbl_totallabelcount.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    lbl_totallabelcount.Text = string.Format("{0}", count);
                                });

                            }
                            else if (_last_weight <= _identify_qz_weight)
                            {
                                // Tray at or below threshold: show "waiting for product" and
                                // re-arm the next print.
                                result_last_weight = 0;
                                lbl_msg.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    lbl_msg.Text = "等待放置商品...";
                                });
                                finish = true;
                            } 
                            else 
                            {
                                // Weight above threshold but unstable or already printed, so the
                                // user is asked to clear the tray.
                                lbl_msg.BeginInvoke((MethodInvoker)delegate ()
                                {
                                    lbl_msg.Text = "等待清空秤盘...";
                                });
                            }

                            // Together with the finally sleep, one cycle takes about 1.1 seconds.
                            Thread.Sleep(100);
                        }
                        catch (Exception ex)
                        {
                            // Any exception ends the loop for the rest of the form's life, leaving
                            // only manual printing.
                            this.Log.Info(ex.Message);
                            break;
                        }
                        finally
                        {
                            Thread.Sleep(1000);
                        }
                    }

                });
                // These settings are read after the loop has started; a missing or non-numeric
                // value leaves 0.
                int.TryParse(_localBLL.Get().Where(t => t.bm == "dzc_is_read_wdzl")
                    .FirstOrDefault()?.value,out _dzc_is_read_wdzl);
                _dzc_realtime_show_zl = _localBLL.Get().Where(t => t.bm == "dzc_realtime_show_zl")
                    .FirstOrDefault()?.value; 
                _dzc_show_type = _localBLL.Get().Where(t => t.bm == "dzc_show_type")
                    .FirstOrDefault()?.value;
            }
            else
            {
                lbl_msg.Text = "未连接电子秤";
            }
        }
        private int count = 0;
        public delegate void TransfDelegate(Model.Line line);
        public event TransfDelegate TransfEvent;
        bool first = true;
        FrmKeyboardNew frmKeyboard = null;
        /// <summary>
        /// Fills the product labels from the line. With flag_czfs 2 the texts switch to batch
        /// printing by quantity and show the required count from line.sl.
        /// </summary>
        public FrmAutoPrintLabel(Model.Line line)
        {
            InitializeComponent();
            _line = line;
            lbl_mc.Text = line.mc;
            lbl_plu.Text = line.barcode;
            lbl_dj.Text = line.dj + "/" + line.dw;
            if (line.flag_czfs == 2)
            {
                cb_wz_print.Text = "稳重打印";
                label6.Text = "功能:根据数量批量自动打印标签";
                lbl_msg.Text = string.Format("需打印数量:{0}", line.sl);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmKeyboardNew)
                {
                    f.Close();
                    break;
                }
            }
            this.Close();
        }

        /// <summary>
        /// Mode is restored before ShowScale, so the loop starts with the saved mode; only
        /// flag_czfs 1 lines poll the scale.
        /// </summary>
        private void FrmAbnormal_Load(object sender, EventArgs e)
        {
            if (_localBLL.GettUIIni("lx_auto_print_label") == "1")
            {
                cb_order_hand_Click(cb_hand_print, null);
            }
            else
            {
                cb_order_hand_Click(cb_wz_print, null);
            }
            if (_line.flag_czfs == 1)
            {
                ShowScale();
            }
        }
        //解决回车问题
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter confirms, Escape closes, F1 and F2 pick stable or manual mode; every key is
            // still passed to the base handler.
            if (keyData == Keys.Return)//暂时响应小键盘
            {
                btnConfirm_Click(null, null);
            }//Esc，关闭功能
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            else if (keyData == Keys.F1)
            {
                cb_order_hand_Click(cb_wz_print, null);
            }
            else if (keyData == Keys.F2)
            {
                cb_order_hand_Click(cb_hand_print, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// For weighed lines, reads the scale now and refuses to send when no scale is linked or
        /// the weight is not stable. Other lines are sent with sl unchanged, such as the batch
        /// quantity for flag_czfs 2.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (_line.flag_czfs == 1)
            {
                if (_frmScale == null)
                {
                    using (Messages msg = new Messages("未连接电子秤", false))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }
                var QzStatus = _frmScale.lblWeight.Tag;
                bool QZ;
                // A Tag that is null or not a bool string parses as false, which blocks
                // confirmation when _dzc_is_read_wdzl is 1.
                bool.TryParse(QzStatus?.ToString(), out QZ);
                //需要称台连接成功才同步秤台数据
                if ((_dzc_is_read_wdzl == 1 && !QZ) || !_frmScale._stable_last)
                {

                    using (Messages msg = new Messages("重量不稳定", false))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }
                decimal.TryParse(_frmScale.lblWeight.Text, out decimal weight);
                // With unit conversion on and unit "2", the shown value is doubled, e.g. 0.75
                // becomes 1.50.
                if (_frmScale._conver_units == "1" && _frmScale._unit == "2")
                {
                    weight = 2 * weight;
                }
                _line.sl = weight;
            }
            TransfEvent?.Invoke(_line);
            count++;
            lbl_totallabelcount.Text = string.Format("{0}", count);
        }

        /// <summary>
        /// Same as btnExit_Click, but also reports Cancel to a ShowDialog caller.
        /// </summary>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmKeyboardNew)
                {
                    f.Close();
                    break;
                }
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmKeyboardNew)
                {
                    f.Close();
                    // The first time an open keyboard is found it is closed and a new one opened;
                    // later clicks just close it, so the button toggles.
                    if (!first) { return; } first = false; break;
                }
            }
            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // Centres the keyboard horizontally on this form and aligns its bottom edge with the
            // form's bottom.
            int x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        bool _cb_wz_print = true;
        /// <summary>
        /// Acts as a radio pair: the clicked button is checked and shows the on image, the other is
        /// cleared. The choice is saved as lx_auto_print_label (0 stable, 1 manual) for the next
        /// load.
        /// </summary>
        private void cb_order_hand_Click(object sender, EventArgs e)
        {
            if (sender.Equals(cb_wz_print))
            {
                _cb_wz_print = true;
                cb_wz_print.Checked = true;
                cb_hand_print.Checked = false;
                cb_wz_print.Image = Properties.Resources.btn_radio_on;
                cb_hand_print.Image = Properties.Resources.btn_radio;
                _localBLL.SaveUIIni(new Ts_Local { bm = "lx_auto_print_label", value = "0" });
            }
            else
            {
                _cb_wz_print = false;
                cb_hand_print.Checked = true;
                cb_wz_print.Checked = false;
                cb_hand_print.Image = Properties.Resources.btn_radio_on;
                cb_wz_print.Image = Properties.Resources.btn_radio;
                _localBLL.SaveUIIni(new Ts_Local { bm = "lx_auto_print_label", value = "1" });
            }
        }
    }
}
