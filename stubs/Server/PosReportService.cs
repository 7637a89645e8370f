// 后台服务器替身: 报表与其他门店接口 — 商品销售汇总 (/MircoLsReportService/SpxshzReportApi) 与收银汇总 (SkhzReportAdlApi)
// (both answer a BaseResult {Success, Message[], Data} as the POS reads it with WebPost_DWT), 商品库存 (p_rep_spkc),
// 兑奖明细 (p_rep_capcash_mx), 公告通知, 交班缴款单与交班数据, 异常单核销上传, 云打印模板. Sales figures come from the
// bills the POS uploaded (td_ls_1/2/sk), payments by the kind of pay type (tb_pay.flag_type).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Newtonsoft.Json;

namespace StandInServer
{
    public static class PosReportService
    {
        /// <summary>单据日期(统一为 yyyy-MM-dd HH:mm:ss 以便比较)</summary>
        const string Rq = "replace(substr(h.rq, 1, 19), 'T', ' ')";

        static Reply Dwt(object data, string message = "") => Reply.Json(new { Success = true, Level = 23, Message = new[] { message }, Data = data, Result = 0 });

        static Reply DwtFail(string message) => Reply.Json(new { Success = false, Level = 4, Message = new[] { message }, Data = (object)null, Result = 0 });

        static (string b, string e) Range(Request req)
            => (Pos.Date(req["rq_begin"], "1900-01-01 00:00:00"), Pos.Date(req["rq_end"], "2999-12-31 23:59:59"));

        #region 销售报表

        /// <summary>商品销售汇总(分页; 最后一行 row_no 999999 为合计): SpMl {rList, outstr}</summary>
        [Route("/MircoLsReportService/SpxshzReportApi")]
        static Reply SpxshzReportApi(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return DwtFail("签名错误或门店不存在");
            var (b, e) = Range(req);
            var rows = db.Query($@"SELECT l.id_sp, max(p.bm) AS bm, max(p.barcode) AS barcode, max(p.mc) AS mc_sp, sum(l.sl) AS sl_total, sum(l.je_ys) AS je_total,
                sum(l.sl * ifnull(p.dj_jh, 0)) AS je_cb, sum(ifnull(l.je_payyh_fp, 0)) AS je_payyh_fp, sum(l.je) AS je,
                sum(CASE WHEN h.bm_djlx = 'LS020' OR l.sl < 0 THEN -l.je_ys ELSE 0 END) AS je_th
                FROM td_ls_2 l JOIN td_ls_1 h ON h.id = l.id_bill LEFT JOIN tb_shopsp p ON p.id = l.id_shopsp LEFT JOIN tb_spfl f ON f.id = p.id_spfl
                WHERE h.id_shop = @s AND {Rq} >= @b AND {Rq} <= @e AND (@spfl = '' OR p.id_spfl = @spfl OR instr(f.path, @spfl) > 0)
                AND (@barcode = '' OR p.barcode LIKE '%' || @barcode || '%') AND (@bm = '' OR p.bm LIKE '%' || @bm || '%') AND (@mc = '' OR p.mc LIKE '%' || @mc || '%')
                GROUP BY l.id_sp ORDER BY max(p.bm)",
                new { s = shop.id, b, e, spfl = req["id_spfl"], barcode = req["barcode"], bm = req["bm_sp"], mc = req["mc_sp"] })
                .Select(r => Line(r, null)).ToList();
            int page = Pos.Int(req["page"]), size = Pos.Int(req["pageSize"], 20), n = page * size;
            var list = Pos.Page(rows, page, size);
            foreach (var r in list) r["row_no"] = ++n;
            if (rows.Count > 0)
            {
                var total = new Dictionary<string, object> { ["row_no"] = 999999, ["bm"] = "", ["barcode"] = "", ["mc_sp"] = "合计" };
                foreach (var key in new[] { "sl_total", "je_total", "je_cb", "je_ml", "je_payyh_fp", "je_yh", "je_yl", "je_yls", "je", "je_th" })
                    total[key] = rows.Sum(r => (decimal)r[key]);
                total["mll"] = (decimal)total["je_total"] == 0 ? 0m : Math.Round((decimal)total["je_ml"] / (decimal)total["je_total"], 4);
                list.Add(total);
            }
            return Dwt(new { rList = list, outstr = rows.Count });
        }

