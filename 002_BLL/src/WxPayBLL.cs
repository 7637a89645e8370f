/*
 * Sends payments, refunds and payment-code member lookups through a unified payment gateway using
 * merchant settings of configuration type 5, and uploads receipt images afterwards. Pay, Refund
 * and Zfm_Sb_Hy share one gate: settings must exist, pay_wx_is_use must be "1" and a sub-merchant
 * number must be set. After the gate they overwrite mch_id and add bm_shop in the caller's
 * Hashtable. WechatV3AuthInfo gets a signed authorization from the gateway and then posts the
 * image through DoPostForWechatTest. It uses the same image path as EmailBLL.SendTicket.
 */
using DAL;
using IBLL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utility;
using System.IO;
using System.Net;

namespace BLL
{
    /// <summary>
    /// 微信支付接口实现
    /// </summary>
    public class WxPayBLL : BasePayBLL
    {
        #region 微信支付
        /// <summary>
        /// 
        /// pay_wx_mch_id_child 子商户id
        /// pay_wx_store_id 子商户门店编号或者自定义名称
        /// pay_wx_name 自定义名称
        /// </summary>
        public override Model.BaseResult Pay(Hashtable ht)
        {
            Model.BaseResult br = new Model.BaseResult() { Success = true };
            // Every filter below also matches on type 5, so rows of other types are ignored.
            int _flag_type = 5;//商家支付设置微信类型值
            PayLog.Info("开始读取支付配置");
            PayLog.Info("开始使用微信支付");

            List<Model.Tb_Pay_Config> lstpayconfig = GetPayConfig(_flag_type);
            // Three checks run in order, and each fails with one message: no type-5 rows, no
            // pay_wx_is_use row equal to "1", and no pay_wx_mch_id_child row with a value. The
            // sub-merchant number that is found becomes mch_id.
            if (lstpayconfig == null || lstpayconfig.Where(d => d.flag_type == _flag_type).Count() <= 0)
            {
                br.Success = false;
                br.Message.Add(string.Format("商家未设置微信支付，请使用其他支付方式"));
                PayLog.Info(br.Message.FirstOrDefault());
                return br;
            }
            if (lstpayconfig.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                br.Success = false;
                br.Message.Add(string.Format("商家未启用微信支付，请使用其他支付方式"));
                PayLog.Info(br.Message.FirstOrDefault());
                return br;
            }
            //从配置表拿取相应的值
            Model.Tb_Pay_Config wx_mch_id_child = lstpayconfig.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_mch_id_child" && !string.IsNullOrEmpty(d.parmvalue)).FirstOrDefault();
            if (wx_mch_id_child == null)
            {
                br.Success = false;
                br.Message.Add(string.Format("商家未设置微信支付子商户号，请使用其他支付"));
                PayLog.Info(br.Message.FirstOrDefault());
                return br;
            }

            string mch_id = wx_mch_id_child.parmvalue;

            // Any mch_id from the caller is replaced. bm_shop and mc_shop are added with
            // Hashtable.Add, which throws ArgumentException if those keys are already present, so
            // callers must leave them out.
            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");
            }
            ht.Add("mch_id", mch_id);
            // The configured store number is preferred, and the inherited bm_shop is the fallback.
            // If several rows match, the first one is used.
            Model.Tb_Pay_Config model_store = lstpayconfig.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_store_id" && !string.IsNullOrEmpty(d.parmvalue)).FirstOrDefault();
            if (model_store != null)
            {
                ht.Add("bm_shop", model_store.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", bm_shop);
            }

            ht.Add("mc_shop", mc_shop);


            br = IntegrationPayment(ht);

            return br;
        }

