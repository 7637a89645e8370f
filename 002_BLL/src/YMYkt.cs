/*
 * Carries out one-card payments two ways: over a serial terminal and over an HTTP API. The serial
 * exec(decimal, int) opens the port lazily through start, writes a hex frame built from the
 * amount, time and device number, and returns at once. DataReceivedHandler collects reply bytes in
 * _receiveCache, and CheckAndProcessCompleteData cuts off a frame at the F1 F2 end marker, parses
 * status and number, and raises TransfEventYkt. A caller must subscribe before exec to see the
 * result. search, exec(Hashtable) and exec_refund post JSON signed with a lower-case MD5 over
 * fields plus ykt_secret. All settings come from the shared YktBLLFactory.param.
 */
using IBLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using Utility;

namespace BLL
{
    public class YmYkt : BaseBLL, IYktBLL
    {
        /// <summary>
        /// Created by start and reused while open; close disposes it, after which start builds a
        /// new one.
        /// </summary>
        private SerialPort _serialPort;


        /// <summary>
        /// Raised from the SerialPort DataReceived callback, which runs on a thread-pool thread,
        /// and while the _receiveCache lock is held, so a slow subscriber delays processing of
        /// later replies.
        /// </summary>
        public event TransfDelegateYkt TransfEventYkt;
        public delegate void TransfDelegateYkt(BaseResult br);

        /// <summary>
        /// Bytes gathered across DataReceived events until an end marker arrives; the list also
        /// serves as the lock object for both appending and parsing.
        /// </summary>
        private List<byte> _receiveCache = new List<byte>();
        /// <summary>
        /// End marker of a reply frame; exec also ends each outgoing frame with these two bytes.
        /// </summary>
        private readonly byte[] _endFlag = { 0xF1, 0xF2 };


        /// <summary>
        /// Returns false when ykt_enable is not "1" and true when the port is already open;
        /// otherwise ykt_parm is parsed as baud,parity,databits,stopbits, e.g. "9600,N,8,1". A
        /// missing part, a bad number or a port that cannot be opened throws, which is logged and
        /// turns into false.
        /// </summary>
        private bool start()
        {
            try
            {
                if (YktBLLFactory.param.ykt_enable != "1")
                {
                    return false;
                }
                if (_serialPort != null && _serialPort.IsOpen)
                {
                    return true;
                }

                // 配置串口参数 9600, 'N', 8, 1
                int baudRate = Convert.ToInt32(YktBLLFactory.param.ykt_parm.Split(',')[0]);

                string pty = YktBLLFactory.param.ykt_parm.Split(',')[1];//'N', 


                // "N" maps to None and "E" to Even; any other letter, including lower case, gives
                // Odd.
                Parity parity = pty == "N" ? Parity.None : pty == "E" ? Parity.Even : Parity.Odd;

                int dataBits = Convert.ToInt32(YktBLLFactory.param.ykt_parm.Split(',')[2]);   //8


                // The number is cast straight to the StopBits enum, so 1 gives One and 2 gives
                // Two.
                StopBits stopBits = (StopBits)Convert.ToInt32(YktBLLFactory.param.ykt_parm.Split(',')[3]);   //1


                // ReceivedBytesThreshold 2 makes DataReceived fire once at least two bytes are
                // buffered; the GB2312 encoding only matters for string reads and writes, and this
                // class reads and writes byte arrays.
                _serialPort = new SerialPort
                {
                    PortName = YktBLLFactory.param.ykt_prot,
                    BaudRate = baudRate,
                    DataBits = dataBits,
                    StopBits = stopBits,
                    Parity = parity,
                    Encoding = Encoding.GetEncoding("GB2312"),
                    Handshake = Handshake.None,
                    WriteTimeout = 3000,//写入超时（可选）
                 ReadTimeout=3000,//读取超时（可选）
            ReceivedBytesThreshold = 2

            };

                _serialPort.Handshake = Handshake.None;

                // 添加数据接收事件处理
                _serialPort.DataReceived += DataReceivedHandler;

                // 尝试打开串口
                _serialPort.Open();

                return true;
            }
            catch (Exception ex)
            {
                Log.Info("打开一卡通串口异常:" + ex.Message);
                return false;

            }

        }

