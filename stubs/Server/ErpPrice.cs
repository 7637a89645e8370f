// 后台服务器替身: 后台客户端(ERP)的调价单 — 新增(微商城 MircoSpService/Sptj), 单张(GetOneSptjData), 列表
// (/BusinessService/GetSptjList), 按单号取明细(/BusinessService/GetShopSpTjList). A bill (td_sp_tj_1 / td_sp_tj_2) holds the
// old and new prices of its goods; its type (flag_tjlx 0 全部, 1 零售价与会员价, 2 进货价, 3 配送价, 4 批发价) names the prices
// it sets. It takes effect at once, or at rq_xs when flag_rqxs is 1 (a timer looks for due bills each minute): the new
// prices are written to the same goods of every shop it names (id_shops), and with auto_updatedwdj also to their
// packaging units (times the pack size).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Dapper;

namespace StandInServer
{
    public static class ErpPrice
    {
        static readonly string[][] Prices =
        {
            new[] { "dj_ls", "dj_hy", "dj_jh", "dj_ps", "dj_pf" }, new[] { "dj_ls", "dj_hy" }, new[] { "dj_jh" }, new[] { "dj_ps" }, new[] { "dj_pf" },
        };

        static Timer timer;

        [Startup]
        static void Schedule(Store db, string baseUrl)
        {
            timer = new Timer(_ =>
            {
                try
                {
                    db.Run(conn => conn.Query<string>("SELECT id FROM td_sp_tj_1 WHERE flag_sh = 0 AND rq_xs <= @now", new { now = Erp.Now }).ToList())
                        .ForEach(id => db.Run(conn => Apply(conn, db, id)));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("调价单生效失败: " + ex.Message);
                }
            }, null, 60000, 60000);
        }

        /// <summary>调价单生效: 新价写入各门店的同一商品(按商品 id 或条码)</summary>
        static int Apply(IDbConnection conn, Store db, string id)
        {
            var bill = conn.QueryFirstOrDefault("SELECT * FROM td_sp_tj_1 WHERE id = @id AND flag_sh = 0", new { id });
            if (bill == null) return 0;
            var fields = Prices[Math.Max(0, Math.Min(4, (int)Erp.Dec(bill.flag_tjlx)))];
            var shops = ((string)bill.id_shops ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in conn.Query("SELECT * FROM td_sp_tj_2 WHERE id_bill = @id", new { id }).Select(Erp.Row))
                foreach (var id_shop in shops)
                {
                    var sp = conn.QueryFirstOrDefault("SELECT * FROM tb_shopsp WHERE id_shop = @s AND flag_delete = 0 AND (id = @id OR id_sp = @id_sp OR (barcode = @b AND @b <> '')) ORDER BY id = @id DESC LIMIT 1",
                        new { s = id_shop, id = line["id_shopsp"], id_sp = line["id_sp"], b = line["barcode"] });
                    if (sp == null) continue;
                    var units = new List<(string id, decimal zhl)> { ((string)sp.id, 1m) };
                    if (Erp.Dec(bill.auto_updatedwdj) == 1)
                        units.AddRange(conn.Query("SELECT id, zhl FROM tb_shopsp WHERE id_kcsp = @k AND id <> @k AND flag_delete = 0", new { k = (string)sp.id })
                            .Select(u => ((string)u.id, Erp.Dec(u.zhl) <= 0 ? 1m : (decimal)Erp.Dec(u.zhl))));
                    foreach (var (unit, zhl) in units)
                    {
                        var p = new DynamicParameters();
                        foreach (var f in fields) p.Add(f, Math.Round(Erp.Dec(line[f]) * zhl, 4));
                        p.Add("id", unit);
                        p.Add("now", Erp.Now);
                        p.Add("nlast", db.NextNlast(conn));
                        conn.Execute("UPDATE tb_shopsp SET " + string.Join(", ", fields.Select(f => f + " = @" + f)) + ", rq_edit = @now, nlast = @nlast WHERE id = @id", p);
                    }
                }
            return conn.Execute("UPDATE td_sp_tj_1 SET flag_sh = 1 WHERE id = @id", new { id });
        }