        /// <summary>
        /// 微信退款接口
        /// </summary>
        public override Model.BaseResult Refund(Hashtable ht)
        {
            Model.BaseResult br = new Model.BaseResult() { Success = true };
            int _flag_type = 5;//商家支付设置微信类型值
            PayLog.Info("开始读取支付配置");
            PayLog.Info("开始使用微信退款");

            // This is the same gate as Pay, except that mc_shop is not added and pay_type is set
            // to WECHAT before IntegrationRefund.
            List<Model.Tb_Pay_Config> lstpayconfig = GetPayConfig(_flag_type);
            if (lstpayconfig == null || lstpayconfig.Where(d => d.flag_type == _flag_type).Count() <= 0)
            {
                br.Success = false;
                br.Message.Add(string.Format("商家未设置微信支付，请使用其他支付方式"));
                PayLog.Info(br.Message.FirstOrDefault());
                return br;
            }
            if (lstpayconfig.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                br.Success = false;
                br.Message.Add(string.Format("商家未启用微信支付，请使用其他支付方式"));
                PayLog.Info(br.Message.FirstOrDefault());
                return br;
            }
            //从配置表拿取相应的值
            Model.Tb_Pay_Config wx_mch_id_child = lstpayconfig.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_mch_id_child" && !string.IsNullOrEmpty(d.parmvalue)).FirstOrDefault();
            if (wx_mch_id_child == null)
            {
                br.Success = false;
                br.Message.Add(string.Format("商家未设置微信支付子商户号，请使用其他支付"));
                PayLog.Info(br.Message.FirstOrDefault());
                return br;
            }

            string mch_id = wx_mch_id_child.parmvalue;

            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");
            }
            ht.Add("mch_id", mch_id);
            Model.Tb_Pay_Config model_store = lstpayconfig.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_store_id" && !string.IsNullOrEmpty(d.parmvalue)).FirstOrDefault();
            if (model_store != null)
            {
                ht.Add("bm_shop", model_store.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", bm_shop);
            }
            ht.Add("pay_type", "WECHAT");


            br = IntegrationRefund(ht);

            return br;
        }
        #endregion

        /// <summary>
        /// 识别顾客是否为会员
        ///  
        /// </summary>
        public Model.BaseResult Zfm_Sb_Hy(Hashtable ht)
        {

            Model.BaseResult br = new Model.BaseResult() { Success = true };
            int _flag_type = 5;//商家支付设置微信类型值

            // This is the same gate and bm_shop resolution as Pay, so a failure returns before any
            // network call.
            List<Model.Tb_Pay_Config> lstpayconfig = GetPayConfig(_flag_type);
            if (lstpayconfig == null || lstpayconfig.Where(d => d.flag_type == _flag_type).Count() <= 0)
            {
                br.Success = false;
                br.Message.Add(string.Format("商家未设置微信支付，请使用其他支付方式"));
                PayLog.Info(br.Message.FirstOrDefault());
                return br;
            }
            if (lstpayconfig.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                br.Success = false;
                br.Message.Add(string.Format("商家未启用微信支付，请使用其他支付方式"));
                PayLog.Info(br.Message.FirstOrDefault());
                return br;
            }
            //从配置表拿取相应的值
            Model.Tb_Pay_Config wx_mch_id_child = lstpayconfig.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_mch_id_child" && !string.IsNullOrEmpty(d.parmvalue)).FirstOrDefault();
            if (wx_mch_id_child == null)
            {
                br.Success = false;
                br.Message.Add(string.Format("商家未设置微信支付子商户号，请使用其他支付"));
                PayLog.Info(br.Message.FirstOrDefault());
                return br;
            }

            string mch_id = wx_mch_id_child.parmvalue;

            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");
            }
            ht.Add("mch_id", mch_id);
            Model.Tb_Pay_Config model_store = lstpayconfig.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_store_id" && !string.IsNullOrEmpty(d.parmvalue)).FirstOrDefault();
            if (model_store != null)
            {
                ht.Add("bm_shop", model_store.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", bm_shop);
            }
            // The sub app id is optional, and an empty string is still sent and signed.
            string sub_appid = string.Empty;
            Model.Tb_Pay_Config wx_sub_appid = lstpayconfig.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_sub_appid" && !string.IsNullOrEmpty(d.parmvalue)).FirstOrDefault();
            if (wx_sub_appid != null)
            {
                sub_appid = wx_sub_appid.parmvalue;
            }

            //auth_code 授权码 商户号 bm_shop 门店
            if (!ht.ContainsKey("auth_code") || !ht.ContainsKey("mch_id") || !ht.ContainsKey("bm_shop"))
            {
                br.Success = false;
                br.Message.Add("缺少必要参数");
                return br;
            }

            string auth_code = ht["auth_code"].ToString();
            string bm_shop_ = ht["bm_shop"].ToString();

            Log.Info("开始根据支付码识别会员");
            Dictionary<String, String> req = new Dictionary<String, String>();
            req.Add("method", "authcodetoopenid");
            req.Add("agent_id", PublicUtil.AgentID);
            req.Add("version", Utility.VersionUtil.APIVERSION);
            req.Add("pid", "YOUR_PID");
            req.Add("mch_id", mch_id);
            req.Add("auth_code", auth_code);
            req.Add("sub_appid", sub_appid);

            // The signature covers every field added before this line and is appended last, so a
            // field added afterwards would not be signed.
            string sign = SignUtil.SignRequestNew(req, PublicUtil.UnifiedPayKey); req.Add("sign", sign);

            PayLog.Info("     微信支付码识别会员请求报文：" + PublicUtil.UnifiedPayUrl + "?" + HttpUtil.BuildQuery(req, false));
            string data = HttpUtil.Post_KeepAlive(PublicUtil.UnifiedPayUrl, req);
            PayLog.Info("     微信支付码识别会员返回报文：" + data);
            // A null deserialization becomes an empty result whose state is not SUCCESS. The
            // method then returns with Success false and the gateway result in Data.
            Model.PayResultQuery model = Utility.JsonConvert.DeserializeObject<Model.PayResultQuery>(data) ?? new Model.PayResultQuery();

            // Data keeps the gateway result only on the failure path, because on success br is
            // replaced by the member lookup.
            br.Data = model;

            if (model.state != "SUCCESS")
            {
                br.Success = false;
                return br;
            }
            Log.Info("根据支付码识别会员,Openid: " + model.sub_openid);
            // From here the result is entirely MemberBLL's, so Success false means the open id was
            // resolved but matched no member.
            br = new BLL.MemberBLL().GetHyIdByOpenId(model.sub_openid);

            if (br.Success == false)
            {
                Log.Info("支付码识别会员:未找到对应会员");
            }




            return br;
        }

