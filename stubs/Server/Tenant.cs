// 后台服务器替身: 商户/门店/用户的查找与状态判断, shared by the endpoint files (registration, login, parameters).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace StandInServer
{
    public class ShopRow
    {
        public string id { get; set; }
        public string id_masteruser { get; set; }
        public string id_shop_master { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public string init_date { get; set; }
        public int flag_state { get; set; }
        public int flag_delete { get; set; }
        public long discern_no { get; set; }
        public long version { get; set; }
        public string ticket { get; set; }
        public string rq_service_end { get; set; }
        public long lszd_max { get; set; }
        public int flag_msf { get; set; }
    }

    public class UserRow
    {
        public string id { get; set; }
        public string id_masteruser { get; set; }
        public string id_shop { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string name { get; set; }
        public int flag_state { get; set; }
        public int flag_master { get; set; }
        public int flag_industry { get; set; }
    }

    public static class Tenant
    {
        public const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        public static string Now => DateTime.Now.ToString(TimeFormat);

        public static ShopRow Shop(Store db, string id_shop, string id_masteruser = null)
            => db.First<ShopRow>("SELECT * FROM tb_shop WHERE id = @id_shop AND (@m IS NULL OR id_masteruser = @m) AND flag_delete = 0",
                new { id_shop, m = string.IsNullOrEmpty(id_masteruser) ? null : id_masteruser });

        /// <summary>门店可用性: 不存在/停用 -> Fail, 服务到期 -> Exp, 可用 -> null</summary>
        public static Reply CheckShop(ShopRow shop, string expMessage = "您还未购买服务信息或已超过有效期 不允许操作")
        {
            if (shop == null) return Reply.Fail("门店不存在");
            if (shop.flag_state != 1) return Reply.Fail("门店已停用");
            if (!DateTime.TryParse(shop.rq_service_end, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime end) || end < DateTime.Now)
                return Reply.Fail(expMessage, "Exp");
            return null;
        }

        /// <summary>门店票据,没有时生成一个</summary>
        public static string Ticket(Store db, ShopRow shop)
        {
            if (!string.IsNullOrEmpty(shop.ticket)) return shop.ticket;
            shop.ticket = Guid.NewGuid().ToString("N").ToUpperInvariant();
            db.Execute("UPDATE tb_shop SET ticket = @ticket WHERE id = @id AND (ticket IS NULL OR ticket = '')", new { shop.ticket, shop.id });
            return db.Scalar<string>("SELECT ticket FROM tb_shop WHERE id = @id", new { shop.id });
        }

        /// <summary>
        /// 找账号: "主账号:子账号" 为主账号下的子账号; 给了商户时在该商户下按用户名找; 否则按主账号名找,
        /// 再找全库唯一的同名子账号.
        /// </summary>
        public static UserRow FindUser(Store db, string username, string id_masteruser = null)
        {
            username = (username ?? "").Replace("：", ":").Trim();
            if (username == "") return null;
            if (username.Contains(":"))
            {
                var parts = username.Split(':');
                var master = db.First<UserRow>("SELECT * FROM tb_user WHERE username = @u AND flag_master = 1", new { u = parts[0] });
                if (master == null || (!string.IsNullOrEmpty(id_masteruser) && master.id_masteruser != id_masteruser)) return null;
                return db.First<UserRow>("SELECT * FROM tb_user WHERE id_masteruser = @m AND username = @u", new { m = master.id_masteruser, u = parts[1] });
            }
            if (!string.IsNullOrEmpty(id_masteruser))
                return db.First<UserRow>("SELECT * FROM tb_user WHERE id_masteruser = @m AND username = @u ORDER BY flag_master DESC", new { m = id_masteruser, u = username });
            var owner = db.First<UserRow>("SELECT * FROM tb_user WHERE username = @u AND flag_master = 1", new { u = username });
            if (owner != null) return owner;
            var users = db.Query<UserRow>("SELECT * FROM tb_user WHERE username = @u", new { u = username });
            return users.Count == 1 ? users[0] : null;
        }

        /// <summary>账号与密码(MD5)核对: 通过 -> null, 否则失败应答</summary>
        public static Reply CheckPassword(UserRow user, string pwdMd5)
        {
            if (user == null || string.IsNullOrEmpty(pwdMd5) || !string.Equals(user.password, pwdMd5, StringComparison.OrdinalIgnoreCase))
                return Reply.Fail("账号或密码错误");
            if (user.flag_state != 1) return Reply.Fail("用户已停用");
            return null;
        }

        /// <summary>平台参数值(ts_parm_terrace)</summary>
        public static string Terrace(Store db, string parmcode)
            => db.Scalar<string>("SELECT parmvalue FROM ts_parm_terrace WHERE parmcode = @parmcode", new { parmcode }) ?? "";

        /// <summary>把指向本服务的平台参数写成本服务的地址(flag_self 1: http://host:port, 2: host:port)</summary>
        [Startup]
        static void SelfAddress(Store db, string baseUrl)
        {
            db.Execute("UPDATE ts_parm_terrace SET parmvalue = @url WHERE flag_self = 1", new { url = baseUrl });
            db.Execute("UPDATE ts_parm_terrace SET parmvalue = @url WHERE flag_self = 2", new { url = new Uri(baseUrl).Authority });
        }
    }
}
