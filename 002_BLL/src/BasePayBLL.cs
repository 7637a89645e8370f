/*
 * Provides the shared plumbing that concrete payment classes use to talk to one unified payment
 * gateway: merchant configuration loading, barcode payment, order query and refund. GetPayConfig
 * merges a shop's stored pay parameters with a POS-level merchant id so a subclass reads a single
 * list, then fills a Hashtable and calls IntegrationPayment or IntegrationRefund. Each request is
 * built as a string dictionary, signed with SignUtil over its fields, posted to
 * PublicUtil.UnifiedPayUrl and parsed into PayResultQuery. When a payment ends undecided, the
 * result's Data holds a Hashtable shaped for QueryResult, which polls the gateway for a final
 * state. Shop and device ids read from the registry are cached in static fields shared by every
 * instance and, when present, replace the ids the caller passed in.
 */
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
    /// 支付业务类
    /// </summary>
    public abstract class BasePayBLL:BaseBLL
    {
        /// <summary>
        /// 支付配置
        /// </summary>
        /// <param name="flag_type"></param>
        /// <returns></returns>
        protected List<Tb_Pay_Config> GetPayConfig(int flag_type)
        {
            // Rows are filtered by the current shop's id_shop and the requested flag_type; this
            // list is changed in place below, so callers get the stored rows with any POS override
            // applied.
            var payConfig = new DAL.Tb_Pay_ConfigDAL(dbType).Get(new { id_shop, flag_type });
            // A POS-level setting for the same pay type; only its mch_id is used, and only when it
            // is non-empty, to override the merchant parameter of the shop rows.
            var posCfg = new Tb_Pos_Pay_ConfigBLL().Get(flag_type);
            //当前支付配置替换为
            if (posCfg != null && !string.IsNullOrEmpty(posCfg.mch_id))
            {
                // Convert.ToByte throws OverflowException for a flag_type outside 0 to 255; rows
                // added below take this byte as their flag_type.
                byte ft = Convert.ToByte(flag_type);
                // Each case finds the single parameter code that carries the merchant id for that
                // channel, then overwrites its value or appends a new row when it is absent; pay
                // types not listed leave the list untouched. For example, with PayType.Wx and no
                // pay_wx_mch_id_child row, one row with that code and posCfg.mch_id is added.
                switch (flag_type)
                {
                    case (int)PayType.Aliypay:
                        // FirstOrDefault updates only the first matching row; any further rows
                        // with the same code keep their stored value.
                        var tmp = payConfig.FirstOrDefault(a => a.parmcode == "pay_alipay_partner");
                        if (tmp == null)
                            payConfig.Add(new Model.Tb_Pay_Config
                            {
                                flag_type = ft,
                                parmcode = "pay_alipay_partner",
                                parmvalue = posCfg.mch_id
                            });
                        else
                            tmp.parmvalue = posCfg.mch_id;
                        break;
                    case (int)PayType.Wx:
                        
                        var tmp2 = payConfig.FirstOrDefault(a => a.parmcode == "pay_wx_mch_id_child");
                        if (tmp2 == null)
                            payConfig.Add(new Model.Tb_Pay_Config
                            {
                                flag_type = ft,
                                parmcode = "pay_wx_mch_id_child",
                                parmvalue = posCfg.mch_id
                            });
                        else
                            tmp2.parmvalue = posCfg.mch_id;
                        break;

                    case (int)PayType.Best:
                        var tmp3 = payConfig.FirstOrDefault(a => a.parmcode == "pay_bestpay_partner");
                        if (tmp3 == null)
                            payConfig.Add(new Model.Tb_Pay_Config
                            {
                                flag_type = ft,
                                parmcode = "pay_bestpay_partner",
                                parmvalue = posCfg.mch_id
                            });
                        else
                            tmp3.parmvalue = posCfg.mch_id;
                        break;
                    case (int)PayType.Union:
                        var tmp4 = payConfig.FirstOrDefault(a => a.parmcode == "pay_union_mch_id");
                        if (tmp4 == null)
                            payConfig.Add(new Model.Tb_Pay_Config
                            {
                                flag_type = ft,
                                parmcode = "pay_union_mch_id",
                                parmvalue = posCfg.mch_id
                            });
                        else
                            tmp4.parmvalue = posCfg.mch_id;
                        break;
                    case (int)PayType.JD:
                        var tmp5 = payConfig.FirstOrDefault(a => a.parmcode == "pay_jd_mch_id");
                        if (tmp5 == null)
                            payConfig.Add(new Model.Tb_Pay_Config
                            {
                                flag_type = ft,
                                parmcode = "pay_jd_mch_id",
                                parmvalue = posCfg.mch_id
                            });
                        else
                            tmp5.parmvalue = posCfg.mch_id;
                        break;
                    case (int)PayType.ECNY:
                        var tmp6 = payConfig.FirstOrDefault(a => a.parmcode == "pay_ecny_mch_id");
                        if (tmp6 == null)
                            payConfig.Add(new Model.Tb_Pay_Config
                            {
                                flag_type = ft,
                                parmcode = "pay_ecny_mch_id",
                                parmvalue = posCfg.mch_id
                            });
                        else
                            tmp6.parmvalue = posCfg.mch_id;
                        break;
                }
            }

            // When no POS merchant id is set, this is exactly what the DAL returned.
            return payConfig;
        }
        /// <summary>
        /// 注册表读取支付设备号
        /// </summary>
        protected string op_shop_id_Registry
        {
            get
            {
                // The registry is read again on each access only while the read yields null; any
                // non-null result, including an empty string, is cached for the rest of the
                // process.
                if (_op_shop_id_Registry == null)
                {
                    _op_shop_id_Registry = SystemUtil.ReadFromRegistry("op_shop_id");
                    if (!string.IsNullOrEmpty(_op_shop_id_Registry))
                    {
                        Log.Info("支付配置参数op_shop_id:" + _op_shop_id_Registry);
                    }
                }
                return _op_shop_id_Registry;
            }
        }
        /// <summary>
        /// Static, so the cached shop id is shared by every instance of every payment subclass.
        /// </summary>
        private static string _op_shop_id_Registry;
        /// <summary>
        /// 注册表读取支付设备号
        /// </summary>
        protected string op_device_id_Registry
        {
            get
            {
                // Same caching rule as the shop id: a null read triggers a fresh registry read on
                // the next access.
                if (_op_device_id_Registry == null)
                {
                    _op_device_id_Registry = SystemUtil.ReadFromRegistry("op_device_id");
                    if (!string.IsNullOrEmpty(_op_device_id_Registry))
                    {
                        Log.Info("支付配置参数op_device_id:" + _op_device_id_Registry);
                    }
                }
                return _op_device_id_Registry;
            }
        }

        /// <summary>
        /// Static cache behind op_device_id_Registry, shared across all instances.
        /// </summary>
        private static string _op_device_id_Registry;
        /// <summary>
        /// 统一支付方法
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        protected BaseResult IntegrationPayment(Hashtable ht)
        {
            // Starts as success, and every failure path below sets Success false and returns
            // early. Amounts become integer cents via Convert.ToInt32(je_pay * 100), which rounds
            // ties to even: 12.34 gives "1234", 12.345 gives "1234".
            BaseResult baseResult = new BaseResult() { Success = true };
            #region 输入验证
            // All nine keys must be present, though their values may still be empty; a key holding
            // null passes this check and then throws at its ToString call below.
            if (!ht.ContainsKey("je_pay")
                || !ht.ContainsKey("auth_code")
                || !ht.ContainsKey("pay_type")
                || !ht.ContainsKey("dh")
                || !ht.ContainsKey("id_bill")
                || !ht.ContainsKey("mch_id")
                || !ht.ContainsKey("bm_shop")
                || !ht.ContainsKey("mc_shop")
                || !ht.ContainsKey("op_device_id"))
            {
                baseResult.Success = false;
                baseResult.Message.Add("缺少必要参数");
                return baseResult;
            }
            #endregion
            //支付金额
            var je_pay = Convert.ToDecimal(ht["je_pay"]);
            //支付条码
            var auth_code = ht["auth_code"].ToString();
            //支付类型
            var pay_type = ht["pay_type"].ToString();
            //订单号
            var dh = ht["dh"].ToString();
            //账单ID
            var id_bill = ht["id_bill"].ToString();
            //可以到付的时候单独传，其它不传
            var mch_id = ht["mch_id"].ToString();
            //商品说明
            var body = ht["mc_shop"].ToString();
            //支付金额
            var total_fee = Convert.ToInt32(je_pay * 100).ToString();
            //商品标示
            //商品不一样 比如银联的商户号不一样 就给他默认12个0 本人测试用12个0ok
            //注意 银联支付不要传000000000000
            var bm_shop = ht["bm_shop"].ToString();
            //支付设备号 
            var op_device_id = ht["op_device_id"].ToString();
            // openid is always sent as an empty string in the payment request.
            string openid = "";
            #region 注册表读取支付参数
            // When either registry value is non-empty, both bm_shop and op_device_id are replaced
            // by the registry pair, overriding what the caller put in ht; IntegrationRefund
            // applies the same rule.
            if (!string.IsNullOrEmpty(op_shop_id_Registry) || !string.IsNullOrEmpty(op_device_id_Registry))
            {
                bm_shop = op_shop_id_Registry;
                op_device_id = op_device_id_Registry;
            }
            #endregion

            //请求参数赋值
            Dictionary<string, string> param = new System.Collections.Generic.Dictionary<string, string>()
                {
                    { "method","pay"},
                    { "agent_id",PublicUtil.AgentID },
                    { "version",VersionUtil.APIVERSION },
                    { "mch_id",mch_id},
                    { "out_trade_no",dh},
                    { "body",body},
                    { "total_fee",total_fee},
                    { "auth_code",auth_code},
                    { "op_shop_id", bm_shop},
           
                    { "pid","YOUR_PID"},
                    { "op_device_id",op_device_id},
                    { "openid",openid},
                };
            //增加支付扩展参数
            if (ht.ContainsKey("json_data"))
            {
                // The caller's json_data is forwarded under the gateway field name goods_detail.
                param.Add("goods_detail", ht["json_data"].ToString());
            }
            if (ht.ContainsKey("paytype"))
            {
                // Optional channel name; BestPayBLL.Pay, for example, sets it to BESTPAY before
                // calling this method.
                param.Add("paytype", ht["paytype"].ToString());
            }
            //增加操作员
            param.Add("op_user_id", LogonModel.user?.bm == "" ? LogonModel.user?.username : LogonModel.user?.bm);

            //增加会员支付参数
            if (flag_payment_use_hyid == "1")
            {
                // Member identifiers are forwarded only when flag_payment_use_hyid is the string
                // "1" and the caller supplied them.
                if (ht.ContainsKey("member_openid"))
                {
                    param.Add("member_openid", ht["member_openid"].ToString());
                }
                if (ht.ContainsKey("member_user_code_en"))
                {
                    param.Add("member_user_code_en", ht["member_user_code_en"].ToString());
                }
            }
            // The signature covers every parameter added so far, including op_user_id, which is
            // the user's bm unless bm is an empty string, in which case username is used. It must
            // be computed after all other fields; the sign field itself is added afterwards and is
            // not part of the signed set.
            string sign = SignUtil.SignRequestNew(param, PublicUtil.UnifiedPayKey);
            param.Add("sign", sign);
            // The full signed request, sign included, is logged as a query string before it is
            // posted.
            PayLog.Info("     支付请求报文：" + PublicUtil.UnifiedPayUrl + "?" + HttpUtil.BuildQuery(param, false));
            // Posted to the same unified gateway URL that QueryResult and IntegrationRefund use.
            string result = HttpUtil.Post_KeepAlive(PublicUtil.UnifiedPayUrl, param, 10000, true);
            PayLog.Info("     支付返回报文：" + result);
            // If deserialization yields null, an empty PayResultQuery is used, so the checks below
            // see null fields and take the failure branches.
            PayResultQuery psr = JsonConvert.DeserializeObject<PayResultQuery>(result) ?? new PayResultQuery();

            // The parsed reply is Data on success and on an explicit FAIL; the undecided branches
            // below replace it with queryParams.
            baseResult.Data = psr;
            //查询参数
            Hashtable queryParams = new Hashtable
                            {
            { "mch_id",mch_id },
            { "pay_type",pay_type },
            { "out_trade_no",dh},
            { "bm_shop",bm_shop },
                             };
            // A trade counts as paid only when state and trade_state are both SUCCESS and code is
            // "10000". queryParams carries exactly the four keys QueryResult requires (mch_id,
            // pay_type, out_trade_no, bm_shop), so a caller can pass it straight to QueryResult.
            if (psr.state != "SUCCESS" ||
                psr.trade_state != "SUCCESS" ||
               psr.code != "10000")
            {
                baseResult.Success = false;
                // PROCESSING and NEED_QUERY mean the outcome is still unknown, so Data becomes
                // queryParams for follow-up polling.
                if (psr.trade_state == "PROCESSING")
                {
                    baseResult.Message.Add(string.Format("正在处理中，需要查询订单结果：" + psr.msg));
                    baseResult.Data = queryParams;
                    return baseResult;
                }
                if (psr.trade_state == "NEED_QUERY")
                {
                    baseResult.Message.Add(string.Format("需要查询订单结果：" + psr.msg));
                    baseResult.Data = queryParams;
                    return baseResult;
                }
                // An explicit FAIL returns only the gateway message and keeps the parsed reply as
                // Data.
                if (psr.trade_state == "FAIL" || psr.state == "FAIL")
                {
                    baseResult.Message.Add(string.Format(psr.msg));
                    return baseResult;
                }
                // An empty reply is tagged ErrorLevel.NoNeed and then continues to the generic
                // message below with queryParams as Data.
                if (string.IsNullOrEmpty(result))
                {
                    baseResult.Level = ErrorLevel.NoNeed;//通信异常不需要处理
                }
                // Any other failing combination lands here, for example state and trade_state
                // SUCCESS but a code other than "10000".
                baseResult.Message.Add(string.Format("支付结果异常：" + psr.msg));
                baseResult.Data = queryParams;
                return baseResult;
            }
            else
            {
                return baseResult;
            }
        }
        /// <summary>
        /// 支付结果查询
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        protected BaseResult QueryResult(Hashtable ht)
        {
            // Polls the gateway's orderquery method up to pay_query_count times. Success and
            // Message are reset at the start of each attempt, so the returned result reflects only
            // the last attempt.
            BaseResult baseResult = new BaseResult() { Success = true };
            #region 输入验证
            // These four keys match the queryParams Hashtable that IntegrationPayment returns as
            // Data when a payment is undecided.
            if (!ht.ContainsKey("mch_id")
                 || !ht.ContainsKey("pay_type")
                || !ht.ContainsKey("out_trade_no")
                || !ht.ContainsKey("bm_shop")
                )
            {
                baseResult.Success = false;
                baseResult.Message.Add("缺少必要参数");
                return baseResult;
            }
            #endregion
            //商户号
            var mch_id = ht["mch_id"].ToString();
            //支付类型
            var pay_type = ht["pay_type"].ToString();
            //订单号
            var dh = ht["out_trade_no"].ToString();

            var bm_shop = ht["bm_shop"].ToString();
            string paytype = string.Empty;
            // Only Union, Aliypay and Wx map to a channel name; for any other pay_type the paytype
            // field is sent as an empty string.
            if (pay_type == ((int)PayType.Union).ToString())
            {
                paytype = "UNIONPAY";
            }
            if (pay_type == ((int)PayType.Aliypay).ToString())
            {
                paytype = "ALIPAY";
            }
            if (pay_type == ((int)PayType.Wx).ToString())
            {
                paytype = "WECHAT";
            }
            //请求参数赋值   
            Dictionary<string, string> param = new System.Collections.Generic.Dictionary<string, string>()
                {
                    { "method","orderquery"},
                    { "agent_id",PublicUtil.AgentID },
                    { "version",VersionUtil.APIVERSION },
                    { "mch_id",mch_id},  
                    { "paytype",paytype},      
                    { "out_trade_no",dh},
                    { "op_shop_id", bm_shop},
                    { "pid","YOUR_PID"},
                };
            // The request is signed once and the same signed dictionary is reused for every poll.
            string sign = SignUtil.SignRequestNew(param, PublicUtil.UnifiedPayKey);
            param.Add("sign", sign);
            // Pause between polls, in milliseconds as Thread.Sleep takes it.
            int sleepTime = 5000;
            // If pay_query_count is zero or less, no request is made and the result stays Success
            // true with no Data. Example with replies PROCESSING, PROCESSING, SUCCESS: two 5000 ms
            // pauses, then Data holds the third reply and the loop stops.
            for (int i = 0; i < pay_query_count; i++)
            {
                baseResult.Success = true;
                baseResult.Message.Clear();
                PayLog.Info($"     第{i + 1}次支付查询请求报文：{PublicUtil.UnifiedPayUrl}?{HttpUtil.BuildQuery(param, false)}");
                string result = HttpUtil.Post_KeepAlive(PublicUtil.UnifiedPayUrl, param,60000,false);
                PayLog.Info($"     第{i + 1}次支付查询返回报文：{result}");
                PayResultQuery psr = JsonConvert.DeserializeObject<PayResultQuery>(result) ?? new PayResultQuery();
                // Same success rule as payment: state and trade_state SUCCESS and code "10000".
                if (psr.state != "SUCCESS" ||
                psr.trade_state != "SUCCESS" ||
               psr.code != "10000")
                {
                    // PROCESSING is not final: record the message, pause, and poll again.
                    if (psr.trade_state == "PROCESSING")
                    {
                        baseResult.Success = false;
                        baseResult.Message.Clear();
                        baseResult.Message.Add(string.Format("正在处理中 需要查询订单结果 描述:" + psr.msg));
                        PayLog.Info(baseResult.Message.FirstOrDefault());
                        System.Threading.Thread.Sleep(sleepTime);
                        continue;
                    }
                    if (psr.trade_state == "NEED_QUERY")
                    {
                        //匹配冲正单
                        if (psr.msg.Contains("ORDERNOTEXIST"))
                        {
                            // A NEED_QUERY reply whose message contains ORDERNOTEXIST stops
                            // polling at once with Success false; any other NEED_QUERY reply
                            // pauses and polls again.
                            baseResult.Success = false;
                            baseResult.Message.Clear();
                            baseResult.Message.Add(psr.msg);
                            PayLog.Info(psr.msg);
                            return baseResult;
                        }
                        //未知状态
                        baseResult.Success = false;
                        baseResult.Message.Clear();
                        baseResult.Message.Add(string.Format("需要查询订单结果 描述:" + psr.msg));
                        PayLog.Info(baseResult.Message.FirstOrDefault());
                        System.Threading.Thread.Sleep(sleepTime);
                        continue;
                    }
                    // FAIL is final: polling stops and the gateway message is returned.
                    if (psr.trade_state == "FAIL" || psr.state == "FAIL")
                    {
                        baseResult.Success = false;
                        baseResult.Message.Clear();
                        baseResult.Message.Add(string.Format(psr.msg));
                        PayLog.Info(baseResult.Message.FirstOrDefault());
                        return baseResult;
                    }
                    // Any other failing combination is treated as retryable and polled again after
                    // the pause.
                    baseResult.Success = false;
                    baseResult.Message.Clear();
                    baseResult.Message.Add(string.Format("支付结果异常 描述:" + psr.msg));
                    PayLog.Info(baseResult.Message.FirstOrDefault());
                    System.Threading.Thread.Sleep(sleepTime);
                    continue;
                }
                else
                {
                    // Only a confirmed success sets Data; a failed or exhausted poll leaves Data
                    // unset.
                    baseResult.Data = psr;
                    break;
                }
            }
            // If every attempt failed, this carries Success false and the message from the last
            // attempt.
            return baseResult;
        }
        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        protected BaseResult IntegrationRefund(Hashtable ht)
        {
            // Sends a refund for an earlier trade, identified by transaction_id or out_trade_no,
            // after the same shape of key check as payment.
            BaseResult baseResult = new BaseResult() { Success = true };
            #region 输入验证
            if (!ht.ContainsKey("je_pay")
                || !ht.ContainsKey("je_refund")
                || !ht.ContainsKey("pay_type")
                || !ht.ContainsKey("mch_id")
                || !ht.ContainsKey("bm_shop")
                || !ht.ContainsKey("out_refund_no")
                 || !ht.ContainsKey("op_device_id")
                )
            {
                baseResult.Success = false;
                baseResult.Message.Add("缺少必要参数");
                return baseResult;
            }
            // At least one trade identifier is required; when both are present, only
            // transaction_id is sent (see below).
            if (!ht.ContainsKey("transaction_id")
                && !ht.ContainsKey("out_trade_no"))
            {
                baseResult.Success = false;
                baseResult.Message.Add("缺少必要参数.");
                return baseResult;
            }
            #endregion
            //支付金额
            var sum = Convert.ToDecimal(ht["je_pay"]);
            // je_pay here holds the refund amount from je_refund, while sum holds the original
            // payment; je_refund 20.00 and je_pay 50.00 give refund_fee "2000" and total_fee
            // "5000".
            var je_pay = Convert.ToDecimal(ht["je_refund"]);
            //支付类型
            var pay_type = ht["pay_type"].ToString();
            //内部流水号 退款单号即重新生成的订单号
            var nbdh = ht["out_refund_no"].ToString();
            //商户代码
            var mch_id = ht["mch_id"].ToString();
            // Convert.ToInt32 on a decimal rounds ties to even, so 12.345 becomes 1234 cents and
            // 12.355 becomes 1236.
            var total_fee = Convert.ToInt32(sum * 100).ToString();
            var refund_fee = Convert.ToInt32(je_pay * 100).ToString();
            //商品标示
            var bm_shop = ht["bm_shop"].ToString();
            //支付设备号
            var op_device_id = ht["op_device_id"].ToString();
            #region 注册表读取支付参数
            // Same registry override as in IntegrationPayment: both ids are replaced when either
            // registry value is non-empty.
            if (!string.IsNullOrEmpty(op_shop_id_Registry)|| !string.IsNullOrEmpty(op_device_id_Registry))
            {
                bm_shop = op_shop_id_Registry;
                op_device_id = op_device_id_Registry;
            }
            #endregion
            //请求参数赋值
            Dictionary<string, string> param = new System.Collections.Generic.Dictionary<string, string>()
                {
                    { "method","refund"},
                    { "agent_id",PublicUtil.AgentID },
                    { "version",VersionUtil.APIVERSION },
                    { "refund_desc", mc_shop},
                    { "paytype",pay_type },
                    { "mch_id",mch_id },
                    { "out_refund_no",nbdh },
                    { "total_fee",total_fee },
                    { "refund_fee",refund_fee },
                    { "op_shop_id", bm_shop},
                    { "pid","YOUR_PID"},
                    { "op_device_id",op_device_id},
                };
            // transaction_id takes priority; out_trade_no is sent only when transaction_id is
            // absent.
            if (ht.ContainsKey("transaction_id"))
            {
                param.Add("transaction_id", ht["transaction_id"].ToString());
            }
            else if (ht.ContainsKey("out_trade_no"))
            {
                param.Add("out_trade_no", ht["out_trade_no"].ToString());
            }

            // Same bm-or-username rule as payment; it is added before signing so the signature
            // covers it.
            param.Add("op_user_id", LogonModel.user?.bm == "" ? LogonModel.user?.username : LogonModel.user?.bm);
            // The signed set also includes refund_desc taken from the inherited mc_shop and
            // paytype taken verbatim from the pay_type value in ht.
            string sign = SignUtil.SignRequestNew(param, PublicUtil.UnifiedPayKey);
            param.Add("sign", sign);
            PayLog.Info("     退款请求报文：" + PublicUtil.UnifiedPayUrl + "?" + HttpUtil.BuildQuery(param, false));
            string result = HttpUtil.Post_KeepAlive(PublicUtil.UnifiedPayUrl, param,30000, false);
            PayLog.Info("     退款返回报文：" + result);
            // A null deserialization result becomes an empty PayResultQuery, which fails the
            // success check below.
            PayResultQuery psr = JsonConvert.DeserializeObject <PayResultQuery>(result) ?? new PayResultQuery();
            //查询参数
            Hashtable queryParams = new Hashtable
                            {
            { "mch_id",mch_id },
            { "pay_type",pay_type },
            { "out_refund_no",nbdh},
            { "bm_shop",bm_shop },
                            };
            // Same success rule as payment. Unlike IntegrationPayment, an explicit FAIL also
            // returns queryParams as Data, and this queryParams carries out_refund_no rather than
            // out_trade_no.
            if (psr.state != "SUCCESS" ||
                psr.trade_state != "SUCCESS" ||
               psr.code != "10000")
            {
                baseResult.Success = false;             
                if (psr.trade_state == "PROCESSING")
                {
                    baseResult.Message.Add(string.Format("正在处理中，需要查询订单结果：" + psr.msg));
                    baseResult.Data = queryParams;
                    return baseResult;
                }
                if (psr.trade_state == "NEED_QUERY")
                {
                    baseResult.Message.Add(string.Format("需要查询订单结果：" + psr.msg));
                    baseResult.Data = queryParams;
                    return baseResult;
                }
                if (psr.trade_state == "FAIL" || psr.state == "FAIL")
                {
                    baseResult.Data = queryParams;
                    baseResult.Message.Add(string.Format(psr.msg));
                    return baseResult;
                }
                baseResult.Message.Add(string.Format("支付结果异常：" + psr.msg));
                baseResult.Data = queryParams;
                return baseResult;
            }
            // On success, Data is the parsed gateway reply.
            baseResult.Data = psr;
            return baseResult;
        }
        /// <summary>
        /// 统一支付
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public abstract BaseResult Pay(Hashtable ht);
        /// <summary>
        /// 统一退款
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public abstract BaseResult Refund(Hashtable ht);
    }
}
