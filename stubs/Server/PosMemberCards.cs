// 后台服务器替身: 会员次卡 (/MemberService/TimesCard*, TimeCard*), 积分换券 (/LsService/GetJfDh*, ExecuteJfdh,
// UploadJfdhSpFlow), 寄存与取货 (/BusinessService/AddLsjc, GetLsjcZb, AddLsqh), 短信验证 (/MemberService/PhoneVerify:
// 短信网关替身不发短信, 把要发的内容与其中的验证码记在 pos_sms), 人脸服务 (/FaceService/*, /HyFeatureService/*).
// Times cards are rows of tz_hy_timecard (times_in - times_out = times left); deposits are flows of tz_hy_jc.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Dapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class PosMemberCards
    {
        #region 次卡

        /// <summary>
        /// 购买次卡: data [{id_hy, id_timecard, times, day_b, day_e, je, sl, password}], sk_data 付款明细; 储值卡(flag_paytype 3)
        /// 付的部分从会员余额扣除. 同一单号重复提交时按原单应答. 回传新次卡 id 列表.
        /// </summary>
        [Route("/MemberService/TimesCardBuy")]
        static Reply TimesCardBuy(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            if (t.shop == null) return Reply.Fail("门店不存在");
            var items = Pos.Array(req["data"]);
            var sks = Pos.Array(req["sk_data"]) ?? new JArray();
            if (items == null || items.Count == 0) return Reply.Fail("请选择次卡");
            return Pos.Tx(db, conn =>
            {
                var hy = PosMemberService.Hy(conn, t.id_masteruser, Pos.S(items[0], "id_hy"));
                if (hy == null) return Reply.Fail("会员不存在");
                var previous = conn.QueryFirstOrDefault<string>("SELECT id FROM td_hy_timecard_buy WHERE id_hy = @id AND dh = @dh", new { hy.id, dh = req["dh"] });
                if (previous != null)
                    return conn.Query<string>("SELECT id FROM tz_hy_timecard WHERE id_buy = @previous", new { previous }).ToList();
                decimal je_czk = sks.Where(s => Pos.S(s, "flag_paytype") == "3").Sum(s => Pos.D(s, "je_pay"));
                if (je_czk == 0 && req["flag_paytype"] == "3") je_czk = Pos.Dec(req["je_pay"]);
                if (je_czk > 0)
                {
                    string password = req["password"] != "" ? req["password"] : Pos.S(items[0], "password");
                    var pwd = PosMemberService.CheckPassword(hy, password, req["flag_notcheck_hypwd"]);
                    if (pwd != null) return pwd;
                    if (PosMemberService.Consume(conn, hy, t.id_shop, je_czk, req, "ckgm") == null) return Reply.Fail("会员余额不足");
                }
                string id_buy = Pos.NewId();
                var ids = new List<string>();
                foreach (var item in items)
                {
                    var card = conn.QueryFirstOrDefault("SELECT * FROM tb_hy_timecard WHERE id = @id AND id_masteruser = @m AND ifnull(flag_delete, '0') <> '1'", new { id = Pos.S(item, "id_timecard"), m = t.id_masteruser });
                    if (card == null) return Reply.Fail("次卡不存在");
                    if (Pos.Str(card.flag_nosale) == "1") return Reply.Fail("次卡" + card.mc + "已停止销售");
                    decimal sl = Math.Max(Pos.D(item, "sl"), 1), times = Pos.D(item, "times") > 0 ? Pos.D(item, "times") : Pos.Dec(card.times);
                    string id = Pos.NewId();
                    Store.Insert(conn, "tz_hy_timecard", new Dictionary<string, object>
                    {
                        ["id"] = id, ["id_masteruser"] = t.id_masteruser, ["id_hy"] = hy.id, ["id_timecard"] = (string)card.id, ["id_shop_xs"] = t.id_shop,
                        ["id_sp"] = Pos.Str(card.id_sp), ["times_in"] = times * sl, ["times_out"] = 0, ["dj_xs"] = Pos.D(item, "je"),
                        ["je"] = Pos.D(item, "je") * sl, ["day_b"] = Pos.Date(Pos.S(item, "day_b"), Pos.Now),
                        ["day_e"] = Pos.Date(Pos.S(item, "day_e"), "2099-12-31 23:59:59"), ["id_buy"] = id_buy, ["flag_th"] = 0, ["rq_create"] = Pos.Now,
                    });
                    ids.Add(id);
                }
                Store.Insert(conn, "td_hy_timecard_buy", new Dictionary<string, object>
                {
                    ["id"] = id_buy, ["id_masteruser"] = t.id_masteruser, ["id_shop"] = t.id_shop, ["id_hy"] = hy.id, ["dh"] = req["dh"], ["rq"] = Pos.Now,
                    ["je_pay"] = Pos.Dec(req["je_pay"]), ["id_pay"] = req["id_pay"], ["flag_paytype"] = req["flag_paytype"], ["dh_pay"] = req["dh_pay"],
                    ["sk_data"] = req["sk_data"], ["data"] = req["data"], ["id_create"] = req["id_create"], ["id_jbr"] = req["id_jbr"],
                });
                return ids;
            }, "购买成功");
        }

        /// <summary>次卡购买的付款: Tb_Hy_TimeCard_Order {timecard_list, sk_list}</summary>
        [Route("/MemberService/TimecardBuyPayInfo")]
        static Reply TimecardBuyPayInfo(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var card = conn.QueryFirstOrDefault("SELECT * FROM tz_hy_timecard WHERE id = @id AND id_hy = @id_hy AND id_masteruser = @m", new { id = req["id"], id_hy = req["id_hy"], m = t.id_masteruser });
                if (card == null) return Reply.Fail("次卡不存在");
                var buy = conn.QueryFirstOrDefault("SELECT * FROM td_hy_timecard_buy WHERE id = @id", new { id = (string)card.id_buy });
                if (buy == null) return Reply.Fail("未找到次卡购买记录");
                var sks = (Pos.Array((string)buy.sk_data) ?? new JArray()).Select((s, i) => new
                {
                    flag_paytype = Pos.Int(Pos.S(s, "flag_paytype")), flag_sk = Pos.Int(Pos.S(s, "flag_paytype")), id_pay = Pos.S(s, "id_pay"),
                    je_pay = Pos.D(s, "je_pay"), je = Pos.D(s, "je_pay"), sort_id = i + 1, dh_Pay = Pos.S(s, "dh_Pay"),
                }).ToList();
                return Reply.Result(new
                {
                    timecard_list = new[] { new { id = (string)card.id, id_hy = (string)card.id_hy, id_hy_interface = (string)card.id_hy, id_timecard = (string)card.id_timecard, id_timecard_interface = (string)card.id_timecard, je = Pos.Dec(card.je) } },
                    sk_list = sks,
                });
            });
        }

        /// <summary>退次卡: id_zb 次卡的剩余次数退掉; 退款方式为储值卡(flag_paytype 3)时 je 退回会员余额</summary>
        [Route("/MemberService/TimesCardTh")]
        static Reply TimesCardTh(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            if (t.shop == null) return Reply.Fail("门店不存在");
            return Pos.Tx(db, conn =>
            {
                var hy = PosMemberService.Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                var card = conn.QueryFirstOrDefault("SELECT * FROM tz_hy_timecard WHERE id = @id AND id_hy = @id_hy", new { id = req["id_zb"], id_hy = hy.id });
                if (card == null) return Reply.Fail("次卡不存在");
                if ((long)card.flag_th == 1) return Reply.Fail("该次卡已退卡");
                decimal left = Pos.Dec(card.times_in) - Pos.Dec(card.times_out);
                decimal je = Pos.Dec(req["je"]);
                if (left <= 0) return Reply.Fail("该次卡已没有剩余次数");
                if (je < 0 || je > Pos.Dec(card.je)) return Reply.Fail("退款金额不能大于购卡金额");
                conn.Execute("UPDATE tz_hy_timecard SET flag_th = 1, times_out = times_in WHERE id = @id", new { id = (string)card.id });
                Store.Insert(conn, "tz_hy_timecard_flow", new Dictionary<string, object>
                {
                    ["id"] = Pos.NewId(), ["id_card"] = (string)card.id, ["id_hy"] = hy.id, ["id_timecard"] = (string)card.id_timecard, ["id_sp"] = Pos.Str(card.id_sp),
                    ["times"] = left, ["dh"] = req["dh"], ["bm_djlx"] = "HY031", ["rq"] = Pos.Now, ["id_shop"] = t.id_shop,
                });
                if (req["flag_paytype"] == "3" && je > 0)
                    PosMemberService.AddJe(conn, hy, t.id_shop, "ckth", je, 0, req, "退次卡");
                return new { id = (string)card.id, times = left, je };
            }, "退卡成功");
        }

        /// <summary>
        /// 次卡消费: data [{id_hy, id_timecard, id_sp, times, dh, xh, id_billmx, bm_djlx}]; 按到期日先后扣次, times 为负时退回次数.
        /// 回传各次卡的剩余次数.
        /// </summary>
        [Route("/MemberService/TimesCardConsume")]
        static Reply TimesCardConsume(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            var items = Pos.Array(req["data"]);
            if (items == null || items.Count == 0) return Reply.Fail("缺少次卡消费明细");
            return Pos.Tx(db, conn =>
            {
                var touched = new HashSet<string>();
                foreach (var item in items)
                {
                    string id_hy = Pos.S(item, "id_hy"), id_timecard = Pos.S(item, "id_timecard"), id_sp = Pos.S(item, "id_sp");
                    decimal times = Pos.D(item, "times");
                    if (PosMemberService.Hy(conn, t.id_masteruser, id_hy) == null) return Reply.Fail("会员不存在");
                    if (times > 0)
                    {
                        var cards = conn.Query("SELECT * FROM tz_hy_timecard WHERE id_hy = @id_hy AND id_timecard = @id_timecard AND flag_th = 0 AND times_in - times_out > 0 AND (day_e IS NULL OR day_e = '' OR day_e >= @now) AND (day_b IS NULL OR day_b = '' OR day_b <= @now) ORDER BY day_e",
                            new { id_hy, id_timecard, now = Pos.Now }).Where(c => string.IsNullOrEmpty((string)c.id_sp) || id_sp == "" || ((string)c.id_sp).Contains(id_sp)).ToList();
                        if (cards.Sum(c => (decimal)(Pos.Dec(c.times_in) - Pos.Dec(c.times_out))) < times) return Reply.Fail("次卡剩余次数不足");
                        decimal rest = times;
                        foreach (var card in cards)
                        {
                            if (rest <= 0) break;
                            decimal take = Math.Min(rest, Pos.Dec(card.times_in) - Pos.Dec(card.times_out));
                            Use(conn, card, take, item, t.id_shop);
                            rest -= take;
                            touched.Add(id_timecard + "|" + id_hy);
                        }
                    }
                    else if (times < 0)
                    {
                        var card = conn.QueryFirstOrDefault("SELECT * FROM tz_hy_timecard WHERE id_hy = @id_hy AND id_timecard = @id_timecard AND flag_th = 0 AND times_out >= @back ORDER BY day_e DESC", new { id_hy, id_timecard, back = -times });
                        if (card == null) return Reply.Fail("没有可退回次数的次卡");
                        Use(conn, card, times, item, t.id_shop);
                        touched.Add(id_timecard + "|" + id_hy);
                    }
                }
                return touched.Select(k => k.Split('|')).Select(k => new
                {
                    id_timecard = k[0], id_hy = k[1],
                    times_qm = Pos.Dec(conn.ExecuteScalar<double?>("SELECT sum(times_in - times_out) FROM tz_hy_timecard WHERE id_hy = @h AND id_timecard = @c AND flag_th = 0", new { h = k[1], c = k[0] })),
                }).ToList();
            }, "次卡消费成功");
        }

        static void Use(IDbConnection conn, dynamic card, decimal times, JToken item, string id_shop)
        {
            conn.Execute("UPDATE tz_hy_timecard SET times_out = times_out + @times WHERE id = @id", new { times, id = (string)card.id });
            Store.Insert(conn, "tz_hy_timecard_flow", new Dictionary<string, object>
            {
                ["id"] = Pos.NewId(), ["id_card"] = (string)card.id, ["id_hy"] = (string)card.id_hy, ["id_timecard"] = (string)card.id_timecard,
                ["id_sp"] = Pos.S(item, "id_sp"), ["times"] = times, ["dh"] = Pos.S(item, "dh"), ["xh"] = Pos.S(item, "xh"),
                ["id_billmx"] = Pos.S(item, "id_billmx"), ["bm_djlx"] = Pos.S(item, "bm_djlx"), ["rq"] = Pos.Now, ["id_shop"] = id_shop,
            });
        }

        /// <summary>次卡延期: data [{id_hy, id_timecard(或 id), day_e}]</summary>
        [Route("/MemberService/TimeCardDelay")]
        static Reply TimeCardDelay(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            var items = Pos.Array(req["data"]);
            if (items == null || items.Count == 0) return Reply.Fail("缺少延期明细");
            return Pos.Tx(db, conn =>
            {
                int n = 0;
                foreach (var item in items)
                {
                    string day_e = Pos.Date(Pos.S(item, "day_e"), "");
                    if (day_e == "") return Reply.Fail("延期日期无效");
                    n += conn.Execute("UPDATE tz_hy_timecard SET day_e = @day_e WHERE id_masteruser = @m AND id_hy = @id_hy AND flag_th = 0 AND ((@id <> '' AND id = @id) OR (@id = '' AND id_timecard = @id_timecard))",
                        new { day_e, m = t.id_masteruser, id_hy = Pos.S(item, "id_hy"), id = Pos.S(item, "id"), id_timecard = Pos.S(item, "id_timecard") });
                }
                if (n == 0) return Reply.Fail("没有可延期的次卡");
                return n;
            }, "延期成功");
        }

        #endregion

        #region 积分换券

        /// <summary>积分换券活动(当前有效, 会员等级/门店适用): JfConvertQ {rList, total}</summary>
        [Route("/LsService/GetJfDhList")]
        static Reply GetJfDhList(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var rows = db.Query(@"SELECT j.*, c.name AS mc_coupon, c.flag_type AS flag_type_coupon, c.je AS je_coupon, c.zk AS zk_coupon, c.use_je AS use_je_coupon,
                c.rq_b AS rq_b_coupon, c.rq_e AS rq_e_coupon, c.use_sp AS use_sp_coupon,
                (SELECT ifnull(sum(d.sl), 0) FROM tz_hy_jfdh d WHERE d.id_object = j.id) AS sl_sum
                FROM tb_jfconvert_coupon j JOIN tb_coupon c ON c.id = j.id_coupon WHERE j.id_masteruser = @m AND j.flag_delete = 0 AND j.flag_stop = 0
                AND (j.rq_begin IS NULL OR j.rq_begin = '' OR j.rq_begin <= @now) AND (j.rq_end IS NULL OR j.rq_end = '' OR j.rq_end >= @now)
                AND (j.id_shoplist IS NULL OR j.id_shoplist = '' OR instr(j.id_shoplist, @id_shop) > 0)
                AND (@id_hyfl = '' OR j.id_hyfllist IS NULL OR j.id_hyfllist = '' OR instr(j.id_hyfllist, @id_hyfl) > 0) ORDER BY j.rq_create",
                new { m = shop.id_masteruser, now = Pos.Now, id_shop = shop.id, id_hyfl = req["id_hyfl_interface"] });
            int page = Pos.Int(req["page"]), size = Pos.Int(req["pageSize"], 20), n = page * size;
            return Reply.Result(new
            {
                rList = Pos.Page(rows, page, size).Select(r => new
                {
                    rowno = ++n, id = Pos.Str(r.id), id_masteruser = Pos.Str(r.id_masteruser), id_hyfllist = Pos.Str(r.id_hyfllist), id_shoplist = Pos.Str(r.id_shoplist),
                    rq_begin = Pos.Str(r.rq_begin), rq_end = Pos.Str(r.rq_end), id_coupon = Pos.Str(r.id_coupon), mc_coupon = Pos.Str(r.mc_coupon),
                    flag_type_coupon = Pos.Int(Pos.Str(r.flag_type_coupon)), rq_b_coupon = Pos.Date(Pos.Str(r.rq_b_coupon), Pos.Now), rq_e_coupon = Pos.Date(Pos.Str(r.rq_e_coupon), "2099-12-31 23:59:59"),
                    afterday_coupon = 0, je_coupon = Pos.Dec(r.je_coupon), zk_coupon = Pos.Dec(r.zk_coupon), flag_yxq_coupon = 0, use_je_coupon = Pos.Dec(r.use_je_coupon),
                    use_sp_coupon = Pos.Str(r.use_sp_coupon), photo_coupon = "", fl_id_coupon = "", jf_use = Pos.Dec(r.jf_use), sl_limit = Pos.Dec(r.sl_limit),
                    sl_sum = Pos.Dec(r.sl_sum), flag_stop = 0, flag_delete = 0, rq_create = Pos.Str(r.rq_create), mc_state = "进行中",
                    mc_type_coupon = Pos.Int(Pos.Str(r.flag_type_coupon)) == 2 ? "折扣券" : "代金券", mc_shops = "", mc_hyfllist = "", mc_create = "", mc_edit = "",
                }).ToList(),
                total = rows.Count,
            });
        }

        static dynamic JfdhActivity(IDbConnection conn, string id_masteruser, string id)
            => conn.QueryFirstOrDefault(@"SELECT j.*, c.name, c.flag_type, c.je, c.zk, c.use_je, c.rq_b, c.rq_e, c.description AS c_description
                FROM tb_jfconvert_coupon j JOIN tb_coupon c ON c.id = j.id_coupon WHERE j.id = @id AND j.id_masteruser = @m AND j.flag_delete = 0", new { id, m = id_masteruser });

        /// <summary>积分换券活动详情及会员可兑数量: JfConvertQDetail</summary>
        [Route("/LsService/GetJfDhOneData")]
        static Reply GetJfDhOneData(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var a = JfdhActivity(conn, shop.id_masteruser, req["id"]);
                if (a == null) return Reply.Fail("兑换活动不存在");
                var hy = PosMemberService.Hy(conn, shop.id_masteruser, req["id_hy_interface"]);
                decimal sl_hy = hy == null ? 0 : Pos.Dec(conn.ExecuteScalar<double?>("SELECT sum(sl) FROM tz_hy_jfdh WHERE id_object = @id AND id_hy = @h", new { id = (string)a.id, h = hy.id }));
                decimal sl_all = Pos.Dec(conn.ExecuteScalar<double?>("SELECT sum(sl) FROM tz_hy_jfdh WHERE id_object = @id", new { id = (string)a.id }));
                decimal limit = Pos.Dec(a.sl_limit), stock = Pos.Dec(a.sl_stock), jf_use = Pos.Dec(a.jf_use);
                decimal by_jf = hy == null || jf_use <= 0 ? 0 : Math.Floor(PosMemberService.Jf(conn, hy.id) / jf_use);
                decimal can = Math.Min(by_jf, limit > 0 ? limit - sl_hy : by_jf);
                if (stock > 0) can = Math.Min(can, stock - sl_all);
                var tips = new List<string>();
                if (limit > 0) tips.Add("每人限兑" + limit + "张");
                if (by_jf <= 0) tips.Add("积分不足");
                return Reply.Result(new
                {
                    id = (string)a.id, id_coupon = (string)a.id_coupon, mc_coupon = (string)a.name, flag_canbuy = can > 0 ? "1" : "0", zk = Pos.Dec(a.zk),
                    je = Pos.Dec(a.je), jf = jf_use, flag_yxq = 0, flag_type = Pos.Str(a.flag_type), day_b = Pos.Str(a.rq_b), day_e = Pos.Str(a.rq_e), afterday = 0,
                    use_je = Pos.Dec(a.use_je), flag_recharge = 0, flag_negate = 0, sl_hy_dh = sl_hy, sl_all_dh = sl_all,
                    stockLeft = stock > 0 ? (int)(stock - sl_all) : 9999, sl_hy_canbuy = Math.Max(can, 0), description = Pos.Str(a.description), tips,
                });
            });
        }

        /// <summary>积分换券: 扣积分, 发券给会员</summary>
        [Route("/LsService/ExecuteJfdh")]
        static Reply ExecuteJfdh(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            decimal sl = Math.Max(Pos.Dec(req["sl"]), 1);
            return Pos.Tx(db, conn =>
            {
                var a = JfdhActivity(conn, shop.id_masteruser, req["id"]);
                if (a == null) return Reply.Fail("兑换活动不存在");
                var hy = PosMemberService.Hy(conn, shop.id_masteruser, req["id_hy_interface"]);
                if (hy == null) return Reply.Fail("会员不存在");
                decimal sl_hy = Pos.Dec(conn.ExecuteScalar<double?>("SELECT sum(sl) FROM tz_hy_jfdh WHERE id_object = @id AND id_hy = @h", new { id = (string)a.id, h = hy.id }));
                if (Pos.Dec(a.sl_limit) > 0 && sl_hy + sl > Pos.Dec(a.sl_limit)) return Reply.Fail("超出每人限兑数量");
                decimal need = Pos.Dec(a.jf_use) * sl, jf_qm = PosMemberService.Jf(conn, hy.id);
                if (need > jf_qm) return Reply.Fail("会员积分不足");
                string dh = Pos.BillNumber(conn, "JFDH");
                var fake = new Request { Form = new System.Collections.Specialized.NameValueCollection { { "dh", dh }, { "bm_djlx", "JFDH" } } };
                PosMemberService.AddJf(conn, hy, shop.id, "jfhq", -need, 0, fake, "积分换券");
                for (int i = 0; i < sl; i++)
                    PosCouponService.Give(conn, shop.id_masteruser, (string)a.id_coupon, hy.id, dh, shop.id);
                Store.Insert(conn, "tz_hy_jfdh", new Dictionary<string, object>
                {
                    ["id"] = Pos.NewId(), ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["id_hy"] = hy.id, ["id_object"] = (string)a.id,
                    ["flag_object"] = "coupon", ["sl"] = sl, ["jf"] = need, ["dh"] = dh, ["id_bill"] = "", ["rq"] = Pos.Now,
                });
                return new { dh, jf = need, jf_qm = jf_qm - need };
            }, "兑换成功");
        }

        /// <summary>积分兑换商品的流水(门店端整单): 按单记下, 已记过的不重复</summary>
        [Route("/LsService/UploadJfdhSpFlow")]
        static Reply UploadJfdhSpFlow(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var items = Pos.Array(req["json_param"]);
            if (items == null) return Reply.Fail("兑换明细格式错误");
            return db.Run(conn =>
            {
                long n = conn.ExecuteScalar<long>("SELECT count(1) FROM td_hx_upload WHERE id = @id", new { id = "jfdh-" + req["id_bill"] });
                if (n == 0)
                    Store.Insert(conn, "td_hx_upload", new Dictionary<string, object>
                    {
                        ["id"] = "jfdh-" + req["id_bill"], ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["dh"] = req["dh"], ["json"] = req["json_param"], ["rq"] = Pos.Now,
                    });
                return Reply.Result(items.Count, "上传成功");
            });
        }

        #endregion

        #region 寄存与取货

        /// <summary>会员寄存商品(LS070): shopspList [{id_shopsp, id_kcsp, id_sp, sl, ...}] -> Jcresult {id, dh}</summary>
        [Route("/BusinessService/AddLsjc")]
        static Reply AddLsjc(Request req, Store db) => Jc(req, db, "LS070", 1);

        /// <summary>会员取货(LS080): 取货数量不得大于寄存余量 -> Jcresult {id, dh}</summary>
        [Route("/BusinessService/AddLsqh")]
        static Reply AddLsqh(Request req, Store db) => Jc(req, db, "LS080", -1);

        static Reply Jc(Request req, Store db, string bm_djlx, int sign)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var items = Pos.Array(req["shopspList"]);
            if (items == null || items.Count == 0) return Reply.Fail("请选择商品");
            return Pos.Tx(db, conn =>
            {
                var hy = PosMemberService.Hy(conn, shop.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                string id = Pos.NewId(), dh = Pos.BillNumber(conn, bm_djlx);
                foreach (var item in items)
                {
                    decimal sl = Pos.D(item, "sl");
                    if (sl <= 0) return Reply.Fail("数量必须大于0");
                    string id_shopsp = Pos.S(item, "id_shopsp");
                    if (sign < 0)
                    {
                        decimal left = Pos.Dec(conn.ExecuteScalar<double?>("SELECT sum(sl) FROM tz_hy_jc WHERE id_hy = @h AND id_shopsp = @id_shopsp", new { h = hy.id, id_shopsp }));
                        if (sl > left) return Reply.Fail("取货数量大于寄存数量");
                    }
                    Store.Insert(conn, "tz_hy_jc", new Dictionary<string, object>
                    {
                        ["id"] = Pos.NewId(), ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["id_hy"] = hy.id, ["id_bill"] = id, ["dh"] = dh,
                        ["bm_djlx"] = bm_djlx, ["id_shopsp"] = id_shopsp, ["id_kcsp"] = Pos.S(item, "id_kcsp"), ["id_sp"] = Pos.S(item, "id_sp"),
                        ["barcode"] = Pos.S(item, "barcode"), ["dw"] = Pos.S(item, "dw"), ["zhl"] = Pos.D(item, "zhl") == 0 ? 1 : Pos.D(item, "zhl"),
                        ["sl"] = sign * sl, ["dj_ls"] = Pos.D(item, "dj_ls"), ["bz"] = Pos.S(item, "bz"), ["rq"] = Pos.Date(req["rq"], Pos.Now), ["id_jbr"] = req["id_jbr"],
                    });
                }
                return new { id, dh };
            }, sign > 0 ? "寄存成功" : "取货成功");
        }

        /// <summary>会员寄存余量: [Td_Ls_Jc_Zb]</summary>
        [Route("/BusinessService/GetLsjcZb")]
        static Reply GetLsjcZb(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var rows = db.Query(@"SELECT j.id_shopsp, max(j.id_kcsp) AS id_kcsp, max(j.barcode) AS barcode, max(j.dw) AS dw, max(s.mc) AS mc,
                sum(CASE WHEN j.sl > 0 THEN j.sl ELSE 0 END) AS sl_in, -sum(CASE WHEN j.sl < 0 THEN j.sl ELSE 0 END) AS sl_out, sum(j.sl) AS sl_qm
                FROM tz_hy_jc j LEFT JOIN tb_shopsp s ON s.id = j.id_shopsp WHERE j.id_hy = @id_hy AND j.id_masteruser = @m GROUP BY j.id_shopsp HAVING sum(j.sl) > 0",
                new { id_hy = req["id_hy"], m = shop.id_masteruser });
            return Reply.Result(rows.Select(r => new
            {
                id_kcsp = Pos.Str(r.id_kcsp), id_shopsp = Pos.Str(r.id_shopsp), barcode = Pos.Str(r.barcode), mc = Pos.Str(r.mc), dw = Pos.Str(r.dw),
                sl_in = Pos.Dec(r.sl_in), sl_out = Pos.Dec(r.sl_out), sl_qm = Pos.Dec(r.sl_qm),
            }).ToList());
        }

        #endregion

        #region 短信验证

        /// <summary>短信网关替身: 不发送, 把 phone 与 content(及其中的验证码数字)记入 pos_sms</summary>
        [Route("/MemberService/PhoneVerify")]
        static Reply PhoneVerify(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            string phone = req["phone"].Trim();
            if (!Regex.IsMatch(phone, @"^1\d{10}$")) return Reply.Fail("手机号码格式不正确");
            if (req["content"] == "") return Reply.Fail("短信内容为空");
            var code = Regex.Match(req["content"], @"\d{4,8}");
            db.Insert("pos_sms", new Dictionary<string, object>
            {
                ["id"] = Pos.NewId(), ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["phone"] = phone, ["content"] = req["content"],
                ["code"] = code.Success ? code.Value : "", ["rq"] = Pos.Now,
            });
            return Reply.Result(null, "短信已发送");
        }

        #endregion

        #region 人脸

        static dynamic Face(Store db, ShopRow shop) => db.First<dynamic>("SELECT * FROM pos_face_service WHERE id_shop = @id", new { shop.id });

        /// <summary>门店是否开通人脸服务: FaceServiceInfo {mc, sl}</summary>
        [Route("/FaceService/IsOpen")]
        [Route("/FaceService/GetFaceServiceNumber")]
        static Reply FaceIsOpen(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var face = Face(db, shop);
            if (face == null || (long)face.flag_open != 1) return Reply.Fail("门店未开通人脸服务");
            return Reply.Result(new { mc = "人脸识别", sl = (int)(long)face.times_left });
        }

        /// <summary>人脸识别一次: 成功(flag_status 1)时扣一次</summary>
        [Route("/FaceService/SubtractFaceServiceNumber")]
        static Reply SubtractFaceServiceNumber(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var face = conn.QueryFirstOrDefault("SELECT * FROM pos_face_service WHERE id_shop = @id", new { shop.id });
                if (face == null || (long)face.flag_open != 1) return Reply.Fail("门店未开通人脸服务");
                if (req["flag_status"] == "1")
                {
                    if ((long)face.times_left <= 0) return Reply.Fail("人脸识别次数已用完");
                    conn.Execute("UPDATE pos_face_service SET times_left = times_left - 1 WHERE id_shop = @id", new { shop.id });
                }
                Store.Insert(conn, "pos_face_log", new Dictionary<string, object>
                {
                    ["id"] = Pos.NewId(), ["id_shop"] = shop.id, ["id_lszd"] = req["id_lszd"], ["id_user"] = req["id_user"], ["id_hy"] = req["id_hy"],
                    ["flag_status"] = req["flag_status"], ["code"] = "", ["rq"] = Pos.Now,
                });
                long left = conn.ExecuteScalar<long>("SELECT times_left FROM pos_face_service WHERE id_shop = @id", new { shop.id });
                return Reply.Result(new { mc = "人脸识别", sl = (int)left });
            });
        }

        /// <summary>终端激活记录(赠送次数的激活码)</summary>
        [Route("/FaceService/AddLszdActiveRecord")]
        static Reply AddLszdActiveRecord(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            if (req["code"] == "") return Reply.Fail("激活码为空");
            if (db.Scalar<long>("SELECT count(1) FROM pos_face_log WHERE id_shop = @id AND code = @code", new { shop.id, code = req["code"] }) > 0)
                return Reply.Fail("该激活码已使用");
            db.Insert("pos_face_log", new Dictionary<string, object>
            {
                ["id"] = Pos.NewId(), ["id_shop"] = shop.id, ["id_lszd"] = req["id_lszd"], ["id_user"] = req["id_user"], ["id_hy"] = "",
                ["flag_status"] = "active", ["code"] = req["code"], ["rq"] = Pos.Now,
            });
            return Reply.Result(null, "激活成功");
        }

        /// <summary>会员人脸特征登记(每个会员一条)</summary>
        [Route("/HyFeatureService/Register")]
        static Reply HyFeatureRegister(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            if (req["feature"] == "") return Reply.Fail("人脸特征为空");
            return db.Run(conn =>
            {
                var hy = PosMemberService.Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                string id = conn.ExecuteScalar<string>("SELECT id FROM tb_hy_feature WHERE id_hy = @id", new { hy.id });
                if (id == null)
                    Store.Insert(conn, "tb_hy_feature", new Dictionary<string, object>
                    {
                        ["id"] = id = Pos.NewId(), ["id_masteruser"] = t.id_masteruser, ["id_hy"] = hy.id, ["feature"] = req["feature"], ["pic_path"] = req["pic"],
                        ["flag_delete"] = 0, ["rq_create"] = Pos.Now, ["id_create"] = "", ["rq_edit"] = Pos.Now, ["id_edit"] = "", ["nlast"] = "0",
                    });
                else
                    conn.Execute("UPDATE tb_hy_feature SET feature = @feature, pic_path = @pic, rq_edit = @now WHERE id = @id", new { feature = req["feature"], pic = req["pic"], now = Pos.Now, id });
                return Reply.Result(id, "登记成功");
            });
        }

        /// <summary>会员人脸特征: Tb_Hy_Feature</summary>
        [Route("/HyFeatureService/GetData")]
        static Reply HyFeatureGetData(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            var row = db.Rows("SELECT id_masteruser, id, id_hy, feature, pic_path, flag_delete, rq_create, id_create, rq_edit, id_edit, nlast FROM tb_hy_feature WHERE id_hy = @id_hy AND id_masteruser = @m AND flag_delete = 0",
                new { id_hy = req["id_hy"], m = t.id_masteruser }).FirstOrDefault();
            return row == null ? Reply.Fail("会员未登记人脸") : Reply.Result(JsonConvert.SerializeObject(row));
        }

        #endregion
    }
}
