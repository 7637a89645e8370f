/*
 * Sends member card operations to the member system over HTTP: single-card payment, payment with
 * points offset, multi-card payment, refund and the member check. Each public method checks its
 * required Hashtable keys and copies them as strings into a parameter dictionary, together with
 * the shop and app fields inherited from BasePayBLL. The private Post then completes the URL,
 * signs the dictionary with member_appkey, logs a masked copy and deserializes the JSON reply into
 * a ServiceResult. Callers map that onto a BaseResult: Success means State is Done, and a null
 * reply becomes a Warning timeout. Refund simply delegates to JeConsumeAndJfdx_Refund.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace BLL
{
    /// <summary>
    /// 会员卡消费
    /// </summary>
    public class CzkPayBLL : BasePayBLL
    {
        /// <summary>
        /// 会员卡消费
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override BaseResult Pay(System.Collections.Hashtable ht)
        {
            // 创建返回类
            BaseResult res = new BaseResult { Success = false };

            // All seven keys must be present or the method fails before sending anything; only
            // presence is checked, so a key whose value is null still throws on ToString below.
            PayLog.Info("开始使用储值卡支付");
            //储值支付传flag_type(存储卡类型：0.固定面值储值卡，1.充值卡) 卡号dh 储值卡会员id卡号 rq时间 验证密码 pay_id
            if ((!ht.ContainsKey("flag_type")) || (!ht.ContainsKey("dh")) || (!ht.ContainsKey("id_hy"))
                || (!ht.ContainsKey("pay_pwd")) || (!ht.ContainsKey("bm_djlx")) || (!ht.ContainsKey("id_bill")) || (!ht.ContainsKey("je_pay")))
            {
                res.Success = false;
                res.Message.Add("缺少必要参数");
                PayLog.Info("储值支付缺少必要参数");
                return res;
            }

            string flag_type = ht["flag_type"].ToString();
            string dh = ht["dh"].ToString();
            string id_hy = ht["id_hy"].ToString();
            string pay_pwd = ht["pay_pwd"].ToString();
            string bm_djlx = ht["bm_djlx"].ToString();
            string id_bill = ht["id_bill"].ToString();
            string je_pay = ht["je_pay"].ToString();
            // The flag is optional and defaults to "0" when the caller leaves it out.
            string flag_notcheck_hypwd = ht.ContainsKey("flag_notcheck_hypwd") ? ht["flag_notcheck_hypwd"].ToString() : "0";

            var parameters = new Dictionary<string, string>
            {
                {"password",pay_pwd }
                ,{"APPID",member_appid }
                ,{"bm_djlx",bm_djlx }
                ,{"dh",dh }
                ,{"flag_type",flag_type}
                ,{"id_bill",id_bill }
                ,{"id_hy",id_hy }
                ,{"id_shop",id_shop }
                ,{"id_shop_master",id_shop_master }
                ,{"je",je_pay }
                ,{"name_shop",mc_shop }
                ,{"push_url",busin_url }
                ,{"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            };

            // 负扣操作标识
            if (Convert.ToDecimal(je_pay) < 0 || flag_notcheck_hypwd == "1")
            {
                // Reached when je_pay is negative (e.g. "-12.50" parses to -12.50 < 0) or the
                // caller passed flag_notcheck_hypwd "1"; a je_pay that is not a decimal makes
                // Convert.ToDecimal throw FormatException before any request is sent.
                parameters.Add("flag_notcheck_hypwd", "1");
            }

            // Post logs and rethrows every exception, so network or parsing failures propagate out
            // of Pay instead of becoming a failed BaseResult.
            var result = Post(ApiUrl.JeConsume, parameters);

            if (result != null)
            {
                // The server's message replaces anything already in the list, and Success is true
                // only for ServiceState.Done.
                res.Success = result.State == ServiceState.Done;//是否成功
                res.Message.Clear();
                res.Message.Add(result.Message);
                res.Data = result.Data;
                res.Level = result.Level;
            }
            else
            {
                // A null ServiceResult, which Json.NET gives for an empty reply body, is reported
                // as a Warning-level timeout.
                res.Success = false;
                res.Message.Clear();
                res.Level = ErrorLevel.Warning;
                res.Message.Add("支付超时");
            }
            return res;
        }

        /// <summary>
        /// 会员校验
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult CheckMember(System.Collections.Hashtable ht)
        {
            // 创建返回类
            BaseResult res = new BaseResult { Success = false };

            //储值支付传flag_type(存储卡类型：0.固定面值储值卡，1.充值卡) 卡号dh 储值卡会员id卡号 rq时间 验证密码 pay_id
            if ((!ht.ContainsKey("flag_type")) || (!ht.ContainsKey("dh")) || (!ht.ContainsKey("id_hy"))
                || (!ht.ContainsKey("pay_pwd")))
            {
                // Only the four identity keys are required here, because no bill or amount is
                // involved.
                res.Success = false;
                res.Message.Add("缺少必要参数");
                return res;
            }

            string flag_type = ht["flag_type"].ToString(); //储值卡类型
            string dh = ht["dh"].ToString(); //卡号
            string id_hy = ht["id_hy"].ToString(); //储值卡会员id
            string pay_pwd = ht["pay_pwd"].ToString(); //验证密码

            var parameters = new Dictionary<string, string>
            {
                {"APPID",member_appid }
                ,{"flag_type",flag_type}
                ,{"dh",dh}
                ,{"id_hy",id_hy }
                ,{"id_shop",id_shop}
                ,{"id_shop_master",id_shop_master}
                ,{"password",pay_pwd }
            };

            // This path goes through the inherited MemberPost rather than the private Post, and
            // its BaseResult is returned as is.
            res = MemberPost(ApiUrl.CheckHY, parameters);

            return res;
        }

        /// <summary>
        /// Post提交请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private ServiceResult Post(string url, Dictionary<string, string> parameters)
        {
            try
            {
                if (!url.ToLower().Contains("http") && !url.ToLower().Contains("https"))
                {
                    url = membersysurl + url;
                }

                // The signature covers every parameter, including the real password, and is added
                // into the caller's dictionary, so that dictionary must not already hold "sign"
                // (Dictionary.Add would throw) and it is sent with the request.
                parameters.Add("sign", SignUtil.SignRequestForHySys(parameters, member_appkey));

                if (!url.ToLower().Contains("http") && !url.ToLower().Contains("https"))
                {
                    url = "http://" + url;
                }

                // Only this copy has the password masked for the log; the dictionary actually
                // posted keeps it.
                var logParameters = new Dictionary<string, string>(parameters);
                if (logParameters.ContainsKey("password")) logParameters["password"] = "******";
                PayLog.Info("储值卡消费请求报文：" + url + "?" + HttpUtil.BuildQuery(logParameters, false));

                string result = HttpUtil.Post(url, parameters, 30000, true, null, null);
                if (!string.IsNullOrEmpty(result))
                {
                    PayLog.Info("储值卡消费返回报文：" + result + "\r");
                }

                // The reply must be JSON shaped like a ServiceResult; an empty reply deserializes
                // to null, which every caller treats as a timeout.
                return JsonConvert.DeserializeObject<ServiceResult>(result);
            }
            catch (Exception ex)
            {
                // Every exception is logged and rethrown, so Post never returns a failure value of
                // its own.
                PayLog.Error("调用储值卡消费异常：" + ex.Message + "\r");
                throw ex;
            }
        }

        /// <summary>
        /// 储值卡支付跟积分抵现
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult PayandJfdx(System.Collections.Hashtable ht)
        {
            // 创建返回类
            BaseResult res = new BaseResult { Success = false };

            PayLog.Info("开始使用储值卡支付跟积分抵现");
            //储值支付传flag_type(存储卡类型：0.固定面值储值卡，1.充值卡) 卡号dh 储值卡会员id卡号 rq时间 验证密码 pay_id
            if ((!ht.ContainsKey("flag_type")) || (!ht.ContainsKey("dh")) || (!ht.ContainsKey("id_hy"))
                || (!ht.ContainsKey("pwd_czk")) || (!ht.ContainsKey("bm_djlx")) || (!ht.ContainsKey("id_bill")) || (!ht.ContainsKey("je_pay")))
            {
                res.Success = false;
                res.Message.Add("缺少必要参数");
                PayLog.Info("储值支付缺少必要参数");
                return res;
            }

            string flag_type = ht["flag_type"].ToString(); //储值卡类型
            string dh = ht["dh"].ToString(); //卡号
            string id_hy = ht["id_hy"].ToString(); //储值卡会员id
            // The password here comes from pwd_czk, not from pay_pwd as in Pay.
            string pay_pwd = ht["pwd_czk"].ToString();  //验证密码
            string bm_djlx = ht["bm_djlx"].ToString(); //单据来源类型
            string id_bill = ht["id_bill"].ToString(); //单据id
            string je_pay = ht["je_pay"].ToString(); //消费金额
            // je_dx, je_ys, data and flag_notcheck_hypwd are outside the presence check above, so
            // the caller must supply them; a missing key gives null from the Hashtable and
            // ToString throws NullReferenceException.
            string je_dx = ht["je_dx"].ToString(); //抵消金额
            string je_ys = ht["je_ys"].ToString(); //应收金额
            string data = ht["data"].ToString();
            string flag_notcheck_hypwd = ht["flag_notcheck_hypwd"].ToString();

            var parameters = new Dictionary<string, string>
            {
                {"password",pay_pwd }
                ,{"APPID",member_appid }
                ,{"bm_djlx",bm_djlx }
                ,{"dh",dh }
                ,{"flag_type",flag_type}
                ,{"id_bill",id_bill }
                ,{"id_hy",id_hy }
                ,{"id_shop",id_shop }
                ,{"id_shop_master",id_shop_master }
                ,{"je",je_pay }
                ,{"name_shop",mc_shop }
                ,{"push_url",busin_url }
                ,{"rq",DateTime.Now.ToString() }
                ,{"je_dx",je_dx } //抵消金额
                ,{"je_ys",je_ys } //应收金额
                ,{"flag_notcheck_hypwd",flag_notcheck_hypwd }
                , {"data",data}
            };

            // Unlike Pay, je_pay is never parsed here and flag_notcheck_hypwd is always sent as
            // the caller gave it, so a negative amount adds no flag of its own.
            var result = Post(ApiUrl.JeConsumeAndJfdx, parameters);

            if (result != null)
            {
                res.Success = result.State == ServiceState.Done;//是否成功
                res.Message.Clear();
                res.Message.Add(result.Message);
                res.Data = result.Data;
                res.Level = result.Level;
            }
            else
            {
                // The message list is not cleared on this branch, but nothing has been added to it
                // before this point, so the timeout text is its only entry.
                res.Success = false;
                res.Level = ErrorLevel.Warning;
                res.Message.Add("支付超时");
            }

            return res;
        }

        /// <summary>
        /// 多储值卡消费
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult MoreCardsConsume(System.Collections.Hashtable ht)
        {
            // 创建返回类
            BaseResult res = new BaseResult { Success = false };

            PayLog.Info("开始使用多储值卡支付");
            //储值支付传flag_type(存储卡类型：0.固定面值储值卡，1.充值卡) 卡号dh 储值卡会员id卡号 rq时间 验证密码 pay_id
            if ((!ht.ContainsKey("flag_type")) || (!ht.ContainsKey("dh")) || (!ht.ContainsKey("bm_djlx")) || (!ht.ContainsKey("id_bill")) || (!ht.ContainsKey("data")))
            {
                // Member id, password and amount are not required for the multi-card call; only
                // card type, card number, bill fields and data are checked.
                res.Success = false;
                res.Message.Add("缺少必要参数");
                PayLog.Info("储值支付缺少必要参数");
                return res;
            }

            string flag_type = ht["flag_type"].ToString(); //储值卡类型
            string dh = ht["dh"].ToString(); //卡号
            string bm_djlx = ht["bm_djlx"].ToString(); //单据来源类型
            string id_bill = ht["id_bill"].ToString(); //单据id
            string data = ht["data"].ToString();

            var parameters = new Dictionary<string, string>
            {
                {"APPID",member_appid }
                ,{"bm_djlx",bm_djlx }
                ,{"dh",dh }
                ,{"flag_type",flag_type}
                ,{"id_bill",id_bill }
                ,{"id_shop",id_shop }
                ,{"id_shop_master",id_shop_master }
                ,{"name_shop",mc_shop }
                ,{"push_url",busin_url }
                ,{"rq",DateTime.Now.ToString() }
                ,{"data",data}
            };

            // flag_notcheck_hypwd is forwarded with the caller's own value and only when present,
            // with no default as in Pay.
            if (ht.ContainsKey("flag_notcheck_hypwd"))
            {
                parameters.Add("flag_notcheck_hypwd", ht["flag_notcheck_hypwd"].ToString());
            }

            var result = Post(ApiUrl.MoreCardsConsume, parameters);

            if (result != null)
            {
                res.Success = result.State == ServiceState.Done;//是否成功
                res.Message.Clear();
                res.Message.Add(result.Message);
                res.Data = result.Data;
                res.Level = result.Level;
            }
            else
            {
                res.Success = false;
                res.Level = ErrorLevel.Warning;
                res.Message.Add("支付超时");
            }
            return res;
        }

        /// <summary>
        /// 卡消费跟积分抵现退款
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult JeConsumeAndJfdx_Refund(System.Collections.Hashtable ht)
        {
            // 创建返回类
            BaseResult res = new BaseResult { Success = false };

            PayLog.Info("开始使用储值卡支付跟积分抵现");
            //储值支付传flag_type(存储卡类型：0.固定面值储值卡，1.充值卡) 卡号dh 储值卡会员id卡号 rq时间 验证密码 pay_id
            if ((!ht.ContainsKey("flag_type")) || (!ht.ContainsKey("dh")) || (!ht.ContainsKey("bm_djlx")) || (!ht.ContainsKey("id_bill")))
            {
                res.Success = false;
                res.Message.Add("缺少必要参数");
                PayLog.Info("储值支付缺少必要参数");
                return res;
            }

            string flag_type = ht["flag_type"].ToString(); //储值卡类型
            string dh = ht["dh"].ToString(); //卡号
            string bm_djlx = ht["bm_djlx"].ToString(); //单据来源类型
            string id_bill = ht["id_bill"].ToString(); //单据id
            // id_hy, id_bill_origin and data are read without the presence check above, so a
            // request missing any of them throws NullReferenceException instead of returning a
            // failure.
            string id_hy = ht["id_hy"].ToString();
            string id_bill_origin = ht["id_bill_origin"].ToString();
            string data = ht["data"].ToString();

            var parameters = new Dictionary<string, string>
            {
                {"APPID",member_appid }
                ,{"bm_djlx",bm_djlx }
                ,{"dh",dh }
                ,{"flag_type",flag_type}
                ,{"id_bill",id_bill }
                ,{"id_hy",id_hy }
                ,{"id_shop",id_shop }
                ,{"id_shop_master",id_shop_master }
                ,{"name_shop",mc_shop }
                ,{"push_url",busin_url }
                ,{"rq",DateTime.Now.ToString() }
                ,{"data",data}
                ,{"id_bill_origin",id_bill_origin}
            };

            if (ht.ContainsKey("flag_notcheck_hypwd"))
            {
                parameters.Add("flag_notcheck_hypwd", ht["flag_notcheck_hypwd"].ToString());
            }

            var result = Post(ApiUrl.JeConsumeAndJfdx_Refund, parameters);

            if (result != null)
            {
                res.Success = result.State == ServiceState.Done;//是否成功
                res.Message.Clear();
                res.Message.Add(result.Message);
                res.Data = result.Data;
                res.Level = result.Level;
            }
            else
            {
                res.Success = false;
                res.Level = ErrorLevel.Warning;
                // A null reply is reported at Warning level with a refund timeout message rather
                // than the payment one.
                res.Message.Add("退款超时");
            }

            return res;
        }

        /// <summary>
        /// 储值卡退款
        /// </summary>
        public override BaseResult Refund(System.Collections.Hashtable ht)
        {
            // Every refund on this class goes through JeConsumeAndJfdx_Refund and inherits its
            // preconditions, including the unchecked id_hy, id_bill_origin and data keys.
            return JeConsumeAndJfdx_Refund(ht);
        }
    }
}