        public void close()
        {
            // Only an open port is closed and disposed; the field keeps the disposed object, and
            // start then sees IsOpen false and builds a fresh port.
            if (this._serialPort != null && this._serialPort.IsOpen)
            {
                this._serialPort.Close();
                this._serialPort.Dispose();

            }
        }



        /// <summary>
        /// 建行一卡通实现类  type:1为消费，2为充值 充值北门卡机(1）；充值东门卡机(2)  
        /// </summary>
        /// <param name="je"></param>
        /// <param name="type">1为消费，2为充值  1充值北门卡机(1）；2充值东门卡机(2)</param>
        /// <returns></returns>
        public BaseResult exec(decimal je, int type)
        {
            // Success here means only that the frame was written; the terminal's answer arrives
            // later through TransfEventYkt. A write that exceeds the 3000 ms timeout throws out of
            // this method.
            BaseResult br = new BaseResult() { Success = true };


            if (YktBLLFactory.param.ykt_enable != "1")
            {
                br.Success = false;

                br.Message.Add("未启用一卡通设置");
                return br;

            }

            if (_serialPort == null || !_serialPort.IsOpen)
            {
                if (!start())
                {
                    br.Success = false;

                    br.Message.Add("连接一卡通失败");
                    return br;
                }

            }

            //26/03/12 16:15:13
            DateTime day = DateTime.Now;



            // Each date part is written as one hex byte holding its numeric value, the year
            // reduced to two digits, e.g. 2026-03-12 16:15:13 gives "1A 03 0C 10 0F 0D " with a
            // trailing space.
            int year = Convert.ToInt16(day.Year.ToString().Substring(2, 2));


            string time = $"{year.ToString("X2")} {day.Month.ToString("X2")} {day.Day.ToString("X2")} {day.Hour.ToString("X2")} {day.Minute.ToString("X2")} {day.Second.ToString("X2")} ";

            var sb = new StringBuilder();

            // The amount goes to whole cents, padded to six digits, and each digit becomes the
            // byte 3 followed by that digit, e.g. 12.34 becomes 1234, then "001234", then "30 30
            // 31 32 33 34 ". An amount of 10000.00 or more yields more than six digits and a
            // longer field.
            int intJE = Convert.ToInt32(je * 100);

            string jes = intJE.ToString().PadLeft(6, '0');

            for (int i = 0; i < jes.Length; i++)
            {
                char c = jes[i];
                sb.Append("3" + c.ToString() + " ");

            }

            //类型 00 01 充值 00 02 消费
            string op_type = type == 1 ? "00 01" : "00 02";

     
            // Frame layout: A1 A2, two type bytes ("00 01" for type 1, "00 02" for any other), the
            // two-byte device number, six time bytes, the amount digits and F1 F2, which is 20
            // bytes for amounts under 10000.00. The device number must be hex pairs, or the
            // conversion below throws.
            string strSend = "A1 A2 " + op_type + " " + YktBLLFactory.param.ykt_deviceno + " " + time + sb.ToString() + "F1 F2";

            Log.Info("一卡通请求报文:" + strSend);

            // Spaces are stripped and each character pair parsed as a hex byte, so the text must
            // have an even number of hex digits.
            var sendByte = HexStringToByteArray(strSend);
            _serialPort.Write(sendByte, 0, sendByte.Length);

            return br;


        }


