using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UI;
using Utility;
using Xunit;
using static Model.Enums;

namespace Tests.Bll
{
    /// <summary>
    /// 退货(FrmRefund 部分退, FrmRefundCause 整单退), 换货(FrmHH), 补打小票(print_bp) 与异常单据补传(FrmException),
    /// 经 POS 自己的 BLL 存入本地库, 由数据上传(Td_Ls_1BLL.Upload)送到替身服务器.
    /// </summary>
    [Collection("BLL database")]
    public class RefundTests : IClassFixture<StandIn>
    {
        readonly StandIn server;

        public RefundTests(StandIn server)
        {
            this.server = server;
            // 平台参数里的业务地址指向本测试类的替身服务器(库里可能还留着别的运行的端口)
            StandIn.Execute("update ts_parm_terrace set parmvalue = @p0 where parmcode = 'appserviceadress'", server.Url);
            StandIn.Reset();
            // xUnit runs this constructor for every test, so the fixed ids are deleted first to
            // let the inserts below succeed again.
            StandIn.Execute("delete from tb_shopsp where id like 'R-%'");
            StandIn.Execute("delete from tb_pay where id = 'R-CASH'");
            StandIn.Execute(@"insert into tb_shopsp(id, id_shop, id_sp, id_kcsp, id_spfl, barcode, bm, mc, zjm, dw, dj_ls, dj_hy, dj_pf, flag_czfs, flag_state, flag_delete)
 values('R-1', @p0, 'R-SP1', 'R-SP1', 'F1', '6900000000911', 'R1001', '可乐', 'KL', '瓶', 3.5, 3.5, 2, 0, 1, 0),
       ('R-2', @p0, 'R-SP2', 'R-SP2', 'F1', '6900000000928', 'R1002', '薯片', 'SP', '袋', 8, 8, 5, 0, 1, 0)", server.IdShop);
            // R-CASH is the payment method Bill uses when no scan payment is given.
            StandIn.Execute("insert into tb_pay(id, mc, flag_type, flag_stop) values('R-CASH', '现金', 1, 0)");
        }

        /// <summary>收银一张单(FrmLs/FrmRefund/FrmHH 的行, FrmPayment 现金收/退款, 或原路退回扫码支付 scan), SaveBillBLL 存入 td_pos_* ; transfer 时转入 td_ls_*</summary>
        static (Td_Pos_1, List<Td_Pos_2>, List<Td_Pos_Sk>) Bill((Tb_Pay pay, string dh_pay)? scan, string djlx, string origin, decimal cash, bool transfer, params (string sp, decimal sl, decimal dj)[] items)
        {
            // The head totals are the sum of sl × dj; for example, (3 × 3.5) + (1 × 8) = 18.5. The
            // date is one second in the past.
            var head = new Td_Pos_1
            {
                id = Guid.NewGuid().ToString(), dh = new Td_Pos_1BLL().BuildBillDhNumber, bm_djlx = djlx, bm_djlx_origin = "", id_bill_origin = origin, zk = 1,
                rq = DateTime.Now.AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"), je_mxtotal = items.Sum(a => a.sl * a.dj), je_ys = items.Sum(a => a.sl * a.dj), je_ys_mxtotal = items.Sum(a => a.sl * a.dj),
            };
            // id_sp is derived from the tuple's item: "R-2".Substring(2) gives "2", so the id is
            // "R-SP2". Items must therefore be named in the "R-n" form.
            var body = items.Select((a, i) => new Td_Pos_2
            {
                id = Guid.NewGuid().ToString(), id_bill = head.id, xh = i + 1, id_sp = "R-SP" + a.sp.Substring(2), id_shopsp = a.sp, sl = a.sl, dj = a.dj, dj_ls = a.dj, zk = 1,
                je = a.sl * a.dj, je_zk = a.sl * a.dj, je_ys = a.sl * a.dj, rq_create = head.rq,
            }).ToList();
            var sks = new List<Td_Pos_Sk>();
            string dh_pay = "";
            decimal yishou = 0;
            // With no scan payment, the seeded cash method is used.
            var pay = scan?.pay ?? new Tb_PayBLL().Get().First(a => a.id == "R-CASH");
            // The only payment line carries the cash amount, which is negative for refunds.
            Assert.True(new Td_Pos_SkBLL().Update(sks, head, pay, cash, ref dh_pay, ref yishou, 0, null, "", "", null).Success);
            // Gives the scan payment's line the gateway payment number, linking the bill to that
            // order.
            if (scan != null) sks.Last().dh_pay = scan.Value.dh_pay;
            var saved = new SaveBillBLL().Save(head, body, sks);
            Assert.True(saved.Success, string.Join(",", saved.Message));
            // Without transfer, the bill stays only in the pos tables, which is how the exception
            // tests leave it.
            if (transfer)
                Assert.True(new SaveBillBLL().Transfer(head.id).Success);
            new Td_Pos_1BLL().BuildBillDhNumber = head.dh;
            return (head, body, sks);
        }

        /// <summary>
        /// Returns "je_ys|bm_djlx|origin" from the server's td_ls_1; the real cast prints whole
        /// amounts as "18.5" or "-8.0", and a missing origin prints as empty.
        /// </summary>
        string OnServer(string id) => server.ServerScalar("select cast(je_ys as real) || '|' || bm_djlx || '|' || ifnull(id_bill_origin, '') from td_ls_1 where id = @p0", id);

        /// <summary>FrmRefund: 原单两行, 退其中一行; 退货单存在本地并上传到服务器, 金额为负; 原单即算已退, 未退完的数量仍可退(IsAlreadyRefund1)</summary>
        [Fact]
        public void Part_refund_of_one_line_is_stored_and_uploaded_with_negative_amounts()
        {
            // 3 × 3.5 + 1 × 8 = 18.5, paid with 20 in cash.
            var (sale, _, _) = Bill(null, "LS010", "", 20, true, ("R-1", 3, 3.5m), ("R-2", 1, 8));
            // Returns one bag of chips at 8, pointing back at the sale.
            var (refund, _, _) = Bill(null, "LS020", sale.id, -8, true, ("R-2", -1, 8));

            new Td_Ls_1BLL().Upload(false);

            Assert.Equal("18.5|LS010|", OnServer(sale.id));
            Assert.Equal("-8.0|LS020|" + sale.id, OnServer(refund.id));
            Assert.Equal("-1.0|R-2", server.ServerScalar("select cast(sl as real) || '|' || id_shopsp from td_ls_2 where id_bill = @p0", refund.id));
            Assert.Equal("-8", server.ServerScalar("select cast(sum(je) as int) from td_ls_sk where id_bill = @p0", refund.id));
            // Looked up by the sale's id, the locally stored record shows −8.
            Assert.Equal(-8m, new Td_Ls_1cBLL().GetItem(sale.id).je_ys);
            Assert.True(new Td_Ls_1cBLL().IsAlreadyRefund(sale.id));
            // After a part refund both checks are true; in the whole-refund test below,
            // IsAlreadyRefund1 is false.
            Assert.True(new Td_Ls_1cBLL().IsAlreadyRefund1(sale.id));
        }

        /// <summary>FrmRefund 原路退款(BillRefund): 微信付的原单退一行, 经支付网关替身退回 8 元; 再退超过余下可退的金额被网关拒绝, BillRefund 查询退款结果后报失败</summary>
        [Fact]
        public void Original_route_refund_returns_one_line_to_the_scan_payment()
        {
            var wx = new Tb_PayBLL().Get().First(a => a.flag_type == (int)PayType.wxpay);
            var sale = new Td_Pos_1 { id = Guid.NewGuid().ToString(), dh = new Td_Pos_1BLL().BuildBillDhNumber, bm_djlx = "LS010", bm_djlx_origin = "", zk = 1, je_ys = 18.5m, je_mxtotal = 18.5m, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            string dh_pay = new Td_Pos_1BLL().BuildBillNumber;
            var paid = new SaveBillBLL().Pay(sale, new List<Td_Pos_2>(), new List<Line>(), 18.5m, PayType.wxpay, "134567890123456789", dh_pay);
            Assert.True(paid.Data is Hashtable, string.Join(",", paid.Message));
            server.SetPaid(dh_pay);
            var timescard = new List<Timescard_Query>();

            (Td_Pos_1, BaseResult) Refund(decimal je)
            {
                // The refund bill's payment line carries dh_pay so BillRefund can route it back to
                // the order; its quantity is −je / 8, so 8 gives −1 and 16 gives −2.
                var (refund, body, sks) = Bill((wx, dh_pay), "LS020", sale.id, -je, false, ("R-2", -je / 8, 8));
                return (refund, new Td_Ls_1cBLL().BillRefund(refund, body, sks, new Tb_PayBLL().GetAllList(), null, refund.dh, false, ref timescard));
            }

            var (_, br) = Refund(8);
            Assert.True(br.Success, string.Join(",", br.Message));
            // The gateway keeps fees in hundredths: 8 refunded gives 800 out of the 18.5 total,
            // 1850.
            Assert.Equal("800|1850", server.ServerScalar("select refund_fee || '|' || total_fee from pos_pay_order where out_trade_no = @p0", dh_pay));
            // 16 is more than the 10.5 still refundable, so the gateway refuses it and refund_fee
            // stays at 800.
            var (_, more) = Refund(16);
            Assert.False(more.Success);
            Assert.Equal("800|1850", server.ServerScalar("select refund_fee || '|' || total_fee from pos_pay_order where out_trade_no = @p0", dh_pay));
        }

        /// <summary>FrmException 核销(checkpay): 收银放弃后才付的扫码单; 按存下的单号当 transaction_id 查得"订单不存在", 再按 out_trade_no 查得已付, 补单转成零售单</summary>
        [Fact]
        public void Scan_bill_paid_after_the_pos_gave_up_is_completed_from_the_exception_list()
        {
            var wx = new Tb_PayBLL().Get().First(a => a.flag_type == (int)PayType.wxpay);
            string dh_pay = new Td_Pos_1BLL().BuildBillNumber;
            var order = new Td_Pos_1 { id = Guid.NewGuid().ToString(), dh = new Td_Pos_1BLL().BuildBillDhNumber, bm_djlx = "LS010", bm_djlx_origin = "", zk = 1, je_ys = 8, je_mxtotal = 8, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            // The scan stays unpaid, so Pay fails as it does when the POS gives up.
            Assert.False(new SaveBillBLL().Pay(order, new List<Td_Pos_2>(), new List<Line>(), 8, PayType.wxpay, "134567890123456789", dh_pay).Success);
            // Saved without transfer; its payment line holds the gateway order number that
            // checkpay looks up.
            var (head, _, sks) = Bill((wx, dh_pay), "LS010", "", 8, false, ("R-2", 1, 8));
            server.SetPaid(dh_pay);

            using (var frm = new FrmException())
                Assert.True((bool)typeof(FrmException).GetMethod("checkpay", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { head, sks, false }));
            Assert.True(new SaveBillBLL().Transfer(head.id).Success);

            Assert.Equal("1", StandIn.BillScalar("select count(*) from td_ls_1 where id = @p0", head.id));
        }

        /// <summary>
        /// 退货窗口(FrmRefund)切到按单退货, 输入流水号 dh 回车, 然后 act; 弹出的提示框记下文字后关掉(测试以它失败),
        /// 打开的退款窗口(FrmPayment)交给 payment 后关掉. 收银员的退货权限来自数据交换下载的权限表与登录时取的权限(FrmLogin)
        /// </summary>
        void TypedBill(string dh, Action<FrmRefund> act, Action<FrmPayment> payment = null)
        {
            server.OpenWindows();
            foreach (var table in new[] { "tb_pos_function", "tb_user_role", "tb_role_pos_function" })
                server.Download(table);
            Assert.True(new GrantBLL().GetPosUserFunction().Success);
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            string message = null;
            // A System.Windows.Forms.Timer ticks on the message loop, so it also fires while a
            // modal box or payment window opened by the form is waiting.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            using (var frm = new FrmRefund())
            {
                timer.Tick += (s, e) =>
                {
                    // Keeps the joined control text of the message box before closing it; any box
                    // means the test will fail.
                    System.Windows.Forms.Application.OpenForms.OfType<Messages>().ToList().ForEach(m => { message = string.Join(" ", m.Controls.Cast<System.Windows.Forms.Control>().Select(c => c.Text)); m.Close(); });
                    // The payment window is handed to the callback before it is closed.
                    System.Windows.Forms.Application.OpenForms.OfType<FrmPayment>().ToList().ForEach(p => { payment?.Invoke(p); p.Close(); });
                };
                timer.Start();
                frm.Show();
                // Switches the form to refund by whole bill number before the number is typed.
                typeof(FrmRefund).GetField("Is_Order_Refund", flags).SetValue(frm, true);
                var search = (System.Windows.Forms.TextBox)typeof(FrmRefund).GetField("txtSearch", flags).GetValue(frm);
                search.Text = dh;
                // Simulates pressing Enter in the search box by calling its KeyPress handler with
                // '\r'.
                typeof(FrmRefund).GetMethod("txtSearch_KeyPress", flags).Invoke(frm, new object[] { search, new System.Windows.Forms.KeyPressEventArgs('\r') });
                act(frm);
            }
            // Clears the static permission cache so the set loaded here does not stay in force for
            // later tests.
            typeof(GrantBLL).GetField("function_Query", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Assert.Null(message);
        }

        /// <summary>FrmRefund 输入流水号回车载入原单: 原单的两行(可乐、薯片)列为退货行</summary>
        [Fact]
        public void Bill_typed_by_number_lists_its_lines_for_refund()
        {
            // 2 × 3.5 + 8 = 15, paid with 15 in cash.
            var (sale, _, _) = Bill(null, "LS010", "", 15, true, ("R-1", 2, 3.5m), ("R-2", 1, 8));

            TypedBill(sale.dh, frm => Assert.Equal(new[] { "可乐", "薯片" },
                ((List<Line>)typeof(FrmRefund).GetField("_lines", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).Select(a => a.mc)));
        }

        /// <summary>FrmRefund 输入流水号载入原单(两袋薯片 16 元, 现金 12 + 优惠券 4)后确认退款: 退款窗口得到按原单比例退回的优惠券 4 元</summary>
        [Fact]
        public void Bill_typed_by_number_refunds_its_coupon_share()
        {
            var (sale, _, _) = Bill(null, "LS010", "", 16, true, ("R-2", 2, 8));
            var coupon = new Tb_PayBLL().GetAllList().First(a => a.flag_type == (int)PayType.coupon);
            // Adds a coupon payment line of 4, copied from the cash line with an id ending in "-Q"
            // and the next xh.
            StandIn.BillExecute("insert into td_ls_sk (id_shop, id, id_bill, xh, id_pay, je, flag_sk, rq_create) select id_shop, id || '-Q', id_bill, xh + 1, @p1, 4, flag_sk, rq_create from td_ls_sk where id_bill = @p0", sale.id, coupon.id);
            // Cuts the cash line to 12, so the sale is paid 12 + 4 = 16.
            StandIn.BillExecute("update td_ls_sk set je = 12 where id_bill = @p0 and id_pay <> @p1", sale.id, coupon.id);
            List<Td_Pos_Sk> offered = null;

            // Clicks the confirm button by reflection; the callback captures the refund lines the
            // payment window was given.
            TypedBill(sale.dh, frm => typeof(FrmRefund).GetMethod("btnBackOrder_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, null }),
                p => offered = p._sk_refund);

            // The whole bill is returned, so the coupon share is 4 × 16 / 16 = 4.
            Assert.Equal(4m, offered.Single(a => a.id_pay == coupon.id).je);
        }

        /// <summary>FrmRefundCause 整单退(OrderBack): 负数的退货单, 全部数量已退; 同一单再退一次得到 "该订单已退款"</summary>
        [Fact]
        public void Whole_refund_negates_the_sale_and_a_second_refund_is_refused()
        {
            // 2 × 3.5 = 7, paid with 10 in cash.
            var (sale, _, _) = Bill(null, "LS010", "", 10, true, ("R-1", 2, 3.5m));
            var order = new Td_Ls_1cBLL().GetList1(sale.dh).Single(a => a.id == sale.id);
            // The first payment line with a positive amount is taken as the one to refund.
            var sk = new Td_Ls_SkcBLL().GetListBeforeNotUpload(sale.id).First(a => a.je > 0);

            var first = new Td_Ls_1cBLL().OrderBack(order, sk, "质量问题", (int)PayType.现金);

            Assert.True(first.Success, string.Join(",", first.Message));
            // The whole sale is negated: −7.
            Assert.Equal(-7m, new Td_Ls_1cBLL().GetItem(sale.id).je_ys);
            // Unlike a part refund, nothing is left to refund, so IsAlreadyRefund1 is false.
            Assert.False(new Td_Ls_1cBLL().IsAlreadyRefund1(sale.id));
            var second = new Td_Ls_1cBLL().OrderBack(order, sk, "质量问题", (int)PayType.现金);
            Assert.False(second.Success);
            Assert.Equal("该订单已退款", second.Message.Single());
        }

        /// <summary>FrmRefundCause 整单退(OrderBack) 已上传的单(已转入 td_ls_1c): 退货单写入 td_ls_1; 同一单再退一次得到 "该订单已退款"</summary>
        [Fact]
        public void Whole_refund_of_an_uploaded_sale_is_refused_the_second_time()
        {
            var (sale, _, _) = Bill(null, "LS010", "", 10, true, ("R-1", 2, 3.5m));
            // After upload the sale must be found in td_ls_1c.
            new Td_Ls_1BLL().Upload(false);
            Assert.Equal("1", StandIn.BillScalar("select count(*) from td_ls_1c where id = @p0", sale.id));
            var order = new Td_Ls_1cBLL().GetList1(sale.dh).Single(a => a.id == sale.id);
            var sk = new Td_Ls_SkcBLL().GetListBeforeNotUpload(sale.id).First(a => a.je > 0);

            var first = new Td_Ls_1cBLL().OrderBack(order, sk, "质量问题", (int)PayType.现金);

            Assert.True(first.Success, string.Join(",", first.Message));
            var second = new Td_Ls_1cBLL().OrderBack(order, sk, "质量问题", (int)PayType.现金);
            Assert.False(second.Success);
            Assert.Equal("该订单已退款", second.Message.Single());
            // Two attempts leave only one refund bill pointing at the sale.
            Assert.Equal("1", StandIn.BillScalar("select count(*) from td_ls_1 where id_bill_origin = @p0", sale.id));
        }

        /// <summary>FrmHH: 退回一瓶可乐换出一袋薯片, 现金补差价; 换货单带两行上传</summary>
        [Fact]
        public void Exchange_swaps_one_item_for_another_and_settles_the_difference()
        {
            // Returning a cola (−3.5) and taking chips (8) nets 4.5; paying 5 in cash leaves je_zh
            // of 0.5 as change.
            var (bill, _, sks) = Bill(null, "LS010", "", 5, true, ("R-1", -1, 3.5m), ("R-2", 1, 8));

            Assert.Equal(0.5m, bill.je_zh);
            new Td_Ls_1BLL().Upload(false);
            // Saved as LS010, the exchange reaches the server typed as 混合消费 with 4.5.
            Assert.Equal("4.5|" + FlagDjlx.混合消费 + "|", OnServer(bill.id));
            // The quantities are ordered by xh, so the returned cola comes first.
            Assert.Equal("-1.0|1.0", server.ServerScalar("select group_concat(cast(sl as real), '|') from (select sl from td_ls_2 where id_bill = @p0 order by xh)", bill.id));
        }

        /// <summary>print_bp: 从本地库读出旧单, 以补打(type = buda)经小票模板打到替身串口打印机, 收款后打印关闭时也打</summary>
        [Fact]
        public void Reprint_prints_the_stored_bill_again()
        {
            var (sale, _, _) = Bill(null, "LS010", "", 10, true, ("R-1", 2, 3.5m));
            // The local "print" setting is replaced with '0'.
            StandIn.Execute("delete from ts_local where bm = 'print'");
            StandIn.Execute("insert into ts_local (bm, value) values ('print', '0')");
            StandIn.Execute("delete from ts_print_template where id = '100'");
            StandIn.Reset();
            // Builds a visible template field at font size 9 with textalign "0".
            TemplateAttribute A(string field, string data, string text) => new TemplateAttribute { Field = field, Data = data, Text = text, Visible = true, FontSize = 9, textalign = "0" };
            var attributes = new List<TemplateAttribute> { A("head_dh", "head", "单号"), A("head_rq", "head", "日期"), A("detail_mc", "detail", "品名"), A("detail_sl", "detail", "数量"),
                A("detail_dj", "detail", "单价"), A("detail_je", "detail", "金额"), A("detail_mc1", "detail", "品名"), A("total_ys", "total", "应收") };
            new Ts_Print_TemplateBLL().Insert(new Ts_Print_Template { Id = "100", Name = "结账单模板", Type = 1, Size = 58, Style = "2", Port = "COM1", Count = 1, Blank = 1, Attribute = JsonConvert.SerializeObject(attributes) });
            string printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Printer", "COM1.txt");
            // Deleting the file first means only this job's output is read.
            File.Delete(printed);

            // The bill is read back from the stored tables and mapped with Mapper into the pos
            // types that Print_Jzd takes.
            var ls = new Td_Ls_1cBLL().GetList1(sale.dh).Single(a => a.id == sale.id);
            var lines = new Td_Ls_2cBLL().GetList(ls.id).Mapper<Line, Td_Ls_2c>();
            var sks = new Td_Ls_SkcBLL().GetListBeforeNotUpload(ls.id).Mapper<Td_Pos_Sk, Td_Ls_Skc>();
            // type "buda" marks the job as a reprint, which adds the 补打时间 line.
            var result = new PrinterBLL().Print_Jzd(new Hashtable { { "_head", ls.Mapper<Td_Pos_1, Td_Ls_1c>() }, { "_lines", lines }, { "_sks", sks }, { "_payResult", null }, { "type", "buda" } });

            Assert.True(result.Success, string.Join(",", result.Message));
            // Normalizes "\n\r" and collapses runs of spaces, so that "可乐 2 3.50 7.00" matches
            // whatever the column padding.
            var text = File.ReadAllText(printed).Replace("\n\r", "\n").Split('\n').Select(a => string.Join(" ", a.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))).ToList();
            Assert.Contains("单号:" + sale.dh, text);
            Assert.Contains("可乐 2 3.50 7.00", text);
            Assert.Contains(text, a => a.StartsWith("补打时间:"));
        }

        /// <summary>FrmException: 存了没转的单是异常单; 补单(SaveBillBLL.Transfer) 后离开异常列表并上传到服务器</summary>
        [Fact]
        public void Exception_bill_is_completed_and_sent_again()
        {
            // Saved but not transferred, which is what makes it an exception bill.
            var (head, body, sks) = Bill(null, "LS010", "", 8, false, ("R-2", 1, 8));
            // A window of one hour either side of now, which surely contains the bill's date.
            string begin = DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss"), end = DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss");
            Assert.Contains(new Ts_ExceptionBLL().GetExceptionPos(begin, end, false, ""), a => a.id == head.id);

            Assert.True(new SaveBillBLL().Transfer(head.id, head, body, sks).Success);

            Assert.DoesNotContain(new Ts_ExceptionBLL().GetExceptionPos(begin, end, false, ""), a => a.id == head.id);
            new Td_Ls_1BLL().Upload(false);
            // After upload the server holds 8 as a plain LS010 sale with no origin.
            Assert.Equal("8.0|LS010|", OnServer(head.id));
        }
    }
}
