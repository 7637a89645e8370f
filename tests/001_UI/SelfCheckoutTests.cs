using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BLL;
using Model;
using Tests.Bll;
using UI;
using Utility;
using Xunit;
using static Model.Enums;

namespace Tests.Pos
{
    /// <summary>
    /// 自助收银(FrmSelf, 副屏): 顾客在购物车里加减或删除商品, 改过的小票经 HardwareHandle 转给收银主界面(TransfEventFpPlusZpLine);
    /// 自助机扫码付款(PosHandle)在替身服务器上.
    /// </summary>
    [Collection("BLL database")]
    public class SelfCheckoutTests : IClassFixture<StandIn>
    {
        readonly StandIn server;

        public SelfCheckoutTests(StandIn server)
        {
            this.server = server;
        }

        [Fact]
        public void LineChangedOnTheSelfScreenReachesTheCashierScreen()
        {
            new DbUpdateBLL().Update();
            List<Line> sent = null;
            // Records the lines the self screen hands to the cashier screen; returning null is
            // enough for this test.
            HardwareHandle.TransfDelegateFpPlusZpLine cashier = lines => { sent = lines; return null; };
            HardwareHandle.TransfEventFpPlusZpLine += cashier;
            try
            {
                using (var frm = new FrmSelf())
                {
                    frm.Show();
                    // 主界面同步过来的一行(ViceSceeenFill), 顾客点它的 +
                    frm.lines = new List<Line> { new Line { id = "T-1", id_sp = "T-SP", id_shopsp = "T-SP", mc = "原味薯片", xh = 1, sl = 1, zk = 1, dj = 6.5m, dj_ls = 6.5m, je = 6.5m, je_ys = 6.5m } };
                    var add = frm.Controls.Find("btnAdd", true).First();
                    // OnClick is protected, so reflection raises the button's Click as a real
                    // press would.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(add, new object[] { EventArgs.Empty });
                }
            }
            finally
            {
                // Unsubscribed in finally so the static event keeps no handler from this test.
                HardwareHandle.TransfEventFpPlusZpLine -= cashier;
            }
            // One press of + raises the quantity from 1 to 2, and exactly one line was sent.
            Assert.Equal(2, sent.Single().sl);
        }

        /// <summary>PosHandle.hy_pay: 储值卡收款行有金额却没有储值卡信息, 没扣款就不算付款成功</summary>
        [Fact]
        public void Stored_value_pay_without_card_details_is_not_reported_paid()
        {
            var head = new Td_Pos_1 { id = Guid.NewGuid().ToString(), dh = "T-HY-1" };
            // A stored-value payment of 5 with no card details in the member list.
            var sks = new List<Td_Pos_Sk> { new Td_Pos_Sk { id_pay = "T-CZK", je = 5 } };

            // .Result blocks until the task completes.
            var br = new PosHandle().hy_pay(null, new List<Member_More>(), head, new List<Td_Pos_2>(), new List<Line>(), sks, "T-CZK").Result;

            Assert.False(br.Success);
        }

        /// <summary>PosHandle.GoPay_new: 自助机微信付款码, 网关报已付, 单据转入零售表; 收款后不打印小票(print 为 0)时这笔已付的单仍报成功</summary>
        [Fact]
        public void Paid_self_checkout_sale_is_reported_paid_when_no_receipt_is_printed()
        {
            StandIn.Execute("delete from ts_local where bm = 'print'");
            // '0' turns off receipt printing after payment.
            StandIn.Execute("insert into ts_local (bm, value) values ('print', '0')");
            var line = StandIn.CartLine("6901234567892", 1m);
            string dh_pay = new Td_Pos_1BLL().BuildBillNumber;

            // Run on a worker Task because GoPay_new waits for the gateway; the test thread must
            // be free to mark the order paid.
            var pay = Task.Run(() => new PosHandle().GoPay_new(null, new List<Line> { line }, PayType.wxpay, "134567890123456789", dh_pay));
            using (var client = new WebClient())
                while (!pay.IsCompleted && !client.DownloadString(server.Url + "/UnifiedPay/Test/SetPaid?out_trade_no=" + dh_pay).Contains("\"Done\""))
                    Thread.Sleep(200);

            Assert.True(pay.Result.Success, string.Join(",", pay.Result.Message));
            // BillController.dh holds the number of the bill saved for this sale, and exactly one
            // such bill must be in the retail table.
            Assert.Equal("1", StandIn.BillScalar("select count(*) from td_ls_1 where dh = @p0", BillController.dh));
        }

        /// <summary>PosHandle.GoPay_new: 电子小票未开(wechatbillprint 不为 1)时, 本机"发电子小票不打纸质小票"(pos_notprint_xp 1)不起作用, 已付的单照常打纸质结账单</summary>
        [Fact]
        public void Paid_self_checkout_sale_prints_the_paper_receipt_when_no_electronic_receipt_is_due()
        {
            // Both printing and "electronic receipt instead of paper" are turned on locally.
            StandIn.Execute("delete from ts_local where bm in ('print', 'pos_notprint_xp'); insert into ts_local (bm, value) values ('print', '1'), ('pos_notprint_xp', '1')");
            StandIn.Execute("delete from ts_print_template where id = '100'");
            // Template 100 is removed and Reset runs before the new template is inserted.
            StandIn.Reset();
            var attributes = new List<TemplateAttribute> { new TemplateAttribute { Field = "head_dh", Data = "head", Text = "单号", Visible = true, FontSize = 9, textalign = "0" } };
            // A receipt template on COM1, so the stub printer writes the receipt to COM1.txt.
            new Ts_Print_TemplateBLL().Insert(new Ts_Print_Template { Id = "100", Name = "结账单模板", Type = 1, Size = 58, Style = "2", Port = "COM1", Count = 1, Blank = 1, Attribute = JsonConvert.SerializeObject(attributes) });
            string printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Printer", "COM1.txt");
            // Deleting the file first means its existence afterwards shows that this sale printed.
            File.Delete(printed);
            string dh_pay = new Td_Pos_1BLL().BuildBillNumber;

            var pay = Task.Run(() => new PosHandle().GoPay_new(null, new List<Line> { StandIn.CartLine("6901234567892", 1m) }, PayType.wxpay, "134567890123456789", dh_pay));
            using (var client = new WebClient())
                while (!pay.IsCompleted && !client.DownloadString(server.Url + "/UnifiedPay/Test/SetPaid?out_trade_no=" + dh_pay).Contains("\"Done\""))
                    Thread.Sleep(200);

            Assert.True(pay.Result.Success, string.Join(",", pay.Result.Message));
            Assert.True(File.Exists(printed));
        }
    }
}
