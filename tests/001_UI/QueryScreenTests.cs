/*
 * Tests two paged query windows, the retail line detail and the daily sales report, against the
 * StandIn fixture's local bill database. Each test inserts bills with "T-" ids and sets the
 * window's static _pagesize to 2 through reflection, so a handful of rows spans several pages. It
 * then invokes btnSearch_Click and reads the bound grid or list and the static totals. The
 * original page size is restored and the test rows are deleted in finally, because the static
 * field and the rows would otherwise carry into other tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Model;
using Tests.Bll;
using UI;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// 收银端的查询窗口在替身服务器上: 商品零售明细(FrmSpSaleDetail)按销售/退货类型查询; 销售日报表(FrmSaleBillDay)打印与导出的合计.
    /// </summary>
    [Collection("BLL database")]
    public class QueryScreenTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// Static is included because _pagesize and _pagetotal are static fields of the windows.
        /// </summary>
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        public QueryScreenTests(StandIn server)
        {
            // The fixture itself is not kept; only the Reset before each test is needed.
            StandIn.Reset();
        }

        /// <summary>
        /// Uses the runtime type, so the same helper reads fields from both windows.
        /// </summary>
        static T Get<T>(Form frm, string field) => (T)frm.GetType().GetField(field, Flags).GetValue(frm);

        /// <summary>
        /// 2020-01-05 先有两张销售单(各一行原味薯片), 后有两张退货单; 每页 2 条时选"退货"查询:
        /// 第一页列出两行退货, 共 2 条, 而不是按全部 4 条分页后只在第一页(两行销售)里挑退货
        /// </summary>
        [Fact]
        public void SaleDetail_ReturnType_PagesOnlyReturnLines()
        {
            string id_sp = StandIn.Scalar("select id_sp from tb_shopsp where barcode = '6901234567892'");
            string id_shop = StandIn.Scalar("select id from tb_shop limit 1");
            // Two LS010 sales at the earlier hours and two LS020 returns at the later ones, so a
            // page of the first two bills by time holds no returns.
            var bills = new[] { ("T-SD1", "LS010", "09"), ("T-SD2", "LS010", "10"), ("T-SD3", "LS020", "11"), ("T-SD4", "LS020", "12") };
            foreach (var (id, djlx, hour) in bills)
            {
                string rq = "2020-01-05 " + hour + ":00:00";
                StandIn.BillExecute("insert into td_ls_1 (id_shop, id, dh, rq, bm_djlx, flag_type, rq_create) values (@p0, @p1, @p1, @p2, @p3, 1, @p2)", id_shop, id, rq, djlx);
                // Each bill gets one line of 3.5, with the line id formed as the bill id plus
                // "-1".
                StandIn.BillExecute("insert into td_ls_2 (id_shop, id, id_bill, xh, id_sp, sl, dj, je, je_ys, rq_create) values (@p0, @p1 || '-1', @p1, 1, @p2, 1, 3.5, 3.5, 3.5, @p3)", id_shop, id, id_sp, rq);
            }
            var pagesize = typeof(FrmSpSaleDetail).GetField("_pagesize", Flags);
            object before = pagesize.GetValue(null);
            try
            {
                using (var frm = new FrmSpSaleDetail())
                {
                    frm.Show();
                    // Lets the window's load run before its fields are changed.
                    Application.DoEvents();
                    pagesize.SetValue(null, 2);
                    Get<DateTimePicker>(frm, "date_b").Text = "2020-01-05 00:00:00";
                    Get<DateTimePicker>(frm, "date_e").Text = "2020-01-05 23:59:59";
                    // "2" selects the return type in the type box.
                    Get<ComboBox>(frm, "comboBox1").SelectedValue = "2";
                    var grid = Get<DataGridView>(frm, "dataGridView1");
                    typeof(FrmSpSaleDetail).GetMethod("btnSearch_Click", Flags).Invoke(frm, new object[] { null, null });
                    PaymentWindowTests.Pump(() => grid.DataSource != null);
                    // Only rows that have mc_type are compared.
                    var rows = ((BindingList<CpxsmxModel>)grid.DataSource).Where(r => r.mc_type != null).Select(r => r.dh + " " + r.mc_type);
                    // Both returns appear on the first page, newest first.
                    Assert.Equal(new[] { "T-SD4 退货", "T-SD3 退货" }, rows);
                    // The total counts only return lines (2), not all 4 bills.
                    Assert.Equal(2, (int)typeof(FrmSpSaleDetail).GetField("_pagetotal", Flags).GetValue(null));
                }
            }
            finally
            {
                pagesize.SetValue(null, before);
                StandIn.BillExecute("delete from td_ls_1 where id like 'T-SD%'");
                StandIn.BillExecute("delete from td_ls_2 where id_bill like 'T-SD%'");
            }
        }

        /// <summary>
        /// 2020-01-05..07 三天各一张单(10, 20, 30 元); 销售日报表每页 2 条查询后, 打印与导出拿到的全部三天之后的合计行
        /// 是 60 元 3 单, 而不是本页两天的合计
        /// </summary>
        [Fact]
        public void SaleBillDay_PrintAndExportTotalCoversEveryPage()
        {
            string id_shop = StandIn.Scalar("select id from tb_shop limit 1");
            // One sale a day of 10, 20 and 30, with the receivable, paid and detail totals set to
            // the same amount.
            foreach (var (id, day, je) in new[] { ("T-BD1", "05", 10), ("T-BD2", "06", 20), ("T-BD3", "07", 30) })
                StandIn.BillExecute("insert into td_ls_1 (id_shop, id, dh, rq, bm_djlx, flag_type, je_mxtotal, je_ys, je_ss, je_yh_total, je_zh, rq_create) values (@p0, @p1, @p1, @p2, 'LS010', 1, @p3, @p3, @p3, 0, 0, @p2)",
                    id_shop, id, "2020-01-" + day + " 10:00:00", je);
            var pagesize = typeof(FrmSaleBillDay).GetField("_pagesize", Flags);
            object before = pagesize.GetValue(null);
            try
            {
                using (var frm = new FrmSaleBillDay())
                {
                    frm.Show();
                    Application.DoEvents();
                    pagesize.SetValue(null, 2);
                    Get<Control>(frm, "date_b").Text = "2020-01-05 00:00:00";
                    Get<Control>(frm, "date_e").Text = "2020-01-07 23:59:59";
                    typeof(FrmSaleBillDay).GetMethod("btnSearch_Click", Flags).Invoke(frm, new object[] { null, null });
                    // The search fills _list5 before returning, so no Pump is needed here.
                    var list = Get<List<XsrbbModel>>(frm, "_list5");
                    // Three day rows plus a total row make 4.
                    Assert.Equal(4, list.Count);
                    // The total is 10 + 20 + 30 = 60 over 3 bills, covering the second page's day
                    // as well.
                    Assert.Equal("60|3", list.Last().je_ys.ToString("0") + "|" + list.Last().sl_rs);
                }
            }
            finally
            {
                pagesize.SetValue(null, before);
                StandIn.BillExecute("delete from td_ls_1 where id like 'T-BD%'");
            }
        }
    }
}
