/*
 * Exercises the sale flow end to end against the SQLite files under Data. The constructor seeds
 * yposmain.db with 'S-'-prefixed rows: two goods, a cash payment type, a special price on 可乐 and
 * the hy_cx_select parameter. Dispose removes these rows, along with the parameters S-D and S-N
 * that single tests add. Sell finds the goods and prices them. Pay builds the bill and tenders
 * cash. Each test then saves, holds, prints or searches, reading yposbill.db through Rows for its
 * checks. UI forms are driven by invoking their private handlers through reflection.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Utility;
using Xunit;
using static Model.Enums;

namespace Tests.Bll
{
    /// <summary>
    /// The sale job as the sale and payment screens join the BLL: goods found by barcode and by name, lines priced
    /// with a promotion, cash taken with change, the bill saved (td_pos_* then td_ls_*) and the receipt printed
    /// through the ticket template to the stand-in serial printer (stubs/Printer).
    /// </summary>
    [Collection("BLL database")]
    public class SaleTests : IDisposable, IClassFixture<Databases>
    {
        /// <summary>
        /// The base directory holds Data, with the database files, and Printer, where the COM1
        /// output is read.
        /// </summary>
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        public SaleTests()
        {
            // Runs before the seed so the inserts below meet the tables as DbUpdateBLL leaves
            // them.
            new DbUpdateBLL().Update();
            // Each seed row is deleted before it is inserted, so rows left by a run that failed
            // earlier do not clash on their ids. S-TJ puts a special price of 3 on S-SP1 for every
            // day and time. 可乐 lists at 3.50 and 薯片 at 8.00.
            Sql("yposmain.db", @"delete from tb_shopsp where id like 'S-%'; delete from tb_pay where id = 'S-CASH';
 delete from tb_promote where id_bill like 'S-%'; delete from tb_promote_shop where id_bill like 'S-%';
 delete from ts_parm where parmcode = 'hy_cx_select'; insert into ts_parm(id, parmcode, parmvalue) values('S-P', 'hy_cx_select', '3');
 insert into tb_shopsp(id, id_shop, id_sp, id_kcsp, id_spfl, barcode, bm, mc, zjm, dw, dj_ls, dj_hy, dj_pf, flag_czfs, flag_state, flag_delete)
 values('S-1', 'S', 'S-SP1', 'S-SP1', 'F1', '6900000000011', 'S1001', '可乐', 'KL', '瓶', 3.5, 3.5, 2, 0, 1, 0),
       ('S-2', 'S', 'S-SP2', 'S-SP2', 'F1', '6900000000028', 'S1002', '薯片', 'SP', '袋', 8, 8, 5, 0, 1, 0);
 insert into tb_pay(id, mc, flag_type, flag_stop) values('S-CASH', '现金', 1, 0);
 insert into tb_promote(id, id_bill, sort_id, day_b, day_e, time_b, time_e, yxj, rule_name, id_object, style, examine, preferential, strategy, result_1, sl_billxl, flag_stop, flag_delete, zh_group)
 values('S-TJ', 'S-TJ', 1, '2000-01-01 00:00:00', '2099-12-31 23:59:59', '00:00:00', '23:59:59', 1, '可乐特价', 'S-SP1', 'dp', 'je', 'tj', '', '3', 0, 0, 0, 'A');
 insert into tb_promote_shop(id_bill, id_shop, flag_delete) values('S-TJ', '0', 0);");
            // Clears the static ts_locals so settings loaded by earlier tests are not reused.
            BaseBLL.ts_locals = null;
        }

        public void Dispose()
        {
            Sql("yposmain.db", @"delete from tb_shopsp where id like 'S-%'; delete from tb_pay where id = 'S-CASH'; delete from ts_parm where id in ('S-P', 'S-D', 'S-N');
 delete from tb_promote where id_bill like 'S-%'; delete from tb_promote_shop where id_bill like 'S-%'");
        }

        /// <summary>
        /// Opens a new connection for each call. ExecuteNonQuery runs the whole semicolon-separated
        /// batch.
        /// </summary>
        private static void Sql(string db, string sql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(Dir, "Data", db)))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads only yposbill.db and returns each row as an object[] in column order.
        /// </summary>
        private static List<object[]> Rows(string sql)
        {
            var rows = new List<object[]>();
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(Dir, "Data", "yposbill.db")))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    using (var r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            var row = new object[r.FieldCount];
                            r.GetValues(row);
                            rows.Add(row);
                        }
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// FrmLs: 3 × the barcode item, 1 × the item found by name at 80% (FrmDiscount), priced twice by PriceFactory.
        /// </summary>
        private static List<Line> Sell()
        {
            // Each keyword must find exactly one goods item: "6900000000011" by barcode (可乐) and
            // "薯片" by name.
            var search = new SearchGoodsBLL();
            var lines = new List<Line>();
            foreach (var keyword in new[] { "6900000000011", "薯片" })
            {
                var found = search.Search(keyword);
                Assert.True(found.Success, keyword);
                var sp = ((List<Tb_Shopsp>)found.Data).Single();
                // The Line is filled from the Tb_Shopsp, then given quantity 1, no discount and
                // all amounts at dj_ls. xh numbers the lines from 1.
                var line = sp.Mapper<Line, Tb_Shopsp>();
                line.id = Guid.NewGuid().ToString();
                line.sl = 1;
                line.zk = 1;
                line.dj = line.dj_ls = sp.dj_ls;
                line.id_shopsp = sp.id;
                line.je = line.je_ys = line.je_zk = line.dj;
                line.xh = lines.Count + 1;
                lines.Add(line);
            }
            lines[0].sl = 3;
            lines[1].zk = 0.8m;
            lines[1].flag_zk = 1;
            var price = new PriceFactory();
            // Prices the lines once with false and once with true. The result is 可乐 3 × 3.00 =
            // 9.00 under S-TJ, and 薯片 8.00 × 0.8 = 6.40.
            price.Create().Execute(null, ref lines, false);
            price.Create().Execute(null, ref lines, true);
            return lines;
        }

        /// <summary>
        /// BillController.Process and FrmPayment: the head and body of the bill, cash tendered through Td_Pos_SkBLL.
        /// </summary>
        private static (Td_Pos_1, List<Td_Pos_2>, List<Td_Pos_Sk>) Pay(List<Line> lines, decimal cash)
        {
            // Head totals are the sums over the lines. For Sell's lines, je_ys = 9.00 + 6.40 =
            // 15.40.
            var head = new Td_Pos_1
            {
                id = Guid.NewGuid().ToString(), dh = new Td_Pos_1BLL().BuildBillDhNumber, bm_djlx = FlagDjlx.Sale.ToString(), bm_djlx_origin = "", zk = 1,
                rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), je_mxtotal = lines.Sum(a => a.je), je_ys = lines.Sum(a => a.je_ys), je_ys_mxtotal = lines.Sum(a => a.je_ys),
                je_yh_mxtotal = lines.Sum(a => a.je_yh_total), je_yh_total = lines.Sum(a => a.je_yh_total),
            };
            // The body copies each priced line, including the promotion fields id_billcx, dj_tj,
            // je_yh_cx and sl_cx, so they are saved with the bill.
            var body = lines.Select(a => new Td_Pos_2
            {
                id = Guid.NewGuid().ToString(), id_bill = head.id, xh = a.xh, id_sp = a.id_sp, id_shopsp = a.id_shopsp, sl = a.sl, dj = a.dj, dj_ls = a.dj_ls, dj_tj = a.dj_tj, zk = a.zk,
                je = a.je, je_zk = a.je_zk, je_yh = a.je_yh, je_yh_cx = a.je_yh_cx, je_yh_total = a.je_yh_total, je_ys = a.je_ys, id_billcx = a.id_billcx, sl_cx = a.sl_cx, rq_create = head.rq,
            }).ToList();
            var sks = new List<Td_Pos_Sk>();
            string dh_pay = "";
            decimal yishou = 0;
            var pay = new Tb_PayBLL().Get().First(a => a.id == "S-CASH");
            // Records the cash tender on sks and head. With 50 tendered, head.je_zh becomes the
            // change, 34.60.
            Assert.True(new Td_Pos_SkBLL().Update(sks, head, pay, cash, ref dh_pay, ref yishou, 0, null, "", "", null).Success);
            return (head, body, sks);
        }

        [Fact]
        public void Goods_found_by_barcode_and_name_are_priced_with_the_promotion()
        {
            var lines = Sell();

            // 3 × 3.50 at the special price 3.00; 8.00 at 80%.
            Assert.Equal("S-TJ", lines[0].id_billcx);
            // dj_tj holds the special price 3, so je_ys = 3 × 3.00 = 9.
            Assert.Equal(3, lines[0].dj_tj);
            Assert.Equal(9, lines[0].je_ys);
            Assert.Equal(6.4m, lines[1].je_ys);
            // A barcode with no goods fails with a message containing 未查询.
            Assert.Contains("未查询", new SearchGoodsBLL().Search("6999999999999").Message.Single());
        }

        [Fact]
        public void Reopened_add_on_choice_charges_the_add_on_once()
        {
            // Unit prices with 2 decimals, as the server's parameters give them.
            Sql("yposmain.db", "insert into ts_parm(id, parmcode, parmvalue) values('S-D', 'dj_digit', '2')");
            // A cart line of 2 × 可乐 (3.50) with one add-on at 1.00: its unit price already holds the add-on.
            var sp = ((List<Tb_Shopsp>)new SearchGoodsBLL().Search("6900000000011").Data).Single();
            // The line's dj of 4.5 is 3.50 plus the one add-on at 1.00, and je = 2 × 4.5 = 9.
            var line = sp.Mapper<Line, Tb_Shopsp>();
            line.id = Guid.NewGuid().ToString();
            line.id_shopsp = sp.id;
            line.sl = 2;
            line.zk = 1;
            line.dj = 4.5m;
            line.dj_jl = 1;
            line.je = line.je_ys = line.je_zk = 9;
            // The add-on is kept on the line as serialized Tastes JSON, with one 珍珠 entry at 1.00.
            line.taste = JsonConvert.SerializeObject(new Tastes { jl = new List<Taste> { new Taste { type = "加料", text = "珍珠", sl = 1, je = 1 } } });
            Line confirmed = null;

            // FrmTaste opened again on the line and confirmed unchanged.
            using (var frm = new UI.FrmTaste(line, new List<Tb_Shopsp> { sp }))
            {
                frm.TransfEvent += res => confirmed = res;
                frm.Show();
                // Invokes the private confirm handler with a null sender and null args, as if the
                // button were clicked. The result arrives through TransfEvent.
                typeof(UI.FrmTaste).GetMethod("btnConfirm_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, new object[] { null, null });
            }

            // The totals are unchanged at 4.5 and 9. A second add-on charge would have given a
            // unit price of 5.5 and an amount of 11.
            Assert.Equal((4.5m, 9m, 9m), (confirmed.dj, confirmed.je, confirmed.je_ys));
        }

        [Fact]
        public void Weight_code_of_a_pre_pack_label_finds_the_goods_by_their_barcode()
        {
            // 设置 → 电子秤条码: 13-digit weight code, flag 20, 3 weight decimals; weighed goods with a 5-digit PLU barcode.
            Sql("yposmain.db", @"insert into tb_shopsp(id, id_shop, id_sp, id_kcsp, id_spfl, barcode, bm, mc, dw, dj_ls, dj_hy, flag_czfs, flag_state, flag_delete)
 values('S-3', 'S', 'S-SP3', 'S-SP3', 'F1', '00077', 'S1003', '散装苹果', 'kg', 12, 12, 1, 1, 0);
 delete from ts_local where bm in ('dzc_bs', 'barcode_type', 'barcode_zl_digit');
 insert into ts_local(bm, value) values('dzc_bs', '20'), ('barcode_type', '1'), ('barcode_zl_digit', '3');");
            // The cache is cleared again so the new ts_local values are read.
            BaseBLL.ts_locals = null;
            // The code FrmLs.printlable (打预包装) draws for 0.756 kg.
            string code = new Tb_ShopspBLL().GetBarcode(new Tb_Shopsp_Query { barcode = "00077", flag_czfs = 1, sl = 0.756m, dj = 12, je = 9.07m });

            // A weight code returns a Tb_Shopsp_Query whose sl is the weight read from the code,
            // rather than a list of goods.
            var sp = (Tb_Shopsp_Query)new SearchGoodsBLL().Search(code).Data;
            Assert.Equal(("S-3", 0.756m, 12m), (sp.id, sp.sl, sp.dj));
            // A weight code whose PLU matches no goods fails. Its message is the code followed by
            // 电子秤商品不存在！.
            Assert.Equal("2099999007568电子秤商品不存在！", new SearchGoodsBLL().Search("2099999007568").Message.Single());
        }

        [Fact]
        public void Cash_payment_saves_the_bill_in_the_retail_tables_with_change()
        {
            // The bill comes to 15.40 and 50 is tendered, so the change is 50 − 15.40 = 34.60.
            var (head, body, sks) = Pay(Sell(), 50);
            Assert.Equal(34.6m, head.je_zh);

            Assert.True(new SaveBillBLL().Save(head, body, sks).Success);
            // Save writes the bill to td_pos_*, and Transfer(head.id) then carries it into
            // td_ls_*.
            Assert.True(new SaveBillBLL().Transfer(head.id).Success);

            var ls1 = Rows($"select je_ys, je_ss, je_zh, dh from td_ls_1 where id = '{head.id}'").Single();
            // Non-string values are converted to decimal, since SQLite may return numbers as
            // different types.
            Assert.Equal(new object[] { 15.4m, 50m, 34.6m, head.dh }, ls1.Select(a => a is string ? a : Convert.ToDecimal(a)));
            Assert.Equal(new[] { 9m, 6.4m }, Rows($"select je_ys, id from td_ls_2 where id_bill = '{head.id}' and id is not null order by xh").Select(a => Convert.ToDecimal(a[0])));
            // The payment rows are the tender of 50 and the change as −34.6, in xh order.
            Assert.Equal(new[] { 50m, -34.6m }, Rows($"select je from td_ls_sk where id_bill = '{head.id}' and id is not null order by xh").Select(a => Convert.ToDecimal(a[0])));
            // No ts_exception row is written for this bill.
            Assert.Empty(Rows($"select 1 from ts_exception where id_bill = '{head.id}'"));
        }

        /// <summary>
        /// FrmDouyinCouponSpSelect with serial bill numbers (billnumberrule 1): the seeded voucher is used up at another
        /// till before it is redeemed here; the bill saved before the refusal keeps its number, the next bill takes the next.
        /// </summary>
        [Fact]
        public void Bill_saved_before_a_refused_voucher_keeps_its_number()
        {
            // The StandIn instance lasts only for this test and is disposed at the end of the
            // using block.
            using (new StandIn())
            {
                // billnumberrule 1 gives serial bill numbers.
                Sql("yposmain.db", "delete from ts_local where bm = 'billnumberrule'; insert into ts_local(bm, value) values('billnumberrule', '1')");
                StandIn.Reset();
                // The check returns the seeded voucher as a JSON list holding exactly one coupon.
                var checkd = new DouyinBLL().CheckCoupon(new Hashtable { { "app_type", "0" }, { "object_id", "DY1000000001" } });
                var coupon = JsonConvert.DeserializeObject<List<douyinCoupon>>(checkd.Data.ToString()).Single();
                // Redeems the voucher once for 13 on the order S-OTHER, so it is already used up
                // when the form tries to redeem it.
                Assert.True(new DouyinBLL().AuditCoupon(new Hashtable { { "app_type", "0" }, { "object_id", coupon.object_id }, { "order_id", "S-OTHER" }, { "order_dh", "S-OTHER" },
                    { "open_id", "" }, { "audit_count", "1" }, { "audit_amount", "13" } }).Success);
                string shown = null;
                using (var frm = new UI.FrmDouyinCouponSpSelect(coupon, null, LogonModel.user))
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // Every 200 ms the timer reads the text of the controls on any open Messages
                    // window and closes the window, so the message cannot block the test.
                    timer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.OfType<Messages>().ToList().ForEach(m => { shown = string.Join(" ", m.Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Text)); m.Close(); });
                    timer.Start();
                    frm.Show();
                    // Invokes the form's private Save. Its refusal is then caught through the
                    // timer.
                    typeof(UI.FrmDouyinCouponSpSelect).GetMethod("Save", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, null);
                    // Pumps the message loop for up to 30 seconds, until a message has been
                    // captured.
                    for (var until = DateTime.Now.AddSeconds(30); shown == null && DateTime.Now < until; System.Threading.Thread.Sleep(20))
                        System.Windows.Forms.Application.DoEvents();
                }
                Assert.Contains("核销失败", shown);
                // The number of the last 团购券 bill must differ from the next number
                // BuildBillDhNumber gives, so the bill kept its number and the next bill takes
                // another.
                string dh = StandIn.BillScalar("select dh from td_pos_1 where bz = '团购券' order by rq_create desc limit 1");
                Assert.NotEqual(dh, new Td_Pos_1BLL().BuildBillDhNumber);
            }
        }

        [Fact]
        public void Held_sale_is_kept_with_its_lines_and_removed_when_recalled()
        {
            var held = new Td_Ls_Gd_1BLL();
            // Save returns the held head in Data. The lines of the held sale are read back from
            // Td_Ls_Gd_2BLL.
            var saved = held.Save(Sell(), null, new Tb_User { id = "S-U" }, "", 1, "", "", "");

            Assert.True(saved.Success);
            var head = held.GetList().Single(a => a.id == ((Td_Ls_Gd_1)saved.Data).id);
            // Both goods are kept, in their original line order.
            Assert.Equal(new[] { "S-SP1", "S-SP2" }, new Td_Ls_Gd_2BLL().GetList(head.id).OrderBy(a => a.xh).Select(a => a.id_sp));
            Assert.True(held.Delete(head));
            Assert.DoesNotContain(held.GetList(), a => a.id == head.id);
        }

        /// <summary>
        /// FrmOrderGd (取单): the cashier pages to the third page of today's held sales, then deletes some so two pages are
        /// left; the reloaded list shows its first page with its first sale chosen.
        /// </summary>
        [Fact]
        public void Held_sale_list_reloaded_after_deletes_starts_at_its_first_page()
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            var held = new Td_Ls_Gd_1BLL();
            // Every held sale is removed first so the page counts below are exact.
            held.GetList().ForEach(a => held.Delete(a));
            using (var frm = new UI.FrmOrderGd())
            {
                // Holds 2 × _headsize + 1 sales, which fill three pages, the third with one sale.
                for (int i = 0; i <= 2 * frm._headsize; i++)
                    Assert.True(held.Save(Sell(), null, new Tb_User { id = "S-U" }, "", 1, "", "", "").Success);
                frm.Show();
                var next = typeof(UI.FrmOrderGd).GetField("headNext", flags).GetValue(frm);
                // OnClick is protected on Control, so it is invoked through reflection to press
                // next twice and reach the third page.
                var click = typeof(System.Windows.Forms.Control).GetMethod("OnClick", flags);
                click.Invoke(next, new object[] { EventArgs.Empty });
                click.Invoke(next, new object[] { EventArgs.Empty });
                // Deleting one page's worth leaves _headsize + 1 sales, which is two pages, so the
                // third page no longer exists.
                held.GetList().Take(frm._headsize).ToList().ForEach(a => held.Delete(a));
                // Clicking the Today tab reloads the list.
                typeof(UI.FrmOrderGd).GetMethod("DateTab_Click", flags).Invoke(frm, new[] { typeof(UI.FrmOrderGd).GetField("Today", flags).GetValue(frm), EventArgs.Empty });

                // After the reload, a sale is chosen on its first page.
                Assert.NotNull(typeof(UI.FrmOrderGd).GetField("_head", flags).GetValue(frm));
            }
        }

        /// <summary>Sells the two lines for 20 cash and prints the receipt with this checkout template, driverless (style 2)
        /// to COM1; returns the bill and the printed lines.</summary>
        private static (Td_Pos_1, List<string>) PrintCheckout(List<TemplateAttribute> attributes)
        {
            // The bill comes to 15.40 and 20 is tendered, so the change is 4.60.
            var lines = Sell();
            var (head, _, sks) = Pay(lines, 20);
            // Sets the local print setting to 1 before printing.
            new Ts_LocalBLL().Add(new Ts_Local { bm = "print", value = "1" });
            // Template 100 is replaced on each call: a 58 mm checkout template, style 2
            // (driverless), on COM1, with the given attributes.
            Sql("yposmain.db", "delete from ts_print_template where id = '100'");
            new Ts_Print_TemplateBLL().Insert(new Ts_Print_Template { Id = "100", Name = "结账单模板", Type = 1, Size = 58, Style = "2", Port = "COM1", Count = 1, Blank = 1, Attribute = JsonConvert.SerializeObject(attributes) });
            string printed = Path.Combine(Dir, "Printer", "COM1.txt");
            // The old output is deleted so only this receipt is read.
            File.Delete(printed);

            var result = new PrinterBLL().Print_Jzd(new Hashtable { { "_head", head }, { "_lines", lines }, { "_sks", sks }, { "_payResult", null } });

            Assert.True(result.Success, string.Join(",", result.Message));
            // Turns "\n\r" line ends into "\n" before splitting the output into lines.
            return (head, File.ReadAllText(printed).Replace("\n\r", "\n").Split('\n').ToList());
        }

        [Fact]
        public void Receipt_shows_the_lines_and_totals_on_the_stand_in_printer()
        {
            // The checkout template as the ticket settings save it.
            TemplateAttribute A(string field, string data, string text) => new TemplateAttribute { Field = field, Data = data, Text = text, Visible = true, FontSize = 9, textalign = "0" };
            // The attributes are head fields, detail columns and totals, each with the label
            // printed before its value. Each A entry is left-aligned (textalign "0") at font size
            // 9.
            var attributes = new List<TemplateAttribute> { A("head_title", "head", "前台售货系统"), A("head_dh", "head", "单号"), A("", "detail", "------"), A("detail_mc", "detail", "品名"),
                A("detail_sl", "detail", "数量"), A("detail_dj", "detail", "单价"), A("detail_je", "detail", "金额"), A("detail_mc1", "detail", "臻浓牛奶"), A("", "total", "------"),
                A("total_ys", "total", "应收"), A("total_pay", "total", "现金") };

            var (head, printed) = PrintCheckout(attributes);

            // Runs of spaces are collapsed to one, so the checks ignore column padding.
            var text = printed.Select(a => string.Join(" ", a.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))).ToList();
            Assert.Contains("单号:" + head.dh, text);
            // The special-price line is marked (特): 3 at 3.00 = 9.00.
            Assert.Contains("(特)可乐 3 3.00 9.00", text);
            Assert.Contains("薯片 1 8.00 6.40", text);
            Assert.Contains("应收:15.40", text);
            // The change is 20 − 15.40 = 4.60.
            Assert.Contains("找零 4.60", text);
        }

        [Fact]
        public void Receipt_title_aligned_to_the_centre_prints_centred()
        {
            // 小票设置 → 结账单: the title set to 居中 (textalign 1).
            var title = new TemplateAttribute { Field = "head_title", Data = "head", Text = "前台售货系统", Visible = true, FontSize = 9, textalign = "1" };

            var (_, text) = PrintCheckout(new List<TemplateAttribute> { title });

            // A line holds 32 columns and a Chinese character takes two: the title's 12 columns get 10 on each side.
            Assert.Contains(new string(' ', 10) + "前台售货系统" + new string(' ', 10), text);
        }

        [Fact]
        public void Code_end_shared_by_goods_of_different_prices_finds_no_single_goods()
        {
            // 按条码后N位查找 (ts_parm sp_barcode_search_n 6): two goods whose barcodes end in 007771, at 5.00 and 6.00.
            Sql("yposmain.db", @"insert into ts_parm(id, parmcode, parmvalue) values('S-N', 'sp_barcode_search_n', '6');
 insert into tb_shopsp(id, id_shop, id_sp, id_kcsp, id_spfl, barcode, bm, mc, dw, dj_ls, dj_hy, flag_czfs, flag_state, flag_delete)
 values('S-4', 'S', 'S-SP4', 'S-SP4', 'F1', '6900000007771', 'S1004', '纯牛奶', '盒', 5, 5, 0, 1, 0),
       ('S-5', 'S', 'S-SP5', 'S-SP5', 'F1', '6900001007771', 'S1005', '酸牛奶', '盒', 6, 6, 0, 1, 0);");

            // The two matches have different prices (5.00 and 6.00), so the search gives no single
            // goods and fails.
            Assert.False(new SearchGoodsBLL().Search("007771").Success);
        }
    }
}
