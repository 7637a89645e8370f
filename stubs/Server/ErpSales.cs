// 后台服务器替身: 后台客户端(ERP)的销售订单(XS010) — 新增(/BusinessService/AddSaleOrder), 修改、审核、作废(微商城
// MircoXsService/EditXs, ShXs, StopXs), kept in td_xs_1 / td_xs_2; and the client's named queries of
// /BusinessService/ProcedureQuery (ErpProcedures.Run: p_query_xs_dd_head, p_query_jh_th_head, p_query_bill_detail of
// XS010), which the procedure endpoint hands to ErpProcedures.Run before its own procedures.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;

namespace StandInServer
{
    public static class ErpSales
    {
        /// <summary>明细行; 不合格时以 fail 的应答抛出 Abort</summary>
        static List<Dictionary<string, object>> Lines(IDbConnection conn, ShopRow shop, string json, Func<string, Reply> fail)
        {
            var items = Erp.Array(json);
            if (items == null) throw new Erp.Abort(fail("明细数据格式错误"));
            var lines = new List<Dictionary<string, object>>();
            foreach (var item in items.Where(i => Erp.S(i, "barcode") != ""))
            {
                var sp = Erp.Shopsp(conn, shop, Erp.S(item, "id_shopsp") != "" ? Erp.S(item, "id_shopsp") : Erp.S(item, "id"), Erp.S(item, "id_sp"));
                if (sp == null) throw new Erp.Abort(fail("商品[" + Erp.S(item, "barcode") + "]不存在"));
                decimal sl = Erp.D(item, "sl"), dj = Erp.D(item, "dj"), zhl = Erp.Dec(sp.zhl) <= 0 ? 1 : Erp.Dec(sp.zhl);
                if (sl <= 0) throw new Erp.Abort(fail("商品[" + sp.mc + "]数量必须大于0"));
                lines.Add(new Dictionary<string, object>
                {
                    ["id"] = Erp.NewId(), ["id_masteruser"] = shop.id_masteruser, ["sort_id"] = lines.Count + 1, ["id_shopsp"] = (string)sp.id, ["id_sp"] = (string)sp.id_sp,
                    ["id_kcsp"] = (string)sp.id_kcsp, ["barcode"] = (string)sp.barcode, ["dw"] = (string)sp.dw, ["zhl"] = zhl, ["sl"] = sl, ["sl_total"] = sl * zhl, ["dj"] = dj,
                    ["je"] = Math.Round(sl * dj, 2), ["zk"] = Erp.S(item, "zk") == "" ? 1 : Erp.D(item, "zk"), ["flag_zs"] = Erp.S(item, "flag_zs").ToLower() == "true" ? 1 : 0,
                    ["scrq"] = Erp.Date(Erp.S(item, "scrq"), ""), ["bz"] = Erp.S(item, "bz"),
                });
            }
            if (lines.Count == 0) throw new Erp.Abort(fail("请选择明细商品"));
            return lines;
        }

        static void WriteLines(IDbConnection conn, string id, List<Dictionary<string, object>> lines)
        {
            conn.Execute("DELETE FROM td_xs_2 WHERE id_bill = @id", new { id });
            foreach (var line in lines)
            {
                line["id_bill"] = id;
                Erp.Insert(conn, "td_xs_2", line);
            }
        }

        /// <summary>门店(给名称时按名称找)</summary>
        static string ShopId(IDbConnection conn, ShopRow shop, string value)
            => conn.ExecuteScalar<string>("SELECT id FROM tb_shop WHERE id_masteruser = @m AND flag_delete = 0 AND (id = @v OR mc = @v) ORDER BY id = @v DESC LIMIT 1", new { m = shop.id_masteruser, v = value ?? "" });

        /// <summary>经办人(给名称时按名称找)</summary>
        static string UserId(IDbConnection conn, ShopRow shop, string value)
            => conn.ExecuteScalar<string>("SELECT id FROM tb_user WHERE id_masteruser = @m AND (id = @v OR name = @v OR username = @v) ORDER BY id = @v DESC LIMIT 1", new { m = shop.id_masteruser, v = value ?? "" });