        /// <summary>
        /// Reads whatever is buffered, appends it to _receiveCache under the lock and tries to
        /// extract one frame; any exception, including a parse failure inside
        /// CheckAndProcessCompleteData, is only logged.
        /// </summary>
        private void DataReceivedHandler(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {

            try
            {
                SerialPort sp = (SerialPort)sender;


                int bytesToRead = sp.BytesToRead; // 读取缓冲区实际字节数

                byte[] buffer = new byte[bytesToRead];
                int bytesRead = sp.Read(buffer, 0, bytesToRead);

                if (bytesRead > 0)
                {
                    byte[] actualData = new byte[bytesRead];
                    Array.Copy(buffer, 0, actualData, 0, bytesRead);
                    // 确保只合并实际读取的数据

                    lock (_receiveCache)
                    {
                        _receiveCache.AddRange(actualData);
                    }

                    CheckAndProcessCompleteData();

                }



            }
            catch (Exception ex)
            {

                Log.Info("一卡通回调DataReceivedHandler 异常:" + ex.Message);
            }
        }

        /// <summary>
        /// Extracts at most one frame per call: everything from the cache start through the first
        /// F1 F2 is removed and turned into "XX " hex text. Bytes that do not end in F1 F2 stay for
        /// the next call. A frame without B1 B2 is dropped, and any bytes before B1 B2 are
        /// discarded.
        /// </summary>
        private void CheckAndProcessCompleteData()
        {
            lock (_receiveCache)
            {
                if (_receiveCache.Count < _endFlag.Length) return;

                int endIndex = FindEndFlagIndex();

                if (endIndex != -1)
                {
                    int totalLength = endIndex + _endFlag.Length;
                    byte[] completeData = _receiveCache.GetRange(0, totalLength).ToArray();

                    StringBuilder sb = new StringBuilder();

                    BaseResult br = new BaseResult();
                    _receiveCache.RemoveRange(0, totalLength); // 移除已处理数据

                    foreach (var bit in completeData)
                    {
                        sb.Append(bit.ToString("X2") + " ");
                    }

                    string data = sb.ToString();

                    Log.Info($"一卡通返回报文:{data} 接收字节数：{completeData.Length}");

                    //B1 B2 82 02 6D 31 20 31 32 33 30 30 36 30 36 37 36 0B 0E F1 F2   
                    //接收字节数：66   收到B1 B2 82 02 6D 31 20 31 32 33 30 30 36 30 36

                    if (!data.Contains("B1 B2"))
                    {
                        return;
                    }

                    if (!data.StartsWith("B1 B2"))
                    {
                        data = data.Substring(data.IndexOf("B1 B2"), data.Length - data.IndexOf("B1 B2"));
                    }


                    // Each byte takes three characters in the text, so these offsets read bytes by
                    // position after B1 B2: the fifth byte is the status, the sixth and seventh
                    // stay as hex text, and the eighth to thirteenth are turned into numbers. A
                    // frame shorter than 13 bytes makes Substring throw, and the frame is already
                    // removed.
                    string status = data.Substring(12, 2);

                    string hexL = data.Substring(15, 5).Replace(" ", "");

                    string[] hexs = data.Substring(21, 17).Split(' ');

                    var bj = new StringBuilder();

                    foreach (var item in hexs)
                    {
                        // Each of the six bytes is written as its decimal value with no padding,
                        // so the number's length varies, e.g. hex bytes 12 34 then 01 02 0A 00 10
                        // FF give "1234" + "1210016255".
                        bj.Append(Convert.ToInt32(item, 16));
                    }

                    string number = hexL + bj.ToString();
                    br.Data = number;

                    /*   状态标识 SW1： 复合返回
                    00H: OK 执行成功
                    01H:Cancel 用户取消
                    02H: Flase 消费失败
                    03H:Comm 通讯错误
                    04H: Parameter 输入参数错误
                    05H: Card 卡类型错误
                    06H: Cpu-card 统一CPU卡错误
                    07H: Request 重复多次请求错误
                    08H:ENCYRPT卡内加密错误
                    09H:OPENCARD 读卡交易尚未请求
                    0AH: InAccount 出账交易尚未请求
                    0BH:OutAccount 出账失败,需重新取消出账交易
                    0CH:RESARCH 出账交易失败,需重新取消出账交易
                    0DH:SN 序列号错误
                    0EH: CommandNo 指令类型错误*/

                    if (status == "00")
                    {
                        br.Success = true;
                    }
                    else if (status == "01")
                    {

                        br.Success = false;
                        br.Message.Add("支付取消");
                    }

                    else
                    {

                        br.Success = false;
                        br.Message.Add("支付失败 状态+" + status);
                    }


                    TransfEventYkt?.Invoke(br);

                }


            }
        }



        /// <summary>
        /// Scans from the start for the first occurrence of _endFlag and returns its index, or -1;
        /// it reads _receiveCache without locking, so it relies on being called inside the caller's
        /// lock. A 21-byte frame ending in F1 F2 returns 19, which makes totalLength 21.
        /// </summary>
        private int FindEndFlagIndex()
        {
             
            for (int i = 0; i <= _receiveCache.Count - _endFlag.Length; i++)
            {
                bool match = true;
                for (int j = 0; j < _endFlag.Length; j++)
                {
                    if (_receiveCache[i + j] != _endFlag[j])
                    {
                        match = false;
                        break;
                    }
                }
                if (match) return i;
            }
            return -1;
        }

        /// <summary>
        /// Odd-length input makes the last Substring throw, and a non-hex pair throws
        /// FormatException; e.g. "A1 A2 00 01" yields bytes A1, A2, 00, 01.
        /// </summary>
        static byte[] HexStringToByteArray(string hexString)
        {

            hexString = hexString.Replace(" ", "");
            int length = hexString.Length;
            byte[] byteArray = new byte[length / 2];

            for (int i = 0; i < length; i += 2)
            {
                byteArray[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);
            }

            return byteArray;
        }

 

        public BaseResult search(Hashtable ht)
        {
            BaseResult br = new BaseResult();



            //调用接口逻辑
            string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");


            string sno = ht["sno"].ToString();


            // hashcode is the lower-case MD5 of sno, timestamp and ykt_secret joined with no
            // separator; the same timestamp goes into the body.
            string hashcode = EncryptUtil.Md5(sno + timestamp + YktBLLFactory.param.ykt_secret).ToLower();


            var dic = new Dictionary<string, string>();

            dic.Add("timestamp", timestamp);
            dic.Add("hashcode", hashcode);
            dic.Add("sno", sno);
            dic.Add("deviceNo", YktBLLFactory.param.ykt_deviceno);

            var text = Utility.JsonConvert.SerializeObject(dic);


            if (!string.IsNullOrEmpty(YktBLLFactory.param.ykt_url) && !YktBLLFactory.param.ykt_url.Contains("http"))
            {
                YktBLLFactory.param.ykt_url = "http://" + YktBLLFactory.param.ykt_url;
            }

            ApiLog.Info("     一卡通学生卡号查询请求报文" + text);

            var personInfoResult = JsonConvert.DeserializeObject<personCardInfo>(HttpUtil.Post(YktBLLFactory.param.ykt_url + ApiUrl.ym_personCardInfo, text));


            // Only rescode 10000 with data.status 0 yields a member; rescode 10000 with another
            // status returns data.statusMsg, and any other rescode returns resmsg.
            if (personInfoResult.rescode == 10000)
            {

                if (personInfoResult.data.status != 0)
                {

                    br.Success = false;
                    br.Message.Add(personInfoResult.data.statusMsg);
                    return br;
                }
                else
                {
                    Model.Member member1 = new Model.Member()
                    {
                        baseinfo = new Baseinfo()
                        {
                            id = personInfoResult.data.sno,
                            name = personInfoResult.data.userName,
                            membercard = personInfoResult.data.cardNo,
                            phone = ""
                        },
                        je = new Je() { je_qm = personInfoResult.data.balance / 100, je_qm_zs = 0 }
                    };


                    br.Success = true;
                    br.Data = member1;

                    return br;

                }






            }
            else
            {

                br.Success = false;
                br.Message.Add(personInfoResult.resmsg);
                return br;
            }



        }

        public BaseResult exec(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");


            string sno = ht["sno"].ToString();
            string cardNo = ht["cardNo"].ToString();
            // consumeTime and timestamp are read from the clock separately and can differ if a
            // second passes between them; each goes into the hash and the body as read, so the
            // pair stays consistent.
            string consumeTime = DateTime.Now.ToString("yyyyMMddHHmmss");

            string orderNo = ht["orderNo"].ToString();
            decimal je = Convert.ToDecimal(ht["je_ys"]);

            //计算摘要md5
            string money = Convert.ToInt32(je * 100).ToString();
            // The hash joins cardNo, consumeTime, deviceNo, money in cents, orderNo, sno,
            // timestamp and secret in that fixed order, e.g. je_ys 12.5 gives money "1250";
            // changing the order or any value would change the hash.
            string hashcode = EncryptUtil.Md5(cardNo + consumeTime + YktBLLFactory.param.ykt_deviceno + money + orderNo + sno + timestamp + YktBLLFactory.param.ykt_secret).ToLower();

            var dic = new Dictionary<string, string>();

            dic.Add("timestamp", timestamp);
            dic.Add("hashcode", hashcode);
            dic.Add("sno", sno);
            dic.Add("cardNo", cardNo);

            dic.Add("orderNo", orderNo);

            dic.Add("deviceNo", YktBLLFactory.param.ykt_deviceno);
            dic.Add("money", money);
            dic.Add("consumeTime", consumeTime);

            var text = Utility.JsonConvert.SerializeObject(dic);


            if (!string.IsNullOrEmpty(YktBLLFactory.param.ykt_url) && !YktBLLFactory.param.ykt_url.Contains("http"))
            {
                YktBLLFactory.param.ykt_url = "http://" + YktBLLFactory.param.ykt_url;
            }
            ApiLog.Info("     一卡通消费请求报文" + text);




            var deductionResult = JsonConvert.DeserializeObject<smartPayInfo>(HttpUtil.Post(YktBLLFactory.param.ykt_url + ApiUrl.ym_smartPay, text));


            if (deductionResult.rescode == 10000)
            {

                if (deductionResult.data.state != 0)
                {

                    br.Success = false;
                    br.Message.Add(deductionResult.data.stateMsg);
                    return br;
                }
                else
                {
                    br.Success = true;
                    // On success the whole smartPayInfo reply is returned as Data.
                    br.Data = deductionResult;

                    return br;
                }

            }
            else
            {

                br.Success = false;
                br.Message.Add(deductionResult.resmsg);

            }



            return br;
        }

        public BaseResult exec_refund(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");


            string sno = ht["sno"].ToString();
            string cardNo = ht["cardNo"].ToString();
            string orderNo = ht["orderNo"].ToString();
            decimal refund_je = Convert.ToDecimal(ht["je_ys"]);

            //计算摘要md5
            string money = Convert.ToInt32(Math.Abs(refund_je) * 100).ToString();
            // The refund hash covers cardNo, money, orderNo, sno, timestamp and secret only;
            // unlike the payment hash it has no consumeTime or device number, and deviceNo is not
            // sent.
            string hashcode = EncryptUtil.Md5(cardNo + money + orderNo + sno + timestamp + YktBLLFactory.param.ykt_secret).ToLower();

            var dic = new Dictionary<string, string>();

            dic.Add("timestamp", timestamp);
            dic.Add("hashcode", hashcode);
            dic.Add("sno", sno);
            dic.Add("cardNo", cardNo);

            dic.Add("orderNo", orderNo);

            dic.Add("money", money);

            var text = Utility.JsonConvert.SerializeObject(dic);


            if (!string.IsNullOrEmpty(YktBLLFactory.param.ykt_url) && !YktBLLFactory.param.ykt_url.Contains("http"))
            {
                YktBLLFactory.param.ykt_url = "http://" + YktBLLFactory.param.ykt_url;
            }
            ApiLog.Info("     一卡通退款请求报文" + text);




            var refundResult = JsonConvert.DeserializeObject<smartResultInfo>(HttpUtil.Post(YktBLLFactory.param.ykt_url + ApiUrl.ym_backAccount, text));


            if (refundResult.rescode == 10000)
            {

                if (refundResult.data.state != 0)
                {

                    br.Success = false;
                    br.Message.Add(refundResult.data.stateMsg);
                    return br;
                }
                else
                {
                    br.Success = true;
                    br.Data = refundResult;

                    return br;
                }

            }
            else
            {

                br.Success = false;
                br.Message.Add(refundResult.resmsg);

            }



            return br;
        }




    }







}
