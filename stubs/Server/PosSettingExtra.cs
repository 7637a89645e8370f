// 后台服务器替身: 收银员修改自己的登录密码 (/AccountService/ChangePwd of the POS's 修改密码 page),
// checked against the password the store keeps (MD5); the next login takes the new one.
namespace StandInServer
{
    public static class PosSettingExtra
    {
        /// <summary>修改密码: 商户 + 门店 + id_user + old_pwd/new_pwd (MD5), 以门店票据签名; 原密码须相符</summary>
        [Route("/AccountService/ChangePwd")]
        static Reply ChangePwd(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out var shop);
            if (fail != null) return fail;
            var user = db.First<UserRow>("SELECT * FROM tb_user WHERE id = @id AND id_masteruser = @m", new { id = req["id_user"], m = shop.id_masteruser });
            fail = Tenant.CheckPassword(user, req["old_pwd"]);
            if (fail != null) return Reply.Fail("原密码错误");
            if (string.IsNullOrEmpty(req["new_pwd"])) return Reply.Fail("新密码不能为空");
            db.Execute("UPDATE tb_user SET password = @p WHERE id = @id", new { p = req["new_pwd"].ToLowerInvariant(), id = user.id });
            return Reply.Result(null, "修改成功");
        }
    }
}
