/*
 * Drives stock, online-order, new-goods and price-change jobs through the POS business layer
 * against the StandIn fixture, which all tests of the class share with one server and one set of
 * POS databases. Earlier tests change the same two goods, so stock checks compare values read
 * through Stock() before and after a step rather than fixed numbers. The collection attribute
 * groups this class with others of the same collection name, which xUnit runs one after another,
 * not in parallel. Tests that change POS parameters or rows undo them in finally blocks.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Utility;
using Xunit;

namespace Tests.Bll
{
    /// <summary>
    /// 库存(FrmKCSH 收货, FrmKCTH 退货, FrmKCPD 盘点), 网上订单(FrmOrderList) 与调价(FrmTj), 经 POS 的 BLL 到替身服务器.
    /// </summary>
    [Collection("BLL database")]
    public class StockTests : IClassFixture<StandIn>
    {
        // 服务器种子数据里的两种商品(原味薯片, 苏打饼干)与供应商
        const string Chips = "a0e45b84-f0c5-5393-9b6e-f93c9b976c0d", ChipsKc = "93e0587d-561e-5831-9336-36b7828f4ce4";
        /// <summary>
        /// The *Kc ids serve as both id_kcsp and id_sp in the lines below; Gys is the supplier on
        /// receipts and returns.
        /// </summary>
        const string Biscuit = "df63400c-83be-5952-ad22-7217b829e155", BiscuitKc = "f0be2db0-8ba8-5a45-8fc9-4bc4bb8f1f30", Gys = "f88b0623-b40c-5559-9848-d0d9fbb324a4";
        readonly StandIn server;
        /// <summary>
        /// xUnit builds a new class instance per test, so each test gets its own KcBLL while
        /// sharing the fixture.
        /// </summary>
        readonly KcBLL kc = new KcBLL();

        public StockTests(StandIn server)
        {
            this.server = server;
        }

        decimal[] Stock()
        {
            // Asks for both stock items in one call; the result comes back as JSON text.
            var br = kc.QuerySpKcForPOS(JsonConvert.SerializeObject(new[] { ChipsKc, BiscuitKc }));
            Assert.True(br.Success, string.Join(",", br.Message));
            var rows = JsonConvert.DeserializeObject<List<kcsp_result>>(br.Data.ToString());
            // Always chips first, biscuits second; Single fails the test if an item is missing or
            // listed twice.
            return new[] { rows.Single(a => a.id_kcsp == ChipsKc).sl_qm, rows.Single(a => a.id_kcsp == BiscuitKc).sl_qm };
        }

        /// <summary>
        /// Two receipt lines at fixed prices 4.2 and 8.5, each amount being quantity times price:
        /// Goods(5, 3) gives je 21.0 and 25.5.
        /// </summary>
        static string Goods(decimal chips, decimal biscuit) => JsonConvert.SerializeObject(new List<cgsh_sp>
        {
            new cgsh_sp { id_shopsp = Chips, id_kcsp = ChipsKc, id_sp = ChipsKc, zhl = 1, sl = chips, dj = 4.2m, je = chips * 4.2m, sl_total = chips },
            new cgsh_sp { id_shopsp = Biscuit, id_kcsp = BiscuitKc, id_sp = BiscuitKc, zhl = 1, sl = biscuit, dj = 8.5m, je = biscuit * 8.5m, sl_total = biscuit },
        });

        /// <summary>FrmKCSH 收货两种商品, 服务器上的库存增加; FrmKCTH 退货(JH030, 不带仓库)减少; 没有商品的收货被拒</summary>
        [Fact]
        public void Purchase_receipt_raises_and_return_lowers_the_stock_on_the_server()
        {
            // Only differences from this reading are checked.
            var before = Stock();

            var receipt = kc.PurchaseReceipt(new Hashtable { { "id_gys", Gys }, { "je_sf", 0 }, { "remark", "" }, { "shopspList", Goods(5, 3) }, { "id_ck", "" } });

            Assert.True(receipt.Success, string.Join(",", receipt.Message));
            // 5 chips and 3 biscuits are added on top of the starting stock.
            Assert.Equal(new[] { before[0] + 5, before[1] + 3 }, Stock());
            // A return of 2 and 1 with bm_djlx JH030 and no id_ck key leaves a net +3 and +2 over
            // the starting values.
            var back = kc.PurchaseReceipt(new Hashtable { { "id_gys", Gys }, { "je_sf", 0 }, { "remark", "" }, { "shopspList", Goods(2, 1) }, { "bm_djlx", "JH030" } });
            Assert.True(back.Success, string.Join(",", back.Message));
            Assert.Equal(new[] { before[0] + 3, before[1] + 2 }, Stock());
            // An empty shopspList must be refused.
            Assert.False(kc.PurchaseReceipt(new Hashtable { { "id_gys", Gys }, { "je_sf", 0 }, { "remark", "" }, { "shopspList", "[]" }, { "id_ck", "" } }).Success);
        }

        /// <summary>FrmKCPD: 选盘点批次(QueryPdBatch), 录入实盘数量(PdEntry): 服务器记下数量与当时的账面库存</summary>
        [Fact]
        public void Stocktake_records_the_counted_quantity()
        {
            var batches = kc.QueryPdBatch();
            Assert.True(batches.Success, string.Join(",", batches.Message));
            // Uses the first batch offered.
            var batch = JsonConvert.DeserializeObject<List<QueryPdBatchResult>>(batches.Data.ToString()).First();
            // Book stock of chips at entry time. sl_yk is counted minus book: book 12 gives 7 - 12
            // = -5.
            decimal book = Stock()[0];
            var list = new List<kspd_sp> { new kspd_sp { sort_id = 1, id_shopsp = Chips, id_kcsp = ChipsKc, id_sp = ChipsKc, zhl = 1, sl = 7, sl_kc = book, sl_yk = 7 - book, sl_total = 7 } };

            var br = kc.PdEntry(new Hashtable { { "bm_djlx_origin", batch.bm_djlx }, { "dh_origin", batch.dh }, { "id_bill_origin", batch.id }, { "pdcs", "1" },
                { "shopspList", JsonConvert.SerializeObject(list, "") }, { "bz", "" }, { "id_ck", batch.id_ck ?? "" } });

            Assert.True(br.Success, string.Join(",", br.Message));
            // Reads the count-sheet line whose header points back at the batch, joined as
            // 'sl|sl_kc' and split in two.
            var row = server.ServerScalar("select d.sl || '|' || d.sl_kc from td_pd_2 d join td_pd_1 h on h.id = d.id_bill where h.id_bill_origin = @p0", batch.id).Split('|');
            // Each part goes through decimal.Parse and is compared to 7 and to the book figure.
            Assert.Equal(new[] { 7, book }, row.Select(decimal.Parse));
        }

        /// <summary>FrmKCKSPD 快速盘点(QuickInventory): 实盘数量直接成为服务器上的库存</summary>
        [Fact]
        public void Quick_stocktake_sets_the_stock_to_the_counted_quantity()
        {
            var list = new List<kspd_sp> { new kspd_sp { sort_id = 1, id_shopsp = Biscuit, id_kcsp = BiscuitKc, id_sp = BiscuitKc, zhl = 1, sl = 40, sl_total = 40 } };

            var br = kc.QuickInventory(new Hashtable { { "bz", "" }, { "shopspList", JsonConvert.SerializeObject(list, "") }, { "id_ck", "" } });

            Assert.True(br.Success, string.Join(",", br.Message));
            // The counted 40 becomes the stock whatever it was before.
            Assert.Equal(40, Stock()[1]);
        }

        /// <summary>FrmSpKc 库存查询(p_rep_spkc): 按库存商品查到一行, 数量即服务器上的库存</summary>
        [Fact]
        public void Stock_lookup_shows_the_stock_on_the_server()
        {
            // Page 0 of size 20, filtered to the chips stock item, so exactly one row is expected.
            var br = new ReportBLL().GeSPKC(new Hashtable { { "id_spfl", "" }, { "bm", "" }, { "onlykc", "0" }, { "mc_sp", "" }, { "zjm", "" }, { "flag_state", "" },
                { "page", 0 }, { "pageSize", 20 }, { "id_sp", ChipsKc } });

            Assert.True(br.Success, string.Join(",", br.Message));
            // The report's closing quantity must match what Stock() reads for chips.
            Assert.Equal(Stock()[0], JsonConvert.DeserializeObject<SPKC>(br.Data.ToString()).rList.Single().sl_qm);
        }

        /// <summary>
        /// 不允许负库存销售(shopsp_no_fkc_xs_check): 薯片 1 袋与组合商品(苏打饼干 = 2 袋薯片)同单, 另有未上传的薯片销售;
        /// 库存正好够本单加未上传的数量时可以卖, 少一袋时拒绝
        /// </summary>
        [Fact]
        public void Sale_of_a_combo_with_its_part_counts_the_unsent_sales_once()
        {
            // Turns on the check against selling into negative stock; it is set back to '0' in
            // finally.
            StandIn.Execute("update ts_parm_shop set parmvalue = '1' where parmcode = 'no_fkc_xs'");
            // Recipe row: one biscuit is made of 2 chips.
            StandIn.Execute("insert into tb_sp_jgzh (id, id_sp_cp, id_sp_yl, sl, flag_stop, flag_delete) values ('T-JGZH', @p0, @p1, 2, '0', '0')", BiscuitKc, ChipsKc);
            // An unsent retail line of 1 chips in the bill database.
            StandIn.BillExecute("insert into td_ls_2 (id, id_bill, xh, id_shopsp, id_sp, sl) values ('T-LS2', 'T-LS1', 1, @p0, @p1, 1)", Chips, ChipsKc);
            try
            {
                // Unsent chips demand: chips lines count as they are and biscuit lines twice. With
                // only the row added above this is 1, and total() gives 0 when no row matches.
                decimal unsent = decimal.Parse(StandIn.BillScalar("select total(case when id_sp = @p0 then sl else 2 * sl end) from td_ls_2 where id_sp in (@p0, @p1)", ChipsKc, BiscuitKc));
                // This sale needs 1 chips directly plus 2 for the biscuit, 3 in all.
                var lines = new List<Line>
                {
                    new Line { id_sp = ChipsKc, id_shopsp = Chips, id_kcsp = ChipsKc, zhl = 1, sl = 1, bm = "000001", mc = "原味薯片" },
                    new Line { id_sp = BiscuitKc, id_shopsp = Biscuit, id_kcsp = BiscuitKc, zhl = 1, sl = 1, bm = "000002", mc = "苏打饼干" },
                };
                // Sets the chips stock on the server to an exact amount by quick stocktake.
                void SetChips(decimal sl) => Assert.True(kc.QuickInventory(new Hashtable { { "bz", "" }, { "id_ck", "" }, { "shopspList", JsonConvert.SerializeObject(new List<kspd_sp>
                    { new kspd_sp { sort_id = 1, id_shopsp = Chips, id_kcsp = ChipsKc, id_sp = ChipsKc, zhl = 1, sl = sl, sl_total = sl } }, "") } }).Success);

                // Exactly enough: 3 for this sale plus the unsent amount, e.g. 4 when unsent is 1.
                SetChips(3 + unsent);
                var br = kc.shopsp_no_fkc_xs_check(lines);
                Assert.True(br.Success, string.Join(",", br.Message));
                // One short, e.g. 3 when unsent is 1, so the check must refuse.
                SetChips(2 + unsent);
                Assert.False(kc.shopsp_no_fkc_xs_check(lines).Success);
            }
            finally
            {
                // Undone even when an assertion fails, because later tests share these databases.
                StandIn.Execute("update ts_parm_shop set parmvalue = '0' where parmcode = 'no_fkc_xs'");
                StandIn.Execute("delete from tb_sp_jgzh where id = 'T-JGZH'");
                StandIn.BillExecute("delete from td_ls_2 where id = 'T-LS2'");
            }
        }

        /// <summary>FrmOrderList: 服务器上未接的网上订单列出; 接单(SaveOnline, Update, Transfer) 后成为本地零售单, 不再列在未接单里, 本机的接单记录移入已上传表</summary>
        [Fact]
        public void Online_order_is_listed_and_accepted()
        {
            var dd = new Td_Ls_Dd_1BLL();
            Td_Ls_Dd_Query Open()
            {
                // Lists the orders not yet accepted.
                var br = dd.GetList("", "", "nojd");
                Assert.True(br.Success, string.Join(",", br.Message));
                // Data + "" turns the result into a string for deserializing, empty when Data is
                // null.
                return JsonConvert.DeserializeObject<Td_Ls_Dd_Query>(br.Data + "");
            }
            var orders = Open();
            // A seeded server order found by its order number; the body lines are the ones
            // belonging to this head.
            var head = orders.head.Single(a => a.dh == "WD0012406010001");
            var body = orders.body.Where(a => a.id_bill == head.id).ToList();
            // Local id of the retail bill that SaveOnline creates and Transfer later moves.
            string id = Guid.NewGuid().ToString();

            // Steps in order: save as a local bill, record the acceptance locally, mark the order
            // completed on the server, then transfer the local bill.
            var saved = new SaveBillBLL().SaveOnline(head, body, id, true);
            Assert.True(saved.Success, string.Join(",", saved.Message));
            new Td_Ls_Dd_UpdateBLL().Add(head.id);
            var accepted = dd.Update(head.id, head.pay_type, "completed");
            Assert.True(accepted.Success, string.Join(",", accepted.Message));
            Assert.True(new SaveBillBLL().Transfer(id, null).Success);

            Assert.DoesNotContain(Open().head, a => a.id == head.id);
            // The local retail bill linked to the order has je_ys 19.3; the cast to real drops
            // trailing zeros from the text.
            Assert.Equal("19.3", StandIn.BillScalar("select cast(je_ys as real) from td_ls_1 where id_bill_origin = @p0", head.id));
            // After transfer the acceptance record is gone from td_ls_dd_update and one row is in
            // td_ls_dd_updatec, giving '0|1'.
            Assert.Equal("0|1", StandIn.BillScalar("select (select count(*) from td_ls_dd_update where id_bill = @p0) || '|' || (select count(*) from td_ls_dd_updatec where id_bill = @p0)", head.id));
        }

        /// <summary>FrmAddShopSp 新增商品: 服务器登记后存入本地商品与条码表, 收银时按条码找到</summary>
        [Fact]
        public void New_goods_is_saved_on_the_server_and_found_by_its_barcode()
        {
            var br = new Tb_ShopspBLL().AddShopsp(new Tb_Shopsp { barcode = "2009990000016", bm = "T00001", mc = "新品", id_spfl = "2bb55000-714e-5ac3-af16-9f63e331b007", dw = "袋",
                dj_jh = 3, dj_ls = 5, dj_hy = 4.5m, cd = "", id_gys = "", bz = "0" }, new List<tb_shopsp_dbz>(), new List<tb_shopsp_ypdm>(), 0, "", null, null, 0);

            Assert.True(br.Success, string.Join(",", br.Message));
            // Checked first in the server store by barcode, then through the local search, which
            // must find exactly one item priced 5.
            Assert.Equal("新品", server.ServerScalar("select mc from tb_shopsp where barcode = @p0", "2009990000016"));
            Assert.Equal(5m, ((List<Tb_Shopsp>)new SearchGoodsBLL().Search("2009990000016").Data).Single().dj_ls);
        }

        /// <summary>FrmTj: 新零售价与会员价存到服务器与本地, 再卖时按新价</summary>
        [Fact]
        public void Price_change_is_saved_on_the_server_and_sold_at_the_new_price()
        {
            // Only chips changes: retail 7.2 and member price 6.8.
            var br = new Tb_ShopspBLL().UpdateShopSpPrice(new List<tb_shopsp_tj> { new tb_shopsp_tj { id_shopsp = Chips, dj_ls = 7.2m, dj_hy = 6.8m } });

            Assert.True(br.Success, string.Join(",", br.Message));
            // The server values are cast to real and joined as '7.2|6.8'.
            Assert.Equal("7.2|6.8", server.ServerScalar("select cast(dj_ls as real) || '|' || cast(dj_hy as real) from tb_shopsp where id = @p0", Chips));
            // The barcode search must return one record carrying the new prices.
            var sp = ((List<Tb_Shopsp>)new SearchGoodsBLL().Search("6901234567892").Data).Single();
            Assert.Equal(7.2m, sp.dj_ls);
            Assert.Equal(6.8m, sp.dj_hy);
        }
    }
}
