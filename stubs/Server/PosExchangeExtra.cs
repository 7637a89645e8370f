// 后台服务器替身: 数据交换下发的门店商品所带的特价与限价列. The POS's tb_shopsp holds these columns and reads them
// as numbers (Tb_Shopsp_Query.dj_tj, dj_ls_zd, flag_nogj); the exchange import writes a column the package lacks
// as '' (which a number can't be read from), so the store's goods carry them with the value of "no special price".
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace StandInServer
{
    public static class PosExchangeExtra
    {
        [Startup]
        static void ShopspColumns(Store db, string baseUrl)
        {
            var needed = new[] { "dj_tj", "dj_tj_hy", "flag_tj", "flag_gq", "dj_ls_zd", "flag_nogj" };
            db.Run(conn =>
            {
                var have = new HashSet<string>(conn.Query("PRAGMA table_info(tb_shopsp)").Select(c => (string)((IDictionary<string, object>)c)["name"]), StringComparer.OrdinalIgnoreCase);
                if (have.Count == 0) return 0;
                foreach (var column in needed.Where(c => !have.Contains(c)))
                    conn.Execute("ALTER TABLE tb_shopsp ADD COLUMN " + column + " DEFAULT 0");
                return 0;
            });
        }
    }
}
