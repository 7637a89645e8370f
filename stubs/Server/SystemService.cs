// 后台服务器替身: /SystemService/* (server time, platform check, shop and terminal registration, terminal state,
// tenant and POS parameters, POS user functions), answered from the store and the request.
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace StandInServer
{
    public static class SystemService
    {
        /// <summary>服务器时间</summary>
        [Route("/SystemService/GetSystemTime")]
        static Reply GetSystemTime(Request req, Store db) => Reply.Result(Tenant.Now);

        /// <summary>是否平台账户(Data "1" 为平台版)</summary>
        [Route("/Manager/IsPlatform")]
        static Reply IsPlatform(Request req, Store db) => Reply.Result(Tenant.Terrace(db, "is_platform"));

        /// <summary>门店注册: username(账号) + yzm(密码的 MD5), 以门店签名密钥签名</summary>
        [Route("/SystemService/ShopRegister")]
        static Reply ShopRegister(Request req, Store db)
        {
            if (!Sign.VerifyKey(req, db, "shop")) return Reply.Fail("签名错误");
            var user = Tenant.FindUser(db, req["username"]);
            var fail = Tenant.CheckPassword(user, req["yzm"]);
            if (fail != null) return fail;
            var shop = Tenant.Shop(db, user.id_shop, user.id_masteruser);
            fail = Tenant.CheckShop(shop, "购买服务已过期，请登录后台进行购买服务！");
            if (fail != null) return fail;
            return Reply.Result(new
            {
                appserviceadress = Tenant.Terrace(db, "appserviceadress"),
                ticket = Tenant.Ticket(db, shop),
                id_masteruser = shop.id_masteruser,
                id_shop = shop.id,
                id_shop_master = shop.id_shop_master,
                id_cyuser = user.id,
                data_url = new Uri(req.BaseUrl).Authority,
                date_now = Tenant.Now,
                discern_no = shop.discern_no,
                init_date = shop.init_date,
                picserviceadress = Tenant.Terrace(db, "picserviceadress"),
                version = shop.version,
                flag_state = shop.flag_state,
                bm = shop.bm,
                mc = shop.mc,
                down_uploadpostype = Tenant.Terrace(db, "down_uploadpostype"),
            });
        }

        /// <summary>零售终端注册: 按门店 + MAC 找终端, 没有则在购买的终端数内新增</summary>
        [Route("/SystemService/LszdRegister")]
        static Reply LszdRegister(Request req, Store db)
        {
            if (!Sign.VerifyKey(req, db, "lszd")) return Reply.Fail("签名错误");
            var shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            var fail = Tenant.CheckShop(shop, "购买服务已过期，请登录后台进行购买服务！");
            if (fail != null) return fail;
            string mac = req["mac"], code = req["code"];
            if (mac == "" && code == "") return Reply.Fail("终端标识为空");
            return db.Run(conn =>
            {
                var lszd = conn.QueryFirstOrDefault("SELECT id, discern_no, computer, flag_stop FROM ts_lszd WHERE id_shop = @id_shop AND (mac = @mac OR (@mac = '' AND code = @code))",
                    new { id_shop = shop.id, mac, code });
                string id;
                long discern_no;
                if (lszd != null)
                {
                    if (lszd.flag_stop == 1) return Reply.Fail("该终端已停用,请检查后台【POS管理】");
                    id = lszd.id;
                    discern_no = lszd.discern_no;
                    conn.Execute("UPDATE ts_lszd SET ip = @ip, computer = @computer, os = @os, osversion = @osversion, screen = @screen, code = @code, version_pos = @version_pos, source_pos = @source_pos, flag_type = @flag_type, nlast = @nlast WHERE id = @id",
                        new { ip = req.RemoteIp, computer = req["computer"], os = req["os"], osversion = req["osversion"], screen = req["screen"], code, version_pos = req["version_pos"], source_pos = req["source_pos"], flag_type = req["flag_type"], nlast = db.NextNlast(conn), id });
                }
                else
                {
                    long used = conn.ExecuteScalar<long>("SELECT count(1) FROM ts_lszd WHERE id_shop = @id AND flag_stop = 0", new { shop.id });
                    if (used >= shop.lszd_max) return Reply.Fail($"门店终端数已达购买上限({shop.lszd_max}台)");
                    id = Guid.NewGuid().ToString();
                    discern_no = conn.ExecuteScalar<long>("SELECT ifnull(max(discern_no), 0) + 1 FROM ts_lszd WHERE id_shop = @id", new { shop.id });
                    Store.Insert(conn, "ts_lszd", new Dictionary<string, object>
                    {
                        ["id"] = id, ["id_masteruser"] = shop.id_masteruser, ["id_shop"] = shop.id, ["computer"] = req["computer"],
                        ["ip"] = req.RemoteIp, ["os"] = req["os"], ["mac"] = mac, ["osversion"] = req["osversion"],
                        ["screen"] = req["screen"], ["hardware"] = "", ["flag_stop"] = 0, ["rq_create"] = Tenant.Now,
                        ["nlast"] = db.NextNlast(conn), ["code"] = code, ["version_pos"] = req["version_pos"],
                        ["source_pos"] = req["source_pos"], ["app_type"] = req["app_type"], ["flag_type"] = req["flag_type"],
                        ["discern_no"] = discern_no,
                    });
                }
                return Reply.Result(new { id, discern_no = discern_no.ToString(), name = req["computer"] });
            });
        }

        /// <summary>取零售终端(按门店 + MAC); flag_stop 由后台数据决定</summary>
        [Route("/SystemService/GetPosLszd")]
        static Reply GetPosLszd(Request req, Store db)
        {
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            var shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            var fail = Tenant.CheckShop(shop);
            if (fail != null) return fail;
            var lszd = db.Rows("SELECT id, id_shop, computer, ip, os, mac, osversion, screen, hardware, flag_stop, rq_create, nlast, discern_no FROM ts_lszd WHERE id_shop = @id_shop AND (mac = @mac OR (@mac = '' AND code = @code))",
                new { id_shop = shop.id, mac = req["mac"], code = req["code"] }).FirstOrDefault();
            return Reply.Result(lszd);
        }

        /// <summary>登录后更新终端信息; 返回门店的配售接口(没有时 Data 为空)</summary>
        [Route("/SystemService/UpdateLszdForApi")]
        static Reply UpdateLszdForApi(Request req, Store db)
        {
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            var shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            var fail = Tenant.CheckShop(shop);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var lszd = conn.QueryFirstOrDefault("SELECT id, flag_stop FROM ts_lszd WHERE id = @id AND id_shop = @id_shop", new { id = req["id_lszd"], id_shop = shop.id });
                if (lszd == null) return Reply.Fail("终端未注册");
                if (lszd.flag_stop == 1) return Reply.Fail("该设备已停用");
                conn.Execute("UPDATE ts_lszd SET id_user = @id_user, version_pos = @version_pos, source_pos = @source_pos, code = ifnull(nullif(@code, ''), code), rq_active = @now WHERE id = @id",
                    new { id_user = req["id_user"], version_pos = req["version_pos"], source_pos = req["source_pos"], code = req["code"], now = Tenant.Now, id = (string)lszd.id });
                var api = conn.QueryFirstOrDefault("SELECT url AS URL, appid AS APPID, appkey AS APPKEY, id_masteruser_ext, id_shop_ext FROM ts_lszd_api WHERE id_shop = @id", new { shop.id });
                return Reply.Result(api);
            });
        }

        /// <summary>统一支付商户校验: 门店开通(flag_msf = 1)且终端可用时通过</summary>
        [Route("/SystemService/MsfMerchantCheck")]
        static Reply MsfMerchantCheck(Request req, Store db)
        {
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            var shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            var fail = Tenant.CheckShop(shop);
            if (fail != null) return fail;
            var stop = db.Scalar<long?>("SELECT flag_stop FROM ts_lszd WHERE id = @id AND id_shop = @id_shop", new { id = req["id_lszd"], id_shop = shop.id });
            if (stop == null) return Reply.Fail("终端未注册");
            if (stop == 1) return Reply.Fail("该设备已停用");
            if (shop.flag_msf != 1) return Reply.Fail("门店未开通统一支付商户,请联系后台开通");
            return Reply.Result(shop.flag_msf.ToString(), "商户可用");
        }

        /// <summary>商户参数(nlast 之后的变更)</summary>
        [Route("/SystemService/GetMasterUserParm")]
        static Reply GetMasterUserParm(Request req, Store db)
        {
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            var shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            if (shop == null) return Reply.Fail("门店不存在");
            long.TryParse(req["nlast"], out long nlast);
            return Reply.Result(db.Rows("SELECT id, version, parmcode, parmname, parmvalue, nlast, nlast AS nlast_long FROM ts_parm WHERE id_masteruser = @m AND nlast > @nlast ORDER BY nlast",
                new { m = shop.id_masteruser, nlast }));
        }

        /// <summary>POS 参数(本门店, nlast 之后的变更)</summary>
        [Route("/SystemService/GetPosParm")]
        static Reply GetPosParm(Request req, Store db)
        {
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            var shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            if (shop == null) return Reply.Fail("门店不存在");
            long.TryParse(req["nlast"], out long nlast);
            return Reply.Result(db.Rows(@"SELECT id_masteruser, id, id_shop, version, parmcode, parmname, parmvalue, parmdescribe, flag_editstyle, flag_type,
                flag_allowedit, sort_id, regex, isvisible, flag_updatetype, flag_control_edit, nlast FROM ts_parm_pos
                WHERE id_masteruser = @m AND id_shop = @id_shop AND nlast > @nlast ORDER BY nlast", new { m = shop.id_masteruser, id_shop = shop.id, nlast }));
        }

        /// <summary>用户的 POS 功能权限与数据权限(主账号: 全部功能)</summary>
        [Route("/SystemService/GetPosUserFunction")]
        static Reply GetPosUserFunction(Request req, Store db)
        {
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            var user = db.First<UserRow>("SELECT * FROM tb_user WHERE id = @id AND id_masteruser = @m", new { id = req["id_user"], m = req["id_masteruser"] });
            if (user == null) return Reply.Fail("用户不存在");
            if (user.flag_state != 1) return Reply.Fail("用户已停用");
            List<Dictionary<string, object>> functions, auths;
            if (user.flag_master == 1)
            {
                functions = db.Rows("SELECT bm, mc, version, flag_type, 1 AS flag_use, '' AS maxvalue, '' AS minvalue FROM tb_pos_function ORDER BY CAST(bm AS INTEGER)");
                auths = db.Rows("SELECT d.id, d.id_role, d.flag_lx, d.flag_delete, d.nlast FROM tb_role_dataauthority d JOIN tb_role r ON r.id = d.id_role WHERE r.id_masteruser = @m AND d.flag_delete = '0'", new { m = user.id_masteruser });
            }
            else
            {
                functions = db.Rows(@"SELECT f.bm, f.mc, rf.version, f.flag_type, max(rf.flag_use) AS flag_use, ifnull(max(rf.maxvalue), '') AS maxvalue, ifnull(min(rf.minvalue), '') AS minvalue
                    FROM tb_user_role ur JOIN tb_role r ON r.id = ur.id_role AND r.flag_delete = 0
                    JOIN tb_role_pos_function rf ON rf.id_role = ur.id_role JOIN tb_pos_function f ON f.id = rf.id_pos_function
                    WHERE ur.id_user = @id AND ur.flag_delete = 0 GROUP BY f.bm ORDER BY CAST(f.bm AS INTEGER)", new { user.id });
                auths = db.Rows(@"SELECT d.id, d.id_role, d.flag_lx, d.flag_delete, d.nlast FROM tb_role_dataauthority d
                    JOIN tb_user_role ur ON ur.id_role = d.id_role AND ur.flag_delete = 0 WHERE ur.id_user = @id AND d.flag_delete = '0'", new { user.id });
            }
            return Reply.Result(new { Functions = functions, DataAuths = auths });
        }
    }
}
