/*
 * Member business logic for the point-of-sale client. It looks members up in the local table and
 * through the member service, and it keeps the local member table in step with the service after
 * adds, edits, upgrades and online finds. It also computes the point multiplier for a sale and
 * forwards balance, point, recharge, face and redemption requests. Most request methods share one
 * pattern: build a dictionary from the shop context inherited from BaseBLL plus Hashtable entries,
 * send it through MemberPost or WebPost, and return that BaseResult. When ykt is enabled with
 * ykt_api or zwykt_api, lookups go to YktBLLFactory instead and face service is forced off. hy_pay
 * and hy_refund drive the stored-value, point-offset, time-card and coupon calls for one bill in a
 * fixed order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Utility;

namespace BLL
{
    /// <summary>
    /// Uses the shop and user context inherited from BaseBLL (id_shop, id_shop_master,
    /// id_masteruser, id_user, member_appid, busin_url, shop, dbType and others) and declares no
    /// fields of its own. IsOpen writes the inherited openfaceservice value.
    /// </summary>
    public class MemberBLL : BaseBLL
    {
        #region 积分相关
        /// <summary>
        /// Entry point for point calculation on a sale. After its own checks it lets MultiIntegral
        /// choose one multiplier, then passes that multiplier, the member's class id and both
        /// payment lists to MemberJfrule.Calculate, which updates lines and jf_yd through ref. On
        /// success the returned result is the one from MultiIntegral; nothing from Calculate is
        /// reflected in it.
        /// </summary>
        public Model.BaseResult CalculationIntegral(Model.Member member, List<Model.Td_Pos_Sk> pos_sks_jf, List<Model.Td_Pos_Sk> pos_sks_nojf, ref List<Model.Line> lines, ref decimal jf_yd)
        {
            var result = new Model.BaseResult { Success = true };
            // A missing member, a member without an id, or an empty line list fails early, and
            // lines and jf_yd are left untouched.
            if (member == null || string.IsNullOrEmpty(member.baseinfo?.id) || lines == null || lines.Count <= 0)
            {
                result.Message.Add("参数不合法或无会员不积分");
                result.Success = false;
                return result;
            }
            // Only flag_jf == 1 earns points; any other value, including 0, stops here with a
            // failure.
            if (member.baseinfo.flag_jf != 1)
            {
                result.Message.Add("此会员不积分");
                result.Success = false;
                return result;
            }
            string id_hyfl = member.baseinfo.id_hyfl;
            // Starts at 1 so that Calculate receives a neutral multiplier when no rule applies.
            decimal hy_nbjf = 1;
            // hy_nbjf is passed by ref and may be raised. A failed result is returned as-is and
            // Calculate is skipped.
            result = MultiIntegral(member, lines, ref hy_nbjf);
            if (!result.Success)
            {
                return result;
            }
            MemberJfrule _MemberJfrule = new MemberJfrule();
            _MemberJfrule.Calculate(id_hyfl, hy_nbjf, pos_sks_jf, pos_sks_nojf, ref lines, ref jf_yd);
            return result;
        }

        /// <summary>
        /// 积分倍数计算
        /// </summary>
        /// <param name="member"></param>
        /// <param name="hy_nbjf"></param>
        /// <returns></returns>
        private Model.BaseResult MultiIntegral(Model.Member member, List<Model.Line> lines, ref decimal hy_nbjf)
        {
            // Picks the single highest of four configured point multipliers (birthday, weekday,
            // day of month, spend window) for the current moment and writes it to hy_nbjf; the
            // tiers do not multiply together. Each later tier replaces the value only when its own
            // multiplier is greater than the one already chosen. With a birthday multiplier of 2
            // and a weekday multiplier of 3 both active, the result is 3. All settings come from
            // GetParamShopList, and an unparseable multiplier parses to 0, which disables its
            // tier.
            var result = new Model.BaseResult { Success = true };
            // Unlike CalculationIntegral, each failure here is also written to Log.Info.
            if (member == null||string.IsNullOrEmpty(member.baseinfo?.id) || lines == null || lines.Count <= 0)
            {
                result.Success = false;
                result.Message.Add("参数不合法或无会员不积分");
                Log.Info(result.Message.FirstOrDefault());
                return result;
            }
            if (member.baseinfo.flag_jf != 1)
            {
                result.Success = false;
                result.Message.Add("此会员不积分");
                Log.Info(result.Message.FirstOrDefault());
                return result;
            }
            if (member.baseinfo.flag_jf != 1)
            {
                result.Success = false;
                result.Message.Add("此会员不积分，id_hy:" + member.baseinfo.id);
                Log.Info(result.Message.FirstOrDefault());
                return result;
            }
            // The time is read once and used by every tier, so all checks see the same moment.
            var dt = DateTime.Now;
            #region 生日倍数
            // hysr holds the birthday as MMdd text, which Add and Update write from birthday, or
            // empty for the 1900-01-01 placeholder. An empty value skips the birthday tier.
            if (!string.IsNullOrEmpty(member.baseinfo.hysr))
            {
                decimal.TryParse(GetParamShopList("hy_jfsz_hysr_nbjf"), out var hysr_nbjf);//会员生日倍数
                // A birthday multiplier of 1 or less leaves the tier off.
                if (hysr_nbjf > 1)
                {
                    // Any other value, including empty, matches none of the branches and leaves
                    // hy_nbjf unchanged.
                    var type = GetParamShopList("hy_jfsz_hysr_lx");//类型day = 当天 week = 一周 month = 当月
                    if (type == "day")
                    {
                        // flag_nl == 1 compares hysr with today's lunar date from LunarCalendar;
                        // otherwise it compares with today's Gregorian MMdd. A birthday of 0312
                        // then matches only on March 12.
                        var dtCalendar = LunarCalendar(dt, "MMdd");
                        if (member.baseinfo.flag_nl == 1 ? member.baseinfo.hysr == dtCalendar : member.baseinfo.hysr == dt.ToString("MMdd"))
                        {
                            hy_nbjf = hysr_nbjf;
                            Log.Info(string.Format("会员{0}生日当天{1}倍积分", member.baseinfo.flag_nl == 1 ? "农历" : "公历", hy_nbjf));
                        }
                    }
                    else if (type == "week")
                    {//星期（周一开始）
                        // Finds the Monday of the current week. DayOfWeek counts Sunday as 0, so
                        // on a Wednesday (3) temp is -3 and d is today minus 2 days.
                        var temp = -1 * (int)dt.Date.DayOfWeek;
                        var d = dt.AddDays(temp + 1);
                        // On a Sunday temp is 0, so d first lands on the following Monday.
                        // Stepping back 7 days gives the Monday six days earlier, which keeps
                        // Sunday as the last day of the week.
                        if (temp == 0)//星期天
                            d = d.AddDays(-7);
                        // sevenday is the Sunday that closes the Monday-to-Sunday span.
                        var sevenday = d.AddDays(6);
                        // The MMdd text becomes a number for the range check: 0312 becomes 312,
                        // and a week from 0310 to 0316 matches because 310 <= 312 <= 316.
                        var time = Convert.ToInt32(member.baseinfo.hysr);
                        if (member.baseinfo.flag_nl == 1)
                        {
                            // For lunar birthdays both ends of the week are converted with
                            // LunarCalendar before the same numeric comparison.
                            if (Convert.ToInt32(LunarCalendar(d, "MMdd")) <= time && Convert.ToInt32(LunarCalendar(sevenday, "MMdd")) >= time)
                            {
                                hy_nbjf = hysr_nbjf;
                                Log.Info(string.Format("会员{0}生日星期{1}倍积分", member.baseinfo.flag_nl == 1 ? "农历" : "公历", hy_nbjf));
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(d.ToString("MMdd")) <= time && Convert.ToInt32(sevenday.ToString("MMdd")) >= time)
                            {
                                hy_nbjf = hysr_nbjf;
                                Log.Info(string.Format("会员{0}生日星期{1}倍积分", member.baseinfo.flag_nl == 1 ? "农历" : "公历", hy_nbjf));
                            }
                        }
                    }
                    else if (type == "month")
                    {//月份
                        // Only the first two characters of hysr, the month, are used here.
                        var time = Convert.ToInt32(member.baseinfo.hysr.Substring(0, 2));
                        if (member.baseinfo.flag_nl == 1)
                        {
                            // The <= and >= pair together require the current month to equal the
                            // birth month, so a birthday of 0312 matches on every day of month 03.
                            if (Convert.ToInt32(LunarCalendar(dt, "MM")) <= time && Convert.ToInt32(LunarCalendar(dt, "MM")) >= time)
                            {
                                hy_nbjf = hysr_nbjf;
                                Log.Info(string.Format("会员{0}生日月份{1}倍积分", member.baseinfo.flag_nl == 1 ? "农历" : "公历", hy_nbjf));
                            }
                        }
                        else
                        {
                            if (Convert.ToInt32(dt.ToString("MM")) <= time && Convert.ToInt32(dt.ToString("MM")) >= time)
                            {
                                hy_nbjf = hysr_nbjf;
                                Log.Info(string.Format("会员{0}生日月份{1}倍积分", member.baseinfo.flag_nl == 1 ? "农历" : "公历", hy_nbjf));
                            }
                        }
                    }
                }
            }
            #endregion
            #region 星期倍数
            // The weekday tier only wins when its multiplier exceeds both 1 and whatever the
            // birthday tier already set.
            decimal.TryParse(GetParamShopList("hy_jfsz_week_nbjf"), out var hy_week_nbjf);//星期倍数
            if (hy_week_nbjf > 1 && hy_week_nbjf > hy_nbjf)//是否有配置活动，是否倍数比生日倍数高
            {
                // Maps today to a code from 1 to 7: Sunday is 1, and Monday through Saturday are 2
                // through 7. It then looks for that digit as a substring of the configured text,
                // so the setting 2,7 matches Mondays and Saturdays.
                if (GetParamShopList("hy_jfsz_week_val").Contains((dt.DayOfWeek == 0 ? 1 : (int)dt.DayOfWeek + 1).ToString()))
                {
                    hy_nbjf = hy_week_nbjf;
                    Log.Info(string.Format("会员星期{0}倍积分", hy_nbjf));
                }
            }
            #endregion
            #region 日倍数
            decimal.TryParse(GetParamShopList("hy_jfsz_day_nbjf"), out var hy_day_nbjf);//日倍数
            if (hy_day_nbjf > 1 && hy_day_nbjf > hy_nbjf)
            {
                var hy_day_value = GetParamShopList("hy_jfsz_day_val");
                // The day list is split on commas, and each entry must equal dt.Day exactly, which
                // has no leading zero. 8,18,28 matches the 8th, 18th and 28th, while an entry
                // written as 08 never matches.
                if (!string.IsNullOrEmpty(hy_day_value) && hy_day_value.Split(',').Any(a => a == dt.Day.ToString()))
                {
                    hy_nbjf = hy_day_nbjf;
                    Log.Info(string.Format("会员日({0}){1}倍积分", hy_day_value, hy_nbjf));
                }
            }
            #endregion
            #region 消费倍数
            // The spend tier applies when now lies inside the configured date window and the sum
            // of the line je reaches the configured amount.
            decimal.TryParse(GetParamShopList("hy_jfsz_xs_nbjf"), out var hy_xs_nbjf);//消费日期和最低消费金额倍数
            if (hy_xs_nbjf > 1)
            {
                var time_b = GetParamShopList("hy_jfsz_xs_rq_b");//开始时间
                var time_e = GetParamShopList("hy_jfsz_xs_rq_e");//结束时间
                var je = GetParamShopList("hy_jfsz_xs_je");//消费金额
                // Both bounds are inclusive and are compared with the full timestamp, so an end
                // value given as a date only ends at that day's midnight.
                if (Convert.ToDateTime(time_b) <= dt && Convert.ToDateTime(time_e) >= dt)
                {
                    // Uses the line je values, not the paid total: lines of 60 and 50 against a
                    // threshold of 100 qualify. The multiplier must still beat the current one.
                    if (lines.Sum(t => t.je) >= Convert.ToDecimal(je) && hy_xs_nbjf > hy_nbjf)
                    {
                        hy_nbjf = hy_xs_nbjf;
                        Log.Info(string.Format("{0}-{1}满消费金额{2}元{3}倍积分", time_b, time_e, je, hy_nbjf));
                    }
                }
            }
            #endregion
            return result;
        }

        /// <summary>
        /// 获取农历时间
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private string LunarCalendar(DateTime dt, string type = "MMdd")
        {
            // Converts a Gregorian date to lunar text for the birthday tiers. Type MMdd gives
            // month and day as four digits, and any other type gives only the two-digit month.
            try
            {
                ChineseLunisolarCalendar cn = new ChineseLunisolarCalendar();
                int yearnl = cn.GetYear(dt);//年
                int mothnl = cn.GetMonth(dt);//月
                int daynl = cn.GetDayOfMonth(dt);//日
                // GetLeapMonth returns the 1-based position of the leap month within the lunar
                // year, or 0 when the year has none. GetMonth numbers the leap month and every
                // month after it one higher than their names.
                int leapmonth = cn.GetLeapMonth(yearnl);//闰月
                if (leapmonth > 0)
                {
                    // Shifting back by one folds the leap month onto the month it repeats and
                    // renumbers the later months. With a leap month at position 5, the results 5
                    // and 6 become 4 and 5, matching a birthday stored as a plain month.
                    if (leapmonth <= mothnl)
                        mothnl--;
                }
                if (type == "MMdd")
                {
                    // Each part is padded to two digits so the text lines up with hysr: month 3,
                    // day 5 gives 0305.
                    return mothnl.ToString().PadLeft(2, '0') + daynl.ToString().PadLeft(2, '0');
                }
                else
                {
                    return mothnl.ToString().PadLeft(2, '0');
                }
            }
            catch (Exception ex)
            {
                // Any calendar exception, such as a date outside the range
                // ChineseLunisolarCalendar supports, falls back to the Gregorian month followed by
                // the day without padding, whatever type was asked for.
                return $"{dt.Month}{dt.Day}";
            }
        }
        #endregion

        #region 查询会员信息 方法
        /// <summary>
        /// 获取会员信息
        /// </summary>
        /// <returns></returns>
        public Model.Baseinfo GetItem(string id)
        {
            // Returns one member's base record by id; NewHyUpgradeLevelForPos and DoHyUpgradeLevel
            // use it to load the record they write back. In the ykt_api/zwykt_api mode no lookup
            // happens: a stub is returned whose id, name and phone all hold the given id.
            // Otherwise the local Tb_HyDAL record is returned, or whatever the DAL gives for an
            // unknown id.
            if (YktBLLFactory.param.ykt_enable == "1")
            {
                if (YktBLLFactory.param.ykt_pp == "ykt_api" || YktBLLFactory.param.ykt_pp == "zwykt_api")
                {
                    var model = new Model.Baseinfo
                    {
                            id =id,
                            name = id,
                            phone = id

                    };
                    return model;
                }
            }
            return new DAL.Tb_HyDAL(dbType).GetItem(id);
        }

        /// <summary>
        /// 会员查询 3位及以上 手机号码后几位
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public Model.BaseResult Search(string keyword)
        {
            // Resolves a search keyword to one member, several candidates, or a failure. Chinese
            // names, four-digit tails and other text take different local queries, and a miss may
            // fall through to the online query in GetMemberByPhone, whose find is then copied into
            // the local table. A single local match is re-fetched through GetMemberByPhone by id,
            // so the caller receives a full Model.Member in Data.
            var result = new Model.BaseResult { Success = true };
            List<Model.Baseinfo> list = null;

            // In the ykt_api/zwykt_api mode the keyword is sent as sno to the ykt search, and that
            // result is returned untouched.
            if (YktBLLFactory.param.ykt_enable == "1")
            {
                if (YktBLLFactory.param.ykt_pp == "ykt_api"|| YktBLLFactory.param.ykt_pp == "zwykt_api")
                {
                    Hashtable htUpdateList = new Hashtable();
                    htUpdateList.Add("sno", keyword);
                    result = YktBLLFactory.GetyktBLL().search(htUpdateList);
                    return result;
                }
            }            
            // The pattern is anchored only at the end, so any keyword ending in one or more CJK
            // ideographs, such as a full or partial name, goes to the name query.
            if (Regex.IsMatch(keyword, @"[\u4E00-\u9FA5]+$"))
            {
                list = new DAL.Tb_HyDAL(dbType).GetForName(keyword);
            }
            else if (Regex.IsMatch(keyword, "^[0-9]*$") && keyword.Length == 4)
            {
                // The local setting hycard_search_rule = 1 is passed to GetForLast as forcefirst.
                var forcefirst = ts_locals.FirstOrDefault(a => a.bm == "hycard_search_rule")?.value == "1";//会员卡后4位查询规则是否优先线上
                list = new DAL.Tb_HyDAL(dbType).GetForLast(keyword, forcefirst);//全称模糊
                // Keeps the first entry per id. FindIndex returns the first position holding that
                // id, so later duplicates fail the index check and drop out.
                list = list.Where((x, i) => list.FindIndex(s => s.id == x.id) == i).ToList();//去重
                // The online fallback is skipped entirely for the SHYJPOS product code.
                if (Utility.PublicUtil.ProductCode != "SHYJPOS")
                {
                    //线上
                    if (list == null || list.Count == 0)
                    {
                        try
                        {
                            // The four-digit keyword goes to the online lookup as a phone;
                            // GetMemberByPhone adds flag_likequery because it is shorter than 11
                            // characters.
                            var memberResult = GetMemberByPhone(keyword, "");
                            if (memberResult.Success)
                            {
                                if (memberResult.Data is Model.Member member)
                                {
                                    // The found member is mapped to Tb_Hy and inserted locally so
                                    // the next search finds it without the service. The online
                                    // result is then returned at once, skipping the CheckMember
                                    // filtering below.
                                    var model_tb = Utility.EntityUtil.Mapper<Model.Tb_Hy, Model.Baseinfo>(member.baseinfo);
                                    list.Add(member.baseinfo);
                                    new DAL.Tb_HyDAL(dbType).Add(model_tb);
                                    Log.Info("接口获取会员" + model_tb.phone + ",新增到本地");
                                    return memberResult;
                                }
                            }
                        }
                        catch (Exception ee) { }
                    }
                }
            }
            else
            {
                // Any other keyword goes to the general local query.
                list = new DAL.Tb_HyDAL(dbType).Get(keyword);
                if (list == null || list.Count == 0)
                {
                    // Without a local match, keywords below the length limit end here with Success
                    // still true and no Data, so callers must check Data as well as Success.
                    if (Regex.IsMatch(keyword, @"[\u4E00-\u9FA5]+$"))
                    {
                        if (keyword.Length < 2)
                        {
                            return result;
                        }
                    }
                    else
                    {
                        if (keyword.Length < 4)
                        {
                            return result;
                        }
                    }
                    //线上
                    try
                    {
                        // The online result replaces result and is returned whether it succeeded
                        // or not; a found member is also inserted locally.
                        result = GetMemberByPhone(keyword, "");
                        if (result.Success)
                        {
                            if (result.Data is Model.Member member)
                            {
                                var model_tb = Utility.EntityUtil.Mapper<Model.Tb_Hy, Model.Baseinfo>(member.baseinfo);
                                new DAL.Tb_HyDAL(dbType).Add(model_tb);
                                Log.Info("接口获取会员" + model_tb.phone + ",新增到本地");
                            }
                        }
                    }
                    catch (Exception ee) { }

                    return result;
                }
            }
            if (list == null || list.Count == 0)
            {
                result.Success = false;
                result.Message.Add("未查询到会员信息");
                return result;
            }
            // Only lists with several matches are filtered; a single match goes straight to the
            // full fetch without CheckMember.
            if (list.Count > 1)
            {
                // Walks backwards so removing an entry does not shift the ones still to be
                // visited. Each member that CheckMember rejects for this shop is logged and
                // dropped.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    var m = list[i];
                    if (m != null)
                    {
                        if (!CheckMember(m).Success)
                        {
                            Log.Info("会员不能在本门店使用 卡号:" + m.membercard + " 手机:" + m.phone + " 姓名:" + m.name);
                            list.Remove(m);
                        }
                    }
                }
                // Several usable matches come back as a list with Success true and Level Warning, so
                // the UI can ask the user to pick one.
                if (list.Count > 1)
                {
                    result.Success = true;
                    result.Message.Add("查询到多个会员信息");
                    result.Level = Model.Enums.ErrorLevel.Warning;
                    result.Data = list;
                    return result;
                }
                // If CheckMember rejects every candidate, the search ends in the same not-found
                // failure as an empty query.
                if (list.Count == 0)
                {
                    result.Success = false;
                    result.Message.Add("未查询到会员信息");
                    return result;
                }
            } 
            // The final fetch by id goes through GetMemberByPhone, which tries the service first,
            // then the local table, and fills the display fields.
            result = GetMemberByPhone("", list.FirstOrDefault()?.id);
            return result;
        }

        /// <summary>
        /// 获取会员列表
        /// </summary>
        /// <returns></returns>
        public List<Model.Baseinfo> GetList(string keyword, System.Text.StringBuilder sb)
        {
            // Returns member rows for the member list screen with display text filled in. An empty
            // keyword runs a filtered list query built from the shop settings and the caller's
            // extra SQL in sb. A keyword uses the same three query kinds as Search but never goes
            // online. jf and mc are the 1 and 10 used below for discount text.
            int jf = 1;
            int mc = 10;
            var list = new List<Model.Baseinfo>();
            // hy_listshop is read from Ts_ParmBLL as text. hy_shopshare is read through GetParam
            // as an int, so a missing or non-numeric value reads as 0.
            var listmode = new Ts_ParmBLL().Get("hy_listshop");//会员显示界面0当前门店1全部
            var hy_shopshare = GetParam("hy_shopshare");//会员共享0仅限当前门店1会员共享（默认1）
            if (string.IsNullOrEmpty(keyword))
            {
                var text = "";
                // With listmode other than 1, the query is limited to members created by this
                // shop.
                if (listmode != "1")//只显示当前门店
                {
                    text = string.Format("a.id_shop_create= '{0}' and ", shop.id);
                }
                // When members are not shared, this replaces the filter above. A shop with
                // flag_type 5 sees only its own members, and every other shop sees all members
                // except those created by a flag_type 5 shop.
                if (hy_shopshare == 0)
                {
                    if (new Tb_ShopBLL().GetItem(id_shop).flag_type == 5)//如果是岗亭
                    {
                        text = $"a.id_shop_create = '{shop.id}' and ";
                    }
                    else text = $"NOT EXISTS(select 1 from tb_shop where flag_type = 5 and id = a.id_shop_create) and ";
                }
                // The fragment is passed under the ___ key as raw SQL text and always ends with
                // sb's text. Whenever text is non-empty it ends in "and", so sb must supply the
                // condition that completes it.
                var ht = new Hashtable { { "___", Model.SCBuild.Text("  " + text + "  " + sb.ToString()+ " ", null) } };
                list = new DAL.Tb_HyDAL(dbType).GetList(ht);
            }
            else
            {
                // The keyword branches mirror Search: name, four-digit tail with duplicates
                // removed, or the general query.
                if (Regex.IsMatch(keyword, @"[\u4E00-\u9FA5]+$"))
                {
                    list = new DAL.Tb_HyDAL(dbType).GetForName(keyword);
                }
                else if (keyword.Length == 4 && Regex.IsMatch(keyword, "^[0-9]*$"))
                {
                    var forcefirst = ts_locals.FirstOrDefault(a => a.bm == "hycard_search_rule")?.value == "1";//会员卡后4位查询规则是否优先线上
                    list = new DAL.Tb_HyDAL(dbType).GetForLast(keyword, forcefirst);//全称模糊
                    list = list.Where((x, i) => list.FindIndex(s => s.id == x.id) == i).ToList();//去重
                }
                else
                {
                    list = new DAL.Tb_HyDAL(dbType).Get(keyword);
                }
            }
            // Applied after every query, so keyword results are also trimmed to this shop when
            // listmode is not 1.
            if (listmode != "1")
            {
                //除去其他门店的记录
                list.RemoveAll(a => a.id_shop_create != shop.id);
            }

            foreach (var m in list)
            {
                // flag_yhlx picks the price text. 1 is a discount shown from zk when zk < 1, 2 to
                // 4 are the three member price levels, and anything else is no discount.
                if (m.flag_yhlx == 1)//折扣
                {
                    if (m.zk < jf)
                    {
                        // The discount text multiplies zk by 10, formats it through
                        // DecimalExtension.Digit with 3 places, removes every 0 character from
                        // that text and appends 折.
                        m.mc_zk = (Utility.DecimalExtension.Digit(Convert.ToDecimal(m.zk * mc), 3, false).ToString().Replace("0", "")) + "折";
                    }
                    else
                    {
                        m.mc_zk = "无折扣";
                    }
                }
                else if (m.flag_yhlx == 2)
                {
                    m.mc_zk = "会员价";
                }
                else if (m.flag_yhlx == 3)
                {
                    m.mc_zk = "会员价2";
                }
                else if (m.flag_yhlx == 4)
                {
                    m.mc_zk = "会员价3";
                }
                else
                {
                    m.mc_zk = "无折扣";
                }
                // Any flag_sex other than 1 is shown as 女.
                m.mc_sex = m.flag_sex == 1 ? "男" : "女";
                if (string.IsNullOrEmpty(m.name))
                {
                    // A nameless member is shown by the last four characters of the phone, or the
                    // whole phone when it has four or fewer, so phone must be non-null here.
                    m.name = m.phone.Length > 4 ? m.phone.Substring(m.phone.Length - 4, 4) : m.phone;
                }
            }
            return list;
        }

        //分页项
        public int getListCount(Hashtable ht)
        {
            // Row count for paging. ht uses the same ___ filter form built in GetList and
            // gethybyphone.
            return new DAL.Tb_HyDAL(dbType).GetList_Count(ht);
        }
        #endregion

        /// <summary>
        /// 获取会员信息
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public Model.BaseResult GetMemberByPhone(string phone, string id_hy)
        {
            // Fetches one full member by phone or by id. The member service is tried first; the
            // local table is used when the service answers with a Warn-level failure or without
            // base data, and only that local path checks rq_e for expiry. Either way the base
            // record gets its class name, price text, sex text and a fallback name, and the point
            // balance gets the GetLsByHy_jf adjustment.
            int jf = 1;
            int mc = 10;
            var result = new Model.BaseResult { Success = true };
            if (YktBLLFactory.param.ykt_enable == "1")
            {
                if (YktBLLFactory.param.ykt_pp == "ykt_api" || YktBLLFactory.param.ykt_pp == "zwykt_api")
                {
                    Model.Member _member = new Model.Member();
                    Hashtable htUpdateList = new Hashtable();
                    htUpdateList.Add("sno",string.IsNullOrEmpty ( id_hy)?phone :id_hy);
                    result = YktBLLFactory.GetyktBLL().search(htUpdateList);
                    return result;
                }
            }
            var up = new Dictionary<string, string>
            {
                { "APPID",member_appid},//微商城APPID
                {"id_masteruser",id_masteruser},
                { "id_shop",id_shop},
                {"id_shop_master",id_shop_master},
                {"version",VersionUtil.APIVERSION}
            };
            // Callers pass an empty string for the unused key. A phone shorter than 11 characters
            // also sends flag_likequery 1, as with a four-digit tail from Search.
            if (phone != "")
            {
                up.Add("phone", phone);
                if (phone.Length < 11)
                {
                    up.Add("flag_likequery", "1");
                }
            }
            if (id_hy != "")
            {
                up.Add("id_hy", id_hy);
            }
            result = MemberPost(ApiUrl.BaseQuery, up);
            Model.Member data = null;
            if (result.Success)
            {
                data = Utility.JsonConvert.DeserializeObject<Model.Member>(result.Data.ToString());
            }
            else if (!result.Success && result.Level != Model.Enums.ErrorLevel.Warn)
            {
                return result;
            }
            // Reached on a Warn failure, or when the service succeeded but returned no base
            // record.
            if (data == null || data.baseinfo == null || !result.Success)
            {
                var baseinfo = new List<Model.Baseinfo>();
                if (phone != "")
                {
                    // The phone path takes the first row of the general local query.
                    baseinfo = new DAL.Tb_HyDAL(dbType).Get(phone);
                }
                else if (id_hy != "")
                {
                    // An id unknown locally gives a Prohibit failure. RemoveAt(0) drops the first
                    // service message so the local one is shown, which requires the service result
                    // to carry at least one message.
                    if (new DAL.Tb_HyDAL(dbType).GetItem(id_hy) == null)
                    {
                        result.Level = Model.Enums.ErrorLevel.Prohibit;
                        result.Success = false;
                        result.Message.RemoveAt(0);
                        result.Message.Add("查询会员信息失败");
                        return result;
                    }
                    baseinfo.Add(new DAL.Tb_HyDAL(dbType).GetItem(id_hy));
                }
                if (baseinfo != null && baseinfo.Count > 0)
                {
                    // rq_e is parsed with Convert.ToDateTime and compared with now; an earlier end
                    // date blocks the member with Prohibit.
                    if (Convert.ToDateTime(baseinfo[0].rq_e) < DateTime.Now)
                    {
                        result.Level = Model.Enums.ErrorLevel.Prohibit;
                        result.Success = false;
                        result.Message.RemoveAt(0);
                        result.Message.Add("会员已过期");
                        return result;
                    }
                    // When the service succeeded without base data, data keeps its other parts and
                    // only baseinfo is replaced by the local row.
                    if (data == null)
                    {
                        data = new Model.Member();
                    }
                    data.baseinfo = baseinfo[0];
                }
            }
            // Neither source produced a base record.
            if (data == null || data.baseinfo == null)
            {
                result.Success = false;
                result.Message.Add("未获取到相关会员信息");
                return result;
            }
            // mc_hyfl is null when the class id is not in the local Tb_Hyfl table.
            var hyfl = new DAL.Tb_HyflDAL(dbType).GetItem(new { id = data.baseinfo.id_hyfl });
            data.baseinfo.mc_hyfl = hyfl?.mc;
            // Uses the same price text rules as GetList, so both views show identical text for a
            // member.
            if(data.baseinfo.flag_yhlx == 1)//折扣
            {
                if (data.baseinfo.zk < jf)
                {
                    data.baseinfo.mc_zk = (Utility.DecimalExtension.Digit(Convert.ToDecimal(data.baseinfo.zk * mc), 3, false).ToString().Replace("0","")) + "折";
                }
                else
                {
                    data.baseinfo.mc_zk = "无折扣";
                }
            }
            else if(data.baseinfo.flag_yhlx == 2)
            {
                data.baseinfo.mc_zk = "会员价";
            }
            else if (data.baseinfo.flag_yhlx == 3)
            {
                data.baseinfo.mc_zk = "会员价2";
            }
            else if (data.baseinfo.flag_yhlx == 4)
            {
                data.baseinfo.mc_zk = "会员价3";
            }
            else
            {
                data.baseinfo.mc_zk = "无折扣";
            }
            data.baseinfo.mc_sex = data.baseinfo.flag_sex == 1 ? "男" : "女";
            if (string.IsNullOrEmpty(data.baseinfo.name))
            {
                data.baseinfo.name = data.baseinfo.phone.Length > 4 ? data.baseinfo.phone.Substring(data.baseinfo.phone.Length - 4, 4) : data.baseinfo.phone;
            }
            // When the result has a point block, a non-zero value from GetLsByHy_jf for this
            // member is added to jf_qm and jf_true is set false. For example, 120 from the service
            // plus 30 from GetLsByHy_jf gives 150.
            if (data.jf != null)
            {
                decimal ls_1_jf = new Td_Ls_1BLL().GetLsByHy_jf(data.baseinfo.id);
                if (ls_1_jf != 0)
                {
                    data.jf.jf_qm += ls_1_jf;
                    data.jf.jf_true = false;
                }
            }
            // Success is forced true because, after a Warn fallback, result still held the failed
            // service outcome.
            result.Data = data;
            result.Success = true;
            return result;
        }

        /// <summary>
        /// 获取会员信息
        /// </summary>
        /// <param name="id_hy"></param>
        /// <returns></returns>
        public Model.BaseResult GetMemberById(string id_hy)
        {
            // Fetches a member by id: service first, then the local base record as a fallback,
            // with no expiry check and no display fields. When both miss, the failed service
            // result is returned.
            var result = new Model.BaseResult { Success = true };
            if (YktBLLFactory.param.ykt_enable == "1")
            {
                if (YktBLLFactory.param.ykt_pp == "ykt_api" || YktBLLFactory.param.ykt_pp == "zwykt_api")
                {
                    Hashtable htUpdateList = new Hashtable();
                    htUpdateList.Add("sno", id_hy);
                    result = YktBLLFactory.GetyktBLL().search(htUpdateList);
                    return result;
                }
            }
            var up = new Dictionary<string, string> {
                { "APPID",member_appid},//微商城APPID
                {"id_masteruser",id_masteruser},
                { "id_shop",id_shop},
                { "id_hy",id_hy},
                {"id_shop_master",id_shop_master},
                {"version",VersionUtil.APIVERSION}
            };
            // A successful service answer gets the same GetLsByHy_jf adjustment as in
            // GetMemberByPhone.
            result = MemberPost(ApiUrl.BaseQuery, up);
            if (result.Success)
            {
                var data = Utility.JsonConvert.DeserializeObject<Model.Member>(result.Data.ToString());
                if (data.jf != null)
                {
                    decimal ls_1_jf = new Td_Ls_1BLL().GetLsByHy_jf(id_hy);
                    if (ls_1_jf != 0)
                    {
                        data.jf.jf_qm += ls_1_jf;
                        data.jf.jf_true = false;
                    }
                }
                result.Data = data;
                return result;
            }
            //在线查询失败，查询本地会员信息
            var result_baseinfo = new DAL.Tb_HyDAL(dbType).GetItem(id_hy);
            // Any service failure, Warn or not, falls back to the local record here.
            if (result_baseinfo != null)
            {
                var mem = new Model.Member();
                mem.baseinfo = result_baseinfo;
                if (mem.jf != null)
                {
                    decimal ls_1_jf = new Td_Ls_1BLL().GetLsByHy_jf(mem.baseinfo.id);
                    if (ls_1_jf != 0)
                    {
                        mem.jf.jf_qm += ls_1_jf;
                        mem.jf.jf_true = false;
                    }
                }
                result.Data = mem;
                result.Success = true;
                return result;
            }
            // Neither source had the member, so the failed service result with its messages is
            // returned.
            return result;
        }

        /// <summary>
        /// 新增会员信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult Add(Hashtable ht)
        {
            // Creates a member on the service and, on success, inserts the matching local Tb_Hy
            // row under the id the service returned in Data. Every key read from ht with ToString
            // for the request must be present and non-null, or a NullReferenceException is thrown
            // before anything is sent.
            var result = new Model.BaseResult { Success = true };
            var hy_shopshare = GetParam("hy_shopshare");
            var use_shop = id_shop;//插入时使用门店 哪个区域插哪个
            // The local id_shop is the current shop, except that a flag_type 5 shop stores
            // id_shop_master whenever hy_shopshare is not 1; a missing setting reads as 0.
            if (hy_shopshare != 1)
            {
                if (shop.flag_type == 5)
                {
                    use_shop = id_shop_master;
                }
            }
            var up = new Dictionary<string, string> {
                { "id_shop", id_shop},{"id_masteruser",id_masteruser},{"membercard",ht["membercard"].ToString() },
                {"phone",ht["phone"].ToString() },{"name",ht["name"].ToString() },{"id_hyfl",ht["id_hyfl"].ToString() },
                {"birthday",ht["birthday"].ToString() },{ "flag_nl",ht["flag_nl"].ToString() },{ "flag_sex",ht["flag_sex"].ToString() },
                { "password",ht["password"].ToString() },
                {"jf_qc",ht["jf_qc"].ToString() },{"je_qc",ht["je_qc"].ToString() },{"id_shop_master", id_shop_master},
                {"APPID",member_appid},{"push_url",busin_url},{"flag_type",shop.flag_type==null?"0":shop.flag_type.ToString()},
                {"rq_b",ht["rq_b"].ToString() },{ "rq_e",ht["rq_e"].ToString() },{"credentialno",ht["credentialno"].ToString() },
                {"address",ht["address"].ToString() }
            };
            // flag_type is the current shop's type, sent as 0 when unset.
            result = MemberPost(ApiUrl.MemberAdd, up);
            if (result.Success)
            {
                // The member's class decides the local flag_yhlx, which defaults to 1 when the
                // class is not found.
                var model_hyfl = new DAL.Tb_HyflDAL(dbType).GetItem(new { id = ht["id_hyfl"].ToString() });
                // hysr is derived from birthday as MMdd (1990-03-12 gives 0312) and is empty for
                // the 1900-01-01 placeholder; MultiIntegral reads it. zk comes straight from ht,
                // and flag_jf and flag_cz come from the falg_jf and falg_cz keys, where a missing
                // key converts to 0.
                var model = new Model.Tb_Hy
                {
                    id = result.Data.ToString(),
                    id_shop = use_shop,//门店需要判断
                    membercard = ht["membercard"].ToString(),
                    phone = ht["phone"].ToString(),
                    name = ht["name"].ToString(),
                    id_hyfl = ht["id_hyfl"].ToString(),
                    flag_nl = Convert.ToByte(ht["flag_nl"]),
                    flag_sex = Convert.ToByte(ht["flag_sex"]),
                    birthday = Convert.ToDateTime(ht["birthday"].ToString()),
                    hysr = Convert.ToDateTime(ht["birthday"].ToString()).ToString("yyyy-MM-dd") == "1900-01-01" ? "" : Convert.ToDateTime(ht["birthday"].ToString()).ToString("MMdd"),
                    rq_b = ht["rq_b"].ToString(),
                    rq_e = ht["rq_e"].ToString(),
                    credentialno=ht["credentialno"].ToString(),
                    address = ht["address"].ToString(),
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    nlast = 0,
                    flag_delete = 0,
                    flag_stop = 0,
                    flag_jf = Convert.ToByte(ht["falg_jf"]),
                    flag_cz = Convert.ToByte(ht["falg_cz"]),
                    id_shop_create = id_shop,
                    zk = Convert.ToDecimal(ht["zk"]),//根据会员类型取得会员折扣
                    flag_yhlx = Convert.ToByte(model_hyfl?.flag_yhlx ?? 1)
                };
                // The outcome of the local insert is not checked; the service result is returned
                // either way.
                new DAL.Tb_HyDAL(dbType).Add(model);
            }
            return result;
        }

        /// <summary>
        /// 编辑会员信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult Update(Hashtable ht)
        {
            // Edits a member on the service, then rewrites the existing local row with the edited
            // fields. When no local row exists, only the service is changed. rq_e is sent both as
            // rq_e and as rq_b_end.
            var result = new Model.BaseResult { Success = true };
            var hy_shopshare = GetParam("hy_shopshare");
            var use_shop = id_shop;//插入时使用门店 哪个区域插哪个
            if (hy_shopshare != 1)
            {
                if (shop.flag_type == 5)
                {
                    use_shop = id_shop_master;
                }
            }
            var up = new Dictionary<string, string> {
                { "id_shop", id_shop},{"id_masteruser",id_masteruser},{"membercard",ht["membercard"].ToString() },{"phone",ht["phone"].ToString() },
                {"name",ht["name"].ToString() },{"id_hyfl",ht["id_hyfl"].ToString() },{"birthday",ht["birthday"].ToString() },{ "flag_nl",ht["flag_nl"].ToString() },
                {"flag_sex",ht["flag_sex"].ToString() },{"id_shop_master", id_shop_master},{"id",ht["id"].ToString() },
                { "rq_e",ht["rq_e"].ToString() },{"id_user",id_user},{"APPID",member_appid},
                {"push_url",busin_url},{"flag_type",shop.flag_type==null?"0":shop.flag_type.ToString()},{"rq_b_end",ht["rq_e"].ToString() },
                {"credentialno",ht["credentialno"].ToString() },{"address",ht["address"].ToString()},
                {"id_shop_create",ht["id_shop_create"].ToString()}
            };
            result = MemberPost(ApiUrl.MemberEdit, up);
            if (result.Success)
            {
                // The original local row is mapped to Tb_Hy, so fields not assigned below keep the
                // values the original carried.
                var model_original = new DAL.Tb_HyDAL(dbType).GetItem(ht["id"].ToString());//原始信息
                var model_hyfl = new DAL.Tb_HyflDAL(dbType).GetItem(new { id = ht["id_hyfl"].ToString() });
                if (model_original != null )
                {
                    var model = Utility.EntityUtil.Mapper<Model.Tb_Hy, Model.Baseinfo>(model_original);

                    // id_shop follows the same flag_type 5 and hy_shopshare rule as in Add.
                    model.id_shop = use_shop;//门店需要判断
                    model.name = ht["name"].ToString();
                    model.membercard = ht["membercard"].ToString();
                    model.phone = ht["phone"].ToString();
                    model.id_hyfl = ht["id_hyfl"].ToString();
                    model.birthday = Convert.ToDateTime(ht["birthday"]);
                    // Same hysr rule as in Add: MMdd from birthday, or empty for the 1900-01-01
                    // placeholder.
                    model.hysr = Convert.ToDateTime(ht["birthday"].ToString()).ToString("yyyy-MM-dd") == "1900-01-01" ? "" : Convert.ToDateTime(ht["birthday"].ToString()).ToString("MMdd");
                    model.flag_nl = Convert.ToByte(ht["flag_nl"]);
                    model.flag_sex = Convert.ToByte(ht["flag_sex"]);
                    model.rq_e = ht["rq_e"].ToString();
                    model.nlast = 0;
                    model.zk = model_hyfl?.zk;
                    model.credentialno = ht["credentialno"].ToString();
                    model.address = ht["address"].ToString();
                    model.flag_yhlx = Convert.ToByte(model_hyfl?.flag_yhlx ?? 1);
                    model.flag_jf = Convert.ToByte(ht["falg_jf"]);
                    model.flag_cz = Convert.ToByte(ht["falg_cz"]);
                    model.zk = Convert.ToDecimal(ht["zk"]);
                    new DAL.Tb_HyDAL(dbType).Update(model);
                }
            }
            return result;
        }

        #region 会员积分

        /// <summary>
        /// 会员积分调整
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult MemberJftz(Hashtable ht)
        {
            // Posts a manual point adjustment for id_hy stamped with the current time and user.
            // The sign and size of jf are passed through from ht unchanged, and flag_type is fixed
            // at 1.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>{
                { "id_shop", id_shop},
                {"id_hy",ht["id_hy"].ToString() },
                { "rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                {"jf",ht["jf"].ToString()},
                {"bz",ht["bz"].ToString()},
                {"id_create",id_user},
                {"dh",ht["dh"].ToString()},
                {"id_shop_master", id_shop_master},
                {"APPID",member_appid},
                {"push_url",busin_url},
                {"flag_type","1" }
            };
            result = MemberPost(ApiUrl.MemberJftz, up);
            return result;
        }
        #endregion
        #region 会员余额

        /// <summary>
        /// 会员余额退款
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult Refund(Hashtable ht)
        {
            // Balance refund: posts to the same MemberJeCz endpoint as MemberJeCz, but with
            // flag_type 1 and flag_alloweditzsje fixed at 1. id_pay is taken from the first local
            // payment method whose flag_type is 1, or null when there is none.
            var result = new Model.BaseResult();
            var model_payment = new DAL.Tb_PayDAL(dbType).GetList().FirstOrDefault(t => t.flag_type == 1);
            var up = new Dictionary<string, string>{
                { "id_shop", id_shop},
                {"id_hy",ht["id_hy"].ToString() },
                { "rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                {"je",ht["je"].ToString()},
                {"je_zs",ht["je_zs"].ToString()},
                {"id_create",id_user},
                {"version",VersionUtil.APIVERSION},
                {"id_pay",model_payment?.id },
                {"flag_alloweditzsje","1" },
                {"dh",ht["dh"].ToString()},
                {"id_shop_master", id_shop_master},
                {"APPID",member_appid},
                {"push_url",busin_url},
                {"flag_type","1" },
                {"bz",ht["bz"].ToString()}
            };

            result = MemberPost(ApiUrl.MemberJeCz, up);
            return result;
        }

        #endregion
        #region 充值

        /// <summary>
        /// 获取已经获取的充值规则
        /// </summary>
        /// <returns></returns>
        public Model.BaseResult GetRechargeRule()
        {
            // Fetches the recharge rules for this shop from the service; Data is passed back
            // unchanged.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>{
                { "id_shop", id_shop},
                {"APPID",member_appid}
            };
            result = MemberPost(ApiUrl.GetMemberCzRuleData, up);
            return result;
        }

        /// <summary>
        /// 获取自定义充值金额设置
        /// </summary>
        /// <returns></returns>
        public Model.BaseResult GetParmByCode()
        {
            // Reads the hy_czje_select parameter through the service, passing the same extra true
            // argument to MemberPost as the upgrade calls.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>{
                { "id_shop", id_shop},
                {"code","hy_czje_select"},
                {"APPID",member_appid}
            };
            result = MemberPost(ApiUrl.GetParmByCode, up, true);
            return result;
        }

        /// <summary>
        /// 赠送金额查询
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult GivenQuery(Hashtable ht)
        {
            // Asks the service what bonus a recharge of je would bring for id_hy; flag_type is
            // fixed at 0.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>{
                { "id_shop", id_shop},
                {"id_hy",ht["id_hy"].ToString() },
                {"je",ht["je"].ToString()},     
                {"id_shop_master", id_shop_master},
                {"APPID",member_appid},
                {"flag_type","0"}
            };
            result = MemberPost(ApiUrl.CZZSJeQuery, up);
            return result;
        }
        public Model.BaseResult MemberJeCz(Hashtable ht)
        {
            // Recharge posting with flag_type 0. Unlike Refund, id_pay and flag_alloweditzsje come
            // from ht. id_jbr and skList are optional: a missing key sends null through the ?.
            // operator instead of throwing.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>{
                { "id_shop", id_shop},
                {"id_hy",ht["id_hy"].ToString() },
                { "rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                {"je",ht["je"].ToString()},
                {"je_zs",ht["je_zs"].ToString()},
                {"id_create",id_user},
                {"version",VersionUtil.APIVERSION},
                {"id_pay",ht["id_pay"].ToString()},
                {"flag_alloweditzsje",ht["flag_alloweditzsje"].ToString() },
                {"dh",ht["dh"].ToString()},
                {"id_shop_master", id_shop_master},
                {"APPID",member_appid},
                {"push_url",busin_url},
                {"flag_type","0" },
                {"id_jbr",ht["id_jbr"]?.ToString()},
                {"skList",ht["skList"]?.ToString() },
            };

            result = MemberPost(ApiUrl.MemberJeCz, up);
            return result;
        }
        #endregion

        #region 修改密码
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="id_hy"></param>
        /// <param name="new_pwd"></param>
        /// <param name="old_pwd"></param>
        /// <returns></returns>
        public Model.BaseResult MemberChangePwd(string id_hy, string new_pwd, string old_pwd)
        {
            // Both passwords are hashed with EncryptUtil.Md5 before sending, so the service
            // receives digests rather than the typed text.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>{
                { "id_shop", id_shop},
                {"id_hy",id_hy },
                {"new_pwd",EncryptUtil. Md5(new_pwd)},
                {"old_pwd",EncryptUtil.Md5(old_pwd)},
                {"APPID",member_appid},
                {"push_url",busin_url},
                {"flag_type","0" }
            };

            result = MemberPost(ApiUrl.MemberChangePwd, up);
            return result;
        }

        #endregion
        #region 结存

        /// <summary>
        /// 会员消费结存
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult JeCL(string id_hy,string dh, string id_bill_origin, decimal je)
        {
            // Posts a settlement of je for a member against the origin bill (dh and
            // id_bill_origin), tagged with the Fl bill type, the shop name and the current time.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>{
                {"APPID",member_appid},
                {"bm_djlx_origin",Model.Enums.FlagDjlx.Fl.ToString()},
                {"dh_origin",dh},
                {"flag_type",shop.flag_type==null?"0":shop.flag_type.ToString()},
                {"id_bill_origin",id_bill_origin},
                {"id_create",id_user},
                {"id_hy",id_hy},
                {"id_shop",id_shop},
                {"id_shop_master",id_shop_master},
                {"je",je.ToString()},
                {"name_shop",mc_shop},
                {"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
            };

            result = MemberPost(ApiUrl.JeCL, up);
            return result;
        }
        #endregion

        #region 积分兑现
        /// <summary>
        /// 积分兑现查询
        /// </summary>
        /// <param name="id_hy"></param>
        /// <returns></returns>
        public Model.BaseResult JfdxQuery(Hashtable ht)
        {
            // Asks the service how much of je_ys the member's points can offset.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>{
                {"APPID",member_appid},
                {"flag_type",shop.flag_type==null?"0":shop.flag_type.ToString()},
                {"id_hy",ht["id_hy"].ToString()},
                {"id_shop",id_shop},
                {"id_shop_master",id_shop_master},
                {"je_ys",ht["je_ys"].ToString()}
            };
            result = MemberPost(ApiUrl.JfdxQuery, up);
            return result;
        }
        #endregion
        #region 兑现

        /// <summary>
        /// 会员积分余额查询
        /// </summary>
        /// <param name="id_Hy"></param>
        /// <returns></returns>
        public Model.BaseResult MemberJfQuery(string id_Hy)
        {
            // Queries the member's point balance from the service.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>{
                {"APPID",member_appid},
                {"flag_type",shop.flag_type==null?"0":shop.flag_type.ToString()},
                {"id_hy",id_Hy},
                {"id_shop",id_shop},
                {"id_shop_master",id_shop_master},
                {"version",VersionUtil.APIVERSION}
            };
            result = MemberPost(ApiUrl.JfQuery, up);
            return result;
        }
        #endregion
        #region 积分兑换二级界面获取数据
        /// <summary>
        /// 积分兑换二级界面获取数据
        /// </summary>
        /// <param name="id_Hy"></param>
        /// <returns></returns>
        public Model.BaseResult JfConvertSpQuery(string id_hy)
        {
            // Loads the goods the member can redeem with points; the service result is returned
            // as-is.
            var result = new Model.BaseResult { Success = true };
            var up = new Dictionary<string, string>
            {
                {"APPID",member_appid},
                {"id_shop_master",id_shop_master},
                {"id_hy",id_hy},
                { "id_shop",id_shop},
                {"flag_type",shop.flag_type==null?"0":shop.flag_type.ToString()}
            };
            result = MemberPost(ApiUrl.JfConvertSpQuery, up);
            if (!result.Success)
            {
                return result;
            }

            return result;
        }

        /// <summary>
        /// 积分兑换整单提交
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult JfEdit(Hashtable ht)
        {
            // Submits a whole point-redemption bill; json_param carries the bill detail as text
            // and is forwarded untouched.
            var result = new Model.BaseResult { Success = true };
            var up = new Dictionary<string, string> {
                {"APPID",member_appid},
                {"bm_djlx",ht["bm_djlx"].ToString()},
                {"dh",ht["dh"].ToString()},
                {"flag_type",shop.flag_type==null?"0":shop.flag_type.ToString()},
                {"id_bill",ht["id_bill"].ToString()},
                {"id_hy",ht["id_hy"].ToString()},
                {"id_shop_master",id_shop_master},
                {"id_shop",id_shop},
                {"jf",ht["jf"].ToString()},
                {"name_shop",mc_shop},
                {"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                {"json_param",ht["json_param"].ToString()}
            };
            result = MemberPost(ApiUrl.JfEdit, up);
            return result;
        }

        /// <summary>
        /// 单上传流水积分兑换
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult UploadJhdhSpFlow(Hashtable ht)
        {
            // Uploads the redemption flow for one bill through WebPost rather than MemberPost,
            // sending id_masteruser instead of APPID.
            var result = new Model.BaseResult { Success = true };
            var up = new Dictionary<string, string>
            {
                {"bm_djlx",ht["bm_djlx"].ToString()},
                {"dh",ht["dh"].ToString()},
                {"id_bill",ht["id_bill"].ToString()},
                {"id_hy",ht["id_hy"].ToString()},
                {"id_shop",id_shop},
                {"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                {"json_param",ht["json_param"].ToString()},
                {"id_masteruser",id_masteruser}
            };
            result = WebPost(ApiUrl.UploadJfdhSpFlow, up, 30000);
            return result;
        }
        #endregion
        #region 积分抵现

        /// <summary>
        /// 积分抵现
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult MemberJfdx(Hashtable ht)
        {
            // Spends points as cash: je_dx is the offset amount and je_ys the bill total.
            // flag_notcheck_hypwd tells the service whether to skip the member password; hy_pay
            // passes 1 when hy_isallow_freepay is set.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>{
                {"APPID",member_appid},
                {"bm_djlx",ht["bm_djlx"].ToString()},
                {"dh",ht["dh"].ToString()},
                {"flag_type",shop.flag_type==null?"0":shop.flag_type.ToString()},
                {"id_bill",ht["id_bill"].ToString()},
                {"id_hy",ht["id_hy"].ToString()},
                {"id_shop",id_shop},
                {"id_shop_master",id_shop_master},
                {"je_dx",ht["je_dx"].ToString()},
                {"je_ys",ht["je_ys"].ToString()},
                {"name_shop",mc_shop},
                {"password",ht["password"].ToString()},
                {"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                {"flag_notcheck_hypwd",ht["flag_notcheck_hypwd"].ToString() }//会员不验密
            };
            result = MemberPost(ApiUrl.Jfdx, up);
            return result;
        }
        /// <summary>
        /// 积分兑现退还
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult JfdxRefund(Hashtable ht)
        {
            // Returns the points spent by an earlier offset, identified by id_bill_origin, for the
            // new bill id_bill.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>{
                {"APPID",member_appid},
                {"bm_djlx",ht["bm_djlx"].ToString()},
                {"dh",ht["dh"].ToString()},
                {"flag_type",shop.flag_type==null?"0":shop.flag_type.ToString()},
                {"id_bill",ht["id_bill"].ToString()},
                {"id_hy",ht["id_hy"].ToString()},
                {"id_shop",id_shop},
                {"id_shop_master",id_shop_master},
                {"name_shop",mc_shop},
                {"flag_notcheck_hypwd",ht["flag_notcheck_hypwd"].ToString() },//会员不验密
                {"id_bill_origin",ht["id_bill_origin"].ToString()},
                {"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}
            };
            result = MemberPost(ApiUrl.JfdxRefund, up);
            return result;
        }
        #endregion
        #region 参数获取
        public int GetParamShop(string parmcode)
        {
            // int.TryParse leaves 0 for a missing or non-numeric shop parameter, so callers cannot
            // tell an unset value from 0.
            int.TryParse(GetParamShopList(parmcode), out var res);
            return res;
        }

        public int GetParam(string parmcode)
        {
            // The general parameters behave the same way. hy_shopshare read this way is 0 unless
            // it is stored as a number, and 0 turns on the shop restrictions in GetList,
            // CheckMember and GetHyIdByOpenId.
            int.TryParse(GetParamList(parmcode), out var res);
            return res;
        }
        #endregion

        #region 自动充值赠送
        //储值赠送
        public Model.BaseResult MemberJeCzZS(Hashtable ht)
        {
            // Sends recharge coupons to the chosen member classes through WebPost; the five keys
            // are forwarded as text.
            var result = new Model.BaseResult();

            var up = new Dictionary<string, string>{
                {"id_coupon",ht["id_coupon"].ToString() },
                {"ids_hyfl",ht["ids_hyfl"].ToString() },
                {"sendcount",ht["sendcount"].ToString()},
                {"use_shop",ht["use_shop"].ToString()},
                {"select_type",ht["select_type"].ToString() },
            };
            result = WebPost(ApiUrl.NotAutomaticSendCoupon, up, 30000);
            return result;
        }

        //充值更改会员
        public Model.BaseResult HyGz(Hashtable ht)
        {
            // Posts a member credit operation (op_type from ht) to HyCreditConsume. Unlike most
            // calls here, rq and flag_type come from ht rather than from the clock and the shop.
            var result = new Model.BaseResult();
            var param = new Dictionary<string, string>
            {
                { "APPID", member_appid },//微商城APPID
                {"id_shop",id_shop},
                {"id_hy",ht["id_hy"].ToString() },
                {"id_bill",ht["id_bill"].ToString() },
                {"bm_djlx",ht["bm_djlx"].ToString() },
                {"je",ht["je"].ToString() },
                {"dh",ht["dh"].ToString() },
                {"rq",ht["rq"].ToString() },
                {"bz",ht["bz"].ToString() },
                {"id_create",id_user},
                {"id_pay",ht["id_pay"].ToString() },
                {"op_type",ht["op_type"].ToString() },
                {"id_masteruser", id_masteruser},
                {"id_shop_master", id_shop_master},
                {"push_url",busin_url},
                {"flag_type",ht["flag_type"].ToString() },
                {"password",ht["password"].ToString() }
            };
            //消费通知
            result = MemberPost(ApiUrl.HyCreditConsume, param);
            return result;
        }
        #endregion
        #region 人脸
        /// <summary>
        /// 是否开通人脸服务
        /// </summary>
        ///<param name="faceservice_fromlocalcenter">0:无配置  1:开启   2:关闭</param>
        /// <returns></returns>
        public Model.BaseResult IsOpen_local()
        {
            // Reads only the cached openfaceservice value and never calls the service: 1 is open,
            // and null, empty or any other value is closed.
            var result = new Model.BaseResult();
            var faceservice_fromlocalcenter = openfaceservice;
            if (faceservice_fromlocalcenter == null || faceservice_fromlocalcenter == "")
            { result.Success = false; }
            else
            {
                result.Success = faceservice_fromlocalcenter == "1" ? true : false;
            }
            return result;
        }
        public Model.BaseResult IsOpen()
        {
            //强制关闭
            var result = new Model.BaseResult();
            // Checks once whether face service is open, caches the answer in openfaceservice as 1
            // or 0, and lets later calls read the cache. In the ykt_api/zwykt_api mode it caches 0
            // and reports closed.
            if (YktBLLFactory.param.ykt_enable == "1")
            {
                if (YktBLLFactory.param.ykt_pp == "ykt_api" || YktBLLFactory.param.ykt_pp == "zwykt_api")
                {
                    openfaceservice = "0";
                    result.Success = false;
                    return result;
                }
            }
            
                //是否没有开启
                var faceservice_fromlocalcenter = openfaceservice;
                // Only an unset cache triggers the service call; once 0 or 1 is stored, nothing
                // here refreshes it.
                if (faceservice_fromlocalcenter == null || faceservice_fromlocalcenter == "")
                {

                    var up = new Dictionary<string, string>
                    {
                        {"id_masteruser", id_masteruser},
                        {"id_shop",id_shop}
                    };
                    var postresult = this.WebPost<Model.ServiceResult>(ApiUrl.FaceServiceIsOpen, up, true, 10 * 1000, true);
                    // A null reply also caches 0, so face service stays closed until the cached
                    // value is reset.
                    if (postresult == null) { openfaceservice = "0"; result.Success = false; return result; }
                    // Only ServiceState.Done counts as open; the service message and data are
                    // passed through.
                    result.Success = postresult.State == Model.ServiceState.Done ? true : false;
                    result.Message.Add(postresult.Message);
                    result.Data = postresult.Data;
                    if (result.Success)
                    {
                        openfaceservice = "1";
                    }
                    else
                    {
                        openfaceservice = "0";
                    }
                }
                else
                {
                    result.Success = (openfaceservice =="1"?true:false);
                }
            return result;
        }

        /// <summary>
        /// 获取人脸次数
        /// </summary>
        /// <returns></returns>
        public Model.BaseResult GetFaceServiceNumber()
        {
            // Reads the remaining face service count. A null reply is a failure with no message;
            // otherwise State Done means success.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>
            {
                {"id_masteruser", id_masteruser},
                {"id_shop",id_shop}
            };
            var postresult = this.WebPost<Model.ServiceResult>(ApiUrl.GetFaceServiceNumber, up, true, 30 * 1000, true);
            if (postresult == null) { result.Success = false; return result; }
            result.Success = postresult.State == Model.ServiceState.Done ? true : false;
            result.Message.Add(postresult.Message);
            result.Data = postresult.Data;
            return result;
        }

        /// <summary>
        /// 减少人脸次数
        /// </summary>
        /// <returns></returns>
        public Model.BaseResult SubtractFaceServiceNumber(Hashtable ht, int status)
        {
            // Reports one face service use for id_lszd with the member's name, card, phone and id;
            // status is sent as flag_status.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>
            {
                {"id_masteruser", id_masteruser},
                {"id_shop",id_shop},
                {"id_lszd",id_lszd },
                {"flag_status",status.ToString() },
                {"hy_name",ht["hy_name"].ToString() },
                {"hy_membercard",ht["hy_membercard"].ToString() },
                {"hy_phone",ht["hy_phone"].ToString() },
                { "id_hy",ht["id_hy"].ToString() },
                { "id_user",id_user}
            };
            var postresult = this.WebPost<Model.ServiceResult>(ApiUrl.SubtractFaceServiceNumber, up, true, 30 * 1000, true);
            if (postresult == null) { result.Success = false; return result; }
            result.Success = postresult.State == Model.ServiceState.Done ? true : false;
            result.Message.Add(postresult.Message);
            result.Data = postresult.Data;
            return result;
        }

        /// <summary>
        /// 会员人脸信息录入
        /// </summary>
        /// <returns></returns>
        public Model.BaseResult HyFeatureRegister(Hashtable ht)
        {
            // Registers a face feature with the member service and, on success, mirrors it into
            // the local Tb_Hy_Feature table: the existing row for id_hy is updated, or a new row
            // with a fresh Guid is added. HyFeatureGetData reads this local copy first.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>
            {
                { "APPID", member_appid },
                { "id_hy",ht["id_hy"].ToString() },
                { "feature",ht["feature"].ToString() },
                { "type",  "1" },
                { "push_url",busin_url},
                { "pic",ht["pic"].ToString()}
            };
            result = MemberFacePost(ApiUrl.HyFeatureRegister, up);
            if (result.Success == true)
            {
                #region 添加到本地
                var model = new DAL.Tb_Hy_FeatureDAL(dbType).GetItem(ht["id_hy"].ToString());
                if (model != null)
                {
                    model.feature = ht["feature"].ToString();
                    model.pic_path = ht["pic"].ToString();
                    // rq_create is rewritten in yyyy-MM-dd HH:mm:ss form from whatever the row
                    // held, keeping the date while normalising its text.
                    model.rq_create = Convert.ToDateTime(model.rq_create).ToString("yyyy-MM-dd HH:mm:ss");
                    model.rq_edit = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    model.id_edit = id_user;
                    new DAL.Tb_Hy_FeatureDAL(dbType).Update(model);
                }
                else
                {
                    var modelnew = new Model.Tb_Hy_Feature
                    {
                        id_masteruser = id_masteruser,
                        id = Guid.NewGuid().ToString(),
                        id_hy = ht["id_hy"].ToString(),
                        feature = ht["feature"].ToString(),
                        pic_path = ht["pic"].ToString(),
                        flag_delete = 0,
                        rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        id_create = id_user,
                        rq_edit = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        id_edit = "",
                        nlast = "0"
                    };
                    new DAL.Tb_Hy_FeatureDAL(dbType).Add(modelnew);
                }
                #endregion
            }
            return result;
        }
        /// <summary>
        /// 会员人脸信息获取
        /// </summary>
        /// <returns></returns>
        public Model.BaseResult HyFeatureGetData(Hashtable ht)
        {
            // Local first: a stored feature row is returned as a JSON string in Data, and the
            // service is asked only when no row exists.
            var result = new Model.BaseResult();
            var mm = new DAL.Tb_Hy_FeatureDAL(dbType).GetItem(ht["id_hy"].ToString());
            if (mm != null)
            {
                result.Data = Utility.JsonConvert.SerializeObject(mm);
                result.Success = true;
            }
            else
            {
                var up = new Dictionary<string, string> {
                { "APPID", member_appid },
                { "id_hy",ht["id_hy"].ToString() }
            };
                result = MemberFacePost(ApiUrl.HyFeatureGetData, up);
            }
            return result;
        }
        /// <summary>
        /// 添加一条有赠送的记录
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult AddLszdActiveRecord(Hashtable ht)
        {
            // Records the given code against id_lszd on the service for this shop and user.
            var result = new Model.BaseResult();
            var up = new Dictionary<string, string>
            {
                { "id_masteruser", id_masteruser },
                { "code",ht["code"].ToString() },
                { "id_lszd", id_lszd },
                {"id_shop",id_shop},
                {"id_user",id_user }
            };
            var postresult = this.WebPost<Model.ServiceResult>(ApiUrl.AddLszdActiveRecord, up, true, 30 * 1000, true);
            if (postresult == null) { result.Success = false; return result; }
            result.Success = postresult.State == Model.ServiceState.Done ? true : false;
            result.Message.Add(postresult.Message);
            result.Data = postresult.Data;
            return result;
        }
        #endregion

        #region 会员校验与升级
        /// <summary>
        /// 通过openid获取会员id
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public Model.BaseResult GetHyIdByOpenId(string val)
        {
            // Finds a member by openid, locally first and then through the service. The service
            // returns a member id, which is looked up locally and gets the openid stored for next
            // time. The member must be neither deleted nor stopped, and under hy_shopshare 0 a
            // member created by another shop of flag_type 5 is refused. On success Data is a
            // Model.Member with only baseinfo set.
            var result = new Model.BaseResult() { };
            if (string.IsNullOrEmpty(val))
            {
                result.Success = false;
                result.Message.Add($"获取的Openid为空");
                return result;
            }
            var _DAL = new DAL.Tb_HyDAL(dbType);
            var model_member = new Model.Member();
            var hyModel = _DAL.GetForOpenid(val);
            if (hyModel == null)
            {
                var parameter = new Dictionary<string, string> {
                { "APPID", member_appid },//微商城APPID
                {"id_shop_master",id_shop_master},
                {"openid",val }
            };
                Log.Info($"根据openid通过接口获取会员");
                result = MemberPost(ApiUrl.GetHyIdByOpenId, parameter);
                // If the service returns an id unknown locally, hyModel stays null and the service
                // result is returned unchanged at the end.
                if (result.Success && result.Data != null)
                {
                    hyModel = _DAL.GetItem(result.Data.ToString());
                    if (hyModel != null)
                    {
                        hyModel.openid = val;
                        _DAL.UpdateNew(hyModel);
                    }
                }
            }
            if (hyModel != null)
            {
                // Both flag_delete and flag_stop must be 0; if either is set the call fails with
                // Success false and no message.
                if (hyModel.flag_delete == 0 && hyModel.flag_stop == 0)
                {
                }
                else
                {
                    Log.Info($"会员 {hyModel.phone} 状态为停用");
                    result.Success = false;
                    return result;
                }
                if (GetParam("hy_shopshare") == 0)
                {
                    // Unlike CheckMember, only the creating shop's type matters here, not the
                    // current shop's.
                    if (hyModel.id_shop_create != id_shop)//判断
                    {
                        var shop_create = new BLL.Tb_ShopBLL().GetItem(hyModel.id_shop_create);
                        if (shop_create != null && shop_create.flag_type == 5)
                        {
                            Log.Info($"会员 {hyModel.phone} 不能在当前门店使用");
                            result.Success = false;
                            return result;
                        }
                    }
                }
                result.Success = true;
                model_member.baseinfo = hyModel;
                result.Data = model_member;
                return result;
            }
            return result;
        }
        /// <summary>
        /// 会员升级等级确认
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult GetHyUpgradeLevelForPos(Hashtable ht)
        {
            // Asks the service which level the member can move to, with this shop as
            // id_shop_entrance; the result is returned as-is.
            var result = new Model.BaseResult { Success = true };

            var up = new Dictionary<string, string>
            {
                { "APPID", member_appid },//微商城APPID
                { "flag_upgrade",ht["flag_upgrade"].ToString()},
                { "id_hy",ht["id_hy"].ToString()},
                {"id_shop_create",ht["id_shop_create"].ToString()},
                {"id_shop_entrance", id_shop},
                {"id_cyuser",id_cyuser}
            };
            result = MemberPost(ApiUrl.GetHyUpgradeLevelForPos, up,true);

            if (!result.Success)
            {
                return result;
            }

            return result;
        }

        /// <summary>
        /// 会员升级检查其他信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult HyUpgradeLevelBeforeCheckForPos(Hashtable ht)
        {
            // Pre-checks an upgrade purchase with the same fields NewHyUpgradeLevelForPos sends,
            // except that it posts only and writes nothing locally. id_pay comes from the
            // id_payFormPos key.
            var result = new Model.BaseResult { Success = true };

            var up = new Dictionary<string, string>
            {
                { "APPID", member_appid },//微商城APPID
                { "id_masteruser",id_masteruser},
                { "id_cyuser",id_cyuser},
                { "id_shop_create",ht["id_shop_create"].ToString()},
                {"from","netpos端" },
                {"wxAppid","" },
                {"wxOpenid","" },
                {"zf_type","0" },
                { "id_hy",ht["id_hy"].ToString()},
                { "id_hyfl_buy",ht["id_hyfl_buy"].ToString()},
                {"id_bill",ht["id_bill"].ToString() },
                { "dh",ht["dh"].ToString()},
                {"bz",ht["bz"].ToString() },
                { "je",ht["je"].ToString()},
                {"rq_buy",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                {"id_pay",ht["id_payFormPos"].ToString() },
                {"id_shop_entrance", id_shop},
                { "id_create",id_user},
                {"id_upgrade",ht["id_upgrade"].ToString() }
            };
            return MemberPost(ApiUrl.HyUpgradeLevelBeforeCheckForPos, up,true);
        }
        /// <summary>
        /// 会员升级确认
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult NewHyUpgradeLevelForPos(Hashtable ht)
        {
            // Confirms an upgrade with the service, then rewrites the local member with the new
            // class, flags, discount and end date from the reply. A local miss is only logged, and
            // the service result is returned either way.
            var result = new Model.BaseResult { Success = true };

            var up = new Dictionary<string, string>
            {
                { "APPID", member_appid },//微商城APPID
                { "id_masteruser",id_masteruser},
                { "id_cyuser",id_cyuser},
                { "id_shop_create",ht["id_shop_create"].ToString()},
                {"from","netpos端" },
                {"wxAppid","" },
                {"wxOpenid","" },
                {"zf_type","0" },
                { "id_hy",ht["id_hy"].ToString()},
                { "id_hyfl_buy",ht["id_hyfl_buy"].ToString()},
                {"id_bill",ht["id_bill"].ToString() },
                { "dh",ht["dh"].ToString()},
                {"bz",ht["bz"].ToString() },
                { "je",ht["je"].ToString()},
                {"rq_buy",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                {"id_pay",ht["id_payFormPos"].ToString() },
                {"id_shop_entrance", id_shop},
                { "id_create",id_user},
                { "id_upgrade",ht["id_upgrade"].ToString() }
            };
            result = MemberPost(ApiUrl.NewHyUpgradeLevelForPos, up, true);

            if (result.Success)
            {
                var model = Utility.JsonConvert.DeserializeObject<Model.buy_hyfl>(result.Data.ToString());//id_hyfl这里很重要因为这里获取id_hyfl为erp_id，根据这个Id是托管网的id还是管理中心的id判断erp_Id，分离比较好
                // The local record is loaded through GetItem and mapped to Tb_Hy for the DAL
                // update; the boolean outcome of the update is only logged.
                var hy = GetItem(ht["id_hy"].ToString());
                if (hy != null)
                {
                    hy.id_hyfl = model.id_hyfl_erp;
                    hy.flag_cz = model.flag_cz;
                    hy.flag_jf = model.flag_jf;
                    hy.flag_yhlx = model.flag_yhlx;
                    hy.rq_e = model.expired_yearhy;
                    hy.zk = model.zk;
                    var model_save = EntityUtil.Mapper<Model.Tb_Hy, Model.Baseinfo>(hy);
                    var up_result = new DAL.Tb_HyDAL(dbType).Update(model_save);
                    Log.Info($"会员升级成功,立即更改本地会员等级id_hy:{ht["id_hy"].ToString()} "+(up_result?"成功":"失败"));
                }
                else
                {
                    Log.Info($"会员升级成功,查找本地会员不存在id_hy:{ht["id_hy"].ToString()}");
                }
            }
            return result;
        }


        /// <summary>
        /// 会员升级确认
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult DoHyUpgradeLevel(Hashtable ht)
        {
            // Same flow as NewHyUpgradeLevelForPos, but against HyUpgradeLevelForPos, with
            // id_cyuser sent empty, no id_upgrade, and no logging of the local update.
            var result = new Model.BaseResult { Success = true };

            var up = new Dictionary<string, string>
            {
                { "APPID", member_appid },//微商城APPID
                { "id_masteruser",id_masteruser},
                { "id_cyuser",""},//操作员如果空
                { "id_shop_create",ht["id_shop_create"].ToString()},
                {"from","netpos端" },
                {"wxAppid","" },
                {"wxOpenid","" },
                {"zf_type","0" },
                { "id_hy",ht["id_hy"].ToString()},
                { "id_hyfl_buy",ht["id_hyfl_buy"].ToString()},
                {"id_bill",ht["id_bill"].ToString() },
                { "dh",ht["dh"].ToString()},
                {"bz",ht["bz"].ToString() },
                { "je",ht["je"].ToString()},
                {"rq_buy",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                {"id_pay",ht["id_payFormPos"].ToString() },
                {"id_shop_entrance", id_shop},
                { "id_create",id_user}
            };
            result = MemberPost(ApiUrl.HyUpgradeLevelForPos, up, true);

            if (result.Success)
            {
                var model = Utility.JsonConvert.DeserializeObject<Model.buy_hyfl>(result.Data.ToString());//id_hyfl这里很重要因为这里获取id_hyfl为erp_id，根据这个Id是托管网的id还是管理中心的id判断erp_Id，分离比较好
                var hy = GetItem(ht["id_hy"].ToString());
                if (hy != null)
                {
                    hy.id_hyfl = model.id_hyfl_erp;
                    hy.flag_cz = model.flag_cz;
                    hy.flag_jf = model.flag_jf;
                    hy.flag_yhlx = model.flag_yhlx;
                    hy.rq_e = model.expired_yearhy;
                    hy.zk = model.zk;
                    var model_save = EntityUtil.Mapper<Model.Tb_Hy, Model.Baseinfo>(hy);
                    new DAL.Tb_HyDAL(dbType).Update(model_save);
                }
            }
            return result;
        }


        /// <summary>
        /// 验证会员是否可用
        /// </summary>
        /// <param name="member"></param>
        /// <returns></returns>
        public Model.BaseResult CheckMember(Model.Baseinfo member)
        {
            // Decides whether a member may be used in this shop, and checks anything only when
            // hy_shopshare is 0. A member created in another shop then fails if that shop or the
            // current one has flag_type 5. A null member, or one created here, passes.
            var result = new Model.BaseResult { Success = true };
            // The current shop is read from the local settings row id_shop, not from the inherited
            // id_shop.
            string use_shop = new BLL.Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "id_shop")?.value;
            if (GetParam("hy_shopshare") == 0)
            {
                if (member != null)
                {
                    if (member.id_shop_create != use_shop)
                    {
                        var shop = new BLL.Tb_ShopBLL().GetItem(member.id_shop_create);
                        var shop_cu = new BLL.Tb_ShopBLL().GetItem(use_shop);//当前门店
                        if ((shop != null && shop.flag_type == 5) || shop_cu.flag_type == 5)//当前门店为共享会员，则提示不能使用
                        {
                            result.Success = false;
                            result.Message.Add("该会员卡在本店无法使用");
                        }
                    }
                }
            }
            return result;
        }
        #endregion
        #region 储值卡储值消费
        /// <summary>
        /// 储值卡可支付金额校验
        /// </summary>
        /// <param name="member"></param>
        /// <param name="je_ys"></param>
        /// <param name="czk_pay_je"></param>
        /// <returns></returns>
        public Model.BaseResult CheckCzkPayJe_local(Model.Member member, decimal je_ys, decimal czk_pay_je)
        {
            // Works out how much stored value this member may spend on a bill of je_ys. Both
            // limits start at czk_pay_je. The per-bill rule sets canpay_local, and a monthly cap,
            // when configured, lets the service set canpay_service. Data null means neither rule
            // applies to this member.
            Model.hy_can_pay hycanpay = new Model.hy_can_pay() { canpay_local = czk_pay_je, canpay_service = czk_pay_je };
            Model.BaseResult result = new Model.BaseResult() { Success = true, Data = hycanpay };
            try
            {
                var bll = new BLL.Ts_Parm_ShopBLL();
                // hy_czxf_firstuse_zcje = 1 adds the member's current balance je_qm on top of the
                // rule amount.
                var use_czxf = bll.Get("hy_czxf_firstuse_zcje");
                var use_czxf_json = bll.Get("hy_czxf_rule_dd");//储值卡消费规则--按单
                var use_czxf_monthje = bll.Get("hy_czxf_use_je_month");
                Model.Ts_Parm_Shop_hy_czxf_rule_dd czxf_rule = null;
                if (!string.IsNullOrEmpty(use_czxf_json))
                {
                    czxf_rule = Utility.JsonConvert.DeserializeObject<Model.Ts_Parm_Shop_hy_czxf_rule_dd>(use_czxf_json);
                }

                decimal j_czxf_monthje = 0;
                // A monthly cap only counts when it parses to a positive number.
                if (!string.IsNullOrEmpty(use_czxf_monthje) && decimal.TryParse(use_czxf_monthje, out decimal _czxfmonthje) && _czxfmonthje > 0)
                {
                    j_czxf_monthje = _czxfmonthje;
                }
                // With no active per-bill rule and no monthly cap, Data is null and Success stays
                // true.
                if ((czxf_rule == null || czxf_rule.flag_tag == 0) && j_czxf_monthje == 0)
                {
                    result.Data = null;
                    return result;
                }
                // id_hyfl_interface lists the classes the rule covers, and the member's class id
                // must appear in it as a substring; members outside it get Data null. An empty
                // list covers every class.
                if (czxf_rule != null && !string.IsNullOrEmpty(czxf_rule.id_hyfl_interface) && !czxf_rule.id_hyfl_interface.Contains(member.baseinfo.id_hyfl))//非所选择的会员等级
                {
                    result.Data = null;
                    return result;
                }
                // -1 stays in place when there is no rule or flag_tag is not 1, 2 or 3, and is
                // then written to canpay_local.
                decimal temp_je_canpay = -1;
                if (use_czxf == "1")
                {
                    if (czxf_rule != null)
                        switch (czxf_rule.flag_tag)
                        {
                            case 1://1 - 消费满额赠送 - 按照实收金额判断
                                // Case 1 gives a fixed je_use once je_ys reaches je_xf: with je_xf
                                // 100 and je_use 10, any bill of 100 or more gives 10 and a
                                // smaller bill gives 0.
                                temp_je_canpay = je_ys >= czxf_rule.je_xf ? czxf_rule.je_use : 0;
                                // A missing je block on the member adds 0, because
                                // Convert.ToDecimal turns null into 0.
                                temp_je_canpay += Convert.ToDecimal(member.je?.je_qm);
                                break;
                            case 2://2- 每满消费额赠送 - 按照实收金额判断
                                // Case 2 gives je_use for every full je_xf: a bill of 250 with
                                // je_xf 100 and je_use 10 gives Math.Floor(2.5) * 10 = 20.
                                temp_je_canpay = je_ys >= czxf_rule.je_xf ? Math.Floor(je_ys / czxf_rule.je_xf) * czxf_rule.je_use : 0;
                                temp_je_canpay += Convert.ToDecimal(member.je?.je_qm);
                                break;
                            case 3://3- 消费百分比赠送 - 按照实收金额判断
                                // Case 3 takes je_use as a percentage of the whole bill once it
                                // reaches je_xf: je_use 5 on a bill of 250 gives 12.5.
                                var je_per = czxf_rule.je_use / 100;
                                temp_je_canpay = (je_ys >= czxf_rule.je_xf) ? je_ys * je_per : 0;
                                temp_je_canpay += Convert.ToDecimal(member.je?.je_qm);
                                break;
                        }
                    // The amount goes through DecimalExtension.Digit with je_digit places.
                    hycanpay.canpay_local = Utility.DecimalExtension.Digit(temp_je_canpay, je_digit, false);
                    result.Data = hycanpay;
                }
                else
                {
                    // Without the first-use setting the same three cases apply, but the balance is
                    // not added.
                    if (czxf_rule != null)
                        switch (czxf_rule.flag_tag)
                        {
                            case 1://1 - 消费满额赠送 - 按照实收金额判断
                                temp_je_canpay = je_ys >= czxf_rule.je_xf ? czxf_rule.je_use : 0;
                                break;
                            case 2://2- 每满消费额赠送 - 按照实收金额判断
                                temp_je_canpay = je_ys >= czxf_rule.je_xf ? Math.Floor(je_ys / czxf_rule.je_xf) * czxf_rule.je_use : 0;
                                break;
                            case 3://3- 消费百分比赠送 - 按照实收金额判断
                                var je_ds = czxf_rule.je_use / 100;
                                temp_je_canpay = (je_ys >= czxf_rule.je_xf) ? je_ys * je_ds : 0;
                                break;
                        }
                    hycanpay.canpay_local = Utility.DecimalExtension.Digit(temp_je_canpay, je_digit, false);
                    result.Data = hycanpay;
                }

                //从服务器返回刷新本地会员剩余额度情况
                if (j_czxf_monthje > 0)
                {
                    //储值卡每月可储值额度，充值时刷新本地值，如果大于该值且是储值卡则不允许消费
                    var up = new Dictionary<string, string>
                    {
                        { "APPID", member_appid },//微商城APPID
                        {"id_hy",member.baseinfo.id },
                        {"id_shop", id_shop}
                    };
                    // With a monthly cap set, the service reply supplies je_month and
                    // left_je_month, and canpay_service_total takes je_month.
                    var baseresult = MemberPost(ApiUrl.MonthCanPayToCheck, up);
                    // An unsuccessful or empty reply leaves canpay_service at czk_pay_je.
                    if (baseresult.Success && baseresult.Data != null && baseresult.Data.ToString() != "")
                    {
                        Model.hy_czk_use_je_month hy_czk_use_je_month = Utility.JsonConvert.DeserializeObject<Model.hy_czk_use_je_month>(baseresult.Data.ToString());
                        hycanpay.canpay_service_total = hy_czk_use_je_month.je_month;
                        if (hy_czk_use_je_month.je_month > 0 && (hy_czk_use_je_month.left_je_month >= 0))
                        {
                            hycanpay.canpay_service = Utility.DecimalExtension.Digit(hy_czk_use_je_month.left_je_month, je_digit, false);
                        }
                        // When je_month is positive, canpay_service becomes left_je_month, or 0
                        // when that is negative: je_month 500 with left_je_month -20 gives 0.
                        if (hy_czk_use_je_month.je_month > 0)
                        {
                            if (hy_czk_use_je_month.left_je_month >= 0)
                            {
                                hycanpay.canpay_service = Utility.DecimalExtension.Digit(hy_czk_use_je_month.left_je_month, je_digit, false);

                            }
                            else
                            {
                                hycanpay.canpay_service = 0;
                            }
                        }
                        result.Data = hycanpay;
                        return result;
                    }
                }
                    // Reached when there is no monthly cap or the service gave nothing usable;
                    // Data holds the per-bill result.
                    return result;
            }
            catch (Exception ex)
            {
                // Any exception is only logged, and the result keeps Success true with whatever
                // Data was set before the throw.
                Log.Info(ex.Message);
            }
            return result;
        }
        #endregion
        #region 会员支付相关
        /// <summary>
        /// 会员支付
        /// </summary>
        /// <param name="_member"></param>
        /// <param name="_head"></param>
        /// <param name="_sks"></param>
        /// <param name="_body"></param>
        /// <param name="_member_mores"></param>
        /// <param name="rollback_sks"></param>
        /// <param name="_pay_pwd_czk"></param>
        /// <param name="hy_isallow_freepay"></param>
        /// <returns></returns>
        public Model.BaseResult hy_pay(Model.Td_Pos_1 _head, List<Model.Td_Pos_Sk> _sks, List<Model.Td_Pos_2> _body, List<Model.Line> _lines, Model.Member _member, List<Model.Member_More> _member_mores
                , List<string> rollback_sks, List<Model.Tb_Pay> _allpays, bool hy_isallow_freepay, string _use_morecardxf, string _pay_pwd_czk, List<Model.Timescard_Query> _timescard, 
                Model.CouponModel _coupon,Model.douyinCoupon _douyincoupon)
        {
            // Settles the member-related payments of one bill in order. Stored value and point
            // offset go first, in one call when both are present and separately otherwise; time
            // cards, coupons and a Douyin voucher follow. When a stored-value charge call fails,
            // the stored-value pay id is added to rollback_sks before returning; amount checks and
            // other failures return without it. Balances and points in _member are refreshed from
            // each reply.
            var result = new Model.BaseResult() { Success = true };
            try
            {
                // Pay methods are recognised by flag_type: 3 for stored value and 7 for point
                // offset. _allpays must contain one of each, since .id is read from the match.
                var _id_pay_czk = _allpays.FirstOrDefault(a => a.flag_type == 3).id;
                var _id_pay_jfdx = _allpays.FirstOrDefault(a => a.flag_type == 7).id;
                var pos_Sks_czk = _sks.Where(t => t.id_pay == _id_pay_czk).ToList();
                var pos_Sks_jfdx = _sks.Where(t => t.id_pay == _id_pay_jfdx).ToList();
                // When both kinds of tender are on the bill, they go to CzkPayBLL.PayandJfdx as
                // one request carrying the stored-value total, the offset amount and every card in
                // _member_mores.
                if (pos_Sks_jfdx != null && pos_Sks_jfdx.Count > 0 && pos_Sks_czk != null && pos_Sks_czk.Count > 0)//若是储值卡积分抵现混合支付
                {
                    var je_jfdx = 0m;
                    if (pos_Sks_jfdx != null && pos_Sks_jfdx.Count > 0)
                    {
                        je_jfdx = pos_Sks_jfdx.Sum(a => a.je);
                    }
                    var je_czk = Utility.DecimalExtension.Digit(pos_Sks_czk.Sum(t => t.je), je_digit);
                    var data = new List<Model.hy_data>();
                    foreach (var item in _member_mores)
                    {
                        data.Add(new Model.hy_data { id_hy = item.id_hy, password = item.pwd, je = item.je });
                    }                    
                    // The cards' total must be positive and no more than je_ys. Cards of 60 and 50
                    // on a bill of 100 fail, as does a total of 0.
                    if (_member_mores.Sum(a=>a.je) > _head.je_ys || _member_mores.Sum(a => a.je) == 0)
                    {
                        Log.Info("收款异常,请退出收款界面重新操作1");
                        result.Success = false;
                        result.Message.Add("收款异常,请退出收款界面重新操作1");
                        return result;
                    }
                    var ht = new Hashtable
                    {
                        { "je_pay",je_czk},
                        { "auth_code",_pay_pwd_czk},
                        { "pay_type",((int)Model.Enums.PayType.S2B_MemberPay)},
                        { "dh",_head.dh},
                        { "id_bill",_head.id},
                        { "flag_type",_head.flag_type},
                        { "id_hy",_head.id_hy},
                        { "bm_djlx",_head.bm_djlx},
                        { "pay_pwd", _pay_pwd_czk},
                        { "je_dx", je_jfdx},
                        { "je_ys", _head.je_ys},
                        { "data",Utility.JsonConvert.SerializeObject(data)},
                        { "flag_notcheck_hypwd", hy_isallow_freepay?1:0}
                    };

                    result = new CzkPayBLL().PayandJfdx(ht);
                    if (result.Success)
                    {
                        // The reply's BatchConsume holds one entry per card. Only the entry for
                        // _member updates its balances, and jf_qm comes from the top level of the
                        // reply.
                        var pay_consumeResults = Utility.JsonConvert.DeserializeObject<Model.hyPay_Jf_Result>(result.Data.ToString());
                        if (pay_consumeResults.BatchConsume != null)
                        {
                            var member = pay_consumeResults.BatchConsume.FirstOrDefault(a => a.id_hy == _member.baseinfo.id);
                            if (member != null)
                            {
                                _member.je.je_qm = member.je_qm;
                                _member.je.je_qm_zs = member.je_qm_zs;
                                _member.jf.jf_qm = pay_consumeResults.jf_qm;
                            }
                        }
                    }
                    if (!result.Success)
                    {
                        var temp = $"储值卡扣款,扣积分失败";
                        if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                            result.Message.Add(temp);
                        rollback_sks.Add(_id_pay_czk);
                        return result;
                    }
                }
                else
                {
                    // Point offset alone goes through MemberJfdx, using the stored-value password
                    // _pay_pwd_czk. A failure returns without touching rollback_sks.
                    if (pos_Sks_jfdx != null && pos_Sks_jfdx.Count > 0)
                    {
                        if (pos_Sks_jfdx != null && pos_Sks_jfdx.Count > 0)
                        {
                            var ht = new Hashtable
                            {
                                { "bm_djlx",_head.bm_djlx},
                                { "dh",_head.dh},
                                { "id_bill",_head.id},
                                { "id_hy",_member.baseinfo.id},
                                { "je_dx",pos_Sks_jfdx.Sum(a => a.je)},
                                { "je_ys",_head.je_ys},
                                { "password",_pay_pwd_czk},
                                { "flag_notcheck_hypwd", hy_isallow_freepay?1:0}
                            };
                            result = new MemberBLL().MemberJfdx(ht);
                            if (!result.Success)
                            {
                                var temp = $"积分抵现支付失败";
                                if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                                    result.Message.Add(temp);
                                return result;
                            }
                            var jfdx_result = Utility.JsonConvert.DeserializeObject<Model.hyPay_Jf_dx>(result.Data.ToString());
                            // The member's point balance is replaced by jf_qm from the reply.
                            _member.jf.jf_qm = Convert.ToDecimal(jfdx_result.jf_qm);
                        }
                    }
                    if (pos_Sks_czk != null && pos_Sks_czk.Count > 0)
                    {
                        // A stored-value tender summing to 0 charges nothing.
                        if (pos_Sks_czk.Sum(t => t.je) != 0)
                        {
                            // _use_morecardxf = 1 spreads the charge over the cards in
                            // _member_mores, with each card's id, pwd and je going into data.
                            if (_use_morecardxf == "1")
                            {
                                // The stored-value tender total, after DecimalExtension.Digit,
                                // must not exceed je_ys, and the cards must carry a non-zero
                                // total. After the loop, the card total is also checked against
                                // je_ys as in the combined path.
                                if (Utility.DecimalExtension.Digit(pos_Sks_czk.Sum(t => t.je), je_digit) > _head.je_ys || _member_mores.Sum(a => a.je) == 0)
                                {
                                    Log.Info("收款异常,请退出收款界面重新操作2");
                                    result.Success = false;
                                    result.Message.Add("收款异常,请退出收款界面重新操作2");
                                    return result;
                                }
                                var data = new List<Model.hy_data>();
                                foreach (var item in _member_mores)
                                {
                                    data.Add(new Model.hy_data { id_hy = item.id_hy, password = item.pwd, je = item.je });                                    
                                }
                                if (_member_mores.Sum(a => a.je) > _head.je_ys || _member_mores.Sum(a => a.je) == 0)
                                {
                                    Log.Info("收款异常,请退出收款界面重新操作3");
                                    result.Success = false;
                                    result.Message.Add("收款异常,请退出收款界面重新操作3");
                                    return result;
                                }
                                var ht = new Hashtable
                                {
                                    { "bm_djlx",_head.bm_djlx},
                                    { "dh",_head.dh},
                                    { "flag_type",_head.flag_type},
                                    { "id_bill",_head.id},
                                    { "data",Utility.JsonConvert.SerializeObject(data)}
                                };

                                result = new CzkPayBLL().MoreCardsConsume(ht);
                                if (result.Success)
                                {
                                    // Only the reply entry matching _member refreshes its
                                    // balances; other cards' balances are not kept here.
                                    var member = Utility.JsonConvert.DeserializeObject<List<Model.hyPayResult>>(result.Data.ToString()).FirstOrDefault(a => a.id_hy == _member.baseinfo.id);
                                    if (member != null)
                                    {
                                        _member.je.je_qm = member.je_qm;
                                        _member.je.je_qm_zs = member.je_qm_zs;
                                    }
                                }
                                if (!result.Success)
                                {
                                    var temp = $"多储值卡扣款";
                                    if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                                        result.Message.Add(temp);
                                    rollback_sks.Add(_id_pay_czk);
                                    return result;
                                }
                            }
                            else
                            {
                                // For a single card, SaveBillBLL.Pay charges the tender total with
                                // the password of the first entry in _member_mores. _member is
                                // refreshed only if that entry is _member itself, so _member_mores
                                // must not be empty.
                                result = new SaveBillBLL().Pay(_head, _body, _lines, pos_Sks_czk.Sum(t => t.je), Model.Enums.PayType.S2B_MemberPay, _member_mores[0].pwd, _head.dh, hy_isallow_freepay);
                                if (result.Success)
                                {
                                    var data = Utility.JsonConvert.DeserializeObject<Model.hyPayResult>(result.Data.ToString());
                                    if (_member_mores[0].id_hy == _member.baseinfo.id)
                                    {
                                        _member.je.je_qm = data.je_qm;
                                        _member.je.je_qm_zs = data.je_qm_zs;
                                    }
                                }
                            }
                            if (!result.Success)
                            {
                                var temp = $"储值卡扣款失败";
                                if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                                    result.Message.Add(temp);
                                rollback_sks.Add(_id_pay_czk);
                                return result;
                            }
                        }
                    }                   
                }
                // Time cards use flag_type 8 and ?.id, so a missing method yields an empty tender
                // list instead of an exception.
                var _id_pay_ck = _allpays.FirstOrDefault(a => a.flag_type == 8)?.id;
                var pos_Sks_ck = _sks.Where(t => t.id_pay == _id_pay_ck).ToList();
                if (pos_Sks_ck != null && pos_Sks_ck.Count > 0)//纯次卡
                {
                    if (pos_Sks_ck != null && pos_Sks_ck.Count > 0)
                    {
                        // Tb_Hy_TimeCardBLL.ckxf consumes the cards with _timescard passed by ref,
                        // so it can change the caller's list.
                        result = new Tb_Hy_TimeCardBLL().ckxf(_member, _head, _body, ref _timescard);
                        if (!result.Success)
                        {
                            var temp = $"次卡支付失败";
                            if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                                result.Message.Add(temp);
                            return result;
                        }
                    }
                }

                // With a member and no coupon used, the order is still sent to
                // CouponBLL.ConsumeById with a null couponId and the line items. The outcome is
                // only logged and does not change result.
                if (_member != null && _coupon == null)
                {
                    Hashtable clhshJson = new Hashtable();
                    var orderItems = new List<Model.Tb_Shopsp_Coupon>();
                    var tb_shopspfls = new BLL.Tb_SpflBLL().GetList();
                    // Each line becomes a coupon order item, with its goods class path looked up
                    // from Tb_SpflBLL by id_spfl; path is null when the class is unknown.
                    foreach (var item in _lines)
                    {
                        var tb_shopspfl = tb_shopspfls.FirstOrDefault(t => t.id == item?.id_spfl);
                        orderItems.Add(new Model.Tb_Shopsp_Coupon
                        {
                            barcode = item.barcode,
                            bm_sp = item.bm,
                            dj = item.dj,
                            je = item.je,
                            je_pay = item.je_ys,
                            mc_sp = item.mc,
                            sl = item.sl,
                            sp = item.id_sp,
                            sp_type = tb_shopspfl?.path,
                            xh = item.xh,
                        });
                    }
                    string orderItem = Utility.JsonConvert.SerializeObject(orderItems);


                    clhshJson.Add("couponId", _coupon?.couponId);
                    clhshJson.Add("dh", _head.dh);
                    clhshJson.Add("je", _lines.Sum(t => t.je));
                    clhshJson.Add("je_pay", _head.je_ys);
                    if (_member != null)
                    {
                        clhshJson.Add("member", _member.baseinfo.id);
                        clhshJson.Add("member_hyfl_interface", _member.baseinfo.id_hyfl);
                        clhshJson.Add("member_name", _member.baseinfo.name);
                        clhshJson.Add("member_phone", _member.baseinfo.phone);
                    }


                    clhshJson.Add("orderItem", orderItem);
                    Model.BaseResult shtb = new CouponBLL().ConsumeById(clhshJson);
                    if (shtb.Success)
                    {
                        Log.Info("会员消费送券成功");
                    }
                    else
                    {
                        Log.Info("会员消费送券失败");
                    }
                }

                //优惠券
                if (_coupon != null)
                {
                    if (_coupon != null)
                    {
                        Log.Info($"优惠券消费 优惠券id:{_coupon.id_coupon} bm:{_coupon.couponId} je:{_coupon.je} je_use:{_coupon.je_use} 会员id:{_member?.baseinfo?.id}");
                    }
                    // A used coupon is consumed with the same order payload, but this time the
                    // reply replaces result, so its Success is what hy_pay returns.
                    Hashtable clhshJson = new Hashtable();
                    var orderItems = new List<Model.Tb_Shopsp_Coupon>();
                    var tb_shopspfls = new BLL.Tb_SpflBLL().GetList();
                    foreach (var item in _lines)
                    {
                        var tb_shopspfl = tb_shopspfls.FirstOrDefault(t => t.id == item?.id_spfl);
                        orderItems.Add(new Model.Tb_Shopsp_Coupon
                        {
                            barcode = item.barcode,
                            bm_sp = item.bm,
                            dj = item.dj,
                            je = item.je,
                            je_pay = item.je_ys,
                            mc_sp = item.mc,
                            sl = item.sl,
                            sp = item.id_sp,
                            sp_type = tb_shopspfl?.path,
                            xh = item.xh,
                        });
                    }
                    string orderItem = Utility.JsonConvert.SerializeObject(orderItems);


                    clhshJson.Add("couponId", _coupon?.couponId);
                    clhshJson.Add("dh", _head.dh);
                    clhshJson.Add("je", _lines.Sum(t => t.je));
                    clhshJson.Add("je_pay", _head.je_ys);
                    if (_member != null)
                    {
                        clhshJson.Add("member", _member.baseinfo.id);
                        clhshJson.Add("member_hyfl_interface", _member.baseinfo.id_hyfl);
                        clhshJson.Add("member_name", _member.baseinfo.name);
                        clhshJson.Add("member_phone", _member.baseinfo.phone);
                    }
                    clhshJson.Add("orderItem", orderItem);
                    result = new CouponBLL().ConsumeById(clhshJson);
                    // On success the coupon's je_use is spread over the bill lines by
                    // SaveBillBLL.UpdatePayyhFp.
                    if (result.Success && _coupon != null)
                    {
                        Log.Info("使用优惠券消费成功，开始更新金额分摊");
                        //更新抵扣分摊
                        new SaveBillBLL().UpdatePayyhFp(_head.id, _coupon.je_use, _body);
                    }
                    else
                    {
                        Log.Info("使用优惠券消费失败");
                    }
                }
                //抖音优惠券
                if (_douyincoupon != null && result.Success)
                {
                    if (_douyincoupon != null)
                    {
                        Log.Info($"抖音优惠券消费 优惠券id:{_douyincoupon.object_id}  je:{_douyincoupon.market_price}   会员id:{_member?.baseinfo?.id}");
                    }
                    // The Douyin step runs only while result is still successful, which includes
                    // the coupon outcome above. Its tender is the first sk paid with the active
                    // flag_type 44 method, and that sk must exist because its je is read directly
                    // as audit_amount.
                    Model.Tb_Pay couponPay = null;
                    couponPay = _allpays.FirstOrDefault(t => t.flag_type == 44 && t.flag_stop == 0);
                    Model.Td_Pos_Sk couponSource = _sks.FirstOrDefault(t => t.id_pay == couponPay?.id);
                    Hashtable clhshJson = new Hashtable();
                    clhshJson.Add("app_type", "0");
                    clhshJson.Add("object_id", _douyincoupon.object_id);
                    clhshJson.Add("order_id", _head.id);
                    clhshJson.Add("order_dh", _head.dh);
                    // open_id carries the member id, or empty when there is no member.
                    clhshJson.Add("open_id", _member == null ? "" : _member?.baseinfo?.id);
                    clhshJson.Add("audit_count",  "1");
                    clhshJson.Add("audit_amount", couponSource.je.ToString());
                    result = new DouyinBLL().AuditCoupon(clhshJson);
                    if (result.Success && _douyincoupon != null)
                    {
                        Log.Info("抖音使用优惠券消费成功，开始更新金额分摊");
                        //更新抵扣分摊
                        decimal je_use = 0;
                        if (_coupon != null) je_use = _coupon.je_use;
                        // Passes the Douyin tender plus any coupon je_use to UpdatePayyhFp as one
                        // amount: 20 and 5 give 25.
                        new SaveBillBLL().UpdatePayyhFp(_head.id, couponSource.je+ je_use, _body);
                    }
                    else
                    {
                        Log.Info("抖音使用优惠券消费失败");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing pay method, ends as a failure with a generic
                // message; rollback_sks keeps only what was added before the throw.
                Log.Info($"FrmPayment.hy_pay" + ex.Message + ex.StackTrace);
                result.Success = false;
                result.Message.Add("支付出现异常");
            }
            return result;
        }
        /// <summary>
        /// 会员支付-整单支付方式反结账
        /// </summary>
        /// <param name="_member"></param>
        /// <param name="_head"></param>
        /// <param name="_sks"></param>
        /// <param name="_body"></param>
        /// <param name="_member_mores"></param>
        /// <returns></returns>
        public Model.BaseResult hy_refund(Model.Td_Pos_1 _head, List<Model.Td_Pos_Sk> _sks, List<Model.Td_Pos_2> _body, List<Model.Line> _lines, Model.Member _member, List<Model.Member_More> _member_mores
            , List<string> rollback_sks, List<Model.Tb_Pay> _allpays, bool hy_isallow_freepay, string _use_morecardxf, string _pay_pwd_czk, List<Model.Timescard_Query> _timescard)
        {
            // Reverses the stored-value and time-card parts of a bill that was paid as a whole.
            // rollback_sks is cleared first, so afterwards it only names a stored-value refund
            // that failed in this call.
            var result = new Model.BaseResult() { Success = true };
            rollback_sks.Clear();
            try
            {
                var _id_pay_czk = _allpays.FirstOrDefault(a => a.flag_type == 3).id;
                var pos_Sks_czk = _sks.Where(t => t.id_pay == _id_pay_czk).ToList();
                if (pos_Sks_czk != null && pos_Sks_czk.Count > 0)
                {
                    if (pos_Sks_czk.Sum(t => t.je) != 0)
                    {
                        // The refund is always sent as a negative amount, whatever the sign of the
                        // tender: 30 or -30 both become -30.
                        var je = -Math.Abs(pos_Sks_czk.Sum(t => t.je));
                        // Uses _pay_pwd_czk and _head.dh through the same SaveBillBLL.Pay as the
                        // single-card payment path.
                        result = new SaveBillBLL().Pay(_head, _body, _lines, je, Model.Enums.PayType.S2B_MemberPay, _pay_pwd_czk, _head.dh, hy_isallow_freepay);
                        if (result.Success)
                        {
                            var data = Utility.JsonConvert.DeserializeObject<Model.hyPayResult>(result.Data.ToString());
                            if (data != null)
                            {
                                _member.je.je_qm = data.je_qm;
                                _member.je.je_qm_zs = data.je_qm_zs;
                            }
                        }
                        if (!result.Success)
                        {
                            var temp = $"储值卡退款失败";
                            if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                                result.Message.Add(temp);
                            rollback_sks.Add(_id_pay_czk);
                            return result;
                        }
                    }
                }

                var _id_pay_ck = _allpays.FirstOrDefault(a => a.flag_type == 8)?.id;
                var pos_Sks_ck = _sks.Where(t => t.id_pay == _id_pay_ck).ToList();
                if (pos_Sks_ck != null && pos_Sks_ck.Count > 0)//纯次卡
                {
                    if (pos_Sks_ck != null && pos_Sks_ck.Count > 0)
                    {
                        // Calls the same Tb_Hy_TimeCardBLL.ckxf as the payment path, with
                        // _timescard passed by ref.
                        result = new Tb_Hy_TimeCardBLL().ckxf(_member, _head, _body, ref _timescard);
                        if (!result.Success)
                        {
                            var temp = $"次卡退卡失败";
                            if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                                result.Message.Add(temp);
                            return result;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turn the result into a failure.
                Log.Info($"FrmPayment.hy_refund" + ex.Message + ex.StackTrace);
                result.Success = false;
                result.Message.Add("退款出现异常");
            }
            return result;
        }


        public int Updatejbr(string id, string param)
        {
            // Passes param to Tb_HyDAL.Updatejbr for member id and returns the DAL's int result.
            return new DAL.Tb_HyDAL(dbType).Updatejbr(id, param);
        }
        #endregion
        #region Job
        public Model.BaseResult phoneverify(Hashtable ht)
        {
            // Sends content to phone through the PhoneVerify service for this shop.
            var result = new Model.BaseResult { Success = true };
            var parameter = new Dictionary<string, string>
            {
                {"id_masteruser",id_masteruser },
                {"id_shop",id_shop },
                {"phone",ht["phone"].ToString()},
                {"content",ht["content"].ToString()}
            };
            result = WebPost(ApiUrl.PhoneVerify, parameter, 30000);
            return result;
        }

        public int gethybyphone(string phone)
        {
            // The phone is embedded in a raw SQL fragment with single quotes doubled, so O'1
            // becomes O''1, and a null phone becomes phone=''. Returns how many local members
            // match that phone.
            var ht = new Hashtable { { "___", Model.SCBuild.Text("  phone='" + phone?.Replace("'", "''") + "' ", null) } };
            return new DAL.Tb_HyDAL(dbType).GetList_Count(ht);
        }

        #endregion
        #region 积分兑换
        public Model.BaseResult GetJfDhList(Hashtable ht)
        {
            // Pages the redemption catalogue for one member class; page and pageSize are forwarded
            // as text.
            var result = new Model.BaseResult { Success = true };
            var up = new Dictionary<string, string>
            {
                { "id_masteruser", id_masteruser},{"id_shop",id_shop },
                {"page",ht["page"].ToString() },{"pageSize",ht["pageSize"].ToString()},
                {"id_hyfl_interface",ht["id_hyfl_interface"].ToString() }
            };
            result = WebPost(ApiUrl.GetJfDhList, up, 30000);
            return result;
        }

        public Model.BaseResult GetJfDhOneData(Hashtable ht)
        {
            // Loads one redemption item by id as seen by the member id_hy_interface.
            var result = new Model.BaseResult { Success = true };
            var up = new Dictionary<string, string>
            {
                { "id_masteruser", id_masteruser},{"id_shop",id_shop },
                {"id",ht["id"].ToString() },
                {"id_hy_interface",ht["id_hy_interface"].ToString() }
            };
            result = WebPost(ApiUrl.GetJfDhOneData, up,30000);
            return result;
        }

        public Model.BaseResult ExecuteJfdh(Hashtable ht)
        {
            // Redeems sl units of item id for the member; the service result is returned
            // unchanged.
            var result = new Model.BaseResult { Success = true };
            var up = new Dictionary<string, string>
            {
                { "id_masteruser", id_masteruser},
                {"id_shop",id_shop },
                {"id_hy_interface",ht["id_hy_interface"].ToString()},
                {"id",ht["id"].ToString() },
                {"sl",ht["sl"].ToString() }
            };
            result = WebPost(ApiUrl.ExecuteJfdh, up,30000);
            return result;
        }
        #endregion
    }
}
