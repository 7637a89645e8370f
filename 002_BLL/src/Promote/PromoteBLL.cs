/*
 * Computes promotion prices and discounts for sale lines from promotion rules in a local SQLite
 * database, writing the results back onto each PromoteSp. Every public entry runs inside Run,
 * which turns exceptions into a failed BaseResult. Rules come from LoadRules, filtered by date,
 * shop, time window, weekday, day of month and member class. ExecutePromoteForTj handles plain
 * single-item price or discount rules and discount codes. ExecutePromote first charges quantities
 * already promoted against the limit dictionaries, then groups rules and applies them in a normal
 * layer followed by a stacked (zsz) layer. ApplyPrice is the shared per-unit price path with bill
 * and shop limits, Discount records whole-line amounts, and Mark stamps the rule's identity on a
 * line.
 */
using Dapper;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Promote
{
    /// <summary>
    /// 促销引擎：按促销方案 tb_promote、适用门店 tb_promote_shop、赠品 tb_promote_largess、折扣码 tb_promote_zkm
    /// 计算商品行的促销数量、促销单价与优惠金额。
    /// style：dp 单品 spfl 整类 zh 组合 dzsp 单组 bill 整单；preferential：tj 特价 zk 折扣 mj 满减 zs 赠送；
    /// strategy：man 买满（取满足的最高档）mei 每满（按倍数）其他 消费；examine：sl 按数量 其他 按金额；
    /// flag_zsz=1 的方案为折上折，结果记在 *_zsz 字段，其余方案每行只参与一个。
    /// is_hy_cx_select：1 会员价与促销价不叠加（取低） 2 只享促销价 3 叠加。
    /// </summary>
    public class PromoteBLL
    {
        /// <summary>
        /// Display names for style codes; StyleName shows an unknown code as the raw code.
        /// </summary>
        private static readonly Dictionary<string, string> StyleNames = new Dictionary<string, string>
        {
            { "dp", "单品促销" }, { "spfl", "整类促销" }, { "zh", "组合促销" }, { "dzsp", "单组促销" }, { "bill", "整单促销" }
        };

        private readonly string _dbPath;
        private readonly string _productCode;

        /// <summary>
        /// 本单已占用的单据限量、门店限量（键：促销单据|商品）
        /// </summary>
        private readonly Dictionary<string, decimal> _usedBill = new Dictionary<string, decimal>();
        /// <summary>
        /// Both dictionaries are keyed "id_bill|id_sp" and only ever grow. They accumulate across
        /// calls on the same instance, holding both the quantities preset by ExecutePromote and
        /// those granted by ApplyPrice.
        /// </summary>
        private readonly Dictionary<string, decimal> _usedShop = new Dictionary<string, decimal>();

        public PromoteBLL(string dbPath, string productCode)
        {
            // Backslashes become the platform separator, so a Windows-style path also resolves on
            // other systems.
            _dbPath = dbPath?.Replace('\\', Path.DirectorySeparatorChar);
            _productCode = productCode;
        }

        /// <summary>
        /// tb_promote 一行
        /// </summary>
        private class Rule
        {
            public string id_bill { get; set; }
            public int? sort_id { get; set; }
            public string time_b { get; set; }
            public string time_e { get; set; }
            public int? yxj { get; set; }
            public string weeks { get; set; }
            public string days { get; set; }
            public string rule_name { get; set; }
            public string id_object { get; set; }
            public string style { get; set; }
            public string examine { get; set; }
            public string preferential { get; set; }
            public string strategy { get; set; }
            public decimal? sl_largess_1 { get; set; }
            public decimal? sl_largess_2 { get; set; }
            public decimal? sl_largess_3 { get; set; }
            public string condition_1 { get; set; }
            public string condition_2 { get; set; }
            public string condition_3 { get; set; }
            public string result_1 { get; set; }
            public string result_2 { get; set; }
            public string result_3 { get; set; }
            public string zh_group { get; set; }
            public decimal? sl_billxl { get; set; }
            public int? flag_zsz { get; set; }
            public string id_hyfl_list { get; set; }
            public string bm_djlx { get; set; }
            public decimal? sl_shopxl { get; set; }
            public int? hy_xllx { get; set; }

            /// <summary>
            /// Tiers are 1 to 3, and any n other than 1 or 2 reads tier 3. Blank or unparsable text
            /// gives 0, which callers treat as "no threshold" or an unusable result.
            /// </summary>
            public decimal Condition(int n) => Dec(n == 1 ? condition_1 : n == 2 ? condition_2 : condition_3);
            public decimal Result(int n) => Dec(n == 1 ? result_1 : n == 2 ? result_2 : result_3);
            /// <summary>
            /// A missing gift quantity counts as 0.
            /// </summary>
            public decimal Largess(int n) => (n == 1 ? sl_largess_1 : n == 2 ? sl_largess_2 : sl_largess_3) ?? 0;
            public string StyleName => style != null && StyleNames.ContainsKey(style) ? StyleNames[style] : style;
        }

        #region 对外接口
        /// <summary>
        /// 特价：单品特价、单品折扣（无买满条件）与折扣码，结果写回各行
        /// </summary>
        public BaseResult ExecutePromoteForTj(List<PromoteSp> sps, Hashtable ht)
        {
            return Run(ht, result =>
            {
                // Read as text; a missing key gives an empty string, which never matches the "1"
                // checks in UnitPrice.
                var type = string.Format("{0}", ht["is_hy_cx_select"]);
                // Only single-item special-price or discount rules that have no buy-over threshold
                // and are not stacked.
                var rules = LoadRules(ht).Where(r => r.style == "dp" && (r.preferential == "tj" || r.preferential == "zk")
                                                  && r.strategy != "man" && r.strategy != "mei" && r.flag_zsz != 1).ToList();
                // Lines with zero or negative quantity are never touched.
                foreach (var sp in sps.Where(a => a.sl > 0))
                {
                    // A code that actually prices the line takes precedence and skips ordinary
                    // rules. A code that finds no row, or is rejected by ApplyPrice, falls through
                    // to the rules.
                    if (!string.IsNullOrEmpty(sp.zkm) && ApplyZkm(sp, ht, type, result))
                    {
                        continue;
                    }
                    // Highest yxj first, then the lowest tier-1 unit price; two yxj 5 rules
                    // pricing 8.00 and 7.50 pick the 7.50 one. If ApplyPrice then rejects it, no
                    // other rule is tried for that line.
                    var best = rules.Where(r => r.id_object == sp.id_sp)
                                    .OrderByDescending(r => r.yxj ?? 0)
                                    .ThenBy(r => UnitPrice(r, 1, sp, type))
                                    .FirstOrDefault();
                    if (best != null)
                    {
                        ApplyPrice(sp, best, 1, type, result);
                    }
                }
            });
        }

        /// <summary>
        /// 全部促销：先保留特价结果，再计算未参与促销的行，最后计算折上折；满足的赠送规则写入 largess
        /// </summary>
        public BaseResult ExecutePromote(List<PromoteSp> sps, Hashtable ht, List<PromoteLargess> largess)
        {
            return Run(ht, result =>
            {
                var type = string.Format("{0}", ht["is_hy_cx_select"]);
                var lines = sps.Where(a => a.sl > 0).ToList();
                // Lines already promoted, for example by ExecutePromoteForTj, charge their sl_cx
                // against both limits so later rules only see the remaining quantity. Groups also
                // excludes these lines from the normal layer.
                foreach (var sp in lines.Where(a => !string.IsNullOrEmpty(a.id_billcx)))
                {
                    Use(_usedBill, sp.id_billcx + "|" + sp.id_sp, sp.sl_cx);
                    Use(_usedShop, sp.id_billcx + "|" + sp.id_sp, sp.sl_cx);
                }
                var rules = LoadRules(ht);
                // Normal layer first, then stacked: stacked rules read je_yh from the first layer
                // through Amount, so reversing the order would change their base amounts.
                foreach (bool zsz in new[] { false, true })
                {
                    // Rules keep LoadRules order, so higher-priority bills claim lines first.
                    // Groups yields lazily, which means each group's lines are selected only after
                    // earlier groups have been applied.
                    var layer = rules.Where(r => (r.flag_zsz == 1) == zsz).ToList();
                    foreach (var group in Groups(layer, lines, zsz))
                    {
                        ApplyGroup(group.Key, group.Value, type, zsz, largess, result);
                    }
                }
            });
        }

        /// <summary>
        /// 门店限量：写回门店限量、剩余可售数量与限量类型，不改价格
        /// </summary>
        public BaseResult CheckShopOrderLimit(List<PromoteSp> sps, Hashtable ht)
        {
            return Run(ht, result =>
            {
                // Only single-item rules that set a positive shop limit.
                var rules = LoadRules(ht).Where(r => r.style == "dp" && (r.sl_shopxl ?? 0) > 0).ToList();
                foreach (var sp in sps)
                {
                    // Takes the highest-yxj rule for the goods.
                    var rule = rules.Where(r => r.id_object == sp.id_sp).OrderByDescending(r => r.yxj ?? 0).FirstOrDefault();
                    if (rule == null)
                    {
                        continue;
                    }
                    sp.sl_shopxl = rule.sl_shopxl.Value;
                    // Remaining equals the shop limit minus the quantity already sold locally,
                    // floored at 0; limit 10 with 7 sold gives 3.
                    sp.sl_max_shopxl = Math.Max(0, rule.sl_shopxl.Value - Sold(rule.id_bill, sp.id_sp));
                    sp.hy_xllx = rule.hy_xllx ?? 0;
                    // Only adds a message; the quantity and price stay as they are.
                    if (sp.sl > sp.sl_max_shopxl)
                    {
                        result.Message.Add($"[{sp.mc}]门店限量剩余{sp.sl_max_shopxl.ToString("0.###")},超出部分按原价销售");
                    }
                }
            });
        }
        #endregion

        #region 方案
        private BaseResult Run(Hashtable ht, Action<BaseResult> action)
        {
            // Starts as success. Any exception flips it to failure with the message, and changes
            // already written to lines remain.
            var result = new BaseResult { Success = true };
            try
            {
                action(result);
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Add("促销计算异常:" + ex.Message);
            }
            return result;
        }

        private SQLiteConnection Open(string path)
        {
            // Each call opens a new connection, and callers dispose it with using.
            var conn = new SQLiteConnection("Data Source=" + path);
            conn.Open();
            return conn;
        }

        private static DateTime Now(Hashtable ht)
        {
            DateTime now;
            // A parseable ht["datetime"] replaces the clock for all rule checks; otherwise local
            // now is used.
            return DateTime.TryParse(string.Format("{0}", ht["datetime"]), out now) ? now : DateTime.Now;
        }

        /// <summary>
        /// 当前门店、日期、时段、星期、日期号、会员等级下有效的方案
        /// </summary>
        private List<Rule> LoadRules(Hashtable ht)
        {
            var now = Now(ht);
            var id_hyfl = string.Format("{0}", ht["id_hyfl"]);
            using (var conn = Open(_dbPath))
            {
                // Times, weeks, days, conditions and results are cast to text to map onto string
                // properties. The date range is compared as text in "yyyy-MM-dd HH:mm:ss" form,
                // and shop id '0' applies to every shop.
                var list = conn.Query<Rule>(@"select p.id_bill, p.sort_id, cast(p.time_b as text) time_b, cast(p.time_e as text) time_e, p.yxj,
 cast(p.weeks as text) weeks, cast(p.days as text) days, p.rule_name, p.id_object, p.style, p.examine, p.preferential, p.strategy,
 p.sl_largess_1, p.sl_largess_2, p.sl_largess_3, cast(p.condition_1 as text) condition_1, cast(p.condition_2 as text) condition_2,
 cast(p.condition_3 as text) condition_3, cast(p.result_1 as text) result_1, cast(p.result_2 as text) result_2, cast(p.result_3 as text) result_3,
 p.zh_group, p.sl_billxl, p.flag_zsz, p.id_hyfl_list, p.bm_djlx, p.sl_shopxl, p.hy_xllx from tb_promote p
 where ifnull(p.flag_stop,0) = 0 and ifnull(p.flag_delete,0) = 0 and p.day_b <= @now and p.day_e >= @now
 and exists (select 1 from tb_promote_shop s where s.id_bill = p.id_bill and (s.id_shop = '0' or s.id_shop = @id_shop) and ifnull(s.flag_delete,0) = 0)",
                    new { now = now.ToString("yyyy-MM-dd HH:mm:ss"), id_shop = string.Format("{0}", ht["id_shop"]) }).ToList();
                // An empty member-class list applies to everyone. Otherwise the bill's id_hyfl
                // must appear in the comma list, so a bill without a member class never gets
                // member-only rules.
                return list.Where(r => InTime(r.time_b, r.time_e, r.weeks, r.days, now)
                                       && (string.IsNullOrEmpty(r.id_hyfl_list) || (!string.IsNullOrEmpty(id_hyfl) && r.id_hyfl_list.Split(',').Contains(id_hyfl))))
                           .OrderByDescending(r => r.yxj ?? 0).ThenBy(r => r.sort_id ?? 0).ToList();
            }
        }

        private static bool InTime(string time_b, string time_e, string weeks, string days, DateTime now)
        {
            var time = now.ToString("HH:mm:ss");
            // Times are compared as text. A five-character begin time gets ":00" and an end time
            // gets ":59", so the whole end minute counts: end "14:30" admits 14:30:45.
            if (!string.IsNullOrEmpty(time_b) && string.CompareOrdinal(time, time_b.Length == 5 ? time_b + ":00" : time_b) < 0)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(time_e) && string.CompareOrdinal(time, time_e.Length == 5 ? time_e + ":59" : time_e) > 0)
            {
                return false;
            }
            // Weekdays are numbered 1 for Monday through 7 for Sunday, matching the codes in
            // weeks.
            var week = now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)now.DayOfWeek;
            if (!string.IsNullOrEmpty(weeks) && !weeks.Split(',').Contains(week.ToString()))
            {
                return false;
            }
            // The day of month is compared unpadded, so the list must contain "5", not "05".
            return string.IsNullOrEmpty(days) || days.Split(',').Contains(now.Day.ToString());
        }

        private static decimal Dec(string value)
        {
            decimal d;
            // NumberStyles.Any with the invariant culture, so "0.85" parses the same under any
            // locale; failure gives 0.
            return decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>
        /// Two decimals with halves away from zero: 2.345 becomes 2.35.
        /// </summary>
        private static decimal Round(decimal value) => Math.Round(value, 2, MidpointRounding.AwayFromZero);

        private static void Use(Dictionary<string, decimal> used, string key, decimal sl)
        {
            used[key] = (used.ContainsKey(key) ? used[key] : 0) + sl;
        }

        /// <summary>
        /// 本门店本地销售中已参与该促销的数量（小票库 td_ls_2）
        /// </summary>
        private decimal Sold(string id_bill, string id_sp)
        {
            // The sales database is looked for beside the rules database. A missing file or an
            // SQLite error counts as nothing sold.
            var path = Path.Combine(Path.GetDirectoryName(_dbPath) ?? "", "yposbill.db");
            if (!File.Exists(path))
            {
                return 0;
            }
            try
            {
                using (var conn = Open(path))
                {
                    // Adds the quantities charged to this bill as a normal promotion and as a
                    // stacked promotion, for this goods only.
                    return conn.ExecuteScalar<decimal?>(@"select ifnull(sum(case when id_billcx = @id_bill then sl_cx else 0 end),0)
 + ifnull(sum(case when id_billcx_zsz = @id_bill then sl_cx_zsz else 0 end),0)
 from td_ls_2 where id_sp = @id_sp and (id_billcx = @id_bill or id_billcx_zsz = @id_bill)", new { id_bill, id_sp }) ?? 0;
                }
            }
            catch (SQLiteException)
            {
                return 0;
            }
        }
        #endregion

        #region 计算
        /// <summary>
        /// 档位 n 的促销单价：特价取结果值；折扣按结果折扣率，不叠加（1）且已享会员价时以零售价为基数
        /// </summary>
        private static decimal UnitPrice(Rule rule, int n, PromoteSp sp, string type)
        {
            // For a special price the result value is the unit price itself, independent of the
            // line's price.
            if (rule.preferential == "tj")
            {
                return rule.Result(n);
            }
            // In mode "1" on a line already at member price, the rate applies to retail price
            // dj_ls: dj_ls 20 at 0.8 gives 16.00.
            var dj = type == "1" && sp.is_dj_hy != 0 ? sp.dj_ls : sp.dj;
            return Round(dj * rule.Result(n));
        }

        /// <summary>
        /// 按促销单价计算一行，受单据限量与门店限量约束；低于现价才参与
        /// </summary>
        private bool ApplyPrice(PromoteSp sp, Rule rule, int n, string type, BaseResult result)
        {
            var price = UnitPrice(rule, n, sp, type);
            // Rejects discount rates outside (0, 1), negative prices, and prices not below the
            // current dj; dj 15 against a computed 16 leaves the line unpromoted.
            if (rule.preferential == "zk" && (rule.Result(n) <= 0 || rule.Result(n) >= 1) || price < 0 || price >= sp.dj)
            {
                return false;
            }
            var key = rule.id_bill + "|" + sp.id_sp;
            var sl = sp.sl;
            // The bill limit caps the quantity by what this instance has not yet used: sl 5, limit
            // 3, used 1 gives 2.
            if ((rule.sl_billxl ?? 0) > 0)
            {
                sl = Math.Min(sl, rule.sl_billxl.Value - (_usedBill.ContainsKey(key) ? _usedBill[key] : 0));
            }
            if ((rule.sl_shopxl ?? 0) > 0)
            {
                sp.sl_shopxl = rule.sl_shopxl.Value;
                sp.sl_max_shopxl = Math.Max(0, rule.sl_shopxl.Value - Sold(rule.id_bill, sp.id_sp));
                // The shop limit subtracts local sales first, then what this instance has already
                // charged.
                sl = Math.Min(sl, sp.sl_max_shopxl - (_usedShop.ContainsKey(key) ? _usedShop[key] : 0));
            }
            if (sl <= 0)
            {
                return false;
            }
            Use(_usedBill, key, sl);
            Use(_usedShop, key, sl);
            sp.sl_cx = sl;
            sp.dj_tj_cx = price;
            // The discount is (dj − price) × promoted quantity, rounded. Any quantity above sl_cx
            // is not discounted; dj 10, price 8, sl_cx 2 gives 4.00.
            sp.je_yh = Round((sp.dj - price) * sl);
            sp.sl_billxl = rule.sl_billxl ?? 0;
            sp.hy_xllx = rule.hy_xllx ?? 0;
            Mark(sp, rule);
            result.Message.Add($"[{sp.mc}]参与{rule.StyleName}[{rule.rule_name}],数量{sl.ToString("0.###")},优惠{sp.je_yh}");
            return true;
        }

        /// <summary>
        /// 折扣码：tb_promote_zkm 中有效的码，strategy 为 tj 时 result_1 为特价，为 zk 时为折扣率
        /// </summary>
        private bool ApplyZkm(PromoteSp sp, Hashtable ht, string type, BaseResult result)
        {
            var now = Now(ht);
            Rule rule;
            using (var conn = Open(_dbPath))
            {
                // The code row is read into a Rule with its strategy column as preferential, so
                // the tj/zk logic applies. Limit fields stay null, so no bill or shop limit
                // applies.
                rule = conn.Query<Rule>(@"select id_bill, time_b, time_e, weeks, days, rule_name, id_object, style, strategy as preferential, cast(result_1 as text) as result_1, bm_djlx from tb_promote_zkm z
 where zkm = @zkm and flag_state = 10 and ifnull(flag_delete,0) = 0 and day_b <= @date and day_e >= @date
 and exists (select 1 from tb_promote_shop s where s.id_bill = z.id_bill and (s.id_shop = '0' or s.id_shop = @id_shop) and ifnull(s.flag_delete,0) = 0)",
                    new { sp.zkm, date = now.ToString("yyyy-MM-dd HH:mm:ss"), id_shop = string.Format("{0}", ht["id_shop"]) })
                    .FirstOrDefault(r => (string.IsNullOrEmpty(r.id_object) || r.id_object == sp.id_sp) && InTime(r.time_b, r.time_e, r.weeks, r.days, now));
            }
            // Discount codes only use tier 1.
            return rule != null && ApplyPrice(sp, rule, 1, type, result);
        }

        /// <summary>
        /// 方案分组：单品、整类每行方案一组；组合、单组、整单按促销单据一组；组合须各商品都在单内
        /// </summary>
        private IEnumerable<KeyValuePair<Rule, List<PromoteSp>>> Groups(List<Rule> rules, List<PromoteSp> lines, bool zsz)
        {
            // A line is free when it has not yet been claimed in the current layer.
            Func<PromoteSp, bool> free = a => zsz ? string.IsNullOrEmpty(a.id_billcx_zsz) : string.IsNullOrEmpty(a.id_billcx);
            foreach (var bill in rules.GroupBy(r => r.id_bill))
            {
                var first = bill.First();
                // Single-item and category bills make one group per rule row, matched on goods id
                // or category id respectively.
                if (first.style == "dp" || first.style == "spfl")
                {
                    foreach (var rule in bill)
                    {
                        yield return new KeyValuePair<Rule, List<PromoteSp>>(rule, lines.Where(a => free(a) && (first.style == "dp" ? a.id_sp : a.id_spfl) == rule.id_object).ToList());
                    }
                }
                else if (first.style == "bill")
                {
                    // A whole-bill rule takes every free line, driven by the bill's first rule
                    // row.
                    yield return new KeyValuePair<Rule, List<PromoteSp>>(first, lines.Where(free).ToList());
                }
                else
                {
                    var objects = bill.Select(r => r.id_object).ToList();
                    var group = lines.Where(a => free(a) && objects.Contains(a.id_sp)).ToList();
                    // A combination is skipped unless every listed goods is present. A
                    // single-group (dzsp) bill applies to whichever listed goods are there.
                    if (first.style == "zh" && objects.Any(o => !group.Any(a => a.id_sp == o)))
                    {
                        continue;
                    }
                    yield return new KeyValuePair<Rule, List<PromoteSp>>(first, group);
                }
            }
        }

        /// <summary>
        /// The line amount at dj. In the stacked layer the first-layer je_yh is subtracted: dj 10,
        /// sl 3, je_yh 4 gives 26.
        /// </summary>
        private static decimal Amount(PromoteSp sp, bool zsz) => sp.dj * sp.sl - (zsz ? sp.je_yh : 0);

        /// <summary>
        /// 按买满/每满/消费取档位，再按优惠方式计算一组商品
        /// </summary>
        private void ApplyGroup(Rule rule, List<PromoteSp> lines, string type, bool zsz, List<PromoteLargess> largess, BaseResult result)
        {
            // Filters again because earlier groups in the same layer may have claimed lines since
            // this list was built.
            lines = lines.Where(a => zsz ? string.IsNullOrEmpty(a.id_billcx_zsz) : string.IsNullOrEmpty(a.id_billcx)).ToList();
            if (lines.Count == 0)
            {
                return;
            }
            // The measure is total quantity when examine is sl, otherwise total amount.
            var measure = lines.Sum(a => rule.examine == "sl" ? a.sl : Amount(a, zsz));
            int n = 0;
            decimal times = 1;
            if (rule.strategy == "man")
            {
                // Picks the highest tier whose positive threshold is met: thresholds 100/200/300
                // with measure 250 give tier 2.
                n = new[] { 3, 2, 1 }.FirstOrDefault(i => rule.Condition(i) > 0 && measure >= rule.Condition(i));
            }
            else if (rule.strategy == "mei")
            {
                // Whole multiples of the tier-1 threshold: threshold 100 with measure 250 gives
                // times 2 and tier 1.
                times = rule.Condition(1) > 0 ? Math.Floor(measure / rule.Condition(1)) : 0;
                n = times >= 1 ? 1 : 0;
            }
            else
            {
                // A consumption rule applies when it has no threshold or the threshold is met.
                n = rule.Condition(1) <= 0 || measure >= rule.Condition(1) ? 1 : 0;
            }
            if (n == 0)
            {
                return;
            }

            switch (rule.preferential)
            {
                case "tj":
                case "zk":
                    foreach (var sp in lines)
                    {
                        // The normal layer goes through ApplyPrice and its limits. The stacked
                        // layer computes the reduction directly, without limits.
                        if (!zsz)
                        {
                            ApplyPrice(sp, rule, n, type, result);
                            continue;
                        }
                        var amount = Amount(sp, true);
                        // Special price gives amount − result × qty; discount gives amount × (1 −
                        // rate): amount 26 at 0.9 gives 2.60.
                        var off = Round(amount - (rule.preferential == "tj" ? rule.Result(n) * sp.sl : amount * rule.Result(n)));
                        if (off > 0 && (rule.preferential == "tj" || rule.Result(n) < 1))
                        {
                            Discount(sp, rule, off, true, result);
                        }
                    }
                    break;
                case "mj":
                    var total = lines.Sum(a => Amount(a, zsz));
                    // The reduction is the tier result times the multiple, capped at the group
                    // total: result 20, times 2 gives 40.
                    var je = Math.Min(Round(rule.Result(n) * times), total);
                    if (je <= 0)
                    {
                        break;
                    }
                    var left = je;
                    for (int i = 0; i < lines.Count; i++)
                    {
                        // The reduction is split by amount, and the last line takes the remainder
                        // so the shares sum exactly; 10 over amounts 30 and 70 gives 3.00 and
                        // 7.00.
                        var share = i == lines.Count - 1 ? left : Round(je * Amount(lines[i], zsz) / total);
                        left -= share;
                        Discount(lines[i], rule, share, zsz, result);
                    }
                    break;
                case "zs":
                    foreach (var sp in lines)
                    {
                        // Gift rules mark their lines as participating with a zero discount.
                        Discount(sp, rule, 0, zsz, result);
                    }
                    // Under buy-over with a multi-gift line, every met tier from 1 to n adds a
                    // gift entry; otherwise only tier n does.
                    var multi = rule.strategy == "man" && lines.Any(a => a.flag_multi_zs == 1);
                    for (int i = multi ? 1 : n; i <= n; i++)
                    {
                        if (rule.strategy == "man" && (rule.Condition(i) <= 0 || measure < rule.Condition(i)))
                        {
                            continue;
                        }
                        // The gift quantity is multiplied by times, which is above 1 only under
                        // each-full.
                        largess?.Add(new PromoteLargess
                        {
                            li_rule_xh = i,
                            is_largess = "1",
                            id_sl_largess = rule.Largess(i) * times,
                            id_dj_largess = 0,
                            ls_dh = rule.id_bill,
                            ls_cx_rule_name = rule.rule_name,
                            ls_cx_style_name = rule.StyleName,
                            preferential = rule.preferential,
                            strategy = rule.strategy,
                            LargessDetails = LargessItems(rule.id_bill, i),
                        });
                        result.Message.Add($"满足赠送[{rule.rule_name}]第{i}档,可选赠品{rule.Largess(i) * times}");
                    }
                    break;
            }
        }

        /// <summary>
        /// 赠品：tb_promote_largess 中本单据第 n 档（zs_group = zsN）的商品
        /// </summary>
        private List<PromoteLargessItem> LargessItems(string id_bill, int n)
        {
            using (var conn = Open(_dbPath))
            {
                // Tier n maps to zs_group "zsN". Items come back with sl 0, leaving the quantity
                // to be chosen per item.
                return conn.Query<string>("select id_sp from tb_promote_largess where id_bill = @id_bill and zs_group = @zs_group",
                    new { id_bill, zs_group = "zs" + n })
                    .Select(id_sp => new PromoteLargessItem { id_sp = id_sp, sl = 0 }).ToList();
            }
        }

        /// <summary>
        /// 记下一行的整行优惠（满减、赠送、折上折）
        /// </summary>
        private static void Discount(PromoteSp sp, Rule rule, decimal je, bool zsz, BaseResult result)
        {
            if (zsz)
            {
                // Stacked results go to separate fields, so the first layer's je_yh and rule marks
                // remain intact.
                sp.sl_cx_zsz = sp.sl;
                sp.je_cx_yh_zsz = je;
                sp.rulename_cx_zsz = rule.rule_name;
                sp.id_billcx_zsz = rule.id_bill;
                sp.bm_djlx_zsz = rule.bm_djlx;
            }
            else
            {
                // The whole line quantity is claimed, with no bill or shop limit applied.
                sp.sl_cx = sp.sl;
                sp.je_yh = je;
                Mark(sp, rule);
            }
            if (je > 0)
            {
                result.Message.Add($"[{sp.mc}]参与{rule.StyleName}[{rule.rule_name}],优惠{je}");
            }
        }

        private static void Mark(PromoteSp sp, Rule rule)
        {
            // Setting id_billcx is what takes a line out of the free set for the normal layer.
            sp.id_billcx = rule.id_bill;
            sp.cx_rule_name = rule.rule_name;
            sp.cx_style_name = rule.StyleName;
            sp.style = rule.style;
            sp.preferential = rule.preferential;
            sp.bm_djlx = rule.bm_djlx;
            sp.cx_zh_group = rule.zh_group;
            sp.cx_examine = rule.examine;
        }
        #endregion
    }
}
