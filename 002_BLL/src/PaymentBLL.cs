/*
 * Queries a payment order's status or a refund's status at the gateway in PublicUtil.UnifiedPayUrl
 * and turns the answer into a BaseResult; payment and refund themselves are handed to inherited
 * IntegrationPayment and IntegrationRefund. Both query methods take the same path. They read
 * fields from the caller's Hashtable and map the numeric pay type code to a channel name. When the
 * merchant or store number is empty they fill it from the pay settings. They then sign the
 * parameters, post them, log the request and reply, and sort the reply into a success flag and
 * message. The settings step writes mch_id, bm_shop and mc_shop back into the caller's Hashtable,
 * so the caller sees those changes after the call.
 */
using IBLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace BLL
{
    /// <summary>
    /// 支付,退款接口
    /// </summary>
    public class PaymentBLL : BasePayBLL
    {
        #region 支付
        /// <summary>
        /// 查询支付结果
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult QueryPayResult(Hashtable ht)
        {
            // The result starts as a success. Every failure path, including the early returns for
            // missing settings, sets Success to false, so callers must test Success rather than
            // rely on Data being present.
            BaseResult result = new BaseResult()
            {
                Success = true
            };

            // The table must hold mch_id, pay_type and bm_shop. The Hashtable indexer returns null
            // for a missing key, and ToString then throws NullReferenceException. Empty strings
            // are accepted and start the settings fallback below.
            string mch_id = ht["mch_id"].ToString();
            string proid = ht["pay_type"].ToString();
            string shopid1 = ht["bm_shop"].ToString();
            // If the table holds a key named "orderquery", its value replaces the default gateway
            // method name sent in the request.
            string method = "orderquery";
            if (ht.ContainsKey("orderquery"))
                method = ht["orderquery"].ToString();
            // Both order identifiers are optional and default to "". The check before signing
            // treats "" as absent.
            string out_trade_no = "";
            if (ht.ContainsKey("out_trade_no"))
            {
                out_trade_no = ht["out_trade_no"].ToString();
            }
            string transaction_id = "";
            if (ht.ContainsKey("transaction_id"))
            {
                transaction_id = ht["transaction_id"].ToString();
            }

            // Converts the numeric code into the paytype name the gateway receives. Codes 5 and 11
            // both become WECHAT, and any other code, such as "3", is sent as it came. The switch
            // below still branches on the raw code in ht, not on proid.
            if (proid == "10")
                proid = "UNIONPAY";
            else if (proid == "4")
                proid = "ALIPAY";
            else if (proid == "5")
                proid = "WECHAT";
            else if (proid == "11")
                proid = "WECHAT";
            else if (proid == "66")
                proid = "ECNY";
            else if (proid == "12")
                proid = "JDPAY";
            else if (proid == "9")
                proid = "BESTPAY";
            // Settings are read only when the merchant or store number arrives empty. The updated
            // mch_id reaches the request, and op_shop_id takes the store number found in settings
            // when shopid1 arrived empty.
            if (mch_id == "" || shopid1 == "")
            {
                // bm_shop is removed first so each branch can Add it again; Hashtable.Add throws
                // ArgumentException on an existing key. For code "3" and unknown codes nothing
                // adds it back, so op_shop_id ends up "" when shopid1 was empty.
                if (ht.ContainsKey("bm_shop"))
                    ht.Remove("bm_shop");
                // Convert.ToInt32 throws FormatException for a code that is not a whole number. A
                // non-numeric code therefore fails here, although the name mapping above passed it
                // through.
                int pay_type = Convert.ToInt32(ht["pay_type"].ToString());
                // Each branch searches this list with FirstOrDefault and skips empty values. If
                // several rows share a parmcode, the first one with a value wins.
                List<Tb_Pay_Config> Pay_ConfigList = GetPayConfig(pay_type);//获取支付配置列表

                string pay_type1 = ht["pay_type"].ToString();

                switch (pay_type1)
                {
                    // Code 3 uses no settings. mch_id keeps what the caller sent, and op_shop_id
                    // keeps shopid1 or becomes "".
                    case "3":
                        break;
                    case "10":      //银联支付
                        // A missing sub-merchant number ends the query here with Success false and
                        // a logged message, and no request reaches the gateway. Each channel
                        // branch below fails in the same way when its merchant number is absent.
                        Tb_Pay_Config pay_union_mch = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_mch_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_union_mch == null)
                        {
                            result.Success = false;
                            result.Message.Add("商家未设置云闪付子商户号，请使用其他支付");
                            PayLog.Info(result.Message.FirstOrDefault());
                            return result;
                        }
                        // The local mch_id is what the request sends. The copy in ht is replaced
                        // by Remove then Add, so the caller's table holds the configured number
                        // afterwards.
                        mch_id = pay_union_mch.parmvalue;
                        if (ht.ContainsKey("mch_id"))
                            ht.Remove("mch_id");
                        ht.Add("mch_id", mch_id);
                        //银联门店号非必填,有获取到才传参
                        Tb_Pay_Config pay_union_store = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        // With no configured store number, bm_shop falls back to shopid1, which
                        // may itself be "", and op_shop_id is then "".
                        if (pay_union_store != null)
                        {
                            ht.Add("bm_shop", pay_union_store.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", shopid1);
                        }
                        // mc_shop is an inherited member and is not set in this class. Add throws
                        // if the key already exists, so ht must not already hold mc_shop when this
                        // branch runs. The same holds for every channel branch below.
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "4":       //支付宝支付
                        // Alipay takes its merchant number from the partner setting and its store
                        // number from pay_alipay_store_id, both under flag_type 4.
                        Tb_Pay_Config pay_alipay_mch = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 4 && d.parmcode == "pay_alipay_partner" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_alipay_mch == null)
                        {
                            result.Success = false;
                            result.Message.Add($"商家未设置支付宝商户身份编号，请使用其他支付");
                            PayLog.Info($"     " + result.Message.FirstOrDefault());
                            return result;
                        }
                        mch_id = pay_alipay_mch.parmvalue;
                        if (ht.ContainsKey("mch_id"))
                            ht.Remove("mch_id");
                        ht.Add("mch_id", mch_id);

                        Tb_Pay_Config pay_alipay_store = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 4 && d.parmcode == "pay_alipay_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_alipay_store != null)
                        {
                            ht.Add("bm_shop", pay_alipay_store.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", shopid1);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "5":   //微信付扫码款
                    case "11"://微信付刷脸款
                        // Scan and face payments share one body, so the code reads pay_type again
                        // to choose which merchant setting to look up.
                        if (ht["pay_type"].ToString() == "5")
                        {
                            // A scan payment fails without the child sub-merchant number, like the
                            // other channels.
                            Tb_Pay_Config pay_wx_mch = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_mch_id_child" && !string.IsNullOrEmpty(d.parmvalue));
                            if (pay_wx_mch == null)
                            {
                                result.Success = false;
                                result.Message.Add($"商家未设置微信支付子商户号，请使用其他支付");
                                PayLog.Info(result.Message.FirstOrDefault());
                                return result;
                            }
                            mch_id = pay_wx_mch.parmvalue;
                        }
                        else if (ht["pay_type"].ToString() == "11")
                        {
                            // The face lookup does not filter on flag_type, and a missing entry is
                            // not an error. mch_id then keeps the caller's value, which may be "",
                            // and the query is still sent.
                            Tb_Pay_Config pay_faceWx_mch = Pay_ConfigList.FirstOrDefault(d => d.parmcode == "pay_wx_mch_id_face" && !string.IsNullOrEmpty(d.parmvalue));
                            if (pay_faceWx_mch != null)
                                mch_id = pay_faceWx_mch.parmvalue;
                        }
                        if (ht.ContainsKey("mch_id"))
                            ht.Remove("mch_id");
                        ht.Add("mch_id", mch_id);
                        // Scan and face payments both take their store number from the flag_type 5
                        // rows.
                        Tb_Pay_Config pay_wx_store = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_wx_store != null)
                        {
                            ht.Add("bm_shop", pay_wx_store.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", shopid1);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "66":  //数字人民币
                        // Digital yuan uses flag_type 66 rows for both its merchant number and its
                        // store number.
                        Tb_Pay_Config pay_ecny_mch = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 66 && d.parmcode == "pay_ecny_mch_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_ecny_mch == null)
                        {
                            result.Success = false;
                            result.Message.Add($"商家未设置数字人民币子商户号，请使用其他支付");
                            PayLog.Info(result.Message.FirstOrDefault());
                            return result;
                        }
                        mch_id = pay_ecny_mch.parmvalue;
                        if (ht.ContainsKey("mch_id"))
                            ht.Remove("mch_id");
                        ht.Add("mch_id", mch_id);

                        Tb_Pay_Config pay_ecny_store = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 66 && d.parmcode == "pay_ecny_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_ecny_store != null)
                        {
                            ht.Add("bm_shop", pay_ecny_store.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", shopid1);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "12"://京东钱包
                        // The wallet channel for code 12 reads pay_jd_mch_id and pay_jd_store_id
                        // under flag_type 12.
                        Tb_Pay_Config pay_jd_mch = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 12 && d.parmcode == "pay_jd_mch_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_jd_mch == null)
                        {
                            result.Success = false;
                            result.Message.Add($"商家未设置京东商户身份编号，请使用其他支付");
                            PayLog.Info($"     " + result.Message.FirstOrDefault());
                            return result;
                        }
                        mch_id = pay_jd_mch.parmvalue;
                        if (ht.ContainsKey("mch_id"))
                            ht.Remove("mch_id");
                        ht.Add("mch_id", mch_id);
                        Tb_Pay_Config pay_jd_store = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 12 && d.parmcode == "pay_jd_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_jd_store != null)
                        {
                            ht.Add("bm_shop", pay_jd_store.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", shopid1);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "9":  //翼支付                        
                        // Code 9 takes its merchant number from the partner setting under
                        // flag_type 9.
                        Tb_Pay_Config pay_bestpay_mch = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 9 && d.parmcode == "pay_bestpay_partner" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_bestpay_mch == null)
                        {
                            result.Success = false;
                            result.Message.Add($"商家未设置翼商户身份编号，请使用其他支付");
                            PayLog.Info($"     " + result.Message.FirstOrDefault());
                            return result;
                        }
                        mch_id = pay_bestpay_mch.parmvalue;//翼商户编号
                        if (ht.ContainsKey("mch_id"))
                            ht.Remove("mch_id");
                        ht.Add("mch_id", mch_id);
                        Tb_Pay_Config pay_bestpay_shop = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 9 && d.parmcode == "pay_bestpay_partner" && !string.IsNullOrEmpty(d.parmvalue));//翼门店编号
                        if (pay_bestpay_shop != null)
                        {
                            ht.Add("bm_shop", pay_bestpay_shop.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", shopid1);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    // Unknown codes apply no settings. mch_id stays as received, and bm_shop stays
                    // removed.
                    default:
                        break;
                }
            }

            // Example for op_shop_id: if shopid1 is "" and a branch stored store number "S1" in
            // ht, the request carries "S1". If shopid1 is "" and no branch ran, ht["bm_shop"] is
            // null and the value is "".
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                {"method",method},//orderquery
                {"agent_id",PublicUtil.AgentID},
                {"version",VersionUtil.APIVERSION },
                {"op_shop_id",shopid1 != "" ? shopid1 : (ht["bm_shop"]?.ToString() ?? "")},
                {"pid","YOUR_PID"},
                {"mch_id",mch_id},
                {"paytype",proid}
            };
            // transaction_id takes precedence. When both identifiers are given, only
            // transaction_id is sent. When neither is given, the query carries neither, and the
            // gateway reply decides the outcome.
            if (transaction_id != "")
            {
                param.Add("transaction_id", transaction_id);
            }
            else if (out_trade_no != "")
            {
                param.Add("out_trade_no", out_trade_no);
            }
            // The signature covers only the parameters added so far. Any field that must be signed
            // has to be added before this line, and "sign" itself is appended after.
            string sign = SignUtil.SignRequestNew(param, PublicUtil.UnifiedPayKey);

            param.Add("sign", sign);
            // The full request, with the signature, is written to the pay log before sending, so
            // each query can be traced even if the post fails.
            PayLog.Info($"     支付查询请求报文：{PublicUtil.UnifiedPayUrl}?{HttpUtil.BuildQuery(param, false)}");
            // Posts the signed fields to the gateway. This call passes 7000 as its numeric
            // argument, while the refund query passes 60000.
            string result1 = HttpUtil.Post_KeepAlive(PublicUtil.UnifiedPayUrl, param, 7000, false);
            PayLog.Info($"     支付查询返回报文：{result1}");
            // A null deserialization result is replaced with an empty object, so the field checks
            // below always have an object to read.
            PayResultQuery res = JsonConvert.DeserializeObject<PayResultQuery>(result1) ?? new PayResultQuery();
            // All three must match for success. Example: state SUCCESS, trade_state SUCCESS and
            // code "10001" still counts as a failure and goes to the branches below.
            if (res.state != "SUCCESS" || res.trade_state != "SUCCESS" || res.code != "10000")
            {
                // The gateway's in-progress text is replaced with a longer message before any
                // branch adds it.
                if (!string.IsNullOrEmpty(res.msg) && res.msg.Contains("用户支付中"))
                {
                    res.msg = "用户支付中或等待输入密码";
                }
                result.Success = false;
                // Only PROCESSING gets the order-status prefix. In the refund query, NEED_QUERY
                // gets it as well.
                if (res.trade_state == "PROCESSING")
                {
                    result.Message.Add($"订单状态：" + res.msg);
                }
                else if (res.trade_state == "NEED_QUERY")
                {
                    // An ORDERNOTEXIST reply returns before Data is assigned, so the caller
                    // receives only the message for that case.
                    if (res.msg.Contains("ORDERNOTEXIST"))
                    {
                        result.Message.Add(res.msg);
                        return result;
                    }
                    result.Message.Add(res.msg);
                }
                else if (res.trade_state == "FAIL" || res.state == "FAIL")
                {
                    result.Message.Add(res.msg);
                }
                else
                {
                    // When the reply carries no msg, such as after a null deserialization, the
                    // message falls back to fixed text about the remote server.
                    string msg = res.msg ?? "无法连接到远程服务器";
                    result.Message.Add(string.Format("支付结果异常：{0}", msg));
                }
            }
            // Data is set on success and on every failure except ORDERNOTEXIST, so callers can
            // read trade_state and code from it.
            result.Data = res;
            return result;
        }

        #endregion

        #region 退款
        /// <summary>
        /// 查询退款结果
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult QueryRefundResult(Hashtable ht)
        {
            // Mirrors the payment query but always sends method refundquery and identifies the
            // refund by out_refund_no.
            BaseResult result = new BaseResult()
            {
                Success = true
            };

            // Besides mch_id, pay_type and bm_shop, the table must hold out_refund_no. Any missing
            // key makes ToString throw on the null that the indexer returns.
            string mch_id = ht["mch_id"].ToString();
            string proid = ht["pay_type"].ToString();
            string out_refund_no = ht["out_refund_no"].ToString();
            string shopid1 = ht["bm_shop"].ToString();
            // Codes 5 and 11 both become WECHAT, as in the payment query.
            if (proid == "10")
                proid = "UNIONPAY";
            else if (proid == "4")
                proid = "ALIPAY";
            else if (proid == "5")
                proid = "WECHAT";
            else if (proid == "11")
                proid = "WECHAT";
            else if (proid == "66")
                proid = "ECNY";
            else if (proid == "12")
                proid = "JDPAY";
            else if (proid == "9")
                proid = "BESTPAY";
            // Same settings fallback as the payment query. The same rules apply: mch_id is
            // refreshed, op_shop_id takes the settings store number when shopid1 arrived empty,
            // and ht must not already hold mc_shop.
            if (mch_id == "" || shopid1 == "")
            {
                if (ht.ContainsKey("bm_shop"))
                    ht.Remove("bm_shop");
                // As in the payment query, a non-numeric pay_type throws FormatException here, but
                // only when the fallback runs.
                int pay_type = Convert.ToInt32(ht["pay_type"].ToString());
                List<Tb_Pay_Config> Pay_ConfigList = GetPayConfig(pay_type);//获取支付配置列表

                string pay_type1 = ht["pay_type"].ToString();
                // The switch uses the raw code from ht, so the mapped proid has no effect on which
                // settings are read.
                switch (pay_type1)
                {
                    // Code 3 keeps the caller's mch_id, and its op_shop_id is shopid1 or "".
                    case "3":
                        break;
                    case "10":
                        Tb_Pay_Config pay_union_mch = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_mch_id" && !string.IsNullOrEmpty(d.parmvalue));
                        // A missing merchant setting returns before any gateway call, with Success
                        // false and the message logged.
                        if (pay_union_mch == null)
                        {
                            result.Success = false;
                            result.Message.Add("商家未设置云闪付子商户号，请使用其他支付");
                            PayLog.Info(result.Message.FirstOrDefault());
                            return result;
                        }
                        mch_id = pay_union_mch.parmvalue;
                        if (ht.ContainsKey("mch_id"))
                            ht.Remove("mch_id");
                        ht.Add("mch_id", mch_id);
                        //银联门店号非必填,有获取到才传参
                        Tb_Pay_Config pay_union_store = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_union_store != null)
                        {
                            ht.Add("bm_shop", pay_union_store.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", shopid1);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "4":
                        Tb_Pay_Config pay_alipay_mch = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 4 && d.parmcode == "pay_alipay_partner" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_alipay_mch == null)
                        {
                            result.Success = false;
                            result.Message.Add($"商家未设置支付宝商户身份编号，请使用其他支付");
                            PayLog.Info($"     " + result.Message.FirstOrDefault());
                            return result;
                        }
                        mch_id = pay_alipay_mch.parmvalue;
                        if (ht.ContainsKey("mch_id"))
                            ht.Remove("mch_id");
                        ht.Add("mch_id", mch_id);

                        Tb_Pay_Config pay_alipay_store = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 4 && d.parmcode == "pay_alipay_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_alipay_store != null)
                        {
                            ht.Add("bm_shop", pay_alipay_store.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", shopid1);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    // As in the payment query, scan (5) and face (11) share one body.
                    case "5":
                    case "11":
                        // Here the face code is tested first. A missing face merchant setting is
                        // not an error and leaves mch_id as the caller sent it.
                        if (pay_type1 == "11")
                        {
                            Tb_Pay_Config pay_faceWx_mch = Pay_ConfigList.FirstOrDefault(d => d.parmcode == "pay_wx_mch_id_face" && !string.IsNullOrEmpty(d.parmvalue));
                            if (pay_faceWx_mch != null)
                                mch_id = pay_faceWx_mch.parmvalue;
                        }
                        else
                        {
                            Tb_Pay_Config pay_wx_mch = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_mch_id_child" && !string.IsNullOrEmpty(d.parmvalue));
                            // A scan refund still fails without the child sub-merchant number.
                            if (pay_wx_mch == null)
                            {
                                result.Success = false;
                                result.Message.Add($"商家未设置微信支付子商户号，请使用其他支付");
                                PayLog.Info(result.Message.FirstOrDefault());
                                return result;
                            }
                            mch_id = pay_wx_mch.parmvalue;
                        }
                        if (ht.ContainsKey("mch_id"))
                            ht.Remove("mch_id");
                        ht.Add("mch_id", mch_id);
                        // Both WeChat codes read the store number from flag_type 5 rows and fall
                        // back to shopid1.
                        Tb_Pay_Config pay_wx_store = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 5 && d.parmcode == "pay_wx_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_wx_store != null)
                        {
                            ht.Add("bm_shop", pay_wx_store.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", shopid1);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "66":
                        Tb_Pay_Config pay_ecny_mch = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 66 && d.parmcode == "pay_ecny_mch_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_ecny_mch == null)
                        {
                            result.Success = false;
                            result.Message.Add($"商家未设置数字人民币子商户号，请使用其他支付");
                            PayLog.Info(result.Message.FirstOrDefault());
                            return result;
                        }
                        mch_id = pay_ecny_mch.parmvalue;
                        if (ht.ContainsKey("mch_id"))
                            ht.Remove("mch_id");
                        ht.Add("mch_id", mch_id);

                        Tb_Pay_Config pay_ecny_store = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 66 && d.parmcode == "pay_ecny_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_ecny_store != null)
                        {
                            ht.Add("bm_shop", pay_ecny_store.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", shopid1);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "12":
                        Tb_Pay_Config pay_jd_mch = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 12 && d.parmcode == "pay_jd_mch_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_jd_mch == null)
                        {
                            result.Success = false;
                            result.Message.Add($"商家未设置京东商户身份编号，请使用其他支付");
                            PayLog.Info($"     " + result.Message.FirstOrDefault());
                            return result;
                        }
                        mch_id = pay_jd_mch.parmvalue;
                        if (ht.ContainsKey("mch_id"))
                            ht.Remove("mch_id");
                        ht.Add("mch_id", mch_id);
                        Tb_Pay_Config pay_jd_store = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 12 && d.parmcode == "pay_jd_store_id" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_jd_store != null)
                        {
                            ht.Add("bm_shop", pay_jd_store.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", shopid1);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    case "9":
                        Tb_Pay_Config pay_bestpay_mch = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 9 && d.parmcode == "pay_bestpay_partner" && !string.IsNullOrEmpty(d.parmvalue));
                        if (pay_bestpay_mch == null)
                        {
                            result.Success = false;
                            result.Message.Add($"商家未设置翼商户身份编号，请使用其他支付");
                            PayLog.Info($"     " + result.Message.FirstOrDefault());
                            return result;
                        }
                        mch_id = pay_bestpay_mch.parmvalue;//翼商户编号
                        if (ht.ContainsKey("mch_id"))
                            ht.Remove("mch_id");
                        ht.Add("mch_id", mch_id);
                        Tb_Pay_Config pay_bestpay_shop = Pay_ConfigList.FirstOrDefault(d => d.flag_type == 9 && d.parmcode == "pay_bestpay_partner" && !string.IsNullOrEmpty(d.parmvalue));//翼门店编号
                        if (pay_bestpay_shop != null)
                        {
                            ht.Add("bm_shop", pay_bestpay_shop.parmvalue);
                        }
                        else
                        {
                            ht.Add("bm_shop", shopid1);
                        }
                        ht.Add("mc_shop", mc_shop);
                        break;
                    // Unknown codes apply no settings, and bm_shop stays removed.
                    default:
                        break;
                }
            }

            // out_refund_no is always sent, even when it is "". The refund has no transaction_id
            // alternative.
            Dictionary<string, string> param = new Dictionary<string, string>
            {
                {"method","refundquery"},
                {"agent_id",PublicUtil.AgentID},
                {"version",VersionUtil.APIVERSION },
                {"op_shop_id",shopid1 != "" ? shopid1 : (ht["bm_shop"]?.ToString() ?? "")},
                {"pid","YOUR_PID"},
                {"mch_id",mch_id},
                {"paytype",proid },
                {"out_refund_no",out_refund_no}
            };
            // The signature is computed over every field above, including out_refund_no. Fields
            // added after this line would not be covered.
            string sign = SignUtil.SignRequestNew(param, PublicUtil.UnifiedPayKey);
            param.Add("sign", sign);
            PayLog.Info($"     退款查询请求报文：{PublicUtil.UnifiedPayUrl}?{HttpUtil.BuildQuery(param, false)}");
            // The refund query passes 60000 as the numeric argument, where the payment query
            // passes 7000.
            string result1 = HttpUtil.Post_KeepAlive(PublicUtil.UnifiedPayUrl, param, 60000, false);
            PayLog.Info($"     退款查询返回报文：{result1}");
            // A null reply becomes an empty object, so the status checks below do not dereference
            // null.
            PayResultQuery res = JsonConvert.DeserializeObject<PayResultQuery>(result1) ?? new PayResultQuery();
            // The refund is treated as successful only when state and trade_state are both SUCCESS
            // and code is "10000". The payment query uses the same test.
            if (res.state != "SUCCESS" || res.trade_state != "SUCCESS" || res.code != "10000")
            {
                result.Success = false;
                if (res.trade_state == "PROCESSING")
                {
                    result.Message.Add($"订单状态：" + res.msg);
                }
                else if (res.trade_state == "NEED_QUERY")
                {
                    // ORDERNOTEXIST returns before Data is set, exactly as in the payment query.
                    if (res.msg.Contains("ORDERNOTEXIST"))
                    {
                        result.Message.Add(res.msg);
                        return result;
                    }
                    // Unlike the payment query, other NEED_QUERY replies are prefixed with the
                    // order-status label.
                    result.Message.Add($"订单状态：" + res.msg);
                }
                else if (res.trade_state == "FAIL" || res.state == "FAIL")
                {
                    result.Message.Add($"{res.msg}");
                }
                else
                {
                    // A missing msg yields the fixed remote-server text inside the formatted
                    // error.
                    string msg = res.msg ?? "无法连接到远程服务器";
                    result.Message.Add(string.Format("支付结果异常：{0}", msg));
                }

            }
            // The reply is attached even on failure, so callers can inspect the refund's
            // trade_state.
            result.Data = res;
            return result;
        }
        #endregion

        /// <summary>
        /// 支付方式
        /// </summary>
        public List<Tb_Pay> GetPayment()
        {
            // Creates a new Tb_PayBLL on every call, and nothing is cached in this class.
            return new Tb_PayBLL().Get();
        }

        /// <summary>
        /// 统一支付
        /// </summary>
        public override BaseResult Pay(Hashtable ht)
        {
            // Callers holding a BasePayBLL reference reach the inherited IntegrationPayment
            // through this override, which passes the same table on unchanged.
            return IntegrationPayment(ht);
        }

        /// <summary>
        /// 统一退款
        /// </summary>
        public override BaseResult Refund(Hashtable ht)
        {
            // Likewise passes the refund table unchanged to the inherited IntegrationRefund and
            // returns its result as is.
            return IntegrationRefund(ht);
        }
    }
}
