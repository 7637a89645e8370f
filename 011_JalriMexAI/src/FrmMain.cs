/*
 * Runs as a hidden Windows Forms host that reads a serial scale, decides when an item on it is
 * worth photographing, sends the camera picture to AI recognition, filters the candidates by
 * confidence, maps them to goods and reports them through events. LoadParameters fills the static
 * _PM from the ini file, starts the camera and then calls Init, which opens the serial port and
 * attaches SerialPort_DataReceived. Each serial read parses a weight, raises SerialPortReceived on
 * a pool thread and updates stability counters. It then marshals to the UI thread, where it may
 * start Identify_Click, either on lift-off (Start) or once the weight has settled (Stable).
 * Identify_Click takes a picture, calls AIBLL.Recognize, trims and merges candidates with the
 * previous result and raises AIReceived. _IdentifyFinish keeps identifications from overlapping, a
 * return to zero resets the per-item state, and AddOrUpdate sets _flag_sales so the next finished
 * identification is not reported.
 */
using AForge.Video;
using Ionic.Zlib;
using Microsoft.Ink;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AForge.Controls;
using AForge.Video.DirectShow;
using System.IO;
using System.Diagnostics;
using System.Xml.Linq;

namespace JalriMex.AI
{
    public class FrmMain : Form
    {
        /// <summary>
        /// 单次AI识别时间统计计时开始
        /// </summary>
        DateTime dt1 = DateTime.Now;
        /// <summary>
        /// 单次AI识别时间统计计时结束
        /// </summary>
        DateTime dt2 = DateTime.Now;
        /// <summary>
        /// Static, so every instance shares one ini file under the application's AI\Config folder.
        /// The ai_enable key is read from it again at each automatic trigger, so changing that key
        /// pauses or resumes identification without a parameter reload.
        /// </summary>
        static IniUtil ini = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "AI\\Config\\Setting.ini");
        /// <summary>
        /// Static parameter set filled by LoadParameters and read by the serial handler and both
        /// Identify_Click overloads. Because it is static, a reload in any instance changes the
        /// behaviour of all of them, and the quantity overload of Identify_Click writes ai_qz_limit
        /// into it directly.
        /// </summary>
        static ParameterModel _PM = new ParameterModel();
        /// <summary>
        /// Static flag set near the start of LoadParameters(bool). Init and Setting check it so
        /// that parameters are loaded before the port is opened or the settings form is built.
        /// </summary>
        static bool _loadParaeter = false;
        /// <summary>
        /// 标准版
        /// </summary>
        IAIBLL AIBLL = new AIBLL();
        /// <summary>
        /// 商品
        /// </summary>
        ISPBLL SPBLL = new SPBLL();
        /// <summary>
        /// 畅言版本
        /// </summary>
        ICYAIBLL CYAIBLL = new CYAIBLL();
        /// <summary>
        /// Supplies the live video source that InitCamera attaches to the hidden player, and the
        /// still frames that GetPicture saves for recognition.
        /// </summary>
        private CameraCapture camera = new CameraCapture();
        /// <summary>
        /// 识别是否完成
        /// </summary>
        bool _IdentifyFinish = true;
        /// <summary>
        /// 重量浮动比较值
        /// </summary>
        decimal _WeightFloatDiff = 0.004M;
        /// <summary>
        /// 重量差比较值
        /// </summary>
        decimal _WeightDiff = 0.010M;
        /// <summary>
        /// 识别次数
        /// </summary>
        long _IdentifyCount = 0L;
        /// <summary>
        /// 图片大小
        /// </summary>
        long _ImageLength = 0L;
        /// <summary>
        /// 图片为空重试次数
        /// </summary>
        int _ImageFailCount = 0;
        /// <summary>
        /// 当前AI识别结果
        /// </summary>
        AIModel _AIModel = null;
        /// <summary>
        /// 第一次识别结果
        /// </summary>
        AIModel _AIModelOne = null;
        /// <summary>
        /// 第二次识别结果
        /// </summary>
        AIModel _AIModelTwo = null;
        /// <summary>
        /// 保存的商品名称列表
        /// </summary>
        AIResult _AiItems = null;

        /// <summary>
        /// 稳定后识别次数
        /// </summary>
        int _IdentifyTwoCount = 0;

        /// <summary>
        /// 电脑秤的串口
        /// </summary>
        private SerialPort _SerialPort = null;

        /// <summary>
        /// 当前重量
        /// </summary>
        public decimal _Weight = 0.000M;
        /// <summary>
        /// 上次接收的串口数据
        /// </summary>
        string _WeightStr = string.Empty;
        /// <summary>
        /// 称重是否稳定标识
        /// </summary>
        public bool _WeightStable = false;
        /// <summary>
        /// 稳定状态字符
        /// </summary>
        string _StableStr = string.Empty;
        /// <summary>
        /// 上一次重量
        /// </summary>
        decimal _WeightLast = 0.000M;
        /// <summary>
        /// 重量稳定等于相同的次数
        /// </summary>
        long _WeightEqualCount = 0;
        /// <summary>
        /// 非稳定判断重量不变次数
        /// </summary>
        int _EnableWeightEqualCount = 0;
        /// <summary>
        /// 连续识别时每次设定的重量差
        /// </summary>
        decimal _WeightTwoLast = 0M;
        /// <summary>
        /// 上次稳定后的重量
        /// </summary>
        decimal _WeightSalseLast = 0M;
        /// <summary>
        /// 第几次稳定后识别
        /// </summary>
        int _ContinuousCount = 2;
        /// <summary>
        /// 重量是否大于0标识
        /// </summary>
        bool _WeightGtZero = true;
        /// <summary>
        /// 重量归0标识
        /// </summary>
        bool _WeightZero = true;

        /// <summary>
        /// 注册状态
        /// </summary>
        bool _Register = false;

        /// <summary>
        /// 重量异常标识
        /// </summary>
        bool err_weight;
        /// <summary>
        /// 异常重量值
        /// </summary>
        decimal err_weight_val;
        /// <summary>
        /// 上次重量
        /// </summary>
        decimal weight_old;
        /// <summary>
        /// 商品已销售标识
        /// </summary>
        bool _flag_sales;
        /// <summary>
        /// 重量提示信息
        /// </summary>
        string _ol = "";

