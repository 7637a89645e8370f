// 后台服务器替身: POS 库存、网上订单与调价所需而存储缺少的数据, 在每次启动时补上(已有的行与列不动).
//   - tb_shopsp 的特价列 dj_tj (默认 0): 数据交换把下发包中没有的列写成 '', POS 按数值读取商品时(Tb_Shopsp_Query)出错;
//   - POS 库存单据的云打印模板: 商品盘点(flag_style 38)与快速盘点(37), 各为一个普通报表文件, 每个商户一份;
//   - POS 功能 740 电商平台接单(BmFunction.jdOrder)与 709 调价管理(BmFunction.DJGL): 加入功能目录, 并授予已有
//     "网上订单"(530)或"商品调价"(240)功能的角色.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;

namespace StandInServer
{
    public static class PosStockExtra
    {
        [Startup]
        static void StockData(Store db, string baseUrl)
        {
            db.Run(conn =>
            {
                if (Erp.Columns(conn, "tb_shopsp").Count > 0 && !Erp.Columns(conn, "tb_shopsp").Contains("dj_tj"))
                    conn.Execute("ALTER TABLE tb_shopsp ADD COLUMN dj_tj NUMERIC DEFAULT 0");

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

                foreach (var f in new[] { new { bm = "740", mc = "电商平台接单", with = "530" }, new { bm = "709", mc = "调价管理", with = "240" } })
                {
                    string id = conn.ExecuteScalar<string>("SELECT id FROM tb_pos_function WHERE bm = @bm", new { f.bm });
                    if (id == null)
                    {
                        id = Pos.NewId();
                        Store.Insert(conn, "tb_pos_function", new Dictionary<string, object> { ["id"] = id, ["bm"] = f.bm, ["mc"] = f.mc, ["flag_type"] = 0, ["version"] = "1" });
                    }
                    foreach (var role in conn.Query<string>(@"SELECT DISTINCT rf.id_role FROM tb_role_pos_function rf JOIN tb_pos_function p ON p.id = rf.id_pos_function
                        WHERE p.bm = @with AND NOT EXISTS (SELECT 1 FROM tb_role_pos_function x WHERE x.id_role = rf.id_role AND x.id_pos_function = @id)", new { f.with, id }).ToList())
                        Store.Insert(conn, "tb_role_pos_function", new Dictionary<string, object> { ["id"] = Pos.NewId(), ["id_role"] = role, ["id_pos_function"] = id, ["flag_use"] = 1, ["version"] = "1" });
                }
                return 0;
            });
        }
    }
}
