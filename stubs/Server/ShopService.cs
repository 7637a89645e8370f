// 后台服务器替身: /ShopService/* (shop parameters), answered from the store.
namespace StandInServer
{
    public static class ShopService
    {
        /// <summary>门店参数(nlast 之后的变更)</summary>
        [Route("/ShopService/GetShopParm")]
        static Reply GetShopParm(Request req, Store db)
        {
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            var shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            if (shop == null) return Reply.Fail("门店不存在");
            long.TryParse(req["nlast"], out long nlast);
            return Reply.Result(db.Rows("SELECT id, id_shop, version, parmcode, parmname, parmvalue, nlast, nlast AS nlast_long FROM ts_parm_shop WHERE id_shop = @id AND nlast > @nlast ORDER BY nlast",
                new { shop.id, nlast }));
        }
    }
}
