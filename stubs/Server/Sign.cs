// 后台服务器替身: 签名校验. The clients sign a form with Utility.SignUtil.SignRequest: the fields with a key and a
// value, in key order (SortedDictionary, default comparer), joined as k=v with '&', then "&key=" + secret, MD5 of the
// UTF-8 bytes as upper-case hex. The secret is the shop's ticket (given out by ShopRegister / SSOLogin) for business
// calls, or a fixed key of ts_signkey for registration and single sign-on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace StandInServer
{
    public static class Sign
    {
        /// <summary>按客户端的方式计算签名</summary>
        public static string Compute(IDictionary<string, string> parameters, string secret)
        {
            var sorted = new SortedDictionary<string, string>(parameters);
            var query = new StringBuilder();
            foreach (var kv in sorted)
            {
                if (string.IsNullOrEmpty(kv.Key) || string.IsNullOrEmpty(kv.Value)) continue;
                if (query.Length != 0) query.Append("&");
                query.Append(kv.Key).Append("=").Append(kv.Value);
            }
            query.Append("&key=").Append(secret);
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString())).Select(b => b.ToString("X2")));
        }

        /// <summary>请求的 sign 是否与其余字段(除去 excluded)用其中一个密钥算出的签名相同</summary>
        public static bool Verify(Request req, IEnumerable<string> secrets, params string[] excluded)
        {
            string sign = req.Form["sign"];
            if (string.IsNullOrEmpty(sign)) return false;
            var fields = req.FormDictionary();
            fields.Remove("sign");
            foreach (var name in excluded) fields.Remove(name);
            return secrets.Any(secret => string.Equals(Compute(fields, secret), sign, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>用固定密钥(ts_signkey 的 purpose)校验</summary>
        public static bool VerifyKey(Request req, Store db, string purpose, params string[] excluded)
            => Verify(req, db.Query<string>("SELECT signkey FROM ts_signkey WHERE purpose = @purpose", new { purpose }), excluded);

        /// <summary>用门店票据校验: id_shop 的票据, 否则 id_masteruser 下各门店的票据</summary>
        public static bool VerifyTicket(Request req, Store db)
        {
            var tickets = db.Query<string>(
                "SELECT ticket FROM tb_shop WHERE ticket IS NOT NULL AND ticket <> '' AND (id = @id_shop OR (@id_shop = '' AND id_masteruser = @id_masteruser))",
                new { id_shop = req["id_shop"], id_masteruser = req["id_masteruser"] });
            return Verify(req, tickets);
        }
    }
}
