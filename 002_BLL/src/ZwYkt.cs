/*
 * Carries out card payments through an HTTP API that takes RSA-encrypted bodies. exec(Hashtable)
 * serialises the order as JSON, encrypts it with the public key held in ykt_secret and posts it
 * with the device number. When that post yields no parsed reply, it sends a refund for the same
 * order. search makes no remote call and builds a member from the given card number, and
 * exec(decimal, int) returns success without touching a device.
 */
using IBLL;
using Model;
using System;
using System.Collections;
using System.IO.Ports;
using System.Linq;
using Utility;

namespace BLL
{
    public class ZwYkt : BaseBLL, IYktBLL
    {
        private SerialPort _serialPort;


        public event TransfDelegateYkt TransfEventYkt;


        public delegate void TransfDelegateYkt(BaseResult br);


        public void close()
        {

        }


        public BaseResult exec(decimal je, int type)
        {
         
            return new BaseResult() { Success = true };

        }

        public BaseResult search(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            //调用接口逻辑
            string cardNo = ht["sno"].ToString();


            // The card number fills id, name and membercard alike; no balance is set.
            Model.Member member1 = new Model.Member()
            {
                baseinfo = new Baseinfo()
                {
                    id = cardNo,
                    name = cardNo,
                    membercard = cardNo,
                    phone = ""
                }
            };


            br.Success = true;
            br.Data = member1;

            return br;

        }

        public BaseResult exec(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            string cardNumber = ht["cardNo"].ToString();


            string consumeTime = DateTime.Now.ToString("yyyyMMddHHmmss");

            string orderNo = ht["orderNo"].ToString();


            decimal je = Convert.ToDecimal(ht["je_ys"]);

            DeductionPlain plain = new DeductionPlain();
            plain.serialNumber = orderNo;
            plain.consumeTime = consumeTime;
            plain.cardNumber = cardNumber;
            // The amount is sent as the decimal's own text, e.g. 12.50 gives "12.50", not a cent
            // count as in YmYkt.
            plain.amount = je.ToString();


            // The plain JSON is encrypted with the RSA public key from ykt_secret and wrapped as
            // an object with a single data field.
            var result = new { data = RSAUtil.RsaEncryptPublic(JsonConvert.SerializeObject(plain), YktBLLFactory.param.ykt_secret) };

            var jsonResult = JsonConvert.SerializeObject(result);

            if (!string.IsNullOrEmpty(YktBLLFactory.param.ykt_url) && !YktBLLFactory.param.ykt_url.Contains("http"))
            {
                YktBLLFactory.param.ykt_url = "https://" + YktBLLFactory.param.ykt_url;
            }
            ApiLog.Info("     智威一卡通消费请求报文" + jsonResult);

            // ykt_deviceno is handed to HttpUtil.Post as a separate argument rather than placed in
            // the encrypted body.
            var deductionResult = HttpUtil.Post<zwResultInfo>(YktBLLFactory.param.ykt_url + ApiUrl.zw_deduction, jsonResult, YktBLLFactory.param.ykt_deviceno);

            string deductionResultJson = deductionResult == null ? "" : JsonConvert.SerializeObject(deductionResult);
            ApiLog.Info($"    智威一卡通消费返回报文：{deductionResultJson}");

            // A null reply triggers a refund for the same orderNo and cardNo; that refund's result
            // is ignored, and this call still reports 消费失败.
            if (deductionResult == null)
            {
                //消费失败请求退款
                refund(ht);
            }
            if (deductionResult?.code == "200")
            {
                //消费成功 
                br.Success = true;

                // On code "200" the serialNumber from the reply, not the whole reply, becomes
                // Data.
                br.Data = deductionResult.serialNumber;

            }
            else
            {

                br.Success = false;
                br.Message.Add(deductionResult?.msg ?? "消费失败");
            }

            return br;

        }



        public BaseResult exec_refund(Hashtable ht)
        {
            return new BaseResult();
        }



        /// <summary>
        /// Encrypts only serialNumber and cardNumber, and logs both the plain JSON and the
        /// encrypted body; only code "200" counts as success, and a missing reply gives 退款失败.
        /// </summary>
        BaseResult refund(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            //调用接口逻辑

            string cardNumber = ht["cardNo"].ToString();

            string orderNo = ht["orderNo"].ToString();
            RefundPlain plain = new RefundPlain();
            plain.serialNumber = orderNo;
            plain.cardNumber = cardNumber;


            string iString = JsonConvert.SerializeObject(plain);
            var result = new { data = RSAUtil.RsaEncryptPublic(iString, YktBLLFactory.param.ykt_secret) };

            string jsonResult = JsonConvert.SerializeObject(result);

            if (!string.IsNullOrEmpty(YktBLLFactory.param.ykt_url) && !YktBLLFactory.param.ykt_url.Contains("http"))
            {
                YktBLLFactory.param.ykt_url = "https://" + YktBLLFactory.param.ykt_url;
            }

            ApiLog.Info($"     智威一卡通退款请求报文{iString}\r\n{jsonResult}");

            var deductionResult = HttpUtil.Post<zwResultInfo>(YktBLLFactory.param.ykt_url + ApiUrl.zw_refund, jsonResult, YktBLLFactory.param.ykt_deviceno);


            string deductionResultJson = deductionResult == null ? "" : JsonConvert.SerializeObject(deductionResult);

            ApiLog.Info($"    智威一卡通退款返回报文：{deductionResultJson}");

            //退款成功 
            if (deductionResult?.code == "200")
            {
                br.Success = true;

            }
            else
            {

                br.Success = false;
                br.Message.Add(deductionResult?.msg ?? "退款失败");

            }

            return br;

        }


        public static string encrypt(string text)
        {
            string privateKey = YktBLLFactory.param.ykt_secret;

            return "";

        }




    }






}
