/*
 * Sends member receipt notifications to member_url + "/WXMemberCard/SendTpMsg" when parameter
 * iskt_wxxxtz is "1". Member sales from the last 24 hours come from BillDbDAL.GetHyXf; only the
 * first five are used, enriched with the member name and card code from DAL2. Each receipt becomes
 * one or two Hashtable messages, depending on whether a payment with flag_type 3 exists. The list
 * is JSON-serialized and signed with appkey before posting. On a Done reply, each of those
 * receipts is marked through AddSendWxMessage. Exceptions are logged and swallowed, so Send never
 * throws.
 */
namespace JalriMex.EDI.BLL
{
    using JalriMex.EDI.DAL;
    using JalriMex.EDI.Model;
    using JalriMex.EDI.Utility;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public class WxTemplateSendBLL : BaseBLL
    {
        /// <summary>
        /// 发送微信消息通知
        /// </summary>
        public void Send()
        {
            try
            {
                // 开启参数
                if (DAL2.GetParm("iskt_wxxxtz") != "1")
                {
                    return;
                }

                // The window runs from the same time on the previous day up to now; for example, a
                // run at 10:00 covers 10:00 yesterday through 10:00 today.
                string _startTime = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
                string _endTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // 获取会员小票交易数据
                DataTable _hyxf = new BillDbDAL().GetHyXf(_startTime, _endTime);

                // 无会员小票交易数据时 直接返回
                if (_hyxf == null || _hyxf.Rows.Count <= 0)
                {
                    return;
                }
                // 获取会员小票交易数据的前5行
                DataTable _hyxftmp = _hyxf.AsEnumerable().Take(5).CopyToDataTable();
                Log.Info("开始执行发送微信通知业务");
                // 循环获取会员基本信息
                foreach (DataRow _hyrow in _hyxftmp.Rows)
                {
                    if (!string.IsNullOrEmpty(_hyrow["id_hy"].ToString()))
                    {
                        _hyrow["name"] = DAL2.GetHyName(_hyrow["id_hy"].ToString());
                    }
                }
                if (_hyxftmp.Rows.Count > 0)
                {
                    Log.Info(string.Format("     有({0})张会员单据需发送", _hyxftmp.Rows.Count));
                }
                else
                {
                    return;
                }

                if (string.IsNullOrEmpty(appid) || string.IsNullOrEmpty(appkey) || string.IsNullOrEmpty(member_url))
                {
                    Log.Info("     未找到APPID APPKEY");
                    return;
                }
                List<Hashtable> _data = new List<Hashtable>();
                Hashtable _b = null;
                for (int _i = 0; _i < _hyxftmp.Rows.Count; _i++)
                {
                    // 未发送微信通知的单据

                    DataRow _dr = _hyxftmp.Rows[_i];

                    #region 微信通知参数

                    _b = new Hashtable();
                    _b.Add("id_hy", _dr["id_hy"]);
                    _b.Add("userName", _dr["name"]);
                    _b.Add("id_bill", _dr["id"]);
                    _b.Add("bonus", Convert.ToDecimal(_dr["jf_yd_mxtotal"]).ToString("0.00"));
                    _b.Add("totalamount", Convert.ToDecimal(_dr["je_ys"]).ToString("0.00"));

                    #region 查询会员卡账户变动明细

                    // 查询账户变动明细
                    DataTable _hyInfo =new BillDbDAL().GetVTdLsSk(_dr["id"].ToString());
                    DataTable dt_hy = BaseBLL.DAL2.GeTbHy(_dr["id_hy"].ToString());
                    // A receipt whose member lookup returns no row produces no message, yet it is
                    // still marked as sent after a successful reply.
                    if (dt_hy != null && dt_hy.Rows.Count > 0)
                    {
                        string cardCode = string.Empty;
                        // The card code is the member card number, falling back to the phone
                        // number when that is empty.
                        if (!string.IsNullOrEmpty(dt_hy.Rows[0]["membercard"].ToString()))
                        {
                            cardCode= dt_hy.Rows[0]["membercard"].ToString();
                        }
                        else
                        {
                            cardCode = dt_hy.Rows[0]["phone"].ToString();
                        }
                        _b.Add("cardCode", cardCode);
                        //计算付款方式名
                        foreach (DataRow _r in _hyInfo.Rows)
                        {
                            if (!string.IsNullOrEmpty(_r["id_pay"].ToString()))
                            {
                                // flag_type on each payment row is replaced with the value
                                // DAL2.GetPay returns for its id_pay, and the next step filters on
                                // it.
                                _r["flag_type"] = DAL2.GetPay(_r["id_pay"].ToString());
                            }
                        }
                        //会员卡消费
                        DataRow _xxfHyCardInfo = _hyInfo.Select("flag_type = '3'").FirstOrDefault();
                        if (_xxfHyCardInfo != null)
                        {
                            //余额消费
                            _b.Add("amount", Convert.ToDecimal(_xxfHyCardInfo["je_czk"]).ToString("0.00"));
                            //消费
                            _b.Add("msg_type", "3");
                            _data.Add(_b);
                            //追加一条积分变动信息
                            Hashtable Tmp = new Hashtable();
                            Tmp.Add("id_hy", _dr["id_hy"]);
                            Tmp.Add("userName", _dr["name"]);
                            Tmp.Add("id_bill", _dr["id"]);
                            Tmp.Add("bonus", Convert.ToDecimal(_dr["jf_yd_mxtotal"]).ToString("0.00"));
                            Tmp.Add("totalamount", Convert.ToDecimal(_dr["je_ys"]).ToString("0.00"));
                            Tmp.Add("cardCode", cardCode);
                            Tmp.Add("amount", Convert.ToDecimal(_dr["je_ys"]).ToString("0.00"));
                            Tmp.Add("msg_type", "1");
                            _data.Add(Tmp);
                        }
                        else
                        {
                            _b.Add("amount", Convert.ToDecimal(_dr["je_ys"]).ToString("0.00"));
                            _b.Add("msg_type", "1");
                            _data.Add(_b);
                        }
                    }

                    #endregion

                    #endregion
                }


                string _jsonParam = JsonConvert.SerializeObject(_data, "");
                var _requestdata = new Dictionary<string, string>
                {
                    {"id_masteruser",id_masteruser},
                    {"id_shop",id_shop}
                };
                // Clear drops the two initial entries, so the request carries only APPID,
                // json_param and shopName before the signature is added.
                _requestdata.Clear();
                _requestdata.Add("APPID", appid);
                _requestdata.Add("json_param", _jsonParam);
                _requestdata.Add("shopName", mc_shop);


                // 生成签名
                string _sign = JalriMex.EDI.Utility.SignUtil.SignRequestForDalraTro(_requestdata, appkey);

                _requestdata.Add("sign", _sign);
                string _url = member_url + "/WXMemberCard/SendTpMsg";

                string _result = string.Empty;

                try
                {
                    Log.Debug("     请求报文：" + _url + "?" + HttpUtil.BuildQuery(_requestdata, false));
                    _result = HttpUtil.Post(_url, _requestdata, 30000, false);
                    Log.Debug("     返回报文：" + _result);
                }
                catch (Exception ex)
                {
                    Log.Error(string.Format("     {0}", ex.ToString()));
                    return;
                }

                // On a non-Done reply, no receipt is marked.
                ServiceResult result = JsonConvert.DeserializeObject<ServiceResult>(_result);

                if (result.State == ServiceState.Done)
                {
                    // 发送成功后 需要更新标记位

                    Log.Info("     微信通知发送成功" + result.Message);
                    // Marks every receipt in the batch of up to five, including any that produced
                    // no message.
                    for (int _j = 0; _j < _hyxftmp.Rows.Count; _j++)
                    {
                        DataRow _dr = _hyxftmp.Rows[_j];
                        new BillDbDAL().AddSendWxMessage(_dr["id"].ToString());
                    }
                }

                Log.Info("执行发送微信通知业务结束");

            }
            catch (Exception ex)
            {
                Log.Info(string.Format("发送微信通知出错：{0}", ex.ToString()));
            }
        }
    }
}
