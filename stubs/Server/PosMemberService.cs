// 后台服务器替身: 会员系统 /MemberService/* (查询, 新增, 修改, 密码, 充值与赠送规则, 余额消费与退还, 积分调整/抵现/兑换,
// 付费升级, openid, 月度可用额度) — member-system calls signed with the app's APPKEY (Pos.CheckMemberApp). A member's
// balance is the sum of its balance flows (tz_hy_je); its points are the sum of its points flows (tz_hy_jf) plus the
// points of its uploaded bills (td_ls_1.jf_yd_mxtotal). Replies carry the shapes the POS reads (Model.Member,
// hyPayResult, hyPay_Jf_Result, hyPay_Jf_dx, Tb_JfdxQuery, buy_hyfl, hyupgrade ...).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Dapper;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public class HyRow
    {
        public string id { get; set; }
        public string id_masteruser { get; set; }
        public string id_shop { get; set; }
        public string id_shop_create { get; set; }
        public string membercard { get; set; }
        public string phone { get; set; }
        public string name { get; set; }
        public string id_hyfl { get; set; }
        public int flag_nl { get; set; }
        public int flag_sex { get; set; }
        public string birthday { get; set; }
        public string hysr { get; set; }
        public string rq_b { get; set; }
        public string rq_e { get; set; }
        public string credentialno { get; set; }
        public string address { get; set; }
        public decimal zk { get; set; }
        public int flag_yhlx { get; set; }
        public int flag_jf { get; set; }
        public int flag_cz { get; set; }
        public int flag_stop { get; set; }
        public int flag_delete { get; set; }
        public string rq_create { get; set; }
        public string email { get; set; }
        public string id_jbr { get; set; }
        public string mmno { get; set; }
        public string nickname { get; set; }
        public string openid { get; set; }
        public string phoneverify { get; set; }
        public string qq { get; set; }
        public string tel { get; set; }
        public string wxmembercard { get; set; }
        public string zipcode { get; set; }
        public string password { get; set; }
    }

    public class HyflRow
    {
        public string id { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public int sort_id { get; set; }
        public int flag_yhlx { get; set; }
        public decimal zk { get; set; }
        public int flag_jf { get; set; }
        public int flag_cz { get; set; }
        public decimal year_jezf { get; set; }
        public decimal dj_upgrade { get; set; }
    }

    public static class PosMemberService
    {
        #region 会员账户

        public static HyRow Hy(IDbConnection conn, string id_masteruser, string id_hy)
            => conn.QueryFirstOrDefault<HyRow>("SELECT * FROM tb_hy WHERE id = @id_hy AND id_masteruser = @id_masteruser AND flag_delete = 0", new { id_hy, id_masteruser });

        public static HyflRow Hyfl(IDbConnection conn, string id_masteruser, string id)
            => conn.QueryFirstOrDefault<HyflRow>("SELECT * FROM tb_hyfl WHERE id = @id AND id_masteruser = @id_masteruser AND flag_delete = 0", new { id, id_masteruser });

        /// <summary>余额(本金, 赠送)</summary>
        public static (decimal je_qm, decimal je_qm_zs) Je(IDbConnection conn, string id_hy)
        {
            var row = conn.QueryFirst("SELECT ifnull(sum(je), 0) AS je, ifnull(sum(je_zs), 0) AS je_zs FROM tz_hy_je WHERE id_hy = @id_hy", new { id_hy });
            return (Pos.Dec(row.je), Pos.Dec(row.je_zs));
        }

        /// <summary>积分: 积分流水 + 已上传零售单的应得积分(积分兑换单 LS030 的积分已由 /JfEdit 记入流水, 不再计)</summary>
        public static decimal Jf(IDbConnection conn, string id_hy)
        {
            decimal flows = Pos.Dec(conn.ExecuteScalar<double?>("SELECT sum(jf) FROM tz_hy_jf WHERE id_hy = @id_hy", new { id_hy }));
            decimal bills = Pos.Dec(conn.ExecuteScalar<double?>("SELECT sum(CAST(jf_yd_mxtotal AS REAL)) FROM td_ls_1 WHERE id_hy = @id_hy AND ifnull(bm_djlx, '') <> 'LS030'", new { id_hy }));
            return Pos.Round(flows + bills);
        }

        /// <summary>记一笔余额流水</summary>
        public static void AddJe(IDbConnection conn, HyRow hy, string id_shop, string flag_type, decimal je, decimal je_zs, Request req, string bz = "")
        {
            Store.Insert(conn, "tz_hy_je", new Dictionary<string, object>
            {
                ["id"] = Pos.NewId(), ["id_masteruser"] = hy.id_masteruser, ["id_shop"] = id_shop, ["id_hy"] = hy.id,
                ["rq"] = Pos.Date(req["rq"], Pos.Now), ["dh"] = req["dh"], ["id_bill"] = req["id_bill"], ["bm_djlx"] = req["bm_djlx"],
                ["flag_type"] = flag_type, ["je"] = Pos.Round(je), ["je_zs"] = Pos.Round(je_zs), ["id_pay"] = req["id_pay"],
                ["bz"] = bz != "" ? bz : req["bz"], ["id_create"] = req["id_create"] != "" ? req["id_create"] : req["id_user"], ["id_jbr"] = req["id_jbr"],
            });
        }

        /// <summary>记一笔积分流水</summary>
        public static void AddJf(IDbConnection conn, HyRow hy, string id_shop, string flag_type, decimal jf, decimal je, Request req, string bz = "")
        {
            Store.Insert(conn, "tz_hy_jf", new Dictionary<string, object>
            {
                ["id"] = Pos.NewId(), ["id_masteruser"] = hy.id_masteruser, ["id_shop"] = id_shop, ["id_hy"] = hy.id,
                ["rq"] = Pos.Date(req["rq"], Pos.Now), ["dh"] = req["dh"], ["id_bill"] = req["id_bill"], ["bm_djlx"] = req["bm_djlx"],
                ["flag_type"] = flag_type, ["jf"] = Pos.Round(jf), ["je"] = Pos.Round(je), ["bz"] = bz != "" ? bz : req["bz"],
                ["id_create"] = req["id_create"] != "" ? req["id_create"] : req["id_user"],
            });
        }

        /// <summary>会员密码核对(MD5); 免密时不核对</summary>
        public static Reply CheckPassword(HyRow hy, string password, string notcheck)
        {
            if (notcheck == "1") return null;
            string stored = string.IsNullOrEmpty(hy.password) ? Md5("") : hy.password;
            return string.Equals(stored, password, StringComparison.OrdinalIgnoreCase) ? null : Reply.Fail("会员密码错误");
        }

        public static string Md5(string text)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return string.Concat(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text ?? "")).Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// 余额变动: je &gt; 0 消费(先扣本金再扣赠送), je &lt; 0 退回本金. 余额不足时返回 null.
        /// 返回 hyPayResult.
        /// </summary>
        public static Dictionary<string, object> Consume(IDbConnection conn, HyRow hy, string id_shop, decimal je, Request req, string flag_type = "xf")
        {
            var (je_qm, je_qm_zs) = Je(conn, hy.id);
            decimal add_je, add_je_zs;
            if (je >= 0)
            {
                if (je_qm + je_qm_zs < je) return null;
                decimal principal = Math.Min(je, Math.Max(je_qm, 0));
                add_je = -principal;
                add_je_zs = -(je - principal);
            }
            else
            {
                add_je = -je;
                add_je_zs = 0;
            }
            AddJe(conn, hy, id_shop, je >= 0 ? flag_type : "xf_th", add_je, add_je_zs, req);
            return PayResult(hy.id, add_je, add_je_zs, je_qm + add_je, je_qm_zs + add_je_zs);
        }

        public static Dictionary<string, object> PayResult(string id_hy, decimal add_je, decimal add_je_zs, decimal je_qm, decimal je_qm_zs)
            => new Dictionary<string, object>
            {
                ["id_hy"] = id_hy, ["add_je"] = Pos.Round(add_je), ["add_je_zs"] = Pos.Round(add_je_zs),
                ["je_qm"] = Pos.Round(je_qm), ["je_qm_zs"] = Pos.Round(je_qm_zs),
            };

        /// <summary>同一单据已记过的余额变动(重复提交时原样应答)</summary>
        static Dictionary<string, object> Done(IDbConnection conn, HyRow hy, string id_bill, string flag_type)
        {
            if (string.IsNullOrEmpty(id_bill)) return null;
            var row = conn.QueryFirst("SELECT count(1) AS n, ifnull(sum(je), 0) AS je, ifnull(sum(je_zs), 0) AS je_zs FROM tz_hy_je WHERE id_hy = @id AND id_bill = @id_bill AND flag_type = @flag_type",
                new { hy.id, id_bill, flag_type });
            if ((long)row.n == 0) return null;
            var (je_qm, je_qm_zs) = Je(conn, hy.id);
            return PayResult(hy.id, Pos.Dec(row.je), Pos.Dec(row.je_zs), je_qm, je_qm_zs);
        }

        /// <summary>会员信息(Model.Member)</summary>
        public static Dictionary<string, object> Member(IDbConnection conn, HyRow hy)
        {
            var (je_qm, je_qm_zs) = Je(conn, hy.id);
            var hyfl = Hyfl(conn, hy.id_masteruser, hy.id_hyfl);
            var cards = conn.Query("SELECT id, id_hy, id_timecard, id_shop_xs, times_in, times_out, times_in - times_out AS times_qm, dj_xs, id_sp, day_b, day_e FROM tz_hy_timecard WHERE id_hy = @id AND flag_th = 0 AND times_in - times_out > 0 AND (day_e IS NULL OR day_e = '' OR day_e >= @now) ORDER BY day_e",
                new { hy.id, now = Pos.Now }).Select(r => new Dictionary<string, object>((IDictionary<string, object>)r)).ToList();
            return new Dictionary<string, object>
            {
                ["je"] = new { je_qm = Pos.Round(je_qm), je_qm_zs = Pos.Round(je_qm_zs) },
                ["jf"] = new { jf_qm = Jf(conn, hy.id), jf_true = true },
                ["hycredit"] = null,
                ["timescard"] = cards,
                ["baseinfo"] = Baseinfo(hy, hyfl),
            };
        }

        public static Dictionary<string, object> Baseinfo(HyRow hy, HyflRow hyfl)
            => new Dictionary<string, object>
            {
                ["id"] = hy.id, ["id_shop"] = hy.id_shop, ["name"] = hy.name ?? "", ["mc_sex"] = hy.flag_sex == 1 ? "男" : "女",
                ["membercard"] = hy.membercard ?? "", ["qq"] = hy.qq, ["email"] = hy.email, ["phone"] = hy.phone ?? "", ["tel"] = hy.tel,
                ["address"] = hy.address, ["MMno"] = hy.mmno, ["zipcode"] = hy.zipcode, ["birthday"] = Pos.Date(hy.birthday, "1900-01-01 00:00:00"),
                ["mc_hyfl"] = hyfl?.mc, ["flag_sex"] = hy.flag_sex, ["hysr"] = hy.hysr ?? "", ["flag_nl"] = hy.flag_nl, ["id_hyfl"] = hy.id_hyfl,
                ["flag_yhlx"] = hy.flag_yhlx, ["zk"] = hy.zk, ["rq_b"] = hy.rq_b, ["rq_e"] = Day(hy.rq_e), ["flag_stop"] = hy.flag_stop,
                ["rq_create"] = hy.rq_create, ["flag_delete"] = hy.flag_delete, ["credentialno"] = hy.credentialno ?? "",
                ["phoneverify"] = Pos.Int(hy.phoneverify), ["flag_jf"] = hy.flag_jf, ["flag_cz"] = hy.flag_cz,
                ["id_shop_create"] = hy.id_shop_create, ["wxmembercard"] = hy.wxmembercard, ["openid"] = hy.openid,
                ["nickname"] = hy.nickname, ["id_jbr"] = hy.id_jbr,
            };

        /// <summary>会员到期日(rq_e)只存日期 yyyy-MM-dd: POS 按日期显示和编辑它</summary>
        static string Day(string value)
            => DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d.ToString("yyyy-MM-dd") : value;

        /// <summary>tb_hy 行(下载与 Baseinfo 同名的列)</summary>
        static Dictionary<string, object> HyColumns(Request req, HyflRow hyfl)
        {
            string birthday = Pos.Date(req["birthday"], "1900-01-01 00:00:00");
            return new Dictionary<string, object>
            {
                ["membercard"] = req["membercard"], ["phone"] = req["phone"].Trim(), ["name"] = req["name"], ["id_hyfl"] = hyfl.id,
                ["flag_nl"] = Pos.Int(req["flag_nl"]), ["flag_sex"] = Pos.Int(req["flag_sex"], 1), ["birthday"] = birthday,
                ["hysr"] = birthday.StartsWith("1900-01-01") ? "" : birthday.Substring(5, 2) + birthday.Substring(8, 2),
                ["credentialno"] = req["credentialno"], ["address"] = req["address"], ["zk"] = hyfl.zk, ["flag_yhlx"] = hyfl.flag_yhlx,
                ["flag_jf"] = hyfl.flag_jf, ["flag_cz"] = hyfl.flag_cz,
            };
        }

        #endregion

        #region 查询, 新增, 修改, 密码

        /// <summary>会员查询: phone(手机号或卡号; flag_likequery=1 时按尾号) 或 id_hy</summary>
        [Route("/MemberService/BaseQuery")]
        static Reply BaseQuery(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                List<HyRow> found;
                if (req["id_hy"] != "")
                    found = conn.Query<HyRow>("SELECT * FROM tb_hy WHERE id = @id AND id_masteruser = @m AND flag_delete = 0", new { id = req["id_hy"], m = t.id_masteruser }).ToList();
                else if (req["phone"] != "")
                {
                    string key = req["phone"].Trim();
                    found = req["flag_likequery"] == "1"
                        ? conn.Query<HyRow>("SELECT * FROM tb_hy WHERE id_masteruser = @m AND flag_delete = 0 AND (phone LIKE '%' || @key OR membercard LIKE '%' || @key)", new { m = t.id_masteruser, key }).ToList()
                        : conn.Query<HyRow>("SELECT * FROM tb_hy WHERE id_masteruser = @m AND flag_delete = 0 AND (phone = @key OR membercard = @key)", new { m = t.id_masteruser, key }).ToList();
                }
                else return Reply.Fail("请输入手机号或会员卡号");
                if (found.Count == 0) return Reply.Fail("未查询到会员信息");
                if (found.Count > 1) return Reply.Fail("查询到多个会员,请输入完整的手机号或卡号");
                var hy = found[0];
                if (hy.flag_stop == 1) return Reply.Fail("会员已停用");
                return Reply.Result(Member(conn, hy));
            });
        }

        /// <summary>新增会员: 手机号必填且商户内唯一; 期初金额/积分记为流水; 回传会员 id</summary>
        [Route("/MemberService/Add")]
        static Reply Add(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            if (t.shop == null) return Reply.Fail("门店不存在");
            string phone = req["phone"].Trim();
            if (phone == "") return Reply.Fail("手机号不能为空");
            return db.Run(conn =>
            {
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_hy WHERE id_masteruser = @m AND flag_delete = 0 AND phone = @phone", new { m = t.id_masteruser, phone }) > 0)
                    return Reply.Fail("该手机号已是会员");
                if (req["membercard"] != "" && conn.ExecuteScalar<long>("SELECT count(1) FROM tb_hy WHERE id_masteruser = @m AND flag_delete = 0 AND membercard = @card", new { m = t.id_masteruser, card = req["membercard"] }) > 0)
                    return Reply.Fail("会员卡号已存在");
                var hyfl = Hyfl(conn, t.id_masteruser, req["id_hyfl"]);
                if (hyfl == null) return Reply.Fail("会员等级不存在");
                decimal je_qc = Pos.Dec(req["je_qc"]), jf_qc = Pos.Dec(req["jf_qc"]);
                if (je_qc < 0 || jf_qc < 0) return Reply.Fail("期初金额或积分不能小于0");
                if (je_qc > 0 && hyfl.flag_cz != 1) return Reply.Fail("该会员等级不能储值");
                var row = HyColumns(req, hyfl);
                string id = Pos.NewId();
                row["id"] = id;
                row["id_masteruser"] = t.id_masteruser;
                row["id_shop"] = t.id_shop;
                row["id_shop_create"] = t.id_shop;
                row["rq_b"] = Pos.Date(req["rq_b"], Pos.Now);
                row["rq_e"] = Day(Pos.Date(req["rq_e"], "2099-12-31"));
                row["flag_stop"] = 0;
                row["flag_delete"] = 0;
                row["rq_create"] = Pos.Now;
                row["nlast"] = db.NextNlast(conn);
                row["password"] = Md5(req["password"]);
                row["phoneverify"] = "0";
                Store.Insert(conn, "tb_hy", row);
                var hy = Hy(conn, t.id_masteruser, id);
                if (je_qc > 0) AddJe(conn, hy, t.id_shop, "qc", je_qc, 0, req, "期初金额");
                if (jf_qc > 0) AddJf(conn, hy, t.id_shop, "qc", jf_qc, 0, req, "期初积分");
                return Reply.Result(id, "新增会员成功");
            });
        }

        /// <summary>修改会员资料</summary>
        [Route("/MemberService/Edit")]
        static Reply Edit(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            string phone = req["phone"].Trim();
            if (phone == "") return Reply.Fail("手机号不能为空");
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id"]);
                if (hy == null) return Reply.Fail("会员不存在");
                if (conn.ExecuteScalar<long>("SELECT count(1) FROM tb_hy WHERE id_masteruser = @m AND flag_delete = 0 AND phone = @phone AND id <> @id", new { m = t.id_masteruser, phone, hy.id }) > 0)
                    return Reply.Fail("该手机号已是会员");
                var hyfl = Hyfl(conn, t.id_masteruser, req["id_hyfl"]);
                if (hyfl == null) return Reply.Fail("会员等级不存在");
                var row = HyColumns(req, hyfl);
                row["rq_e"] = Day(Pos.Date(req["rq_e"], hy.rq_e));
                row["nlast"] = db.NextNlast(conn);
                conn.Execute("UPDATE tb_hy SET " + string.Join(", ", row.Keys.Select(k => k + " = @" + k)) + " WHERE id = @id_hy",
                    new DynamicParameters(row.Concat(new[] { new KeyValuePair<string, object>("id_hy", hy.id) }).ToDictionary(k => k.Key, k => k.Value)));
                return Reply.Result(hy.id, "修改会员成功");
            });
        }

        /// <summary>修改会员密码: old_pwd, new_pwd 为 MD5</summary>
        [Route("/MemberService/ChangePwd")]
        static Reply ChangePwd(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            if (req["new_pwd"] == "") return Reply.Fail("新密码不能为空");
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                if (CheckPassword(hy, req["old_pwd"], "0") != null) return Reply.Fail("原密码错误");
                conn.Execute("UPDATE tb_hy SET password = @pwd WHERE id = @id", new { pwd = req["new_pwd"].ToUpperInvariant(), hy.id });
                return Reply.Result(null, "密码修改成功");
            });
        }

        /// <summary>会员密码校验</summary>
        [Route("/MemberService/CheckHY")]
        static Reply CheckHY(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                if (hy.flag_stop == 1) return Reply.Fail("会员已停用");
                return CheckPassword(hy, req["password"], "0") ?? Reply.Result(null, "校验通过");
            });
        }

        /// <summary>按 openid 找会员 id</summary>
        [Route("/MemberService/GetHyIdByOpenId")]
        static Reply GetHyIdByOpenId(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            if (req["openid"] == "") return Reply.Fail("openid 为空");
            string id = db.Scalar<string>("SELECT id FROM tb_hy WHERE id_masteruser = @m AND openid = @openid AND flag_delete = 0", new { m = t.id_masteruser, openid = req["openid"] });
            return id == null ? Reply.Fail("未查询到会员信息") : Reply.Result(id);
        }

        #endregion

        #region 充值

        /// <summary>充值赠送规则(当前有效)</summary>
        static List<dynamic> CzRules(IDbConnection conn, string id_masteruser, string id_shop)
            => conn.Query("SELECT * FROM tb_hy_czrule WHERE id_masteruser = @m AND flag_stop = 0 AND (id_shop IS NULL OR id_shop = '' OR id_shop = @id_shop) AND (day_b IS NULL OR day_b = '' OR day_b <= @now) AND (day_e IS NULL OR day_e = '' OR day_e >= @now) ORDER BY je_cz DESC",
                new { m = id_masteruser, id_shop, now = Pos.Now }).ToList();

        /// <summary>充值金额适用的赠送(满 je_cz 送 je_cz_zs 与 jf_zs 及赠品 czrule_zssp, 取门槛最高的一条, 会员等级限定时须匹配)</summary>
        static (decimal je_zs, decimal jf_zs, JArray zssp) Given(IDbConnection conn, HyRow hy, string id_shop, decimal je)
        {
            dynamic rule = CzRules(conn, hy.id_masteruser, id_shop).FirstOrDefault(r => Pos.Dec(r.je_cz) <= je && (string.IsNullOrEmpty((string)r.id_hyfl) || ((string)r.id_hyfl).Contains(hy.id_hyfl)));
            if (rule == null) return (0m, 0m, new JArray());
            decimal je_zs = Pos.Dec(rule.je_cz_zs), jf_zs = Pos.Dec(rule.jf_zs);
            return (je_zs, jf_zs, Pos.Array((string)rule.czrule_zssp));
        }

        [Route("/MemberService/GetMemberCzRuleData")]
        static Reply GetMemberCzRuleData(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            return db.Run(conn => Reply.Result(CzRules(conn, t.id_masteruser, t.id_shop).Select(r => new
            {
                r.id, r.id_shop, id_bill = r.id, sort_id = (long)r.sort_id, r.day_b, r.day_e, r.id_hyfl, id_hyfl_interface = r.id_hyfl,
                je_cz = Pos.Dec(r.je_cz), je_cz_zs = Pos.Dec(r.je_cz_zs), jf_zs = Pos.Dec(r.jf_zs), flag_stop = 0, flag_delete = 0,
                r.bz, day_b_str = r.day_b, day_e_str = r.day_e, id_merchant = t.id_masteruser,
            }).ToList()));
        }

        /// <summary>商户会员参数(ts_parm 的 code)</summary>
        [Route("/MemberService/GetParmByCode")]
        static Reply GetParmByCode(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            return Reply.Result(db.Scalar<string>("SELECT parmvalue FROM ts_parm WHERE id_masteruser = @m AND parmcode = @code", new { m = t.id_masteruser, code = req["code"] }) ?? "");
        }

        /// <summary>充值赠送查询: MemberGiven {add_je, add_je_zs, czrule_zssp}</summary>
        [Route("/MemberService/CZZSJeQuery")]
        static Reply CZZSJeQuery(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                decimal je = Pos.Dec(req["je"]);
                var (je_zs, jf_zs, zssp) = Given(conn, hy, t.id_shop, je);
                return Reply.Result(new { add_je = je, add_je_zs = je_zs, add_jf_zs = jf_zs, czrule_zssp = zssp });
            });
        }

        /// <summary>
        /// 充值(flag_type 0: je 本金 + je_zs 赠送, flag_alloweditzsje 不为 1 时赠送按规则) / 退款(flag_type 1: 退出 je, je_zs).
        /// 同一单号重复提交时回传已记的结果. 回传 {id, dh, add_je, add_je_zs, je_qm, je_qm_zs, jf_qm, add_jf_zs}
        /// </summary>
        [Route("/MemberService/JeCz")]
        static Reply JeCz(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            if (t.shop == null) return Reply.Fail("门店不存在");
            bool refund = req["flag_type"] == "1";
            string kind = refund ? "tk" : "cz";
            decimal je = Math.Abs(Pos.Dec(req["je"])), je_zs = Math.Abs(Pos.Dec(req["je_zs"]));
            if (!refund && je <= 0) return Reply.Fail("充值金额必须大于0");
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                if (hy.flag_stop == 1) return Reply.Fail("会员已停用");
                if (req["dh"] != "")
                {
                    var previous = conn.QueryFirstOrDefault("SELECT id, je, je_zs FROM tz_hy_je WHERE id_hy = @id AND dh = @dh AND flag_type = @kind", new { hy.id, dh = req["dh"], kind });
                    if (previous != null)
                    {
                        var (q, qz) = Je(conn, hy.id);
                        return Reply.Result(new { id = (string)previous.id, dh = req["dh"], add_je = Pos.Dec(previous.je), add_je_zs = Pos.Dec(previous.je_zs), je_qm = q, je_qm_zs = qz, jf_qm = Jf(conn, hy.id), add_jf_zs = 0m, czrule_zssp = new object[0] }, "重复提交,已按原单处理");
                    }
                }
                decimal jf_zs = 0;
                JArray zssp = new JArray();
                var (je_qm, je_qm_zs) = Je(conn, hy.id);
                if (refund)
                {
                    if (je > je_qm || je_zs > je_qm_zs) return Reply.Fail("退款金额大于会员余额");
                    je = -je;
                    je_zs = -je_zs;
                }
                else
                {
                    if (hy.flag_cz != 1) return Reply.Fail("该会员等级不能储值");
                    var given = Given(conn, hy, t.id_shop, je);
                    zssp = given.zssp;
                    if (req["flag_alloweditzsje"] != "1")
                        (je_zs, jf_zs) = (given.je_zs, given.jf_zs);
                }
                string bz = req["bz"];
                if (bz == "" && req["skList"] != "")
                {
                    var sks = Pos.Array(req["skList"]);
                    if (sks != null) bz = "付款:" + string.Join(",", sks.Select(s => Pos.S(s, "id_pay") + "=" + Pos.S(s, "je")));
                }
                AddJe(conn, hy, t.id_shop, kind, je, je_zs, req, bz);
                if (jf_zs > 0) AddJf(conn, hy, t.id_shop, "czzs", jf_zs, 0, req, "充值赠送积分");
                string id = conn.ExecuteScalar<string>("SELECT id FROM tz_hy_je WHERE id_hy = @id ORDER BY rowid DESC LIMIT 1", new { hy.id });
                return Reply.Result(new
                {
                    id, dh = req["dh"], add_je = je, add_je_zs = je_zs, je_qm = je_qm + je, je_qm_zs = je_qm_zs + je_zs,
                    jf_qm = Jf(conn, hy.id), add_jf_zs = jf_zs, czrule_zssp = zssp,
                }, refund ? "退款成功" : "充值成功");
            });
        }

        /// <summary>消费结存: 把 je 存入会员余额</summary>
        [Route("/MemberService/JeCL")]
        static Reply JeCL(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            decimal je = Pos.Dec(req["je"]);
            if (je <= 0) return Reply.Fail("结存金额必须大于0");
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                var done = Done(conn, hy, req["id_bill_origin"], "jecl");
                if (done != null) return Reply.Result(done);
                var (je_qm, je_qm_zs) = Je(conn, hy.id);
                Store.Insert(conn, "tz_hy_je", new Dictionary<string, object>
                {
                    ["id"] = Pos.NewId(), ["id_masteruser"] = hy.id_masteruser, ["id_shop"] = t.id_shop, ["id_hy"] = hy.id, ["rq"] = Pos.Now,
                    ["dh"] = req["dh_origin"], ["id_bill"] = req["id_bill_origin"], ["bm_djlx"] = req["bm_djlx_origin"], ["flag_type"] = "jecl",
                    ["je"] = je, ["je_zs"] = 0, ["bz"] = "消费结存", ["id_create"] = req["id_create"],
                });
                return Reply.Result(PayResult(hy.id, je, 0, je_qm + je, je_qm_zs));
            });
        }

        /// <summary>会员充值记录(分页): hycx {rList, outstr(记录数)}</summary>
        [Route("/MemberService/MemberCzQuery")]
        static Reply MemberCzQuery(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            var rows = db.Query(@"SELECT f.*, h.name, h.phone, h.membercard, l.mc AS mc_hyfl FROM tz_hy_je f JOIN tb_hy h ON h.id = f.id_hy
                LEFT JOIN tb_hyfl l ON l.id = h.id_hyfl WHERE f.id_masteruser = @m AND f.flag_type IN ('cz', 'tk') AND (@id_shop = '' OR f.id_shop = @id_shop)
                AND f.rq >= @b AND f.rq <= @e AND (@id_hy = '' OR f.id_hy = @id_hy) AND (@dh = '' OR f.dh = @dh) ORDER BY f.rq DESC",
                new { m = t.id_masteruser, id_shop = t.id_shop, b = Pos.Date(req["rq_begin"], "1900-01-01 00:00:00"), e = Pos.Date(req["rq_end"], "2999-12-31 23:59:59"), id_hy = req["id_hy"], dh = req["dh"] });
            int limit = Pos.Int(req["limit"], 20), n = Pos.Int(req["page"]) * limit;
            var list = Pos.Page(rows, Pos.Int(req["page"]), limit).Select(r => new
            {
                row_no = (++n).ToString(), dh = Pos.Str(r.dh), id_user_sh = Pos.Str(r.id_create), id_jbr = Pos.Str(r.id_jbr), rq = Pos.Str(r.rq),
                name = Pos.Str(r.name), membercard = Pos.Str(r.membercard), phone = Pos.Str(r.phone), je = Pos.Dec(r.je), je_zs = Pos.Dec(r.je_zs),
                id_pay = Pos.Str(r.id_pay), mc_hyfl = Pos.Str(r.mc_hyfl), id_hy = Pos.Str(r.id_hy), id_shop = Pos.Str(r.id_shop), bz = Pos.Str(r.bz),
                couple_id = "", couple_order_code = "",
            }).ToList();
            return Reply.Result(new { rList = list, outstr = rows.Count });
        }

        #endregion

        #region 余额消费

        /// <summary>储值卡消费(je &gt; 0)或退回(je &lt; 0): hyPayResult</summary>
        [Route("/MemberService/JeConsume")]
        static Reply JeConsume(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            if (t.shop == null) return Reply.Fail("门店不存在");
            decimal je = Pos.Dec(req["je"]);
            if (je == 0) return Reply.Fail("消费金额不能为0");
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                if (hy.flag_stop == 1) return Reply.Fail("会员已停用");
                var done = Done(conn, hy, req["id_bill"], je > 0 ? "xf" : "xf_th");
                if (done != null) return Reply.Result(done, "重复提交,已按原单处理");
                var pwd = CheckPassword(hy, req["password"], req["flag_notcheck_hypwd"]);
                if (pwd != null) return pwd;
                var result = Consume(conn, hy, t.id_shop, je, req);
                return result == null ? Reply.Fail("会员余额不足") : Reply.Result(result, je > 0 ? "消费成功" : "退款成功");
            });
        }

        /// <summary>多张储值卡消费: data [{id_hy, je, password}] -> [hyPayResult]</summary>
        [Route("/MemberService/MoreCardsConsume")]
        static Reply MoreCardsConsume(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            if (t.shop == null) return Reply.Fail("门店不存在");
            var data = Pos.Array(req["data"]);
            if (data == null || data.Count == 0) return Reply.Fail("缺少消费明细");
            return Pos.Tx(db, conn =>
            {
                var results = new List<Dictionary<string, object>>();
                foreach (var item in data)
                {
                    var hy = Hy(conn, t.id_masteruser, Pos.S(item, "id_hy"));
                    if (hy == null) return (object)Reply.Fail("会员不存在");
                    decimal je = Pos.D(item, "je");
                    if (je == 0) continue;
                    var pwd = je > 0 ? CheckPassword(hy, Pos.S(item, "password"), req["flag_notcheck_hypwd"]) : null;
                    if (pwd != null) return pwd;
                    var r = Consume(conn, hy, t.id_shop, je, req);
                    if (r == null) return Reply.Fail("会员" + (hy.name ?? hy.phone) + "余额不足");
                    results.Add(r);
                }
                return results;
            }, "消费成功");
        }

        /// <summary>积分抵现所需积分(按 ts_parm hy_jfdx_jf 分 = hy_jfdx_je 元)</summary>
        static (decimal jf_unit, decimal je_unit, decimal je_min) JfdxRule(IDbConnection conn, string id_masteruser)
        {
            decimal P(string code) => Pos.Dec(conn.ExecuteScalar<string>("SELECT parmvalue FROM ts_parm WHERE id_masteruser = @m AND parmcode = @code", new { m = id_masteruser, code }));
            return (P("hy_jfdx_jf"), P("hy_jfdx_je"), P("hy_jfdx_min_xf"));
        }

        /// <summary>积分抵现 je_dx: 扣积分, 回传 {add_jf, jf_qm}; 不成功时回传失败应答</summary>
        static object Jfdx(IDbConnection conn, HyRow hy, string id_shop, decimal je_dx, decimal je_ys, Request req)
        {
            var (jf_unit, je_unit, je_min) = JfdxRule(conn, hy.id_masteruser);
            if (jf_unit <= 0 || je_unit <= 0) return Reply.Fail("商户未设置积分抵现规则");
            if (je_ys < je_min) return Reply.Fail("消费金额未达到积分抵现最低金额" + je_min);
            if (je_dx > je_ys) return Reply.Fail("抵现金额不能大于应收金额");
            decimal jf = Math.Ceiling(je_dx / je_unit * jf_unit);
            decimal jf_qm = Jf(conn, hy.id);
            if (jf > jf_qm) return Reply.Fail("会员积分不足");
            AddJf(conn, hy, id_shop, "jfdx", -jf, je_dx, req, "积分抵现");
            return new Dictionary<string, object> { ["add_jf"] = (-jf).ToString(), ["jf_qm"] = jf_qm - jf };
        }

        /// <summary>积分抵现查询: Tb_JfdxQuery</summary>
        [Route("/MemberService/JfdxQuery")]
        static Reply JfdxQuery(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                var (jf_unit, je_unit, je_min) = JfdxRule(conn, t.id_masteruser);
                if (jf_unit <= 0 || je_unit <= 0) return Reply.Fail("商户未设置积分抵现规则");
                decimal je_ys = Pos.Dec(req["je_ys"]);
                decimal je_dx = je_ys < je_min ? 0 : Math.Floor(Jf(conn, hy.id) / jf_unit) * je_unit;
                if (je_dx > je_ys) je_dx = Math.Floor(je_ys / je_unit) * je_unit;
                return Reply.Result(new
                {
                    id_hy_interface = hy.id, id_merchant = t.id_masteruser, je_dx, jf_dx = je_dx / je_unit * jf_unit, je_min_xf = je_min,
                    id_jfdx_rule = "hy_jfdx", hy_jfdx_jf = jf_unit, hy_jfdx_je = je_unit,
                });
            });
        }

        /// <summary>会员积分余额: hy_jf</summary>
        [Route("/MemberService/JfQuery")]
        static Reply JfQuery(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                return Reply.Result(new { id = hy.id, id_hy = hy.id, id_hy_interface = hy.id, id_shop = t.id_shop, id_merchant = t.id_masteruser, id_cyuser = "", jf_qm = Jf(conn, hy.id), recodekey = "" });
            });
        }

        /// <summary>积分抵现: hyPay_Jf_dx</summary>
        [Route("/MemberService/Jfdx")]
        static Reply JfdxPay(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            if (t.shop == null) return Reply.Fail("门店不存在");
            decimal je_dx = Pos.Dec(req["je_dx"]);
            if (je_dx <= 0) return Reply.Fail("抵现金额必须大于0");
            return Pos.Tx(db, conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return (object)Reply.Fail("会员不存在");
                if (req["id_bill"] != "" && conn.ExecuteScalar<long>("SELECT count(1) FROM tz_hy_jf WHERE id_hy = @id AND id_bill = @id_bill AND flag_type = 'jfdx'", new { hy.id, id_bill = req["id_bill"] }) > 0)
                    return new Dictionary<string, object> { ["add_jf"] = "0", ["jf_qm"] = Jf(conn, hy.id) };
                var pwd = CheckPassword(hy, req["password"], req["flag_notcheck_hypwd"]);
                if (pwd != null) return pwd;
                return Jfdx(conn, hy, t.id_shop, je_dx, Pos.Dec(req["je_ys"]), req);
            }, "积分抵现成功");
        }

        /// <summary>积分抵现退还: 原单(id_bill_origin)抵现所扣的积分退回</summary>
        [Route("/MemberService/JfdxRefund")]
        static Reply JfdxRefund(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                decimal back = RefundJfdx(conn, hy, t.id_shop, req);
                return Reply.Result(new { add_jf = back.ToString(), jf_qm = Jf(conn, hy.id) }, back > 0 ? "积分已退还" : "原单没有积分抵现");
            });
        }

        static decimal RefundJfdx(IDbConnection conn, HyRow hy, string id_shop, Request req)
        {
            if (req["id_bill_origin"] == "" || conn.ExecuteScalar<long>("SELECT count(1) FROM tz_hy_jf WHERE id_hy = @id AND id_bill = @id_bill AND flag_type = 'jfdx_th'", new { hy.id, id_bill = req["id_bill"] }) > 0)
                return 0;
            decimal used = -Pos.Dec(conn.ExecuteScalar<double?>("SELECT sum(jf) FROM tz_hy_jf WHERE id_hy = @id AND id_bill = @origin AND flag_type = 'jfdx'", new { hy.id, origin = req["id_bill_origin"] }));
            decimal backed = Pos.Dec(conn.ExecuteScalar<double?>("SELECT sum(t.jf) FROM tz_hy_jf t WHERE t.id_hy = @id AND t.flag_type = 'jfdx_th' AND t.bz = @origin", new { hy.id, origin = req["id_bill_origin"] }));
            decimal back = used - backed;
            if (back <= 0) return 0;
            AddJf(conn, hy, id_shop, "jfdx_th", back, 0, req, req["id_bill_origin"]);
            return back;
        }

        /// <summary>储值卡 + 积分抵现一并支付: hyPay_Jf_Result {add_jf, jf_qm, BatchConsume}</summary>
        [Route("/MemberService/JeConsumeAndJfdx")]
        static Reply JeConsumeAndJfdx(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            if (t.shop == null) return Reply.Fail("门店不存在");
            var data = Pos.Array(req["data"]);
            if (data == null || data.Count == 0) return Reply.Fail("缺少消费明细");
            return Pos.Tx(db, conn =>
            {
                var main = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (main == null) return (object)Reply.Fail("会员不存在");
                var batch = new List<Dictionary<string, object>>();
                foreach (var item in data)
                {
                    var hy = Hy(conn, t.id_masteruser, Pos.S(item, "id_hy"));
                    if (hy == null) return Reply.Fail("会员不存在");
                    var pwd = CheckPassword(hy, Pos.S(item, "password") != "" ? Pos.S(item, "password") : req["password"], req["flag_notcheck_hypwd"]);
                    if (pwd != null) return pwd;
                    var r = Consume(conn, hy, t.id_shop, Pos.D(item, "je"), req);
                    if (r == null) return Reply.Fail("会员" + (hy.name ?? hy.phone) + "余额不足");
                    batch.Add(r);
                }
                decimal je_dx = Pos.Dec(req["je_dx"]);
                string add_jf = "0";
                if (je_dx > 0)
                {
                    var dx = Jfdx(conn, main, t.id_shop, je_dx, Pos.Dec(req["je_ys"]), req);
                    if (dx is Reply reply) return reply;
                    add_jf = (string)((Dictionary<string, object>)dx)["add_jf"];
                }
                return new { add_jf, jf_qm = Jf(conn, main.id), BatchConsume = batch };
            }, "支付成功");
        }

        /// <summary>储值卡 + 积分抵现退款: data [{id_hy, je}] 退回余额, 原单抵现积分退回</summary>
        [Route("/MemberService/JeConsumeAndJfdx_Refund")]
        static Reply JeConsumeAndJfdx_Refund(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            if (t.shop == null) return Reply.Fail("门店不存在");
            var data = Pos.Array(req["data"]) ?? new JArray();
            return Pos.Tx(db, conn =>
            {
                var main = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (main == null) return (object)Reply.Fail("会员不存在");
                var batch = new List<Dictionary<string, object>>();
                foreach (var item in data)
                {
                    var hy = Hy(conn, t.id_masteruser, Pos.S(item, "id_hy"));
                    if (hy == null) return Reply.Fail("会员不存在");
                    var done = Done(conn, hy, req["id_bill"], "xf_th");
                    batch.Add(done ?? Consume(conn, hy, t.id_shop, -Math.Abs(Pos.D(item, "je")), req));
                }
                decimal back = RefundJfdx(conn, main, t.id_shop, req);
                return new { add_jf = back.ToString(), jf_qm = Jf(conn, main.id), BatchConsume = batch };
            }, "退款成功");
        }

        /// <summary>储值卡本月可用额度: hy_czk_use_je_month (门店参数 hy_czxf_use_je_month)</summary>
        [Route("/MemberService/MonthCanPayToCheck")]
        static Reply MonthCanPayToCheck(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                decimal je_month = Pos.Dec(conn.ExecuteScalar<string>("SELECT parmvalue FROM ts_parm_shop WHERE id_shop = @id_shop AND parmcode = 'hy_czxf_use_je_month'", new { id_shop = t.id_shop }));
                string month = DateTime.Now.ToString("yyyy-MM-01 00:00:00");
                decimal used = Math.Max(0m, -Pos.Dec(conn.ExecuteScalar<double?>("SELECT sum(je + je_zs) FROM tz_hy_je WHERE id_hy = @id AND flag_type IN ('xf', 'xf_th') AND rq >= @month", new { hy.id, month })));
                var (je_qm, je_qm_zs) = Je(conn, hy.id);
                return Reply.Result(new
                {
                    jf_qm = Jf(conn, hy.id).ToString(), je_qm = je_qm.ToString(), id_hy_interface = hy.id, je_qm_zs = je_qm_zs.ToString(),
                    je_month, je_qm_all = (je_qm + je_qm_zs).ToString(), left_je_month = je_month - used,
                });
            });
        }

        #endregion

        #region 积分调整与兑换

        /// <summary>积分调整: jf 可正可负, 调整后不得为负</summary>
        [Route("/MemberService/Jftz")]
        static Reply Jftz(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            decimal jf = Pos.Dec(req["jf"]);
            if (jf == 0) return Reply.Fail("调整积分不能为0");
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                decimal jf_qm = Jf(conn, hy.id);
                if (jf_qm + jf < 0) return Reply.Fail("会员积分不足");
                AddJf(conn, hy, t.id_shop, "jftz", jf, 0, req, req["bz"] != "" ? req["bz"] : "积分调整");
                return Reply.Result(new { add_jf = jf.ToString(), jf_qm = jf_qm + jf }, "积分调整成功");
            });
        }

        /// <summary>可兑换的商品: JfConvertSp {jf_qm, rList}</summary>
        [Route("/MemberService/JfConvertSpQuery")]
        static Reply JfConvertSpQuery(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                var rows = conn.Query(@"SELECT c.*, (SELECT ifnull(sum(d.sl), 0) FROM tz_hy_jfdh d WHERE d.id_object = c.id AND d.id_hy = @id_hy) AS sl_use
                    FROM tb_jfconvertsp c WHERE c.id_masteruser = @m AND (c.day_b IS NULL OR c.day_b = '' OR c.day_b <= @now) AND (c.day_e IS NULL OR c.day_e = '' OR c.day_e >= @now)
                    AND (c.id_hyfl IS NULL OR c.id_hyfl = '' OR instr(c.id_hyfl, @id_hyfl) > 0)", new { id_hy = hy.id, m = t.id_masteruser, now = Pos.Now, id_hyfl = hy.id_hyfl ?? "" });
                return Reply.Result(new
                {
                    jf_qm = Jf(conn, hy.id),
                    rList = rows.Select(r => new
                    {
                        day_b = Pos.Str(r.day_b), day_e = Pos.Str(r.day_e), id_hyfl = Pos.Str(r.id_hyfl), weeks = Pos.Str(r.weeks), id_sp = Pos.Str(r.id_sp),
                        je = Pos.Dec(r.je), jf = Pos.Dec(r.jf), dj_ls = Pos.Dec(r.dj_ls), id_create = Pos.Str(r.id_create), rq_create = Pos.Str(r.rq_create),
                        sl = 0, sl_limit = Pos.Dec(r.sl_limit), sl_use = Pos.Dec(r.sl_use), id_jfconvertsp = Pos.Str(r.id),
                    }).ToList(),
                });
            });
        }

        /// <summary>积分兑换商品整单: jf(负数) 与 json_param [{id_jfconvertsp, sl, jf}] -> hyPay_Jf_dx</summary>
        [Route("/MemberService/JfEdit")]
        static Reply JfEdit(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t);
            if (fail != null) return fail;
            var items = Pos.Array(req["json_param"]);
            if (items == null || items.Count == 0) return Reply.Fail("请选择兑换商品");
            return Pos.Tx(db, conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return (object)Reply.Fail("会员不存在");
                if (req["id_bill"] != "" && conn.ExecuteScalar<long>("SELECT count(1) FROM tz_hy_jf WHERE id_hy = @id AND id_bill = @id_bill AND flag_type = 'jfdh'", new { hy.id, id_bill = req["id_bill"] }) > 0)
                    return Reply.Fail("重复提交");
                decimal need = 0;
                foreach (var item in items)
                {
                    var sp = conn.QueryFirstOrDefault("SELECT * FROM tb_jfconvertsp WHERE id = @id AND id_masteruser = @m", new { id = Pos.S(item, "id_jfconvertsp"), m = t.id_masteruser });
                    if (sp == null) return Reply.Fail("兑换商品不存在");
                    decimal sl = Pos.D(item, "sl");
                    decimal used = Pos.Dec(conn.ExecuteScalar<double?>("SELECT sum(sl) FROM tz_hy_jfdh WHERE id_object = @id AND id_hy = @id_hy", new { id = (string)sp.id, id_hy = hy.id }));
                    if (Pos.Dec(sp.sl_limit) > 0 && used + sl > Pos.Dec(sp.sl_limit)) return Reply.Fail("超出兑换限量");
                    need += Pos.Dec(sp.jf) * sl;
                    Store.Insert(conn, "tz_hy_jfdh", new Dictionary<string, object>
                    {
                        ["id"] = Pos.NewId(), ["id_masteruser"] = t.id_masteruser, ["id_shop"] = t.id_shop, ["id_hy"] = hy.id, ["id_object"] = (string)sp.id,
                        ["flag_object"] = "sp", ["sl"] = sl, ["jf"] = Pos.Dec(sp.jf) * sl, ["dh"] = req["dh"], ["id_bill"] = req["id_bill"], ["rq"] = Pos.Now,
                    });
                }
                if (Math.Abs(Pos.Dec(req["jf"])) != need) return Reply.Fail("兑换积分与商品积分不符");
                decimal jf_qm = Jf(conn, hy.id);
                if (need > jf_qm) return Reply.Fail("会员积分不足");
                AddJf(conn, hy, t.id_shop, "jfdh", -need, 0, req, "积分兑换商品");
                return new Dictionary<string, object> { ["add_jf"] = (-need).ToString(), ["jf_qm"] = (jf_qm - need).ToString() };
            }, "兑换成功");
        }

        #endregion

        #region 付费升级

        static IEnumerable<HyflRow> Upgrades(IDbConnection conn, HyRow hy)
        {
            var current = Hyfl(conn, hy.id_masteruser, hy.id_hyfl);
            return conn.Query<HyflRow>("SELECT * FROM tb_hyfl WHERE id_masteruser = @m AND flag_delete = 0 AND dj_upgrade > 0 AND sort_id > @sort ORDER BY sort_id",
                new { m = hy.id_masteruser, sort = current?.sort_id ?? -1 });
        }

        /// <summary>可购买的等级: [hyupgrade]</summary>
        [Route("/MemberService/GetHyUpgradeLevelForPos")]
        static Reply GetHyUpgradeLevelForPos(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "id_shop_entrance");
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                var hy = Hy(conn, t.id_masteruser, req["id_hy"]);
                if (hy == null) return Reply.Fail("会员不存在");
                return Reply.Result(Upgrades(conn, hy).Select(l => new
                {
                    l.id, id_upgrade = l.id, id_hyfl_interface = l.id, l.mc, l.zk, mc_upgrade = l.mc, l.flag_yhlx, flag_xq = 2, dj = l.dj_upgrade,
                    l.flag_jf, l.sort_id, l.year_jezf, mc_zk = "", remark = "", days = 0, l.flag_cz, sel = false,
                }).ToList());
            });
        }

        /// <summary>升级前检查: 目标等级可购买, 金额足够, 单号未用过</summary>
        static object CheckUpgrade(IDbConnection conn, PosTenant t, Request req, out HyRow hy, out HyflRow level)
        {
            level = null;
            hy = Hy(conn, t.id_masteruser, req["id_hy"]);
            if (hy == null) return Reply.Fail("会员不存在");
            var h = hy;
            if (req["dh"] != "" && conn.ExecuteScalar<long>("SELECT count(1) FROM td_hy_upgrade WHERE id_hy = @id AND dh = @dh", new { h.id, dh = req["dh"] }) > 0)
                return Reply.Fail("重复提交");
            level = Upgrades(conn, hy).FirstOrDefault(l => l.id == req["id_hyfl_buy"]);
            if (level == null) return Reply.Fail("该等级不能购买");
            if (Pos.Dec(req["je"]) < level.dj_upgrade) return Reply.Fail("支付金额不足,升级需" + level.dj_upgrade);
            return null;
        }

        [Route("/MemberService/HyUpgradeLevelBeforeCheckForPos")]
        static Reply HyUpgradeLevelBeforeCheckForPos(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "id_shop_entrance");
            if (fail != null) return fail;
            return db.Run(conn => CheckUpgrade(conn, t, req, out _, out _) as Reply ?? Reply.Result(null, "可以升级"));
        }

        /// <summary>付费升级: 改会员等级, 回传 buy_hyfl</summary>
        [Route("/MemberService/NewHyUpgradeLevelForPos")]
        [Route("/MemberService/HyUpgradeLevelForPos")]
        static Reply UpgradeLevel(Request req, Store db)
        {
            var fail = Pos.CheckMemberApp(req, db, out PosTenant t, "id_shop_entrance");
            if (fail != null) return fail;
            return db.Run(conn =>
            {
                if (CheckUpgrade(conn, t, req, out HyRow hy, out HyflRow level) is Reply reply) return reply;
                conn.Execute("UPDATE tb_hy SET id_hyfl = @id_hyfl, zk = @zk, flag_yhlx = @flag_yhlx, flag_jf = @flag_jf, flag_cz = @flag_cz, nlast = @nlast WHERE id = @id",
                    new { id_hyfl = level.id, level.zk, level.flag_yhlx, level.flag_jf, level.flag_cz, nlast = db.NextNlast(conn), hy.id });
                Store.Insert(conn, "td_hy_upgrade", new Dictionary<string, object>
                {
                    ["id"] = Pos.NewId(), ["id_masteruser"] = t.id_masteruser, ["id_shop"] = t.id_shop, ["id_hy"] = hy.id, ["id_hyfl_old"] = hy.id_hyfl,
                    ["id_hyfl_new"] = level.id, ["id_bill"] = req["id_bill"], ["dh"] = req["dh"], ["je"] = Pos.Dec(req["je"]), ["id_pay"] = req["id_pay"],
                    ["bz"] = req["bz"], ["rq"] = Pos.Now, ["id_create"] = req["id_create"],
                });
                return Reply.Result(new
                {
                    id_hyfl = level.id, id_hyfl_erp = level.id, mc_hyfl = level.mc, level.zk, flag_lx = 2, level.flag_jf, level.flag_cz,
                    level.flag_yhlx, expired_yearhy = hy.rq_e,
                }, "升级成功");
            });
        }

        #endregion
    }
}