        #region Register 
        /// <summary>
        /// Starts AIBLL.Register on a pool thread. The guard stops later Init calls from starting
        /// it again, but the flag is only set once the task runs, not when it is queued.
        /// </summary>
        void Register()
        {
            if (!_Register)
            {
                Task.Run(() =>
                {
                    _Register = true;
                    AIBLL.Register();
                });
            }
        }
        #endregion
        #region Event
        /// <summary>
        /// Raised at the end of each Identify_Click that _flag_sales does not suppress, and by the
        /// warm-up loop in RunAiService. On success Data is normally an AIResult.
        /// </summary>
        public delegate void AIDataReceivedEventHandler(BaseResult br);
        public event AIDataReceivedEventHandler AIReceived;
        /// <summary>
        /// Raised from a pool thread on every parsed serial read. conver_units carries the display
        /// unit label, and ol carries the sticky warning text (overweight or not zeroed), or an
        /// empty string.
        /// </summary>
        public delegate void DataReceivedEventHandler(bool stable, decimal weight, string conver_units,string ol=null);
        public event DataReceivedEventHandler SerialPortReceived;
        /// <summary>
        /// Raised with 1 when the speech window closes and with 2 when the handwriting window
        /// starts closing, so the host can restore its own input state.
        /// </summary>
        public delegate void CallbackEventHandler(object obj);
        public event CallbackEventHandler CallbackReceived;
        #endregion
        #region 构造
        /// <summary>
        /// The form is kept invisible: zero size, zero opacity, no taskbar entry and no icon. It
        /// still exists for the hidden video player and as the target of BeginInvoke from the
        /// serial handler, which needs a created window handle.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();

            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.Visible = false;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.WindowState = FormWindowState.Maximized;
            this.Width = 0;
            this.Height = 0;
            this.Opacity = 0.00;
            KillOther();
        }

        /// <summary>
        /// Ends the first running process whose name matches the fixed name searched for. Any
        /// failure, such as the process exiting first or access being denied, is swallowed so
        /// construction continues.
        /// </summary>
        void KillOther()
        {
            try
            {
                var ps = Process.GetProcessesByName("AIBQC").FirstOrDefault();

                if (ps != null)
                {
                    Log.Info("检测到AIBQC.exe在运行，开始强制退出");
                    ps.Kill();
                }
            }
            catch (Exception )
            {

            }
        }

        #region 电子秤数据接收
        /// <summary>
        /// 电子秤数据接收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Stays 0 when a frame cannot be parsed, so an unreadable read flows on as a zero
                // weight rather than keeping the last value.
                decimal _NewWeight = 0.000M;

                // ReadExisting returns whatever is buffered, so one read may hold part of a frame
                // or more than one frame. This is why the non-CAS branch joins fragments across
                // calls.
                string BR = _SerialPort.ReadExisting();
                // Only the exact brand value "CAS" selects this parser; every other configured
                // value uses the 16-character framed parser below. This branch sets _StableStr but
                // does not change _WeightStable.
                if (_PM.dzc_pp == "CAS")
                {
                    #region CAS电子秤
                    try
                    {
                        if (BR.Length >= 6)
                        {
                            /*返回数据*/
                            //U00.000kg
                            int NSG = 0;
                            // The frame starts at the first 'U', or at the first 'S' if there is
                            // no 'U'; when neither appears, parsing starts at index 0.
                            if (BR.IndexOf('U') > -1)
                            {
                                NSG = BR.IndexOf('U');
                            }
                            else if (BR.IndexOf('S') > -1)
                            {
                                NSG = BR.IndexOf('S');
                            }
                            var STR = BR.Substring(NSG);// 00.000kg
                            if (STR.Length >= 1)
                            {
                                _StableStr = STR.Substring(0, 1);
                            }
                            // Takes the five characters after the status letter and scales them by
                            // 1000. For example "U01234" gives "01234", which parses as 1234 and
                            // becomes 1.234; a shorter tail leaves the weight at 0.
                            var STR2 = BR.Substring(NSG + 1);
                            if (STR2.Length >= 5)
                            {
                                STR2 = STR2.Substring(0, 5);
                                decimal.TryParse(STR2, out _NewWeight);
                                _NewWeight = _NewWeight / 1000;
                            }
                        }
                    }
                    catch (Exception )
                    {

                    }
                    try
                    {
                        //重量处理,屏蔽异常重量值
                        if (_NewWeight.Digit(3) == (weight_old / 10).Digit(3,false) || (_NewWeight / 10).Digit(3, false) == weight_old.Digit(3))
                        {
                            Log.Info(string.Format("重量异常，上次重量：{0},当前重量：{1}，稳定状态：{2}，原数据{3}", weight_old, _NewWeight,_StableStr,BR));
                            _StableStr = "U";
                            _NewWeight = 0;
                        }
                        // Stores the value after filtering, so after a rejection the next reading
                        // is compared against 0 rather than against the rejected value.
                        weight_old = _NewWeight;
                    }
                    catch (Exception )
                    {
                        
                    }
                    #endregion
                }
                else
                {
                    #region 捷斯艾秤和其它秤
                    // Frames are 16 characters that start with the control pair \x01\x02. A read
                    // that is already a complete frame is used as it is, and any held fragment is
                    // discarded so it cannot be joined to the next read.
                    if (BR.StartsWith("\x01\x02") && BR.Length >= 16)
                    {
                        if (!string.IsNullOrEmpty(_WeightStr))
                        {
                            _WeightStr = string.Empty;
                        }
                    }
                    else if (!string.IsNullOrEmpty(_WeightStr))
                    {
                        // The held fragment is joined in front of the new read, and the new read
                        // becomes the held fragment for the next call. For example, a frame split
                        // 10 + 6 across two reads is rebuilt by cutting 16 characters from the
                        // first \x01.
                        var temp = _WeightStr + BR;
                        _WeightStr = BR;
                        if (temp.Contains("\x01\x02"))
                        {
                            temp = temp.Substring(temp.IndexOf("\x01"));
                            if (temp.Length >= 16)
                            {
                                BR = temp.Substring(0, 16);
                            }
                            else
                            {
                                Log.Info("电子秤两次数据长度错误：" + temp);
                                BR = "";
                            }
                        }
                        else
                        {
                            Log.Info("电子秤两次数据错误：" + BR);
                            BR = "";
                        }
                    }
                    else
                    {
                        // The first fragment with nothing held is only stored. The handler returns
                        // without updating the weight, raising events or counting stability.
                        _WeightStr = BR;
                        return;
                    }

                    if (BR.Length < 16)
                    {
                        Log.Info("电子秤返回数据长度不足16位");
                        BR = "";
                    }

                    // Fixed layout: index 2 is the status character and indexes 3 to 9 are a
                    // seven-character weight field. 'S' means stable, and 'F' forces the weight to
                    // 0 and later sets the overweight text.
                    _StableStr = BR.Substring(2, 1);
                    _WeightStable = _StableStr == "S";
                    decimal.TryParse(BR.Substring(3, 7), out _NewWeight);
                    if (_StableStr == "F")
                    {
                        _NewWeight = 0;
                    }
                    #endregion
                }

                // With unit conversion on and unit not 2, the kilogram reading is doubled. For
                // example, 1.250 becomes 2.500 and is labelled "500g" for unit 1 or "斤" otherwise.
                // Unit 2 keeps the value and labels it "公斤", and with conversion off the label is
                // "千克".
                if (_PM.conver_units == 1 && _PM.unit != 2)
                {
                    _NewWeight = _NewWeight * 2;
                }
                // Rounded to zl_digit places (default 3) by the Digit extension. All later
                // comparisons use this rounded _Weight, while the warning checks below use the
                // unrounded _NewWeight.
                _Weight = _NewWeight.Digit(_PM.zl_digit);

                // Warning text and the event are handled on a pool thread so listeners do not run
                // on the serial thread. The closure captures the local _NewWeight but reads
                // _StableStr, _WeightStable and _Weight from the fields when the task runs.
                Task.Run(() =>
                {
                    if (_StableStr == "F")
                    {
                        Log.Info(string.Format("超重提示！当前重量为：{0}", _NewWeight));
                        _ol = "超重";
                    }
                    // A negative reading larger in size than return_zero is recorded only once per
                    // distinct value. err_weight then stays set until a positive reading or a
                    // stable zero arrives.
                    if (_NewWeight < 0 && err_weight_val != _NewWeight && Math.Abs(_NewWeight) > _PM.return_zero)
                    {
                        err_weight = true;
                        err_weight_val = _NewWeight;
                        Log.Info(string.Format("重量异常！当前重量为：{0}", _NewWeight));
                    }
                    // A positive reading after an unresolved negative one clears the error. The
                    // "未归零" text is shown only when weigh_to_zero is 1.
                    if (err_weight && _NewWeight > 0)
                    {
                        err_weight = false;
                        Log.Info(string.Format("上次重量异常未归零！当前重量为：{0}", _NewWeight));
                        try
                        {
                            if (_PM.weigh_to_zero == 1)
                            {
                                _ol = "未归零";
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    // Only a stable zero clears _ol. Until then the overweight or not-zeroed text
                    // is sent with every later reading.
                    if (_NewWeight == 0 && _WeightStable)
                    {
                        _ol = "";
                        err_weight = false;
                    }
                    SerialPortReceived?.Invoke(_WeightStable, _Weight, _PM.conver_units == 1 ? (_PM.unit == 1 ? "500g" : (_PM.unit == 2 ? "公斤" : "斤")) : "千克",_ol);
                });

                // Stands in for the scale's own stable flag. A reading within _WeightFloatDiff
                // (0.004) of the previous one, while unflagged and idle, adds to
                // _EnableWeightEqualCount, and from six such readings on, _WeightEqualCount may
                // rise toward 2. _EnableWeightEqualCount is only reset when the scale reports
                // stable.
                if (Math.Abs(_Weight - _WeightLast) <= _WeightFloatDiff && !_WeightStable && _IdentifyFinish)
                {
                    _EnableWeightEqualCount++;

                    if (_EnableWeightEqualCount >= 6)
                    {
                        if (_WeightEqualCount < 2)
                        {
                            _WeightEqualCount++;
                        }
                    }
                }
                if (_WeightStable)
                {
                    _EnableWeightEqualCount = 0;
                }

                // Once _WeightEqualCount has reached 2, each further close reading adds to it.
                // Counts below both 2 and _ContinuousCount are cleared on the same read.
                if (_WeightEqualCount >= 2)
                {
                    if (Math.Abs(_Weight - _WeightLast) <= _WeightFloatDiff && !_WeightStable && _IdentifyFinish)
                    {
                        _WeightEqualCount++;
                    }
                }
                else if (_WeightEqualCount < _ContinuousCount)
                {
                    _WeightEqualCount = 0;
                }
                // Updated on every read, so the float test always compares two consecutive rounded
                // readings.
                _WeightLast = _Weight;

                // Arms the return-to-zero branch below. The reset runs once per placement, only
                // after the weight has risen above return_zero.
                if (_Weight > _PM.return_zero)
                {
                    _WeightGtZero = true;
                }

                // BeginInvoke needs the form's window handle. Until it exists, readings still
                // update fields and raise SerialPortReceived, but no identification is started.
                if (!IsHandleCreated)
                {
                    return;
                }
                // The trigger decision runs on the UI thread, so Identify_Click starts there and
                // its awaits resume there. The branches are checked in order: return to zero, then
                // lift-off, then settled weight.
                this.BeginInvoke(new EventHandler((object a, EventArgs b) =>
                {
                    // Weight back at or below return_zero after being above it resets the per-item
                    // state: sale flag, last trigger weights, repetition count and stable-trigger
                    // count. WeightToZero re-arms lift-off only when no identification is running.
                    if (_Weight <= _PM.return_zero && _WeightGtZero)
                    {
                        _flag_sales = false;
                        _WeightTwoLast = 0;
                        _WeightGtZero = false;
                        _WeightSalseLast = 0;
                        _WeightEqualCount = 0;
                        WeightToZero();
                        _IdentifyTwoCount = 0;
                    }
                    else if (!_WeightStable && _Weight > _PM.identify_qz_weight && _PM.identify_qz == 1 && _WeightZero && _PM.auto_identify == 1)
                    {
                        #region 起重识别
                        if (ini.GetValue(Global.IniKey, "ai_enable") == "0")
                        {
                            Log.Info("外部暂停识别，参数为AI_ENABLE=0");
                            return;
                        }
                        // Reset to 0 so the first settled reading after lift-off passes the
                        // weight-difference test in the Stable branch.
                        _WeightTwoLast = 0;
                        _WeightZero = false;
                        Log.Info(string.Format("自动识别：稳定:{0},重量:{1}", _WeightStable, _Weight));
                        Identify_Click(Enums.IdentifyType.Start);
                        _IdentifyTwoCount = 0;
                        #endregion

                    }
                    else if (_PM.auto_identify == 1 && _Weight > _PM.identify_qz_weight)
                    {

                        #region 稳后识别
                        // A settled trigger also needs the weight to differ by more than
                        // _WeightDiff (0.010) from the last Stable trigger and from
                        // _WeightSalseLast. For example, after a trigger at 0.500, a reading of
                        // 0.505 is ignored and 0.520 triggers again.
                        if (_WeightStable || _WeightEqualCount >= _ContinuousCount)
                        {
                            if ((Math.Abs(_WeightTwoLast - _Weight) > _WeightDiff) && (Math.Abs(_WeightSalseLast - _Weight) > _WeightDiff))
                            {
                                if (ini.GetValue(Global.IniKey, "ai_enable") == "0")
                                {
                                    return;
                                }

                                Log.Info(string.Format("自动识别：稳定:{0},重量:{1},上次重量:{2}", _WeightStable, _Weight, _WeightTwoLast));
                                // Identify_Click is async void, so the two lines below run once it
                                // reaches its first await, not after recognition has finished.
                                Identify_Click(Enums.IdentifyType.Stable);
                                _WeightTwoLast = _Weight;
                                _IdentifyTwoCount++;
                            }
                        }
                        #endregion
                    }
                }));
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the whole read is dropped, including any state
                // change planned for the UI thread.
                Log.Info("DataReceived=>Exception=>" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 重量归0
        /// </summary>
        void WeightToZero()
        {
            try
            {
                // While an identification is running, lift-off is not re-armed here. It stays
                // disarmed until Tare, because the zero branch that calls this only runs again
                // after the weight rises above return_zero.
                if (!_IdentifyFinish)
                {
                    return;
                }
                _WeightZero = true;
            }
            catch (Exception ex)
            {
                Log.Info("WeightToZero=>Exception=>" + ex.Message);
            }
        }
        #endregion
        #region 初始化
        /// <summary>
        /// 初始化摄像头
        /// </summary>
        /// <returns></returns>
        bool InitCamera()
        {
            try
            {
                // Any failure returns false; LoadParameters ignores the result, so a camera error
                // only appears later as an absent picture.
                _VideoSourcePlayer.VideoSource = camera.CaptureVideo();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
        #region 拍照

        /// <summary>
        /// Returns "" when the capture gives no bitmap or throws. Callers detect this with
        /// File.Exists rather than by checking for an exception. Files get a millisecond timestamp
        /// name under DirectoryUtil.ImagesTempDir.
        /// </summary>
        async Task<String> GetPicture()
        {
            string fileName = "";
            try
            {
                var bmp = await camera.CaptureImageAsync(true, true);
                if (bmp != null)
                {
                    fileName = $"{DirectoryUtil.ImagesTempDir}{DateTime.Now:yyyyMMddHHmmssfff}.jpg";
                    // The bitmap is written as JPEG through a file stream that the using block
                    // closes, then disposed, so the file can be read by recognition straight away.
                    using (var fs = File.Create(fileName)) bmp.Save(fs, ImageFormat.Jpeg);
                    bmp.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }

            return fileName;
        }
        #endregion
        #region 识别
        /// <summary>
        /// async void, so callers cannot await it; the only completion signal is AIReceived or the
        /// log. It checks enablement and gates, photographs, recognizes on a pool thread, filters
        /// and merges candidates, then reports. The Stable, Start and Again types differ in
        /// threshold, trimming and merging.
        /// </summary>
        public async void Identify_Click(Enums.IdentifyType identify)
        {
            BaseResult br = new BaseResult { Success = false };

            // Disabling identification also releases the serial port, so no further automatic
            // triggers arrive until LoadParameters or Init runs again.
            if (_PM.enable_identify == 0)
            {
                if (_SerialPort != null)
                {
                    _SerialPort.Dispose();
                    _SerialPort = null;
                }

                br.Success = false;
                br.Message.Add("未启用AI识别");
                Log.Info(br.Message.FirstOrDefault());
                return;
            }
            int enable;
            int.TryParse(ini.GetValue(Global.IniKey, "enable_identify"), out enable);
            // With enable_identify set in the ini, the check looks for three fixed configuration
            // files and either of two Python paths, or the JALDETECUtil flag. The check only adds
            // a message, and flow continues to the weight gate.
            if (enable == 1)
            {
                if (!File.Exists(@"D:\AiLENZ\app\aicy.ini") || !File.Exists(@"C:\ProgramData\MySQL\MySQL Server 8.0\my.ini") || !(File.Exists(@"C:\Program Files\Python\python.exe") || File.Exists(@"C:\Users\Administrator\AppData\Local\Programs\Python\Python37\python.exe")))
                {
                    if(!JALDETECUtil._IsJALDETEC)
                    {
                        br.Success = false;
                        br.Message.Add("未检测到当前设备AI环境");
                        Log.Info(br.Message.FirstOrDefault());
                    }

                }
            }

            // No weight or a running identification stops here with a modal message. The dialog
            // blocks the UI thread, including the BeginInvoke decisions queued by the serial
            // handler, until it is closed, and AIReceived is not raised.
            if (_Weight <= 0 || !_IdentifyFinish)
            {
                string msg = _Weight <= 0 ? "无重量不识别" : !_IdentifyFinish ? "上次识别未结束" : "";
                using (Messages messages = new Messages(msg, true, true, null, null, 1))
                {
                    messages.ShowDialog();
                }
                br.Success = false;
                br.Message.Add(msg);
                Log.Info(br.Message.FirstOrDefault());
                return;
            }
            // Stays false until the end of the method. Meanwhile the serial handler stops
            // repetition counting, WeightToZero stays inactive and other calls hit the gate above.
            _IdentifyFinish = false;
            // Start and Again begin a fresh list. Stable keeps the saved items so they can be
            // merged with the new candidates further down.
            if (identify != Enums.IdentifyType.Stable)
            {
                _AiItems?.items.Clear();
            }

            dt1 = DateTime.Now;

            string _strIdentify = ReflectUtil.GetEnumDescription(typeof(Enums.IdentifyType), identify);

            Log.Info("开始" + _strIdentify);

            // This path is replaced by GetPicture's own path under ImagesTempDir. The directory
            // created here is still used by UpdatePicture and the service checks.
            var _fileName = $@"{Global.AIImageDirectory}{DateTime.Now:yyyyMMddHHmmssfff}.jpg";

            if (!Directory.Exists(Global.AIImageDirectory))
            {
                Directory.CreateDirectory(Global.AIImageDirectory);
            }
            try
            {
                _fileName = await GetPicture();
            }
            catch (Exception ex)
            {
                Log.Info("Camera=>Exception=>" + ex.Message);
            }

            // Without a picture, recognition is skipped and br stays unsuccessful, but the method
            // still finishes, resets _IdentifyFinish and raises AIReceived with the messages.
            if (!File.Exists(_fileName))
            {
                br.Success = false;
                br.Message.Add("未找到识别图片");
                Log.Info(br.Message.FirstOrDefault());
            }

            if (File.Exists(_fileName))
            {
                // Recognition and filtering run on a pool thread so the UI stays responsive. They
                // write the shared _AIModel, _AIModelOne, _AIModelTwo and _AiItems fields, and the
                // await returns to the UI thread before the result is reported.
                await Task.Run(() =>
                {
                    try
                    {
                        _IdentifyCount += 1;
                        Log.Info(string.Format("开始调用识别（{0}）", _IdentifyCount));
                        br = AIBLL.Recognize(_fileName, null, _IdentifyCount, true);

                        if (br.Success)
                        {
                            var _Model = br.Data as AIModel;
                            if (_Model != null)
                            {
                                if (_Model.ctg != null)
                                {
                                    _AIModel = new AIModel
                                    {
                                        ctg = new List<string>(),
                                        feature = _Model.feature,
                                        top5 = new List<List<string>>()
                                    };
                                    decimal ai_sim = _PM.ai_sim;
                                    var _ai_sim_diff = _PM.ai_sim_diff;
                                    //启用起重识别且为起重识别时，置信度使用起重置信度
                                    if (_PM.identify_qz == 1 && identify == Enums.IdentifyType.Start)
                                    {
                                        ai_sim = _PM.ai_sim_qz;
                                    }
                                    // Each top5 row holds a score string at [0] and a name at [1].
                                    // The best score must reach ai_sim (ai_sim_qz for a Start with
                                    // lift-off enabled), or nothing is kept. Each later row is
                                    // kept if it is within ai_sim_diff of the best, or always when
                                    // ai_sim_diff is 0. For example, with 0.70 and 0.03, scores
                                    // 0.85, 0.83 and 0.80 keep the first two.
                                    for (int i = 0; i < _Model.top5.Count; i++)
                                    {
                                        if (i == 0)
                                        {
                                            if (Convert.ToDecimal(_Model.top5[0][0]) >= ai_sim)
                                            {
                                                if (_Model.ctg.Count > i)
                                                {
                                                    _AIModel.ctg.Add(_Model.ctg[i]);
                                                }
                                                _AIModel.top5.Add(_Model.top5[i]);
                                            }
                                            else
                                            {
                                                Log.Info(string.Format("置信度{0}未达到设置值{1}", _Model.top5[0][0], ai_sim));
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            if ((Convert.ToDecimal(_Model.top5[0][0]) - Convert.ToDecimal(_Model.top5[i][0])) <= _ai_sim_diff || _ai_sim_diff == 0)
                                            {
                                                if (_Model.ctg.Count > i)
                                                {
                                                    _AIModel.ctg.Add(_Model.ctg[i]);
                                                }
                                                _AIModel.top5.Add(_Model.top5[i]);
                                            }
                                            else
                                            {
                                                string _strSim = $"{Convert.ToDecimal(_Model.top5[0][0]).Digit(3)}-{Convert.ToDecimal(_Model.top5[i][0]).Digit(3)}>{_ai_sim_diff}";
                                                Log.Info(_Model.top5[i][1] + "置信度大于差值 " + _strSim);
                                            }
                                        }
                                    }
                                    // With no candidate kept, a Stable call returns the earlier
                                    // saved items with the new feature so the shown list does not
                                    // change, while other types return an empty result. The
                                    // feature is carried either way because AddOrUpdate needs it
                                    // for learning.
                                    if (_AIModel.ctg.Count == 0)
                                    {
                                        if (identify == Enums.IdentifyType.Stable)
                                        {
                                            if (_AiItems != null)
                                            {
                                                _AiItems.feature = _Model.feature;
                                            }
                                            br.Data = _AiItems ?? new AIResult { feature = _Model.feature };
                                        }
                                        else
                                        {
                                            br.Data = new AIResult { feature = _Model.feature };
                                        }
                                    }
                                    else
                                    {

                                        //重量稳定，使用稳重优选个数

                                        AIModel _aiModel = _AIModel.Mapper<AIModel, AIModel>();
                                        if (identify == Enums.IdentifyType.Stable && _PM.ai_wz_limit > 0)
                                        {
                                            _aiModel.ctg = _aiModel.ctg.Skip(0).Take(_PM.ai_wz_limit).ToList();
                                        }
                                        if (identify == Enums.IdentifyType.Start)
                                        {
                                            // A new lift-off clears the sale flag, so the result
                                            // for a new item placed after a sale is shown.
                                            _flag_sales = false;
                                            //重量起重时，使用起重优选个数，处理起重识别差值
                                            if (_PM.ai_qz_limit > 0)
                                            {
                                                _aiModel.ctg = _aiModel.ctg.Skip(0).Take(_PM.ai_qz_limit).ToList();
                                            }

                                            _AIModelOne = _aiModel;
                                        }
                                        else
                                        {
                                            // Stores the results later kept for comparison.
                                            // Without lift-off identification, a result while the
                                            // stable count is 0 or 1 goes to _AIModelOne and later
                                            // ones go to _AIModelTwo. With it, Start fills One
                                            // with the trimmed copy and Stable fills Two with the
                                            // untrimmed model.
                                            if ((_IdentifyTwoCount == 1 || _IdentifyTwoCount == 0) && _PM.identify_qz == 0)
                                            {
                                                //未开启起重识别的第二次识别
                                                _AIModelOne = _AIModel;
                                            }
                                            else if ((identify == Enums.IdentifyType.Stable && _PM.identify_qz == 1) || (_IdentifyTwoCount > 0 && _PM.identify_qz == 0))
                                            {
                                                _AIModelTwo = _AIModel;
                                            }
                                        }


                                        // Turns the trimmed candidate names into goods items; the
                                        // item order follows what GetListByName returns.
                                        AIResult _ai_Result = SPBLL.GetListByName(_aiModel);

                                        // A Start or Again that maps to no goods also clears the
                                        // saved items, so a later Stable merge starts empty.
                                        if (identify != Enums.IdentifyType.Stable)
                                        {
                                            if (_ai_Result.items.Count == 0)
                                            {
                                                if (_AiItems?.items != null)
                                                {
                                                    _AiItems?.items?.Clear();
                                                }
                                            }
                                        }
                                        else if (identify == Enums.IdentifyType.Stable)
                                        {
                                            if (_AiItems?.items != null)
                                            {
                                                if (_AiItems?.items.Count > 0)
                                                {
                                                    if (_IdentifyTwoCount == 1 && _PM.identify_qz == 0)
                                                    {
                                                        _AiItems?.items?.Clear();
                                                    }
                                                    // Saved items come first, and new ones are added
                                                    // only if ModelComparerQuery does not treat them as
                                                    // equal. For example, saved [A, B] and new [B, C]
                                                    // give [A, B, C]. On the first stable result without
                                                    // lift-off, the saved list is emptied first, so only
                                                    // new items remain.
                                                    _ai_Result.items = _AiItems.items.Union(_ai_Result.items, new ModelComparerQuery()).ToList();
                                                }
                                            }
                                        }
                                        _ai_Result.feature = _Model.feature;
                                        br.Data = _ai_Result;
                                    }
                                }
                                else
                                {
                                    // When ctg is null, br.Data stays the raw AIModel. The
                                    // AIResult cast below then fails, and the call is reported as
                                    // no goods found.
                                    _AIModel = _Model;
                                }

                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Info("Identify=>Exception=>" + ex.Message);
                    }
                });
            }


            // Only a result with items replaces _AiItems, which the next Stable call merges into.
            // An empty result still reports success but leaves the saved list as it was.
            if (br.Success)
            {
                var _result = br.Data as AIResult;
                if (_result != null)
                {
                    if (_result.items.Count > 0)
                    {
                        _AiItems = _result;
                        br.Message.Add("识别成功");
                        StringBuilder _Goods = new StringBuilder();
                        foreach (var item in _result.items)
                        {
                            // Keeps the text between the first and second '♪'; for example "X♪苹果"
                            // becomes "苹果". Names are changed in place, so the event receives the
                            // shortened names too.
                            if (item.name.Contains("♪"))//去除平台商品前缀
                            {
                                var ig = item.name.Split('♪');
                                if (ig.Length > 1)
                                {
                                    item.name = ig[1];
                                }
                            }
                            _Goods.Append($"、{item.name}{item.sim.Digit(6)}");
                        }
                        if (_Goods.Length > 0)
                        {
                            // Removes the leading "、" added before the first name, so the log
                            // reads "A0.9、B0.8" rather than starting with a separator.
                            _Goods.Remove(0, 1);
                        }
                        Log.Info($"{br.Message.FirstOrDefault()} {_Goods}\r\n");
                    }
                    else
                    {
                        br.Message.Add("识别成功");
                    }
                }
                else
                {
                    br.Message.Add("未识别到商品");
                    Log.Info(br.Message.FirstOrDefault() + "\r\n");
                }
            }
            // Cleared before the event is raised, so a handler may start another identification
            // straight away.
            _IdentifyFinish = true;

            // AddOrUpdate sets _flag_sales after a sale. The first identification to finish after
            // it is not reported, and the flag is cleared. Time is reported in seconds from dt1.
            if (_flag_sales)
            {
                _flag_sales = false;
                Log.Info("商品已销售不展示识别结果\r\n");
            }
            else
            {
                dt2 = DateTime.Now;
                double time = (dt2 - dt1).TotalSeconds;

                br.Message.Add($"识别总耗时：{time}秒");

                AIReceived?.Invoke(br);

            }
        }
        #endregion
        #region 一进一出
        /// <summary>
        /// Blocks the caller until capture and recognition finish, then returns the same result it
        /// raises. A positive quantity skips the no-weight and busy gate and sets the Start limit.
        /// Unlike the async overload, it does not set _IdentifyFinish to false before working,
        /// recognizes even when no picture was found, and reports time in milliseconds.
        /// </summary>
        public BaseResult Identify_Click(Enums.IdentifyType identify, int quantity)
        {
            BaseResult br = new BaseResult { Success = false };

            if (_PM.enable_identify == 0)
            {
                if (_SerialPort != null)
                {
                    _SerialPort.Dispose();
                    _SerialPort = null;
                }

                br.Success = false;
                br.Message.Add("未启用AI识别");
                Log.Info(br.Message.FirstOrDefault());
                return br;
            }

            int enable;
            int.TryParse(ini.GetValue(Global.IniKey, "enable_identify"), out enable);
            if (enable == 1)
            {
                if (!File.Exists(@"D:\AiLENZ\app\aicy.ini") || !File.Exists(@"C:\ProgramData\MySQL\MySQL Server 8.0\my.ini") || !(File.Exists(@"C:\Program Files\Python\python.exe") || File.Exists(@"C:\Users\Administrator\AppData\Local\Programs\Python\Python37\python.exe")))
                {
                    if (!JALDETECUtil._IsJALDETEC)
                    {

                        br.Success = false;
                        br.Message.Add("未检测到当前设备AI环境");
                        Log.Info(br.Message.FirstOrDefault());
                    }
                }
            }

            if (_Weight <= 0 || !_IdentifyFinish)
            {
                if (quantity == 0)
                {
                    string msg = _Weight <= 0 ? "无重量不识别" : !_IdentifyFinish ? "上次识别未结束" : "";
                    using (Messages messages = new Messages(msg, true, true, null, null, 1))
                    {
                        messages.ShowDialog();
                    }
                    br.Success = false;
                    br.Message.Add(msg);
                    Log.Info(br.Message.FirstOrDefault());
                    return br;
                }
            }
            if (identify != Enums.IdentifyType.Stable)
            {
                _AiItems?.items.Clear();
            }

            dt1 = DateTime.Now;

            string _strIdentify = ReflectUtil.GetEnumDescription(typeof(Enums.IdentifyType), identify);

            Log.Info("开始" + _strIdentify);

            var _fileName = $@"{Global.AIImageDirectory}{DateTime.Now:yyyyMMddHHmmssfff}.jpg";

            if (!Directory.Exists(Global.AIImageDirectory))
            {
                Directory.CreateDirectory(Global.AIImageDirectory);
            }
            try
            {
                // GetPicture runs on a pool thread and its Result is waited on, so its await does
                // not need the caller's thread. A failure arrives wrapped in an
                // AggregateException, which the catch logs.
                _fileName = Task.Run(() => GetPicture()).Result;
            }
            catch (Exception ex)
            {
                Log.Info("Camera=>Exception=>" + ex.Message);
            }

            if (!File.Exists(_fileName))
            {
                br.Success = false;
                br.Message.Add("未找到识别图片");
                Log.Info(br.Message.FirstOrDefault());
            }

            Task.Run(() =>
            {
                try
                {

                    _IdentifyCount += 1;
                    Log.Info(string.Format("开始调用识别（{0}）", _IdentifyCount));
                    br = AIBLL.Recognize(_fileName, null, _IdentifyCount, true);

                    if (br.Success)
                    {
                        var _Model = br.Data as AIModel;
                        if (_Model != null)
                        {
                            if (_Model.ctg != null)
                            {
                                _AIModel = new AIModel
                                {
                                    ctg = new List<string>(),
                                    feature = _Model.feature,
                                    top5 = new List<List<string>>()
                                };
                                decimal ai_sim = _PM.ai_sim;
                                var _ai_sim_diff = _PM.ai_sim_diff;
                                //启用起重识别且为起重识别时，置信度使用起重置信度
                                if (_PM.identify_qz == 1 && identify == Enums.IdentifyType.Start)
                                {
                                    ai_sim = _PM.ai_sim_qz;
                                }
                                for (int i = 0; i < _Model.top5.Count; i++)
                                {
                                    if (i == 0)
                                    {
                                        if (Convert.ToDecimal(_Model.top5[0][0]) >= ai_sim)
                                        {
                                            if (_Model.ctg.Count > i)
                                            {
                                                _AIModel.ctg.Add(_Model.ctg[i]);
                                            }
                                            _AIModel.top5.Add(_Model.top5[i]);
                                        }
                                        else
                                        {
                                            Log.Info(string.Format("置信度{0}未达到设置值{1}", _Model.top5[0][0], ai_sim));
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if ((Convert.ToDecimal(_Model.top5[0][0]) - Convert.ToDecimal(_Model.top5[i][0])) <= _ai_sim_diff || _ai_sim_diff == 0)
                                        {
                                            if (_Model.ctg.Count > i)
                                            {
                                                _AIModel.ctg.Add(_Model.ctg[i]);
                                            }
                                            _AIModel.top5.Add(_Model.top5[i]);
                                        }
                                        else
                                        {
                                            string _strSim = $"{Convert.ToDecimal(_Model.top5[0][0]).Digit(3)}-{Convert.ToDecimal(_Model.top5[i][0]).Digit(3)}>{_ai_sim_diff}";
                                            Log.Info(_Model.top5[i][1] + "置信度大于差值 " + _strSim);
                                        }
                                    }
                                }
                                if (_AIModel.ctg.Count == 0)
                                {
                                    if (identify == Enums.IdentifyType.Stable)
                                    {
                                        if (_AiItems != null)
                                        {
                                            _AiItems.feature = _Model.feature;
                                        }
                                        br.Data = _AiItems ?? new AIResult { feature = _Model.feature };
                                    }
                                    else
                                    {
                                        br.Data = new AIResult { feature = _Model.feature };
                                    }
                                }
                                else
                                {
                                    // Writes into the shared static _PM, so the quantity stays the
                                    // Start limit for later calls until LoadParameters reads the
                                    // ini again.
                                    if (quantity > 0 && identify == Enums.IdentifyType.Start)
                                    {
                                        _PM.ai_qz_limit = quantity;
                                    }
                                    AIModel _aiModel = _AIModel.Mapper<AIModel, AIModel>();
                                    if (identify == Enums.IdentifyType.Stable && _PM.ai_wz_limit > 0)
                                    {
                                        _aiModel.ctg = _aiModel.ctg.Skip(0).Take(_PM.ai_wz_limit).ToList();
                                    }
                                    if (identify == Enums.IdentifyType.Start)
                                    {
                                        _flag_sales = false;
                                        //重量起重时，使用起重优选个数，处理起重识别差值
                                        if (_PM.ai_qz_limit > 0)
                                        {
                                            _aiModel.ctg = _aiModel.ctg.Skip(0).Take(_PM.ai_qz_limit).ToList();
                                        }

                                        _AIModelOne = _aiModel;
                                    }
                                    else
                                    {
                                        if ((_IdentifyTwoCount == 1 || _IdentifyTwoCount == 0) && _PM.identify_qz == 0)
                                        {
                                            //未开启起重识别的第二次识别
                                            _AIModelOne = _AIModel;
                                        }
                                        else if ((identify == Enums.IdentifyType.Stable && _PM.identify_qz == 1) || (_IdentifyTwoCount > 0 && _PM.identify_qz == 0))
                                        {
                                            _AIModelTwo = _AIModel;
                                        }
                                    }


                                    AIResult _ai_Result = SPBLL.GetListByName(_aiModel);

                                    if (identify != Enums.IdentifyType.Stable)
                                    {
                                        if (_ai_Result.items.Count == 0)
                                        {
                                            if (_AiItems?.items != null)
                                            {
                                                _AiItems?.items?.Clear();
                                            }
                                        }
                                    }
                                    else if (identify == Enums.IdentifyType.Stable)
                                    {
                                        if (_AiItems?.items != null)
                                        {
                                            if (_AiItems?.items.Count > 0)
                                            {
                                                if (_IdentifyTwoCount == 1 && _PM.identify_qz == 0)
                                                {
                                                    _AiItems?.items?.Clear();
                                                }
                                                _ai_Result.items = _AiItems.items.Union(_ai_Result.items, new ModelComparerQuery()).ToList();
                                            }
                                        }
                                    }
                                    _ai_Result.feature = _Model.feature;
                                    br.Data = _ai_Result;
                                }
                            }
                            else
                            {
                                _AIModel = _Model;
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    Log.Info("Identify=>Exception=>" + ex.Message);
                }
            }).Wait();

            if (br.Success)
            {
                var _result = br.Data as AIResult;
                if (_result != null)
                {
                    if (_result.items.Count > 0)
                    {
                        _AiItems = _result;
                        br.Message.Add("识别成功");
                        StringBuilder _Goods = new StringBuilder();
                        foreach (var item in _result.items)
                        {
                            if (item.name.Contains("♪"))//去除平台商品前缀
                            {
                                var ig = item.name.Split('♪');
                                if (ig.Length > 1)
                                {
                                    item.name = ig[1];
                                }
                            }
                            _Goods.Append($"、{item.name}{item.sim.Digit(6)}");
                        }
                        if (_Goods.Length > 0)
                        {
                            _Goods.Remove(0, 1);
                        }
                        Log.Info($"{br.Message.FirstOrDefault()} {_Goods}\r\n");
                    }
                    else
                    {
                        br.Message.Add("识别成功");
                    }
                }
                else
                {
                    br.Message.Add("未识别到商品");
                    Log.Info(br.Message.FirstOrDefault() + "\r\n");
                }
            }
            _IdentifyFinish = true;

            if (_flag_sales)
            {
                _flag_sales = false;
                Log.Info("商品已销售不展示识别结果\r\n");
            }
            else
            {
                dt2 = DateTime.Now;
                var time = (dt2 - dt1).TotalMilliseconds;

                br.Message.Add($"AI识别总用时（毫秒）：{time}");

                AIReceived?.Invoke(br);

            }
            return br;
        }
        #endregion

        #region 公开方法

        #region 全局
        /// <summary>
        /// 初始化串口
        /// </summary>
        public void Init()
        {
            // Order matters: parameters must be loaded before the port is opened. LoadParameters
            // calls back into Init at its end when identification is enabled, so the first call
            // here returns and the port is opened by that inner call.
            if (!_loadParaeter)
            {
                //先加载参数，加载完成后由LoadParameters再调用Init初始化串口
                LoadParameters();
                return;
            }
            // Started on every Init call that gets past the parameter check, including each
            // settings refresh.
            Task.Run(() =>
            {
                SPBLL.HttpListener();
            });

            Log.Info("初始化串口");
            if (_PM.enable_identify == 0)
            {
                if (_SerialPort != null)
                {
                    _SerialPort.Dispose();
                    _SerialPort = null;
                }
                Log.Info("未启用AI识别");
                return;
            }

            // Any previous port is disposed before a new one is built, so a reload never keeps two
            // ports on the same handler.
            if (_SerialPort != null)
            {
                _SerialPort.Dispose();
                _SerialPort = null;
            }
            #region 获取串口
            Log.Info("获取串口列表");
            var ports = SerialPort.GetPortNames();

            if (ports == null || ports.Count() <= 0)
            {
                Log.Info("未找到串口");
                return;
            }

            // An empty configured port takes the first name the system lists. A configured port
            // the system does not list stops setup, leaving no port and no weight events.
            if (string.IsNullOrEmpty(_PM.dzc_port))
            {
                _PM.dzc_port = ports.FirstOrDefault();
            }
            else
            {
                if (ports.FirstOrDefault(t => t == _PM.dzc_port) == null)
                {
                    Log.Info("未找到串口" + _PM.dzc_port);
                    return;
                }
            }
            #endregion
            #region 初始化
            Log.Info("串口初始化");
            // 9600 baud, 8 data bits, no parity, one stop bit, GB2312 text. The received-bytes
            // threshold matches the 16-character frame, and for CAS it is 6, the shortest read the
            // CAS parser accepts.
            _SerialPort = new SerialPort
            {
                PortName = _PM.dzc_port ?? "",// 注意：这里需要根据实际情况选择对应的串口
                BaudRate = 9600,
                DataBits = 8,
                StopBits = StopBits.One,
                Parity = Parity.None,
                Encoding = Encoding.GetEncoding("GB2312"),
                Handshake = Handshake.None,
                WriteTimeout = 3000,
                ReadTimeout = 3000,
                ReceivedBytesThreshold = 16
            };
            if (_PM.dzc_pp == "CAS")
            {
                _SerialPort.ReceivedBytesThreshold = 6;
            }

            // An open failure is only logged. The handler is still attached and registration still
            // runs, so the port object stays set although it was never opened.
            try
            {
                if (!_SerialPort.IsOpen)
                {
                    Log.Info("打开串口");
                    _SerialPort.Open();
                }
            }
            catch (Exception ex)
            {
                Log.Info("Init=>Exception=>" + ex.Message);
            }

            Log.Info("初始化串口返回数据方法");
            //保证只注册一个串口监听事件
            _SerialPort.DataReceived -= new SerialDataReceivedEventHandler(SerialPort_DataReceived);
            _SerialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPort_DataReceived);
            #endregion
            Log.Info("异步检查注册账号");
            Register();
        }
        /// <summary>
        /// 重新识别
        /// </summary>
        public void Identify()
        {
            // Manual re-identification of type Again. A call within 2 seconds of the last accepted
            // one is ignored; the field starts at DateTime.MinValue, so the first call always
            // passes.
            if (_PM.enable_identify == 0)
            {
                string msg = "未启用AI识别";
                Log.Info(msg);
                using (Messages messages = new Messages(msg, true, true, null, null, 1))
                {
                    messages.ShowDialog();
                }
                return;
            }

            var dt = DateTime.Now;

            if ((dt - _re_dentify_last_time).TotalSeconds < 2)
            {
                Log.Info($"上次时间{_re_dentify_last_time}-{dt}当前时间操作太频繁则不再[重新识别]");
                return;
            }
            _re_dentify_last_time = dt;

            Identify_Click(Enums.IdentifyType.Again);
        }
        DateTime _re_dentify_last_time;
        /// <summary>
        /// 学习
        /// </summary>
        /// <param name="model"></param>
        public void AddOrUpdate(AIResult model)
        {
            // Called after a sale with the shown result. The sale is saved first. A goods name in
            // the not-study list only clears the stored models. Otherwise the next finished
            // identification is suppressed, and the model is added when the sold name is not among
            // the items and sales_sim is not above 0, or reinforced and its picture saved
            // otherwise.
            try
            {
                if (model == null || model.feature == null)
                {
                    using (Messages messages = new Messages("未识别到商品", true, true, null, null, 1))
                    {
                        messages.ShowDialog();
                    }
                    return;
                }
                if (_PM.enable_identify == 0)
                {
                    Log.Info("未启用AI识别");
                    return;
                }

                SPBLL.SaveSale(model?.sales_name);

                var _NotStudyModels = CacheUtil.GetCache("NotStudyModel") as List<NotStudyModel>;
                if (_NotStudyModels != null && _NotStudyModels.FirstOrDefault(t => t.mc == model.sales_name) != null)
                {
                    Log.Info("商品（" + model?.sales_name + "）设置了不学习\r\n");
                    _AIModel = null;
                    _AIModelOne = null;
                    _AIModelTwo = null;
                    return;
                }
                _flag_sales = true;

                if (model?.items?.FirstOrDefault(t => t.name.Equals(model?.sales_name)) == null && !(model?.sales_sim > 0))
                {
                    Log.Info("开始AI新增");
                    AIBLL.Add(model);
                }
                else
                {
                    Log.Info("开始AI学习");
                    AIBLL.Reinforce(model);
                    SPBLL.SavePicture(model);
                }
            }
            catch (Exception ex)
            {
                Log.Info("AddOrUpdate=>Exception=>" + ex.Message);
            }
        }

        /// <summary>
        /// Builds one settings form on first use and returns the same instance afterwards. Its
        /// refresh callback runs a full LoadParameters, so saving settings also reopens the camera
        /// and the port.
        /// </summary>
        public Form Setting()
        {
            if (frmParameter == null)
            {
                if (!_loadParaeter)
                {
                    LoadParameters();
                }
                frmParameter = new FrmParameter();
                frmParameter.RefreshParameters += () =>
                {
                    LoadParameters();
                };
            }
            return frmParameter;

        }

        FrmParameter frmParameter;
        /// <summary>
        /// 判断是否启用
        /// </summary>
        /// <returns></returns>
        public bool EnableAI()
        {
            // True when all three fixed files exist with either Python path, or when the
            // JALDETECUtil flag is set. LoadParameters uses it only to seed enable_identify when
            // the ini has no value.
            if (File.Exists(@"D:\AiLENZ\app\aicy.ini") && File.Exists(@"C:\ProgramData\MySQL\MySQL Server 8.0\my.ini") && (File.Exists(@"C:\Program Files\Python\python.exe") || File.Exists(@"C:\Users\Administrator\AppData\Local\Programs\Python\Python37\python.exe")))
            {
                return true;
            }
            if (JALDETECUtil._IsJALDETEC)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 加载识别参数
        /// </summary>
        public void LoadParameters()
        {
            // The full reload calls Init from inside LoadParameters(false), so the serial port is
            // reopened before InitCamera attaches the video source.
            LoadParameters(false);
            //初始化摄像头
            InitCamera();

        }
        /// <summary>
        /// com true reloads everything except the scale brand and port and does not call Init. Each
        /// key that is empty gets its default written back to the ini. TryParse sets its out value
        /// to 0 on failure, overwriting the initializer, so a non-numeric ai_sim, for example,
        /// becomes 0 rather than 0.7.
        /// </summary>
        public void LoadParameters(bool com)
        {
            try
            {
                // When the DLL exists with a last write time earlier than a fixed cut-off, a new
                // copy is downloaded over it; failures are logged and loading continues.
                string cy = @"D:\JALDETEC\AiLENZCDLL.dll";
                if (File.Exists(cy))
                {
                    FileInfo fileInfo = new FileInfo(cy);
                    DateTime dateTime = new DateTime(2023, 2, 16, 19, 25, 15);
                    if (fileInfo.LastWriteTime < dateTime)
                    {
                        Log.Info("自动更新AiLENZCDLL.dll");
                        HttpUtil.DownLoad("http://203.0.113.10:89/AIDLL/AiLENZCDLL.dll",cy,null,30000);
                    }
                }
            }
            catch (Exception ex)
            {

                Log.Error(ex);
            }
            Log.Info("刷新参数");
            // Set before the final Init call so Init does not call LoadParameters again.
            _loadParaeter = true;
            int conver_units = 0;

            int.TryParse(ini.GetValue(Global.IniKey, "conver_units"), out conver_units);
            _PM.conver_units = conver_units;
            int  unit= 0;
            int.TryParse(ini.GetValue(Global.IniKey, "unit"), out unit);
            _PM.unit = unit;

            // With no stored value, enablement is derived from EnableAI and written back, so later
            // loads keep the first decision even if the environment changes.
            string value = ini.GetValue(Global.IniKey, "enable_identify");
            if (string.IsNullOrEmpty(value))
            {
                if (EnableAI())
                {
                    value = "1";
                }
                else
                {
                    value = "0";
                }
                ini.SetValue(Global.IniKey, "enable_identify", value);
            }
            int enable_identify = 0;

            int.TryParse(value, out enable_identify);
            _PM.enable_identify = enable_identify;
            Log.Info("启用状态：" + (enable_identify == 1 ? "启用" : "未启用"));

            ini.SetValue(Global.IniKey, "ai_version", VersionUtil.aiversion);
            Log.Info("版本：" + VersionUtil.aiversion);

            // Defaults to a local host and port and is put in the cache for the recognition layer,
            // but the default is not written to the ini.
            string _Url = ini.GetValue(Global.IniKey, "ai_host");
            if (string.IsNullOrEmpty(_Url))
            {
                _Url = "127.0.0.1:5000";
            }
            CacheUtil.AddCache("ai_host", _Url);
            Log.Info("域名：" + _Url);

            string strqz_limit = ini.GetValue(Global.IniKey, "ai_qz_limit");
            if (string.IsNullOrEmpty(strqz_limit))
            {
                strqz_limit = "2";
                ini.SetValue(Global.IniKey, "ai_qz_limit", strqz_limit);
            }
            int qz_limit = 2;
            int.TryParse(strqz_limit, out qz_limit);
            _PM.ai_qz_limit = qz_limit;
            Log.Info($"起重识别取前：{qz_limit}");

            string strwz_limit = ini.GetValue(Global.IniKey, "ai_wz_limit");
            if (string.IsNullOrEmpty(strwz_limit))
            {
                strwz_limit = "3";
                ini.SetValue(Global.IniKey, "ai_wz_limit", strwz_limit);
            }
            int wz_limit = 3;
            int.TryParse(strwz_limit, out wz_limit);
            _PM.ai_wz_limit = wz_limit;
            Log.Info($"稳重识别取前：{wz_limit}");

            string straisim = ini.GetValue(Global.IniKey, "ai_sim");
            if (string.IsNullOrEmpty(straisim))
            {
                straisim = "0.70";
                ini.SetValue(Global.IniKey, "ai_sim", straisim);
            }
            decimal ai_sim = 0.7M;
            decimal.TryParse(straisim, out ai_sim);
            _PM.ai_sim = ai_sim;
            Log.Info($"置信度：{ai_sim}");

            string straisimcy = ini.GetValue(Global.IniKey, "ai_sim_diff");
            if (string.IsNullOrEmpty(straisimcy))
            {
                straisimcy = "0.03";
                ini.SetValue(Global.IniKey, "ai_sim_diff", straisimcy);
            }
            decimal ai_sim_diff = 0.03M;
            decimal.TryParse(straisimcy, out ai_sim_diff);
            _PM.ai_sim_diff = ai_sim_diff;
            Log.Info($"置信度差值：{ai_sim_diff}");

            string straisimqz = ini.GetValue(Global.IniKey, "ai_sim_qz");
            if (string.IsNullOrEmpty(straisimqz))
            {
                straisimqz = "0.65";
                ini.SetValue(Global.IniKey, "ai_sim_qz", straisimqz);
            }
            decimal ai_sim_qz = 0.65M;
            decimal.TryParse(straisimqz, out ai_sim_qz);
            _PM.ai_sim_qz = ai_sim_qz;
            Log.Info($"起重置信度：{ai_sim_qz}");

            string strqz_weight = ini.GetValue(Global.IniKey, "identify_qz_weight");
            if (string.IsNullOrEmpty(strqz_weight))
            {
                strqz_weight = "0.009";
                ini.SetValue(Global.IniKey, "identify_qz_weight", strqz_weight);
            }
            decimal qz_weight = 0.009M;
            decimal.TryParse(strqz_weight, out qz_weight);
            _PM.identify_qz_weight = qz_weight;
            Log.Info($"起重识别值：{qz_weight}");

            string strzl_digit = ini.GetValue(Global.IniKey, "zl_digit");
            if (string.IsNullOrEmpty(strzl_digit))
            {
                strzl_digit = "3";
                ini.SetValue(Global.IniKey, "zl_digit", strzl_digit);
            }
            int zl_digit = 3;
            int.TryParse(strzl_digit, out zl_digit);
            _PM.zl_digit = zl_digit;
            Log.Info($"重量小数位：{zl_digit}");

            string strreturn_zero = ini.GetValue(Global.IniKey, "return_zero");
            if (string.IsNullOrEmpty(strreturn_zero))
            {
                strreturn_zero = "0.008";
                ini.SetValue(Global.IniKey, "return_zero", strreturn_zero);
            }
            decimal return_zero = 0.008M;
            decimal.TryParse(strreturn_zero, out return_zero);
            _PM.return_zero = return_zero;
            Log.Info($"归零值：{return_zero}");

            string strauto = ini.GetValue(Global.IniKey, "auto_identify");
            if (string.IsNullOrEmpty(strauto))
            {
                strauto = "1";
                ini.SetValue(Global.IniKey, "auto_identify", strauto);
            }
            int auto = 0;
            int.TryParse(strauto, out auto);
            _PM.auto_identify = auto;
            Log.Info($"启用自动识别：{auto}");

            string strqz = ini.GetValue(Global.IniKey, "identify_qz");
            if (string.IsNullOrEmpty(strqz))
            {
                strqz = "1";
                ini.SetValue(Global.IniKey, "identify_qz", strqz);
            }
            int qz = 0;
            int.TryParse(strqz, out qz);
            _PM.identify_qz = qz;
            Log.Info($"启用起重识别：{qz}");

            int search_not_identify = 0;
            int.TryParse(ini.GetValue(Global.IniKey, "search_not_identify"), out search_not_identify);
            _PM.search_not_identify = search_not_identify;
            Log.Info("手动查询时不自动识别：" + (search_not_identify == 1 ? "启用" : "未启用"));

            int weigh_to_zero = 0;
            int.TryParse(ini.GetValue(Global.IniKey, "weigh_to_zero"), out weigh_to_zero);
            _PM.weigh_to_zero = weigh_to_zero;
            Log.Info("商品称重前未清零禁止销售：" + (weigh_to_zero == 1 ? "启用" : "未启用"));

            #region 摄像头
            // Device names act as keys, so devices with the same name collapse into one. With no
            // stored camera, the first device found is saved, and with no devices the value stays
            // empty.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            var temp = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);
            if (temp.Count > 0)
            {
                foreach (FilterInfo device in temp)
                {
                    dic[device.Name] = device.Name;
                }
            }

            var strCamera = ini.GetValue(Global.IniKey, "camera");
            if (string.IsNullOrEmpty(strCamera) && dic != null && dic.Count > 0)
            {
                strCamera = dic.FirstOrDefault().Value;
                ini.SetValue(Global.IniKey, "camera", strCamera);
            }
            _PM.camera = strCamera;
            Global.camera = strCamera;
            Log.Info("摄像头：" + strCamera);
            #endregion
            if (!com)
            {
                #region 电子秤
                // The default brand is not written back; only the value "CAS" changes parsing.
                // With no stored port, COM2 is preferred over COM1, and the result is saved even
                // when it is empty.
                var dzc_pp = ini.GetValue(Global.IniKey, "dzc_pp");
                if (string.IsNullOrEmpty(dzc_pp))
                {
                    dzc_pp = "JSJASC";
                }
                _PM.dzc_pp = dzc_pp;

                var strdzc_port = ini.GetValue(Global.IniKey, "dzc_port");
                if (string.IsNullOrEmpty(strdzc_port))
                {
                    var ports = SerialPort.GetPortNames();
                    Dictionary<String, String> dc = new Dictionary<String, String>();
                    if (ports != null)
                    {
                        foreach (String port in ports.Distinct().ToArray())
                        {
                            dc.Add(port, port);
                        }
                    }

                    if (dc != null && dc.Count > 0)
                    {
                        if (dc.ContainsValue("COM2"))
                        {
                            strdzc_port = "COM2";
                        }
                        else if (dc.ContainsValue("COM1"))
                        {
                            strdzc_port = "COM1";
                        }
                    }

                    ini.SetValue(Global.IniKey, "dzc_port", strdzc_port);
                }
                _PM.dzc_port = strdzc_port;
                Log.Info("电子秤端口：" + strdzc_port);
                #endregion
            }
            #region 截取图片区域
            var _rect = ini.GetValue(Global.IniKey, "rect");
            if (!string.IsNullOrEmpty(_rect))
            {
                // The stored text is wrapped in quotes so Json.NET reads it as a string and
                // converts it to a Rectangle, for example "10, 20, 300, 200".
                _PM.rectangle = JsonConvert.DeserializeObject<Rectangle>($"\"{_rect}\"");
                Global.PicRect = _PM.rectangle;
            }

            Log.Info("裁剪图片：" + _rect);
            #endregion
            #region 不学习商品列表
            var hashSet = new Hashtable();
            var _PageParameters = new PageParameters
            {
                PageIndex = 0,//当前页
                PageSize = 10//每页显示
            };

            // Requests the first page of ten entries of the goods list marked not to be learned.
            SPBLL.GetPageByNotStudy(_PageParameters, hashSet);
            Log.Info("不学习商品配置");
            #endregion
            // With identification disabled, the port is released and Init is not called, so no
            // weight events or automatic identification occur.
            if (_PM.enable_identify == 0)
            {
                if (_SerialPort != null)
                {
                    _SerialPort.Dispose();
                    _SerialPort = null;
                }

                Log.Info("未启用AI识别");
                Log.Info("参数刷新完成");
                return;
            }

            if (!com)
            {
                Init();
            }

            Log.Info("参数刷新完成");
        }

        /// <summary>
        /// 去皮
        /// </summary>
        public void Tare()
        {
            // Re-arms lift-off identification and sends the ASCII command "<TK>" followed by a tab
            // to the scale, if a port exists.
            try
            {
                Log.Info("去皮");
                _WeightZero = true;
                string zero = "<TK>\t";
                byte[] bytes = Encoding.ASCII.GetBytes(zero);
                _SerialPort?.Write(bytes, 0, bytes.Count());
            }
            catch (Exception ex)
            {
                Log.Info("Tare=>Exception=>" + ex.Message);
            }
        }

        /// <summary>
        /// 启动AI服务
        /// </summary>
        public void RunAiService()
        {
            // Seeds two retention defaults, then runs CYAIBLL.DeleteAI. With the JALDETECUtil
            // flag, one recognition call with no picture initializes the engine. Otherwise a
            // background loop checks up to 1000 times, 100 ms apart, for the Apache2.4 Windows
            // service to be running, then sends a blank 100×100 bitmap for recognition. The first
            // success raises AIReceived and stops the loop.
            if (string.IsNullOrEmpty(ini.GetValue(Global.IniKey, "deletesaleday")))
            {
                ini.SetValue(Global.IniKey, "deletesaleday", "30");
            }
            if (string.IsNullOrEmpty(ini.GetValue(Global.IniKey, "deleteaicount")))
            {
                ini.SetValue(Global.IniKey, "deleteaicount", "20000");
            }

            CYAIBLL.DeleteAI();
            if (JALDETECUtil._IsJALDETEC)
            {
                BaseResult br = AIBLL.Recognize(null, null, 0, true);
                Log.Info("AI识别初始化" + (br.Success ? "成功" : "失败"));
                //内存清理
                RecycleUtil.ClearMemory();
            }
            else
            {
                Task.Run(() =>
                {
                    string _Url = ini.GetValue(Global.IniKey, "ai_host");
                    if (string.IsNullOrEmpty(_Url))
                    {
                        _Url = "127.0.0.1:5000";
                    }
                    CacheUtil.AddCache("ai_host", _Url);

                    if (!Directory.Exists(Global.AIImageDirectory))
                    {
                        Directory.CreateDirectory(Global.AIImageDirectory);
                    }

                    var _fileName = $@"{Global.AIImageDirectory}Temp.jpg";
                    var _Buffer = new Bitmap(100, 100).BitmapByte();

                    // The service list is fetched once before the loop, and each pass searches
                    // that same list.
                    var services = ServiceController.GetServices();
                    for (int i = 1; i <= 1000; i++)
                    {
                        Log.Info($"[init]第{i}次检查Apache");

                        var service = services.FirstOrDefault(t => t.ServiceName == "Apache2.4");
                        if (service != null && service.Status == ServiceControllerStatus.Running)
                        {
                            Log.Info($"[init]Apache运行中开始调用识别");
                            BaseResult br = AIBLL.Recognize(_fileName, _Buffer, 0, true);

                            if (br.Success)
                            {
                                AIReceived?.Invoke(br);
                                Log.Info($"[init]开始调用识别成功");
                                break;
                            }
                            else
                            {
                                Log.Info($"[init]调用识别失败");
                            }

                        }
                        Thread.Sleep(100);
                    }
                });
            }
        }
        /// <summary>
        /// 检查服务启动状态
        /// </summary>
        /// <returns></returns>
        public BaseResult CheckAiService()
        {
            // With the JALDETECUtil flag, success is returned without any call. Otherwise a blank
            // 100×100 image is sent for recognition, and that result decides whether the service
            // counts as ready.
            BaseResult br = new BaseResult { Success = true };

            if (JALDETECUtil._IsJALDETEC)
            {
                return br;
            }

            string _Url = ini.GetValue(Global.IniKey, "ai_host");
            if (string.IsNullOrEmpty(_Url))
            {
                _Url = "127.0.0.1:5000";
            }
            CacheUtil.AddCache("ai_host", _Url);

            if (!Directory.Exists(Global.AIImageDirectory))
            {
                Directory.CreateDirectory(Global.AIImageDirectory);
            }

            var _fileName = $@"{Global.AIImageDirectory}Temp.jpg";
            var _Buffer = new Bitmap(100, 100).BitmapByte();

            br = AIBLL.Recognize(_fileName, _Buffer, 0, true);

            return br;
        }

        #endregion

        #region 对外公开方法
        /// <summary>
        /// 语音识别
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="text"></param>
        public BaseResult SpeechToText(int x, int y, int w, int h, TextBox text)
        {
            // CheckDrive failing returns its result without showing the window. Each recognized
            // string clears the TextBox and is typed with SendKeys into the focused control, which
            // is the TextBox because it receives focus after Show.
            BaseResult br = new BaseResult { Success = true };

            FrmWave frmWave = new FrmWave();
            frmWave.StartPosition = FormStartPosition.Manual;

            br = frmWave.CheckDrive();
            if (!br.Success)
            {
                return br;
            }

            frmWave.Location = new System.Drawing.Point(x, y);
            frmWave.Size = new Size(w, h);
            frmWave.TransfEvent += (string str) =>
            {
                text.Text = "";
                SendKeys.Send(str ?? "");
            };
            frmWave.FormClosed += (_o, _e) =>
            {
                CallbackReceived?.Invoke(1);
            };
            frmWave.Show();

            text.Focus();

            return br;
        }

        /// <summary>
        /// 手写
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public BaseResult Handwritten(int x, int y, int w, int h, TextBox text, bool move = false)
        {
            // Shows a non-modal, topmost handwriting window bound to the TextBox. The window
            // closes when the TextBox loses focus, and its closing raises CallbackReceived with 2.
            BaseResult br = new BaseResult();
            br.Success = true;
            FrmHandwritten frmHandwritten = new FrmHandwritten(move);
            frmHandwritten.StartPosition = FormStartPosition.Manual;

            frmHandwritten.TextBox = text;
            frmHandwritten.Location = new System.Drawing.Point(x, y);
            frmHandwritten.Size = new Size(w, h);

            frmHandwritten.FormClosing += (_o, _e) =>
            {
                CallbackReceived?.Invoke(2);
            };

            frmHandwritten.TopMost = true;
            frmHandwritten.BringToFront();
            frmHandwritten.Show();

            text.Focus();
            text.LostFocus += (_o, _e) =>
            {
                frmHandwritten.Close();
            };

            return br;
        }
        #endregion

        #region 学习
        /// <summary>
        /// Opens the modal learning form for the named goods, for this form as owner, and returns
        /// success whatever happens in the form. Only an empty name fails.
        /// </summary>
        public BaseResult Recognize(string name)
        {
            BaseResult br = new BaseResult { Success = true };

            if (string.IsNullOrEmpty(name))
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("名称不可为空");
                return br;
            }

            FrmReinforce frm = new FrmReinforce();

            Log.Info($"开始对【{name}】进行AI学习");

            frm._Query = new GoodsModel
            {
                mc = name
            };

            frm.ShowDialog(this);
            return br;
        }
        #endregion

        #region 删除
        /// <summary>
        /// 按名称删除
        /// </summary>
        /// <param name="name"></param>
        public BaseResult DeleteItem(string name)
        {
            // Deletes synchronously through CYAIBLL and returns its result.
            var skulist = new List<string>() { name };
            return CYAIBLL.DeleteSku(skulist, null);
        }

        /// <summary>
        /// 按名称删除
        /// </summary>
        /// <param name="name"></param>
        public void Delete(string name)
        {
            // Deletion runs on a BackgroundWorker. The first progress report opens a modal
            // progress bar on the UI thread; ShowDialog blocks inside the ProgressChanged handler
            // until the bar closes. The deletion result is stored in the worker's result and is
            // not returned to the caller.
            Log.Info($"开始删除【{name}】AI数据");

            if (bar != null)
            {
                bar = null;
            }

            var bw = new BackgroundWorker();

            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel)
                {
                    return;
                }
                else
                {
                    bw.ReportProgress(1);
                    var skulist = new List<string>() { name };
                    var br = AIBLL.Delete(skulist, bw);
                    _e.Result = br;
                }
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                if (bar == null)
                {
                    bar = new ProcessBar(bw);
                    bar.ShowDialog(this);
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                bar = null;
            };
            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }
        #endregion
        #region 截图
        /// <summary>
        /// Opens a modal picture picker for the named goods. A chosen URL is downloaded, the whole
        /// AIImageDirectory is deleted and recreated, and the image is saved there under a
        /// timestamp name. Because the picker is modal, br.Data holds the last chosen path when the
        /// method returns.
        /// </summary>
        public BaseResult UpdatePicture(string name)
        {
            BaseResult br = new BaseResult { Success = true };

            if (string.IsNullOrEmpty(name))
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("名称不可为空");
                return br;
            }

            var frmPictures = new FrmPictures();
            frmPictures.CallbackReceived += (fileName) =>
            {
                if (fileName.Contains("http"))
                {
                    Bitmap bmp = fileName.UrlToBitmap();
                    if (bmp != null)
                    {
                        string largeDir = Global.AIImageDirectory;
                        string saveName = $"{largeDir}{DateTime.Now:yyyyMMddHHmmssfff}.jpg";

                        if (Directory.Exists(largeDir))
                        {
                            Directory.Delete(largeDir, true);
                        }
                        if (!Directory.Exists(largeDir))
                        {
                            Directory.CreateDirectory(largeDir);
                        }

                        fileName = saveName;
                        bmp.Save(fileName);
                    }
                }
                br.Data = fileName;
            };

            frmPictures._Query = new GoodsModel
            {
                mc = name
            };
            frmPictures.ShowDialog(this);
            return br;
        }
        #endregion

        #region 检测
        /// <summary>
        /// 检查服务注册状态
        /// </summary>
        /// <returns></returns>
        public BaseResult CheckRegister(string license)
        {
            // First queries registration with an empty string. Only if that fails and a license is
            // given does it activate the license. Any exception becomes an unsuccessful result
            // with its message.
            BaseResult br = new BaseResult { Success = true };

            try
            {
                br = CYAIBLL.Registration("");

                if (!br.Success && !string.IsNullOrEmpty(license))
                {
                    br = CYAIBLL.ActiveLicense(license);
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Add(ex.Message);
            }

            return br;
        }
        #endregion

        #endregion
        #region 辅助
        private JalriMex.AI.ProcessBar bar;
        #endregion

        #region Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, then lets the base form release its handle and
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private AForge.Controls.VideoSourcePlayer _VideoSourcePlayer;

        /// <summary>
        /// The only child is the video player, docked and hidden. The form itself has zero client
        /// size and no border, matching the invisible setup in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this._VideoSourcePlayer = new AForge.Controls.VideoSourcePlayer();
            this.SuspendLayout();
            // 
            // _VideoSourcePlayer
            // 
            this._VideoSourcePlayer.Dock = DockStyle.Fill;
            this._VideoSourcePlayer.Location = new System.Drawing.Point(0, 0);
            this._VideoSourcePlayer.Margin = new Padding(2, 2, 2, 2);
            this._VideoSourcePlayer.Name = "_VideoSourcePlayer";
            this._VideoSourcePlayer.Size = new Size(0, 0);
            this._VideoSourcePlayer.TabIndex = 0;
            this._VideoSourcePlayer.Text = "videoSourcePlayer1";
            this._VideoSourcePlayer.VideoSource = null;
            this._VideoSourcePlayer.Visible = false;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0, 0);
            this.Controls.Add(this._VideoSourcePlayer);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "FrmMain";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
