// 后台服务器替身: 账号登录 (/AccountService/UserLogin of the POS, /AccountService/SSOLogin of the back-office client),
// checked against the users of the store (password as MD5).
using System;
using System.Linq;

namespace StandInServer
{
    public static class AccountService
    {
        /// <summary>POS 收银员登录: 商户 + 门店 + 用户名 + pwd(MD5), 以门店票据签名; 回传用户档案</summary>
        [Route("/AccountService/UserLogin")]
        static Reply UserLogin(Request req, Store db)
        {
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            var shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            if (shop == null) return Reply.Fail("门店不存在");
            if (shop.flag_state != 1) return Reply.Fail("门店已停用");
            var user = Tenant.FindUser(db, req["username"], shop.id_masteruser);
            var fail = Tenant.CheckPassword(user, req["pwd"]);
            if (fail != null) return fail;
            if (user.flag_master != 1 && user.id_shop != shop.id) return Reply.Fail("该用户不属于本门店");
            return Reply.Result(db.Rows(@"SELECT id_shop, id, username, password, name, companyname, flag_sex, job, qq, email, phone, tel, fax,
                flag_state, flag_master, bz, rq_create, nlast, version, flag_industry, bm FROM tb_user WHERE id = @id", new { user.id }).First());
        }

        /// <summary>后台客户端单点登录: username + pwd(MD5), 以单点登录密钥签名(bm_soft, rq_version 不在签名内); 回传登录信息</summary>
        [Route("/AccountService/SSOLogin")]
        static Reply SSOLogin(Request req, Store db)
        {
            if (!Sign.VerifyKey(req, db, "sso", "bm_soft", "rq_version")) return Reply.Fail("签名错误");
            var user = Tenant.FindUser(db, req["username"]);
            var fail = Tenant.CheckPassword(user, req["pwd"]);
            if (fail != null) return fail;
            var shop = Tenant.Shop(db, user.id_shop, user.id_masteruser);
            fail = Tenant.CheckShop(shop);
            if (fail != null) return fail;
            string busin_url = Tenant.Terrace(db, "appserviceadress");
            return Reply.Result(new
            {
                busin_url,
                appserviceadress = busin_url,
                id_shop = shop.id,
                mc_shop = shop.mc,
                bm_shop = shop.bm,
                id_user_master = user.id_masteruser,
                id_user = user.id,
                mc_user = user.name,
                id_cyuser = user.id,
                flag_industry = user.flag_industry.ToString(),
                id_shop_master = shop.id_shop_master,
                ticket = Tenant.Ticket(db, shop),
                data_url = new Uri(req.BaseUrl).Authority,
                pic_url = Tenant.Terrace(db, "picserviceadress"),
                version = shop.version.ToString(),
                discern_no = shop.discern_no.ToString(),
                date_now = Tenant.Now,
                init_date = shop.init_date,
                id_lszd = "",
            });
        }
    }
}
