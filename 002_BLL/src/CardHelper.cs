/*
 * Reads and writes one data block of a contactless card through a reader object that a factory
 * picks from the local settings table. writeCard and readCard load settings and stop unless the
 * reader is enabled. They create the reader once, open the port, select the card and check the
 * sector password (readCard only after a successful select), then address block sector × 4 +
 * block. The settings model and the reader are static, so every CardHelper instance shares one
 * reader and one cached model. In hex mode, data is padded with 'F' to 32 characters on write and
 * the 'F's are stripped on read; in mode "2", plain text is written and trailing NULs are trimmed
 * on read.
 */
using log4net;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    public class CardHelper
    {
        private static ILog Log = LogManager.GetLogger("SYSLOG");
        /// <summary>
        /// Created from card_type on first use and then reused by every instance, even if card_type
        /// changes in the settings later.
        /// </summary>
        private static Utility.Card.ICard icard;
        private static CardParamModel _paramModel = null;
        /// <summary>
        /// Filled lazily from GetDzcParam. The setter ignores the assigned value and only clears
        /// the cache, so any assignment makes the next read reload the settings.
        /// </summary>
        public CardParamModel paramModel { get { if (_paramModel == null) { _paramModel = GetDzcParam(); } return _paramModel; } set { _paramModel = null; } }


        /// <summary>
        /// 写入数据到卡
        /// </summary>
        /// <returns>返回bool类型判断是否写入成功</returns>
        public BaseResult writeCard(string val)
        {
            BaseResult res = new BaseResult();
            if (paramModel == null)
            {
                // Through the setter this only clears the cache; the read on the next line then
                // reloads the settings through the getter.
                paramModel = GetDzcParam();
            }
            string err = string.Empty;
            // Every card operation is refused unless card_is_link is exactly "1".
            if (paramModel.card_is_link != "1")
            {
                res.Success = false;
                res.Message.Add("未启用读卡器");
                return res;
            }
            if (icard == null)
            {
                // card_type selects the concrete reader implementation; the result stays in the
                // static field for later calls.
                icard = new Utility.Card.CardFactory().GetCard(paramModel.card_type);
            }

            // A nonzero result means the port could not be opened, and err carries the reader's
            // message to the caller. card_port is converted to Int16, so a port above 32767
            // throws.
            if (icard.link(true, Convert.ToInt16(paramModel.card_port), paramModel.card_baud, ref err) != 0)
            {
                res.Success = false;
                res.Message.Add(err);
                return res;
            }
            string output = string.Empty;
            if (icard.rf_card(0, ref output, ref err) != 0)
            {
                icard.link(false, Convert.ToInt16(paramModel.card_port), paramModel.card_baud, ref err);
            }
            // The password check is keyed by the sector number. Convert.ToByte on this string
            // throws for non-numeric text or values above 255.
            if (icard.checkpassword(Convert.ToByte(paramModel.card_sqaddress)) < 0)
            {
                res.Success = false;
                res.Message.Add("验证密码失败");
                return res;
            }
            // Hex mode pads short data with 'F' to exactly 32 characters, so "1A2B" becomes "1A2B"
            // followed by 28 'F's. Mode "2" writes short text unpadded. Anything longer than 32
            // characters is rejected before any write.
            if (val.Length < 32)
            {
                if (paramModel.card_save != "2")
                {
                    val = insertF(val);
                }
            }
            else if (val.Length > 32)
            {
                res.Success = false;
                res.Message.Add("内容不能超过32个字符");
                return res;
            }
            int a = int.Parse(paramModel.card_sqaddress ?? "0");
            int b = int.Parse(paramModel.card_kuaiaddress ?? "0");
            // Absolute block number with four blocks per sector: sector 2, block 1 gives 2 × 4 + 1
            // = 9. Missing settings count as 0, non-numeric text makes int.Parse throw, and a
            // result above 255 makes Convert.ToByte throw.
            int c = a * 4 + b;

            byte i2 = Convert.ToByte(c.ToString());//扇区号0块地址
            int x = 0;
            if (paramModel.card_save == "2")
            {
                x = icard.writecard(val, i2, ref err);
            }
            else
            {
                x = icard.writecard_hex(val, i2, ref err);
            }
            // Success means only that the reader returned 0. err is passed along either way, so a
            // successful result may carry an empty or informational message.
            if (x == 0)
            {
                res.Success = true;
                res.Message.Add(err);
            }
            else
            {
                res.Success = false;
                res.Message.Add(err);
            }
            return res;
        }

        /// <summary>
        /// 读取卡
        /// </summary>
        /// <returns>返回卡内容</returns>
        public BaseResult readCard()
        {
            BaseResult res = new BaseResult();
            try
            {
                if (paramModel == null)
                {
                    paramModel = GetDzcParam();
                }
                string err = string.Empty;
                if (paramModel.card_is_link != "1")
                {
                    res.Success = false;
                    res.Message.Add("未启用读卡器");
                    return res;
                }
                if (icard == null)
                {
                    icard = new Utility.Card.CardFactory().GetCard(paramModel.card_type);
                }

                if (icard.link(true, Convert.ToInt16(paramModel.card_port), paramModel.card_baud, ref err) != 0)
                {
                    res.Success = false;
                    res.Message.Add(err);
                    return res;
                }

                string sn = string.Empty;
                int resultcode = icard.rf_card(0, ref sn, ref err);
                // A result of -1 leaves the link open, while any other nonzero code closes it;
                // either way the method goes on.
                if (resultcode != 0 && resultcode != -1)
                {
                    icard.link(false, Convert.ToInt16(paramModel.card_port), paramModel.card_baud, ref err);
                }
                // The sector password is checked only after a card was selected.
                if (resultcode == 0)
                {
                    resultcode = icard.checkpassword(Convert.ToByte(paramModel.card_sqaddress ?? "0"));
                }

                // Card mode "1" uses the card serial number as the value: it returns sn with a
                // beep and never reads the data block.
                if (paramModel.card_cardmodel == "1")
                {
                    res.Success = true;
                    res.Message.Add(err);
                    res.Data = sn;
                    icard.beep();
                    return res;
                }

                string val = string.Empty;

                int a = int.Parse(paramModel.card_sqaddress ?? "0");
                int b = int.Parse(paramModel.card_kuaiaddress ?? "0");
                int c = a * 4 + b;

                byte cradd = Convert.ToByte(c.ToString());//扇区号0块地址

                int i = 0;
                // Storage mode "2" reads plain text and any other mode reads hex. The matching
                // strip below undoes the padding that writeCard added.
                if (paramModel.card_save == "2")
                {
                    i = icard.readcard(cradd, ref val, ref err);
                }
                else
                {
                    i = icard.readcard_hex(cradd, ref val, ref err);
                }
                if (i != 0)
                {
                    res.Success = false;
                    res.Message.Add(err);
                    return res;
                }
                res.Success = true;
                //去除填充的F
                if (paramModel.card_save == "2")
                {
                    val = Remove0(val);
                }
                else
                {
                    val = RemoveF(val);
                }
                res.Data = val;
                return res;
            }
            catch (Exception ex)
            {
                // Exceptions are logged at Info level, and the result is returned as it stood when
                // the failure happened.
                Log.Info(ex.Message);
                return res;
            }
           
        }

        public void closeLink()
        {
            try
            {
                // Nothing is closed if no read or write has created a reader yet.
                if (icard == null) return;

                Ts_LocalBLL dll = new Ts_LocalBLL();
                var li = dll.Get();
                // The link is closed only while the reader is enabled in the settings.
                if ((paramModel == null ? "0" : paramModel.card_is_link) != "1") return;
                icard.close_link();
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        public Model.CardParamModel GetDzcParam()
        {
            Ts_LocalBLL localBLL = new Ts_LocalBLL();
            var li = localBLL.Get();
            // Each setting is found by its bm key. A missing key leaves the string field null, and
            // port and baud become 0 when missing or not an integer, because TryParse sets the out
            // value to 0 on failure.
            Model.CardParamModel result = new CardParamModel()
            {
                card_is_link = li.FirstOrDefault(t => t.bm == "card_is_link")?.value //启用读卡器
            };
            var card_type = li.FirstOrDefault(t => t.bm == "card_type")?.value;//读卡器型号
            result.card_type = card_type;

            var card_cardtype = li.FirstOrDefault(t => t.bm == "card_cardtype")?.value;
            result.card_cardtype = card_cardtype;

            int port;
            int.TryParse(li.FirstOrDefault(t => t.bm == "card_port")?.value, out port);
            result.card_port = port;//端口号
            int baud;
            int.TryParse(li.FirstOrDefault(t => t.bm == "card_baud")?.value, out baud);
            result.card_baud = baud;//波特率
            result.card_pwd = li.FirstOrDefault(t => t.bm == "card_pwd")?.value;//密码
            result.card_cardmodel = li.FirstOrDefault(t => t.bm == "card_cardmodel")?.value;//卡模式

            result.card_sqaddress = li.FirstOrDefault(t => t.bm == "card_sqaddress")?.value;//扇区0
            result.card_kuaiaddress = li.FirstOrDefault(t => t.bm == "card_kuaiaddress")?.value;//块1
            result.card_save = li.FirstOrDefault(t => t.bm == "card_save")?.value;//存储方式
            result.card_endmustnum = li.FirstOrDefault(t => t.bm == "card_endmustnum")?.value//结尾固定几位
                ;
            return result;
        }

        /// <summary>
        /// Deletes every uppercase 'F' in the string, not only trailing ones, by removing the last
        /// one until none remain. For example, "12FFFF" becomes "12" and "F3F" becomes "3".
        /// </summary>
        private string RemoveF(string val)
        {
            while (true)
            {
                int i = val.LastIndexOf("F");
                if (i == -1) break;
                val = val.Remove(i, 1);
            }
            return val;
        }
        /// <summary>
        /// Trims only trailing '\0' characters, which undoes the NUL padding of plain-text reads.
        /// </summary>
        private string Remove0(string val)
        {
            val = val.TrimEnd('\0');
            return val;
        }
        private string insertF(string val)//结尾插入F至32位
        {
            if (val.Length >= 32)
            {
                return val;
            }
            return val.PadRight(32, 'F');
        }
        /// <summary>
        /// Same as insertF but pads with '0', so "AB" becomes "AB" followed by 30 '0's; 32 or more
        /// characters come back unchanged.
        /// </summary>
        private string insert0(string val)
        {
            if (val.Length >= 32)
            {
                return val;
            }
            return val.PadRight(32, '0');
        }

    }
}
