// 后台服务器替身: 网上订单/外卖订单 (/LsService/QueryLsddCountNew, QueryLsddList, ChangeLsddStateOperat; 商城退款退货
// GetWscLsPageList, GetWscLsInfo, QueryWscddPsyfState, DoWscTuikuan, RefuseWscTuikuan, BeginWscTuihuo, RefuseWscTuihuo,
// CompletedWscTuihuo), signed with the shop's ticket. Orders are rows of td_ls_dd_1/td_ls_dd_2 placed in the store
// (seed data or the back office); dd_state 0 = 未接单, 1 = 已接单; refund_status 60 退款申请 -> 80 已退款 / 90 已拒绝,
// 70 退货申请 -> 75 退货中 -> 80 已退款 / 90 已拒绝.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;

namespace StandInServer
{
    public static class PosOrderService
    {
        static string StateText(long dd_state) => dd_state == 0 ? "未接单" : "已接单";

        static string RefundText(long status)
        {
            switch (status)
            {
                case 60: return "退款申请";
                case 70: return "退货申请";
                case 75: return "退货中";
                case 80: return "已退款";
                case 90: return "已拒绝";
                default: return "";
            }
        }

        static string PayText(string pay_type)
            => pay_type == "5" ? "微信支付" : pay_type == "4" ? "支付宝" : pay_type == "3" ? "储值卡" : pay_type == "1" ? "现金" : pay_type == "" ? "未支付" : "线上支付";

        /// <summary>订单单头(Td_Ls_Dd_1 的字段)</summary>
        static Dictionary<string, object> Head(dynamic d)
        {
            var row = new Dictionary<string, object>((IDictionary<string, object>)d);
            foreach (var key in row.Keys.Where(k => row[k] == null).ToList())
                row.Remove(key);
            foreach (var key in new[] { "rq", "rq_qh", "rq_create" })
                row[key] = Pos.Date(Pos.Str(row.ContainsKey(key) ? row[key] : null), Pos.Now);
            long state = (long)d.dd_state;
            row["jdtype"] = state == 0 ? "nojd" : "jd";
            row["dd_state_txt"] = StateText(state);
            row["refund_state_txt"] = RefundText((long)d.refund_status);
            row["pay_type_txt"] = PayText(Pos.Str(d.pay_type));
            row["real_pay_je"] = Pos.Dec(d.je_pay);
            row["je_mx_total"] = Pos.Dec(d.je_mxtotal);
            row["je_yh_total"] = Pos.Dec(d.je_yh);
            row["je_total"] = Pos.Dec(d.je_ys);
            row["dd_hy_phone"] = Pos.Str(d.phone_hy);
            row["is_returnFee"] = "0";
            row["is_ThPart"] = false;
            row["flag_refund"] = 0;
            return row;
        }

        static List<Dictionary<string, object>> Body(IDbConnection conn, IEnumerable<string> ids)
        {
            var list = ids.ToList();
            if (list.Count == 0) return new List<Dictionary<string, object>>();
            return conn.Query("SELECT * FROM td_ls_dd_2 WHERE id_bill IN @list ORDER BY id_bill, sort_id", new { list }).Select(r =>
            {
                var row = new Dictionary<string, object>((IDictionary<string, object>)r);
                foreach (var key in row.Keys.Where(k => row[k] == null).ToList())
                    row.Remove(key);
                if (!row.ContainsKey("je_total") || Pos.Dec(row["je_total"]) == 0) row["je_total"] = row.ContainsKey("je") ? Pos.Dec(row["je"]) : 0m;
                return row;
            }).ToList();
        }

        /// <summary>待接单数: ordercount {count, time, max_rq_create}</summary>
        [Route("/LsService/QueryLsddCountNew")]
        static Reply QueryLsddCountNew(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var row = db.First<dynamic>("SELECT count(1) AS n, max(rq_create) AS max_rq FROM td_ls_dd_1 WHERE id_shop = @s AND dd_state = 0 AND refund_status = 0", new { s = shop.id });
            long count = row.n;
            return Reply.Result(new { count = (int)count, time = Pos.Now, max_rq_create = count == 0 ? "" : Pos.Date((string)row.max_rq, Pos.Now) });
        }