        /// <summary>新增销售订单: 客户、经办人、送货门店、收款方式与明细必填; 回传 {id, dh}</summary>
        [Route("/BusinessService/AddSaleOrder")]
        static Reply AddSaleOrder(Request req, Store db)
        {
            var fail = Erp.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Erp.Tx(db, conn =>
            {
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_kh WHERE id = @id AND id_masteruser = @m AND flag_delete = 0", new { id = req["id_kh"], m = shop.id_masteruser }) == 0)
                    return Reply.Fail("请选择客户");
                string id_jbr = UserId(conn, shop, req["id_jbr"]), sh_id_shop = ShopId(conn, shop, req["sh_id_shop"]);
                if (id_jbr == null) return Reply.Fail("请选择经办人");
                if (sh_id_shop == null) return Reply.Fail("请选择送货门店");
                if (req["pay_type"] == "") return Reply.Fail("请选择收款方式");
                var lines = Lines(conn, shop, req["shopspList"], m => Reply.Fail(m));
                string id = Erp.NewId(), dh = Erp.BillNumber(conn, "XS010");
                decimal total = lines.Sum(l => (decimal)l["je"]), yh = Erp.Dec(req["je_yh"]);
                Erp.Insert(conn, "td_xs_1", new Dictionary<string, object>
                {
                    ["id"] = id, ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["dh"] = dh, ["rq"] = Erp.Date(req["rq"], Erp.Now), ["bm_djlx"] = "XS010",
                    ["id_kh"] = req["id_kh"], ["id_jbr"] = id_jbr, ["je_mxtotal"] = total, ["je_yh"] = yh, ["je_ys"] = total - yh, ["je_pay"] = Erp.Dec(req["je_pay"]),
                    ["pay_type"] = req["pay_type"], ["sh_id_shop"] = sh_id_shop, ["shr"] = req["shr"], ["shr_phone"] = req["shr_phone"], ["shr_address"] = req["shr_address"],
                    ["bz"] = req["remark"], ["flag_sh"] = 0, ["flag_cancel"] = 0, ["flag_delete"] = 0, ["id_create"] = req["id_user"], ["rq_create"] = Erp.Now,
                });
                WriteLines(conn, id, lines);
                return Reply.Result(new { id, dh }, "保存成功");
            });
        }

        static dynamic Bill(IDbConnection conn, ShopRow shop, string id)
            => conn.QueryFirstOrDefault("SELECT * FROM td_xs_1 WHERE id = @id AND id_masteruser = @m AND flag_delete = 0", new { id, m = shop.id_masteruser });

        /// <summary>修改未审核的销售订单: 经办人、日期、备注与明细</summary>
        [Route("/MircoXsService/EditXs")]
        static Reply EditXs(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Erp.Tx(db, conn =>
            {
                var bill = Bill(conn, shop, req["id"]);
                if (bill == null) return Erp.Fail("单据不存在");
                if (Erp.Dec(bill.flag_cancel) == 1) return Erp.Fail("单据已作废,不能修改");
                if (Erp.Dec(bill.flag_sh) == 1) return Erp.Fail("单据已审核,不能修改");
                var lines = Lines(conn, shop, req["shopspList"], m => Erp.Fail(m));
                string id_jbr = req["id_jbr"] == "" ? (string)bill.id_jbr : UserId(conn, shop, req["id_jbr"]);
                if (id_jbr == null) return Erp.Fail("请选择经办人");
                decimal total = lines.Sum(l => (decimal)l["je"]);
                conn.Execute("UPDATE td_xs_1 SET id_jbr = @id_jbr, rq = @rq, bz = @bz, je_mxtotal = @total, je_ys = @total - je_yh, id_edit = @u, rq_edit = @now WHERE id = @id",
                    new { id_jbr, rq = Erp.Date(req["rq"], (string)bill.rq), bz = req["remark"], total, u = req["id_user"], now = Erp.Now, id = (string)bill.id });
                WriteLines(conn, (string)bill.id, lines);
                return Erp.Ok(new { id = (string)bill.id, dh = (string)bill.dh }, "修改成功");
            });
        }

