// 后台服务器替身: 打印模板下载 (/PrintTplService/GetList), 供 POS 厨房打印与小票设置取在线模板: 商户某一类型
// (3 厨打小票, 4 厨打标签, ...)未删除的模板, 给出 id 时只取该模板, 来自 tb_print_template.
// The answer is the list of templates Tb_Print_TemplateBLL.GetOnlineTemplate reads (it keeps those whose nlast is
// newer than its own); DataAsyncBLL.GetOnlineTemplate sends the same request but reads tables keyed by name, which
// the same request cannot be told apart from.
namespace StandInServer
{
    public static class PosPrintTplExtra
    {
        /// <summary>模板列表: 商户 + 门店 + type (+ id), 以门店票据签名</summary>
        [Route("/PrintTplService/GetList")]
        static Reply GetList(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out var shop);
            if (fail != null) return fail;
            return Reply.Result(db.Query(@"SELECT id, name, size, attribute, style, port, param, printname, count, blank, sleep,
                width, height, type, rq_create, flag_delete, nlast FROM tb_print_template
                WHERE id_masteruser = @m AND type = @type AND flag_delete = 0 AND (@id = '' OR id = @id) ORDER BY nlast",
                new { m = shop.id_masteruser, type = req["type"] ?? "", id = req["id"] ?? "" }));
        }
    }
}