        /// <summary>订单列表: jdtype nojd 未接单 / jd 已接单 / 其他 全部; Td_Ls_Dd_Query {head, body}</summary>
        [Route("/LsService/QueryLsddList")]
        static Reply QueryLsddList(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            int state = req["jdtype"] == "nojd" ? 0 : req["jdtype"] == "jd" ? 1 : -1;
            return db.Run(conn =>
            {
                var heads = conn.Query("SELECT * FROM td_ls_dd_1 WHERE id_shop = @s AND (@state = -1 OR dd_state = @state) AND rq_create >= @b AND rq_create <= @e ORDER BY rq_create DESC",
                    new { s = shop.id, state, b = Pos.Date(req["rq_begin"], "1900-01-01 00:00:00"), e = Pos.Date(req["rq_end"], "2999-12-31 23:59:59") }).ToList();
                return Reply.Result(new { head = heads.Select(h => Head(h)).ToList(), body = Body(conn, heads.Select(h => (string)h.id)) });
            });
        }

        /// <summary>接单: op_type (completed / confirmok) 记入订单状态; 已接过的单原样应答</summary>
        [Route("/LsService/ChangeLsddStateOperat")]
        static Reply ChangeLsddStateOperat(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var order = conn.QueryFirstOrDefault("SELECT * FROM td_ls_dd_1 WHERE id = @id AND id_shop = @s", new { id = req["id"], s = shop.id });
                if (order == null) return Reply.Fail("订单不存在");
                if ((long)order.refund_status != 0) return Reply.Fail("订单正在退款,不能接单");
                if ((long)order.dd_state == 0)
                    conn.Execute("UPDATE td_ls_dd_1 SET dd_state = 1, order_state = @op, id_user_jiedan = @user, rq_jiedan = @now, pay_type = CASE WHEN @pay = '' THEN pay_type ELSE @pay END WHERE id = @id",
                        new { op = req["op_type"] == "" ? "completed" : req["op_type"], user = req["id_user"], now = Pos.Now, pay = req["pay_type"], id = (string)order.id });
                return Reply.Result(null, "接单成功");
            });
        }

        /// <summary>商城订单(退款/退货)分页: GeneralResult {rList [Td_Ls_Dd_th_1], total}</summary>
        [Route("/LsService/GetWscLsPageList")]
        static Reply GetWscLsPageList(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var statuses = req["refund_status"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => (long)Pos.Int(s)).ToList();
            string kw = req["keyword"];
            var rows = db.Query("SELECT * FROM td_ls_dd_1 WHERE id_shop = @s AND rq_create >= @b AND rq_create <= @e ORDER BY rq_create DESC",
                new { s = shop.id, b = Pos.Date(req["rq_begin"], "1900-01-01 00:00:00"), e = Pos.Date(req["rq_end"], "2999-12-31 23:59:59") })
                .Where(r => statuses.Count == 0 ? (long)r.refund_status != 0 : statuses.Contains((long)r.refund_status))
                .Where(r => kw == "" || Pos.Str(r.dh).Contains(kw) || Pos.Str(r.shr).Contains(kw) || Pos.Str(r.shr_phone).Contains(kw)).ToList();
            int page = Pos.Int(req["page"]), size = Pos.Int(req["pageSize"], 20), n = page * size;
            return Reply.Result(new
            {
                rList = Pos.Page(rows, page, size).Select(r => new
                {
                    dd_state_txt = StateText((long)r.dd_state), refund_state_txt = RefundText((long)r.refund_status), pt_state_txt = "", pay_type_txt = PayText(Pos.Str(r.pay_type)),
                    row_no = ++n, id = (string)r.id, dh = Pos.Str(r.dh), bm_djlx = Pos.Str(r.bm_djlx), bm_djlx_txt = "商城订单", pay_type = Pos.Str(r.pay_type),
                    real_pay_je = Pos.Dec(r.je_pay), je_fy_ps = Pos.Dec(r.je_fy_ps), je_coupon = Pos.Dec(r.je_coupon), je_mx_total = Pos.Dec(r.je_mxtotal), je_yh_total = Pos.Dec(r.je_yh),
                    je_jf = Pos.Dec(r.je_jf), je_total = Pos.Dec(r.je_ys), je_refund_applied = Pos.Dec(r.je_refund_applied) != 0 ? Pos.Dec(r.je_refund_applied) : Pos.Dec(r.je_pay),
                    id_hy = Pos.Str(r.id_hy), dd_hy_phone = Pos.Str(r.phone_hy), dd_hy_name = Pos.Str(r.mc_hy), shr = Pos.Str(r.shr), shr_phone = Pos.Str(r.shr_phone),
                    shr_xxaddress = Pos.Str(r.shr_xxaddress), shr_info = Pos.Str(r.shr) + " " + Pos.Str(r.shr_phone), th_type = (int)(long)r.th_type, flag_download = 1,
                    flag_procstate = (int)(long)r.dd_state, flag_refund = (int)(long)r.refund_status, flag_cancel = 0, id_pt = "", state_pt = 0, dist_status = 0,
                    flag_pt_master = 0, id_ps = "", fs_wl = Pos.Str(r.fs_wl), fs_name = Pos.Str(r.fs_wl_mc), id_shop = shop.id, mc_shop = shop.mc, trade_id = "", out_trade_id = "",
                    rq_create = Pos.Date(Pos.Str(r.rq_create), Pos.Now), rq_jiedan = Pos.Str(r.rq_jiedan), rq_zhifu = Pos.Str(r.rq_create), bz = Pos.Str(r.bz), rq_timespan_sd = "",
                    id_refund = (string)r.id, openid = "", is_returnFee = "0", is_ThPart = false, id_user_jiedan = Pos.Str(r.id_user_jiedan),
                }).ToList(),
                total = rows.Count,
            });
        }

        /// <summary>商城订单明细: Td_Ls_Dd_th_2 {sps}</summary>
        [Route("/LsService/GetWscLsInfo")]
        static Reply GetWscLsInfo(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM td_ls_dd_1 WHERE id = @id AND id_shop = @s", new { id = req["id"], s = shop.id }) == 0)
                    return Reply.Fail("订单不存在");
                return Reply.Result(new { sps = Body(conn, new[] { req["id"] }) });
            });
        }

        /// <summary>订单退款状态与是否退配送费</summary>
        [Route("/LsService/QueryWscddPsyfState")]
        static Reply QueryWscddPsyfState(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var order = db.First<dynamic>("SELECT id, refund_status, je_fy_ps FROM td_ls_dd_1 WHERE id = @id AND id_shop = @s", new { id = req["id"], s = shop.id });
            if (order == null) return Reply.Fail("订单不存在");
            return Reply.Result(new { id = (string)order.id, refund_status = (long)order.refund_status, je_fy_ps = Pos.Dec(order.je_fy_ps), is_returnFee = "0" });
        }

        static Reply Move(Request req, Store db, long[] from, long to, string done, string refused)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var order = db.First<dynamic>("SELECT id, refund_status FROM td_ls_dd_1 WHERE id = @id AND id_shop = @s", new { id = req["id"], s = shop.id });
            if (order == null) return Reply.Fail("订单不存在");
            if (!from.Contains((long)order.refund_status)) return Reply.Fail(refused);
            db.Execute("UPDATE td_ls_dd_1 SET refund_status = @to WHERE id = @id", new { to, id = (string)order.id });
            return Reply.Result(null, done);
        }

        [Route("/LsService/DoWscTuikuan")]
        static Reply DoWscTuikuan(Request req, Store db) => Move(req, db, new long[] { 60, 75 }, 80, "退款成功", "订单不在可退款状态");

        [Route("/LsService/RefuseWscTuikuan")]
        static Reply RefuseWscTuikuan(Request req, Store db) => Move(req, db, new long[] { 60 }, 90, "已拒绝退款", "订单没有退款申请");

        [Route("/LsService/BeginWscTuihuo")]
        static Reply BeginWscTuihuo(Request req, Store db) => Move(req, db, new long[] { 70 }, 75, "已同意退货", "订单没有退货申请");

        [Route("/LsService/RefuseWscTuihuo")]
        static Reply RefuseWscTuihuo(Request req, Store db) => Move(req, db, new long[] { 70, 75 }, 90, "已拒绝退货", "订单没有退货申请");

        [Route("/LsService/CompletedWscTuihuo")]
        static Reply CompletedWscTuihuo(Request req, Store db) => Move(req, db, new long[] { 75 }, 80, "退货完成", "订单不在退货中");
    }
}
