/*
 * Reads weight frames from a serial-port scale, shows the weight and the amount it yields against
 * the price in lblPrice, and lets the user type a weight instead. The constructor hands
 * DoWorkAsync a setup delegate, which loads the saved scale settings and configures and opens
 * serialPort1, and a result delegate, which reads the Success flag and messages that setup left in
 * br. Each DataReceived frame is parsed and pushed onto the UI thread: the header labels are
 * updated when _MDIChild is false, and the input box and confirm button when it is true. Key
 * presses set _modify so incoming frames stop overwriting a typed weight. The tare and zero
 * buttons write short command strings back to the scale.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 电子秤称重控件
    /// </summary>
    public partial class ScaleControl : UserControl
    {
        /// <summary>
        /// Signature of the handler that receives a decimal from this control.
        /// </summary>
        public delegate void TransfDelegate(decimal val);
        /// <summary>
        /// Raised only by btnWeight_Click, always with 0.00m rather than the shown weight; it is
        /// null with no subscriber, hence the null-conditional invoke there.
        /// </summary>
        public event TransfDelegate TransfEvent;
    
        #region 字段
        /// <summary>
        /// 输出缓冲区变化比较
        /// </summary>
        private string readbuffer_last;

        /// <summary>
        /// 是否为修改金额
        /// </summary>
        private bool _modify;
        /// <summary>
        /// 是否为mdi子窗体
        /// </summary>
        public bool _MDIChild;
        #endregion

        #region 属性

        /// <summary>
        /// Static logger shared by all instances; it records setup errors, port errors and each
        /// changed frame.
        /// </summary>
        protected static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");
        #endregion

        #region 构造涵数
        /// <summary>
        /// 构造涵数
        /// </summary>
        public ScaleControl()
        {
            // Must run before the setup delegate, because that delegate uses serialPort1 and
            // lblTips, which are created here.
            InitializeComponent();

            this.DoWorkAsync(br =>
            {
                try
                {


                    // SerialPort refuses a PortName change while open, so an open port is closed
                    // before it is reconfigured.
                    if (serialPort1 != null && serialPort1.IsOpen)
                    {
                        serialPort1.Close();
                    }

                    DzcParamModel dzcParamModel = this.GetDzcParam();

                    // A missing or unparseable dzc_is_link reads as 0 and also shows the tip, but
                    // setup still goes on to open the port.
                    if (dzcParamModel.dzc_is_link != 1)
                    {
                        lblTips.Visible = true;
                    }

                    // Only the port name comes from the settings; a missing dzc_port gives null,
                    // which the PortName setter rejects with an exception that lands in the catch
                    // below.
                    serialPort1.PortName = dzcParamModel.dzc_port;
                    serialPort1.BaudRate = 9600;
                    serialPort1.DataBits = 8;
                    serialPort1.StopBits = System.IO.Ports.StopBits.One;
                    serialPort1.Parity = System.IO.Ports.Parity.None;
                    serialPort1.Encoding = System.Text.Encoding.GetEncoding("GB2312");
                    serialPort1.Handshake = System.IO.Ports.Handshake.None;
                    serialPort1.WriteTimeout = 3000;
                    serialPort1.ReadTimeout = 3000;
                    // DataReceived is raised once at least 16 bytes are waiting in the receive
                    // buffer.
                    serialPort1.ReceivedBytesThreshold = 16;

                    if (!serialPort1.IsOpen)
                    {
                        serialPort1.Open();
                    }
                }
                catch (Exception ee)
                {
                    // The port is closed again so a failed setup does not leave it open, and the
                    // error text goes into br for the result delegate.
                    Log.Error(ee);

                    if (serialPort1 != null && serialPort1.IsOpen)
                    {
                        serialPort1.Close();
                    }
                    br.Message.Add(ee.Message);
                    br.Success = false;
                    return br;
                }

                br.Success = true;
                return br;
            }, br =>
            {
                // On failure the weight text is selected, the tip is shown and the first message
                // is shown modally; FirstOrDefault gives null if br holds no message.
                if (!br.Success)
                {
                    txtWeight.SelectAll();
                    lblTips.Visible = true;
                    using (Messages msg = new Messages(br.Message.FirstOrDefault()))
                    {
                        msg.ShowDialog(this);
                    }
                }
            });
        }





        #endregion

        #region 页面加工时
        /// <summary>
        /// 页面加工时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FrmScale_Load(object sender, EventArgs e)
        {

        }


        #endregion

        /// <summary>
        /// 数键处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Letters, top-row digits, keypad digits and Backspace count as manual entry: the red
            // unstable colour is reset and _modify blocks serial updates of txtWeight. Only
            // FrmScale_FormClosed clears the flag.
            if ((keyData >= Keys.A && keyData <= Keys.Z) ||
                (keyData >= Keys.NumPad0 && keyData <= Keys.NumPad9) ||
                (keyData >= Keys.D0 && keyData <= Keys.D9) ||
                (keyData == Keys.Back))
            {
                txtWeight.ForeColor = Color.FromArgb(51, 51, 51);
                _modify = true;
            }
            // Passing on to the base keeps normal key handling, so the keys still reach txtWeight.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Each setting is the value of the first Ts_Local row whose bm matches the key. Missing or
        /// unparseable numbers become 0 and missing text values become null; for example, a
        /// dzc_wait_time of "1.5" gives 1.5 and "abc" gives 0.
        /// </summary>
        private DzcParamModel GetDzcParam()
        {
            Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
            List<Ts_Local> list = ts_LocalBLL.Get();

            DzcParamModel dzcParamModel = new DzcParamModel();

            int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_is_link")?.value, out int dzc_is_link);
            dzcParamModel.dzc_is_link = dzc_is_link;
            int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_show_type")?.value, out int dzc_show_type);
            dzcParamModel.dzc_show_type = dzc_show_type;
            int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_lxcz")?.value, out int dzc_lxcz);
            dzcParamModel.dzc_lxcz = dzc_lxcz;
            dzcParamModel.dzc_pp = list.FirstOrDefault(t => t.bm == "dzc_pp")?.value;
            dzcParamModel.dzc_port = list.FirstOrDefault(t => t.bm == "dzc_port")?.value;
            dzcParamModel.dzc_parm_set = list.FirstOrDefault(t => t.bm == "dzc_parm_set")?.value;
            dzcParamModel.dzc_send_str = list.FirstOrDefault(t => t.bm == "dzc_send_str")?.value;
            int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_send_str_asc")?.value, out int dzc_send_str_asc);
            dzcParamModel.dzc_send_str_asc = dzc_send_str_asc;
            decimal.TryParse(list.FirstOrDefault(t => t.bm == "dzc_wait_time")?.value, out decimal dzc_wait_time);
            dzcParamModel.dzc_wait_time = dzc_wait_time;
            int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_str_min_len")?.value, out int dzc_str_min_len);
            dzcParamModel.dzc_str_min_len = dzc_str_min_len;
            int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_data_format")?.value, out int dzc_data_format);
            dzcParamModel.dzc_data_format = dzc_data_format;
            int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_zl_digit")?.value, out int dzc_zl_digit);
            dzcParamModel.dzc_zl_digit = dzc_zl_digit;
            int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_out_str_first")?.value, out int dzc_out_str_first);
            dzcParamModel.dzc_out_str_first = dzc_out_str_first;
            int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_out_str_len")?.value, out int dzc_out_str_len);
            dzcParamModel.dzc_out_str_len = dzc_out_str_len;
            decimal.TryParse(list.FirstOrDefault(t => t.bm == "dzc_zl_scale")?.value, out decimal dzc_zl_scale);
            dzcParamModel.dzc_zl_scale = dzc_zl_scale;
            int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out int dzc_is_read_wdzl);
            dzcParamModel.dzc_is_read_wdzl = dzc_is_read_wdzl;
            int.TryParse(list.FirstOrDefault(t => t.bm == "dzc_send_type")?.value, out int dzc_send_type);
            dzcParamModel.dzc_send_type = dzc_send_type;

            return dzcParamModel;
        }


        /// <summary>
        /// 文本输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWeight_KeyUp(object sender, KeyEventArgs e)
        {
            // The total is recomputed here only after manual entry; otherwise DataReceived keeps
            // it current. With text "1.250" and price "12.00", the product 15.0000 is formatted
            // through Digit(2).
            if (_modify)
            {
                // Text that does not parse counts as a weight of 0, so the total becomes 0.
                decimal.TryParse(txtWeight.Text, out decimal weight);
                decimal.TryParse(lblPrice.Text, out decimal price);
                txtTotal.Text = "确定 " + ParamController._money_symbol + (weight * price).Digit(2);
            }
        }

        /// <summary>
        /// 点击返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 窗体关闭后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmScale_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the flag lets serial frames write into txtWeight again.
            _modify = false;
        }


        /// <summary>
        /// 串口接收处理
        /// 电子秤返回数据：4b-20-53-20-20-20-30-2e-30-32-34-20-20-20
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {

                // The port is taken from sender, so the handler reads whichever port raised the
                // event.
                var com = (System.IO.Ports.SerialPort)sender;

                #region 用于读取的缓冲区
                // Takes every byte waiting at this moment. That can be part of a frame or several
                // frames, and parsing below uses fixed offsets from the start of whatever was
                // read.
                int buffer = com.BytesToRead;//用于读取的缓冲区大小
                #endregion

                #region 创建字节变量来存储读取的字节数
                byte[] bytes = new byte[buffer];//用于存储读取的字节数
                #endregion

                #region 读取字节到指定缓冲区
                com.Read(bytes, 0, buffer);//读取字节数到指定缓冲区
                #endregion

                // ASCII decoding turns any byte above 0x7F into '?'.
                string readbuffer = System.Text.Encoding.ASCII.GetString(bytes);

                // Logs only when the read differs from the previous one, so a steady weight is not
                // logged on every frame.
                if (!readbuffer.Equals(readbuffer_last))
                {
                    readbuffer_last = readbuffer;

                    Log.Info("电子秤返回数据：" + readbuffer);
                }

                // The frame must hold at least 11 characters: the status is the third character
                // and the weight the next eight. A shorter read is skipped and the port stays
                // open. Weight text that does not parse gives 0.
                if (readbuffer.Length < 11)
                {
                    return;
                }
                // "S" selects the normal colour and a Tag of true; any other status character
                // turns the reading red and sets the Tag to false.
                string status = readbuffer.Substring(2, 1);
                // Characters 3 to 10 hold the weight, and leading spaces are accepted; for
                // example, "ABS  12.345XYZ" gives status "S" and a weight of 12.345.
                decimal.TryParse(readbuffer.Substring(3, 8), out decimal weight);

                // DataReceived runs off the UI thread, so the labels are changed through Invoke,
                // which needs a created handle; this branch serves the non-MDI header display.
                if (lblWeight.IsHandleCreated && !_MDIChild)
                {
                    lblWeight.Invoke(new EventHandler(delegate


                    {
                        switch (status)
                        {
                            case "S":
                                lblWeight.ForeColor = Color.FromArgb(255, 255, 153);
                                lblWeight.Tag = true;
                                break;
                            default:
                                lblWeight.ForeColor = Color.Red;
                                lblWeight.Tag = false;
                                break;
                        }

                        // Weight is shown with Digit(3), and the total is weight times lblPrice; a
                        // price that does not parse makes the total 0.
                        lblWeight.Text = weight.Digit(3).ToString();

                        decimal.TryParse(lblPrice.Text, out decimal price);

                        lblTotal.Text = (weight * price).Digit(2).ToString();
                    }));
                }

                if (txtWeight.IsHandleCreated && _MDIChild)
                {
                    txtWeight.Invoke(new EventHandler(delegate
                    {
                        switch (status)
                        {
                            case "S":
                                txtWeight.ForeColor = Color.FromArgb(51, 51, 51);
                                txtWeight.Tag = true;
                                break;
                            default:
                                txtWeight.ForeColor = Color.Red;
                                txtWeight.Tag = false;
                                break;
                        }

                        // A typed weight is kept while _modify is set, though the colour still
                        // follows the scale status.
                        if (!_modify)
                        {
                            txtWeight.Text = weight.Digit(3).ToString();
                            decimal.TryParse(lblPrice.Text, out decimal price);
                            txtTotal.Text = "确定 " + ParamController._money_symbol + (weight * price).Digit(2);
                        }
                    }));
                }

            }
            catch (Exception ee)
            {
                // Any parsing or UI error closes the port, and after that no more frames arrive;
                // the shown code opens it only in the constructor.
                Log.Error(ee);

                if (serialPort1 != null && serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
            }
        }

        /// <summary>
        /// 点击称重
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWeight_Click(object sender, EventArgs e)
        {
            // Subscribers get 0.00m no matter what weight is displayed.
            TransfEvent?.Invoke(0.00m);
        }

        /// <summary>
        /// 点击去皮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTare_Click(object sender, EventArgs e)
        {
            try
            {
                // The tare command is "<TK>" followed by a tab, sent as ASCII bytes; a closed or
                // failed port is only logged.
                string send_str = "<TK>" + '\x0009';
                byte[] buff = System.Text.Encoding.ASCII.GetBytes(send_str);
                serialPort1.Write(buff, 0, buff.Count());
            }
            catch (Exception ee)
            {
                Log.Error("调用去皮出错：" + ee.Message);
            }
        }

        private void btnCleart_Click(object sender, EventArgs e)
        {
            try
            {
                // Zeroing uses the same framing as tare, with "<ZK>" and a trailing tab; errors
                // are only logged.
                string send_str = "<ZK>" + '\x0009';
                byte[] buff = System.Text.Encoding.ASCII.GetBytes(send_str);
                serialPort1.Write(buff, 0, buff.Count());
            }
            catch (Exception ee)
            {
                Log.Error("调用清零出错：" + ee.Message);
            }
        }

        private void txtTotal_Click(object sender, EventArgs e)
        {

        }

    }
}
