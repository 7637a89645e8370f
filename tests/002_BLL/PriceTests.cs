/*
 * Runs the pricing strategies chosen by PriceFactory against the SQLite file in the output's Data
 * folder, inserting promotion rows with plain SQL. The constructor deletes every promotion row
 * whose bill id starts with "T-", sets hy_cx_select to 3 and resets BaseBLL.ts_locals; Dispose
 * deletes those rows again, along with the "T-" shop parameters. Rule writes one promotion and its
 * shop row, NewLine builds a sale line, and Price runs the chosen strategy with no member. Tests
 * then check the per-line promotion fields.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Utility;
using Xunit;

namespace Tests.Bll
{
    /// <summary>
    /// Price strategies and the promotion engine, run through PriceFactory on the built Data\yposmain.db.
    /// </summary>
    [Collection("BLL database")]
    public class PriceTests : IDisposable
    {
        /// <summary>
        /// Resolved from the test run's base directory, so the tests read the database copied into
        /// the build output.
        /// </summary>
        private static readonly string DbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "yposmain.db");

        public PriceTests()
        {
            // Clearing before each test, as well as after, means rows left by an aborted run
            // cannot price the lines.
            Sql("delete from tb_promote where id_bill like 'T-%'; delete from tb_promote_shop where id_bill like 'T-%'; delete from tb_promote_largess where id_bill like 'T-%'");
            SetParam("hy_cx_select", "3");
            BaseBLL.ts_locals = null;
        }

        public void Dispose()
        {
            Sql("delete from tb_promote where id_bill like 'T-%'; delete from tb_promote_shop where id_bill like 'T-%'; delete from tb_promote_largess where id_bill like 'T-%'; delete from ts_parm_shop where id like 'T-%'");
        }

        private static void Sql(string sql)
        {
            // Each call opens its own connection, and several statements separated by semicolons
            // run in one ExecuteNonQuery.
            using (var conn = new SQLiteConnection("Data Source=" + DbPath))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static void SetParam(string code, string value)
        {
            // Delete-then-insert leaves exactly one row for the code; an empty value is stored as
            // an empty string.
            Sql($"delete from ts_parm where parmcode = '{code}'; insert into ts_parm(id, parmcode, parmvalue) values('{Guid.NewGuid()}', '{code}', '{value}')");
        }

        /// <summary>
        /// One promotion row valid now in every shop.
        /// </summary>
        private static void Rule(string id_bill, string style, string id_object, string preferential, string strategy,
            string condition_1, string result_1, decimal sl_billxl = 0, int flag_zsz = 0, decimal sl_largess_1 = 0, string shop = "0", string day_e = "2099-12-31 23:59:59")
        {
            // Valid all day from a past start, priority 1, not stopped or deleted, with result_1
            // as the promotion's value; each rule uses its bill id as its name.
            Sql($@"insert into tb_promote(id, id_bill, sort_id, day_b, day_e, time_b, time_e, yxj, rule_name, id_object, style, examine, preferential, strategy,
 sl_largess_1, condition_1, result_1, sl_billxl, flag_zsz, flag_stop, flag_delete, zh_group)
 values('{Guid.NewGuid()}', '{id_bill}', 1, '2000-01-01 00:00:00', '{day_e}', '00:00:00', '23:59:59', 1, '{id_bill}', '{id_object}', '{style}', 'je', '{preferential}', '{strategy}',
 {sl_largess_1}, '{condition_1}', '{result_1}', {sl_billxl}, {flag_zsz}, 0, 0, 'A');
 insert into tb_promote_shop(id_bill, id_shop, flag_delete) values('{id_bill}', '{shop}', 0);");
        }

        private static Line NewLine(int xh, string id_sp, decimal dj, decimal sl, string id_spfl = "F1")
        {
            // je is dj × sl; for example, 10 × 3 gives 30.
            return new Line { xh = xh, id = Guid.NewGuid().ToString(), id_sp = id_sp, id_spfl = id_spfl, mc = id_sp, dj = dj, dj_ls = dj, sl = sl, je = dj * sl, zk = 1 };
        }

        private static List<Line> Price(List<Line> lines, bool settlement, out BaseResult result)
        {
            // No member is passed. Lines goes by ref, so whatever list the strategy leaves is the
            // one returned.
            result = new PriceFactory().Create().Execute(null, ref lines, settlement);
            return lines;
        }

        [Theory]
        [InlineData("1", typeof(PriceHyNotPromote))]
        [InlineData("2", typeof(PricePromoteNotHy))]
        [InlineData("", typeof(PriceHyOnPromote))]
        public void Factory_picks_strategy_from_hy_cx_select(string value, Type expected)
        {
            // "1" and "2" choose their own strategies; any other value, including empty, yields
            // PriceHyOnPromote.
            SetParam("hy_cx_select", value);
            Assert.IsType(expected, new PriceFactory().Create());
        }

        [Fact]
        public void Special_price_lowers_the_line_within_the_bill_limit()
        {
            // Special price 8 on SP1, limited to 2 per bill: on 3 × 10, two units save 2 each, so
            // je_yh_cx is 4 and je_ys is 30 − 4 = 26. SP2 stays at 5.
            Rule("T-TJ", "dp", "SP1", "tj", "", "", "8", sl_billxl: 2);
            var lines = Price(new List<Line> { NewLine(1, "SP1", 10, 3), NewLine(2, "SP2", 5, 1) }, false, out var br);

            Assert.True(br.Success);
            var line = lines[0];
            Assert.Equal(2, line.sl_cx);
            Assert.Equal(4, line.je_yh_cx);
            Assert.Equal(8, line.dj_tj);
            Assert.Equal("T-TJ", line.id_billcx);
            Assert.Equal(26, line.je_ys);
            Assert.Equal(5, lines[1].je_ys);
            Assert.True(string.IsNullOrEmpty(lines[1].id_billcx));
        }

        [Fact]
        public void Rules_of_other_shops_expired_or_dearer_are_not_applied()
        {
            // None of the three may apply: one is for another shop, one has ended, and one asks 12
            // against a price of 10.
            Rule("T-SHOP", "dp", "SP1", "tj", "", "", "7", shop: "OTHER-SHOP");
            Rule("T-OLD", "dp", "SP1", "tj", "", "", "6", day_e: "2001-01-01 00:00:00");
            Rule("T-HIGH", "dp", "SP1", "tj", "", "", "12");
            var lines = Price(new List<Line> { NewLine(1, "SP1", 10, 1) }, false, out _);

            Assert.Equal(0, lines[0].sl_cx);
            Assert.Equal(10, lines[0].je_ys);
        }

        [Fact]
        public void Settlement_applies_buy_over_discount_and_offers_gifts()
        {
            // A bill-level reduction of 6 from 50, and a gift rule on category F2 from 20 that
            // gives one GIFT.
            Rule("T-MJ", "bill", "", "mj", "man", "50", "6");
            Rule("T-ZS", "spfl", "F2", "zs", "man", "20", "", flag_zsz: 1, sl_largess_1: 1);
            Sql("insert into tb_promote_largess(id_bill, zs_group, id_sp) values('T-ZS', 'zs1', 'GIFT')");
            // The bill is 30 + 30 = 60; the F2 line alone is 30, which clears the gift threshold
            // of 20.
            var lines = Price(new List<Line> { NewLine(1, "SP1", 30, 1), NewLine(2, "SP2", 10, 3, "F2") }, true, out var br);

            // 6 off a 60 bill, shared by amount: 3 each.
            Assert.Equal(3, lines[0].je_yh_cx);
            Assert.Equal(3, lines[1].je_yh_cx);
            // 60 − 6 = 54 across the two lines.
            Assert.Equal(54, lines.Sum(a => a.je_ys));
            Assert.Equal("T-ZS", lines[1].id_billcx_zsz);
            var gift = Assert.Single((List<Largess>)br.Data);
            Assert.Equal("T-ZS", gift.ls_dh);
            Assert.Equal(1, gift.id_sl_largess);
            Assert.Equal("GIFT", Assert.Single(gift.LargessDetails).id_sp);
        }

        [Theory]
        [InlineData("1")]
        [InlineData("2")]
        [InlineData("3")]
        public void Birthday_discount_passes_over_a_member_without_base_info(string mode)
        {
            SetParam("hy_cx_select", mode);
            // A shop birthday discount of 0.8 is set, but the member has no base info; in all
            // three modes the price must stay at 10 and the call must not fail.
            Sql("delete from ts_parm_shop where parmcode = 'hy_sr_zk'; insert into ts_parm_shop(id, parmcode, parmvalue) values('T-SRZK', 'hy_sr_zk', '0.8')");
            var lines = new List<Line> { NewLine(1, "SP1", 10, 1) };
            var br = new PriceFactory().Create().Execute(new Member { je = new Je { je_qm = 100 } }, ref lines);

            Assert.True(br.Success);
            Assert.Equal(10, lines[0].je_ys);
        }

        [Fact]
        public void Buy_over_below_threshold_gives_nothing()
        {
            // 30 is under the threshold of 100, so there is neither a reduction nor a gift.
            Rule("T-MJ", "bill", "", "mj", "man", "100", "10");
            var lines = Price(new List<Line> { NewLine(1, "SP1", 30, 1) }, true, out var br);

            Assert.True(br.Success);
            Assert.Equal(0, lines[0].je_yh_cx);
            Assert.Empty((List<Largess>)br.Data);
        }
    }
}