        static Reply State(Request req, Store db, bool audit)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var bill = Bill(conn, shop, req["id"]);
                if (bill == null) return Erp.Fail("单据不存在");
                if (Erp.Dec(bill.flag_cancel) == 1) return Erp.Fail("单据已作废");
                if (audit && Erp.Dec(bill.flag_sh) == 1) return Erp.Fail("单据已审核");
                conn.Execute(audit ? "UPDATE td_xs_1 SET flag_sh = 1, rq_sh = @now, id_user_sh = @u WHERE id = @id" : "UPDATE td_xs_1 SET flag_cancel = 1, rq_edit = @now, id_edit = @u WHERE id = @id",
                    new { now = Erp.Now, u = req["id_user"], id = (string)bill.id });
                return Erp.Ok(new { id = (string)bill.id, dh = (string)bill.dh }, audit ? "审核成功" : "作废成功");
            });
        }

        [Route("/MircoXsService/ShXs")]
        static Reply ShXs(Request req, Store db) => State(req, db, true);

        [Route("/MircoXsService/StopXs")]
        static Reply StopXs(Request req, Store db) => State(req, db, false);
    }

    /// <summary>后台客户端的存储过程查询(由 /BusinessService/ProcedureQuery 调用)</summary>
    public static class ErpProcedures
    {
        /// <summary>后台客户端的查询: 名称不是它的时回传 null(交给其余过程)</summary>
        public static object Run(IDbConnection conn, ShopRow shop, string name, string parameter)
        {
            var p = (parameter ?? "").Split('|');
            string Part(int i) => i < p.Length ? p[i] : "";
            switch (name)
            {
                case "p_query_xs_dd_head":
                    // "id_user|id_shop|开始|结束|关键字|审核(空为全部)||"
                    return Erp.Rows(conn, @"SELECT h.*, k.mc AS mc_kh, s.mc AS mc_shop FROM td_xs_1 h LEFT JOIN tb_kh k ON k.id = h.id_kh LEFT JOIN tb_shop s ON s.id = h.id_shop
                        WHERE h.id_masteruser = @m AND h.id_shop = @s AND h.flag_delete = 0 AND h.rq >= @b AND h.rq <= @e
                          AND (@sh NOT IN ('0', '1') OR h.flag_sh = CAST(@sh AS INTEGER)) AND (@kw = '' OR h.dh LIKE '%' || @kw || '%' OR h.bz LIKE '%' || @kw || '%' OR k.mc LIKE '%' || @kw || '%')
                        ORDER BY h.rq_create DESC",
                        new { m = shop.id_masteruser, s = shop.id, b = Erp.Date(Part(2), "1900-01-01 00:00:00"), e = Erp.Date(Part(3), "2999-12-31 23:59:59"), kw = Part(4), sh = Part(5) });
                case "p_query_jh_th_head":
                    // "id_masteruser|id_shop|开始|结束|关键字|审核(空为全部)||0|0|": 采购收货单
                    return Erp.Rows(conn, @"SELECT h.*, g.mc AS mc_gys, s.mc AS mc_shop, c.name AS zdr, a.name AS shr
                        FROM td_jh_1 h LEFT JOIN tb_gys g ON g.id = h.id_gys LEFT JOIN tb_shop s ON s.id = h.id_shop LEFT JOIN tb_user c ON c.id = h.id_user LEFT JOIN tb_user a ON a.id = h.id_user_sh
                        WHERE h.id_masteruser = @m AND h.id_shop = @s AND h.bm_djlx = 'JH020' AND ifnull(h.flag_delete, 0) = 0 AND h.rq >= @b AND h.rq <= @e
                          AND (@sh NOT IN ('0', '1') OR ifnull(h.flag_sh, 0) = CAST(@sh AS INTEGER)) AND (@kw = '' OR h.dh LIKE '%' || @kw || '%' OR h.bz LIKE '%' || @kw || '%' OR g.mc LIKE '%' || @kw || '%')
                        ORDER BY h.rq_create DESC",
                        new { m = shop.id_masteruser, s = shop.id, b = Erp.Date(Part(2), "1900-01-01 00:00:00"), e = Erp.Date(Part(3), "2999-12-31 23:59:59"), kw = Part(4), sh = Part(5) });
                case "p_query_bill_detail":
                    // "XS010,单据id": 销售订单明细; 其余单据类型交给其余过程
                    var q = (parameter ?? "").Split(',');
                    if (q[0] != "XS010" || q.Length < 2) return null;
                    return Erp.Rows(conn, @"SELECT b.id, b.id_bill, b.sort_id, b.id_sp, b.id_kcsp, b.id_shopsp, b.barcode, b.dw, b.zhl, b.sl, b.sl_total, b.dj, b.je, b.zk, b.flag_zs, b.bz,
                        ifnull(nullif(b.scrq, ''), '1900-01-01 00:00:00') AS scrq, p.mc, p.bm, p.gg, p.dj_ls, p.dj_pf, p.dj_jh, p.dj_ps, p.yxq FROM td_xs_2 b JOIN td_xs_1 h ON h.id = b.id_bill
                        LEFT JOIN tb_shopsp p ON p.id = b.id_shopsp WHERE b.id_bill = @id AND h.id_masteruser = @m ORDER BY b.sort_id", new { id = q[1], m = shop.id_masteruser });
                default:
                    return null;
            }
        }
    }
}
