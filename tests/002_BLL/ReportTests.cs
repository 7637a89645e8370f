/*
 * Checks the sales reports, the shift handover and the lock-screen password against cash sales
 * made within each test. Sell records each sale: it builds a bill head and one chips line, records
 * an exact cash payment through Td_Pos_SkBLL.Update, then calls SaveBillBLL.Save and Transfer. The
 * report test reads its totals before and after its two sales and compares the difference, so
 * earlier rows in the shared database do not matter. The handover test opens a shift, sells, reads
 * the shift data, uploads it and closes the shift, in that order. The promotion test seeds its own
 * tb_promote row.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Utility;
using Xunit;
using static Model.Enums;

namespace Tests.Bll
{
    /// <summary>
    /// 报表(FrmSpSaleTotal 商品销售汇总, FrmSy 收银汇总) 与交班(FrmPettycash 开班备用金, FrmNextshift), 在本班的两笔现金销售之后; 锁屏(FrmLock).
    /// </summary>
    [Collection("BLL database")]
    public class ReportTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// Chips is passed as id_shopsp and ChipsSp as id_sp, which is the key the reports are
        /// matched on. Cash selects the payment type from Tb_PayBLL.
        /// </summary>
        const string Chips = "a0e45b84-f0c5-5393-9b6e-f93c9b976c0d", ChipsSp = "93e0587d-561e-5831-9336-36b7828f4ce4", Cash = "52bad4d4-da4d-5a63-92ae-c2c1257fa353";
        readonly StandIn server;

        public ReportTests(StandIn server)
        {
            this.server = server;
        }

        /// <summary>一笔 n 袋薯片(6.5)的现金销售, 存为零售单</summary>
        static void Sell(decimal n)
        {
            // Every amount on the bill equals n × 6.5 with zk 1, so no discount arises. For
            // example, n = 2 gives 13.00.
            decimal je = n * 6.5m;
            var head = new Td_Pos_1
            {
                id = Guid.NewGuid().ToString(), dh = new Td_Pos_1BLL().BuildBillDhNumber, bm_djlx = FlagDjlx.Sale.ToString(), bm_djlx_origin = "", zk = 1,
                rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), je_mxtotal = je, je_ys = je, je_ys_mxtotal = je,
            };
            var body = new List<Td_Pos_2> { new Td_Pos_2 { id = Guid.NewGuid().ToString(), id_bill = head.id, xh = 1, id_sp = ChipsSp, id_shopsp = Chips, sl = n, dj = 6.5m, dj_ls = 6.5m, zk = 1,
                je = je, je_zk = je, je_ys = je, rq_create = head.rq } };
            var sks = new List<Td_Pos_Sk>();
            string dh_pay = "";
            decimal yishou = 0;
            // The amount tendered equals je, so no change is due. dh_pay and yishou are passed by
            // ref for the call to fill.
            Assert.True(new Td_Pos_SkBLL().Update(sks, head, new Tb_PayBLL().Get().Single(a => a.id == Cash), je, ref dh_pay, ref yishou, 0, null, "", "", null).Success);
            Assert.True(new SaveBillBLL().Save(head, body, sks).Success);
            Assert.True(new SaveBillBLL().Transfer(head.id, head, body, sks).Success);
        }

        /// <summary>两笔销售(2 袋, 1 袋)之后, 商品销售汇总里薯片多 3 袋 19.5 元, 收银员的现金汇总多 19.5 元</summary>
        [Fact]
        public void Sales_total_and_cashier_summary_show_the_two_sales()
        {
            // The range runs from today 00:00:00 to tomorrow 00:00:00. djlx and id_spfl are left
            // empty so the query has no type or category filter.
            var range = new Hashtable { { "dateb", DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss") }, { "datee", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") }, { "djlx", "" }, { "id_spfl", "" } };
            var report = new ReportBLL();
            (decimal sl, decimal je, decimal xj) Totals()
            {
                // SingleOrDefault with the ?? 0 below lets the first run, with no earlier chips or
                // cashier rows, start from zero.
                var chips = report.GetCpxshz(range).SingleOrDefault(a => a.id_sp == ChipsSp);
                var cashier = report.GetSybb(range).SingleOrDefault(a => a.mc_user == "收银员张三");
                return (chips?.sl ?? 0, chips?.je_ss ?? 0, cashier?.je_xj ?? 0);
            }
            var before = Totals();

            Sell(2);
            Sell(1);

            // The two sales add 2 + 1 = 3 bags, 3 × 6.5 = 19.5 in sales, and 19.5 in cash.
            Assert.Equal((before.sl + 3, before.je + 19.5m, before.xj + 19.5m), Totals());
        }

        /// <summary>开班备用金 100, 两笔销售, 交班: 交班数据有本班的销售与现金, 本班商品销售报表(FrmNextshift_SpSaleReport)有本班的商品, 上传到服务器, 本班结束(下一班要重新开班)</summary>
        [Fact]
        public void Shift_handover_shows_the_shift_totals_and_ends_the_shift()
        {
            var jb = new Td_Ls_Jb_1BLL();
            // Opens the shift with a float of 100. id_lsjb is read afterwards to find the upload
            // row.
            jb.Add(100);
            string id_lsjb = jb.id_lsjb;
            Sell(2);
            Sell(1);

            var lsjb = jb.GetList();
            // je_xj holds only the cash taken for this shift's two sales, 19.5. The float of 100
            // is kept apart in je_backup.
            Assert.Equal(19.5m, lsjb.body_ls.je_xj);
            Assert.Equal(100, lsjb.jb_1.je_backup);
            // GetSpSale is called with no range and must give exactly 3, so it counts only the
            // goods of the open shift.
            Assert.Equal(3, new ReportBLL().GetSpSale().Single(a => a.id_sp == ChipsSp).sl);
            // The shift head and lines are mapped to the service models and serialized as jb_data.
            // id_jb carries the shift id.
            var service = lsjb.jb_1.Mapper<Td_Ls_Jb_1_Service, Td_Ls_Jb_1>();
            service.body = lsjb.jb_2.Select(a => a.Mapper<Td_Ls_Jb_2_Service, Td_Ls_Jb_2>()).ToList();
            service.id_jb = service.id;
            var upload = jb.UploadShopPayment(new Hashtable { { "jb_data", JsonConvert.SerializeObject(service) } });
            Assert.True(upload.Success, string.Join(",", upload.Message));
            // Update runs after the upload. After it, GetModel returns null, so the next shift
            // must be opened again.
            Assert.True(jb.Update(lsjb.jb_1, lsjb.jb_2).Success);

            // Counts the rows in td_ls_jb_upload whose jb_data contains this shift's id; it
            // expects exactly one.
            Assert.Equal("1", server.ServerScalar("select count(*) from td_ls_jb_upload where jb_data like @p0", "%" + id_lsjb + "%"));
            Assert.Null(jb.GetModel());
        }

        /// <summary>促销查询(FrmCx 经 ReportBLL.GetCXCX): 按所选日期查, 列出那几天进行的促销, 今天已结束的也在内</summary>
        [Fact]
        public void Promotion_report_lists_the_promotions_of_the_chosen_dates()
        {
            string dateb = DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd HH:mm:ss"), datee = DateTime.Today.AddDays(-8).ToString("yyyy-MM-dd HH:mm:ss");
            // The row is deleted first so a rerun does not repeat the id. The promotion runs from
            // ten days ago to 23:59:59 eight days ago, so it has already ended.
            StandIn.Execute("delete from tb_promote where id = 'T-CX'; insert into tb_promote (id, id_bill, dh, style, rule_name, day_b, day_e, flag_delete, zh_group, rq_create) values ('T-CX', 'T-CX', 'CX-T1', 'dp', '上周特价', @p0, @p1, 0, 'A', @p0)",
                dateb, DateTime.Today.AddDays(-8).ToString("yyyy-MM-dd 23:59:59"));

            // The query range starts at the same instant as day_b, ten days ago.
            var report = new ReportBLL().GetCXCX(new Hashtable { { "dateb", dateb }, { "datee", datee } });

            Assert.Contains(report, a => a.dh == "CX-T1");
        }

        /// <summary>FrmLock: 锁屏只用当前收银员的密码解开, 错误的密码被拒</summary>
        [Fact]
        public void Lock_is_lifted_only_with_the_users_password()
        {
            // Only the right password for user 1001 verifies; the same user with another password
            // is refused.
            Assert.True(new AuthenMgrBLL().VerifyUser(new Tb_User { username = "1001", password = "1111" }).Success);
            Assert.False(new AuthenMgrBLL().VerifyUser(new Tb_User { username = "1001", password = "0000" }).Success);
        }
    }
}
