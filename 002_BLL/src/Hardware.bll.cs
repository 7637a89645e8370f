/*
 * Drives the point-of-sale peripherals configured in the Ts_Local settings: a serial customer
 * display, a cash drawer and spoken prompts. Send builds serialParam from settings on first use,
 * opens one static SerialPort shared by every instance, and writes escape sequences to it.
 * OpenCashBox chooses a drawer method from yj_qx_type. AsyncCall applies the speech settings and
 * passes a VoiceType to PlayAsync, which turns it into a list of wav file names and plays them on
 * a background task; amounts are spelled one character per file through ToCapital, GetIntPart and
 * GetDecimalPart. The static helpers are other ways to play such a list, by merging the files or
 * by running a separate program.
 */
using DAL;
using Utility;
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Model;
using System.IO;
using static Model.Enums;
using System.Media;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using NAudio.Wave;

namespace BLL
{
    public class Hardware : BaseBLL
    {
        /// <summary>
        /// Mode sent by the previous Send call, used to skip a zero Total that comes right after
        /// Change; it starts as Total and is static, so it is shared across instances.
        /// </summary>
        private static CustomerDispiayType last_dispiaytype = CustomerDispiayType.Total;

        /// <summary>
        /// One port for the whole process, created by the first Send that finds usable settings;
        /// Send never closes it, and settings changed later do not reach it while it exists.
        /// </summary>
        public static SerialPort _serialPort;

        /// <summary>
        /// Cache behind serialParam; null means either not loaded yet or the display is disabled.
        /// </summary>
        private SerialParam _serialParam;

        /// <summary>
        /// Loads the display settings on demand. A cached non-null value is returned without
        /// touching the database, but when yj_kx_type is "0" or yj_kx_param is empty the cache is
        /// set back to null, so every later read queries Ts_Local again. A missing yj_kx_type row
        /// gives null, which is not "0" and so counts as enabled.
        /// </summary>
        private SerialParam serialParam { 
            get {
                if (this._serialParam==null)
                {
                    _serialParam = new SerialParam();

                    var ts_locals = new Ts_LocalDAL(dbType).Get();
                   //客显type
                    var yj_kx_type = ts_locals.FirstOrDefault(t => t.bm == "yj_kx_type")?.value;
                    var yj_kx_port = ts_locals.FirstOrDefault(t => t.bm == "yj_kx_port")?.value;
                    var yj_kx_param = ts_locals.FirstOrDefault(t => t.bm == "yj_kx_param")?.value;

                    if (yj_kx_type != "0")
                    {
                        // PortName is copied straight from yj_kx_port, so a missing row sets it to
                        // null.
                        _serialParam.PortName = yj_kx_port;

                        if (!string.IsNullOrEmpty(yj_kx_param))
                        {
                            // yj_kx_param is read as four comma-separated integers in the order
                            // baud rate, parity, data bits, stop bits; for example "9600,0,8,1"
                            // gives 9600 baud, Parity.None, 8 data bits and StopBits.One. A field
                            // that fails to parse leaves the 0 that TryParse writes.
                            var paramlist = yj_kx_param.Split(',');

                            int baudrate;
                            Int32.TryParse(paramlist[0], out baudrate);
                            _serialParam.BaudRate = baudrate;


                            int parity;
                            Int32.TryParse(paramlist[1],out parity);
                            // Parity and StopBits are plain casts of the stored numbers onto the
                            // System.IO.Ports enums, so the stored number is the enum's integer
                            // value.
                            _serialParam.Parity = (Parity)parity;

                            int databits;
                            Int32.TryParse(paramlist[2],out databits);
                            _serialParam.DataBits = databits;

                            int stopbits;
                            Int32.TryParse(paramlist[3],out stopbits);
                            _serialParam.StopBits = (StopBits)stopbits;

                            // Handshake and WriteTimeout keep the SerialParam defaults; only the
                            // port name and these four values come from settings.
                            return _serialParam;
                        }
                    }
                    _serialParam = null;
                }
                    
                return _serialParam;
            } 
            set { this._serialParam = value; } 
        }