        /// <summary>
        /// Uploads the receipt image for payResult.dh in two steps: a signed authorization request
        /// to the gateway, then a multipart upload carrying the returned authorization. It returns
        /// nothing, outcomes appear only in logs, and any exception is swallowed after deleting the
        /// image.
        /// </summary>
        public void WechatV3AuthInfo(Model.WxPayResult payResult)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "wxticketpic\\" + payResult.dh + ".png";

            try
            {
                Ts_ParmBLL sysParmBLL = new Ts_ParmBLL(); string wxticketfreestart = sysParmBLL.Get("wechatbillprint");
                // When the parameter is not "1", the call does nothing and the image stays on
                // disk.
                if (wxticketfreestart != "1")
                {
                    return;
                }
                if (File.Exists(path) == false)
                {
                    ApiLog.Info("找不到电子小票文件: " + path);
                    return;
                }
                string out_transaction_id = payResult.out_transaction_id;
                string openid = payResult.sub_openid;
                string wx_sub_mch_id = payResult.wx_sub_mch_id;
                string wx_mch_id = payResult.wx_mch_id;
                string mch_id = payResult.mch_id;


                Dictionary<string, string> reqzf3 = new Dictionary<string, string>();
                reqzf3.Add("agent_id", Utility.PublicUtil.AgentID);
                reqzf3.Add("pid", "YOUR_PID");
                // op_shop_id uses the inherited bm_shop, not the store number from the pay
                // configuration.
                reqzf3.Add("op_shop_id", bm_shop);
                reqzf3.Add("version", Utility.VersionUtil.APIVERSION);
                reqzf3.Add("mch_id", mch_id);
                reqzf3.Add("method", "POST");
                reqzf3.Add("path", "/v3/marketing/shopping-receipt/shoppingreceipts");


                Dictionary<string, string> bodyzf3 = new Dictionary<string, string>();
                // The lowercase SHA-256 of the image goes into the signed body, and the same file
                // is uploaded later, so it must not change between the two steps.
                string fileSha256 = Utility.SHAFile.SHA256File(path).ToLower();
                bodyzf3.Add("transaction_id", out_transaction_id);
                bodyzf3.Add("openid", openid);
                bodyzf3.Add("sha256", fileSha256);
                // The sub-merchant number takes precedence: with both set, only
                // transaction_sub_mchid is sent.
                if (!string.IsNullOrEmpty(wx_sub_mch_id))
                {
                    bodyzf3.Add("transaction_sub_mchid", wx_sub_mch_id);
                }
                else
                {
                    if (!string.IsNullOrEmpty(wx_mch_id))
                        bodyzf3.Add("transaction_mchid", wx_mch_id);
                }

                // With neither number, the image is deleted and no gateway request is made.
                if (string.IsNullOrEmpty(wx_mch_id) && string.IsNullOrEmpty(wx_sub_mch_id))
                {
                    Log.Info("上传电子小票参数 商户号,子商户号为空,该笔订单无法上传电子小票:" + out_transaction_id);

                    if (File.Exists(path))
                        File.Delete(path);
                    return;
                }


                string bodyzfStr = Utility.JsonConvert.SerializeObject(bodyzf3, "");

                // The JSON body is placed in the envelope before signing, so the signature covers
                // it as one string field.
                reqzf3.Add("body", bodyzfStr);

                string signzf3 = Utility.SignUtil.SignRequestNew(reqzf3, Utility.PublicUtil.UnifiedPayKey);
                reqzf3.Add("sign", signzf3);

                ApiLog.Info("上传电子小票授权请求报文:\r\n" + Utility.ApiUrl.WechatAuthInfo + "?body=" + Utility.HttpUtil.BuildQuery(reqzf3, false));

                string resultzf3 = Utility.HttpUtil.Post_KeepAlive(Utility.ApiUrl.WechatAuthInfo, reqzf3, 10000, false);

                ApiLog.Info("上传电子小票授权返回报文:\r\n" + Utility.ApiUrl.WechatAuthInfo + "?body=" + resultzf3);
                // An empty reply, or a state other than SUCCESS in any case, leaves the image on
                // disk. A null reply or a null state throws, and the catch then deletes the image.
                if (!string.IsNullOrEmpty(resultzf3))
                {
                    Model.WechatV3Model rModel = JsonConvert.DeserializeObject<Model.WechatV3Model>(resultzf3);
                    if (rModel.state.ToUpper() == "SUCCESS")
                    {
                        Dictionary<String, FileItem> files = new Dictionary<string, FileItem>();
                        FileItem fileItem = new FileItem(path);
                        files.Add("file", fileItem);
                        // AuthInfo.body becomes the meta part and AuthInfo.authorization the
                        // header. Both come from the same reply and are sent unchanged.
                        string body = rModel.AuthInfo.body;

                        //send pic
                        reqzf3 = new Dictionary<string, string>();
                        reqzf3.Add("meta", body);
                        ApiLog.Info("上传电子小票请求报文:\r\n" + Utility.ApiUrl.WechatUploadTicke + "?body=" + body);

                        string result = DoPostForWechatTest(Utility.ApiUrl.WechatUploadTicke, reqzf3, rModel, files, "utf-8", 200000);

                        ApiLog.Info("上传电子小票返回报文:\r\n" + Utility.ApiUrl.WechatUploadTicke + "?body=" + result);
                        // The upload reply is only logged, and the image is deleted whatever it
                        // says.
                        if (File.Exists(path))
                            File.Delete(path);
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(path))
                    File.Delete(path);
            }

        }

