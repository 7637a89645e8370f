/*
 * Handles card business for the current shop. Reads of card definitions go through the DAL,
 * filtered by id_shop. Buy, refund, consume, delay and pay-info requests are forwarded to the
 * member service: each builds a string dictionary from the caller's Hashtable plus session values
 * such as APPID, shop, user and push URL, then hands it to MemberPost. ckxf ties a POS bill to
 * that service. It builds consume records from the bill lines and sends them through
 * TimesCardConsume. Only after that call succeeds does it rebuild the caller's remaining-times
 * summary and write local flow rows.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Utility;
using System.Data;
using log4net;

namespace BLL
{
    /// <summary>
    /// 次卡管理业务
    /// </summary>
    public class Tb_Hy_TimeCardBLL : BaseBLL
    {
        /// <summary>
        /// Card-definition data access; every read below passes the session's id_shop, so results
        /// never cross shops.
        /// </summary>
        private readonly DAL.Tb_Hy_TimeCardDAL DAL = new DAL.Tb_Hy_TimeCardDAL(dbType);

        /// <summary>
        /// 获取所有的Tb_Hy_TimeCard信息,主要用于初始化下拉框
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Hy_TimeCard> GetAll()
        {
            return DAL.GetListAll(id_shop);
        }
        /// <summary>
        /// 获取所有的Tb_Hy_TimeCard信息,主要用于初始化下拉框
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Hy_TimeCard> GetList1()
        {
            // Differs from GetAll only in which DAL query runs; both are filtered by the same shop
            // id.
            return DAL.GetList1(id_shop);
        }
        /// <summary>
        /// 获取所有的Tb_Hy_TimeCard信息
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Hy_TimeCard> GetList()
        {
            return DAL.GetList(id_shop);
        }
        /// <summary>
        /// 购买次卡接口
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult TimeCardBuy(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            // data, dh, flag_paytype, id_pay, je_pay, sk_data and flag_notcheck_hypwd are read
            // with ToString, so a missing key throws NullReferenceException. Only id_jbr may be
            // absent, and it is then sent as an empty string. rq is the local time of the call, in
            // yyyy-MM-dd HH:mm:ss.
            Dictionary<string, string> dict = new Dictionary<string, string>
                {
                    {"data",ht["data"].ToString()},
                    {"APPID",member_appid},
                    {"dh",ht["dh"].ToString()},
                    {"flag_paytype",ht["flag_paytype"].ToString()},
                    {"id_create",id_user},
                    {"id_pay",ht["id_pay"].ToString()},
                    {"id_shop",id_shop},
                    {"je_pay",ht["je_pay"].ToString()},
                    {"name_shop",shop.mc},
                    {"push_url",busin_url},
                    {"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                    {"sk_data",ht["sk_data"].ToString()},
                    {"id_jbr",ht["id_jbr"]==null?"":ht["id_jbr"].ToString()},
                    {"flag_notcheck_hypwd",ht["flag_notcheck_hypwd"].ToString()}
                };
            // Pay type "3" also sends the shop's flag_type and the master shop id; every other pay
            // type omits both keys.
            if (ht["flag_paytype"].ToString() == "3")
            {
                dict.Add("flag_shoptype", shop.flag_type.ToString());
                dict.Add("id_shop_master", id_shop_master);
            }
            // password and dh_pay are optional and sent only when the key exists; a key that is
            // present but holds null would still throw on ToString.
            if (ht.ContainsKey("password"))
            {
                dict.Add("password", ht["password"].ToString());
            }
            if (ht.ContainsKey("dh_pay"))
            {
                dict.Add("dh_pay", ht["dh_pay"].ToString());
            }
            // The caller gets MemberPost's result as returned.
            result = MemberPost(ApiUrl.TimesCardBuy, dict);
            return result;
        }
        /// <summary>
        /// POS退次卡接口
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult TimesCardTh(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            // Unlike buying, every Hashtable value here is required: dh, flag_paytype, id_hy,
            // id_pay, id_timecard, id_zb, je and times. A missing key throws on ToString.
            Dictionary<string, string> dict = new Dictionary<string, string>
                {
                    {"APPID",member_appid},
                    {"dh",ht["dh"].ToString()},
                    {"flag_paytype",ht["flag_paytype"].ToString()},
                    {"id_create",id_user},
                    {"id_hy",ht["id_hy"].ToString()},
                    {"id_pay",ht["id_pay"].ToString()},
                    {"id_shop",id_shop},
                    {"id_timecard",ht["id_timecard"].ToString()},
                    {"id_zb",ht["id_zb"].ToString()},
                    {"je",ht["je"].ToString()},
                    {"name_shop",shop.mc},
                    {"push_url",busin_url},
                    {"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                    {"times",ht["times"].ToString()}
                };
            // Same pay type "3" rule as in TimeCardBuy.
            if (ht["flag_paytype"].ToString() == "3")
            {
                dict.Add("flag_shoptype", shop.flag_type.ToString());
                dict.Add("id_shop_master", id_shop_master);
            }
            if (ht.ContainsKey("dh_pay"))
            {
                dict.Add("dh_pay", ht["dh_pay"].ToString());
            }
            result = MemberPost(ApiUrl.TimesCardTh, dict);
            return result;
        }
        /// <summary>
        /// 次卡消费
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult TimesCardConsume(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            // Only the data payload comes from the caller; ckxf supplies it as a JSON array of
            // consume records.
            Dictionary<string, string> dict = new Dictionary<string, string>
                {
                    {"data",ht["data"].ToString()},
                    {"APPID",member_appid},
                    {"id_create",id_user},
                    {"id_shop",id_shop},
                    {"name_shop",shop.mc},
                    {"push_url",busin_url}
                };
            result = MemberPost(ApiUrl.TimesCardConsume, dict);
            return result;
        }

        /// <summary>
        /// Sends one consume record per body line that has a card id, then on success rebuilds the
        /// remaining-times summary into _timescard and writes one flow row per such line. On
        /// failure _timescard is left as passed in and a second message is appended.
        /// </summary>
        public BaseResult ckxf(Member _member, Td_Pos_1 _head, List<Td_Pos_2> _body, ref List<Timescard_Query> _timescard)
        {
            // Records keep body order. xh counts only the lines that get a record, starting at 1,
            // so lines A, (empty id), B get xh 1 and 2.
            List<Tb_Hy_TimeCard_CardConsume> datalist = new List<Tb_Hy_TimeCard_CardConsume>();
            int xh = 1;
            foreach (var item in _body)
            {
                // Lines with an empty card id are skipped for the service call and the flow rows.
                if (item.id_timecard != "")
                {
                    // Among the member's loaded cards, takes the one whose id_sp contains this
                    // line's id_sp and whose day_e is earliest. If no cards are loaded or none
                    // matches, the line's own id_timecard is used.
                    Model.Timescard bs = _member.timescard?.Where(a => a.id_sp.Contains(item.id_sp)).OrderBy(b => b.day_e).FirstOrDefault();
                    // For bill type LS020, times is always negative: sl 2 or -2 gives "-2".
                    // Otherwise sl keeps its sign and is formatted with up to two decimals, so
                    // 1.50 gives "1.5".
                    datalist.Add(new Tb_Hy_TimeCard_CardConsume()
                    {
                        id_hy = _member.baseinfo.id,
                        id_timecard = bs == null ? item.id_timecard : bs.id_timecard,
                        id_sp = item.id_sp,
                        times = _head.bm_djlx == "LS020" ? (-Math.Abs(item.sl)).ToString("0.##") : item.sl.ToString("0.##"),//输出到后台
                        dh = _head.dh,
                        xh = xh.ToString(),
                        id_billmx = item.id,
                        bm_djlx = _head.bm_djlx,
                        rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    });
                    xh += 1;
                }
            }
            Hashtable htb = new Hashtable();
            // An empty list is still serialized and sent when no line has a card id.
            htb.Add("data", JsonConvert.SerializeObject(datalist));
            BaseResult tbr = this.TimesCardConsume(htb);
            if (tbr.Success)
            {
                List<Timescard_Query> timescardList = new List<Timescard_Query>();
                // Card definitions serve only to look up names; a card id with no matching
                // definition gets a null timecard_name.
                List<Model.Tb_Hy_TimeCard> cardList = new Tb_Hy_TimeCardBLL().GetAll();

                //更新会员次卡信息
                foreach (var item in _body.Where((x, i) => _body.FindIndex(s => s.id_timecard == x.id_timecard) == i).ToList())
                {
                    if (item.id_timecard != "")
                    {
                        Model.Tb_Hy_TimeCard card = cardList.Where(a => a.id == item.id_timecard).FirstOrDefault();
                        // Adds sl over all lines of this card with sl's own sign, e.g. lines of 2
                        // and 1 give 3.
                        decimal num_total = _body.Where(a => a.id_timecard == item.id_timecard).Sum(a => a.sl);
                        decimal times_qm_total = 0;
                        // When the member's cards were not loaded they are fetched fresh after
                        // consumption, so their times_qm is taken as already reduced and num_total
                        // is not subtracted again. If that fetch fails, timescard stays null and
                        // the remaining total is taken as 0.
                        if (_member.timescard == null)
                        {
                            BaseResult memberResult = new MemberBLL().GetMemberById(_member.baseinfo.id);
                            if (memberResult.Success)
                            {
                                Model.Member member = memberResult.Data as Model.Member;
                                _member.timescard = member.timescard;
                            }
                            times_qm_total = _member.timescard?.Where(a => a.id_timecard == item.id_timecard).Sum(a => a.times_qm) ?? 0m;
                        }
                        else
                        {
                            // With cards already loaded, remaining = loaded times_qm total minus
                            // this bill's usage, e.g. 10 - 3 = 7.
                            times_qm_total = _member.timescard.Where(a => a.id_timecard == item.id_timecard).Sum(a => a.times_qm) - num_total;
                        }
                        Timescard_Query query = new Timescard_Query()
                        {
                            timecard_name = card?.mc,
                            num_total = num_total,
                            times_qm_total = times_qm_total
                        };
                        query.id_timecard = item.id_timecard;
                        timescardList.Add(query);
                    }
                }
                // The caller's list is replaced only on success and holds one entry per distinct
                // non-empty card id.
                _timescard = timescardList;
                // Writes one flow row per line with a card id, not one per card. Each row has zero
                // amount, empty pay fields and times signed by the same LS020 rule, and is added
                // through its own Tz_Hy_TimecardflowBLL call.
                foreach (var item in _body.Where(a => a.id_timecard != ""))
                {
                    Tz_Hy_Timecardflow flow = new Tz_Hy_Timecardflow()
                    {
                        id_hy = _member.baseinfo.id,
                        dh = _head.dh,
                        id_pay = "",
                        flag_pay_type = "",
                        je = 0m,
                        bz = "POS端消费次卡",
                        bm_djlx = _head.bm_djlx,
                        id_timecard = item.id_timecard,
                        times = _head.bm_djlx == "LS020" ? (-Math.Abs(item.sl)).ToString("0.##") : item.sl.ToString("0.##")
                    };
                    new Tz_Hy_TimecardflowBLL().Add(flow);
                }
            }
            else
            {
                // Appends to the service's own messages; if there were none, FirstOrDefault yields
                // null and only the prefix text remains.
                tbr.Message.Add("次卡消费失败 " + tbr.Message.FirstOrDefault());
            }
            return tbr;
        }
        /// <summary>
        /// 延期接口
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult TimeCardDelay(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            // Only data comes from the caller and must be present; user and shop come from the
            // session.
            Dictionary<string, string> dict = new Dictionary<string, string>
                {
                    {"data",ht["data"].ToString()},
                    {"APPID",member_appid},
                    {"id_create",id_user},
                    {"id_shop",id_shop}
                };
            result = MemberPost(ApiUrl.TimeCardDelay, dict);
            return result;
        }
        /// <summary>
        /// 次卡购买的支付信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult TimecardBuyPayInfo(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            // id_hy, id_timecard and id must all be present in ht, or ToString throws.
            Dictionary<string, string> dict = new Dictionary<string, string>
                {
                    {"APPID",member_appid},
                    {"id_hy",ht["id_hy"].ToString()},
                    {"id_timecard",ht["id_timecard"].ToString()},
                    {"id",ht["id"].ToString()}
                };
            result = MemberPost(ApiUrl.TimecardBuyPayInfo, dict);
            return result;
        }
    }
}