        /// <summary>
        /// Parses hex text into bytes two characters at a time after removing spaces, e.g. "1B 40"
        /// gives { 0x1B, 0x40 }.
        /// </summary>
        private byte[] StrToHexByte(string hexstr)
        {
            hexstr = hexstr.Replace(" ", "");
            if ((hexstr.Length % 2) != 0)
            {
                hexstr += " ";
            }
            byte[] returnBytes = new byte[hexstr.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                returnBytes[i] = Convert.ToByte(hexstr.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }



        
         /// <summary>
         /// Shows a value on the customer display in the given mode. Nothing happens when the
         /// display is disabled, and any exception, such as an unparsable data string or a port
         /// that will not open, is logged and swallowed, so callers never see a failure.
         /// </summary>
         public  void Send(CustomerDispiayType dispiaytype, string data)
        {
            try
            {
                // Reading serialParam here loads or reloads the settings; a disabled display
                // returns before the port is touched.
                if(serialParam==null)
                {
                    return;
                }

                // The port is created only once, copying the settings as they are at that moment.
                if(_serialPort==null)
                {
                    _serialPort = new SerialPort()
                    {
                        PortName = serialParam.PortName,
                        BaudRate = serialParam.BaudRate,
                        DataBits = serialParam.DataBits,
                        StopBits = serialParam.StopBits,
                        Parity = serialParam.Parity,
                        Handshake = serialParam.Handshake,
                        WriteTimeout = serialParam.WriteTimeout
                    };
                }

                // Reopened on any call that finds it closed.
                if (!_serialPort.IsOpen)
                {
                    _serialPort.Open();
                }
                // A zero Total right after a Change display is dropped, so the change amount stays
                // on screen; the mode is still recorded, so a second zero Total in a row is shown.
                // data must parse as a decimal here, and null converts to 0.
                if (Convert.ToDecimal(data) == 0 && dispiaytype == CustomerDispiayType.Total && last_dispiaytype == CustomerDispiayType.Change)
                {
                    last_dispiaytype = dispiaytype;
                    return;
                }
                last_dispiaytype = dispiaytype;

                //清空
                _serialPort.WriteLine('\f'.ToString());

                //切换模式
                var str = $"{(char)0x1b}{(char)0x73}{((int)dispiaytype)}";
                // The mode command is ESC, the letter s, then the enum's integer written as
                // decimal digits, e.g. a value of 2 sends ESC s 2; WriteLine appends the port's
                // NewLine, as it does for the form-feed clear before it.
                _serialPort.WriteLine(str);

                // Only a null data string reaches here empty, leaving the display cleared in the
                // new mode with no value.
                if (!string.IsNullOrEmpty(data))
                {
                    // The value goes out as ESC, Q, A, the text and a carriage return, using Write
                    // so no NewLine is added.
                    _serialPort.Write($@"{((char)(0x1B))}{'Q'}{'A'}{data}" + '\r');
                }
            }
            catch (Exception ex)
            {
                Log.Error("调用客显异常：" + ex.ToString());
            }
        }

        /// <summary>
        /// 驱动开钱箱
        /// </summary>
        [DllImport("Drawcash.dll", EntryPoint = "OpenDriverCash2")]
        private static extern bool OpenDriverCash2(int code1, int code2, int code3, int code4, int code5, string printerName);

        /// <summary>
        /// 调用开钱箱
        /// </summary>
        /// <returns></returns>
        public BaseResult OpenCashBox(bool isShowGrant = true)
        {
            // yj_qx_type selects the method: "1" uses the printer driver DLL when printname is set
            // and the driverless call otherwise, "2" always uses the driverless call, and a
            // missing, empty or "0" value returns failure with no message.
            var result = new BaseResult
            {
                Success = true
            };

            var ts_locals = new Ts_LocalDAL(dbType).Get();

            //钱箱type
            var yj_qx_type = ts_locals.FirstOrDefault(t => t.bm == "yj_qx_type")?.value;

            if (yj_qx_type == null || yj_qx_type == "" || yj_qx_type == "0")
            {
                result.Success = false;
                return result;
            }

            if (yj_qx_type == "1")
            {
                try
                {
                    var printName = ts_locals.FirstOrDefault(t => t.bm == "printname")?.value;

                    Log.Info("开始打开钱箱");
                    // An empty or missing printname selects the driverless call.
                    if (printName == "" || printName == null)
                    {
                        Log.Info("免驱打开钱箱");
                        // opencash reports success as 0.
                        var data = NoDriverPrint.opencash(1);
                        result.Success = data == 0;
                        if (result.Success)
                        {
                            result.Message.Add("钱箱已打开");
                        }
                    }
                    else
                    {
                        var commandStr = ts_locals.FirstOrDefault(t => t.bm == "yj_qx_command")?.value;

                        // yj_qx_command is expected to hold five comma-separated integers, passed
                        // in order to OpenDriverCash2 together with the printer name; any other
                        // count falls through to the failure block below.
                        var commands = commandStr.Split(',').Select(x => Convert.ToInt32(x)).ToList();
                        if (commands.Count == 5)
                        {
                            // The DLL's boolean return becomes the result.
                            result.Success = OpenDriverCash2(commands[0], commands[1], commands[2], commands[3], commands[4], printName);

                            if (result.Success)
                            {
                                // When DjqHelper reports "1", the text is also sent to it with a
                                // length of twice its character count, so the four characters here
                                // give 8.
                                if (DjqHelper.IsStart == "1")
                                {
                                    var yyString = "*开钱箱";
                                    new DjqHelper().Send(yyString, yyString.Length * 2);
                                }
                                Log.Info("钱箱已打开");
                                result.Message.Add("钱箱已打开");
                            }
                        }
                        // Covers both a wrong command count and a false DLL result, so either case
                        // adds the failure message once.
                        if (commands.Count != 5 || !result.Success)
                        {
                            result.Success = false;
                            result.Message.Add("钱箱未打开!");
                            Log.Info("钱箱未打开!!");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and the result is marked as failed, so a missing or
                    // non-numeric command setting returns failure.
                    result.Success = false;
                    Log.Error("调用开钱箱异常：" + ex.Message);
                }
            }
            else if (yj_qx_type == "2")
            {
                try
                {
                    Log.Info("打印机接口开钱箱");
                    // Same driverless call as the empty-printname path under type "1".
                    var data = NoDriverPrint.opencash(1);
                    result.Success = data == 0;
                    if (result.Success)
                    {
                        result.Message.Add("钱箱已打开");
                    }
                }
                catch (Exception ex)
                {

                    Log.Error("调用开钱箱异常：" + ex.Message);
                }

            }

            return result;

        }

        public void AsyncCall_Sm(VoiceType bm)
        {
        }

        /// <summary>
        /// Decides whether and how to voice a prompt. PaySuccess needs open_speech "1" and
        /// SmsPayOrder needs open_speech_yybb "1" unless is_test is set; other types pass these
        /// checks. open_speech_jx then picks text-to-speech for PaySuccess, the "语音播报1" path, or
        /// plain file playback. Exceptions are logged at Info level and not rethrown.
        /// </summary>
        public void AsyncCall(VoiceType bm, decimal amount = 0, string paymc = "支付", int paytype = -1, bool is_test = false)
        {
            try
            {
                var ts_locals = new Ts_LocalDAL(dbType).Get();
                if (bm == VoiceType.PaySuccess)
                {
                    var speech = ts_locals.FirstOrDefault(t => t.bm == "open_speech")?.value;
                    // is_test lets the prompt play even when the setting is off.
                    if (speech != "1" && !is_test)
                    {
                        return;
                    }
                }
                else if (bm == VoiceType.SmsPayOrder)
                {
                    var speech = ts_locals.FirstOrDefault(t => t.bm == "open_speech_yybb")?.value;
                    if (speech != "1" && !is_test)
                    {
                        return;
                    }
                }

                //扩展配置项  语音播报选项
                var speech_type = ts_locals.FirstOrDefault(t => t.bm == "open_speech_jx")?.value;
                // Text-to-speech applies only to PaySuccess; other types under this setting fall
                // through to the final else and play wav files.
                if (speech_type == "机械语音播报" && bm == VoiceType.PaySuccess)
                {
                    //执行机械语音播报

                    Log.Info("调用机械语音播报");
                    // An empty or "1" language speaks the Chinese sentence as written; other
                    // languages translate the two fixed words through LangUtil while paymc and
                    // amount are inserted unchanged.
                    if (string.IsNullOrEmpty(LangUtil.Lang) || LangUtil.Lang == "1")
                    {
                        SpeechUtil.Speaking($"{paymc}到账 {amount} 元");
                    }
                    else
                    {
                        SpeechUtil.Speaking($"{paymc} {LangUtil.GetLanguageText("到账")} {amount} {LangUtil.GetLanguageText("元")}");
                    }
                }
                else
                if (speech_type == "语音播报1")
                {
                    // Under this setting SmsPayOrder also needs open_speech "2", on top of the
                    // open_speech_yybb check earlier, and any open_speech other than "1" or "2"
                    // plays nothing.
                    var speech = ts_locals.FirstOrDefault(t => t.bm == "open_speech")?.value;

                    if (speech != "2" && bm == VoiceType.SmsPayOrder)
                    {
                        return;
                    }
                    if (speech == "1")
                    {
                        //合并播报
                        PlayAsync(bm, amount, speech);
                        
                    }
                    else if (speech == "2")
                    {
                        //逐个播报 后台执行播报
                        PlayAsync(bm, amount, speech);
                    }
                }
                else
                {
                    // Any other open_speech_jx value, including a missing one, plays the files
                    // with no further setting check.
                    PlayAsync(bm, amount, "");
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        #region  Version 3.0 另外开个播报线程

        /// <summary>
        /// Builds the same kind of file list as PlayAsync, except that for PaySuccess the first
        /// file is chosen by paytype, falling back to paydz.wav for unlisted values, and the
        /// finished list goes to PlayByLoadDLL to be played merged instead of one file at a time.
        /// </summary>
        private void PlayAsync_NEW(VoiceType voiceType,decimal amount,int paytype)
        {
            try
            {
                var voiceList = new List<string>();
                switch (voiceType)
                {
                    case VoiceType.ShuaMao:
                        voiceList.Add("smspok.wav");
                        break;
                    case VoiceType.Failure:  //请重试
                        voiceList.Add("smspfail.wav");
                        break;
                    case VoiceType.PaySuccess:

                        if(paytype == 1)
                        {
                            //现金支付
                            voiceList.Add("cashpay.wav");
                        }
                        else if(paytype == 2)
                        {
                            //银行卡支付
                            voiceList.Add("bankpay.wav");
                        }
                        else if(paytype ==3 )
                        {
                            //储值卡
                            voiceList.Add("czkpay.wav");
                        }
                        else if(paytype == 4)
                        {
                            //支付宝支付
                            voiceList.Add("alipay.wav");
                        }
                        else if(paytype == 5)
                        {
                            //微信支付
                            voiceList.Add("wxpay.wav");
                        }
                        else if(paytype == 9)
                        {
                            //翼支付
                            voiceList.Add("bestpay.wav");

                        }
                        else
                        {
                            //付款
                            voiceList.Add("paydz.wav");
                        }
                        

                        try
                        {
                            // The amount is spelled exactly as in PlayAsync, one file per
                            // character; a spelling failure is logged and the list keeps whatever
                            // was added.
                            var parr = ToCapital(amount).ToArray();
                            foreach (var p in parr)
                            {
                                voiceList.Add($"{p}.wav");
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex.Message);
                        }
                        break;
                    case VoiceType.PayFailure:  //支付失败
                        voiceList.Add("payfail.wav");
                        break;
                    case VoiceType.PayCancel:  //取消操作
                        voiceList.Add("paycancel.wav");
                        break;
                    case VoiceType.SMPayNotReady:
                        voiceList.Add("smpayfail.wav");
                        break;
                    case VoiceType.SMPayReady:
                        voiceList.Add("smpayok.wav");
                        break;
                    case VoiceType.SMNotSupport:
                        voiceList.Add("smspnotfind.wav");
                        break;
                    case VoiceType.InputHy:
                        voiceList.Add("inputhy.wav");
                        break;
                    case VoiceType.InputCzk: //请刷储值卡
                        voiceList.Add("inputczk.wav");
                        break;
                    case VoiceType.DelSpAll: //清空数据
                        voiceList.Add("delspall.wav");
                        break;
                    case VoiceType.DelSp:  //商品删除
                        voiceList.Add("delsp.wav");
                        break;
                    case VoiceType.BalanceNotEnough: // 卡券余额不足
                        voiceList.Add("czkyebz.wav");
                        break;
                    case VoiceType.EwmExist:
                        voiceList.Add("ewmexit.wav");
                        break;
                    case VoiceType.CzkNotFind: //帐户异常
                        voiceList.Add("czknotfind.wav");
                        break;
                    case VoiceType.HyNotFind:
                        voiceList.Add("hynotfind.wav");
                        break;
                    case VoiceType.passwordError:
                        voiceList.Add("passworderror.wav");
                        break;
                    case VoiceType.SmsPayOrder:  // 您，XXX订单，请扫二维码支付
                        try
                        {
                            voiceList.Add("you.wav");
                            // ToCapital1 leaves out the trailing 元, so the order amount is read
                            // without a currency unit.
                            var parr = ToCapital1(amount).ToArray();
                            foreach (var p in parr)
                            {
                                voiceList.Add($"{p}.wav");
                            }

                            voiceList.Add("order.wav");
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex.Message + ex.StackTrace);
                        }
                        break;
                    // Types without a case add nothing, and the empty list is still passed on.
                    default:
                        break;
                }


                //合并播报
                PlayByLoadDLL(voiceList);


                Log.Info("语音播报完成");
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message + ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// 按语音类型组装语音文件并在后台播报
        /// </summary>
        /// <param name="amount"></param>
        private void PlayAsync(VoiceType bm, decimal amount, string open_speech)
        {
            string startPath = AppDomain.CurrentDomain.BaseDirectory;
            string path = startPath + @"wav\";

            var voices = new List<string>();
            // Each case appends file names relative to the wav folder; a VoiceType with no case
            // leaves the list empty, which PlayInBackground ignores.
            switch (bm)
            {
            case VoiceType.ShuaMao:
                    voices.Add("smspok.wav");
                    break;
                case VoiceType.Failure:  //请重试
                    voices.Add("smspfail.wav");
                    break;
                case VoiceType.PaySuccess:
                    voices.Add("paydz.wav");

                    try
                    {
                        // The spelled amount is split into characters, each naming a file; e.g.
                        // 12.5 spells as "1十2.5元", giving 1.wav, 十.wav, 2.wav, ..wav, 5.wav and
                        // 元.wav after paydz.wav. A failure here is logged and the files added so
                        // far still play.
                        var parr = ToCapital(amount).ToArray();
                        foreach (var p in parr)
                        {
                            voices.Add($"{p}.wav");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.Message);
                    }
                    break;
                case VoiceType.PayFailure:  //支付失败
                    voices.Add("payfail.wav");
                    break;
                case VoiceType.PayCancel:  //取消操作
                    voices.Add("paycancel.wav");
                    break;
                case VoiceType.SMPayNotReady:
                    voices.Add("smpayfail.wav");
                    break;
                case VoiceType.SMPayReady:
                    voices.Add("smpayok.wav");
                    break;
                case VoiceType.SMNotSupport:
                    voices.Add("smspnotfind.wav");
                    break;
                case VoiceType.InputHy:
                    voices.Add("inputhy.wav");
                    break;
                case VoiceType.InputCzk: //请刷储值卡
                    voices.Add("inputczk.wav");
                    break;
                case VoiceType.DelSpAll: //清空数据
                    voices.Add("delspall.wav");
                    break;
                case VoiceType.DelSp:  //商品删除
                    voices.Add("delsp.wav");
                    break;
                case VoiceType.BalanceNotEnough: // 卡券余额不足
                    voices.Add("czkyebz.wav");
                    break;
                case VoiceType.EwmExist:
                    voices.Add("ewmexit.wav");
                    break;
                case VoiceType.CzkNotFind: //帐户异常
                    voices.Add("czknotfind.wav");
                    break;
                case VoiceType.HyNotFind:
                    voices.Add("hynotfind.wav");
                    break;
                case VoiceType.passwordError:
                    voices.Add("passworderror.wav");
                    break;
                case VoiceType.SmsPayOrder:  // 您，XXX订单，请扫二维码支付
                    try
                    {
                        voices.Add("you.wav");
                        // The amount is spelled without the trailing 元 and placed between you.wav
                        // and order.wav.
                        var parr = ToCapital1(amount).ToArray();
                        foreach (var p in parr)
                        {
                            voices.Add($"{p}.wav");
                        }

                        voices.Add("order.wav");
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.Message);
                    }
                    break;
            }

            // Names whose file does not exist in the wav folder are dropped there before playback.
            PlayInBackground(voices);
        }
        /// <summary>
        /// 合并语音播报  主程序改变播放器缓存 
        /// 缺点可能会改变系统播放器默认值
        /// </summary>
        /// <param name="voiceList"></param>
        public static void MergeAndPlayWavFile(List<string> voiceList)
        {

            // Concatenates WAV files into one in-memory stream and plays it with SoundPlayer.
            // Names with no file are skipped, an empty result returns silently, and errors are
            // logged.
            try
            {
                string startPath = AppDomain.CurrentDomain.BaseDirectory;
                string path = startPath + @"wav\";

                var wavList = new ObservableCollection<Stream>();
                foreach (var voice in voiceList)
                {
                    var filePath = path + voice;
                    if (File.Exists(filePath))
                        wavList.Add(new MemoryStream(File.ReadAllBytes(filePath)));
                }

                if (wavList.Count <= 0) return;

                int offset = 0;
                var headInfoList = new List<byte[]>(); // 每个wav文件的data块以前的信息
                var dataSizeList = new List<int>(); 
                var dataBlockSizeList = new List<int>();
                foreach (var wav in wavList) //读取每个文件的头部，并记录文件大小及data数据块大小
                {
                    wav.Position = 0;
                    byte[] headBuffer = new byte[46];
                    wav.Read(headBuffer, 0, 46);       
                    // Standard RIFF layout: bytes 16 to 19 hold the fmt chunk length and the fmt
                    // body starts at 20, so 20 plus that length is the next chunk's id and 4 more
                    // is its size field; with a 16-byte fmt chunk the offset is 40. The value kept
                    // after the loop is the last file's, so all files are expected to share one
                    // layout.
                    offset = BitConverter.ToInt32(headBuffer, 16) + 20 + 4; //data块位置的offset,data块位置之前都是一样的固定格式
                    headInfoList.Add(headBuffer);
                    // Bytes 4 to 7 of a WAV file hold the RIFF size, the file length minus its
                    // first 8 bytes.
                    dataSizeList.Add(BitConverter.ToInt32(headBuffer, 4));
                    dataBlockSizeList.Add(BitConverter.ToInt32(headBuffer, offset));
                }
                int dataSizeSum = 0;
                foreach (int dataSize in dataSizeList)
                {
                    dataSizeSum += dataSize;
                }
                // e.g. two files with RIFF sizes 1000 and 2000 give 3000, which is written into
                // every header.
                byte[] dataSizeAll = BitConverter.GetBytes(dataSizeSum); //对应字节偏移4
                int dataBlockSizeSum = 0;
                foreach (int dataBlockSize in dataBlockSizeList)
                {
                    dataBlockSizeSum += dataBlockSize;
                }
                byte[] dataBlockSizeAll = BitConverter.GetBytes(dataBlockSizeSum);//对应字节偏移offset

                using (Stream ms = new MemoryStream())
                {
                    BinaryWriter writer = new BinaryWriter(ms);
                    // Every file's 46-byte header is patched with the two totals and written back
                    // to back before any sample data.
                    for (int i = 0; i < headInfoList.Count; i++)
                    {
                        int j = 4;
                        //set 4th byte to 7th byte as total data size of file;
                        int datapatch = 0;
                        while (j < 8)
                        {
                            headInfoList[i][j] = dataSizeAll[datapatch];
                            j++;
                            datapatch++;
                        }
                        //set the bytes at offset as data block size
                        int k = offset;
                        int dataPatch = 0;
                        while (k < offset + 4)
                        {
                            headInfoList[i][k] = dataBlockSizeAll[dataPatch];
                            k++;
                            dataPatch++;
                        }
                        writer.Write(headInfoList[i]); //写入每个wav() 对应data块之前的信息
                    }

                    int z = 0;

                    foreach (var wav in wavList)
                    {
                        // Samples are copied from just after the data size field, reading the
                        // recorded block size less 40 bytes for each file, in the same order as
                        // the headers.
                        wav.Position = offset + 4; //指针移动到data块后面：防止旧的data数据块被重新播放
                        if (z < dataBlockSizeList.Count)
                        {
                            int playBlockSize = dataBlockSizeList[z] - 40;
                            byte[] dataBuffer = new byte[playBlockSize];
                            wav.Read(dataBuffer, 0, playBlockSize);
                            writer.Write(dataBuffer, 0, playBlockSize);
                            z++;
                        }
                    }
                    {
                        //播放操作

                        SoundPlayer player = new SoundPlayer();
                        if (ms != null)
                        {
                            player.Stream = null;
                            player.Stream = ms;
                            ms.Position = 0;
                            player.Load();
                            player.Play();

                        }
                        //播放之后清除，此时播放可能未结束(还存在权限引用)
                        wavList.Clear();

                        writer.Flush();
                        writer.Close();
                        ms.Flush();
                        ms.Close();
                        player.Dispose();
                        writer.Dispose();
                        ms.Dispose();

                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("方式一，主程序合并语音播报错误：" + ex.Message);
            }
        }

        /// <summary>
        /// 启动外部控制台程序合并播放语音
        /// </summary>
        /// <param name="voiceList"></param>
        public static void MergeAndPlayWavFileInNewProcess(List<string> voiceList)
        {
            // Starts PlayVoiceConsole.exe from the application folder with the names joined by
            // commas into one argument string, e.g. "a.wav,b.wav", and returns without waiting for
            // it; start errors are logged.
            try
            {
                var consoleFilePath = AppDomain.CurrentDomain.BaseDirectory + @"\PlayVoiceConsole.exe";
                System.Diagnostics.ProcessStartInfo p = new System.Diagnostics.ProcessStartInfo();
                p.FileName = consoleFilePath;
                StringBuilder sbargs = new StringBuilder();
                //以逗号为间隔传递参数   
                foreach (var a in voiceList)
                {
                    sbargs.Append(a + ",");
                }
                p.Arguments = sbargs.ToString().TrimEnd(',');
                p.CreateNoWindow = true;
                p.RedirectStandardOutput = true;
                p.RedirectStandardError = true;
                p.UseShellExecute = false;
                var fileInfo = new FileInfo(consoleFilePath);
                // The working directory is the exe's own folder.
                p.WorkingDirectory = fileInfo.Directory.FullName;
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo = p;
                process.Start();
            }
            catch (Exception ex)
            {
                Log.Info("方式二，调用外部Console程序合并语音播放错误：" + ex.Message);
            }
        }
        /// <summary>
        /// 同进程播放语音 逐个播放每个语音文件
        /// </summary>
        /// <param name="voiceList"></param>
        public static void PlayWavOneByOne(List<string> voiceList)
        {
            // Plays each existing file from the wav folder in list order. With more than one name,
            // PlaySync blocks the caller until each file ends, which keeps them in sequence; a
            // single name uses Play, which returns at once.
            try
            {
                string startPath = AppDomain.CurrentDomain.BaseDirectory;
                string path = startPath + @"wav\";
                foreach (var voice in voiceList)
                {
                    var filePath = path + voice;
                    if (File.Exists(filePath))
                    {
                        using (SoundPlayer player = new SoundPlayer(filePath))
                        {
                            player.Load();
                            if (voiceList.Count > 1)
                            {
                                player.PlaySync();
                            }
                            else
                            {
                                player.Play();
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("逐个语音播报错误：" + ex.Message);
            }
        }
        /// <summary>
        /// 在新的应用程序域中运行语音控制台程序进行播放
        /// </summary>
        /// <param name="voiceList"></param>
        private void PlayInNewDomain(List<string> voiceList)
        {
            // Runs PlayVoiceConsole's entry point in a new application domain, passing the
            // comma-joined names as its single argument; ExecuteAssemblyByName returns only after
            // that entry point does, so the caller waits for it.
            StringBuilder sbargs = new StringBuilder();
            //以逗号为间隔传递参数   
            foreach (var a in voiceList)
            {
                sbargs.Append(a + ",");
            }
            var argStr = sbargs.ToString().TrimEnd(',');
            AppDomain ad = AppDomain.CreateDomain("PlayVoiceConsole");
            ad.ExecuteAssemblyByName("PlayVoiceConsole", argStr);


        }
        /// <summary>
        /// 在后台线程加载合并播报组件播放语音
        /// </summary>
        /// <param name="voiceList"></param>
        public static async void PlayByLoadDLL(List<string> voiceList)
        {
            // As an async void method it returns to the caller at the first await, so callers
            // cannot wait for or observe playback; errors thrown inside the task surface at the
            // await and are logged here.
            try
            {
                await Task.Run(() =>
                {
                    StringBuilder sbargs = new StringBuilder();
                    //以逗号为间隔传递参数   
                    foreach (var a in voiceList)
                    {
                        sbargs.Append(a + ",");
                    }
                    var argStr = sbargs.ToString().TrimEnd(',');
                    AppDomainSetup s = new AppDomainSetup();
                    s.ApplicationBase = "file:///" + Environment.CurrentDirectory;
                    var domain = AppDomain.CreateDomain("CyMergeWav", null, s);
                    var assembly = Assembly.Load("CyMergeWav");
                    var obj = assembly.CreateInstance("MergeWav");
                    // Play on CyMergeWav.MergeWav is found by reflection and given the
                    // comma-joined file names as one string.
                    assembly.GetType("CyMergeWav.MergeWav").GetMethod("Play").Invoke(obj, new object[] { argStr });

                    AppDomain.Unload(domain);
                });
            }
            catch (Exception ex)
            {
                Log.Error("合并语音播报错误：" + ex.Message);
            }
        }


        /// <summary>
        /// 后台逐个播报语音
        /// </summary>
        /// <param name="filePaths"></param>
        private void PlayInBackground(List<string> filePaths)
        {
            // Only names that exist under the wav folder are kept, checked before the task starts;
            // if none remain, nothing is started.
            string _baseDirectory = AppDomain.CurrentDomain.BaseDirectory + @"wav\";
            List<string> files = filePaths.Where(a => File.Exists(_baseDirectory + a)).ToList();

            if (files.Count == 0) return;
            // Playback runs on a thread-pool task and the method returns at once. Files play in
            // order, each awaited by polling PlaybackState every 50 ms until it stops, and each
            // reader and player are disposed before the next file. Any error silently skips the
            // remaining files, and separate calls are not queued behind each other.
            Task.Run(async () =>
         {

             try
             {
                 foreach (string filePath in files)
                 {

                     using (var reader = new AudioFileReader(_baseDirectory + filePath))
                     using (var player = new WaveOutEvent())
                     {
                         // Points the shared static field at the player in use; the finally resets
                         // it to null when the task ends.
                         _backgroundPlayer = player;
                         player.Init(reader);
                         player.Play();
                        
                         while (player.PlaybackState == PlaybackState.Playing)
                         {
                             await Task.Delay(50);
                         }


                     }



                 }
             }
             catch (Exception)
             {
             }
             finally
             {
                 _backgroundPlayer = null;
             }
         });
        }



        /// <summary>
        /// 金额转大写
        /// </summary>
        /// <param name="money">需要转换的金额</param>
        /// <returns>转换后的大写金额</returns>
        private string ToCapital(decimal money)
        {
            // Amounts whose magnitude is below 0.0001, including 0, give "0元".
            if (Math.Abs(money) < 0.0001m)
            {
                return "0元";
            }

            //整数部分大写
            StringBuilder builder = GetIntPart(money);

            //如果连整数都没，就直接加0
            if (builder.Length <= 0)
            {
                // Amounts below 1, e.g. 0.5, have no integer part, so this gives "0" and the
                // result is "0.5元".
                builder.Append('0');
            }

            //开始转换小数部分
            GetDecimalPart(builder, money);

            //添加单位
            builder.Append("元");
            //返回完成的大写字符串
            return builder.ToString();

        }
        /// <summary>
        /// 金额转大写
        /// </summary>
        /// <param name="val">需要转换的金额</param>
        /// <returns>转换后的大写金额</returns>
        private string ToCapital1(decimal val)
        {
            if (Math.Abs(val) < 0.0001m)
            {
                return "0";
            }

            //整数部分大写
            StringBuilder builder = GetIntPart(val);

            //如果连整数都没，就直接加0
            if (builder.Length <= 0)
            {
                builder.Append('0');
            }

            //开始转换小数部分
            GetDecimalPart(builder, val);

            return builder.ToString();
        }

        /// <summary>
        /// 转换整数部分的数字
        /// </summary>
        /// <param name="money">需要转换的整数部分</param>
        /// <returns>返回转换之后的大写</returns>
        private StringBuilder GetIntPart(decimal money)
        {
            //实际使用的读音
            StringBuilder str = new StringBuilder();
            //记录位置
            int gIndex = 0;

            //整数部分处理完就不继续了
            while (money > 0.99999m)
            {
                //余数 
                int m = (int)(money % 10);
                //插入转换之后的单位
                str.Insert(0, PlaceUnits[gIndex]);
                //插入大写数字
                str.Insert(0, Uppers[m]);
                //去掉已经计算过的部分
                money /= 10;
                // More than 15 integer digits runs past PlaceUnits and throws.
                money -= (decimal)m / 10.0m;
                //单位位置+1（千百十 -> 百万亿 ）
                gIndex++;
            }

            //压缩XX亿万
            str = str.Replace("0亿", "亿");
            // The loop writes one digit and one PlaceUnits entry per position from the right, e.g.
            // 100000 becomes 1十0万0千0百0十0元; these replacements then drop a zero before 亿 or 万 while
            // keeping the unit, giving 1十万0千0百0十0元.
            str = str.Replace("0万", "万");

            //压缩锋零
            str = str.Replace("0十", "0");
            // Zero digits lose their 十, 百 or 千, so the 100000 example becomes 1十万0千0百00元, then
            // 1十万0千000元, then 1十万0000元.
            str = str.Replace("0百", "0");
            str = str.Replace("0千", "0");
            // Each pass shrinks a run of zeros by about half, so two passes are needed: the 100000
            // example goes from 1十万0000元 to 1十万00元 and then to 1十万0元.
            str = str.Replace("00", "0");
            str = str.Replace("00", "0");

            //去锋零的XX亿万
            str = str.Replace("0亿", "亿");
            // Repeated because collapsing zeros can leave a new 0 in front of 亿 or 万.
            str = str.Replace("0万", "万");
            //去单位元
            str = str.Replace("0元", "");
            // Removes the units-place 元 marker, e.g. 1十万0元 ends as 1十万 and 12 ends as 1十2;
            // ToCapital adds its own 元 after the decimals.
            str = str.Replace("元", "");

            return str;
        }

        /// <summary>
        /// 转换小数部分的数字
        /// </summary>
        /// <param name="str">转换使用的StringBuilder</param>
        /// <param name="money">需要转换的数字</param>
        private void GetDecimalPart(StringBuilder str, decimal money)
        {
            /*
             * 判断小数点后截取字符串再转数组，去掉小数点后末尾的0
             */
            if (money.ToString().Contains('.'))
            {
                // Takes the text from the decimal point onward and trims trailing zeros, e.g.
                // 12.50 gives ".5" and 12.00 gives ".", which is skipped because only the point
                // remains.
                char[] Decimals = money.ToString().Substring(money.ToString().IndexOf('.')).TrimEnd('0').ToArray();
                //如果没有小数就是没有，不用继续了
                if (Decimals.Length > 1)
                {
                    foreach (char c in Decimals)
                    {
                        str.Append(c);
                    }
                }

            }
        }


        /// <summary>
        /// 是否是平板
        /// </summary>
        /// <returns></returns>
        public static bool IsTabletPC()
        {
            try
            {
                // Reads the IsTabletPC value under HKLM\SOFTWARE\Microsoft\Windows\Tablet PC; any
                // value not equal to the integer 0 means a tablet, and a missing key or value
                // causes a NullReferenceException that the catch turns into false.
                var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft")
                                                                       .OpenSubKey("Windows")
                                                                       .OpenSubKey("Tablet PC");
                var isTab = key.GetValue("IsTabletPC");
                return !isTab.Equals(0);
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Indexed by digit value, so Uppers[m] is just m as a character.
        /// </summary>
        private static readonly List<char> Uppers = new List<char> { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        /// <summary>
        /// One entry per integer position from the units upward: 元 for the units place, then 十, 百,
        /// 千 repeating under 万 and 亿, fifteen positions in all.
        /// </summary>
        private static readonly List<char> PlaceUnits = new List<char> { '元', '十', '百', '千', '万', '十', '百', '千', '亿', '十', '百', '千', '万', '十', '百' };

        /// <summary>
        /// Player currently in use by PlayInBackground, or null when none is running.
        /// </summary>
        private static WaveOutEvent _backgroundPlayer;
    }

    /// <summary>
    /// Port settings for the customer display; the defaults apply to every value the serialParam
    /// getter does not overwrite.
    /// </summary>
    public class SerialParam
    {
        /// <summary>
        /// 端口名
        /// </summary>
        public string PortName { get; set; } = "COM1";

        /// <summary>
        /// 波特率 默认9600
        /// </summary>
        public int BaudRate { get; set; } = 9600;

        /// <summary>
        /// 数据位 默认8
        /// </summary>
        public int DataBits { get; set; } = 8;

        /// <summary>
        /// 停止位 默认1
        /// </summary>
        public StopBits StopBits { get; set; } = StopBits.One;


        /// <summary>
        /// Parity and Handshake default to their enum zero values, Parity.None and Handshake.None.
        /// </summary>
        public Parity Parity { get; set; }

        public Handshake Handshake { get; set; }

        /// <summary>
        /// 写入超时 默认0.5s
        /// </summary>
        public int WriteTimeout { get; set; }  = 500;
    }

}
