// 后台服务器替身: 后台客户端(ERP)的供应商资料(微商城 MircoGysService: 新增、修改、删除供应商, 供应商分类), kept in the
// store's tb_gys (shared with the POS) and tb_gysfl; each change takes a new nlast for the client's download.
using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace StandInServer
{
    public static class ErpGys
    {
        static readonly string[] Editable = { "bm", "mc", "zjm", "lxr", "tel", "companytel", "email", "zipcode", "address", "id_gysfl", "bz" };

        static Reply Save(Request req, Store db, bool add)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            string mc = req["mc"].Trim(), id = req["id"];
            if (mc == "") return Erp.Fail("名称,不能为空");
            if (req["id_gysfl"] != "" && req["id_gysfl"] != "0" && db.Scalar<long>("SELECT count(1) FROM tb_gysfl WHERE id = @id AND id_masteruser = @m AND flag_delete = 0", new { id = req["id_gysfl"], m = shop.id_masteruser }) == 0)
                return Erp.Fail("供应商分类不存在");
            return db.Run(conn =>
            {
                if (!add && conn.ExecuteScalar<long>("SELECT count(1) FROM tb_gys WHERE id = @id AND id_masteruser = @m AND flag_delete = 0", new { id, m = shop.id_masteruser }) == 0)
                    return Erp.Fail("供应商不存在");
                if (add) id = id == "" ? Erp.NewId() : id;
                string bm = req["bm"].Trim();
                if (bm == "")
                    bm = "G" + (conn.Query<string>("SELECT bm FROM tb_gys WHERE id_masteruser = @m", new { m = shop.id_masteruser })
                        .Select(b => int.TryParse((b ?? "").TrimStart('G'), out int v) ? v : 0).DefaultIfEmpty(0).Max() + 1).ToString("000");
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_gys WHERE id_masteruser = @m AND flag_delete = 0 AND id <> @id AND (bm = @bm OR mc = @mc)", new { m = shop.id_masteruser, id, bm, mc }) > 0)
                    return Erp.Fail("供应商编码或名称已存在");
                var row = Editable.ToDictionary(k => k, k => (object)req[k].Trim());
                row["bm"] = bm;
                row["mc"] = mc;
                row["flag_state"] = req["flag_state"] == "2" ? 2 : 1;
                row["nlast"] = db.NextNlast(conn);
                if (add)
                {
                    row["id"] = id;
                    row["id_masteruser"] = shop.id_masteruser;
                    row["flag_delete"] = 0;
                    row["id_create"] = req["id_user"];
                    row["rq_create"] = Erp.Now;
                    Erp.Insert(conn, "tb_gys", row);
                }
                else
                {
                    row["id_edit"] = req["id_user"];
                    row["rq_edit"] = Erp.Now;
                    var have = Erp.Columns(conn, "tb_gys");
                    var p = new DynamicParameters(row.Where(kv => have.Contains(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value));
                    p.Add("id", id);
                    conn.Execute("UPDATE tb_gys SET " + string.Join(", ", row.Keys.Where(have.Contains).Select(k => k + " = @" + k)) + " WHERE id = @id", p);
                }
                var saved = Erp.Rows(conn, "SELECT * FROM tb_gys WHERE id = @id", new { id }).First();
                saved["id_shop"] = req["id_shop"] == "" ? "0" : req["id_shop"];
                return Erp.Ok(saved, add ? "新增供应商成功" : "修改供应商成功");
            });
        }

        [Route("/MircoGysService/AddGys")]
        static Reply AddGys(Request req, Store db) => Save(req, db, true);

        [Route("/MircoGysService/EditGys")]
        static Reply EditGys(Request req, Store db) => Save(req, db, false);

        /// <summary>删除供应商: 已有单据或商品引用的不能删除</summary>
        [Route("/MircoGysService/DelGys")]
        static Reply DelGys(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                string mc = conn.ExecuteScalar<string>("SELECT mc FROM tb_gys WHERE id = @id AND id_masteruser = @m AND flag_delete = 0", new { id = req["id"], m = shop.id_masteruser });
                if (mc == null) return Erp.Fail("供应商不存在");
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM td_jh_1 WHERE id_gys = @id AND ifnull(flag_delete, 0) = 0", new { id = req["id"] }) > 0
                    || conn.ExecuteScalar<long>("SELECT count(1) FROM tb_shopsp WHERE id_gys = @id AND flag_delete = 0", new { id = req["id"] }) > 0)
                    return Erp.Fail("供应商:" + mc + "已有单据或商品引用,不能删除");
                conn.Execute("UPDATE tb_gys SET flag_delete = 1, nlast = @n, id_edit = @u, rq_edit = @now WHERE id = @id",
                    new { n = db.NextNlast(conn), u = req["id_user"], now = Erp.Now, id = req["id"] });
                return Erp.Ok(1, "删除成功");
            });
        }

        /// <summary>供应商分类(全部, 按排序号)</summary>
        [Route("/MircoGysService/GetGysflListData")]
        static Reply GetGysflListData(Request req, Store db)
        {
            var fail = Erp.CheckWsc(req, db, out ShopRow shop);
            if (fail != null) return fail;
            return Erp.Ok(db.Run(conn => Erp.Rows(conn, "SELECT * FROM tb_gysfl WHERE id_masteruser = @m AND flag_delete = 0 ORDER BY sort_id, bm", new { m = shop.id_masteruser })), "");
        }
    }
}
