// 后台服务器替身: 后台客户端(ERP)单据的打印模板. The list and the download are served by the print-template endpoints
// (/PrintTemplateService/List, /printtemplateservice/download) from tb_print_template_cloud; this file puts the
// back-office client's templates there at start (flag_style = the client's PrintFlagStyle: 2 采购收货与反配申请,
// 7 补货申请), each a plain report file. It writes only the columns the table has and leaves rows already there.
using System.Collections.Generic;
using System.Text;
using Dapper;

namespace StandInServer
{
    public static class ErpPrint
    {
        [Startup]
        static void Templates(Store db, string baseUrl)
        {
            var templates = new[]
            {
                new { id = "8d1c7f2e-5b6a-4e1d-9a3c-0e2f4b6d8a01", style = 2, name = "采购收货单", file = "PrintTemplate/Erp/cgsh.rdlx" },
                new { id = "8d1c7f2e-5b6a-4e1d-9a3c-0e2f4b6d8a07", style = 7, name = "补货申请单", file = "PrintTemplate/Erp/bhsq.rdlx" },
            };
            db.Run(conn =>
            {
                if (Erp.Columns(conn, "tb_print_template_cloud").Count == 0) return 0;
                foreach (var m in conn.Query<string>("SELECT id FROM tb_user WHERE flag_master = 1"))
                    foreach (var t in templates)
                    {
                        string id = t.id.Substring(0, 24) + m.Replace("-", "").Substring(0, 10) + t.id.Substring(34);
                        if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_print_template_cloud WHERE id = @id OR (id_masteruser = @m AND name = @name)", new { id, m, name = t.name }) > 0) continue;
                        Erp.Insert(conn, "tb_print_template_cloud", new Dictionary<string, object>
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
