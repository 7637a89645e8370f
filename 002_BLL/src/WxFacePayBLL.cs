/*
 * Handles WeChat face payment. GetAuthInfo and _FaceCodePay each load the flag type 5
 * configuration, require pay_wx_is_use to be "1" and a face sub-merchant number to be set, and use
 * the store id from pay_wx_store_id if there is one. They then sign a field dictionary with
 * SignRequestNew, post it, and accept the reply only when state and trade_state are "SUCCESS" and
 * code is "10000". Pay converts the amount to cents and calls _FaceCodePay. Refund runs the same
 * configuration checks, writes the merchant, store and pay type into the caller's Hashtable, and
 * passes it to IntegrationRefund. Regist signs device details with a separate signer and returns
 * the sn it gets back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;
using Utility;
using Model;

namespace BLL
{
    public class WxFacePayBLL : BasePayBLL
    {
        #region 刷脸支付
        /// <summary>
        /// 刷脸支付
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override Model.BaseResult Pay(Hashtable ht)
        {
            PayLog.Info("开始使用微信刷脸支付");
            Model.BaseResult result = new Model.BaseResult
            {
                Success = false
            };
            //参数校验
            if (!ht.ContainsKey("json_data") || !ht.ContainsKey("je_pay"))
            {
                result.Success = false;
                result.Message.Add("缺少必要参数");
                return result;
            }
            string json_data = ht["json_data"].ToString();
            decimal je = Convert.ToDecimal(ht["je_pay"].ToString());
            string auth_code = ht["auth_code"].ToString();
            string openid = ht["openid"].ToString();
            string out_trade_no = ht["dh"].ToString();
            // Converts yuan to cents. For example, je 12.34 gives 1234. Convert.ToUInt32 rounds a
            // fractional result to the nearest even number, so 1234.5 becomes 1234. A negative
            // amount throws OverflowException.
            uint total_fee = Convert.ToUInt32(je * 100);
            // The auth_code value from the Hashtable is passed as face_code.
            result = _FaceCodePay(auth_code, openid, out_trade_no, total_fee, json_data);
            return result;
        }
        /// <summary>
        /// 获取sdk调用凭证
        /// </summary>
        /// <param name="rawdata"></param>
        /// <returns></returns>
        public Model.BaseResult GetAuthInfo(string rawdata)
        {
            Model.BaseResult result = new Model.BaseResult
            {
                Success = true
            };
            // Flag type 5 selects the face-payment configuration rows.
            List<Model.Tb_Pay_Config> list = GetPayConfig(5);
            if (list == null || !list.Any())
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置微信刷脸支付，请使用其他支付方式"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }
            // The enable switch counts only when its value is exactly "1".
            if ((list.FirstOrDefault(d => d.parmcode == "pay_wx_is_use" && d.parmvalue == "1")) == null)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未启用微信刷脸支付，请使用其他支付方式"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }
            Model.Tb_Pay_Config config = list.FirstOrDefault(d => d.parmcode == "pay_wx_mch_id_face" && !string.IsNullOrEmpty(d.parmvalue));
            if (config == null)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置微信刷脸支付子商户号，请使用其他支付"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }
            string mch_id = config.parmvalue;
            //门店id,优先取门店设置的收银点id，没有才取pos机设置的收银点id
            string bm_shop = base.bm_shop;
            // Only a non-empty pay_wx_store_id on a flag type 5 row overrides the inherited
            // bm_shop. The chosen value is sent as both store_id and op_shop_id.
            var storeConfig = list.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            if (storeConfig != null)
            {
                bm_shop = storeConfig.parmvalue;
            }
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("method", "getfaceauth");
            dict.Add("agent_id", PublicUtil.AgentID);
            dict.Add("mch_id", mch_id);
            dict.Add("store_id", bm_shop);//门店id
            dict.Add("store_name", mc_shop);
            dict.Add("device_id", mac);
            dict.Add("rawdata", rawdata);
            dict.Add("paytype", "WECHAT"); 
            dict.Add("version", VersionUtil.APIVERSION);
            dict.Add("op_shop_id", bm_shop);//操作门店id
            dict.Add("pid", "YOUR_AUTH_PID");
            // The signature covers every field added so far, with rawdata still in raw form. sign
            // is added after it is computed, so it is not part of its own input.
            string shastr = SignUtil.SignRequestNew(dict, PublicUtil.UnifiedPayKey);
            dict.Add("sign", shastr);
            // rawdata is URL-encoded only after signing, so the signature matches the unencoded
            // text.
            dict["rawdata"] = HttpUtility.UrlEncode(rawdata);
            string url = PublicUtil.FaceAuthUrl;
            PayLog.Info("     凭证请求报文：" + url + "?" + HttpUtil.BuildQuery(dict, false));
            string response = HttpUtil.Post_KeepAlive(url, dict, 60000, false);
            PayLog.Info("     凭证返回报文：" + response);
            // A null deserialization becomes an empty PayResult. Its null fields then fail the
            // check below.
            PayResult payResult = Newtonsoft.Json.JsonConvert.DeserializeObject<PayResult>(response) ?? new PayResult();
            // All three fields must match. For example, state "SUCCESS" with code "40004" is
            // treated as a failure.
            if (payResult.state != "SUCCESS" || payResult.trade_state != "SUCCESS" || payResult.code != "10000")
            {
                result.Success = false;
                // On failure the reply is still returned in Data, and its msg is put in the
                // message.
                result.Data = payResult;
                result.Message.Add("     获取SDK调用凭证失败，错误信息：[" + payResult.msg + "]!");
                return result;
            }

            result.Data = payResult;
            return result;
        }
        /// <summary>
        /// 刷脸支付
        /// </summary>
        /// <param name="face_code"></param>
        /// <param name="openid"></param>
        /// <param name="out_trade_no"></param>
        /// <param name="total_fee"></param>
        /// <returns></returns>
        private Model.BaseResult _FaceCodePay(string face_code, string openid, string out_trade_no, uint total_fee, string json_data)
        {
            Model.BaseResult result = new Model.BaseResult
            {
                Success = false
            };
            //获取微信刷脸支付配置
            List<Model.Tb_Pay_Config> list = GetPayConfig(5);
            // These checks match GetAuthInfo's, but their messages tell the cashier that payment
            // cannot go ahead.
            if (list == null || !list.Any())
            {
                result.Success = false;
                result.Message.Add(string.Format("没有设置微信支付类型，不能支付！"));
                PayLog.Info("    " + result.Message.FirstOrDefault());
                return result;
            }
            if ((list.FirstOrDefault(d => d.parmcode == "pay_wx_is_use" && d.parmvalue == "1")) == null)
            {
                result.Success = false;
                result.Message.Add(string.Format("没有启用微信支付，不能支付！"));
                PayLog.Info("    " + result.Message.FirstOrDefault());
                return result;
            }
            string mch_id = list.FirstOrDefault(d => d.parmcode == "pay_wx_mch_id_face" && !string.IsNullOrEmpty(d.parmvalue)).parmvalue;
            //门店id,优先取门店设置的收银点id，没有才取pos机设置的收银点id
            string bm_shop = base.bm_shop;
            var storeConfig = list.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            if (storeConfig != null)
            {
                bm_shop = storeConfig.parmvalue;
            }
            // The shop name is sent as the order body.
            string body = base.mc_shop;
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("method", "facepay");
            dict.Add("agent_id", PublicUtil.AgentID);
            dict.Add("mch_id", mch_id);
            dict.Add("openid", openid);
            dict.Add("out_trade_no", out_trade_no);
            dict.Add("body", body);
            dict.Add("total_fee", total_fee.ToString());
            dict.Add("face_code", face_code);
            dict.Add("paytype", "WECHAT");
            dict.Add("version", VersionUtil.APIVERSION);
            // goods_detail carries the caller's json_data unchanged. It is part of the signed
            // fields.
            dict.Add("goods_detail", json_data);
            dict.Add("op_shop_id", bm_shop);//操作门店id
            dict.Add("pid", "YOUR_PAY_PID");
            string shastr = SignUtil.SignRequestNew(dict, PublicUtil.UnifiedPayKey);
            dict.Add("sign", shastr);
            string url = PublicUtil.FacePayUrl;
            PayLog.Info("     刷脸支付请求报文：" + url + "?" + HttpUtil.BuildQuery(dict, false));
            string response = HttpUtil.Post_KeepAlive(url, dict, 60000, false);
            PayLog.Info("     刷脸支付返回报文：" + response);
            // Uses the same fallback and three-field success test as GetAuthInfo. On failure only
            // a generic retry message is returned, and the reply is not attached.
            PayResultQuery payReslut = Newtonsoft.Json.JsonConvert.DeserializeObject<PayResultQuery>(response) ?? new PayResultQuery();
            if (payReslut.state != "SUCCESS" || payReslut.trade_state != "SUCCESS" || payReslut.code != "10000")
            {
                result.Success = false;
                result.Message.Add("支付失败,请重试");
                return result;
            }
            result.Data = payReslut;
            result.Success = true;
            return result;
        }
        #endregion

        #region 刷脸退款
        /// <summary>
        /// 刷脸退款
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override Model.BaseResult Refund(Hashtable ht)
        {
            Model.BaseResult result = new Model.BaseResult
            {
                Success = true
            };
            int _flag_type = 5;
            PayLog.Info("开始读取支付配置");
            PayLog.Info("开始使用微信退款");
            //获取微信刷脸支付配置
            List<Model.Tb_Pay_Config> list = GetPayConfig(_flag_type);
            // The rows are filtered by flag_type again, so only type 5 rows count toward being
            // present.
            if (list == null || list.Where(d => d.flag_type == _flag_type).Count() <= 0)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置微信支付，请使用其他支付方式"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }
            if (list.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未启用微信支付，请使用其他支付方式"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }
            Model.Tb_Pay_Config mchConfig = list.FirstOrDefault(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_mch_id_face" && !string.IsNullOrEmpty(d.parmvalue));
            if (mchConfig == null)
            {
                result.Success = false;
                result.Message.Add(string.Format("商家未设置微信支付子商户号，请使用其他支付"));
                PayLog.Info(result.Message.FirstOrDefault());
                return result;
            }
            string mch_id = mchConfig.parmvalue;
            // Hashtable.Add throws ArgumentException on a duplicate key, so any mch_id from the
            // caller is removed first and replaced by the configured one.
            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");
            }
            ht.Add("mch_id", mch_id);

            // bm_shop and pay_type are added without removing old entries, so the caller's
            // Hashtable must not already hold those keys.
            var storeConfig = list.FirstOrDefault(d => d.flag_type == _flag_type && d.parmcode == "pay_wx_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            if (storeConfig != null)
            {
                ht.Add("bm_shop", storeConfig.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", this.bm_shop);
            }
            ht.Add("pay_type", "WECHAT");
            // The result of IntegrationRefund replaces the initial Success = true result.
            result = IntegrationRefund(ht);
            return result;
        }
        #endregion
        /// <summary>
        /// 人脸识别商户验证
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult Regist(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            //获取人脸识别签名
            Dictionary<string, string> dict = new Dictionary<string, string>()
            {
                  {"id_mch",ht["id_mch"].ToString()}
                , {"mac",ht["mac"].ToString()}
                , {"os","W"}
                , {"wxbrand",ht["wxbrand"].ToString()}
                , {"wxmodel",ht["wxmodel"].ToString()}
            };
            // Registration uses SignRequestStore with its own fixed key, not the payment signer.
            string shastr = SignUtil.SignRequestStore(dict, "YOUR_FACE_REGIST_SIGN_KEY");
            dict.Add("sign", shastr);

            // 发送注册请求
            ApiLog.Info($"     人脸验证商户请求报文：" + PublicUtil.WxFaceRegistUrl + "?" + HttpUtil.BuildQuery(dict, false));
            string response = HttpUtil.Post(PublicUtil.WxFaceRegistUrl, dict);
            ApiLog.Info($"     人脸验证商户返回报文：" + response);
            ServiceResult sresult = JsonConvert.DeserializeObject<ServiceResult>(response);
            // On Done, Data is concatenated with an empty string so that a null becomes "". It is
            // then read into an object with a single sn field, and that sn is returned in Data.
            if (sresult.State == ServiceState.Done)
            {
                var model = new { sn = "" };
                model = (JsonConvert.DeserializeAnonymousType(sresult.Data + "", model));

                result.Data = model.sn;
                result.Success = true;
            }
            else
            {
                // For any other state, only the service's message is passed back.
                result.Message.Add(sresult.Message);
                return result;
            }
            return result;
        }
    }
}