        static Dictionary<string, object> Line(dynamic r, object rowNo)
        {
            decimal je_total = Pos.Dec(r.je_total), je_cb = Pos.Dec(r.je_cb), je = Pos.Dec(r.je), fp = Pos.Dec(r.je_payyh_fp);
            return new Dictionary<string, object>
            {
                ["row_no"] = rowNo, ["bm"] = Pos.Str(r.bm), ["barcode"] = Pos.Str(r.barcode), ["mc_sp"] = r.mc_sp == null ? "无码商品" : (string)r.mc_sp,
                ["sl_total"] = Pos.Dec(r.sl_total), ["je_total"] = je_total, ["je_cb"] = je_cb, ["je_ml"] = je_total - je_cb,
                ["mll"] = je_total == 0 ? 0m : Math.Round((je_total - je_cb) / je_total, 4), ["je_payyh_fp"] = fp, ["je_yh"] = je - je_total,
                ["je_yl"] = je_total - fp, ["je_yls"] = je, ["je"] = je, ["je_th"] = Pos.Dec(r.je_th),
            };
        }

        /// <summary>收款方式列名(按付款方式的种类)</summary>
        static string PayColumn(long flag_type)
        {
            switch (flag_type)
            {
                case 1: return "je_cash";
                case 2: return "je_bank";
                case 3: return "je_hy";
                case 4: return "je_alipay";
                case 5: return "je_wxpay";
                case 6: return "je_yhq";
                case 7: return "je_jfdx";
                case 8: return "je_hyck";
                case 9: return "je_bestpay";
                case 10: return "je_ysf";
                case 11: return "je_wxpay1";
                case 12: return "je_jdzf";
                case 44: return "je_dycoupon";
                case 66: return "je_rmb_sz";
                case 88: return "je_onlinepay";
                default: return flag_type >= 99 && flag_type <= 110 ? (flag_type == 99 ? "je_qt" : "je_qt" + (flag_type - 98)) : "je_qt";
            }
        }

        static readonly string[] PayColumns = { "je_cash", "je_bank", "je_hy", "je_alipay", "je_wxpay", "je_yhq", "je_jfdx", "je_hyck", "je_bestpay", "je_ysf", "je_wxpay1",
            "je_jdzf", "je_dycoupon", "je_rmb_sz", "je_onlinepay", "je_qt", "je_qt2", "je_qt3", "je_qt4", "je_qt5", "je_qt6", "je_qt7", "je_qt8", "je_qt9", "je_qt10", "je_qt11", "je_qt12" };