        /// <summary>新增调价单: shopspList [Td_Sp_Tj_2], id_shops 门店(逗号分隔); 回传 {id, dh}</summary>
        [Route("/MircoSpService/Sptj")]
        static Reply Sptj(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var items = Erp.Array(req["shopspList"]);
            if (items == null || items.Count == 0) return Erp.Fail("请选择明细商品");
            var shops = req["id_shops"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (shops.Length == 0) return Erp.Fail("请选择门店");
            int type = Math.Max(0, Math.Min(4, (int)Erp.Dec(req["flag_tjlx"])));
            bool later = req["flag_rqxs"] == "1";
            string rq_xs = later ? Erp.Date(req["rq_xs"], "") : Erp.Now;
            if (later && rq_xs == "") return Erp.Fail("请选择生效时间");
            return Erp.Tx(db, conn =>
            {
                foreach (var id_shop in shops)
                    if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_shop WHERE id = @id_shop AND id_masteruser = @m AND flag_delete = 0", new { id_shop, m = shop.id_masteruser }) == 0)
                        return Erp.Fail("门店不存在");
                string id = Erp.NewId(), dh = req["dh"];
                if (dh == "" || conn.ExecuteScalar<long>("SELECT count(1) FROM td_sp_tj_1 WHERE dh = @dh AND id_masteruser = @m", new { dh, m = shop.id_masteruser }) > 0)
                    dh = Erp.BillNumber(conn, "TJ");
                int sort = 0;
                foreach (var item in items)
                {
                    var sp = Erp.Shopsp(conn, shop, Erp.S(item, "id_shopsp"), Erp.S(item, "id_sp"));
                    if (sp == null) throw new Erp.Abort(Erp.Fail("商品[" + Erp.S(item, "barcode") + "]不存在"));
                    var line = new Dictionary<string, object>
                    {
                        ["id"] = Erp.NewId(), ["id_masteruser"] = shop.id_masteruser, ["id_bill"] = id, ["sort_id"] = ++sort, ["id_shopsp"] = (string)sp.id,
                        ["id_sp"] = (string)sp.id_sp, ["id_kcsp"] = (string)sp.id_kcsp, ["barcode"] = (string)sp.barcode, ["bz"] = Erp.S(item, "bz"),
                    };
                    foreach (var f in Prices[0])
                    {
                        line[f + "_old"] = Erp.Dec(((IDictionary<string, object>)sp)[f]);
                        line[f] = Prices[type].Contains(f) ? Erp.D(item, f) : line[f + "_old"];
                        if ((decimal)line[f] < 0) throw new Erp.Abort(Erp.Fail("商品[" + sp.mc + "]价格不能小于0"));
                    }
                    Erp.Insert(conn, "td_sp_tj_2", line);
                }
                Erp.Insert(conn, "td_sp_tj_1", new Dictionary<string, object>
                {
                    ["id"] = id, ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["dh"] = dh, ["rq"] = Erp.Now, ["flag_tjlx"] = type,
                    ["auto_updatedwdj"] = req["auto_updatedwdj"] == "1" ? 1 : 0, ["flag_rqxs"] = later ? 1 : 0, ["rq_xs"] = rq_xs, ["id_shops"] = string.Join(",", shops),
                    ["bz"] = req["bz"], ["flag_sh"] = 0, ["id_create"] = req["id_user"], ["rq_create"] = Erp.Now,
                });
                if (!later || string.CompareOrdinal(rq_xs, Erp.Now) <= 0) Apply(conn, db, id);
                return Erp.Ok(new { id, dh }, later ? "保存成功,将于" + rq_xs + "生效" : "调价成功");
            });
        }

        static List<Dictionary<string, object>> Heads(IDbConnection conn, ShopRow shop, string b, string e, string id = null)
            => Erp.Rows(conn, @"SELECT h.id, h.dh, h.rq, h.bz, h.flag_tjlx, h.auto_updatedwdj, h.flag_rqxs, h.rq_xs, h.flag_sh, h.id_shops, u.name AS name_create
                FROM td_sp_tj_1 h LEFT JOIN tb_user u ON u.id = h.id_create
                WHERE h.id_masteruser = @m AND (h.id = @id OR (@id IS NULL AND h.id_shop = @s AND h.rq >= @b AND h.rq <= @e)) ORDER BY h.rq DESC",
                new { m = shop.id_masteruser, s = shop.id, b, e, id });

        /// <summary>调价单列表: PageData {Data, DataCount, PageIndex, PageSize, PageCount}</summary>
        [Route("/BusinessService/GetSptjList")]
        static Reply GetSptjList(Request req, Store db)
        {
            var fail = Erp.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var rows = db.Run(conn => Heads(conn, shop, Erp.Date(req["start_rq"], "1900-01-01 00:00:00"), Erp.Date(req["end_rq"], "2999-12-31 23:59:59")))
                .Where(r => req["dh"] == "" || ((string)r["dh"]).Contains(req["dh"])).ToList();
            int size = Math.Max(1, (int)Erp.Dec(req["pageSize"] == "" ? "20" : req["pageSize"])), page = (int)Erp.Dec(req["page"]);
            return Reply.Result(new { Data = rows.Skip(page * size).Take(size), DataCount = rows.Count, PageIndex = page, PageSize = size, PageCount = (rows.Count + size - 1) / size });
        }

        static List<Dictionary<string, object>> Lines(IDbConnection conn, string id)
            => Erp.Rows(conn, "SELECT l.*, p.bm, p.mc, p.dw, p.gg FROM td_sp_tj_2 l LEFT JOIN tb_shopsp p ON p.id = l.id_shopsp WHERE l.id_bill = @id ORDER BY l.sort_id", new { id });

        /// <summary>一张调价单: Td_SpTjOneSheet {head, body [Td_Sp_Tj_2], shops [{id_shop, mc}]}</summary>
        [Route("/MircoSpService/GetOneSptjData")]
        static Reply GetOneSptjData(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var head = Heads(conn, shop, "", "", req["id"]).FirstOrDefault();
                if (head == null) return Erp.Fail("调价单不存在");
                var shops = ((string)head["id_shops"]).Split(',').Select(s => new { id_shop = s, mc = conn.ExecuteScalar<string>("SELECT mc FROM tb_shop WHERE id = @s", new { s }) ?? "" }).ToList();
                return Erp.Ok(new { head, body = Lines(conn, (string)head["id"]), shops }, "查询成功");
            });
        }

