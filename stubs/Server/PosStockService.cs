// 后台服务器替身: 库存与商品 — 进货收货/退货 (/BusinessService/PurchaseReceipt), 未完成订货单 (JhddNoFinish), 最近进价,
// 盘点批次与盘点录入 (QueryPdBatch, PdEntry), 快速盘点 (QuickInventory), 存储过程查询 (/BusinessService/ProcedureQuery,
// ProcedureOutQuery: p_query_spkc, p_rep_shopck, p_query_bill*, p_rep_spkc, p_rep_capcash_mx), 供应商, 改价
// (/ShopspService/UpdateShopSpPrice), 新增商品与分类, 超值兑减现金. All signed with the shop's ticket. A shop's stock of
// a stock item (id_kcsp) is the sum of its ledger (tz_kc_flow: receipts +, returns -, stocktake adjustments) less the
// goods of its uploaded bills (td_ls_2, in base units).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class PosStockService
    {
        #region 库存

        /// <summary>门店某库存商品的当前库存(基本单位)</summary>
        public static decimal Stock(IDbConnection conn, string id_shop, string id_kcsp)
            => Pos.Round(Pos.Dec(conn.ExecuteScalar<double?>(@"SELECT (SELECT ifnull(sum(sl), 0) FROM tz_kc_flow WHERE id_shop = @s AND id_kcsp = @k)
                - (SELECT ifnull(sum(CAST(l.sl AS REAL) * ifnull(p.zhl, 1)), 0) FROM td_ls_2 l JOIN tb_shopsp p ON p.id = l.id_shopsp WHERE l.id_shop = @s AND p.id_kcsp = @k)",
                new { s = id_shop, k = id_kcsp })));

        static void Flow(IDbConnection conn, ShopRow shop, string id_ck, dynamic sp, string id_bill, string dh, string bm_djlx, decimal sl, decimal dj, string id_gys)
        {
            Store.Insert(conn, "tz_kc_flow", new Dictionary<string, object>
            {
                ["id"] = Pos.NewId(), ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["id_ck"] = id_ck, ["id_kcsp"] = (string)sp.id_kcsp,
                ["id_sp"] = (string)sp.id_sp, ["id_shopsp"] = (string)sp.id, ["id_bill"] = id_bill, ["dh"] = dh, ["bm_djlx"] = bm_djlx, ["sl"] = Pos.Round(sl),
                ["dj"] = dj, ["je"] = Pos.Round(sl * dj), ["id_gys"] = id_gys, ["rq"] = Pos.Now,
            });
        }

        /// <summary>
        /// 进货收货(JH020, 库存增加); bm_djlx 为 JH030 时为进货退货(库存减少). shopspList [cgsh_sp]; 由订货单(id_bill_origin)
        /// 收货时该订货单完成. 回传 cgsh_result {id, dh}.
        /// </summary>
        [Route("/BusinessService/PurchaseReceipt")]
        static Reply PurchaseReceipt(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            string bm_djlx = req["bm_djlx"] == "JH030" ? "JH030" : "JH020";
            var items = Pos.Array(req["shopspList"]);
            if (items == null || items.Count == 0) return Reply.Fail("请选择商品");
            return Pos.Tx(db, conn =>
            {
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_gys WHERE id = @id AND id_masteruser = @m AND flag_delete = 0", new { id = req["id_gys"], m = shop.id_masteruser }) == 0)
                    return Reply.Fail("供应商不存在");
                string id = Pos.NewId(), dh = Pos.BillNumber(conn, bm_djlx);
                decimal total = 0;
                int sort = 1;
                foreach (var item in items)
                {
                    var sp = Pos.Shopsp(conn, shop.id, Pos.S(item, "id_shopsp"), Pos.S(item, "id_sp"));
                    if (sp == null) return Reply.Fail("商品不存在: " + Pos.S(item, "barcode"));
                    decimal sl = Pos.D(item, "sl"), zhl = Pos.D(item, "zhl") == 0 ? 1 : Pos.D(item, "zhl"), dj = Pos.D(item, "dj");
                    if (sl <= 0) return Reply.Fail("商品" + sp.mc + "数量必须大于0");
                    if (dj < 0) return Reply.Fail("商品" + sp.mc + "单价不能小于0");
                    decimal je = Pos.Round(sl * dj);
                    total += je;
                    Store.Insert(conn, "td_jh_2", new Dictionary<string, object>
                    {
                        ["id"] = Pos.NewId(), ["id_bill"] = id, ["sort_id"] = sort++, ["id_shopsp"] = (string)sp.id, ["id_kcsp"] = (string)sp.id_kcsp,
                        ["id_sp"] = (string)sp.id_sp, ["barcode"] = Pos.Str(sp.barcode), ["dw"] = Pos.Str(sp.dw), ["zhl"] = zhl, ["sl"] = sl, ["sl_total"] = sl * zhl,
                        ["dj"] = dj, ["je"] = je, ["scrq"] = Pos.S(item, "scrq"), ["bz"] = Pos.S(item, "bz"),
                    });
                    Flow(conn, shop, req["id_ck"], sp, id, dh, bm_djlx, bm_djlx == "JH030" ? -sl * zhl : sl * zhl, zhl == 0 ? dj : dj / zhl, req["id_gys"]);
                }
                Store.Insert(conn, "td_jh_1", new Dictionary<string, object>
                {
                    ["id"] = id, ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["dh"] = dh, ["rq"] = Pos.Date(req["rq"], Pos.Now), ["bm_djlx"] = bm_djlx,
                    ["id_gys"] = req["id_gys"], ["id_ck"] = req["id_ck"], ["je_mxtotal"] = total, ["je_sf"] = Pos.Dec(req["je_sf"]), ["bz"] = req["remark"],
                    ["bm_djlx_origin"] = req["bm_djlx_origin"], ["dh_origin"] = req["dh_origin"], ["id_bill_origin"] = req["id_bill_origin"],
                    ["id_user"] = req["id_user"], ["id_create"] = req["id_user"], ["id_jbr"] = req["id_jbr"], ["rq_create"] = Pos.Now,
                });
                if (req["id_bill_origin"] != "")
                    conn.Execute("UPDATE td_jh_1 SET flag_finish = 1 WHERE id = @id AND id_shop = @s AND bm_djlx = 'JH010'", new { id = req["id_bill_origin"], s = shop.id });
                return new { id, dh };
            }, bm_djlx == "JH030" ? "退货成功" : "收货成功");
        }

        /// <summary>未完成的订货单(JH010): jhddNoFinish {head, body}</summary>
        [Route("/BusinessService/JhddNoFinish")]
        static Reply JhddNoFinish(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var heads = db.Query(@"SELECT * FROM td_jh_1 WHERE id_shop = @s AND bm_djlx = 'JH010' AND flag_finish = 0 AND flag_cancel = 0 AND rq >= @b AND rq <= @e ORDER BY rq DESC",
                new { s = shop.id, b = Pos.Date(req["rq_begin"], "1900-01-01 00:00:00"), e = Pos.Date(req["rq_end"], "2999-12-31 23:59:59") });
            var ids = heads.Select(h => (string)h.id).ToList();
            var body = ids.Count == 0 ? new List<dynamic>() : db.Query("SELECT * FROM td_jh_2 WHERE id_bill IN @ids ORDER BY id_bill, sort_id", new { ids });
            return Reply.Result(new
            {
                head = heads.Select(h => new { id = (string)h.id, rq = Pos.Str(h.rq), dh = Pos.Str(h.dh), id_gys = Pos.Str(h.id_gys), je_mxtotal = Pos.Dec(h.je_mxtotal), bz = Pos.Str(h.bz) }).ToList(),
                body = body.Select(b => new { id = (string)b.id, id_bill = (string)b.id_bill, sort_id = Pos.Str(b.sort_id), id_shopsp = Pos.Str(b.id_shopsp), dj = Pos.Dec(b.dj), je = Pos.Dec(b.je), sl = Pos.Dec(b.sl), scrq = Pos.Str(b.scrq) }).ToList(),
            });
        }

        /// <summary>供应商最近进价: [CgshLastdj]</summary>
        [Route("/BusinessService/GetSupplierGoodsLastPrice")]
        static Reply GetSupplierGoodsLastPrice(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var list = new List<object>();
            db.Run(conn =>
            {
                foreach (string id_sp in req["s_id_sp"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var last = conn.QueryFirstOrDefault(@"SELECT b.* FROM td_jh_2 b JOIN td_jh_1 h ON h.id = b.id_bill WHERE h.id_shop = @s AND h.id_gys = @gys AND h.bm_djlx = 'JH020' AND b.id_sp = @id_sp ORDER BY h.rq DESC LIMIT 1",
                        new { s = shop.id, gys = req["id_gys"], id_sp });
                    if (last != null)
                        list.Add(new { id_shop = shop.id, id_gys = req["id_gys"], id_shopsp = (string)last.id_shopsp, id_sp, id_kcsp = (string)last.id_kcsp, dj_last = Pos.Dec(last.dj) });
                }
                return 0;
            });
            return Reply.Result(list);
        }

        /// <summary>未完成的盘点批次(PD010): [QueryPdBatchResult]</summary>
        [Route("/BusinessService/QueryPdBatch")]
        static Reply QueryPdBatch(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var rows = db.Query("SELECT p.*, c.mc AS ck_name FROM td_pd_1 p LEFT JOIN tb_ck c ON c.id = p.id_ck WHERE p.id_shop = @s AND p.bm_djlx = 'PD010' AND p.flag_state = 0 ORDER BY p.rq DESC", new { s = shop.id });
            return Reply.Result(rows.Select(r => new { bz = Pos.Str(r.bz), id_ck = Pos.Str(r.id_ck), bm_djlx = Pos.Str(r.bm_djlx), id = (string)r.id, dh = Pos.Str(r.dh), ck_name = Pos.Str(r.ck_name), rq = Pos.Str(r.rq), select_check = false }).ToList());
        }

        /// <summary>保存一张盘点单(行为 kspd_sp); adjust 时按盘点数量调整库存. 回传 {id, dh}</summary>
        static object Stocktake(IDbConnection conn, ShopRow shop, Request req, string bm_djlx, JArray items, bool adjust)
        {
            string id = Pos.NewId(), dh = Pos.BillNumber(conn, bm_djlx);
            foreach (var item in items)
            {
                var sp = Pos.Shopsp(conn, shop.id, Pos.S(item, "id_shopsp"), Pos.S(item, "id_sp"));
                if (sp == null) return Reply.Fail("商品不存在: " + Pos.S(item, "barcode"));
                decimal sl = Pos.D(item, "sl"), zhl = Pos.D(item, "zhl") == 0 ? 1 : Pos.D(item, "zhl");
                if (sl < 0) return Reply.Fail("商品" + sp.mc + "盘点数量不能小于0");
                decimal book = Stock(conn, shop.id, (string)sp.id_kcsp), counted = sl * zhl, dj = Pos.Dec(sp.dj_jh);
                Store.Insert(conn, "td_pd_2", new Dictionary<string, object>
                {
                    ["id"] = Pos.NewId(), ["id_bill"] = id, ["sort_id"] = Pos.Int(Pos.S(item, "sort_id")), ["id_shopsp"] = (string)sp.id, ["id_kcsp"] = (string)sp.id_kcsp,
                    ["id_sp"] = (string)sp.id_sp, ["barcode"] = Pos.Str(sp.barcode), ["dw"] = Pos.Str(sp.dw), ["zhl"] = zhl, ["sl"] = sl, ["sl_total"] = counted,
                    ["sl_kc"] = book, ["sl_yk"] = counted - book, ["dj"] = dj, ["je_yk"] = Pos.Round((counted - book) * dj),
                });
                if (adjust && counted != book)
                    Flow(conn, shop, req["id_ck"], sp, id, dh, bm_djlx, counted - book, dj, "");
            }
            Store.Insert(conn, "td_pd_1", new Dictionary<string, object>
            {
                ["id"] = id, ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["dh"] = dh, ["rq"] = Pos.Date(req["rq"], Pos.Now), ["bm_djlx"] = bm_djlx,
                ["id_ck"] = req["id_ck"], ["bz"] = req["bz"], ["bm_djlx_origin"] = req["bm_djlx_origin"], ["dh_origin"] = req["dh_origin"],
                ["id_bill_origin"] = req["id_bill_origin"], ["pdcs"] = req["pdcs"], ["flag_state"] = adjust ? 1 : 0, ["id_user"] = req["id_user"] != "" ? req["id_user"] : req["id_create"],
                ["rq_create"] = Pos.Now,
            });
            return new { id, dh };
        }

        /// <summary>盘点录入(PD020): 记下所盘批次(id_bill_origin)中各商品的实盘数量与当时账面库存</summary>
        [Route("/BusinessService/PdEntry")]
        static Reply PdEntry(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var items = Pos.Array(req["shopspList"]);
            if (items == null || items.Count == 0) return Reply.Fail("请选择商品");
            return Pos.Tx(db, conn =>
            {
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM td_pd_1 WHERE id = @id AND id_shop = @s AND bm_djlx = 'PD010' AND flag_state = 0", new { id = req["id_bill_origin"], s = shop.id }) == 0)
                    return Reply.Fail("盘点批次不存在或已结束");
                return Stocktake(conn, shop, req, "PD020", items, false);
            }, "提交成功");
        }

        /// <summary>快速盘点(PD030): 实盘数量直接成为库存</summary>
        [Route("/BusinessService/QuickInventory")]
        static Reply QuickInventory(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var items = Pos.Array(req["json_param"]);
            if (items == null || items.Count == 0) return Reply.Fail("请选择商品");
            return Pos.Tx(db, conn => Stocktake(conn, shop, req, "PD030", items, true), "提交成功");
        }

        /// <summary>商品库存: json_data 为库存商品 id 列表(或带 id_kcsp 的对象) -> [kcsp_result]</summary>
        [Route("/ShopspService/QuerySpKcForPOS")]
        static Reply QuerySpKcForPOS(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var ids = (Pos.Array(req["json_data"]) ?? new JArray()).Select(i => i.Type == JTokenType.Object ? Pos.S(i, "id_kcsp") : i.ToString()).Where(s => s != "").ToList();
            return db.Run(conn => Reply.Result(ids.Select(id => new
            {
                mc_shop = shop.mc, bm_shop = shop.bm, id_masteruser = shop.id_masteruser, id = id, id_shop = shop.id, id_kcsp = id, sl_qm = Stock(conn, shop.id, id),
                je_qm = "", dj_cb = "", rq_lastsale = "", rq_lastjh = conn.ExecuteScalar<string>("SELECT max(rq) FROM tz_kc_flow WHERE id_shop = @s AND id_kcsp = @id AND bm_djlx = 'JH020'", new { s = shop.id, id }) ?? "",
                id_lastgys = "", dh_lastjh = "", nlast_kc = "",
            }).ToList()));
        }

        #endregion

        #region 存储过程查询

        /// <summary>json_param 中的过程名与参数({proname, bm_djlx} / {procedure, parameter} / {proc_name, params} / {p_xxx: 参数})</summary>
        static (string name, string parameter) Procedure(string json)
        {
            var o = Pos.Object(json);
            if (o == null) return ("", "");
            string name = new[] { "proname", "procedure", "proc_name" }.Select(k => Pos.S(o, k)).FirstOrDefault(v => v != "") ?? "";
            string parameter = new[] { "bm_djlx", "parameter", "params" }.Select(k => Pos.S(o, k)).FirstOrDefault(v => v != "") ?? "";
            if (name == "")
            {
                var named = o.Properties().FirstOrDefault(p => p.Name.StartsWith("p_"));
                if (named != null) return (named.Name, named.Value.ToString());
                var values = o.Properties().Select(p => p.Value.ToString()).ToList();
                if (values.Count >= 1 && values[0].StartsWith("p_")) return (values[0], values.Count > 1 ? values[1] : "");
            }
            return (name, parameter);
        }

        [Route("/BusinessService/ProcedureQuery")]
        [Route("/BusinessService/ProcedureOutQuery")]
        static Reply ProcedureQuery(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var (name, parameter) = Procedure(req["json_param"]);
            return db.Run(conn =>
            {
                // 后台(ERP)的单据查询走同一个服务
                var erp = ErpProcedures.Run(conn, shop, name, parameter);
                if (erp != null) return Reply.Result(erp);
                switch (name)
                {
                    case "p_query_spkc": return Reply.Result(QuerySpkc(conn, shop, parameter));
                    case "p_rep_shopck":
                        return Reply.Result(conn.Query("SELECT c.*, s.mc AS mc_shop FROM tb_ck c LEFT JOIN tb_shop s ON s.id = c.id_shop WHERE c.id_shop = @s AND c.flag_state = '1'", new { s = parameter == "" ? shop.id : parameter })
                            .Select(c => new { id = (string)c.id, mc = Pos.Str(c.mc), id_masteruser = Pos.Str(c.id_masteruser), id_shop = Pos.Str(c.id_shop), mc_shop = Pos.Str(c.mc_shop), flag_state = Pos.Str(c.flag_state), flag_default = Pos.Str(c.flag_default) }).ToList());
                    case "p_rep_spkc": return Reply.Result(PosReportService.SpkcReport(conn, shop, parameter.Split('|')));
                    case "p_rep_capcash_mx": return Reply.Result(PosReportService.CapCashReport(conn, shop, parameter.Split('|')));
                    default:
                        if (name.StartsWith("p_query_bill")) return Reply.Result(Bills(conn, shop, parameter.Split(',')));
                        return Reply.Fail("没有此查询: " + name);
                }
            });
        }

        /// <summary>p_query_spkc "id_shop|id_kcsp,id_kcsp|||id_ck" -> [sp_kc_result {id_shopsp(=id_kcsp), sl_qm}]</summary>
        static List<object> QuerySpkc(IDbConnection conn, ShopRow shop, string parameter)
        {
            var parts = parameter.Split('|');
            string id_shop = parts[0] == "" ? shop.id : parts[0];
            if (id_shop != shop.id) id_shop = shop.id;
            var ids = parts.Length > 1 ? parts[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Distinct() : Enumerable.Empty<string>();
            return ids.Select(id => (object)new { id_shopsp = id, sl_qm = Stock(conn, id_shop, id) }).ToList();
        }

        /// <summary>单据查询: "类型,门店,开始,结束" -> 单头列表; "类型,单据id" -> 明细</summary>
        static object Bills(IDbConnection conn, ShopRow shop, string[] p)
        {
            string type = p[0];
            bool jc = type == "LS070" || type == "LS080";
            bool pd = type.StartsWith("PD");
            if (p.Length >= 3)
            {
                string b = Pos.Date(p[2], "1900-01-01 00:00:00"), e = p.Length > 3 ? Pos.Date(p[3], "2999-12-31 23:59:59") : "2999-12-31 23:59:59";
                if (jc)
                    return conn.Query(@"SELECT j.id_bill AS id, j.dh, max(j.rq) AS rq, j.bm_djlx, j.id_hy, h.name AS mc_hy, h.phone, sum(abs(j.sl)) AS sl, sum(abs(j.sl) * j.dj_ls) AS je_mxtotal
                        FROM tz_hy_jc j LEFT JOIN tb_hy h ON h.id = j.id_hy WHERE j.id_shop = @s AND j.bm_djlx = @type AND j.rq >= @b AND j.rq <= @e GROUP BY j.id_bill, j.dh, j.bm_djlx, j.id_hy ORDER BY rq DESC",
                        new { s = shop.id, type, b, e }).Select(r => new Dictionary<string, object>((IDictionary<string, object>)r)).ToList();
                string sql = pd
                    ? "SELECT h.*, c.mc AS name_ck FROM td_pd_1 h LEFT JOIN tb_ck c ON c.id = h.id_ck"
                    : "SELECT h.*, g.mc AS mc_gys, c.mc AS name_ck FROM td_jh_1 h LEFT JOIN tb_gys g ON g.id = h.id_gys LEFT JOIN tb_ck c ON c.id = h.id_ck";
                return conn.Query(sql + " WHERE h.id_shop = @s AND h.bm_djlx = @type AND h.rq >= @b AND h.rq <= @e ORDER BY h.rq DESC", new { s = shop.id, type, b, e })
                    .Select(r => new Dictionary<string, object>((IDictionary<string, object>)r)).ToList();
            }
            string id = p.Length > 1 ? p[1] : "";
            if (jc)
                return conn.Query("SELECT j.*, abs(j.sl) AS sl_abs, s.mc FROM tz_hy_jc j LEFT JOIN tb_shopsp s ON s.id = j.id_shopsp WHERE j.id_bill = @id AND j.id_shop = @s", new { id, s = shop.id })
                    .Select(r => new Dictionary<string, object>((IDictionary<string, object>)r)).ToList();
            return conn.Query($"SELECT b.*, s.mc, s.bm FROM {(pd ? "td_pd_2" : "td_jh_2")} b JOIN {(pd ? "td_pd_1" : "td_jh_1")} h ON h.id = b.id_bill LEFT JOIN tb_shopsp s ON s.id = b.id_shopsp WHERE b.id_bill = @id AND h.id_shop = @s ORDER BY b.sort_id",
                new { id, s = shop.id }).Select(r => new Dictionary<string, object>((IDictionary<string, object>)r)).ToList();
        }

        #endregion

        #region 供应商, 商品, 分类, 改价

        /// <summary>供应商(分页): {Data, Total, PageIndex, PageSize, PageCount, TotalCount}</summary>
        [Route("/GysService/GetGysList")]
        static Reply GetGysList(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var rows = db.Query("SELECT id, bm, mc FROM tb_gys WHERE id_masteruser = @m AND flag_delete = 0 AND (@state = '' OR flag_state = @state) AND (@kw = '' OR bm LIKE '%' || @kw || '%' OR mc LIKE '%' || @kw || '%') ORDER BY bm",
                new { m = shop.id_masteruser, state = req["flag_state"], kw = req["keyword"] });
            int page = Pos.Int(req["page"]), size = Pos.Int(req["pageSize"], 20);
            return Reply.Result(new
            {
                Data = Pos.Page(rows, page, size).Select(r => new { id = (string)r.id, bm = Pos.Str(r.bm), mc = Pos.Str(r.mc) }).ToList(),
                Total = rows.Count.ToString(), PageIndex = page.ToString(), PageSize = size.ToString(), PageCount = (size <= 0 ? 1 : (rows.Count + size - 1) / size).ToString(), TotalCount = rows.Count.ToString(),
            });
        }

        /// <summary>改价: json_param [{id_shopsp, dj_ls, dj_hy}] 写入门店商品(nlast 变更, 随数据下载到各终端)</summary>
        [Route("/ShopspService/UpdateShopSpPrice")]
        static Reply UpdateShopSpPrice(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var items = Pos.Array(req["json_param"]);
            if (items == null || items.Count == 0) return Reply.Fail("没有要调价的商品");
            return Pos.Tx(db, conn =>
            {
                foreach (var item in items)
                {
                    var sp = Pos.Shopsp(conn, shop.id, Pos.S(item, "id_shopsp"));
                    if (sp == null) return Reply.Fail("商品不存在");
                    decimal dj_ls = Pos.S(item, "dj_ls") == "" ? Pos.Dec(sp.dj_ls) : Pos.D(item, "dj_ls");
                    decimal dj_hy = Pos.S(item, "dj_hy") == "" ? Pos.Dec(sp.dj_hy) : Pos.D(item, "dj_hy");
                    if (dj_ls < 0 || dj_hy < 0) return Reply.Fail("商品" + sp.mc + "价格不能小于0");
                    conn.Execute("UPDATE tb_shopsp SET dj_ls = @dj_ls, dj_hy = @dj_hy, rq_edit = @now, nlast = @nlast WHERE id = @id",
                        new { dj_ls, dj_hy, now = Pos.Now, nlast = db.NextNlast(conn), id = (string)sp.id });
                }
                return items.Count;
            }, "调价成功");
        }

        /// <summary>新增商品分类: Tb_Spfl {id, id_father, mc, bm, path, sort_id, flag_kitchen}</summary>
        [Route("/ShopspService/AddSpfl")]
        static Reply AddSpfl(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            string mc = req["mc"].Trim(), id_father = req["id_father"] == "" ? "0" : req["id_father"];
            if (mc == "") return Reply.Fail("分类名称不能为空");
            return db.Run(conn =>
            {
                string path = "/0";
                if (id_father != "0")
                {
                    path = conn.ExecuteScalar<string>("SELECT path FROM tb_spfl WHERE id = @id AND id_masteruser = @m AND flag_delete = 0", new { id = id_father, m = shop.id_masteruser });
                    if (path == null) return Reply.Fail("上级分类不存在");
                }
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_spfl WHERE id_masteruser = @m AND id_father = @f AND mc = @mc AND flag_delete = 0", new { m = shop.id_masteruser, f = id_father, mc }) > 0)
                    return Reply.Fail("分类名称已存在");
                string id = Pos.NewId(), bm = req["bm"];
                if (bm == "")
                {
                    var max = conn.Query<string>("SELECT bm FROM tb_spfl WHERE id_masteruser = @m AND id_father = @f", new { m = shop.id_masteruser, f = id_father })
                        .Select(b => int.TryParse(b, out int v) ? v : 0).DefaultIfEmpty(0).Max();
                    bm = (max + 1).ToString("00");
                }
                long sort_id = conn.ExecuteScalar<long>("SELECT ifnull(max(sort_id), -1) + 1 FROM tb_spfl WHERE id_masteruser = @m AND id_father = @f", new { m = shop.id_masteruser, f = id_father });
                var row = new Dictionary<string, object>
                {
                    ["id"] = id, ["id_masteruser"] = shop.id_masteruser, ["id_father"] = id_father, ["mc"] = mc, ["bm"] = bm, ["path"] = path + "/" + id,
                    ["sort_id"] = sort_id, ["flag_kitchen"] = 0, ["flag_delete"] = 0, ["nlast"] = db.NextNlast(conn),
                };
                Store.Insert(conn, "tb_spfl", row);
                return Reply.Result(new { id, id_father, mc, bm, path = path + "/" + id, sort_id, flag_kitchen = 0 }, "新增分类成功");
            });
        }

        /// <summary>下一个商品编码与店内条码(称重商品 flag_czfs 1 不生成条码; 0 普通, 2 计件): {bm, barcode}</summary>
        [Route("/ShopspService/CreateBarcodeAndBm")]
        static Reply CreateBarcodeAndBm(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var (bm, barcode) = NewCodes(conn, shop, req["flag_czfs"] == "1");
                return Reply.Result(new { bm, barcode, zjm = "" });
            });
        }

        static (string bm, string barcode) NewCodes(IDbConnection conn, ShopRow shop, bool weighed)
        {
            int max = conn.Query<string>("SELECT bm FROM tb_shopsp WHERE id_masteruser = @m", new { m = shop.id_masteruser })
                .Select(b => int.TryParse(b, out int v) ? v : 0).DefaultIfEmpty(0).Max();
            string bm = (max + 1).ToString("000000");
            if (weighed) return (bm, "");
            string body = "20" + shop.discern_no.ToString("00") + (max + 1).ToString("00000000");
            body = body.Substring(body.Length - 12);
            int sum = body.Select((ch, i) => (ch - '0') * (i % 2 == 0 ? 1 : 3)).Sum();
            return (bm, body + ((10 - sum % 10) % 10));
        }

        /// <summary>新增门店商品: AddSpResult {id, id_shop_create, id_kcsp, id_sp, zjm, id_barcode, splist}; 期初数量 sl_qc 记入库存</summary>
        [Route("/ShopspService/Add")]
        static Reply AddShopsp(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            string mc = req["mc"].Trim();
            if (mc == "") return Reply.Fail("商品名称不能为空");
            return Pos.Tx(db, conn =>
            {
                string barcode = req["barcode"].Trim(), bm = req["bm"].Trim();
                if (barcode != "" && conn.ExecuteScalar<long>("SELECT count(1) FROM tb_shopsp WHERE id_shop = @s AND barcode = @barcode AND flag_delete = 0", new { s = shop.id, barcode }) > 0)
                    return Reply.Fail("条码已存在");
                if (bm != "" && conn.ExecuteScalar<long>("SELECT count(1) FROM tb_shopsp WHERE id_masteruser = @m AND bm = @bm AND flag_delete = 0", new { m = shop.id_masteruser, bm }) > 0)
                    return Reply.Fail("商品编码已存在");
                if (bm == "") bm = NewCodes(conn, shop, true).bm;
                if (req["id_spfl"] != "" && conn.ExecuteScalar<long>("SELECT count(1) FROM tb_spfl WHERE id = @id AND id_masteruser = @m", new { id = req["id_spfl"], m = shop.id_masteruser }) == 0)
                    return Reply.Fail("商品分类不存在");
                string id = Pos.NewId(), id_sp = Pos.NewId();
                Store.Insert(conn, "tb_shopsp", new Dictionary<string, object>
                {
                    ["id"] = id, ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["id_sp"] = id_sp, ["id_kcsp"] = id_sp, ["id_xtsp"] = "",
                    ["id_spfl"] = req["id_spfl"], ["id_gys"] = req["id_gys"], ["id_shop_create"] = shop.id, ["barcode"] = barcode, ["bm"] = bm, ["mc"] = mc,
                    ["zjm"] = "", ["gg"] = req["gg"], ["dw"] = req["dw"], ["cd"] = req["cd"], ["yxq"] = Pos.Int(req["yxq"]), ["zhl"] = 1,
                    ["dj_ls"] = Pos.Dec(req["dj_ls"]), ["dj_hy"] = Pos.Dec(req["dj_hy"]), ["dj_jh"] = Pos.Dec(req["dj_jh"]), ["flag_czfs"] = Pos.Int(req["flag_czfs"]),
                    ["flag_state"] = 1, ["flag_delete"] = 0, ["flag_type"] = 1, ["bz"] = req["bz"], ["rq_create"] = Pos.Now, ["rq_edit"] = Pos.Now, ["nlast"] = db.NextNlast(conn), ["ai_sim"] = 0,
                });
                decimal sl_qc = Pos.Dec(req["sl_qc"]);
                var sp = Pos.Shopsp(conn, shop.id, id);
                if (sl_qc != 0)
                    Flow(conn, shop, "", sp, id, "", "QC", sl_qc, sl_qc == 0 ? 0 : Pos.Dec(req["je_qc"]) / sl_qc, req["id_gys"]);
                var row = conn.Query("SELECT * FROM tb_shopsp WHERE id = @id", new { id }).Select(r => new Dictionary<string, object>((IDictionary<string, object>)r)).First();
                row["nlast"] = "0";
                return new { id, id_shop_create = shop.id, id_kcsp = id_sp, id_sp, zjm = "", id_barcode = Pos.NewId(), splist = new[] { row } };
            }, "新增商品成功");
        }

        #endregion

        #region 超值兑减现金

        /// <summary>兑奖规则: 瓶盖商品条码 s_barcode 对应的有效规则 [SPCashRule_Query]</summary>
        [Route("/ShopspService/GetSPCashRule")]
        static Reply GetSPCashRule(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var rules = conn.Query(@"SELECT r.* FROM tb_sp_cashrule r JOIN tb_shopsp c ON c.id_sp = r.id_sp_cap AND c.id_shop = @s
                    WHERE r.id_masteruser = @m AND (r.id_shop IS NULL OR r.id_shop = '' OR r.id_shop = @s) AND c.barcode = @barcode AND (r.rq_b IS NULL OR r.rq_b <= @now) AND (r.rq_e IS NULL OR r.rq_e >= @now) ORDER BY r.sort_id",
                    new { s = shop.id, m = shop.id_masteruser, barcode = req["s_barcode"], now = Pos.Now }).ToList();
                if (rules.Count == 0) return Reply.Fail("该商品没有兑奖规则");
                Dictionary<string, object> Sp(string id_sp) => conn.Query("SELECT * FROM tb_shopsp WHERE id_shop = @s AND id_sp = @id_sp", new { s = shop.id, id_sp }).Select(r => new Dictionary<string, object>((IDictionary<string, object>)r)).FirstOrDefault();
                return Reply.Result(rules.Select(r => new
                {
                    id = (string)r.id, id_shop = shop.id, id_sp_cap = (string)r.id_sp_cap, id_sp_cash = (string)r.id_sp_cash, sl = Pos.Dec(r.sl), dj = Pos.Dec(r.dj),
                    bz = Pos.Str(r.bz), rq_b = Pos.Date(Pos.Str(r.rq_b), Pos.Now), rq_e = Pos.Date(Pos.Str(r.rq_e), "2099-12-31 23:59:59"), rq_create = Pos.Str(r.rq_create),
                    sort_id = (int)(long)r.sort_id, sp_cap = Sp((string)r.id_sp_cap), sp_cash = Sp((string)r.id_sp_cash),
                }).ToList());
            });
        }

        /// <summary>兑奖核销记录: json_param [sp_cash_info]; 同一原单(id_bill_origin)只记一次</summary>
        [Route("/BusinessService/BatchAddSPCapCash")]
        static Reply BatchAddSPCapCash(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var items = Pos.Array(req["json_param"]);
            if (items == null || items.Count == 0) return Reply.Fail("没有核销明细");
            return Pos.Tx(db, conn =>
            {
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM td_capcash WHERE id_shop = @s AND id_bill_origin = @o", new { s = shop.id, o = req["id_bill_origin"] }) > 0)
                    return 0;
                foreach (var item in items)
                    Store.Insert(conn, "td_capcash", new Dictionary<string, object>
                    {
                        ["id"] = Pos.NewId(), ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["dh"] = req["dh"], ["id_bill_origin"] = req["id_bill_origin"],
                        ["rq"] = Pos.Now, ["id_user"] = req["id_user"], ["id_jbr"] = req["id_jbr"], ["bz"] = req["bz"], ["id_sp_cap"] = Pos.S(item, "id_sp_cap"),
                        ["id_shopsp_cap"] = Pos.S(item, "id_shopsp_cap"), ["id_kcsp_cap"] = Pos.S(item, "id_kcsp_cap"), ["sl_cap"] = Pos.D(item, "sl_cap"),
                        ["id_shopsp"] = Pos.S(item, "id_shopsp"), ["id_sp"] = Pos.S(item, "id_sp"), ["id_kcsp"] = Pos.S(item, "id_kcsp"), ["sl"] = Pos.D(item, "sl"),
                        ["dj"] = Pos.D(item, "dj"), ["je"] = Pos.D(item, "je"), ["dj_jh"] = Pos.D(item, "dj_jh"), ["sort_id"] = Pos.Int(Pos.S(item, "sort_id")),
                    });
                return items.Count;
            }, "核销成功");
        }

        #endregion
    }
}
