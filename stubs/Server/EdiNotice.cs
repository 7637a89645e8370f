// 后台服务器替身: 会员微信通知 (/WXMemberCard/SendTpMsg), posted by the EDI library's WxTemplateSendBLL for the member
// receipts of the last day: APPID, json_param (a list of notices {id_hy, userName, id_bill, cardCode, amount, bonus,
// totalamount, msg_type}) and shopName, signed with the member app's key (SignRequestForDalraTro, "&APPKEY=").
// The notices are kept in pos_wx_message (one per receipt and kind; a resent one replaces the earlier); the reply
// is Done, on which the POS marks the receipts sent.
using System;
using System.Linq;
using Dapper;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class EdiNotice
    {
        [Route("/WXMemberCard/SendTpMsg")]
        static Reply SendTpMsg(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out var tenant);
            if (fail != null) return fail;
            JArray notices = Pos.Array(req["json_param"]);
            if (notices == null) return Reply.Fail("通知内容格式错误");
            int count = db.Run(conn => notices.OfType<JObject>().Sum(n =>
            {
                var row = new { id_bill = (string)n["id_bill"], msg_type = (string)n["msg_type"] };
                conn.Execute("DELETE FROM pos_wx_message WHERE id_masteruser = @m AND id_bill = @id_bill AND msg_type = @msg_type",
                    new { m = tenant.id_masteruser, row.id_bill, row.msg_type });
                return conn.Execute(@"INSERT INTO pos_wx_message (id, id_masteruser, appid, shopname, id_bill, id_hy, username, cardcode,
                    msg_type, amount, bonus, totalamount, rq_create) VALUES (@id, @m, @appid, @shopname, @id_bill, @id_hy, @username,
                    @cardcode, @msg_type, @amount, @bonus, @totalamount, @rq)",
                    new
                    {
                        id = Guid.NewGuid().ToString(), m = tenant.id_masteruser, appid = req["APPID"], shopname = req["shopName"],
                        row.id_bill, id_hy = (string)n["id_hy"], username = (string)n["userName"], cardcode = (string)n["cardCode"],
                        row.msg_type, amount = (string)n["amount"], bonus = (string)n["bonus"], totalamount = (string)n["totalamount"],
                        rq = Tenant.Now,
                    });
            }));
            return Reply.Result(count, "已发送" + count + "条微信通知");
        }
    }
}