        /// <summary>按单号取调价明细: [Td_SpTj_Body] (原价与新价)</summary>
        [Route("/BusinessService/GetShopSpTjList")]
        static Reply GetShopSpTjList(Request req, Store db)
        {
            var fail = Erp.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                string id = conn.ExecuteScalar<string>("SELECT id FROM td_sp_tj_1 WHERE dh = @dh AND id_masteruser = @m", new { dh = req["dh"], m = shop.id_masteruser });
                if (id == null) return Reply.Fail("调价单不存在");
                return Reply.Result(Lines(conn, id).Select(l => new
                {
                    barcode = l["barcode"], bm = l["bm"], mc = l["mc"], dw = l["dw"], gg = l["gg"], dj_ls = l["dj_ls_old"], new_dj_ls = l["dj_ls"], dj_hy = l["dj_hy_old"],
                    new_dj_hy = l["dj_hy"], dj_jh = l["dj_jh_old"], new_dj_jh = l["dj_jh"], dj_ps = l["dj_ps_old"], new_dj_ps = l["dj_ps"], dj_pf = l["dj_pf_old"],
                    new_dj_pf = l["dj_pf"], bz = l["bz"], id = l["id_shopsp"], id_sp = l["id_sp"], id_shopsp = l["id_shopsp"],
                }).ToList());
            });
        }
    }
}