        /// <summary>收银汇总(按收银员; 最后一行 mc_shop 为 合计): SybbAdl {rList, outstr}</summary>
        [Route("/MircoLsReportService/SkhzReportAdlApi")]
        static Reply SkhzReportAdlApi(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return DwtFail("签名错误或门店不存在");
            var (b, e) = Range(req);
            return db.Run(conn =>
            {
                var pays = conn.Query($@"SELECT h.id_user, ifnull(p.flag_type, 99) AS flag_type, sum(k.je) AS je FROM td_ls_sk k JOIN td_ls_1 h ON h.id = k.id_bill
                    LEFT JOIN tb_pay p ON p.id = k.id_pay WHERE h.id_shop = @s AND {Rq} >= @b AND {Rq} <= @e GROUP BY h.id_user, ifnull(p.flag_type, 99)", new { s = shop.id, b, e }).ToList();
                var bills = conn.Query($@"SELECT h.id_user, count(1) AS n, sum(h.je_mxtotal) AS je_mxtotal, sum(h.je_ys) AS je_ys FROM td_ls_1 h
                    WHERE h.id_shop = @s AND {Rq} >= @b AND {Rq} <= @e GROUP BY h.id_user", new { s = shop.id, b, e }).ToList();
                var cz = conn.Query(@"SELECT id_create AS id_user, sum(je) AS je, sum(je_zs) AS je_zs FROM tz_hy_je WHERE id_shop = @s AND flag_type IN ('cz', 'tk')
                    AND rq >= @b AND rq <= @e GROUP BY id_create", new { s = shop.id, b, e }).ToList();
                var users = bills.Select(r => Pos.Str(r.id_user)).Union(cz.Select(r => Pos.Str(r.id_user))).Distinct().OrderBy(u => u).ToList();
                var rows = new List<Dictionary<string, object>>();
                foreach (var id_user in users)
                {
                    var row = new Dictionary<string, object>
                    {
                        ["rq"] = b.Substring(0, 10) + "~" + e.Substring(0, 10), ["id_user"] = id_user, ["id_create"] = id_user, ["id_shop"] = shop.id, ["mc_shop"] = shop.mc,
                        ["mc_user"] = conn.ExecuteScalar<string>("SELECT name FROM tb_user WHERE id = @id", new { id = id_user }) ?? id_user,
                    };
                    foreach (var c in PayColumns) row[c] = 0m;
                    foreach (var p in pays.Where(p => Pos.Str(p.id_user) == id_user))
                        row[PayColumn((long)p.flag_type)] = (decimal)row[PayColumn((long)p.flag_type)] + Pos.Dec(p.je);
                    var bill = bills.FirstOrDefault(x => Pos.Str(x.id_user) == id_user);
                    var czrow = cz.FirstOrDefault(x => Pos.Str(x.id_user) == id_user);
                    row["xj_coupon"] = row["je_yhq"];
                    row["je_hy_sf"] = czrow == null ? 0m : Pos.Dec(czrow.je);
                    row["je_hy_zs"] = czrow == null ? 0m : Pos.Dec(czrow.je_zs);
                    row["je_mxtotal"] = bill == null ? 0m : Pos.Dec(bill.je_mxtotal);
                    row["je_ls_total"] = bill == null ? 0m : Pos.Dec(bill.je_ys);
                    row["sl_xs"] = bill == null ? 0m : (decimal)(long)bill.n;
                    row["je_sum_online"] = PayColumns.Where(c => c != "je_cash" && c != "je_bank" && c != "je_hy" && c != "je_jfdx" && c != "je_yhq" && c != "je_hyck" && !c.StartsWith("je_qt")).Sum(c => (decimal)row[c]);
                    row["je_total"] = PayColumns.Sum(c => (decimal)row[c]);
                    row["je_sum"] = (decimal)row["je_total"] + (decimal)row["je_hy_sf"];
                    rows.Add(row);
                }
                int page = Pos.Int(req["page"]), size = Pos.Int(req["pageSize"], 20), n = page * size;
                var list = Pos.Page(rows, page, size);
                foreach (var r in list) r["row_no"] = ++n;
                if (rows.Count > 0)
                {
                    var total = new Dictionary<string, object> { ["row_no"] = null, ["mc_shop"] = "合计", ["mc_user"] = "合计", ["rq"] = rows[0]["rq"], ["id_shop"] = shop.id };
                    foreach (var key in rows[0].Keys.Where(k => rows[0][k] is decimal))
                        total[key] = rows.Sum(r => (decimal)r[key]);
                    list.Add(total);
                }
                return Dwt(new { rList = list, outstr = rows.Count });
            });
        }

        /// <summary>
        /// p_rep_spkc "id_user|id_shop|起始行|结束行|id_shop|商品名称||库存商品|分类|编码||||||状态|助记码|只看有库存|..." -> SPKC {rList, outstr}
        /// </summary>
        public static object SpkcReport(IDbConnection conn, ShopRow shop, string[] p)
        {
            string At(int i) => i < p.Length ? p[i] : "";
            var goods = conn.Query(@"SELECT p.*, f.mc AS mc_spfl, g.mc AS mc_gys FROM tb_shopsp p LEFT JOIN tb_spfl f ON f.id = p.id_spfl LEFT JOIN tb_gys g ON g.id = p.id_gys
                WHERE p.id_shop = @s AND p.flag_delete = 0 AND p.id_kcsp = p.id_sp AND (@mc = '' OR p.mc LIKE '%' || @mc || '%' OR p.barcode LIKE '%' || @mc || '%')
                AND (@kcsp = '' OR p.id_kcsp = @kcsp) AND (@spfl = '' OR p.id_spfl = @spfl OR instr(f.path, @spfl) > 0) AND (@bm = '' OR p.bm LIKE '%' || @bm || '%')
                AND (@state = '' OR p.flag_state = @state) AND (@zjm = '' OR p.zjm LIKE '%' || @zjm || '%') ORDER BY p.bm",
                new { s = shop.id, mc = At(5), kcsp = At(7), spfl = At(8), bm = At(9), state = At(15), zjm = At(16) }).ToList();
            var rows = goods.Select(g => new { g, sl_qm = PosStockService.Stock(conn, shop.id, (string)g.id_kcsp) })
                .Where(x => At(17) != "1" || x.sl_qm != 0).ToList();
            int firstRow = Math.Max(Pos.Int(At(2), 1), 1), lastRow = Pos.Int(At(3), int.MaxValue);
            var list = rows.Skip(firstRow - 1).Take(Math.Max(lastRow - firstRow + 1, 0)).Select((x, i) => new
            {
                row_no = (decimal)(firstRow + i), dj_cb = Pos.Dec(x.g.dj_jh), dj_hy = Pos.Dec(x.g.dj_hy), bm = Pos.Str(x.g.bm), flag_state = (int)(long)x.g.flag_state,
                id_kcsp = (string)x.g.id_kcsp, sl_qm = x.sl_qm, dj_ls = Pos.Dec(x.g.dj_ls), mc_shop = shop.mc, je_ls = x.sl_qm * Pos.Dec(x.g.dj_ls), dj_jh = Pos.Dec(x.g.dj_jh),
                mc_spfl = Pos.Str(x.g.mc_spfl), mc_sp = Pos.Str(x.g.mc), sp_bz = Pos.Str(x.g.bz), size = Pos.Str(x.g.size), jz_kc = "", je_cb = x.sl_qm * Pos.Dec(x.g.dj_jh),
                barcode = Pos.Str(x.g.barcode), color = Pos.Str(x.g.color), gg = Pos.Str(x.g.gg), dw = Pos.Str(x.g.dw), id_shop = shop.id, mc_gys = Pos.Str(x.g.mc_gys), dj_pf = Pos.Dec(x.g.dj_pf),
            }).ToList();
            return new { rList = list, outstr = rows.Count };
        }

        /// <summary>p_rep_capcash_mx "id_user|id_shop|id_shop|瓶盖商品|门店商品|开始|结束|页|每页|" -> CapCashMX {rList, outstr} (xh 999999 为合计)</summary>
        public static object CapCashReport(IDbConnection conn, ShopRow shop, string[] p)
        {
            string At(int i) => i < p.Length ? p[i] : "";
            var rows = conn.Query(@"SELECT c.*, a.mc AS cap_mc, a.barcode AS cap_barcode, s.mc AS sp_mc, s.barcode AS sp_barcode, s.dj_jh AS sp_dj_jh FROM td_capcash c
                LEFT JOIN tb_shopsp a ON a.id_sp = c.id_sp_cap AND a.id_shop = c.id_shop LEFT JOIN tb_shopsp s ON s.id = c.id_shopsp
                WHERE c.id_shop = @s AND (@cap = '' OR c.id_sp_cap = @cap) AND (@sp = '' OR c.id_shopsp = @sp) AND c.rq >= @b AND c.rq <= @e ORDER BY c.rq DESC",
                new { s = shop.id, cap = At(3), sp = At(4), b = Pos.Date(At(5), "1900-01-01 00:00:00"), e = Pos.Date(At(6), "2999-12-31 23:59:59") }).ToList();
            int page = Pos.Int(At(7)), size = Pos.Int(At(8), 20), n = page * size;
            var list = Pos.Page(rows, page, size).Select(r => (object)new
            {
                xh = (int?)(++n), shop_mc = shop.mc, rq = Pos.Str(r.rq), dh = Pos.Str(r.dh), cap_mc = Pos.Str(r.cap_mc), cap_barcode = Pos.Str(r.cap_barcode),
                sp_mc = Pos.Str(r.sp_mc), sp_barcode = Pos.Str(r.sp_barcode), sl_cap = Pos.Dec(r.sl_cap), sl_sp = Pos.Dec(r.sl), sl_qm = PosStockService.Stock(conn, shop.id, Pos.Str(r.id_kcsp)),
                dj_cb = Pos.Dec(r.dj_jh) != 0 ? Pos.Dec(r.dj_jh) : Pos.Dec(r.sp_dj_jh), je_cb_total = Pos.Dec(r.sl) * (Pos.Dec(r.dj_jh) != 0 ? Pos.Dec(r.dj_jh) : Pos.Dec(r.sp_dj_jh)),
            }).ToList();
            if (rows.Count > 0)
                list.Add(new
                {
                    xh = (int?)999999, shop_mc = "合计", rq = "", dh = "", cap_mc = "", cap_barcode = "", sp_mc = "", sp_barcode = "",
                    sl_cap = rows.Sum(r => (decimal)Pos.Dec(r.sl_cap)), sl_sp = rows.Sum(r => (decimal)Pos.Dec(r.sl)), sl_qm = 0m, dj_cb = 0m,
                    je_cb_total = rows.Sum(r => (decimal)(Pos.Dec(r.sl) * (Pos.Dec(r.dj_jh) != 0 ? Pos.Dec(r.dj_jh) : Pos.Dec(r.sp_dj_jh)))),
                });
            return new { rList = list, outstr = rows.Count };
        }

        #endregion

        #region 公告通知

        /// <summary>门店近期公告(startDate 之后, 以及置顶的 flag_notification 1; flag 1 只要已读): [Notification]</summary>
        [Route("/SystemService/GetNotification")]
        static Reply GetNotification(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var rows = db.Query(@"SELECT n.*, CASE WHEN r.id_notification IS NULL THEN 0 ELSE 1 END AS flag_read FROM tb_notification n
                LEFT JOIN tb_notification_read r ON r.id_notification = n.id AND r.id_shop = @s
                WHERE n.id_masteruser = @m AND (n.id_shop IS NULL OR n.id_shop = '' OR n.id_shop = @s) AND (n.rq_create >= @start OR n.flag_notification = 1) ORDER BY n.rq_create DESC",
                new { s = shop.id, m = shop.id_masteruser, start = Pos.Date(req["startDate"], "1900-01-01 00:00:00") })
                .Where(r => req["flag"] != "1" || (long)r.flag_read == 1).ToList();
            return Reply.Result(rows.Select(r => new
            {
                id = (string)r.id, flag_notification = (int)(long)r.flag_notification, bm_djlx = Pos.Str(r.bm_djlx), id_bill = Pos.Str(r.id_bill), content = Pos.Str(r.content),
                title = Pos.Str(r.title), flag_read = (int)(long)r.flag_read, mc_type = Pos.Str(r.mc_type), pos_look_url = Pos.Str(r.pos_look_url), rq_create = Pos.Str(r.rq_create),
            }).ToList());
        }

        [Route("/SystemService/SetNotifyStateWithRead")]
        static Reply SetNotifyStateWithRead(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            if (db.Scalar<long>("SELECT count(1) FROM tb_notification WHERE id = @id AND id_masteruser = @m", new { id = req["id_notification"], m = shop.id_masteruser }) == 0)
                return Reply.Fail("公告不存在");
            db.Execute("INSERT OR IGNORE INTO tb_notification_read (id_notification, id_shop, fromby, rq) VALUES (@id, @s, @fromby, @now)",
                new { id = req["id_notification"], s = shop.id, fromby = req["fromby"], now = Pos.Now });
            return Reply.Result(null, "已读");
        }

        [Route("/SystemService/GetUnReadNotifyCountNew")]
        static Reply GetUnReadNotifyCountNew(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Reply.Result(db.Scalar<long>(@"SELECT count(1) FROM tb_notification n WHERE n.id_masteruser = @m AND (n.id_shop IS NULL OR n.id_shop = '' OR n.id_shop = @s)
                AND NOT EXISTS (SELECT 1 FROM tb_notification_read r WHERE r.id_notification = n.id AND r.id_shop = @s)", new { m = shop.id_masteruser, s = shop.id }));
        }

        #endregion

        #region 交班, 核销上传

        /// <summary>交班缴款单: payList 为各付款方式的缴款; 同一班次重复上传时替换</summary>
        [Route("/BusinessService/PaymentReceipt")]
        static Reply PaymentReceipt(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var pays = Pos.Array(req["payList"]);
            if (pays == null) return Reply.Fail("缴款明细格式错误");
            decimal je = pays.Sum(p => Pos.D(p, "je") != 0 ? Pos.D(p, "je") : Pos.D(p, "je_jk"));
            return db.Run(conn =>
            {
                conn.Execute("DELETE FROM td_jk WHERE id_shop = @s AND id_lsjb = @jb AND @jb <> ''", new { s = shop.id, jb = req["id_lsjb"] });
                Store.Insert(conn, "td_jk", new Dictionary<string, object>
                {
                    ["id"] = Pos.NewId(), ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["id_lsjb"] = req["id_lsjb"], ["rq"] = Pos.Date(req["rq"], Pos.Now),
                    ["id_user"] = req["id_user"], ["id_jbr"] = req["id_jbr"], ["bz"] = req["bz"], ["payList"] = req["payList"], ["je"] = je, ["rq_create"] = Pos.Now,
                });
                return Reply.Result(new { je }, "缴款单已上传");
            });
        }

        /// <summary>交班数据(jb_data)</summary>
        [Route("/BusinessService/UploadShopPayment")]
        static Reply UploadShopPayment(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            if (req["jb_data"] == "") return Reply.Fail("交班数据为空");
            db.Insert("td_ls_jb_upload", new Dictionary<string, object> { ["id"] = Pos.NewId(), ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["jb_data"] = req["jb_data"], ["rq"] = Pos.Now });
            return Reply.Result(null, "交班数据已上传");
        }

        /// <summary>异常单核销数据: json_param [Td_Pos_Hx_Packet], 每张单一行(同单替换)</summary>
        [Route("/LsService/UploadHxData")]
        static Reply UploadHxData(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var packets = Pos.Array(req["json_param"]);
            if (packets == null) return Reply.Fail("数据格式错误");
            return db.Run(conn =>
            {
                foreach (var packet in packets)
                {
                    var head = packet["td_Pos_Hx_1"];
                    string id = "hx-" + (Pos.S(head, "id") != "" ? Pos.S(head, "id") : Pos.NewId());
                    conn.Execute("DELETE FROM td_hx_upload WHERE id = @id", new { id });
                    Store.Insert(conn, "td_hx_upload", new Dictionary<string, object>
                    {
                        ["id"] = id, ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["dh"] = Pos.S(head, "dh"), ["json"] = packet.ToString(Formatting.None), ["rq"] = Pos.Now,
                    });
                }
                return Reply.Result(packets.Count, "上传成功");
            });
        }

        #endregion

        #region 云打印模板

        /// <summary>打印模板列表(签名只覆盖 id_masteruser 与 id_shop): [PrintTemplate]</summary>
        [Route("/PrintTemplateService/List")]
        static Reply PrintTemplateList(Request req, Store db)
        {
            var tickets = db.Query<string>("SELECT ticket FROM tb_shop WHERE id = @id AND ticket IS NOT NULL", new { id = req["id_shop"] });
            if (!Sign.Verify(req, tickets, "flag_style", "flag_industry")) return Reply.Fail("签名错误");
            var shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            if (shop == null) return Reply.Fail("门店不存在");
            return Reply.Result(Templates(db, shop, req["flag_style"]).Select(t => new
            {
                id_masteruser = shop.id_masteruser, id = (string)t.id, name = Pos.Str(t.name), filepath = Pos.Str(t.filepath), rq_create = Pos.Date(Pos.Str(t.rq_create), Pos.Now),
                bz = Pos.Str(t.bz), flag_style = Pos.Int(Pos.Str(t.flag_style)), flag_delete = 0,
            }).ToList());
        }

        static List<dynamic> Templates(Store db, ShopRow shop, string flag_style)
            => db.Query("SELECT id, name, flag_style, filepath, rq_create, bz FROM tb_print_template_cloud WHERE id_masteruser = @m AND flag_delete = '0' AND (@style = '' OR flag_style = @style) ORDER BY name",
                new { m = shop.id_masteruser, style = flag_style });

        /// <summary>单据打印模板列表: [yunPrintTemplate]</summary>
        [Route("/PrintTemplateService/GetList")]
        static Reply PrintTemplateGetList(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Reply.Result(Templates(db, shop, req["flag_style"]).Select(t => new
            {
                id = (string)t.id, name = Pos.Str(t.name), flag_style = Pos.Str(t.flag_style), filepath = Pos.Str(t.filepath), rq_create = Pos.Str(t.rq_create), bz = Pos.Str(t.bz), flag_delete = "0",
            }).ToList());
        }

        /// <summary>按模板打印一张单据: 回传模板与单据数据(单头, 明细)</summary>
        [Route("/PrintTemplateService/Print")]
        static Reply PrintTemplatePrint(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var template = db.First<dynamic>("SELECT id, name, filepath FROM tb_print_template_cloud WHERE id = @id AND id_masteruser = @m", new { id = req["id_printtemplate"], m = shop.id_masteruser });
            if (template == null) return Reply.Fail("打印模板不存在");
            string bm = req["bm_djlx"];
            bool pd = bm.StartsWith("PD") || bm == "KC110" || bm == "KC010";
            string head = pd ? "td_pd_1" : "td_jh_1", body = pd ? "td_pd_2" : "td_jh_2";
            var bill = db.Rows($"SELECT * FROM {head} WHERE id = @id AND id_shop = @s", new { id = req["id"], s = shop.id }).FirstOrDefault();
            if (bill == null) return Reply.Fail("单据不存在");
            var lines = db.Rows($"SELECT b.*, p.mc, p.bm FROM {body} b LEFT JOIN tb_shopsp p ON p.id = b.id_shopsp WHERE b.id_bill = @id ORDER BY b.sort_id", new { id = req["id"] });
            return Reply.Result(new { template = new { id = (string)template.id, name = (string)template.name, filepath = (string)template.filepath }, head = bill, body = lines });
        }

        /// <summary>模板文件下载(filePath=~/路径)</summary>
        [Route("/printtemplateservice/download")]
        static Reply PrintTemplateDownload(Request req, Store db)
        {
            string path = (req.Query["filePath"] ?? "").TrimStart('~', '/');
            var body = db.Scalar<byte[]>("SELECT body FROM tb_print_template_cloud WHERE filepath = @path OR ('~/' || filepath) = @raw", new { path, raw = req.Query["filePath"] ?? "" });
            return body == null ? Reply.Text("no such template", status: 404) : new Reply { ContentType = "application/octet-stream", Body = body };
        }

        #endregion
    }
}
