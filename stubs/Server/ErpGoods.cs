// 后台服务器替身: 后台客户端(ERP)的商品资料 — 新增/修改/删除门店商品(微商城 MircoSpService/AddSp, EditSp, DelSp),
// 批量新增(/ShopspService/MultAddShopsp, 行表 JSON 经 GZip + Base64), 按条码取商品, 库存(GetSpKc_SaleData), 商品分类
// (/ShopspService/SaveSpfl, DelSpfl) 与商品单位(/ShopspService/SaveDw, DelDw). Goods are kept in tb_shopsp per shop (id_sp
// the goods, id_kcsp the stock goods: a packaging unit points at its main goods), extra barcodes in tb_sp_barcode,
// opening stock in td_sp_qc and the stock ledger (tz_kc_flow). Every change takes a new nlast, so the client's
// data download (/ExchangeService/Get) brings it back.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Dapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class ErpGoods
    {
        /// <summary>客户端给出、不由请求决定的列</summary>
        static readonly HashSet<string> Fixed = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "id", "id_sp", "id_kcsp", "id_masteruser", "id_shop", "id_shop_create", "nlast", "rq_create", "rq_edit", "flag_delete", "zhl", "id_create" };

        /// <summary>请求中的商品字段(表中有的列, 空值除外)</summary>
        static Dictionary<string, object> Fields(IDbConnection conn, JToken sp)
        {
            var columns = Erp.Columns(conn, "tb_shopsp");
            var row = new Dictionary<string, object>();
            foreach (var p in ((JObject)sp).Properties())
                if (columns.Contains(p.Name) && !Fixed.Contains(p.Name) && p.Value.Type != JTokenType.Null && p.Value.Type != JTokenType.Array && p.Value.Type != JTokenType.Object)
                    row[p.Name] = ((JValue)p.Value).Value;
            return row;
        }

        static string Check(IDbConnection conn, ShopRow shop, string mc, string barcode, string bm, string exceptKcsp)
        {
            if (string.IsNullOrWhiteSpace(mc)) return "商品名称不能为空";
            if (barcode != "" && conn.ExecuteScalar<long>("SELECT count(1) FROM tb_shopsp WHERE id_shop = @s AND flag_delete = 0 AND barcode = @barcode AND ifnull(id_kcsp, id) <> @k",
                new { s = shop.id, barcode, k = exceptKcsp ?? "" }) > 0) return "条码[" + barcode + "]已存在";
            if (bm != "" && conn.ExecuteScalar<long>("SELECT count(1) FROM tb_shopsp WHERE id_shop = @s AND flag_delete = 0 AND bm = @bm AND ifnull(id_kcsp, id) <> @k",
                new { s = shop.id, bm, k = exceptKcsp ?? "" }) > 0) return "编码[" + bm + "]已存在";
            return null;
        }

        /// <summary>新增一个门店商品(主商品 id_kcsp 为自身; 包装单位指向主商品)</summary>
        static string AddRow(IDbConnection conn, Store db, ShopRow shop, string id_user, Dictionary<string, object> fields, string id_kcsp, decimal zhl)
        {
            string id = Erp.NewId();
            var row = new Dictionary<string, object>(fields)
            {
                ["id"] = id, ["id_sp"] = id, ["id_kcsp"] = id_kcsp ?? id, ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id,
                ["id_shop_create"] = shop.id, ["zhl"] = zhl <= 0 ? 1 : zhl, ["flag_delete"] = 0, ["rq_create"] = Erp.Now, ["rq_edit"] = Erp.Now,
                ["id_create"] = id_user, ["nlast"] = db.NextNlast(conn),
            };
            Erp.Insert(conn, "tb_shopsp", row);
            return id;
        }

        /// <summary>多条码: 主条码(flag_master 1)与附加条码, 先删去旧的</summary>
        static void Barcodes(IDbConnection conn, Store db, ShopRow shop, string id_sp, string master, JArray extra)
        {
            conn.Execute("UPDATE tb_sp_barcode SET flag_delete = 1, nlast = @n WHERE id_sp = @id_sp AND flag_delete = 0", new { n = db.NextNlast(conn), id_sp });
            var codes = new List<(string, int)>();
            if (master != "") codes.Add((master, 1));
            codes.AddRange((extra ?? new JArray()).Select(b => Erp.S(b, "barcode")).Where(b => b != "" && b != master).Distinct().Select(b => (b, 0)));
            foreach (var (barcode, flag_master) in codes)
                Erp.Insert(conn, "tb_sp_barcode", new Dictionary<string, object>
                {
                    ["id"] = Erp.NewId(), ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["id_sp"] = id_sp, ["barcode"] = barcode,
                    ["flag_delete"] = 0, ["flag_master"] = flag_master, ["nlast"] = db.NextNlast(conn), ["rq_create"] = Erp.Now, ["id_sp_barcode"] = id_sp,
                });
        }

        /// <summary>期初库存: 期初单与库存台账</summary>
        static void Opening(IDbConnection conn, Store db, ShopRow shop, string id_user, string id, decimal sl, decimal je)
        {
            if (sl == 0) return;
            Erp.Insert(conn, "td_sp_qc", new Dictionary<string, object>
            {
                ["id"] = Erp.NewId(), ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["id_shopsp"] = id, ["id_kcsp"] = id, ["sl_qc"] = sl,
                ["dj_cb"] = Math.Round(je / sl, 4), ["je_qc"] = je, ["id_create"] = id_user, ["rq_create"] = Erp.Now, ["nlast"] = db.NextNlast(conn),
            });
            Erp.Insert(conn, "tz_kc_flow", new Dictionary<string, object>
            {
                ["id"] = Erp.NewId(), ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["id_kcsp"] = id, ["id_sp"] = id, ["id_shopsp"] = id,
                ["id_bill"] = id, ["dh"] = "QC", ["bm_djlx"] = "QC", ["sl"] = sl, ["dj"] = Math.Round(je / sl, 4), ["je"] = je, ["rq"] = Erp.Now,
            });
        }

        static Dictionary<string, object> Goods(IDbConnection conn, string id)
            => Erp.Rows(conn, "SELECT * FROM tb_shopsp WHERE id = @id", new { id }).FirstOrDefault();

        /// <summary>表单新建商品: spList [主商品, 包装单位...], sp_barcode_list 附加条码; 回传主商品</summary>
        [Route("/MircoSpService/AddSp")]
        static Reply AddSp(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var list = Erp.Array(req["spList"]);
            if (list == null || list.Count == 0) return Erp.Fail("商品数据为空");
            return Erp.Tx(db, conn =>
            {
                var sp = list[0];
                var fields = Fields(conn, sp);
                string msg = Check(conn, shop, Erp.S(sp, "mc"), Erp.S(sp, "barcode"), Erp.S(sp, "bm"), null);
                if (msg != null) return Erp.Fail(msg);
                string id = AddRow(conn, db, shop, Erp.S(sp, "id_create"), fields, null, 1);
                foreach (var dbz in list.Skip(1))
                {
                    msg = Check(conn, shop, Erp.S(dbz, "mc") == "" ? Erp.S(sp, "mc") : Erp.S(dbz, "mc"), Erp.S(dbz, "barcode"), Erp.S(dbz, "bm"), null);
                    if (msg != null) throw new Erp.Abort(Erp.Fail(msg));
                    var unit = new Dictionary<string, object>(fields);
                    foreach (var kv in Fields(conn, dbz)) unit[kv.Key] = kv.Value;
                    AddRow(conn, db, shop, "", unit, id, Erp.D(dbz, "zhl"));
                }
                Barcodes(conn, db, shop, id, Erp.S(sp, "barcode"), Erp.Array(req["sp_barcode_list"]));
                Opening(conn, db, shop, "", id, Erp.D(sp, "sl_qc"), Erp.D(sp, "je_qc"));
                return Erp.Ok(Goods(conn, id), "保存成功");
            });
        }

        /// <summary>表单修改商品: spList [主商品(id), 包装单位...]; 不在列表中的包装单位删去</summary>
        [Route("/MircoSpService/EditSp")]
        static Reply EditSp(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var list = Erp.Array(req["spList"]);
            if (list == null || list.Count == 0) return Erp.Fail("商品数据为空");
            return Erp.Tx(db, conn =>
            {
                var sp = list[0];
                string id = Erp.S(sp, "id");
                var old = Erp.Shopsp(conn, shop, id);
                if (old == null) return Erp.Fail("商品不存在");
                string msg = Check(conn, shop, Erp.S(sp, "mc"), Erp.S(sp, "barcode"), Erp.S(sp, "bm"), (string)old.id_kcsp);
                if (msg != null) return Erp.Fail(msg);
                var fields = Fields(conn, sp);
                Update(conn, db, id, fields);
                var kept = new List<string> { id };
                foreach (var dbz in list.Skip(1))
                {
                    var unit = new Dictionary<string, object>(fields);
                    foreach (var kv in Fields(conn, dbz)) unit[kv.Key] = kv.Value;
                    string id_unit = Erp.S(dbz, "id_shopsp");
                    if (id_unit != "" && conn.ExecuteScalar<long>("SELECT count(1) FROM tb_shopsp WHERE id = @id_unit AND id_kcsp = @id", new { id_unit, id }) > 0)
                    {
                        unit["zhl"] = Erp.D(dbz, "zhl") <= 0 ? 1 : Erp.D(dbz, "zhl");
                        Update(conn, db, id_unit, unit);
                    }
                    else
                        id_unit = AddRow(conn, db, shop, "", unit, id, Erp.D(dbz, "zhl"));
                    kept.Add(id_unit);
                }
                conn.Execute("UPDATE tb_shopsp SET flag_delete = 1, nlast = @n, rq_edit = @now WHERE id_kcsp = @id AND flag_delete = 0 AND id NOT IN @kept",
                    new { n = db.NextNlast(conn), now = Erp.Now, id, kept });
                Barcodes(conn, db, shop, id, Erp.S(sp, "barcode"), Erp.Array(req["sp_barcode_list"]));
                return Erp.Ok(Goods(conn, id), "保存成功");
            });
        }

        static void Update(IDbConnection conn, Store db, string id, Dictionary<string, object> fields)
        {
            var p = new DynamicParameters();
            int i = 0;
            var sets = fields.Select(kv => { p.Add("p" + i, kv.Value); return kv.Key + " = @p" + i++; }).ToList();
            sets.Add("rq_edit = @now");
            sets.Add("nlast = @nlast");
            p.Add("now", Erp.Now);
            p.Add("nlast", db.NextNlast(conn));
            p.Add("id", id);
            conn.Execute("UPDATE tb_shopsp SET " + string.Join(", ", sets) + " WHERE id = @id", p);
        }

        /// <summary>删除商品(spIDs 以逗号分隔); 已发生业务(进货、销售、库存)的商品不能删除</summary>
        [Route("/MircoSpService/DelSp")]
        static Reply DelSp(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var ids = req["spIDs"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
            if (ids.Count == 0) return Erp.Fail("请选择删除的商品");
            return Erp.Tx(db, conn =>
            {
                foreach (var id in ids)
                {
                    var sp = Erp.Shopsp(conn, shop, id);
                    if (sp == null) return Erp.Fail("商品不存在");
                    bool used = conn.ExecuteScalar<long>("SELECT count(1) FROM tz_kc_flow WHERE id_shop = @s AND (id_shopsp = @id OR id_kcsp = @id) AND bm_djlx <> 'QC'", new { s = shop.id, id }) > 0
                        || conn.ExecuteScalar<long>("SELECT count(1) FROM td_jh_2 WHERE id_shopsp = @id", new { id }) > 0
                        || conn.ExecuteScalar<long>("SELECT count(1) FROM td_xs_2 WHERE id_shopsp = @id", new { id }) > 0
                        || (Erp.Columns(conn, "td_ls_2").Contains("id_shopsp") && conn.ExecuteScalar<long>("SELECT count(1) FROM td_ls_2 WHERE id_shopsp = @id", new { id }) > 0);
                    if (used) return Erp.Fail("商品[" + sp.mc + "]已发生业务,不能删除");
                    conn.Execute("UPDATE tb_shopsp SET flag_delete = 1, rq_edit = @now, nlast = @n WHERE id = @id", new { now = Erp.Now, n = db.NextNlast(conn), id });
                }
                return Erp.Ok(ids.Count, "删除成功");
            });
        }

        /// <summary>
        /// 批量新增商品(ServiceResult): json_param 为商品行表 JSON 的 GZip + Base64; 条码与名称必填, 分类、供应商可给 id 或名称.
        /// 能保存的行都保存; Data 为未能保存的行(同样压缩, bz_sys 为原因), 全部保存时为空.
        /// </summary>
        [Route("/ShopspService/MultAddShopsp")]
        static Reply MultAddShopsp(Request req, Store db)
        {
            var fail = Erp.CheckTicket(req, db, out ShopRow shop, "flag_industry");
            if (fail != null) return fail;
            JArray rows;
            try
            {
                rows = JArray.Parse(Unzip(req["json_param"]));
            }
            catch (Exception)
            {
                return Reply.Fail("商品数据格式错误");
            }
            if (rows.Count == 0) return Reply.Fail("请选择明细商品");
            var failed = new JArray();
            db.Run(conn =>
            {
                foreach (JObject row in rows)
                {
                    string msg = Erp.S(row, "barcode") == "" ? "条码不能为空" : Check(conn, shop, Erp.S(row, "mc"), Erp.S(row, "barcode"), Erp.S(row, "bm"), null);
                    string id_spfl = Named(conn, "tb_spfl", shop, Erp.S(row, "id_spfl"));
                    string id_gys = Named(conn, "tb_gys", shop, Erp.S(row, "id_gys"));
                    if (msg == null && id_spfl == null) msg = "商品分类[" + Erp.S(row, "id_spfl") + "]不存在";
                    if (msg == null && id_gys == null) msg = "供应商[" + Erp.S(row, "id_gys") + "]不存在";
                    if (msg != null)
                    {
                        row["bz_sys"] = msg;
                        failed.Add(row);
                        continue;
                    }
                    var fields = Fields(conn, row);
                    fields["id_spfl"] = id_spfl;
                    fields["id_gys"] = id_gys;
                    string id = AddRow(conn, db, shop, req["id_user"], fields, null, 1);
                    Barcodes(conn, db, shop, id, Erp.S(row, "barcode"), null);
                    Opening(conn, db, shop, req["id_user"], id, Erp.D(row, "sl_qc"), Erp.D(row, "je_qc"));
                }
                return 0;
            });
            return Reply.Result(failed.Count == 0 ? "" : Zip(failed.ToString(Formatting.None)), $"新增{rows.Count - failed.Count}条,失败{failed.Count}条");
        }

        /// <summary>按 id 或名称找分类/供应商; 空或 "0" 为不指定(""); 找不到为 null</summary>
        static string Named(IDbConnection conn, string table, ShopRow shop, string value)
        {
            if (value == "" || value == "0") return "";
            return conn.ExecuteScalar<string>("SELECT id FROM " + table + " WHERE id_masteruser = @m AND flag_delete = 0 AND (id = @v OR mc = @v) ORDER BY id = @v DESC LIMIT 1",
                new { m = shop.id_masteruser, v = value });
        }

        static string Unzip(string base64)
        {
            using (var gz = new GZipStream(new MemoryStream(Convert.FromBase64String(base64)), CompressionMode.Decompress))
            using (var reader = new StreamReader(gz, Encoding.UTF8))
                return reader.ReadToEnd();
        }

        static string Zip(string text)
        {
            var ms = new MemoryStream();
            using (var gz = new GZipStream(ms, CompressionMode.Compress, true))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                gz.Write(data, 0, data.Length);
            }
            return Convert.ToBase64String(ms.ToArray());
        }

        /// <summary>按条码取商户的商品(最近建档的一个), 没有时为空对象</summary>
        [Route("/ShopspService/GetShopspByBarcode")]
        static Reply GetShopspByBarcode(Request req, Store db)
        {
            var fail = Erp.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            if (req["barcode"] == "") return Reply.Fail("条码不能为空");
            var row = db.Run(conn => Erp.Rows(conn, "SELECT * FROM tb_shopsp WHERE id_masteruser = @m AND barcode = @b AND flag_delete = 0 ORDER BY id_shop = @s DESC, rq_create DESC LIMIT 1",
                new { m = shop.id_masteruser, b = req["barcode"], s = shop.id }).FirstOrDefault());
            return Reply.Result((object)row ?? new { });
        }

        /// <summary>库存商品的期末库存: id_kcsps 以逗号分隔 -> [{id_kcsp, sl_qm}]</summary>
        [Route("/BusinessService/GetSpKc_SaleData")]
        static Reply GetSpKcSaleData(Request req, Store db)
        {
            var fail = Erp.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var ids = req["id_kcsps"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
            return Reply.Result(db.Run(conn => ids.Select(id =>
            {
                string kcsp = conn.ExecuteScalar<string>("SELECT id_kcsp FROM tb_shopsp WHERE id = @id", new { id }) ?? id;
                return new { id_kcsp = id, sl_qm = Erp.Stock(conn, shop, kcsp) };
            }).ToList()));
        }

        #region 分类与单位

        /// <summary>保存商品分类: json_param [Tb_Spfl]; 没有 id 或新 id 的新增, 已有的修改(名称、编码、上级、排序与标志)</summary>
        [Route("/ShopspService/SaveSpfl")]
        static Reply SaveSpfl(Request req, Store db)
        {
            var fail = Erp.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            var list = Erp.Array(req["json_param"]);
            if (list == null || list.Count == 0) return Reply.Fail("没有要保存的分类");
            return Erp.Tx(db, conn =>
            {
                foreach (var fl in list)
                {
                    string mc = Erp.S(fl, "mc").Trim(), id = Erp.S(fl, "id"), id_father = Erp.S(fl, "id_father") == "" ? "0" : Erp.S(fl, "id_father");
                    if (mc == "") throw new Erp.Abort(Reply.Fail("分类名称不能为空"));
                    string path = "/0";
                    if (id_father != "0")
                    {
                        path = conn.ExecuteScalar<string>("SELECT path FROM tb_spfl WHERE id = @id_father AND id_masteruser = @m AND flag_delete = 0", new { id_father, m = shop.id_masteruser });
                        if (path == null) throw new Erp.Abort(Reply.Fail("上级分类不存在"));
                        if (id != "" && path.Split('/').Contains(id)) throw new Erp.Abort(Reply.Fail("上级分类不能是自身或下级"));
                    }
                    bool exists = id != "" && conn.ExecuteScalar<long>("SELECT count(1) FROM tb_spfl WHERE id = @id AND id_masteruser = @m", new { id, m = shop.id_masteruser }) > 0;
                    if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_spfl WHERE id_masteruser = @m AND id_father = @id_father AND mc = @mc AND flag_delete = 0 AND id <> @id",
                        new { m = shop.id_masteruser, id_father, mc, id }) > 0) throw new Erp.Abort(Reply.Fail("分类名称[" + mc + "]已存在"));
                    if (id == "") id = Erp.NewId();
                    var row = new Dictionary<string, object>
                    {
                        ["id"] = id, ["id_masteruser"] = shop.id_masteruser, ["id_father"] = id_father, ["mc"] = mc, ["bm"] = Erp.S(fl, "bm"),
                        ["path"] = path + "/" + id, ["sort_id"] = (int)Erp.D(fl, "sort_id"), ["flag_notouch"] = (int)Erp.D(fl, "flag_notouch"),
                        ["flag_noczkpay"] = (int)Erp.D(fl, "flag_noczkpay"), ["flag_kitchen"] = (int)Erp.D(fl, "flag_kitchen"), ["flag_delete"] = 0, ["nlast"] = db.NextNlast(conn),
                    };
                    if (exists)
                        conn.Execute("UPDATE tb_spfl SET id_father = @id_father, mc = @mc, bm = @bm, path = @path, sort_id = @sort_id, flag_notouch = @flag_notouch, flag_noczkpay = @flag_noczkpay, flag_delete = 0, nlast = @nlast WHERE id = @id",
                            new { id, id_father, mc, bm = row["bm"], path = row["path"], sort_id = row["sort_id"], flag_notouch = row["flag_notouch"], flag_noczkpay = row["flag_noczkpay"], nlast = row["nlast"] });
                    else
                        Erp.Insert(conn, "tb_spfl", row);
                }
                return Reply.Result(list.Count, "商品类别保存成功");
            });
        }

        /// <summary>删除商品分类: 有下级分类或被商品引用时不能删除</summary>
        [Route("/ShopspService/DelSpfl")]
        static Reply DelSpfl(Request req, Store db)
        {
            var fail = Erp.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                string mc = conn.ExecuteScalar<string>("SELECT mc FROM tb_spfl WHERE id = @id AND id_masteruser = @m AND flag_delete = 0", new { id = req["id"], m = shop.id_masteruser });
                if (mc == null) return Reply.Fail("分类不存在");
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_spfl WHERE id_father = @id AND flag_delete = 0", new { id = req["id"] }) > 0) return Reply.Fail("分类[" + mc + "]下有子分类,不能删除");
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_shopsp WHERE id_spfl = @id AND flag_delete = 0", new { id = req["id"] }) > 0) return Reply.Fail("分类[" + mc + "]已被商品引用,不能删除");
                conn.Execute("UPDATE tb_spfl SET flag_delete = 1, nlast = @n WHERE id = @id", new { n = db.NextNlast(conn), id = req["id"] });
                return Reply.Result(1, "删除商品类别成功");
            });
        }

        /// <summary>新增商品单位: dw(同名的不再新增)</summary>
        [Route("/ShopspService/SaveDw")]
        static Reply SaveDw(Request req, Store db)
        {
            var fail = Erp.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            string dw = req["dw"].Trim();
            if (dw == "") return Reply.Fail("请输入单位");
            return db.Run(conn =>
            {
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_dw WHERE id_masteruser = @m AND dw = @dw AND flag_delete = 0", new { m = shop.id_masteruser, dw }) > 0)
                    return Reply.Fail("单位[" + dw + "]已存在");
                string id = req["id"] == "" ? Erp.NewId() : req["id"];
                Erp.Insert(conn, "tb_dw", new Dictionary<string, object>
                {
                    ["id"] = id, ["id_masteruser"] = shop.id_masteruser, ["dw"] = dw, ["id_create"] = req["id_user"], ["rq_create"] = Erp.Now, ["flag_delete"] = 0,
                    ["nlast"] = db.NextNlast(conn), ["sort_id"] = conn.ExecuteScalar<long>("SELECT ifnull(max(sort_id), 0) + 1 FROM tb_dw WHERE id_masteruser = @m", new { m = shop.id_masteruser }),
                });
                return Reply.Result(id, "新增单位成功");
            });
        }

        /// <summary>删除商品单位: 已被商品引用的单位不能删除</summary>
        [Route("/ShopspService/DelDw")]
        static Reply DelDw(Request req, Store db)
        {
            var fail = Erp.CheckTicket(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                string dw = conn.ExecuteScalar<string>("SELECT dw FROM tb_dw WHERE id = @id AND id_masteruser = @m AND flag_delete = 0", new { id = req["id"], m = shop.id_masteruser });
                if (dw == null) return Reply.Fail("单位不存在");
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_shopsp WHERE id_masteruser = @m AND dw = @dw AND flag_delete = 0", new { m = shop.id_masteruser, dw }) > 0)
                    return Reply.Fail("单位[" + dw + "]已被商品引用,不能删除");
                conn.Execute("UPDATE tb_dw SET flag_delete = 1, id_edit = @u, rq_edit = @now, nlast = @n WHERE id = @id", new { u = req["id_user"], now = Erp.Now, n = db.NextNlast(conn), id = req["id"] });
                return Reply.Result(1, "删除商品单位成功");
            });
        }

        #endregion
    }
}
