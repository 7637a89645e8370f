/*
 * Reads a weighing scale, shows the weight, unit price and amount, and lets an operator confirm a
 * weight or type one in. The constructor loads scale settings from Ts_Local rows through
 * GetDzcParam and from an AI settings INI, then starts at most one reading path. The paths are the
 * shared AI form AIBLL when enable_identify is "1", a query timer when dzc_send_type is 1, a
 * ScaleFactory scale object polled by a thread or a timer, or the serial DataReceived event. Each
 * path turns raw input into a decimal weight, applies the dzc_zl_scale doubling rule, tracks
 * stability, and updates either the top strip or the txtWeight entry box depending on _MDIChild.
 * Results reach other code through TransfEvent, TransfEventShowJe, TransfEventAI and
 * DialogResult.OK, and the static serial port lets a new form close the port of an earlier one.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using Autofac;
using Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;
using Utility.Controls.Keyboard;
using Utility.Scale;

namespace UI
{
    public class FrmScale : FormBase
    {
        /// <summary>
        /// Set in FrmScale_Shown to the first open FrmViceScreen. While non-null, stable readings
        /// also push the weight label, weight, unit price and amount to it through updateCzInfo.
        /// </summary>
        public FrmViceScreen _frmViceScreen;
        /// <summary>
        /// Static, so it outlives a single form. A later FrmScale constructor raises _stop and
        /// waits for SerialPort_DataReceived to close this port before it builds a new one.
        /// </summary>
        public static SerialPort _serialPort;
        /// <summary>
        /// Last raw string read from the port. A reading is logged only when it differs from this,
        /// so a scale that repeats the same frame does not flood the log.
        /// </summary>
        private string readbuffer_last;
        /// <summary>
        /// Becomes true on the first letter, digit or Backspace key (ProcessCmdKey). While it is
        /// true, incoming readings stop overwriting txtWeight and txtTotal, so a typed weight wins.
        /// Exit, close and confirm reset it.
        /// </summary>
        private bool _modify;
        /// <summary>
        /// Chooses the display that every reading path updates. False writes lblWeight, lblTotal
        /// and the vice screen; true writes txtWeight and txtTotal in the entry panel.
        /// </summary>
        public bool _MDIChild = false;
        /// <summary>
        /// Counts consecutive pattern "1" buffers that lack the 0x02 header. On the second miss in
        /// a row the buffer is logged, the count is reset and the receive thread sleeps one second.
        /// </summary>
        private int countFail;

        /// <summary>
        /// Scale settings built once by GetDzcParam. Missing keys read as 0 or null.
        /// </summary>
        public Model.DzcParamModel _model;
        /// <summary>
        /// Used only when dzc_send_type is 1. Timer_Tick stops it before each query, and the UI
        /// update queued from that tick starts it again, so queries never overlap.
        /// </summary>
        System.Windows.Forms.Timer _timer;
        /// <summary>
        /// Non-null when ScaleFactory returns an implementation for dzc_pp. In that case the
        /// constructor does not open _serialPort itself, readings come from of_getweight, and tare
        /// and zero go through of_set_peel and of_set_zero.
        /// </summary>
        Utility.Scale.IScale iscale;

        /// <summary>
        /// Most recent AIResult received in AIReceived. SalesItem copies its items when recording a
        /// sale and does nothing while this is null.
        /// </summary>
        JalriMex.AI.AIResult _AIResult;
        //定义事件委托  
        public delegate void TransfDelegate(decimal val);//  
                                                         //定义事件  
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Raised in AI mode with the weight when a stable, positive reading differs from the
        /// previous one.
        /// </summary>
        public delegate void TransfDelegateShowje(decimal val);//  
                                                               //定义事件  
        public event TransfDelegateShowje TransfEventShowJe;

        /// <summary>
        /// Raised in AI mode in three cases. After each recognition it carries the candidate
        /// products, success flag, sequence number and parsed elapsed time. For a result that is
        /// not an AIResult it carries a null list and the first message. When the weight returns to
        /// zero it carries an empty list, false and sequence -9.
        /// </summary>
        public delegate void TransfDelegateAI(List<shopsp_ai> list, bool b, string msg, int log_count,double milli_second);//  
                                                                            //定义事件  
        public event TransfDelegateAI TransfEventAI;

        //定义静态log4Net日志类实例  
        public static log4net.ILog Logscale = log4net.LogManager.GetLogger("SCALELOG");



        /// <summary>
        /// Read from the AI settings INI. The value "1" routes readings, tare and zero through
        /// AIBLL and skips all serial setup.
        /// </summary>
        public string _enable_identify { get; set; }

        /// <summary>
        /// In AI mode this is read from the INI; otherwise it is the dzc_zl_scale setting as text.
        /// </summary>
        public string _conver_units { get; set; }

        /// <summary>
        /// In AI mode this is read from the INI. Otherwise it is "2" when show_dw is "公斤", "1" when
        /// show_dw is "500g", and "0" for anything else, including null.
        /// </summary>
        public string _unit { get; set; }

        /// <summary>
        /// Holds either the INI value or, outside AI mode, the stored setting, which GetDzcParam
        /// limits to 1 or 0.
        /// </summary>
        public string _not_change_not_sale { get; set; } = "0";

        /// <summary>
        /// Defaults to 0.005 and is replaced only when the INI key _not_change_not_sale_zl is
        /// present and non-empty.
        /// </summary>
        public decimal _not_change_not_sale_zl { get; set; } = 0.005m;

        //0223、归零
        public bool _is_return_zero { get; set; }
        /// <summary>
        /// Zero threshold: any reading at or below it sets _is_return_zero and clears _last_zl. It
        /// is assigned only from the INI in AI mode, so elsewhere it stays 0 and only readings of 0
        /// or below count as zero.
        /// </summary>
        decimal _return_zero { get; set; }
        /// <summary>
        /// Cleared to 0 whenever a reading reaches the zero threshold; nothing else in this class
        /// assigns it.
        /// </summary>
        public decimal _last_zl { get; set; }          
        /// <summary>
        /// Unit text last shown in label1. The AI path relabels label1 only when the unit it
        /// reports differs from this.
        /// </summary>
        public string dw_last = "";
        /// <summary>
        /// Previous reading, compared with each new one to count repeats. Each path updates it
        /// after the comparison, so the check always sees the earlier value.
        /// </summary>
        public decimal weight_last = 0m;
        /// <summary>
        /// Latest weight after unit doubling, assigned in Timer_Tick and ShowWeight.
        /// </summary>
        public decimal _weight;
        /// <summary>
        /// Stability of the latest reading as each path decides it: the scale's own flag, the
        /// repeat counter, or simply true for paths that carry no status.
        /// </summary>
        public bool _stable_last;//上一次称重是否稳定
        /// <summary>
        /// Set once the same weight is read four times in a row and cleared by the first different
        /// reading. This lets a reading count as stable even when the scale's own status does not
        /// say so.
        /// </summary>
        public bool _stable_last_hand;

        /// <summary>
        /// Number of consecutive readings equal to weight_last. Example after a reading of 0:
        /// readings 1.2, 1.2, 1.2, 1.2 leave the count at 0, 1, 2, 3, and the fourth reading sets
        /// _stable_last_hand.
        /// </summary>
        int _same_weight_count = 0;//同样返回重量次数

        private List<byte> buffer = new List<byte>(4096);
        /// <summary>
        /// Sequence number given to each AI result and passed to TransfEventAI; starts at 1.
        /// </summary>
        private int log_count = 1;

        /// <summary>
        /// Builds the form, loads settings, labels the weight unit and starts at most one reading
        /// path. Serial setup failures are logged and leave the not-connected tip visible.
        /// </summary>
        public FrmScale()
        {
            InitializeComponent();
            MoveControl(new Control[] { txtName });

            // Settings must be loaded before anything below, since every branch reads _model.
            _model = GetDzcParam();


            // With dzc_zl_scale set to 1, the labels show show_dw, or "斤" when show_dw is empty;
            // otherwise they show kilograms. dw_last starts from the same text, so the AI path
            // relabels only on a real change.
            if (_model.dzc_zl_scale == 1)
            {
                string dw = "斤";
                if (!String.IsNullOrEmpty(_model.show_dw))
                {
                    dw = _model.show_dw;
                }
                label1.Text = "重量(" + dw + ")";
                lblUnit.Text = dw;
                dw_last = dw;
            }
            else
            {
                label1.Text = "重量(千克)";
                lblUnit.Text = "KG";
            }



            // lblTips tells the user the scale is not connected. It is also shown later if serial
            // setup throws.
            if (_model.dzc_is_link != 1)
            {
                lblTips.Visible = true;
            }

            // AI settings come from the INI file at PublicUtil.AiSettingIni, section "parameter".
            IniUtil iniUtil = new IniUtil(PublicUtil.AiSettingIni);
            this._enable_identify = iniUtil.GetValue("parameter", "enable_identify");
            if (_enable_identify == "1")
            {
                _conver_units = iniUtil.GetValue("parameter", "conver_units");
                _unit = iniUtil.GetValue("parameter", "unit");

                _not_change_not_sale = iniUtil.GetValue("parameter", "not_change_not_sale");
                // decimal.Parse has no fallback here, unlike the optional key below, so
                // return_zero must hold a number whenever AI mode is on.
                _return_zero = decimal.Parse(iniUtil.GetValue("parameter", "return_zero"));
                var str= iniUtil.GetValue("parameter", "_not_change_not_sale_zl");
                if (!String.IsNullOrEmpty(str))
                {
                    _not_change_not_sale_zl=decimal.Parse(str);
                }

            }
            else
            {
                // Outside AI mode the same fields come from the stored scale settings instead of
                // the INI.
                _conver_units = _model.dzc_zl_scale.ToString();
                _unit = _model.show_dw == "公斤" ? "2" : _model.show_dw == "500g" ? "1" : "0";
                _not_change_not_sale = "0";

                _not_change_not_sale = _model.not_change_not_sale.ToString();
            }

            //联称重
            if (_model.dzc_lxcz == 1)
            {
                // When dzc_lxcz is 1, the weight column moves left and lbl_lxcz and its title are
                // shown; GetDzcParam allows this only for a linked scale. Amounts then use the
                // weight in lbl_lxcz instead of the live reading.
                lblWeight.Location = new System.Drawing.Point(0, lblWeight.Location.Y);
                label1.Location = new System.Drawing.Point(0, label1.Location.Y);

                lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                lbl_lxcz.Visible = lbl_lxcz_title.Visible = true;

            }


            // AI mode hands readings to AIBLL. An exception there is only logged, and the form is
            // left without a live weight.
            if (_enable_identify == "1")
            {
                try
                {
                    this.AIModel();
                }
                catch (Exception ex)
                {
                    Log.Info("AIModel Error" + ex.Message);
                }
            }
            //连接电子秤
            else
            {
                if (_model.dzc_is_link == 1)
                {
                    try
                    {
                        // Because _serialPort is static, a port from an earlier FrmScale may still
                        // be open. Raising _stop makes that port's DataReceived handler close it
                        // on its next event, and the loop below spins until IsOpen turns false.
                        // _stop is then cleared so this form's handler keeps reading.
                        if (_serialPort != null)
                        {
                            _stop = true;
                            while (_serialPort.IsOpen) ;
                        }
                        _stop = false;

                        // These defaults (9600 baud, no parity, 8 data bits, one stop bit) apply
                        // when dzc_parm_set is empty.
                        int baud_rate = 9600;
                        Parity parity = Parity.None;
                        int data_bit = 8;
                        StopBits stop_bit = StopBits.One;

                        // dzc_parm_set is a comma list of baud, parity letter, data bits and stop
                        // bits. Example: "4800,E,7,1" gives 4800 baud, even parity, 7 data bits
                        // and StopBits.One. Any parity letter other than N or E means odd, and the
                        // stop-bit number is cast straight to the StopBits enum.
                        if (_model.dzc_parm_set != "")
                        {
                            baud_rate = Convert.ToInt32(_model.dzc_parm_set.Split(',')[0]);
                            string scale_parity = _model.dzc_parm_set.Split(',')[1];
                            parity = scale_parity == "N" ? Parity.None : (scale_parity == "E" ? Parity.Even : Parity.Odd);
                            data_bit = Convert.ToInt32(_model.dzc_parm_set.Split(',')[2]);
                            stop_bit = (StopBits)Convert.ToInt32(_model.dzc_parm_set.Split(',')[3]);
                        }

                        // 如果出现异常情况，数据被截取问题，适当调整以下ReceivedBytesThreshold值
                        if (_model.dzc_pp == "9")
                        {
                            // Pattern "9" frames are parsed once 6 characters are present, so its
                            // event threshold is 6. Other patterns wait for 16 bytes before
                            // DataReceived fires.
                            _serialPort = new SerialPort
                            {
                                PortName = _model.dzc_port,
                                BaudRate = baud_rate,
                                DataBits = data_bit,
                                StopBits = stop_bit,
                                Parity = parity,
                                Encoding = Encoding.GetEncoding("GB2312"),
                                Handshake = Handshake.None,
                                WriteTimeout = 3000,
                                ReadTimeout = 3000,
                                ReceivedBytesThreshold = 6
                            };
                        }
                        else
                        {
                            _serialPort = new SerialPort
                            {
                                PortName = _model.dzc_port,
                                BaudRate = baud_rate,
                                DataBits = data_bit,
                                StopBits = stop_bit,
                                Parity = parity,
                                Encoding = Encoding.GetEncoding("GB2312"),
                                Handshake = Handshake.None,
                                WriteTimeout = 3000,
                                ReadTimeout = 3000,
                                ReceivedBytesThreshold = 16
                            };
                        }
                        // ScaleFactory picks a scale implementation for dzc_pp. A null result
                        // means the raw serial handlers below do the parsing.
                        iscale = new Utility.Scale.ScaleFactory().GetScale(_model.dzc_pp);
                        // dzc_send_type 1 is query mode. The port uses XON/XOFF and fires after 10
                        // bytes, and Timer_Tick writes a query every 400 ms and reads the answer.
                        if (_model.dzc_send_type == 1)
                        {
                            _serialPort.Handshake = Handshake.XOnXOff;
                            _serialPort.ReceivedBytesThreshold = 10;
                            _timer = new System.Windows.Forms.Timer { Interval = 400 };
                            _timer.Tick += Timer_Tick;
                            _timer.Start();
                        }
                        else if (iscale != null)
                        {
                            // Pattern "11" polls its scale object on a UI timer; any other scale
                            // object is polled on a background thread.
                            if (_model.dzc_pp == "11")
                            {
                                this.CallDynamicLibrary_Timer();
                            }
                            else
                            {
                                this.CallDynamicLibrary();
                            }


                        }
                        else
                        {
                            // For continuously sending scales, parsing runs in
                            // SerialPort_DataReceived on the port's event thread.
                            _serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_DataReceived);

                        }

                        // The port is opened here only when no scale object is in use;
                        // CallDynamicLibrary opens its connection through iscale.Open instead.
                        if (!_serialPort.IsOpen && iscale == null)
                        {
                            _serialPort.Open();
                        }
                        // dzc_read_timeout is given in seconds, while read_timeout is kept in
                        // milliseconds, e.g. 2 becomes 2000. The polling thread reads the field on
                        // every loop, so this assignment still takes effect after the thread has
                        // started.
                        if (_model.dzc_read_timeout > 0)
                        {
                            read_timeout = _model.dzc_read_timeout * 1000;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any setup error, such as an unparsable dzc_parm_set or a port that
                        // cannot open, is logged and shows lblTips instead of stopping the form.
                        Log.Error(ex);
                        lblTips.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Tick handler for query mode, running on the UI thread. It stops the timer, writes the
        /// query, reads whatever has arrived and, for pattern "2", parses the text into a weight.
        /// The UI update it queues restarts the timer, so the next query goes out only after this
        /// reading is shown.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            if (_serialPort.IsOpen)
            {
                _timer.Stop();

                // The query text is dzc_send_str, or "P" when that setting is empty.
                string scale_send_str = string.IsNullOrEmpty(_model.dzc_send_str) ? "P" : _model.dzc_send_str;
                _serialPort.Write(scale_send_str);

                // ReadExisting returns only what is already buffered, which may be the reply to an
                // earlier query.
                var readbuffer = _serialPort.ReadExisting();
                if (!readbuffer.Equals(readbuffer_last))
                {
                    readbuffer_last = readbuffer;
                    Logscale.Info("电子秤返回数据1：" + readbuffer);
                }

                if (_model.dzc_pp == "2")
                {
                    decimal weight = 0;

                    // Optional crop: keep dzc_out_str_len characters starting at
                    // dzc_out_str_first, where zero or a negative value counts as 0. Example:
                    // "AB001250CD" with first 2 and length 6 gives "001250". A buffer too short
                    // for the crop is kept whole.
                    if (_model.dzc_out_str_len > 0)
                    {
                        int startIndex = _model.dzc_out_str_first < 1 ? 0 : _model.dzc_out_str_first;
                        if (readbuffer.Length >= startIndex && (readbuffer.Length - startIndex) >= _model.dzc_out_str_len)
                        {
                            readbuffer = readbuffer.Substring(startIndex, _model.dzc_out_str_len);
                        }

                        Logscale.Debug(string.Format("从第{0}位截取{1}位字符串转换后数据：{2}", _model.dzc_out_str_first, _model.dzc_out_str_len, readbuffer));
                    }
                    readbuffer = readbuffer.Trim();
                    // dzc_zl_digit is the number of decimals assumed when the text has no point.
                    // The text is left-padded with zeros to that length, and a point is inserted
                    // that many places from the right. Example with 3: "001250" becomes "001.250",
                    // i.e. 1.25, and "5" becomes "005" and then ".005".
                    int dzc_zl_digit = _model.dzc_zl_digit;
                    if (dzc_zl_digit > 0)
                    {
                        if (readbuffer.Length < dzc_zl_digit)
                        {
                            readbuffer = readbuffer.PadLeft(dzc_zl_digit, '0');
                        }
                        if (!readbuffer.Contains('.'))
                        {
                            readbuffer = readbuffer.Insert(readbuffer.Length - dzc_zl_digit, ".");
                            Logscale.Debug(string.Format("指定{0}位置插入小数点转换后数据：{1}", dzc_zl_digit, readbuffer));
                        }
                    }
                    // Text that does not parse leaves weight at 0, so a bad frame shows as zero.
                    decimal.TryParse(readbuffer, out weight);

                    // With dzc_zl_scale 1 and a display unit other than "公斤", the reading is
                    // doubled, e.g. 1.25 becomes 2.50. The same rule appears in every reading
                    // path.
                    if (_model.dzc_zl_scale == 1)
                    {
                        if (_model.show_dw != "公斤")
                        {
                            weight *= 2;
                        }
                    }

                    this._weight = weight;
                    // Reaching the zero threshold marks the scale as back at zero and clears
                    // _last_zl.
                    if (weight <= _return_zero)
                    {
                        _is_return_zero = true;
                        _last_zl = 0;
                    }
                    // Pattern "2" carries no stability flag, so every parsed reading counts as
                    // stable.
                    _stable_last = true;
                    // Controls are changed only through BeginInvoke on the control, and only once
                    // its handle exists.
                    if (lblWeight.IsHandleCreated && _MDIChild == false)
                    {
                        lblWeight.BeginInvoke((EventHandler)delegate
                        {
                            lblWeight.ForeColor = System.Drawing.Color.FromArgb(255, 255, 153);
                            lblWeight.Tag = true;

                            var Weight1 = weight.Digit(_sl_digit).ToString();
                            lblWeight.Text = Weight1;

                            decimal th_DJ = 0;
                            decimal.TryParse(lblPrice.Text, out th_DJ);

                            string JE = "";
                            // The amount is the unit price parsed from lblPrice times either the
                            // lbl_lxcz weight (when dzc_lxcz is 1) or this reading, rounded to
                            // _je_digit places. Example: 1.250 × 12.80 = 16.00.
                            if (_model.dzc_lxcz == 1)
                            {
                                decimal tt_zl = 0;
                                decimal.TryParse(lbl_lxcz.Text?.ToString(), out tt_zl);
                                JE = Utility.DecimalExtension.Digit(tt_zl * th_DJ, _je_digit).ToString();
                            }
                            else
                            {
                                JE = (weight * th_DJ).Digit(_je_digit).ToString();
                            }
                            lblTotal.Text = JE;

                            if (_frmViceScreen != null)
                            {
                                _frmViceScreen.updateCzInfo(label1.Text, Weight1, th_DJ.ToString(), JE);
                            }
                            // Restarting the timer here, after the display update, is what keeps
                            // query mode polling.
                            _timer.Start();
                        });

                    }
                    // In entry-panel mode the reading fills txtWeight and the confirm caption
                    // shows the amount, unless the user has started typing (_modify).
                    if (txtWeight.IsHandleCreated && _MDIChild == true)
                    {
                        txtWeight.BeginInvoke((EventHandler)delegate
                        {
                            txtWeight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                            txtWeight.Tag = true;

                            if (!this._modify)
                            {
                                txtWeight.Text = weight.Digit(_sl_digit).ToString();

                                decimal price = 0;
                                decimal.TryParse(lblPrice.Text, out price);
                                txtTotal.Text = String.Format("{0} {1}{2}", Utility.LangUtil.GetLanguageText("确定"), ParamController._money_symbol, (weight * price).Digit(_je_digit));

                            }
                            _timer.Start();
                        });
                    }
                }
            }
        }
        /// <summary>
        /// On show, focus goes to txtWeight in entry-panel mode. The first open FrmViceScreen, if
        /// any, is remembered and told to show its weighing panel.
        /// </summary>
        private void FrmScale_Shown(object sender, EventArgs e)
        {
            if (_MDIChild)
            {
                this.txtWeight.Focus();
            }

            //副屏
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmViceScreen)
                {
                    _frmViceScreen = f as FrmViceScreen;
                    _frmViceScreen.showCzPanel();
                    break;
                }

            }
        }

        /// <summary>
        /// The first letter, digit or Backspace key switches the entry box to manual input: the box
        /// is cleared once and focused, and _modify stops scale readings from overwriting it. Every
        /// key is still passed on to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData >= Keys.A && keyData <= Keys.Z) ||
               (keyData >= Keys.NumPad0 && keyData <= Keys.NumPad9) ||
                (keyData >= Keys.D0 && keyData <= Keys.D9) ||
                keyData == Keys.Back)
            {
                txtWeight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                if (!this._modify)
                {
                    this.txtWeight.Text = "";
                    this.txtWeight.Focus();
                }
                this._modify = true;

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 获取电子称参数设置
        /// </summary>
        /// <returns></returns>
        private Model.DzcParamModel GetDzcParam()
        {
            // Builds DzcParamModel from Ts_Local key/value rows, taking the first row whose bm
            // matches each key. A missing key or unparsable text leaves 0 for numbers and null for
            // strings, so dzc_pp, dzc_port and dzc_parm_set can be null.
            BLL.Ts_LocalBLL bll = new BLL.Ts_LocalBLL();
            List<Model.Ts_Local> list = bll.Get();
            Model.DzcParamModel model = new Model.DzcParamModel();

            int intTemp;
            int dzc_is_link = 0;
            if (int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_is_link")?.value, out intTemp))
            {
                dzc_is_link = intTemp;
            }

            model.dzc_is_link = dzc_is_link;

            int dzc_show_type = 0;
            if (int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_show_type")?.value, out intTemp))
            {
                dzc_show_type = intTemp;
            }

            model.dzc_show_type = dzc_show_type;

            int dzc_lxcz = 0;
            if (int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out intTemp))
            {
                dzc_lxcz = intTemp;
            }
            // dzc_lxcz is kept only for a linked scale; otherwise it is forced to 0 so amounts
            // always use the live reading.
            if (dzc_is_link == 1)
            {
                //连接设备才支持联称重
                model.dzc_lxcz = dzc_lxcz;
            }
            else
            {
                model.dzc_lxcz = 0;
            }

            model.dzc_pp = list.FirstOrDefault(t => t.bm == "dzc_pp")?.value;

            model.dzc_port = list.FirstOrDefault(t => t.bm == "dzc_port")?.value;

            model.dzc_parm_set = list.FirstOrDefault(t => t.bm == "dzc_parm_set")?.value;

            model.dzc_send_str = list.FirstOrDefault(t => t.bm == "dzc_send_str")?.value;

            int dzc_send_str_asc = 0;
            if (int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_send_str_asc")?.value, out intTemp))
            {
                dzc_send_str_asc = intTemp;
            }
            model.dzc_send_str_asc = dzc_send_str_asc;

            decimal dzc_wait_time = 0;
            decimal.TryParse(list.FirstOrDefault(t => t.bm == "dzc_wait_time")?.value, out dzc_wait_time);
            model.dzc_wait_time = dzc_wait_time;

            int dzc_str_min_len = 0;
            if (int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_str_min_len")?.value, out intTemp))
            {
                dzc_str_min_len = intTemp;
            }
            model.dzc_str_min_len = dzc_str_min_len;

            int dzc_data_format = 0;
            if (int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_data_format")?.value, out intTemp))
            {
                dzc_data_format = intTemp;
            }
            model.dzc_data_format = dzc_data_format;


            int dzc_zl_digit = 0;
            if (int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_zl_digit")?.value, out intTemp))
            {
                dzc_zl_digit = intTemp;
            }
            model.dzc_zl_digit = dzc_zl_digit;

            int dzc_out_str_first = 0;
            if (int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_out_str_first")?.value, out intTemp))
            {
                dzc_out_str_first = intTemp;
            }
            model.dzc_out_str_first = dzc_out_str_first;

            int dzc_out_str_len = 0;
            if (int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_out_str_len")?.value, out intTemp))
            {
                dzc_out_str_len = intTemp;
            }
            model.dzc_out_str_len = dzc_out_str_len;

            decimal dzc_zl_scale = 0;
            decimal.TryParse(list.FirstOrDefault(t => t.bm == "dzc_zl_scale")?.value, out dzc_zl_scale);
            model.dzc_zl_scale = dzc_zl_scale;

            int dzc_is_read_wdzl = 0;
            if (int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out intTemp))
            {
                dzc_is_read_wdzl = intTemp;
            }
            model.dzc_is_read_wdzl = dzc_is_read_wdzl;

            int dzc_send_type = 0;
            if (int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_send_type")?.value, out intTemp))
            {
                dzc_send_type = intTemp;
            }
            model.dzc_send_type = dzc_send_type;

            model.show_dw = list.FirstOrDefault(t => t.bm == "show_dw")?.value;


            int intTemp2;
            int not_change_not_sale = 0;
            if (int.TryParse(list.FirstOrDefault(t => t.bm == "not_change_not_sale")?.value, out intTemp2))
            {
                not_change_not_sale = intTemp2;
            }
            // Only the value 1 is kept; any other number is stored as 0.
            if (not_change_not_sale == 1)
            {
                model.not_change_not_sale = not_change_not_sale;
            }
            else
            {
                model.not_change_not_sale = 0;
            }



            return model;

        }


        /// <summary>
        /// While the user is typing, each key release recomputes the confirm caption as the typed
        /// weight times lblPrice, rounded to _je_digit places.
        /// </summary>
        private void TxtWeight_KeyUp(object sender, KeyEventArgs e)
        {
            if (this._modify)
            {
                decimal weight = 0;
                decimal.TryParse(txtWeight.Text, out weight);
                decimal price = 0;
                decimal.TryParse(lblPrice.Text, out price);
                txtTotal.Text = String.Format("{0} {1}{2}", Utility.LangUtil.GetLanguageText("确定"), ParamController._money_symbol, (weight * price).Digit(_je_digit));
            }
        }

        /// <summary>
        /// Limits typed decimals. Once the text holds a point followed by _sl_digit or more
        /// characters, digit keys are swallowed and other keys pass. Example with _sl_digit 3:
        /// "1.234" blocks another digit, but Backspace still works.
        /// </summary>
        private void TxtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((TextBox)sender).Text.Trim().IndexOf('.') > -1 && ((TextBox)sender).Text.Trim().Substring(((TextBox)sender).Text.Trim().IndexOf('.') + 1).Length >= _sl_digit)
            {
                if (!char.IsDigit(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Closes without setting DialogResult and leaves manual-input mode.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();

            _modify = false;
        }

        private void FrmScale_FormClosed(object sender, FormClosedEventArgs e)
        {
            _modify = false;
        }

        int read_timeout = 500;


        private static bool _stop = true;
        /// <summary>
        /// Handler for continuously sending scales, running on the serial port's thread. It first
        /// honours _stop by closing the port, then reads the buffer and parses it by dzc_pp.
        /// Pattern "2" is free text, "1" is a fixed frame with a header byte and status letter, and
        /// "9" is a status letter followed by five digits. Any exception is caught at the end, so a
        /// bad frame only skips that reading.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // _stop is set by a newer FrmScale's constructor, and closing the port here is
                // what ends that constructor's wait loop.
                if (_stop)
                {
                    _serialPort.Close();
                    return;
                }

                SerialPort sp = (SerialPort)sender;
                if (sp.IsOpen)
                {
                    // A short pause lets the rest of a frame arrive before ReadExisting takes what
                    // is buffered.
                    Thread.Sleep(10);
                    var readbuffer = sp.ReadExisting();
                    if (!readbuffer.Equals(readbuffer_last))
                    {
                        readbuffer_last = readbuffer;
                        Logscale.Info("电子秤返回数据：" + readbuffer);
                    }

                    if (_model.dzc_pp == "2")
                    {
                        decimal weight = 0;

                        // Cropping and implied-decimal handling match Timer_Tick.
                        if (_model.dzc_out_str_len > 0)
                        {
                            int startIndex = _model.dzc_out_str_first < 1 ? 0 : _model.dzc_out_str_first;
                            if (readbuffer.Length >= startIndex && (readbuffer.Length - startIndex) >= _model.dzc_out_str_len)
                            {
                                readbuffer = readbuffer.Substring(startIndex, _model.dzc_out_str_len);
                            }

                            Logscale.Debug(string.Format("从第{0}位截取{1}位字符串转换后数据：{2}", _model.dzc_out_str_first, _model.dzc_out_str_len, readbuffer));
                        }
                        readbuffer = readbuffer.Trim();
                        int dzc_zl_digit = _model.dzc_zl_digit;
                        if (dzc_zl_digit > 0)
                        {
                            if (readbuffer.Length < dzc_zl_digit)
                            {
                                readbuffer = readbuffer.PadLeft(dzc_zl_digit, '0');
                            }
                            if (!readbuffer.Contains('.'))
                            {
                                readbuffer = readbuffer.Insert(readbuffer.Length - dzc_zl_digit, ".");
                                Logscale.Debug(string.Format("指定{0}位置插入小数点转换后数据：{1}", dzc_zl_digit, readbuffer));
                            }
                        }
                        decimal.TryParse(readbuffer, out weight);

                        if (_model.dzc_zl_scale == 1)
                        {
                            if (_model.show_dw != "公斤")
                            {
                                weight *= 2;
                            }
                        }

                        if (weight <= _return_zero)
                        {
                            _is_return_zero = true;
                            _last_zl = 0;
                        }
                        _stable_last = true;
                        if (lblWeight.IsHandleCreated && _MDIChild == false)
                        {
                            lblWeight.BeginInvoke((EventHandler)delegate
                            {
                                lblWeight.ForeColor = System.Drawing.Color.FromArgb(255, 255, 153);
                                lblWeight.Tag = true;
                                lblWeight.Tag = true;
                                var Weight1 = weight.Digit(_sl_digit).ToString();
                                lblWeight.Text = Weight1;

                                decimal th_DJ = 0;
                                decimal.TryParse(lblPrice.Text, out th_DJ);

                                string JE = "";
                                if (_model.dzc_lxcz == 1)
                                {
                                    decimal tt_zl = 0;
                                    decimal.TryParse(lbl_lxcz.Text?.ToString(), out tt_zl);
                                    JE = Utility.DecimalExtension.Digit(tt_zl * th_DJ, _je_digit).ToString();
                                }
                                else
                                {
                                    JE = (weight * th_DJ).Digit(_je_digit).ToString();
                                }
                                lblTotal.Text = JE;

                                if (_frmViceScreen != null)
                                {
                                    _frmViceScreen.updateCzInfo(label1.Text, Weight1, th_DJ.ToString(), JE);
                                }
                            });

                        }
                        if (txtWeight.IsHandleCreated && _MDIChild == true)
                        {
                            txtWeight.BeginInvoke((EventHandler)delegate
                            {
                                txtWeight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                                txtWeight.Tag = true;
                                if (!this._modify)
                                {
                                    txtWeight.Text = weight.Digit(_sl_digit).ToString();

                                    decimal price = 0;
                                    decimal.TryParse(lblPrice.Text, out price);
                                    txtTotal.Text = String.Format("{0} {1}{2}", Utility.LangUtil.GetLanguageText("确定"), ParamController._money_symbol, (weight * price).Digit(_je_digit));

                                }
                            });
                        }
                    }
                    else if (_model.dzc_pp == "1")
                    {
                        //检查是否拼头"\u0002"
                        if (readbuffer.IndexOf("\u0002") >= 0 && (16 - readbuffer.IndexOf("\u0002")) >= 16)
                        {
                            // The first test holds only when the 0x02 header sits at index 0. The
                            // frame is then cut to its first 16 characters, which needs 16
                            // buffered; a shorter buffer throws into the outer catch.
                            int startIndex = 0;

                            readbuffer = readbuffer.Substring(startIndex, 16);
                            countFail = 0;
                        }
                        else if (readbuffer.Substring(1, 1) != "\u0002")
                        {
                            // If index 1 is not the header either, the buffer is dropped. A buffer
                            // with the header at index 1 continues uncut.
                            countFail++;
                            if (countFail > 1)
                            {
                                Logscale.Info("电子秤返回异常数据" + readbuffer);
                                countFail = 0;
                                Thread.Sleep(1000);
                            }

                            return;
                        }

                        if (!readbuffer.Equals(readbuffer_last))
                        {
                            readbuffer_last = readbuffer;
                            Logscale.Info("电子秤返回数据：" + readbuffer);

                        }

                        // At least 11 characters are needed for the status and weight fields read
                        // next.
                        if (readbuffer.Length < 11)
                        {
                            Logscale.Info("电子秤返回数据长度不合法");
                            return;
                        }
                        // Fixed layout: index 2 is the status letter and indexes 3 to 9 hold the
                        // weight text. "S" marks stable, "F" replaces the number with "超重", and
                        // any other letter shows red.
                        string status = readbuffer.Substring(2, 1);

                        decimal weight = 0;
                        decimal.TryParse(readbuffer.Substring(3, 7), out weight);
                        if (_model.dzc_zl_scale == 1)
                        {
                            if (_model.show_dw != "公斤")
                            {
                                weight *= 2;
                            }

                        }

                        if (weight <= _return_zero)
                        {
                            _is_return_zero = true;
                            _last_zl = 0;
                        }

                        // Three consecutive equal readings after a change set _stable_last_hand,
                        // so the reading counts as stable even when the status letter is not "S".
                        if (weight_last == weight)
                        {
                            this._same_weight_count++;
                            if (this._same_weight_count >= 3)
                            {
                                this._stable_last_hand = true;
                            }
                        }
                        else
                        {
                            this._stable_last_hand = false;
                            this._same_weight_count = 0;
                        }
                        weight_last = weight;

                        _stable_last = status == "S" || this._stable_last_hand;

                        if (lblWeight.IsHandleCreated && _MDIChild == false)
                        {
                            lblWeight.BeginInvoke((EventHandler)delegate
                            {
                                // Status "F" zeroes the weight and shows "超重" in red; the amount
                                // and vice screen are not updated.
                                if (status == "F")
                                {
                                    lblWeight.ForeColor = System.Drawing.Color.Red;
                                    weight = 0;
                                    lblWeight.Text = "超重";
                                }
                                else
                                {
                                    var Weight1 = weight.Digit(_sl_digit).ToString();
                                    lblWeight.Text = Weight1;
                                    decimal th_DJ = 0;
                                    decimal.TryParse(lblPrice.Text, out th_DJ);

                                    string JE = "";

                                    if (_model.dzc_lxcz == 1)
                                    {
                                        decimal tt_zl = 0;
                                        decimal.TryParse(lbl_lxcz.Text?.ToString(), out tt_zl);
                                        JE = Utility.DecimalExtension.Digit(tt_zl * th_DJ, _je_digit).ToString();
                                    }
                                    else
                                    {
                                        JE = (weight * th_DJ).Digit(_je_digit).ToString();
                                    }

                                    lblTotal.Text = JE;

                                    // Only an "S" status gives the normal colour, sets
                                    // lblWeight.Tag to true and feeds the vice screen. Unstable
                                    // readings still update the amount.
                                    switch (status)
                                    {
                                        case "S":
                                            lblWeight.ForeColor = Color.FromArgb(255, 255, 153);
                                            lblWeight.Tag = true;

                                            if (_frmViceScreen != null)
                                            {

                                                _frmViceScreen.updateCzInfo(label1.Text, Weight1, th_DJ.ToString(), JE);
                                            }

                                            break;
                                        default:
                                            lblWeight.ForeColor = Color.Red;
                                            lblWeight.Tag = false;
                                            break;
                                    }

                                }
                            });

                        }
                        // In entry-panel mode the status sets only colour and Tag; the text still
                        // follows each reading unless the user is typing.
                        if (txtWeight.IsHandleCreated && _MDIChild == true)
                        {
                            txtWeight.BeginInvoke((EventHandler)delegate
                            {
                                switch (status)
                                {
                                    case "S":
                                        txtWeight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                                        txtWeight.Tag = true;
                                        break;
                                    default:
                                        txtWeight.ForeColor = System.Drawing.Color.Red;
                                        txtWeight.Tag = false;
                                        break;
                                }
                                if (!this._modify)
                                {
                                    txtWeight.Text = weight.Digit(_sl_digit).ToString();

                                    decimal price = 0;
                                    decimal.TryParse(lblPrice.Text, out price);
                                    txtTotal.Text = String.Format("{0} {1}{2}", Utility.LangUtil.GetLanguageText("确定"), ParamController._money_symbol, (weight * price).Digit(_je_digit));

                                }
                            });
                        }
                    }
                    else if (_model.dzc_pp == "9")
                    {
                        // Frames shorter than 6 characters are ignored.
                        if (readbuffer.Length >= 6)
                        {
                            decimal weight = 0;
                            int zl_first = 0;
                            // The frame starts at the first 'U', otherwise at the first 'S',
                            // otherwise at index 0. The letter there gives stability, and the next
                            // five characters divided by 1000 give the weight. Example: "S01250"
                            // gives a stable 1.25.
                            if (readbuffer.IndexOf('U') > -1)
                            {
                                zl_first = readbuffer.IndexOf('U');
                            }
                            else if (readbuffer.IndexOf('S') > -1)
                            {
                                zl_first = readbuffer.IndexOf('S');
                            }
                            bool stable = readbuffer.Substring(zl_first, 1) == "S";

                            decimal.TryParse(readbuffer.Substring(zl_first + 1, 5), out weight);
                            weight /= 1000;

                            _stable_last = stable;
                            //如果电子秤设置为斤，那么显示的数据需要✖2
                            if (_model.dzc_zl_scale == 1)
                            {
                                if (_model.show_dw != "公斤")
                                {
                                    weight *= 2;
                                }
                            }


                            if (lblWeight.IsHandleCreated && _MDIChild == false)
                            {
                                lblWeight.BeginInvoke((EventHandler)delegate
                                {
                                    lblWeight.ForeColor = System.Drawing.Color.FromArgb(255, 255, 153);
                                    lblWeight.Tag = true;

                                    lblWeight.Tag = true;
                                    var Weight1 = weight.Digit(_sl_digit).ToString();
                                    lblWeight.Text = Weight1;

                                    decimal th_DJ = 0;
                                    decimal.TryParse(lblPrice.Text, out th_DJ);

                                    string JE = "";
                                    if (_model.dzc_lxcz == 1)
                                    {
                                        decimal tt_zl = 0;
                                        decimal.TryParse(lbl_lxcz.Text?.ToString(), out tt_zl);
                                        JE = Utility.DecimalExtension.Digit(tt_zl * th_DJ, _je_digit).ToString();
                                    }
                                    else
                                    {
                                        JE = (weight * th_DJ).Digit(_je_digit).ToString();
                                    }
                                    lblTotal.Text = JE;

                                    if (_frmViceScreen != null)
                                    {
                                        _frmViceScreen.updateCzInfo(label1.Text, Weight1, th_DJ.ToString(), JE);
                                    }
                                });

                            }
                            if (txtWeight.IsHandleCreated && _MDIChild == true)
                            {
                                txtWeight.BeginInvoke((EventHandler)delegate
                                {
                                    txtWeight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                                    txtWeight.Tag = true;
                                    if (!this._modify)
                                    {
                                        txtWeight.Text = weight.Digit(_sl_digit).ToString();

                                        decimal price = 0;
                                        decimal.TryParse(lblPrice.Text, out price);
                                        txtTotal.Text = String.Format("{0} {1}{2}", Utility.LangUtil.GetLanguageText("确定"), ParamController._money_symbol, (weight * price).Digit(_je_digit));

                                    }
                                });
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception, including a Substring past the end of a short frame, is logged
                // and that reading is skipped.
                Log.Error(ex);
            }

        }

        /// <summary>
        /// Plays the key sound and raises TransfEvent with 0.
        /// </summary>
        private void btnWeight_Click(object sender, EventArgs e)
        {
            Utility.VoiceUtil.Send(false);
            if (TransfEvent != null)
            {
                TransfEvent(0);
            }
        }

        /// <summary>
        /// Tare goes to AIBLL in AI mode, to iscale.of_set_peel(0) when a scale object is in use,
        /// and otherwise to the port as the ASCII text "&lt;TK&gt;" followed by a tab. Errors are
        /// only logged.
        /// </summary>
        private void btnTare_Click(object sender, EventArgs e)
        {
            try
            {
                Utility.VoiceUtil.Send(false);
                if (_enable_identify == "1")
                {
                    AIBLL.Tare();
                    return;
                }

                if (iscale != null)
                {//动态
                    //执行去皮  
                    decimal thiszl = 0;
                    iscale.of_set_peel(thiszl);
                }
                else
                {//串口
                    var tab = (char)9;//字符9
                    var mydat = "<" + "TK" + ">" + tab.ToString();
                    var data = Encoding.ASCII.GetBytes(mydat);
                    _serialPort.Write(data, 0, data.Count());
                }


            }
            catch (Exception ex)
            {
                Logscale.Error("调用去皮出错：" + ex.Message);
            }

        }

        /// <summary>
        /// Zero follows the same three routes as tare: AIBLL.Tare in AI mode, iscale.of_set_zero
        /// for a scale object, or "&lt;ZK&gt;" plus a tab written to the port.
        /// </summary>
        private void btnCleart_Click(object sender, EventArgs e)
        {
            try
            {
                Utility.VoiceUtil.Send(false);
                if (_enable_identify == "1")
                {
                    AIBLL.Tare();
                    return;
                }

                if (iscale != null)
                {//动态
                    //执行归零
                    iscale.of_set_zero();
                }
                else
                {//串口                    
                    var tab = (char)9;//字符9
                    var mydat = "<" + "ZK" + ">" + tab.ToString();
                    var data = Encoding.ASCII.GetBytes(mydat);
                    _serialPort.Write(data, 0, data.Count());
                }


            }
            catch (Exception ex)
            {
                Logscale.Error("调用清零出错：" + ex.Message);
            }
        }

        /// <summary>
        /// Confirms the weight in txtWeight. It must parse to a value above 0 and at most 10000;
        /// otherwise the box is cleared and a message shown. Example: 0, "abc" and 10000.5 are
        /// rejected, while 2.5 closes the form with DialogResult.OK.
        /// </summary>
        private void txtTotal_Click(object sender, EventArgs e)
        {
            Utility.VoiceUtil.Send(false);
            decimal zl = 0;
            decimal.TryParse(this.txtWeight.Text, out zl);
            if (zl <= 0)
            {
                this.txtWeight.Text = "";
                using (var frm = new Utility.Messages("重量有误", false))
                {
                    frm.ShowDialog();
                }
                return;
            }

            if (zl > 10000)
            {
                this.txtWeight.Text = "";
                using (var frm = new Utility.Messages("重量有误", false))
                {
                    frm.ShowDialog();
                }
                return;
            }
            this._modify = false;

            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 动态库
        /// </summary>
        private void CallDynamicLibrary()
        {
            //动态库
            string msg = "";
            // Opens the scale object with dzc_port and the baud from the first field of
            // dzc_parm_set. If ib_link_jjc then reports a link, it starts a background thread that
            // polls of_getweight forever, sleeping read_timeout ms between polls. A non-zero
            // return skips the reading, and exceptions are logged while polling continues.
            if (iscale != null)
            {
                var comBaudRateString = Convert.ToInt64(_model.dzc_parm_set.Split(',')[0]);
                iscale.Open(_model.dzc_port, comBaudRateString, ref msg);
            }
            if (!iscale.ib_link_jjc)
            {
                return;
            }
            new Thread(delegate ()
            {
                while (true)
                {
                    try
                    {
                        decimal weight = 0;
                        string ol = "";
                        msg = "";
                        // ol is compared with "S", "F" and "U". "S" or the repeat counter makes
                        // the reading stable, while "F" and "U" become the "超重" and "未归零" texts
                        // that ShowWeight shows instead of a number.
                        if (iscale.of_getweight(ref weight, ref ol, ref msg) == 0)
                        {
                            if (weight_last == weight)
                            {
                                this._same_weight_count++;
                                if (this._same_weight_count >= 3)
                                {
                                    this._stable_last_hand = true;
                                }
                            }
                            else
                            {
                                this._stable_last_hand = false;
                                this._same_weight_count = 0;
                            }
                            weight_last = weight;

                            string msg1 = "";
                            if (ol == "F")
                            {
                                msg1 = "超重";
                            }
                            if (ol == "U")
                            {
                                msg1 = "未归零";
                            }
                            ShowWeight(weight, ol == "S" || this._stable_last_hand, msg1);
                        }
                    }
                    catch (Exception e)
                    {
                        Logscale.Error("电子秤异常:" + e.Message);
                    }
                    Thread.Sleep(read_timeout);
                }
            })
            { IsBackground = true }.Start();
        }
        /// <summary>
        /// Same open and polling logic as CallDynamicLibrary, but driven by a Windows Forms timer
        /// every 300 ms, so each poll and ShowWeight run on the UI thread. The timer is referenced
        /// only by its Tick closure and starts through Enabled = true.
        /// </summary>
        private void CallDynamicLibrary_Timer()
        {
            //动态库
            string msg = "";
            if (iscale != null)
            {
                var comBaudRateString = Convert.ToInt64(_model.dzc_parm_set.Split(',')[0]);
                iscale.Open(_model.dzc_port, comBaudRateString, ref msg);
            }
            if (!iscale.ib_link_jjc)
            {
                return;
            }

            var timer = new System.Windows.Forms.Timer { Interval = 300, Enabled = true };

            timer.Tick += (_o, _e) =>
             {
                 try
                 {
                     decimal weight = 0;
                     string ol = "";
                     msg = "";
                     if (iscale.of_getweight(ref weight, ref ol, ref msg) == 0)
                     {
                         if (weight_last == weight)
                         {
                             this._same_weight_count++;
                             if (this._same_weight_count >= 3)
                             {
                                 this._stable_last_hand = true;
                             }
                         }
                         else
                         {
                             this._stable_last_hand = false;
                             this._same_weight_count = 0;
                         }
                         weight_last = weight;

                         string msg1 = "";
                         if (ol == "F")
                         {
                             msg1 = "超重";
                         }
                         if (ol == "U")
                         {
                             msg1 = "未归零";
                         }
                         ShowWeight(weight, ol == "S" || this._stable_last_hand, msg1);
                     }
                 }
                 catch (Exception e)
                 {
                     Logscale.Error("电子秤异常:" + e.Message);
                 }
             };

        }

        /// <summary>
        /// Shared display step for scale-object and AI readings. The ol text "超重" or "未归零" replaces
        /// the number and returns early. Otherwise the weight is doubled under the dzc_zl_scale
        /// rule, stored in _weight and queued to the display chosen by _MDIChild. status sets Tag,
        /// colour and _stable_last, and only stable readings reach the vice screen.
        /// </summary>
        private void ShowWeight(decimal weight, bool status = true, string ol = "")
        {
            //超重，未归零
            if (ol == "超重")
            {
                lblWeight.ForeColor = Color.Red;
                lblWeight.Text = "超重";
                return;
            }

            if (ol == "未归零")
            {
                lblWeight.Tag = false;
                lblWeight.ForeColor = Color.Red;
                lblWeight.Text = "未归零";
                return;
            }

            if (weight <= _return_zero)
            {
                _is_return_zero = true;
                _last_zl = 0;
            }
            // AI mode skips the doubling here; its unit arrives separately in the dw argument of
            // SerialPortReceived.
            if (_model.dzc_zl_scale == 1)
            {
                if (_model.show_dw != "公斤")
                {
                    if (_enable_identify != "1")
                    {
                        weight *= 2;
                    }
                }
            }
            this._weight = weight;
            if (weight <= _return_zero)
            {
                _is_return_zero = true;
                _last_zl = 0;
            }
            if (lblWeight.IsHandleCreated && _MDIChild == false)
            {
                lblWeight.BeginInvoke((EventHandler)delegate
                {
                    lblWeight.Tag = status;
                    var Weight1 = weight.Digit(_sl_digit).ToString();
                    lblWeight.Text = Weight1;

                    decimal th_DJ = 0;
                    decimal.TryParse(lblPrice.Text, out th_DJ);

                    string JE = "";
                    if (_model.dzc_lxcz == 1)
                    {
                        decimal tt_zl = 0;
                        decimal.TryParse(lbl_lxcz.Text?.ToString(), out tt_zl);
                        JE = Utility.DecimalExtension.Digit(tt_zl * th_DJ, _je_digit).ToString();
                    }
                    else
                    {
                        JE = (weight * th_DJ).Digit(_je_digit).ToString();
                    }
                    lblTotal.Text = JE;

                    // _stable_last is written inside the queued delegate, so it changes only when
                    // the UI thread runs it.
                    _stable_last = status;

                    if (status)
                    {
                        lblWeight.ForeColor = Color.FromArgb(255, 255, 153);
                        if (_frmViceScreen != null)
                        {
                            _frmViceScreen.updateCzInfo(label1.Text, Weight1, th_DJ.ToString(), JE);
                        }
                    }
                    else
                    {
                        lblWeight.ForeColor = Color.Red;
                    }
                });
            }
            if (txtWeight.IsHandleCreated && _MDIChild == true)
            {
                txtWeight.BeginInvoke((EventHandler)delegate
                {
                    txtWeight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                    txtWeight.Tag = status;
                    _stable_last = status;

                    if (!this._modify)
                    {
                        txtWeight.Text = weight.Digit(_sl_digit).ToString();

                        decimal price = 0;
                        decimal.TryParse(lblPrice.Text, out price);
                        txtTotal.Text = String.Format("{0} {1}{2}", Utility.LangUtil.GetLanguageText("确定"), ParamController._money_symbol, (weight * price).Digit(_je_digit));

                    }
                });
            }
        }
        /// <summary>
        /// A single AI form shared by every FrmScale through this static field.
        /// </summary>
        public static JalriMex.AI.FrmMain AIBLL = new JalriMex.AI.FrmMain();
        /// <summary>
        /// Wires the AI form: sets its SSO address, shows it and attaches both handlers, and only
        /// then calls Init, so the handlers are in place before Init runs.
        /// </summary>
        private void AIModel()
        {
            try
            {
                JalriMex.AI.Global.SSOUrl = PublicUtil.SSOUrl;
                AIBLL.Show();

                AIBLL.AIReceived += delegate (JalriMex.AI.BaseResult br)
                {

                    Logscale.Info(Utility.JsonConvert.SerializeObject(br, ""));
                    StringBuilder sb = new StringBuilder();

                    // Each result takes the next sequence number, and the local copy keeps it for
                    // this result.
                    int log_count = this.log_count++;
                    double d = 0;
                    if (br.Data is JalriMex.AI.AIResult)
                    {
                        try
                        {
                            // The elapsed time is the number after the full-width colon in the
                            // last message. Any failure to find or parse it is ignored, and d
                            // stays 0.
                            d = double.Parse(br.Message?.LastOrDefault().Split('：')[1]);
                            Log.Info(string.Format("{0}.{1}", log_count, br.Message?.LastOrDefault()));
                        }
                        catch (Exception)
                        {
                        }


                        // A result with neither feature nor items is logged but still stored and
                        // processed.
                        var airesult = br.Data as JalriMex.AI.AIResult;
                        if (airesult.feature != null)
                        {
                            Logscale.Info("AI识别接收到特征码");
                        }
                        if (airesult.feature == null)
                        {
                            if (airesult.items == null || airesult.items.Count <= 0)
                            {
                                Logscale.Info("AI识别没有接收到特征码");

                            }
                        }

                        _AIResult = airesult;
                        List<shopsp_ai> list = new List<shopsp_ai>();
                        // Each recognised item becomes a shopsp_ai carrying the shared feature. An
                        // empty items list still sends one entry with an empty name and sim 0, so
                        // the feature reaches the subscriber. A null items list raises nothing.
                        if (airesult.items != null)
                        {
                            if (airesult.items.Count > 0)
                            {
                                foreach (var item in airesult.items)
                                {
                                    list.Add(new shopsp_ai { name = item.name, sim = item.sim, feature = airesult.feature });
                                    sb.Append(string.Format("name:{0} sim:{1} |", item.name, item.sim));
                                }
                            }
                            else
                            {
                                list.Add(new shopsp_ai { name = "", sim = 0, feature = airesult.feature });
                                sb.Append("未识别到商品");
                            }
                            Logscale.Info("调用AI识别" + sb);
                            if (TransfEventAI != null)
                            {
                                TransfEventAI(list, br.Success, "", log_count, d);
                            }
                        }
                        else
                        {
                            Logscale.Info("调用AI识别,items为null");
                        }



                    }
                    else
                    {
                        // Data that is not an AIResult is reported as a failure with a null list
                        // and the first message.
                        if (TransfEventAI != null)
                        {
                            TransfEventAI(null, br.Success, br.Message.FirstOrDefault(), log_count, d);
                        }
                        Logscale.Info("调用AI失败," + br.Message.FirstOrDefault());
                    }
                };

                // Handles weight readings from the AI form. It counts repeats for stability, shows
                // the reading through ShowWeight, resets name and price when the weight falls to
                // zero, relabels the unit, and announces stable new weights.
                AIBLL.SerialPortReceived += delegate (bool stable, decimal weight, string dw, string ol)
                {
                    if (weight_last == weight)
                    {
                        this._same_weight_count++;
                        if (this._same_weight_count >= 3)
                        {
                            this._stable_last_hand = true;
                        }
                    }
                    else
                    {
                        this._stable_last_hand = false;
                        this._same_weight_count = 0;
                    }

                    ShowWeight(weight, stable || this._stable_last_hand, ol);
                    //归零
                    if (weight <= 0)
                    {
                        // Only the first zero reading after a non-zero one acts. It sends
                        // TransfEventAI with an empty list and sequence -9, and clears lblName and
                        // lblPrice on the UI thread if either still holds a product.
                        if (weight != weight_last)
                        {
                            Logscale.Info("SerialPortReceived:" + stable + "," + weight);
                            List<shopsp_ai> list = new List<shopsp_ai>();
                            if (TransfEventAI != null)
                            {
                                TransfEventAI(list, false, "", -9, 0);
                            }
                            // The price check compares against 0 rounded to _dj_digit places, the
                            // same text the reset writes.
                            if (lblName.Text != "" || lblPrice.Text != Utility.DecimalExtension.Digit(0, _dj_digit).ToString())
                            {
                                lblPrice.BeginInvoke((EventHandler)delegate
                                {
                                    lblPrice.Text = Utility.DecimalExtension.Digit(0, _dj_digit).ToString();
                                    lblName.Text = "";
                                });

                            }


                        }

                    }

                    // An empty unit keeps the current label.
                    if (dw != "" && dw != dw_last)
                    {
                        label1.Text = "重量(" + dw + ")";
                        dw_last = dw;
                    }

                    //稳定且有货品时关闭无货品提示框
                    if (stable == true && weight > 0 && weight_last != weight)
                    {
                        // Only a stable, positive reading that differs from the previous one
                        // raises TransfEventShowJe. A settle from 0 to 1.25 fires once, and
                        // repeated 1.25 readings do not.
                        Log.Info(weight_last + "   " + weight);
                        TransfEventShowJe?.Invoke(weight);
                    }

                    // weight_last is updated last so every check above compared against the
                    // earlier reading.
                    weight_last = weight;
                    _stable_last = stable;

                };
                AIBLL.Init();
            }
            catch (Exception ex)
            {
                Logscale.Info("调用AI识别异常:" + ex.Message);
            }

        }

        /// <summary>
        /// Records a sale for AI learning on a thread-pool task. The last recognition's items, the
        /// sold product's mc and ai_sim, and the given feature go to AIBLL.AddOrUpdate. Nothing
        /// happens before the first AIResult arrives, and errors are only logged.
        /// </summary>
        public void SalesItem(Tb_Shopsp sp, string feature)
        {
            Task.Run(() =>
            {
                if (_AIResult == null)
                {
                    return;
                }
                try
                {
                    JalriMex.AI.AIResult _AIResult2 = new JalriMex.AI.AIResult();
                    _AIResult2.items = _AIResult?.items;
                    _AIResult2.sales_name = sp.mc;
                    _AIResult2.sales_sim = sp.ai_sim;
                    _AIResult2.feature = feature;
                    AIBLL.AddOrUpdate(_AIResult2);
                    Logscale.Info("AI学习:" + _AIResult2.sales_name + "sp.ai_sim:" + sp.ai_sim);
                }
                catch (Exception ex)
                {
                    Logscale.Info("调用AI学习异常:" + ex.Message);
                }
            });


        }

        /// <summary>
        /// Triggers a manual recognition and writes ai_enable = 1 under section "Parameter" of the
        /// AI INI file.
        /// </summary>
        public void btn_hand_Click(object sender, EventArgs e)
        {
            Utility.VoiceUtil.Send(false);
            AIBLL.Identify();

            IniUtil iniUtil = new IniUtil(PublicUtil.AiSettingIni);
            iniUtil.SetValue("Parameter", "ai_enable", "1");
        }

        private void btn_hand_Click_1(object sender, EventArgs e)
        {
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. A 1024×70 dark strip at the top holds the weight, price, amount and
        /// name columns, the lbl_lxcz weight and the tare, zero and weigh buttons. Below it, the
        /// content panel holds the title, the not-connected tip, the txtWeight box with its unit,
        /// the numeric keypad and the confirm button txtTotal. Events for these controls, Shown and
        /// FormClosed are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.content = new System.Windows.Forms.Panel();
            this.lblTips = new System.Windows.Forms.Label();
            this.txtTotal = new Utility.XLabel();
            this.xPanel1 = new Utility.XPanel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.keyboardNumeric1 = new Utility.Controls.Keyboard.KeyboardNumeric();
            this.lblTitle = new System.Windows.Forms.Panel();
            this.txtName = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.container = new System.Windows.Forms.Panel();
            this.lbl_lxcz = new System.Windows.Forms.Label();
            this.btn_hand = new Utility.XLabel();
            this.lbl_lxcz_title = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTare = new Utility.XLabel();
            this.btnCleart = new Utility.XLabel();
            this.btnWeight = new Utility.XLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.line3 = new System.Windows.Forms.Label();
            this.line2 = new System.Windows.Forms.Label();
            this.line1 = new System.Windows.Forms.Label();
            this.content.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.lblTitle.SuspendLayout();
            this.container.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // content
            // 
            this.content.Controls.Add(this.lblTips);
            this.content.Controls.Add(this.txtTotal);
            this.content.Controls.Add(this.xPanel1);
            this.content.Controls.Add(this.keyboardNumeric1);
            this.content.Controls.Add(this.lblTitle);
            this.content.Controls.Add(this.label5);
            this.content.Location = new System.Drawing.Point(272, 132);
            this.content.Name = "content";
            this.content.Size = new System.Drawing.Size(464, 556);
            this.content.TabIndex = 1;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.lblTips.Image = global::UI.Properties.Resources.lbltip;
            this.lblTips.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Location = new System.Drawing.Point(73, 72);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(271, 17);
            this.lblTips.TabIndex = 19;
            this.lblTips.Text = "     电子秤未连接，请前往\"设置-计价秤\"进行配置";
            this.lblTips.Visible = false;
            // 
            // txtTotal
            // 
            this.txtTotal._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.txtTotal._Border = 0;
            this.txtTotal._BorderColor = System.Drawing.Color.White;
            this.txtTotal._ForeColor = System.Drawing.Color.White;
            this.txtTotal._Radius = 15;
            this.txtTotal.AccessibleName = "";
            this.txtTotal.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTotal.Location = new System.Drawing.Point(74, 474);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(317, 52);
            this.txtTotal.TabIndex = 18;
            this.txtTotal.Text = "确定";
            this.txtTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtTotal.Click += new System.EventHandler(this.txtTotal_Click);
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.lblUnit);
            this.xPanel1.Controls.Add(this.btnClean);
            this.xPanel1.Controls.Add(this.txtWeight);
            this.xPanel1.Location = new System.Drawing.Point(73, 99);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(319, 52);
            this.xPanel1.TabIndex = 17;
            // 
            // lblUnit
            // 
            this.lblUnit.BackColor = System.Drawing.Color.White;
            this.lblUnit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lblUnit.Location = new System.Drawing.Point(268, 1);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(48, 50);
            this.lblUnit.TabIndex = 3;
            this.lblUnit.Text = "KG";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClean
            // 
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(411, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(32, 32);
            this.btnClean.TabIndex = 4;
            // 
            // txtWeight
            // 
            this.txtWeight.BackColor = System.Drawing.Color.White;
            this.txtWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWeight.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtWeight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtWeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtWeight.Location = new System.Drawing.Point(11, 11);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(275, 32);
            this.txtWeight.TabIndex = 0;
            this.txtWeight.Tag = "true";
            this.txtWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWeight_KeyPress);
            this.txtWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtWeight_KeyUp);
            // 
            // keyboardNumeric1
            // 
            this.keyboardNumeric1.BackColor = System.Drawing.Color.White;
            this.keyboardNumeric1.Location = new System.Drawing.Point(68, 164);
            this.keyboardNumeric1.Name = "keyboardNumeric1";
            this.keyboardNumeric1.Size = new System.Drawing.Size(328, 292);
            this.keyboardNumeric1.TabIndex = 16;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Controls.Add(this.txtName);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(464, 60);
            this.lblTitle.TabIndex = 15;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtName.Location = new System.Drawing.Point(0, 0);
            this.txtName.Name = "txtName";
            this.txtName.Padding = new System.Windows.Forms.Padding(20);
            this.txtName.Size = new System.Drawing.Size(404, 60);
            this.txtName.TabIndex = 3;
            this.txtName.Tag = "";
            this.txtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(404, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 12;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label5.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label5.Location = new System.Drawing.Point(0, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(464, 1);
            this.label5.TabIndex = 13;
            // 
            // container
            // 
            this.container.BackColor = System.Drawing.Color.FromArgb(14, 58, 41);
            this.container.Controls.Add(this.lbl_lxcz);
            this.container.Controls.Add(this.btn_hand);
            this.container.Controls.Add(this.lbl_lxcz_title);
            this.container.Controls.Add(this.lblName);
            this.container.Controls.Add(this.flowLayoutPanel1);
            this.container.Controls.Add(this.label4);
            this.container.Controls.Add(this.label3);
            this.container.Controls.Add(this.label2);
            this.container.Controls.Add(this.lblPrice);
            this.container.Controls.Add(this.lblTotal);
            this.container.Controls.Add(this.lblWeight);
            this.container.Controls.Add(this.label1);
            this.container.Controls.Add(this.line3);
            this.container.Controls.Add(this.line2);
            this.container.Controls.Add(this.line1);
            this.container.Location = new System.Drawing.Point(0, 0);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(1024, 70);
            this.container.TabIndex = 0;
            // 
            // lbl_lxcz
            // 
            this.lbl_lxcz.AutoEllipsis = true;
            this.lbl_lxcz.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_lxcz.ForeColor = System.Drawing.Color.FromArgb(255, 255, 153);
            this.lbl_lxcz.Location = new System.Drawing.Point(120, 34);
            this.lbl_lxcz.Name = "lbl_lxcz";
            this.lbl_lxcz.Size = new System.Drawing.Size(85, 30);
            this.lbl_lxcz.TabIndex = 2;
            this.lbl_lxcz.Tag = "0";
            this.lbl_lxcz.Text = "0.000";
            this.lbl_lxcz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_lxcz.Visible = false;
            // 
            // btn_hand
            // 
            this.btn_hand._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_hand._Border = 0;
            this.btn_hand._BorderColor = System.Drawing.Color.White;
            this.btn_hand._ForeColor = System.Drawing.Color.White;
            this.btn_hand._Radius = 15;
            this.btn_hand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_hand.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_hand.Location = new System.Drawing.Point(706, 34);
            this.btn_hand.Margin = new System.Windows.Forms.Padding(3);
            this.btn_hand.Name = "btn_hand";
            this.btn_hand.Size = new System.Drawing.Size(70, 34);
            this.btn_hand.TabIndex = 3;
            this.btn_hand.Text = "识别";
            this.btn_hand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_hand.Visible = false;
            this.btn_hand.Click += new System.EventHandler(this.btn_hand_Click_1);
            // 
            // lbl_lxcz_title
            // 
            this.lbl_lxcz_title.AutoEllipsis = true;
            this.lbl_lxcz_title.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_lxcz_title.ForeColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.lbl_lxcz_title.Location = new System.Drawing.Point(129, 4);
            this.lbl_lxcz_title.Name = "lbl_lxcz_title";
            this.lbl_lxcz_title.Size = new System.Drawing.Size(72, 29);
            this.lbl_lxcz_title.TabIndex = 3;
            this.lbl_lxcz_title.Text = "当前重量";
            this.lbl_lxcz_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_lxcz_title.Visible = false;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(255, 255, 153);
            this.lblName.Location = new System.Drawing.Point(579, 33);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(127, 31);
            this.lblName.TabIndex = 1;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(14, 58, 41);
            this.flowLayoutPanel1.Controls.Add(this.btnTare);
            this.flowLayoutPanel1.Controls.Add(this.btnCleart);
            this.flowLayoutPanel1.Controls.Add(this.btnWeight);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(782, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(230, 63);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // btnTare
            // 
            this.btnTare._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnTare._Border = 0;
            this.btnTare._BorderColor = System.Drawing.Color.White;
            this.btnTare._ForeColor = System.Drawing.Color.White;
            this.btnTare._Radius = 15;
            this.btnTare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTare.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTare.Location = new System.Drawing.Point(157, 9);
            this.btnTare.Margin = new System.Windows.Forms.Padding(3);
            this.btnTare.Name = "btnTare";
            this.btnTare.Size = new System.Drawing.Size(70, 45);
            this.btnTare.TabIndex = 2;
            this.btnTare.Text = "去皮";
            this.btnTare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTare.Click += new System.EventHandler(this.btnTare_Click);
            // 
            // btnCleart
            // 
            this.btnCleart._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnCleart._Border = 0;
            this.btnCleart._BorderColor = System.Drawing.Color.White;
            this.btnCleart._ForeColor = System.Drawing.Color.White;
            this.btnCleart._Radius = 15;
            this.btnCleart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCleart.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCleart.Location = new System.Drawing.Point(81, 9);
            this.btnCleart.Margin = new System.Windows.Forms.Padding(3);
            this.btnCleart.Name = "btnCleart";
            this.btnCleart.Size = new System.Drawing.Size(70, 45);
            this.btnCleart.TabIndex = 2;
            this.btnCleart.Text = "归零";
            this.btnCleart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCleart.Click += new System.EventHandler(this.btnCleart_Click);
            // 
            // btnWeight
            // 
            this.btnWeight._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnWeight._Border = 0;
            this.btnWeight._BorderColor = System.Drawing.Color.White;
            this.btnWeight._ForeColor = System.Drawing.Color.White;
            this.btnWeight._Radius = 15;
            this.btnWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWeight.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnWeight.Location = new System.Drawing.Point(5, 9);
            this.btnWeight.Margin = new System.Windows.Forms.Padding(3);
            this.btnWeight.Name = "btnWeight";
            this.btnWeight.Size = new System.Drawing.Size(70, 45);
            this.btnWeight.TabIndex = 2;
            this.btnWeight.Text = "称重";
            this.btnWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnWeight.Click += new System.EventHandler(this.btnWeight_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoEllipsis = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.label4.Location = new System.Drawing.Point(575, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 37);
            this.label4.TabIndex = 1;
            this.label4.Text = "品名";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.label3.Location = new System.Drawing.Point(386, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(170, 37);
            this.label3.TabIndex = 1;
            this.label3.Text = "合计(元)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.label2.Location = new System.Drawing.Point(210, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 37);
            this.label2.TabIndex = 1;
            this.label2.Text = "单价(元)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoEllipsis = true;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(255, 255, 153);
            this.lblPrice.Location = new System.Drawing.Point(210, 33);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(170, 37);
            this.lblPrice.TabIndex = 1;
            this.lblPrice.Text = "0.00";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoEllipsis = true;
            this.lblTotal.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(255, 255, 153);
            this.lblTotal.Location = new System.Drawing.Point(386, 33);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(170, 37);
            this.lblTotal.TabIndex = 1;
            this.lblTotal.Text = "0.00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWeight
            // 
            this.lblWeight.AutoEllipsis = true;
            this.lblWeight.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblWeight.ForeColor = System.Drawing.Color.FromArgb(255, 255, 153);
            this.lblWeight.Location = new System.Drawing.Point(22, 33);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(162, 37);
            this.lblWeight.TabIndex = 1;
            this.lblWeight.Tag = "true";
            this.lblWeight.Text = "0.000";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(201, 201, 201);
            this.label1.Location = new System.Drawing.Point(19, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 37);
            this.label1.TabIndex = 1;
            this.label1.Text = "重量(千克)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // line3
            // 
            this.line3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.line3.ForeColor = System.Drawing.Color.FromArgb(160, 141, 116);
            this.line3.Location = new System.Drawing.Point(553, 0);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(10, 70);
            this.line3.TabIndex = 0;
            this.line3.Text = "|||||||||||||";
            this.line3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // line2
            // 
            this.line2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.line2.ForeColor = System.Drawing.Color.FromArgb(160, 141, 116);
            this.line2.Location = new System.Drawing.Point(378, 0);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(10, 70);
            this.line2.TabIndex = 0;
            this.line2.Text = "|||||||||||||";
            this.line2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // line1
            // 
            this.line1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.line1.ForeColor = System.Drawing.Color.FromArgb(160, 141, 116);
            this.line1.Location = new System.Drawing.Point(203, 0);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(10, 70);
            this.line1.TabIndex = 0;
            this.line1.Text = "|||||||||||||";
            this.line1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 756);
            this.Controls.Add(this.content);
            this.Controls.Add(this.container);
            this.Name = "FrmScale";
            this.Text = "电子秤";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmScale_FormClosed);
            this.Shown += new System.EventHandler(this.FrmScale_Shown);
            this.content.ResumeLayout(false);
            this.content.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.lblTitle.ResumeLayout(false);
            this.container.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.Label line3;
        private System.Windows.Forms.Label line2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Utility.XLabel btnCleart;
        private Utility.XLabel btnTare;
        private Utility.XLabel btnWeight;
        /// <summary>
        /// Its text is parsed as the unit price in every amount calculation; this class writes it
        /// only when resetting it to zero.
        /// </summary>
        public System.Windows.Forms.Label lblTotal;
        public System.Windows.Forms.Label lblPrice;
        public System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel lblTitle;
        private Utility.Controls.Keyboard.KeyboardNumeric keyboardNumeric1;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label btnClean;
        private Utility.XLabel txtTotal;
        private System.Windows.Forms.Label lblTips;
        public System.Windows.Forms.Label txtName;
        public System.Windows.Forms.Label lblWeight;
        /// <summary>
        /// Entry box used when _MDIChild is true; txtTotal_Click reads the confirmed weight from
        /// it.
        /// </summary>
        public System.Windows.Forms.TextBox txtWeight;
        public System.Windows.Forms.Panel container;
        public System.Windows.Forms.Panel content;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Utility.XLabel btn_hand;
        /// <summary>
        /// Its text is parsed as the weight for amounts when dzc_lxcz is 1; this class never writes
        /// it.
        /// </summary>
        public System.Windows.Forms.Label lbl_lxcz;
        private System.Windows.Forms.Label lbl_lxcz_title;
    }
}