        /// <summary>
        /// 以post方式发送数据 向指定网址发送数据 数据流方式
        /// </summary>
        /// <param name="url">发送网址</param>
        /// <param name="textParams">数据</param>
        /// <returns>返回网址响应数据</returns>
        public string DoPostForWechatTest(string url, IDictionary<string, string> textParams,
            Model.WechatV3Model rModel, IDictionary<string, FileItem> fileParams, string charset, int timeOut)
        {
            // Writes a multipart/form-data POST by hand, with each text field as an
            // application/json part, then each file part with its name and MIME type, then the
            // closing boundary. It returns the response body; for HTTP errors it returns the error
            // body instead.
            try
            {
                // 定义boundary,即内容分割符  
                string boundary = DateTime.Now.Ticks.ToString("X"); // 随机分隔线  
                string retString = string.Empty;

                // 设置属性  
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));
                // A null Proxy skips the system proxy lookup, and redirects are not followed.
                request.Proxy = null;
                request.AllowAutoRedirect = false;
                request.Method = "POST";
                request.ContentType = "multipart/form-data;charset=" + charset + ";boundary="
                        + boundary;
                // 添加微信认证
                request.Headers.Add("Authorization", rModel.AuthInfo.authorization);
                if (!string.IsNullOrEmpty(rModel.AuthInfo.wechat_serial_no))
                {
                    request.Headers.Add("Wechatpay-Serial", rModel.AuthInfo.wechat_serial_no);
                }

