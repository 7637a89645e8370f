// 后台服务器替身: 优惠券 (/Coupon/*, /coupon/UserCouponList; 会员系统签名, 门店字段 shop) 与抖音团购券
// (/DouYinClientService/*; 门店票据签名). A member's coupons are rows of tb_coupon_user (state unused -> locked by
// a bill -> used, or back); what a coupon takes off a bill is worked out from its definition (tb_coupon: 满减 je /
// 折扣 zk (几折: 9 为九折), 最低消费 use_je, 适用商品 use_sp) and the bill's amounts. Douyin vouchers are rows of
// tb_douyin_coupon, each redemption a row of tb_douyin_verify; the payment screen checks and redeems a bill's vouchers
// by JSON (/checkCouponUseInfo, /wxpay/verifyCoupon).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class PosCouponService
    {
        /// <summary>发一张券给会员(有效期取券定义)</summary>
        public static string Give(IDbConnection conn, string id_masteruser, string id_coupon, string id_hy, string dh, string id_shop)
        {
            var c = conn.QueryFirst("SELECT * FROM tb_coupon WHERE id = @id_coupon", new { id_coupon });
            string id = Pos.BillNumber(conn, "YHQ");
            Store.Insert(conn, "tb_coupon_user", new Dictionary<string, object>
            {
                ["id"] = id, ["id_masteruser"] = id_masteruser, ["id_coupon"] = id_coupon, ["id_hy"] = id_hy, ["state"] = "unused",
                ["rq_b"] = Pos.Str(c.rq_b), ["rq_e"] = Pos.Str(c.rq_e), ["dh_send"] = dh, ["id_shop_send"] = id_shop, ["rq_create"] = Pos.Now,
            });
            return id;
        }

        static dynamic UserCoupon(IDbConnection conn, string id_masteruser, string id)
            => conn.QueryFirstOrDefault(@"SELECT u.*, c.name, c.flag_type, c.je, c.zk, c.use_je, c.use_shop, c.use_sp, c.flag_stop
                FROM tb_coupon_user u JOIN tb_coupon c ON c.id = u.id_coupon WHERE u.id = @id AND u.id_masteruser = @m", new { id, m = id_masteruser });

        /// <summary>订单中券可用的金额基数: 限定商品时为这些商品的应收, 否则为整单应收</summary>
        static decimal Base(dynamic c, JArray items, decimal je_pay)
        {
            string use_sp = Pos.Str(c.use_sp);
            if (use_sp == "" || items == null) return je_pay;
            return items.Where(i => use_sp.Split(',').Contains(Pos.S(i, "sp"))).Sum(i => Pos.D(i, "je_pay"));
        }

        /// <summary>券在此单的抵扣额; 不可用时 reason 说明原因</summary>
        static decimal Discount(dynamic c, string id_shop, JArray items, decimal je_pay, out string reason)
        {
            reason = null;
            string now = Pos.Now;
            if ((long)c.flag_stop == 1) reason = "券已停用";
            else if (Pos.Str(c.rq_b) != "" && string.CompareOrdinal(Pos.Str(c.rq_b), now) > 0) reason = "券未到使用日期";
            else if (Pos.Str(c.rq_e) != "" && string.CompareOrdinal(Pos.Str(c.rq_e), now) < 0) reason = "券已过期";
            else if (Pos.Str(c.use_shop) != "" && !Pos.Str(c.use_shop).Contains(id_shop)) reason = "券不能在本门店使用";
            if (reason != null) return 0;
            decimal basis = Base(c, items, je_pay);
            if (basis <= 0 || basis < Pos.Dec(c.use_je))
            {
                reason = "未达到券的使用条件(满" + Pos.Dec(c.use_je) + "元)";
                return 0;
            }
            decimal off = (long)c.flag_type == 2 ? Math.Round(basis * (10 - Pos.Dec(c.zk)) / 10, 2, MidpointRounding.AwayFromZero) : Math.Min(Pos.Dec(c.je), basis);
            return Math.Min(off, je_pay);
        }

        static object CouponModel(dynamic c, decimal je_use) => new
        {
            couponId = (string)c.id, id_coupon = (string)c.id_coupon, rq_b = Pos.Str(c.rq_b), rq_e = Pos.Str(c.rq_e), je_use, je_canUse = Pos.Dec(c.use_je),
            name = Pos.Str(c.name), je = Pos.Dec(c.je), zk = Pos.Dec(c.zk), flag_type = (int)(long)c.flag_type, limitSp = Pos.Str(c.use_sp) != "",
            // 收银端按券号(id / card_no)与券定义(couponMangerId)占用、查询券
            id = (string)c.id, card_no = (string)c.id, couponMangerId = Guid.TryParse((string)c.id_coupon, out Guid g) ? g : Guid.Empty, status = RealStatus(c),
        };

        /// <summary>券的实时状态: UNUSED(未用, 含被单据占用) / USED / INVALID(作废) / EXPIRED</summary>
        static string RealStatus(dynamic c)
            => (string)c.state == "used" ? "USED" : (string)c.state == "void" ? "INVALID"
                : Pos.Str(c.rq_e) != "" && string.CompareOrdinal(Pos.Str(c.rq_e), Pos.Now) < 0 ? "EXPIRED" : "UNUSED";

        /// <summary>会员在此单可用的券: [CouponModel]</summary>
        [Route("/Coupon/GetAllByOrderInfo")]
        static Reply GetAllByOrderInfo(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "shop");
            if (fail != null) return fail;
            if (req["member"] == "") return Reply.Result(new object[0]);
            var items = Pos.Array(req["orderItem"]);
            decimal je_pay = Pos.Dec(req["je_pay"]);
            return db.Run(conn =>
            {
                var list = new List<object>();
                foreach (var id in conn.Query<string>("SELECT id FROM tb_coupon_user WHERE id_masteruser = @m AND id_hy = @member AND state = 'unused' ORDER BY rq_e", new { m = t.id_masteruser, member = req["member"] }))
                {
                    var c = UserCoupon(conn, t.id_masteruser, id);
                    decimal off = Discount(c, t.id_shop, items, je_pay, out string reason);
                    if (reason == null && off > 0) list.Add(CouponModel(c, off));
                }
                return Reply.Result(list);
            });
        }

        /// <summary>券号查券: CouponUserById_resutl</summary>
        [Route("/Coupon/GetCouponUserById")]
        static Reply GetCouponUserById(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "shop");
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var c = UserCoupon(conn, t.id_masteruser, req["id"]);
                if (c == null) return Reply.Fail("券号不存在");
                if ((string)c.state != "unused") return Reply.Fail((string)c.state == "used" ? "券已使用" : "券已被锁定");
                return Reply.Result(new { id_cu = (string)c.id, je_use_cu = (long)c.flag_type == 2 ? 0m : Pos.Dec(c.je), je_c = Pos.Dec(c.je), zk_c = Pos.Dec(c.zk), flag_type_c = (int)(long)c.flag_type });
            });
        }

        /// <summary>锁券: couponId(逗号分隔) 按顺序在此单上计算抵扣, 锁给单号 dh -> {discountAmount}</summary>
        [Route("/Coupon/LockCoupon")]
        static Reply LockCoupon(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "shop");
            if (fail != null) return fail;
            if (req["dh"] == "") return Reply.Fail("单号为空");
            var items = Pos.Array(req["orderItem"]);
            decimal left = Pos.Dec(req["je_pay"]);
            return Pos.Tx(db, conn =>
            {
                decimal total = 0;
                foreach (string id in req["couponId"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var c = UserCoupon(conn, t.id_masteruser, id);
                    if (c == null) return Reply.Fail("券号" + id + "不存在");
                    if ((string)c.state == "used" || ((string)c.state == "locked" && (string)c.dh_lock != req["dh"])) return Reply.Fail("券" + id + "已被使用或锁定");
                    if (!string.IsNullOrEmpty((string)c.id_hy) && req["member"] != "" && (string)c.id_hy != req["member"]) return Reply.Fail("券" + id + "不属于当前会员");
                    decimal off = Discount(c, t.id_shop, items, left, out string reason);
                    if (reason != null) return Reply.Fail(reason);
                    conn.Execute("UPDATE tb_coupon_user SET state = 'locked', dh_lock = @dh, je_lock = @off WHERE id = @id", new { dh = req["dh"], off, id });
                    total += off;
                    left -= off;
                }
                if (total <= 0) return Reply.Fail("没有可锁定的券");
                return new { discountAmount = total };
            }, "锁券成功");
        }

        /// <summary>解锁: 单号 dh 锁定的这些券放回未使用</summary>
        [Route("/Coupon/UnLockCoupon")]
        static Reply UnLockCoupon(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "shop");
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                int n = 0;
                foreach (string id in req["couponId"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    n += conn.Execute("UPDATE tb_coupon_user SET state = 'unused', dh_lock = NULL, je_lock = 0 WHERE id = @id AND id_masteruser = @m AND state = 'locked' AND dh_lock = @dh",
                        new { id, m = t.id_masteruser, dh = req["dh"] });
                return Reply.Result(n, "解锁成功");
            });
        }

        /// <summary>
        /// 结算通知: couponId 非空时这些券在单号 dh 上用掉(已锁的按锁定额); couponId 为空时按消费金额 je_pay 给会员发满额赠送的券
        /// (同一单号只发一次).
        /// </summary>
        [Route("/Coupon/ConsumeById")]
        static Reply ConsumeById(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "shop");
            if (fail != null) return fail;
            var items = Pos.Array(req["orderItem"]);
            decimal je_pay = Pos.Dec(req["je_pay"]);
            return Pos.Tx(db, conn =>
            {
                var ids = req["couponId"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (ids.Length > 0)
                {
                    var used = new List<object>();
                    foreach (string id in ids)
                    {
                        var c = UserCoupon(conn, t.id_masteruser, id);
                        if (c == null) return Reply.Fail("券号" + id + "不存在");
                        if ((string)c.state == "used" && (string)c.dh_use == req["dh"]) { used.Add(new { couponId = id, je_use = Pos.Dec(c.je_use) }); continue; }
                        decimal off;
                        if ((string)c.state == "locked" && (string)c.dh_lock == req["dh"]) off = Pos.Dec(c.je_lock);
                        else if ((string)c.state == "unused")
                        {
                            off = Discount(c, t.id_shop, items, je_pay, out string reason);
                            if (reason != null) return Reply.Fail(reason);
                        }
                        else return Reply.Fail("券" + id + "已被使用或锁定");
                        conn.Execute("UPDATE tb_coupon_user SET state = 'used', dh_use = @dh, rq_use = @now, je_use = @off, id_shop_use = @shop, id_user_use = @employer WHERE id = @id",
                            new { dh = req["dh"], now = Pos.Now, off, shop = t.id_shop, employer = req["employer"], id });
                        used.Add(new { couponId = id, je_use = off });
                    }
                    return used;
                }
                if (req["member"] == "" || PosMemberService.Hy(conn, t.id_masteruser, req["member"]) == null) return Reply.Fail("无会员不赠券");
                var sent = conn.Query<string>("SELECT id FROM tb_coupon_user WHERE id_masteruser = @m AND dh_send = @dh", new { m = t.id_masteruser, dh = req["dh"] }).ToList();
                if (sent.Count > 0) return sent;
                foreach (var def in conn.Query("SELECT * FROM tb_coupon WHERE id_masteruser = @m AND flag_stop = 0 AND give_je > 0 AND give_je <= @je_pay AND (rq_e IS NULL OR rq_e = '' OR rq_e >= @now) AND (use_shop IS NULL OR use_shop = '' OR instr(use_shop, @shop) > 0)",
                    new { m = t.id_masteruser, je_pay, now = Pos.Now, shop = t.id_shop }).ToList())
                    sent.Add(Give(conn, t.id_masteruser, (string)def.id, req["member"], req["dh"], t.id_shop));
                return sent;
            }, "操作成功");
        }

        /// <summary>整单退货: 单号 dh 用掉的券放回, 该单赠送且未用的券作废</summary>
        [Route("/Coupon/ResumeCouponByLsdd")]
        static Reply ResumeCouponByLsdd(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "shop");
            if (fail != null) return fail;
            if (req["dh"] == "") return Reply.Fail("单号为空");
            return db.Run(conn =>
            {
                int back = conn.Execute("UPDATE tb_coupon_user SET state = 'unused', dh_use = NULL, rq_use = NULL, je_use = 0, dh_lock = NULL, je_lock = 0 WHERE id_masteruser = @m AND state = 'used' AND dh_use = @dh", new { m = t.id_masteruser, dh = req["dh"] });
                int voided = conn.Execute("UPDATE tb_coupon_user SET state = 'void' WHERE id_masteruser = @m AND state = 'unused' AND dh_send = @dh", new { m = t.id_masteruser, dh = req["dh"] });
                return Reply.Result(new { back, voided }, "券已释放");
            });
        }

        /// <summary>单号 dh 赠送的券: [QueryHadSendedCouponForLsdd_Result]</summary>
        [Route("/Coupon/QueryHadSendedCouponForLsdd")]
        static Reply QueryHadSendedCouponForLsdd(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            var rows = db.Query(@"SELECT u.id, u.id_coupon, c.name, c.flag_type, c.je, c.zk, u.je_use FROM tb_coupon_user u JOIN tb_coupon c ON c.id = u.id_coupon
                WHERE u.id_masteruser = @m AND u.dh_send = @dh AND u.state <> 'void'", new { m = t.id_masteruser, dh = req["dh"] });
            return Reply.Result(rows.Select(r => new
            {
                id_coupon_user = (string)r.id, id_coupon = (string)r.id_coupon, mc_coupon = Pos.Str(r.name), flag_type_coupon = (int)(long)r.flag_type,
                je_coupon = Pos.Dec(r.je), sl_coupon = 1m, je_use_coupon = Pos.Dec(r.je_use), zk_coupon = Pos.Dec(r.zk), id_bill_marketing = "", mc_marketing = "消费满额赠券",
            }).ToList());
        }

        /// <summary>会员的券(分页, 应答为 PageData 本身): pageIndex 从 1 开始</summary>
        [Route("/coupon/UserCouponList")]
        static Reply UserCouponList(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "shop");
            if (fail != null) return Reply.Json(new { Data = new object[0], DataCount = 0, PageIndex = 1, PageSize = 0, PageCount = 0 });
            string state = req["state"] == "" ? "unused" : req["state"];
            var rows = db.Query(@"SELECT u.*, c.name, c.flag_type, c.je, c.zk, c.use_je, c.use_sp FROM tb_coupon_user u JOIN tb_coupon c ON c.id = u.id_coupon
                WHERE u.id_masteruser = @m AND u.id_hy = @member AND u.state = @state AND (u.rq_e IS NULL OR u.rq_e = '' OR u.rq_e >= @now) ORDER BY u.rq_e",
                new { m = t.id_masteruser, member = req["member"], state, now = Pos.Now });
            int index = Math.Max(Pos.Int(req["pageIndex"], 1), 1), size = Pos.Int(req["pageSize"], 10);
            return Reply.Json(new
            {
                Data = Pos.Page(rows, index - 1, size).Select(r => CouponModel(r, (long)r.flag_type == 2 ? 0m : Pos.Dec(r.je))).ToList(),
                DataCount = rows.Count, PageIndex = index, PageSize = size, PageCount = size <= 0 ? 1 : (rows.Count + size - 1) / size,
            });
        }

        /// <summary>
        /// 查券: couponId 为券号; flagUsed=1 时被单据占用(locked)的券也算可用, 否则只认未使用的券.
        /// -> CouponModel, subtotal 为券定义 [{flag_type, je, zk, use_je, use_sp, use_shop}]
        /// </summary>
        [Route("/Coupon/SelectCoupon")]
        static Reply SelectCoupon(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "shop");
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var c = UserCoupon(conn, t.id_masteruser, req["couponId"]);
                if (c == null) return Reply.Fail("券号不存在");
                string state = (string)c.state;
                if (state != "unused" && !(state == "locked" && req["flagUsed"] == "1")) return Reply.Fail(state == "locked" ? "券已被锁定" : "券已使用");
                JObject model = JObject.FromObject((object)CouponModel(c, (long)c.flag_type == 2 ? 0m : Pos.Dec(c.je)));
                model["subtotal"] = JArray.FromObject(new[] { new { id_coupon = (string)c.id_coupon, name = Pos.Str(c.name), flag_type = (int)(long)c.flag_type, je = Pos.Dec(c.je), zk = Pos.Dec(c.zk), use_je = Pos.Dec(c.use_je), use_sp = Pos.Str(c.use_sp), use_shop = Pos.Str(c.use_shop) } });
                return Reply.Result(model);
            });
        }

        /// <summary>验券状态(mode 1: 查询): 券号 card_no(券定义 couponMangerId 给出时须相符) -> {RealStatus}</summary>
        [Route("/Coupon/OuponModeDouPublic")]
        static Reply OuponModeDouPublic(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "shop");
            if (fail != null) return fail;
            if (req["mode"] != "1") return Reply.Fail("不支持的验券方式");
            return db.Run(conn =>
            {
                var c = UserCoupon(conn, t.id_masteruser, req["card_no"]);
                if (c == null || (Guid.TryParse(req["couponMangerId"], out Guid g) && g != Guid.Empty && !string.Equals((string)c.id_coupon, req["couponMangerId"], StringComparison.OrdinalIgnoreCase)))
                    return Reply.Fail("券号不存在");
                return Reply.Result(new { RealStatus = RealStatus(c) });
            });
        }

        /// <summary>单据占用券: 券号 couponId 由单号 dh 占用(locked, 抵扣额待 SpCouponFormula 算出)</summary>
        [Route("/Coupon/UseCoupon")]
        static Reply UseCoupon(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "shop");
            if (fail != null) return fail;
            if (req["dh"] == "") return Reply.Fail("单号为空");
            return Pos.Tx(db, conn =>
            {
                var c = UserCoupon(conn, t.id_masteruser, req["couponId"]);
                if (c == null) return Reply.Fail("券号不存在");
                if ((string)c.state == "locked" && (string)c.dh_lock == req["dh"]) return null;
                if ((string)c.state != "unused") return Reply.Fail((string)c.state == "locked" ? "券已被其他单据占用" : "券已使用");
                if (RealStatus(c) != "UNUSED") return Reply.Fail("券已过期");
                conn.Execute("UPDATE tb_coupon_user SET state = 'locked', dh_lock = @dh, je_lock = 0 WHERE id = @id", new { dh = req["dh"], id = (string)c.id });
                return null;
            }, "券已占用");
        }

        /// <summary>
        /// 释放单号 dh 占用的券: id 给出时只放会员(id_hy)、券定义(id_coupon)或券号为 id 的券; je &gt; 0 时已记为收款的这部分
        /// 抵扣额(按券号顺序累计到 je 为止的券)保留占用.
        /// </summary>
        [Route("/Coupon/UnCouponUsed")]
        static Reply UnCouponUsed(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "shop");
            if (fail != null) return fail;
            decimal keep = Pos.Dec(req["je"]);
            return Pos.Tx(db, conn =>
            {
                var held = conn.Query("SELECT id, je_lock FROM tb_coupon_user WHERE id_masteruser = @m AND state = 'locked' AND dh_lock = @dh AND (@id = '' OR id_hy = @id OR id_coupon = @id OR id = @id) ORDER BY id",
                    new { m = t.id_masteruser, dh = req["dh"], id = req["id"] }).ToList();
                int n = 0;
                foreach (var c in held)
                {
                    if (keep > 0 && Pos.Dec(c.je_lock) > 0 && Pos.Dec(c.je_lock) <= keep) { keep -= Pos.Dec(c.je_lock); continue; }
                    n += conn.Execute("UPDATE tb_coupon_user SET state = 'unused', dh_lock = NULL, je_lock = 0 WHERE id = @id", new { id = (string)c.id });
                }
                return n;
            }, "券已释放");
        }

        /// <summary>单号 dh 占用的券在此单(orderItem, je_pay)上依次计算抵扣额, 记为各券的 je_lock -> {discountAmount}</summary>
        [Route("/Coupon/SpCouponFormula")]
        static Reply SpCouponFormula(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "shop");
            if (fail != null) return fail;
            var items = Pos.Array(req["orderItem"]);
            decimal left = Pos.Dec(req["je_pay"]);
            return Pos.Tx(db, conn =>
            {
                decimal total = 0;
                foreach (string id in conn.Query<string>("SELECT id FROM tb_coupon_user WHERE id_masteruser = @m AND state = 'locked' AND dh_lock = @dh ORDER BY id", new { m = t.id_masteruser, dh = req["dh"] }).ToList())
                {
                    var c = UserCoupon(conn, t.id_masteruser, id);
                    decimal off = Discount(c, t.id_shop, items, left, out string reason);
                    conn.Execute("UPDATE tb_coupon_user SET je_lock = @off WHERE id = @id", new { off, id });
                    total += off;
                    left -= off;
                }
                return new { discountAmount = total };
            });
        }

        #region 抖音团购券

        static object DouyinCoupon(dynamic c, string id_shop, long used)
        {
            JArray objects = Pos.Array((string)Pos.Str(c.groupon_object)) ?? new JArray();
            return new
            {
                couponCode = (string)c.object_id, object_id = (string)c.object_id, certificate_id = Pos.Str(c.certificate_id), title = Pos.Str(c.title), groupon_type = (int)(long)c.groupon_type,
                groupon_type_txt = GrouponType((long)c.groupon_type), market_price = Pos.Dec(c.market_price), start_time = Pos.Date(Pos.Str(c.start_time), Pos.Now),
                expire_time = Pos.Date(Pos.Str(c.expire_time), "2099-12-31 23:59:59"), original_amount = Pos.Dec(c.original_amount), pay_amount = Pos.Dec(c.pay_amount),
                list_market_amount = Pos.Dec(c.list_market_amount), can_canel = "1", verify_id_shop = id_shop, status_txt = used > 0 ? "部分核销" : "未核销",
                verify_type = (int)(long)c.verify_type, verify_type_txt = (long)c.verify_type == 3 ? "按金额核销" : (long)c.verify_type == 2 ? "按量核销" : "按次核销",
                merchant_ticket_amount = Pos.Dec(c.merchant_ticket_amount),
                groupon_object = objects.Where(o => Pos.S(o, "id_shop") == "" || Pos.S(o, "id_shop") == id_shop).ToList(),
            };
        }

        static string GrouponType(long type)
            => type == 1 ? "代金券团购" : type == 2 ? "标准团购" : type == 3 ? "无忧团购" : type == 4 ? "联合无忧团购" : "联合团购";

        static long Used(IDbConnection conn, string object_id)
            => conn.ExecuteScalar<long>("SELECT count(1) FROM tb_douyin_verify WHERE object_id = @object_id AND flag_cancel = 0", new { object_id });

        /// <summary>查券: [douyinCoupon]; 已用完/过期的券不可用</summary>
        [Route("/DouYinClientService/CheckCoupon")]
        static Reply CheckCoupon(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var c = conn.QueryFirstOrDefault("SELECT * FROM tb_douyin_coupon WHERE (object_id = @code OR certificate_id = @code) AND id_masteruser = @m", new { code = req["object_id"].Trim(), m = shop.id_masteruser });
                if (c == null) return Reply.Fail("券码不存在");
                long used = Used(conn, (string)c.object_id);
                if (used >= (long)c.times_count) return Reply.Fail("券已核销");
                if (string.CompareOrdinal(Pos.Date(Pos.Str(c.expire_time), "2099-12-31 23:59:59"), Pos.Now) < 0) return Reply.Fail("券已过期");
                return Reply.Result(new[] { DouyinCoupon(c, shop.id, used) });
            });
        }

        /// <summary>核销: 记一次核销(单据 audit_orderid/audit_orderdh) -> douyinCoupon_result</summary>
        [Route("/DouYinClientService/AuditCoupon")]
        static Reply AuditCoupon(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var c = conn.QueryFirstOrDefault("SELECT * FROM tb_douyin_coupon WHERE object_id = @object_id AND id_masteruser = @m", new { object_id = req["object_id"], m = shop.id_masteruser });
                if (c == null) return Reply.Fail("券码不存在");
                var again = conn.QueryFirstOrDefault<string>("SELECT verify_id FROM tb_douyin_verify WHERE object_id = @o AND audit_orderid = @order AND flag_cancel = 0", new { o = (string)c.object_id, order = req["audit_orderid"] });
                if (again == null)
                {
                    long count = Math.Max(Pos.Int(req["audit_count"], 1), 1);
                    if (Used(conn, (string)c.object_id) + count > (long)c.times_count) return Reply.Fail("券可核销次数不足");
                    if (string.CompareOrdinal(Pos.Date(Pos.Str(c.expire_time), "2099-12-31 23:59:59"), Pos.Now) < 0) return Reply.Fail("券已过期");
                    for (int i = 0; i < count; i++)
                        Store.Insert(conn, "tb_douyin_verify", new Dictionary<string, object>
                        {
                            ["verify_id"] = Pos.BillNumber(conn, "DYHX"), ["object_id"] = (string)c.object_id, ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id,
                            ["audit_orderid"] = req["audit_orderid"], ["audit_orderdh"] = req["audit_orderdh"], ["audit_userid"] = req["audit_userid"],
                            ["verify_amount"] = Pos.Dec(req["audit_amount"]) / count, ["flag_confirm"] = 0, ["flag_cancel"] = 0, ["rq"] = Pos.Now,
                        });
                }
                object verified = Verified(conn, c, shop, req["audit_orderid"]);
                return Reply.Result(verified, "核销成功");
            });
        }

        static object Verified(IDbConnection conn, dynamic c, ShopRow shop, string orderid)
        {
            var verifies = conn.Query("SELECT * FROM tb_douyin_verify WHERE object_id = @o AND audit_orderid = @orderid AND flag_cancel = 0 ORDER BY rq", new { o = (string)c.object_id, orderid }).ToList();
            long used = Used(conn, (string)c.object_id);
            var first = verifies.FirstOrDefault();
            return new
            {
                couponCode = (string)c.object_id, object_id = (string)c.object_id, certificate_id = Pos.Str(c.certificate_id), title = Pos.Str(c.title), sku_id = Pos.Str(c.sku_id), third_sku_id = "",
                groupon_type = (int)(long)c.groupon_type, groupon_type_txt = GrouponType((long)c.groupon_type), market_price = Pos.Dec(c.market_price),
                original_amount = Pos.Dec(c.original_amount), pay_amount = Pos.Dec(c.pay_amount), list_market_amount = Pos.Dec(c.list_market_amount),
                merchant_ticket_amount = Pos.Dec(c.merchant_ticket_amount), coupon_pay_amount = 0m, payment_discount_amount = 0m, platform_discount_amount = 0m,
                times_count = (int)(long)c.times_count, times_used = (int)used, remain_count = (int)((long)c.times_count - used),
                verify_id_shop = shop.id, verify_mc_shop = shop.mc, verify_account_id = Pos.Str(first?.audit_userid), verify_id_masteruser = shop.id_masteruser,
                verify_id_shop_poid = "", verify_order_id = orderid, verify_order_dh = Pos.Str(first?.audit_orderdh),
                verify_Results = verifies.Select((v, i) => new { verify_id = (string)v.verify_id, sort_id = i + 1, verify_amount = Pos.Dec(v.verify_amount), verify_time = (string)v.rq, verify_code = (string)c.object_id }).ToList(),
            };
        }

        /// <summary>核销结果确认</summary>
        [Route("/DouYinClientService/RefreshCoupon")]
        static Reply RefreshCoupon(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            int n = db.Execute("UPDATE tb_douyin_verify SET flag_confirm = 1 WHERE verify_id = @v AND object_id = @o AND id_masteruser = @m AND flag_cancel = 0",
                new { v = req["verify_id"], o = req["object_id"], m = shop.id_masteruser });
            return n > 0 ? Reply.Result(null, "核销已确认") : Reply.Fail("核销记录不存在或已撤销");
        }

        /// <summary>撤销核销</summary>
        [Route("/DouYinClientService/CancelCoupon")]
        static Reply CancelCoupon(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var v = db.First<dynamic>("SELECT * FROM tb_douyin_verify WHERE verify_id = @v AND object_id = @o AND id_masteruser = @m", new { v = req["verify_id"], o = req["object_id"], m = shop.id_masteruser });
            if (v == null) return Reply.Fail("核销记录不存在");
            if ((long)v.flag_cancel == 0)
                db.Execute("UPDATE tb_douyin_verify SET flag_cancel = 1 WHERE verify_id = @v", new { v = req["verify_id"] });
            return Reply.Result(null, "撤销成功");
        }

        /// <summary>收款界面的券核验与核销(PosAPI_Http, JSON 报文, 无签名): 应答 {code (200 = 成功), message, data}</summary>
        static Reply Code(int code, string message, object data = null) => Reply.Json(new { code, message, data });

        /// <summary>报文 douyinOrderInfo [{orderId, couponCode}] 所列的券; 有不存在/已用完/过期的券时 refusal 为拒绝应答</summary>
        static List<(dynamic c, string orderId)> OrderCoupons(IDbConnection conn, Request req, out Reply refusal)
        {
            refusal = null;
            var list = new List<(dynamic, string)>();
            var info = Pos.Object(req.Body)?["douyinOrderInfo"] as JArray;
            if (info == null || info.Count == 0)
            {
                refusal = Code(400, "没有要核销的抖音券");
                return list;
            }
            foreach (var o in info)
            {
                string code = Pos.S(o, "couponCode").Trim();
                var c = conn.QueryFirstOrDefault("SELECT * FROM tb_douyin_coupon WHERE object_id = @code OR certificate_id = @code", new { code });
                if (c == null) refusal = Code(400, "券码不存在:" + code);
                else if (Used(conn, (string)c.object_id) >= (long)c.times_count) refusal = Code(400, "券已核销:" + code);
                else if (string.CompareOrdinal(Pos.Date(Pos.Str(c.expire_time), "2099-12-31 23:59:59"), Pos.Now) < 0) refusal = Code(400, "券已过期:" + code);
                if (refusal != null) return list;
                list.Add((c, Pos.S(o, "orderId")));
            }
            return list;
        }

        /// <summary>券可否核销</summary>
        [Route("/checkCouponUseInfo")]
        static Reply CheckCouponUseInfo(Request req, Store db)
            => db.Run(conn =>
            {
                OrderCoupons(conn, req, out Reply refusal);
                return refusal ?? Code(200, "券可核销");
            });

        /// <summary>核销报文所列的券(每张记一次核销, 金额为券面额) -> [douyinCoupon_result]</summary>
        [Route("/wxpay/verifyCoupon")]
        static Reply VerifyCoupon(Request req, Store db)
            => db.Run(conn =>
            {
                var coupons = OrderCoupons(conn, req, out Reply refusal);
                if (refusal != null) return refusal;
                var results = new List<object>();
                foreach (var (c, orderId) in coupons)
                {
                    var shop = conn.QueryFirstOrDefault<ShopRow>("SELECT * FROM tb_shop WHERE id_masteruser = @m AND flag_delete = 0 ORDER BY id LIMIT 1", new { m = (string)c.id_masteruser });
                    Store.Insert(conn, "tb_douyin_verify", new Dictionary<string, object>
                    {
                        ["verify_id"] = Pos.BillNumber(conn, "DYHX"), ["object_id"] = (string)c.object_id, ["id_masteruser"] = (string)c.id_masteruser, ["id_shop"] = shop?.id,
                        ["audit_orderid"] = orderId, ["verify_amount"] = Pos.Dec(c.market_price), ["flag_confirm"] = 1, ["flag_cancel"] = 0, ["rq"] = Pos.Now,
                    });
                    results.Add(Verified(conn, c, shop ?? new ShopRow(), orderId));
                }
                return Code(200, "核销成功", results);
            });

        #endregion
    }
}
