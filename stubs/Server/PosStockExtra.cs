// 后台服务器替身: POS 库存单据所需而存储缺少的数据, 在每次启动时补上(已有的行不动): 云打印模板 商品盘点(flag_style 38)
// 与快速盘点(37), 各为一个普通报表文件, 每个商户一份.
using System.Collections.Generic;
using System.Text;
using Dapper;

namespace StandInServer
{
    /// <summary>
    /// At startup, if tb_print_template_cloud exists, adds two template rows per master user, each
    /// id a fixed prefix plus twelve user-id characters; existing ids are skipped.
    /// </summary>
    public static class PosStockExtra
    {
        [Startup]
        static void StockData(Store db, string baseUrl)
        {
            db.Run(conn =>
            {
                var templates = new[]
                {
                    new { id = "5b2e9c41-7d3a-4f6e-8a15-", style = 38, name = "商品盘点单", file = "PrintTemplate/Pos/sppd.rdlx" },
                    new { id = "5b2e9c41-7d3a-4f6e-8a16-", style = 37, name = "快速盘点单", file = "PrintTemplate/Pos/kspd.rdlx" },
                };
                if (Erp.Columns(conn, "tb_print_template_cloud").Count > 0)
                    foreach (var m in conn.Query<string>("SELECT id FROM tb_user WHERE flag_master = 1"))
                        foreach (var t in templates)
                        {
                            string id = t.id + m.Replace("-", "").Substring(0, 12);
                            if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_print_template_cloud WHERE id = @id", new { id }) > 0) continue;
                            Store.Insert(conn, "tb_print_template_cloud", new Dictionary<string, object>
                            {
                                ["id"] = id, ["id_masteruser"] = m, ["name"] = t.name, ["flag_style"] = t.style, ["flag_industry"] = "", ["filepath"] = t.file,
                                ["rq_create"] = Tenant.Now, ["bz"] = "", ["flag_delete"] = "0",
                                ["body"] = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><Report><Name>" + t.name + "</Name></Report>"),
                            });
                        }
                return 0;
            });
        }
    }
}