                request.Accept = "application/json";

                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

                //头部和尾部使用字符
                byte[] boundarybuffer;


                Stream requestStream = request.GetRequestStream();

                //组装头部和尾部
                boundarybuffer = Encoding.GetEncoding(charset).GetBytes("\r\n--" + boundary + "\r\n");
                // For example, with boundary ABC a field meta=x is written as CRLF--ABC CRLF, then
                // the part header, a blank line and x, and the body ends with CRLF--ABC--CRLF. The
                // leading CRLF before the first part counts as a multipart preamble.
                byte[] endbuffer = Encoding.GetEncoding(charset).GetBytes("\r\n--" + boundary + "--\r\n");
                string headFormat = "Content-Disposition:form-data;name=\"{0}\"\r\nContent-Type:application/json\r\n\r\n{1}";
                // 组装文本请求参数
                IEnumerator<KeyValuePair<string, string>> textEnum = textParams.GetEnumerator();
                while (textEnum.MoveNext())
                {
                    string textEntry = string.Format(headFormat, textEnum.Current.Key, textEnum.Current.Value);
                    byte[] textBuffer = Encoding.GetEncoding(charset).GetBytes(textEntry);
                    requestStream.Write(boundarybuffer, 0, boundarybuffer.Length);
                    requestStream.Write(textBuffer, 0, textBuffer.Length);
                }


                // 写入文件  
                string fileTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
                IEnumerator<KeyValuePair<string, FileItem>> fileEnum = fileParams.GetEnumerator();
                while (fileEnum.MoveNext())
                {
                    string key = fileEnum.Current.Key;
                    FileItem fileItem = fileEnum.Current.Value;

                    string fileEntry = string.Format(fileTemplate, key, fileItem.GetFileName(), fileItem.GetMimeType());
                    byte[] byteFile = Encoding.GetEncoding(charset).GetBytes(fileEntry);

                    requestStream.Write(boundarybuffer, 0, boundarybuffer.Length);
                    requestStream.Write(byteFile, 0, byteFile.Length);

                    // The whole file is read into memory and written right after its part header.
                    byte[] fileBytes = fileItem.GetContent();
                    requestStream.Write(fileBytes, 0, fileBytes.Length);
                }

                requestStream.Write(endbuffer, 0, endbuffer.Length);
                // The request stream must be closed before GetResponse, which completes the send.
                requestStream.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Encoding getCode = Encoding.GetEncoding(string.IsNullOrEmpty(response.CharacterSet) ? charset : response.CharacterSet);
                using (HttpWebResponse myResponse = response)
                {
                    // The body is decoded as UTF-8 whatever the response charset or the charset
                    // argument.
                    using (StreamReader reader = new StreamReader(myResponse.GetResponseStream(), System.Text.Encoding.UTF8))
                    {
                        retString = reader.ReadToEnd().ToString();
                    }
                }

                return retString;
            }
            catch (System.Net.WebException ex)
            {
                // A WebException that carries a response, such as an HTTP error status, returns
                // that body so WechatV3AuthInfo can log it. One without a response, such as a
                // timeout, is rethrown.
                if (ex.Response != null)
                {
                    System.Net.HttpWebResponse hwr = ex.Response as System.Net.HttpWebResponse;
                    string responseContent = string.Empty;
                    using (Stream stream = hwr.GetResponseStream())
                    {
                        responseContent = new StreamReader(stream).ReadToEnd();
                    }
                    return responseContent;
                }
                else
                    throw ex;
            }
        }
    }
}
