// 后台服务器替身: 后台客户端(ERP)的单据 — 采购订单(JH010, 微商城 MircoDhService), 采购收货(JH020, 由
// /BusinessService/PurchaseReceipt 建单; MircoJhService 修改、审核、作废, 订单查询与明细), 采购退货(JH030, MircoThService),
// 配送申请(补货申请 PS010: MircoDhService/AddDh 不带供应商时建单, MircoPssqService 查询、修改、审核、作废、删除、复制).
// Purchase bills are kept in td_jh_1 / td_jh_2 (shared with the POS), requests in td_ps_sq_1 / td_ps_sq_2. Receipts
// and returns move stock when they are made (tz_kc_flow: receipts +, returns -, in base units); a change rewrites
// their ledger rows and voiding removes them. Only bills not yet audited (flag_sh 0) may be changed or deleted;
// audited ones may be voided. The answers take the shapes of the client's models (Td_CgOrderModel, Td_BhSqModel,
// Td_jh_dd_model, PageNavigateModel; SheetOperModel {id, dh} after a save).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    /// <summary>
    /// Each bill route passes one or more Kinds to the shared Add, Edit, State and Detail helpers,
    /// each run through Erp.Tx. Saving parses the lines first and builds and checks the head.
    /// WriteLines then deletes the bill's body and tz_kc_flow rows and rewrites them, adding ledger
    /// rows only for JH020 and JH030. A ledger row holds sl × zhl and dj / zhl, with quantity and
    /// amount negated for returns: 3 at zhl 12 and dj 24 gives 36, 2.0000 and 72 for a receipt.
    /// Find tries the given kinds in order, and Add keeps a requested dh only when it is unused.
    /// </summary>
    public static class ErpBills
    {
        /// <summary>一类单据: 单头表、明细表、单据类型</summary>
        class Kind
        {
            public string Head, Body, Type;
            public bool Stock => Type == "JH020" || Type == "JH030";
            public int Sign => Type == "JH030" ? -1 : 1;
        }

        static readonly Kind Order = new Kind { Head = "td_jh_1", Body = "td_jh_2", Type = "JH010" };
        static readonly Kind Receipt = new Kind { Head = "td_jh_1", Body = "td_jh_2", Type = "JH020" };
        static readonly Kind Return = new Kind { Head = "td_jh_1", Body = "td_jh_2", Type = "JH030" };
        static readonly Kind Request = new Kind { Head = "td_ps_sq_1", Body = "td_ps_sq_2", Type = "PS010" };

        #region 保存

        /// <summary>明细行: 商品(门店商品 id, 商品 id 或条码)、数量、单价、金额; 不合格时抛出 Abort</summary>
        static List<Dictionary<string, object>> Lines(IDbConnection conn, ShopRow shop, string shopspList)
        {
            var items = Erp.Array(shopspList);
            if (items == null) throw new Erp.Abort(Erp.Fail("明细数据格式错误"));
            var lines = new List<Dictionary<string, object>>();
            foreach (var item in items.Where(i => Erp.S(i, "barcode") != ""))
            {
                var sp = Erp.Shopsp(conn, shop, Erp.S(item, "id_shopsp") != "" ? Erp.S(item, "id_shopsp") : Erp.S(item, "id"), Erp.S(item, "id_sp"))
                    ?? conn.QueryFirstOrDefault("SELECT * FROM tb_shopsp WHERE id_shop = @s AND barcode = @b AND flag_delete = 0", new { s = shop.id, b = Erp.S(item, "barcode") });
                if (sp == null) throw new Erp.Abort(Erp.Fail("商品[" + Erp.S(item, "barcode") + "]不存在"));
                decimal sl = Erp.D(item, "sl"), dj = Erp.D(item, "dj"), zhl = Erp.Dec(sp.zhl) <= 0 ? 1 : Erp.Dec(sp.zhl);
                decimal zk = Erp.S(item, "zk") == "" ? 1 : Erp.D(item, "zk");
                if (sl <= 0) throw new Erp.Abort(Erp.Fail("商品[" + sp.mc + "]数量必须大于0"));
                if (dj < 0) throw new Erp.Abort(Erp.Fail("商品[" + sp.mc + "]单价不能小于0"));
                lines.Add(new Dictionary<string, object>
                {
                    ["id"] = Erp.NewId(), ["id_masteruser"] = shop.id_masteruser, ["sort_id"] = lines.Count + 1, ["id_shopsp"] = (string)sp.id, ["id_sp"] = (string)sp.id_sp,
                    ["id_kcsp"] = (string)sp.id_kcsp ?? (string)sp.id, ["barcode"] = (string)sp.barcode, ["dw"] = (string)sp.dw, ["zhl"] = zhl, ["sl"] = sl, ["sl_total"] = sl * zhl,
                    ["dj"] = dj, ["je"] = Math.Round(sl * dj, 2), ["zk"] = zk, ["flag_zs"] = Erp.S(item, "flag_zs").ToLower() == "true" ? 1 : 0,
                    ["scrq"] = Erp.Date(Erp.S(item, "scrq"), ""), ["bz"] = Erp.S(item, "bz"),
                });
            }
            if (lines.Count == 0) throw new Erp.Abort(Erp.Fail("请选择明细商品"));
            return lines;
        }

        /// <summary>单头字段(新增与修改共用)</summary>
        static Dictionary<string, object> Head(Request req, ShopRow shop, List<Dictionary<string, object>> lines)
        {
            return new Dictionary<string, object>
            {
                ["id_shop"] = req["id_shop"] == "" ? shop.id : req["id_shop"], ["rq"] = Erp.Date(req["rq"], Erp.Now), ["id_gys"] = req["id_gys"],
                ["id_jbr"] = req["id_jbr"] == "" ? req["id_user"] : req["id_jbr"], ["je_mxtotal"] = lines.Sum(l => (decimal)l["je"]), ["je_sf"] = Erp.Dec(req["je_sf"]),
                ["bz"] = req["remark"], ["dh_origin"] = req["dh_origin"], ["id_bill_origin"] = req["id_bill_origin"],
                ["bm_djlx_origin"] = req["bm_bill_origin"] != "" ? req["bm_bill_origin"] : req["bm_djlx_origin"],
            };
        }

        static void CheckHead(IDbConnection conn, ShopRow shop, Kind kind, Dictionary<string, object> head)
        {
            if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_shop WHERE id = @id AND id_masteruser = @m AND flag_delete = 0", new { id = head["id_shop"], m = shop.id_masteruser }) == 0)
                throw new Erp.Abort(Erp.Fail("门店不存在"));
            if (kind != Request && conn.ExecuteScalar<long>("SELECT count(1) FROM tb_gys WHERE id = @id AND id_masteruser = @m AND flag_delete = 0", new { id = head["id_gys"], m = shop.id_masteruser }) == 0)
                throw new Erp.Abort(Erp.Fail("请选择供应商"));
        }

        static void WriteLines(IDbConnection conn, ShopRow shop, Kind kind, string id, string dh, string id_gys, List<Dictionary<string, object>> lines)
        {
            conn.Execute($"DELETE FROM {kind.Body} WHERE id_bill = @id", new { id });
            conn.Execute("DELETE FROM tz_kc_flow WHERE id_bill = @id", new { id });
            foreach (var line in lines)
            {
                line["id_bill"] = id;
                Erp.Insert(conn, kind.Body, line);
                if (kind.Stock)
                    Erp.Insert(conn, "tz_kc_flow", new Dictionary<string, object>
                    {
                        ["id"] = Erp.NewId(), ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["id_kcsp"] = line["id_kcsp"], ["id_sp"] = line["id_sp"],
                        ["id_shopsp"] = line["id_shopsp"], ["id_bill"] = id, ["dh"] = dh, ["bm_djlx"] = kind.Type, ["sl"] = kind.Sign * (decimal)line["sl_total"],
                        ["dj"] = (decimal)line["zhl"] == 0 ? line["dj"] : Math.Round((decimal)line["dj"] / (decimal)line["zhl"], 4), ["je"] = kind.Sign * (decimal)line["je"],
                        ["id_gys"] = id_gys, ["rq"] = Erp.Now,
                    });
            }
        }

        static Reply Add(Request req, Store db, Kind kind)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Erp.Tx(db, conn =>
            {
                var lines = Lines(conn, shop, req["shopspList"]);
                var head = Head(req, shop, lines);
                CheckHead(conn, shop, kind, head);
                string id = Erp.NewId(), dh = req["dh"];
                if (dh == "" || conn.ExecuteScalar<long>($"SELECT count(1) FROM {kind.Head} WHERE dh = @dh AND id_masteruser = @m", new { dh, m = shop.id_masteruser }) > 0)
                    dh = Erp.BillNumber(conn, kind.Type);
                head["id"] = id;
                head["dh"] = dh;
                head["id_masteruser"] = shop.id_masteruser;
                head["bm_djlx"] = kind.Type;
                head["id_user"] = req["id_user"];
                head["id_create"] = req["id_user"];
                head["rq_create"] = Erp.Now;
                head["flag_sh"] = 0;
                head["flag_cancel"] = 0;
                head["flag_finish"] = 0;
                head["flag_delete"] = 0;
                Erp.Insert(conn, kind.Head, head);
                WriteLines(conn, shop, kind, id, dh, (string)head["id_gys"], lines);
                return Erp.Ok(new { id, dh }, "保存成功");
            });
        }

        /// <summary>找单据: 先按 id 在给出的几类中找(本商户, 未删除)</summary>
        static (Kind, dynamic) Find(IDbConnection conn, ShopRow shop, string id, params Kind[] kinds)
        {
            foreach (var kind in kinds)
            {
                var bill = conn.QueryFirstOrDefault($"SELECT * FROM {kind.Head} WHERE id = @id AND id_masteruser = @m AND bm_djlx = @t AND ifnull(flag_delete, 0) = 0",
                    new { id, m = shop.id_masteruser, t = kind.Type });
                if (bill != null) return (kind, bill);
            }
            throw new Erp.Abort(Erp.Fail("单据不存在"));
        }

        static Reply Edit(Request req, Store db, params Kind[] kinds)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Erp.Tx(db, conn =>
            {
                var (kind, bill) = Find(conn, shop, req["id"], kinds);
                if (Erp.Dec(bill.flag_cancel) == 1) return Erp.Fail("单据已作废,不能修改");
                if (Erp.Dec(bill.flag_sh) == 1) return Erp.Fail("单据已审核,不能修改");
                var lines = Lines(conn, shop, req["shopspList"]);
                var head = Head(req, shop, lines);
                if (kind != Request && req["id_gys"] == "") head["id_gys"] = (string)bill.id_gys;
                CheckHead(conn, shop, kind, head);
                head["id_edit"] = req["id_user"];
                head["rq_edit"] = Erp.Now;
                var have = Erp.Columns(conn, kind.Head);
                var p = new DynamicParameters(head.Where(kv => have.Contains(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value));
                p.Add("id", (string)bill.id);
                conn.Execute($"UPDATE {kind.Head} SET " + string.Join(", ", head.Keys.Where(have.Contains).Select(k => k + " = @" + k)) + " WHERE id = @id", p);
                WriteLines(conn, shop, kind, (string)bill.id, (string)bill.dh, (string)head["id_gys"], lines);
                return Erp.Ok(new { id = (string)bill.id, dh = (string)bill.dh }, "修改成功");
            });
        }

        /// <summary>审核 / 作废 / 删除</summary>
        static Reply State(Request req, Store db, string action, params Kind[] kinds)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Erp.Tx(db, conn =>
            {
                var (kind, bill) = Find(conn, shop, req["id"], kinds);
                if (Erp.Dec(bill.flag_cancel) == 1) return Erp.Fail("单据已作废");
                bool audited = Erp.Dec(bill.flag_sh) == 1;
                switch (action)
                {
                    case "sh":
                        if (audited) return Erp.Fail("单据已审核");
                        conn.Execute($"UPDATE {kind.Head} SET flag_sh = 1, rq_sh = @now, id_user_sh = @u WHERE id = @id", new { now = Erp.Now, u = req["id_user"], id = (string)bill.id });
                        return Erp.Ok(new { id = (string)bill.id, dh = (string)bill.dh }, "审核成功");
                    case "stop":
                        if (kind == Order && Erp.Dec(bill.flag_finish) == 1) return Erp.Fail("订单已收货,不能作废");
                        conn.Execute($"UPDATE {kind.Head} SET flag_cancel = 1, rq_edit = @now, id_edit = @u WHERE id = @id", new { now = Erp.Now, u = req["id_user"], id = (string)bill.id });
                        conn.Execute("DELETE FROM tz_kc_flow WHERE id_bill = @id", new { id = (string)bill.id });
                        return Erp.Ok(new { id = (string)bill.id, dh = (string)bill.dh }, "作废成功");
                    default:
                        if (audited) return Erp.Fail("单据已审核,不能删除");
                        conn.Execute($"UPDATE {kind.Head} SET flag_delete = 1, rq_edit = @now, id_edit = @u WHERE id = @id", new { now = Erp.Now, u = req["id_user"], id = (string)bill.id });
                        conn.Execute("DELETE FROM tz_kc_flow WHERE id_bill = @id", new { id = (string)bill.id });
                        return Erp.Ok(new { id = (string)bill.id, dh = (string)bill.dh }, "删除成功");
                }
            });
        }

        #endregion

        #region 查询

        /// <summary>单头列表(含名称), 按日期(rq_type 2: 单据日期, 否则建单时间)、审核状态、供应商、关键字(单号/备注/经办人)</summary>
        static List<Dictionary<string, object>> Heads(IDbConnection conn, ShopRow shop, Kind kind, Request req, bool openOrders = false, string id = null)
        {
            string flag_sh = req["s_flag_sh"] != "" ? req["s_flag_sh"] : req["flag_sh"];
            string date = req["rq_type"] == "1" ? "h.rq_create" : "h.rq";
            var rows = Erp.Rows(conn, $@"SELECT h.*, g.mc AS gys_name, g.mc AS mc_gys, g.lxr AS gys_lxr, g.tel AS gys_tel, g.address AS gys_address, s.mc AS shop_name, s.mc AS mc_shop,
                    u.name AS jbr_name, u.name AS mc_jbr, c.name AS create_name, c.name AS zdr, a.name AS sh_name, a.name AS shr
                FROM {kind.Head} h LEFT JOIN tb_gys g ON g.id = h.id_gys LEFT JOIN tb_shop s ON s.id = h.id_shop LEFT JOIN tb_user u ON u.id = h.id_jbr
                LEFT JOIN tb_user c ON c.id = ifnull(h.id_create, h.id_user) LEFT JOIN tb_user a ON a.id = h.id_user_sh
                WHERE h.id_masteruser = @m AND h.bm_djlx = @t AND ifnull(h.flag_delete, 0) = 0 AND (h.id = @id OR @id IS NULL) AND (h.id_shop = @s OR @s = '')
                  AND {date} >= @b AND {date} <= @e AND (@gys = '' OR h.id_gys = @gys) AND (@sh NOT IN ('0', '1') OR ifnull(h.flag_sh, 0) = CAST(@sh AS INTEGER))
                  AND (@kw = '' OR h.dh LIKE '%' || @kw || '%' OR h.bz LIKE '%' || @kw || '%' OR u.name LIKE '%' || @kw || '%')
                  AND (@open = 0 OR (ifnull(h.flag_sh, 0) = 1 AND ifnull(h.flag_cancel, 0) = 0 AND ifnull(h.flag_finish, 0) = 0))
                ORDER BY h.rq_create DESC",
                new
                {
                    m = shop.id_masteruser, t = kind.Type, id, s = openOrders || id != null ? "" : shop.id, b = Erp.Date(req["start_time"], "1900-01-01 00:00:00"),
                    e = Erp.Date(req["start_time_end"], "2999-12-31 23:59:59"), gys = req["id_gys"], sh = flag_sh, kw = req["keyword"], open = openOrders ? 1 : 0,
                });
            foreach (var row in rows)
                if (row.TryGetValue("flag_sh", out object sh) && (sh == null || sh as string == "")) row["flag_sh"] = 0;
            return rows;
        }

        static object Page(List<Dictionary<string, object>> rows)
            => new { Data = rows, Total = rows.Count.ToString(), TotalCount = rows.Count.ToString(), Success = true, success = true };

        static List<Dictionary<string, object>> Body(IDbConnection conn, Kind kind, string id)
            => Erp.Rows(conn, $@"SELECT b.id_shopsp AS id, b.id_bill, b.sort_id, b.id_sp, b.id_kcsp, b.id_shopsp, b.barcode, b.dw, b.zhl, b.sl, b.sl_total, b.dj, b.je, b.zk,
                    b.flag_zs, b.bz, nullif(b.scrq, '') AS scrq, p.mc, p.mc AS shopsp_name, p.bm, p.gg, p.dj_ls, p.dj_pf, p.dj_jh, p.dj_ps, p.yxq
                FROM {kind.Body} b LEFT JOIN tb_shopsp p ON p.id = b.id_shopsp WHERE b.id_bill = @id ORDER BY b.sort_id", new { id });

        static Reply Detail(Request req, Store db, Func<Dictionary<string, object>, List<Dictionary<string, object>>, object> shape, params Kind[] kinds)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Erp.Tx(db, conn =>
            {
                var (kind, bill) = Find(conn, shop, req["id"], kinds);
                var head = Heads(conn, shop, kind, req, false, (string)bill.id).First();
                return Erp.Ok(shape(head, Body(conn, kind, (string)bill.id)), "查询成功");
            });
        }

        #endregion

        #region 采购订单 JH010 / 配送申请 PS010 (MircoDhService)

        [Route("/MircoDhService/CreateDh")]
        static Reply CreateDh(Request req, Store db) => Number(req, db, "DH");

        [Route("/MircoThService/CreateDh")]
        static Reply CreateThDh(Request req, Store db) => Number(req, db, "JH030");

        [Route("/MircoSpService/CreateDH")]
        static Reply CreateSpDh(Request req, Store db) => Number(req, db, "DJ");

        [Route("/MircoJhService/CreateDH")]
        static Reply CreateJhDh(Request req, Store db) => Number(req, db, "JH020");

        /// <summary>新单号(保存时未被占用则沿用)</summary>
        static Reply Number(Request req, Store db, string prefix)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Erp.Ok(db.Run(conn => Erp.BillNumber(conn, prefix)), "生成单号成功");
        }

        /// <summary>新增订货单: 有供应商时为采购订单, 没有时为门店的配送申请(补货申请)</summary>
        [Route("/MircoDhService/AddDh")]
        static Reply AddDh(Request req, Store db) => Add(req, db, req["id_gys"] == "" ? Request : Order);

        [Route("/MircoDhService/EditDh")]
        static Reply EditDh(Request req, Store db) => Edit(req, db, Order, Request);

        [Route("/MircoDhService/ShDh")]
        static Reply ShDh(Request req, Store db) => State(req, db, "sh", Order, Request);

        [Route("/MircoDhService/StopDh")]
        static Reply StopDh(Request req, Store db) => State(req, db, "stop", Order, Request);

        [Route("/MircoDhService/DelDh")]
        static Reply DelDh(Request req, Store db) => State(req, db, "del", Order, Request);

        [Route("/MircoDhService/GetDhListData")]
        static Reply GetDhListData(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Erp.Ok(db.Run(conn => Page(Heads(conn, shop, Order, req))), "查询成功");
        }

        /// <summary>订单明细: Td_CgOrderModel {head, body}</summary>
        [Route("/MircoDhService/GetDhDetailData")]
        static Reply GetDhDetailData(Request req, Store db) => Detail(req, db, (head, body) => new { head, body }, Order);

        #endregion

        #region 采购收货 JH020 (MircoJhService)

        [Route("/MircoJhService/ModifyPurchaseReceipt")]
        static Reply ModifyPurchaseReceipt(Request req, Store db) => Edit(req, db, Receipt);

        [Route("/MircoJhService/ShJhPurchaseReceipt")]
        static Reply ShJhPurchaseReceipt(Request req, Store db) => State(req, db, "sh", Receipt, Return);

        [Route("/MircoJhService/StopJhPurchaseReceipt")]
        static Reply StopJhPurchaseReceipt(Request req, Store db) => State(req, db, "stop", Receipt, Return);

        /// <summary>可收货的采购订单(已审核、未作废、未完成), 按 page/pagesize 分页, PageNavigateModel [Td_Jh_dd_1_QueryModel]</summary>
        [Route("/MircoJhService/CgOrderSearch")]
        static Reply CgOrderSearch(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            int size = Math.Max(1, (int)Erp.Dec(req["pagesize"] == "" ? "100" : req["pagesize"])), page = (int)Erp.Dec(req["page"]);
            return Erp.Ok(db.Run(conn => Page(Heads(conn, shop, Order, req, true).Skip(page * size).Take(size).ToList())), "查询成功");
        }

        /// <summary>单据(订单、收货单)的单头与明细: Td_jh_dd_model {head, body}</summary>
        [Route("/MircoJhService/CgOrderDetail")]
        static Reply CgOrderDetail(Request req, Store db) => Detail(req, db, (head, body) => new { head, body }, Order, Receipt);

        #endregion

        #region 采购退货 JH030 (MircoThService)

        [Route("/MircoThService/AddTh")]
        static Reply AddTh(Request req, Store db) => Add(req, db, Return);

        [Route("/MircoThService/EditTh")]
        static Reply EditTh(Request req, Store db) => Edit(req, db, Return);

        [Route("/MircoThService/ShTh")]
        static Reply ShTh(Request req, Store db) => State(req, db, "sh", Return);

        [Route("/MircoThService/DelTh")]
        static Reply DelTh(Request req, Store db) => State(req, db, "del", Return);

        [Route("/MircoThService/GetThListData")]
        static Reply GetThListData(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Erp.Ok(db.Run(conn => Page(Heads(conn, shop, Return, req))), "查询成功");
        }

        [Route("/MircoThService/GetThDetailData")]
        static Reply GetThDetailData(Request req, Store db) => Detail(req, db, (head, body) => new { head, body }, Return);

        #endregion

        #region 配送申请 PS010 (MircoPssqService)

        [Route("/MircoPssqService/GetPssqListData")]
        static Reply GetPssqListData(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Erp.Ok(db.Run(conn => Page(Heads(conn, shop, Request, req))), "查询成功");
        }

        /// <summary>申请明细: Td_BhSqModel {Pssq1, Pssq2List, zdr, shr, jbr_name}</summary>
        [Route("/MircoPssqService/GetPssqDetailData")]
        static Reply GetPssqDetailData(Request req, Store db)
            => Detail(req, db, (head, body) => new { Pssq1 = head, Pssq2List = body, zdr = head["zdr"], shr = head["shr"], jbr_name = head["jbr_name"] }, Request);

        [Route("/MircoPssqService/EditPssq")]
        static Reply EditPssq(Request req, Store db) => Edit(req, db, Request);

        [Route("/MircoPssqService/ShPssq")]
        static Reply ShPssq(Request req, Store db) => State(req, db, "sh", Request);

        [Route("/MircoPssqService/StopPssq")]
        static Reply StopPssq(Request req, Store db) => State(req, db, "stop", Request);

        [Route("/MircoPssqService/DelPssq")]
        static Reply DelPssq(Request req, Store db) => State(req, db, "del", Request);

        /// <summary>复制一张申请为新的未审核申请(新单号, 今天)</summary>
        [Route("/MircoPssqService/CopyPssq")]
        static Reply CopyPssq(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Erp.Tx(db, conn =>
            {
                var (kind, bill) = Find(conn, shop, req["id"], Request);
                var head = Erp.Row(bill);
                string id = Erp.NewId(), dh = Erp.BillNumber(conn, kind.Type);
                head["id"] = id;
                head["dh"] = dh;
                head["rq"] = head["rq_create"] = Erp.Now;
                head["id_create"] = req["id_user"];
                head["flag_sh"] = head["flag_cancel"] = head["flag_delete"] = 0;
                head["rq_sh"] = head["id_user_sh"] = head["id_edit"] = head["rq_edit"] = null;
                Erp.Insert(conn, kind.Head, head);
                foreach (var line in Erp.Rows(conn, $"SELECT * FROM {kind.Body} WHERE id_bill = @id", new { id = (string)bill.id }))
                {
                    line["id"] = Erp.NewId();
                    line["id_bill"] = id;
                    Erp.Insert(conn, kind.Body, line);
                }
                return Erp.Ok(new { id, dh }, "复制成功");
            });
        }

        #endregion
    }
}
