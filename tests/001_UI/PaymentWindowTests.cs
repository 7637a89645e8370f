/*
 * Drives the checkout windows (FrmPayment, FrmPaymentSimple, FrmPaymentScan,
 * FrmDouyinCouponSpSelect) against the StandIn fixture. Each test calls the windows' private
 * handlers through reflection, then runs the WinForms message loop with Pump until a condition
 * holds. Open shows a window and waits for its Shown event. Pump closes every Utility.Messages box
 * it finds and fails the test with that box's text unless the text contains the expected fragment.
 * NewCoupon and NewDouyinVoucher copy seed rows on the server under fresh ids, so tests don't use
 * up shared coupons. Timers answer the modal dialogs that an invoked handler opens. Results are
 * read from the local bill database, the server or the windows' fields, and some tests restore
 * changed settings in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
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
    /// 结账窗口(FrmPayment)在替身服务器上: 打开时列出单据的商品与合计/应收, 现金结账打开钱箱(stubs/Printer 的 COM1.drawer),
    /// 抖音团购券付一部分(被拒的券之后也行), 会员券与现金付款, 多张券模式下的第一张券, 实时验券不可用的券不被选用, 改选券时放回先用的券, 积分抵现金额改错后的抵现金额, 简易结账窗口选的券, 会员的现金单整单退款; 兑奖、取货、毛利报表、整单打折、整单取消的权限级别; 功能菜单的标签打印页.
    /// </summary>
    [Collection("BLL database")]
    public class PaymentWindowTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// Covers both public and non-public instance members so private fields and event handlers
        /// of the forms are reachable; static members are not included.
        /// </summary>
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        readonly StandIn server;

        /// <summary>
        /// xUnit builds a new instance for every test, so OpenWindows runs before each one while
        /// the StandIn fixture is shared by the whole class.
        /// </summary>
        public PaymentWindowTests(StandIn server)
        {
            this.server = server;
            server.OpenWindows();
        }

        /// <summary>收银界面的行: 原味薯片 1 袋, 苏打饼干 2 盒(种子商品)</summary>
        static List<Line> Cart()
        {
            // Two lines with quantities 1 and 2, so the count label later reads 3 and the
            // receivable is 32.10.
            return new List<Line> { StandIn.CartLine("6901234567892", 1m, 1), StandIn.CartLine("6901234567893", 2m, 2) };
        }

        /// <summary>
        /// GetField returns null for a misspelt name, which makes this throw NullReferenceException
        /// rather than return a default value.
        /// </summary>
        static T Get<T>(FrmPayment frm, string field) => (T)typeof(FrmPayment).GetField(field, Flags).GetValue(frm);

        /// <summary>收银员在支付方式里点现金</summary>
        static void ChooseCash(FrmPayment frm) => typeof(FrmPayment).GetMethod("Label_MouseClick", Flags)
            .Invoke(frm, new object[] { frm.Controls.Find<Label>(true).First(l => (l.Tag as Tb_Pay)?.flag_type == (int)PayType.cash), null });

        /// <summary>本地库里这张单的收款, 按序: "支付方式 id|金额" 以逗号相连; expected 由支付方式类型与金额写成同样的形式</summary>
        static void AssertPays(string id_bill, params (PayType type, string je)[] expected)
        {
            // Loaded only to translate each expected PayType into the id of the store's single
            // tb_pay row with that flag_type; Single throws if the store has none or several.
            var pays = new Tb_PayBLL().Get();
            // Both sides use the form "pay id|amount" joined by commas. The amount is cast to
            // real, so 13 appears as "13.0" and 19.10 as "19.1". Expected
            // (dycoupon,"13.0"),(cash,"19.1") becomes "idA|13.0,idB|19.1". The rows are taken in
            // xh order.
            Assert.Equal(string.Join(",", expected.Select(a => pays.Single(p => p.flag_type == (int)a.type).id + "|" + a.je)),
                StandIn.BillScalar("select group_concat(id_pay || '|' || je) from (select id_pay, cast(je as real) je from td_ls_sk where id_bill = @p0 order by xh)", id_bill));
        }

        /// <summary>服务器上给会员 13800000001 另发一张种子券 YHQ2401010002 那样的 9 折券, 不占用别的测试的券</summary>
        string NewCoupon()
        {
            // Ticks make the id unique for each call. Every other column is copied from the seed
            // coupon, and state is not among the copied columns.
            string id = "YHQ-T" + DateTime.Now.Ticks;
            // The state column is not in the insert list, so the new row does not take over the
            // seed coupon's state.
            server.ServerExecute("insert into tb_coupon_user (id, id_masteruser, id_coupon, id_hy, rq_b, rq_e, rq_create) select @p0, id_masteruser, id_coupon, id_hy, rq_b, rq_e, rq_create from tb_coupon_user where id = 'YHQ2401010002'", id);
            return id;
        }

        /// <summary>替身的种子券 DY1000000001 另存一张新券码, 核销不占用别的测试的券</summary>
        string NewDouyinVoucher()
        {
            // Same approach as NewCoupon: the fresh code serves as both object_id and
            // certificate_id, and all other voucher fields come from the seed row.
            string code = "DY-T" + DateTime.Now.Ticks;
            server.ServerExecute(@"insert into tb_douyin_coupon (object_id, id_masteruser, certificate_id, title, sku_id, groupon_type, market_price, original_amount, pay_amount, list_market_amount, merchant_ticket_amount, start_time, expire_time, times_count, verify_type, groupon_object)
 select @p0, id_masteruser, @p0, title, sku_id, groupon_type, market_price, original_amount, pay_amount, list_market_amount, merchant_ticket_amount, start_time, expire_time, times_count, verify_type, groupon_object from tb_douyin_coupon where object_id = 'DY1000000001'", code);
            return code;
        }

        /// <summary>券框(FrmCoupon)打开并列出会员的券后, 收银员点券 couponId 的"使用"</summary>
        static System.Windows.Forms.Timer CouponPicker(string couponId)
        {
            // FrmCoupon is shown modally inside the handler the test invokes, so the Invoke does
            // not return until it closes. This timer's ticks run inside that modal loop and press
            // "use" from there.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) => Application.OpenForms.OfType<FrmCoupon>().ToList().ForEach(c =>
            {
                // Before the window has loaded its coupons, or when the id is absent,
                // FirstOrDefault gives null and the tick does nothing; the next tick tries again.
                var coupon = ((List<CouponModel>)typeof(FrmCoupon).GetField("couponModels", Flags).GetValue(c)).FirstOrDefault(a => a.couponId == couponId);
                // A new Label whose Tag holds the coupon stands in for the clicked button, because
                // the handler reads the coupon from the sender's Tag.
                if (coupon != null) typeof(FrmCoupon).GetMethod("btnSelectCoupon_Click", Flags).Invoke(c, new object[] { new Label { Tag = coupon }, null });
            });
            timer.Start();
            // Returned so the caller can wrap the invoked click in using; the timer is disposed
            // and stops once the handler returns.
            return timer;
        }

        /// <summary>窗口显示(Load, Shown 及其绑定)之后</summary>
        static void Open(Form frm)
        {
            // Waiting for Shown rather than returning after Show lets the Load and Shown handlers
            // bind their data first; Pump fails the test after 30 seconds.
            bool shown = false;
            frm.Shown += (s, e) => shown = true;
            frm.Show();
            Pump(() => shown);
        }

        /// <summary>消息循环跑到 done (至多 seconds 秒); 弹出的提示框(Messages)记下其文字后关掉, 测试以它失败而不卡在模态框里, 除非文字含 expected</summary>
        internal static void Pump(Func<bool> done, string expected = null, int seconds = 30)
        {
            // The deadline is fixed once, so the total wait never exceeds the given seconds,
            // however many message boxes appear.
            var until = DateTime.Now.AddSeconds(seconds);
            string message = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // Each tick closes every open message box and keeps only the text of the last one,
                // built from all of its controls' Text values joined by spaces.
                timer.Tick += (s, e) => Application.OpenForms.OfType<Utility.Messages>().ToList().ForEach(m => { message = string.Join(" ", m.Controls.Cast<Control>().Select(c => c.Text)); m.Close(); });
                timer.Start();
                while (!done())
                {
                    // The loop fails when a message appeared whose text lacks the expected
                    // fragment, or when the deadline passed. The message text, or "timed out",
                    // becomes the failure text. A matching message does not end the wait; only
                    // done() does.
                    Assert.True((message == null || expected != null && message.Contains(expected)) && DateTime.Now < until, message ?? "timed out");
                    // DoEvents lets timers, form handlers and continuations posted to the UI
                    // thread run; the short sleep keeps the loop from spinning.
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>窗口打开即由 BindControls 列出商品(宽屏时的行)并填上列表下的合计与应收</summary>
        [Fact]
        public void Checkout_fills_the_count_and_amount_under_the_goods()
        {
            using (var frm = new FrmPayment(Cart(), null, null, ""))
            {
                Open(frm);
                // 1 bag plus 2 boxes gives a count of 3.
                Assert.Equal("3", Get<Label>(frm, "lineSL").Text);
                Assert.Equal("32.10", Get<Label>(frm, "lineYingshou").Text);
            }
        }

        /// <summary>硬件设置的钱箱类型为打印机接口钱箱时, 现金结账(结账键)保存单据并打开钱箱一次</summary>
        [Fact]
        public void Cash_sale_opens_the_drawer()
        {
            // Deleting first keeps the insert from adding a second yj_qx_type row; the value '2'
            // selects the drawer on the printer interface described above.
            StandIn.Execute("delete from ts_local where bm = 'yj_qx_type'");
            StandIn.Execute("insert into ts_local (bm, value) values ('yj_qx_type', '2')");
            // The stub printer appends a line to this file each time the drawer opens.
            string drawer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Printer", "COM1.drawer");
            // The file grows across tests, so the test counts lines already there instead of
            // expecting a fixed number.
            int before = File.Exists(drawer) ? File.ReadAllLines(drawer).Length : 0;
            using (var frm = new FrmPayment(Cart(), null, null, ""))
            {
                Open(frm);
                // Null sender and args are passed, the same as an event raised with no data.
                typeof(FrmPayment).GetMethod("btnConfirm_Click", Flags).Invoke(frm, new object[] { null, null });
                // Waits until the file has more lines than before, meaning the drawer was opened.
                Pump(() => File.Exists(drawer) && File.ReadAllLines(drawer).Length > before);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                // Exactly one more line: the drawer opened once, not once per payment.
                Assert.Equal(before + 1, File.ReadAllLines(drawer).Length);
            }
        }

        /// <summary>抖音团购券(CallDouyinCoupon, 券框选定的券): 替身存的券核销后记作一笔抖音券收款, 余下付现金, 单据存两条收款</summary>
        [Fact]
        public void Douyin_voucher_pays_part_of_the_bill()
        {
            using (var frm = new FrmPayment(Cart(), null, null, ""))
            {
                Open(frm);
                // The seed voucher with a market price of 13 goes in as the voucher already chosen
                // in the voucher window.
                typeof(FrmPayment).GetMethod("CallDouyinCoupon", Flags).Invoke(frm, new object[] { new douyinCoupon { couponCode = "DY1000000001", object_id = "DY1000000001", market_price = 13 } });
                // The voucher amount label becomes visible once the voucher has been redeemed.
                Pump(() => Get<Label>(frm, "lbl_je_yhq").Visible);
                typeof(FrmPayment).GetMethod("btnConfirm_Click", Flags).Invoke(frm, new object[] { null, null });
                Pump(() => frm.DialogResult == DialogResult.OK);
                // 32.10 receivable minus the 13 voucher leaves 19.10 in cash, stored as 19.1 after
                // the real cast.
                AssertPays(Get<Td_Pos_1>(frm, "_head").id, (PayType.dycoupon, "13.0"), (PayType.cash, "19.1"));
            }
        }

        /// <summary>替身没有的抖音券码验券 30 次后被拒(券码不存在), 收银员再扫一张替身有的券: 照常核销, 记作抖音券收款</summary>
        [Fact]
        public void Douyin_voucher_is_taken_after_a_refused_one()
        {
            using (var frm = new FrmPayment(Cart(), null, null, ""))
            {
                Open(frm);
                var call = typeof(FrmPayment).GetMethod("CallDouyinCoupon", Flags);
                call.Invoke(frm, new object[] { new douyinCoupon { couponCode = "DY-NONE", object_id = "DY-NONE", market_price = 5 } });
                // The fragment "券码不存在" lets Pump close the refusal box without failing. The limit
                // is 60 seconds because the code is checked 30 times before it is refused.
                Pump(() => Get<List<douyinCoupon_result>>(frm, "_douyincoupon")?.Count != 1, "券码不存在", 60);
                // A fresh code, so redeeming it does not use up the seed voucher.
                string code = NewDouyinVoucher();
                call.Invoke(frm, new object[] { new douyinCoupon { couponCode = code, object_id = code, market_price = 13 } });
                Pump(() => Get<Label>(frm, "lbl_je_yhq").Visible);
            }
        }

        /// <summary>一张 13 元抖音券核销后再扫一张 25 元的券(券面合计超过应收 32.10), 收银员在确认框点否: 已收的抖音券收款与券额标签撤回</summary>
        [Fact]
        public void Declined_second_douyin_voucher_takes_back_the_first()
        {
            using (var frm = new FrmPayment(Cart(), null, null, ""))
            {
                Open(frm);
                var call = typeof(FrmPayment).GetMethod("CallDouyinCoupon", Flags);
                string code = NewDouyinVoucher();
                call.Invoke(frm, new object[] { new douyinCoupon { couponCode = code, object_id = code, market_price = 13 } });
                Pump(() => Get<Label>(frm, "lbl_je_yhq").Visible);
                // Closing every message box is how this test declines the confirmation that the
                // second voucher triggers.
                using (var no = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    no.Tick += (s, e) => Application.OpenForms.OfType<Utility.Messages>().ToList().ForEach(m => m.Close());
                    no.Start();
                    // 13 plus 25 is 38, more than the 32.10 receivable, which brings up the
                    // confirmation.
                    call.Invoke(frm, new object[] { new douyinCoupon { couponCode = "DY-SECOND", object_id = "DY-SECOND", market_price = 25 } });
                }
                // Done when the voucher list is empty and no payment line remains with mode_remark
                // "抖音优惠券"; 10 seconds is enough because no remote retries are involved.
                Pump(() => Get<List<douyinCoupon_result>>(frm, "_douyincoupon").Count == 0 && !frm._sks.Any(s => s.mode_remark == "抖音优惠券"), null, 10);
                Assert.False(Get<Label>(frm, "lbl_je_yhq").Visible);
            }
        }

        /// <summary>抖音团购券核销套餐(FrmDouyinCouponSpSelect, 没有收银单时): 零食双拼(2选2, 原味薯片一份 2 袋)打开即选好, 核销后存一张 13 元的团购券单</summary>
        [Fact]
        public void Douyin_package_voucher_with_its_goods_chosen_is_redeemed_as_a_bill()
        {
            string code = NewDouyinVoucher();
            // The voucher is checked first with app_type "0", so the package window receives the
            // same voucher model the check returns.
            var checkd = new DouyinBLL().CheckCoupon(new System.Collections.Hashtable { { "app_type", "0" }, { "object_id", code } });
            // The joined Message becomes the failure text if the check fails.
            Assert.True(checkd.Success, string.Join(",", checkd.Message));
            // Data holds a JSON array; Single requires that the check returned exactly one
            // voucher.
            var coupon = JsonConvert.DeserializeObject<List<douyinCoupon>>(checkd.Data.ToString()).Single();
            using (var frm = new FrmDouyinCouponSpSelect(coupon, null, LogonModel.user))
            {
                frm.Show();
                // Save is invoked directly; the window has already chosen the package's goods when
                // it opened.
                typeof(FrmDouyinCouponSpSelect).GetMethod("Save", Flags).Invoke(frm, null);
                Pump(() => frm.DialogResult == DialogResult.OK);
            }
            // The server's verify record stores the id of the bill saved for this voucher in
            // audit_orderid.
            string id_bill = server.ServerScalar("select audit_orderid from tb_douyin_verify where object_id = @p0", code);
            // "13.0|2.0" means a receivable of 13 and a total quantity of 2 (two bags of the
            // chosen chips).
            Assert.Equal("13.0|2.0", StandIn.BillScalar("select cast(a.je_ys as real) || '|' || cast(sum(b.sl) as real) from td_ls_1 a join td_ls_2 b on b.id_bill = a.id where a.id = @p0", id_bill));
        }

        /// <summary>后台参数 coupon_dxyhje_nomansong = 1 (积分抵现与会员券不算用券金额): 会员的 9 折券付一部分, 余下付现金, 单据存两条收款, 券在服务器上用掉</summary>
        [Fact]
        public void Member_coupon_and_cash_pay_a_bill_with_points_and_coupons_left_out_of_the_paid_amount()
        {
            // The test row has a fixed id so finally can remove exactly this row.
            StandIn.Execute("insert into ts_parm (id, parmcode, parmvalue) values ('T-DXYHJE', 'coupon_dxyhje_nomansong', '1')");
            try
            {
                var member = (Member)new MemberBLL().GetMemberByPhone("13800000001", "").Data;
                using (var frm = new FrmPayment(Cart(), member, null, ""))
                {
                    Open(frm);
                    // The member's coupons load after the window opens, so the test waits for the
                    // list.
                    Pump(() => Get<List<CouponModel>>(frm, "_coupons")?.Count > 0);
                    // The seed coupon YHQ2401010002 is used here; the second argument is false.
                    typeof(FrmPayment).GetMethod("CallCoupon", Flags).Invoke(frm, new object[] { Get<List<CouponModel>>(frm, "_coupons").Single(a => a.couponId == "YHQ2401010002"), false });
                    // A positive je_dxq shows that the coupon amount has been worked out on the
                    // bill head.
                    Pump(() => Get<Td_Pos_1>(frm, "_head").je_dxq > 0);
                    // Cash is chosen so the rest of the bill is booked as a cash payment.
                    ChooseCash(frm);
                    typeof(FrmPayment).GetMethod("btnConfirm_Click", Flags).Invoke(frm, new object[] { null, null });
                    Pump(() => frm.DialogResult == DialogResult.OK);
                    AssertPays(Get<Td_Pos_1>(frm, "_head").id, (PayType.coupon, "3.0"), (PayType.cash, "27.0"));
                    // After checkout the server marks the seed coupon as used.
                    Assert.Equal("used", server.ServerScalar("select state from tb_coupon_user where id = 'YHQ2401010002'"));
                }
            }
            finally
            {
                StandIn.Execute("delete from ts_parm where id = 'T-DXYHJE'");
            }
        }

        /// <summary>本地设置 is_use_multipleyhq = 1 (多张券): 还没选券时在券框里选的第一张 9 折券被选上并算出用券金额</summary>
        [Fact]
        public void First_coupon_is_applied_in_multiple_coupon_mode()
        {
            // The setting goes into ts_local and is removed again in finally, with StandIn.Reset
            // after each change.
            StandIn.Execute("insert into ts_local (bm, value) values ('is_use_multipleyhq', '1')");
            StandIn.Reset();
            try
            {
                string couponId = NewCoupon();
                var member = (Member)new MemberBLL().GetMemberByPhone("13800000001", "").Data;
                using (var frm = new FrmPayment(Cart(), member, null, ""))
                {
                    Open(frm);
                    // The picker presses "use" inside the modal coupon window that btnYHQ_Click
                    // opens, and is disposed when the click returns.
                    using (CouponPicker(couponId))
                        typeof(FrmPayment).GetMethod("btnYHQ_Click", Flags).Invoke(frm, new object[] { null, null });
                    Pump(() => Get<Td_Pos_1>(frm, "_head").je_dxq > 0);
                    // In multiple-coupon mode the selection list holds exactly the one picked
                    // coupon.
                    Assert.Equal(couponId, Get<List<CouponModel>>(frm, "_coupons_select").Single().couponId);
                }
            }
            finally
            {
                StandIn.Execute("delete from ts_local where bm = 'is_use_multipleyhq'");
                StandIn.Reset();
            }
        }

        /// <summary>门店参数 queryDYQCheckoutStatus = 1 (实时验券): 列出后到了期的 9 折券, 验券状态不是 UNUSED, 不被选用</summary>
        [Fact]
        public void Coupon_the_live_check_finds_expired_is_not_taken()
        {
            // The shop parameter turns on the live coupon check; finally deletes it by its id.
            StandIn.Execute("insert into ts_parm_shop (id, parmcode, parmvalue) values ('T-DYQCHECK', 'queryDYQCheckoutStatus', '1')");
            try
            {
                string couponId = NewCoupon();
                var member = (Member)new MemberBLL().GetMemberByPhone("13800000001", "").Data;
                using (var frm = new FrmPayment(Cart(), member, null, ""))
                {
                    Open(frm);
                    // The coupon must be listed first so it is still offered after it expires.
                    Pump(() => Get<List<CouponModel>>(frm, "_coupons")?.Any(a => a.couponId == couponId) == true);
                    // It is expired on the server only after listing, so only the live check made
                    // at selection can notice it.
                    server.ServerExecute("update tb_coupon_user set rq_e = '2024-01-01 00:00:00' where id = @p0", couponId);
                    typeof(FrmPayment).GetMethod("CallCoupon", Flags).Invoke(frm, new object[] { Get<List<CouponModel>>(frm, "_coupons").Single(a => a.couponId == couponId), false });
                    // Waits until the form no longer has a direct child named MaskPanel; the check
                    // runs while that panel is present.
                    Pump(() => frm.Controls.Find("MaskPanel", false).Length == 0);
                    Assert.Empty(Get<List<CouponModel>>(frm, "_coupons_select"));
                }
            }
            finally
            {
                StandIn.Execute("delete from ts_parm_shop where id = 'T-DYQCHECK'");
            }
        }

        /// <summary>门店的优惠券支付方式没有代码 yhq: 会员用了一张 9 折券(记作一笔优惠券收款)后改选另一天发的同样的券, 先用的券在服务器上放回未用</summary>
        [Fact]
        public void Coupon_held_first_is_released_for_another_when_the_coupon_pay_type_has_no_code()
        {
            // Clears the code of the coupon pay type (flag_type 6); finally sets it back to 'yhq'.
            StandIn.Execute("update tb_pay set dm = null where flag_type = 6");
            try
            {
                // Two fresh coupons, so neither shared seed coupon is used.
                string first = NewCoupon(), second = NewCoupon();
                // A different start date makes the second coupon the one issued on another day.
                server.ServerExecute("update tb_coupon_user set rq_b = '2021-01-01 00:00:00' where id = @p0", second);
                var member = (Member)new MemberBLL().GetMemberByPhone("13800000001", "").Data;
                using (var frm = new FrmPayment(Cart(), member, null, ""))
                {
                    Open(frm);
                    // Waits for the second coupon specifically, since both must be listed before
                    // switching.
                    Pump(() => Get<List<CouponModel>>(frm, "_coupons")?.Any(a => a.couponId == second) == true);
                    var call = typeof(FrmPayment).GetMethod("CallCoupon", Flags);
                    // The first coupon is applied and the test waits for its amount; only then is
                    // the second one chosen.
                    call.Invoke(frm, new object[] { Get<List<CouponModel>>(frm, "_coupons").Single(a => a.couponId == first), false });
                    Pump(() => Get<Td_Pos_1>(frm, "_head").je_dxq > 0);
                    call.Invoke(frm, new object[] { Get<List<CouponModel>>(frm, "_coupons").Single(a => a.couponId == second), false });
                    Pump(() => frm.Controls.Find("MaskPanel", false).Length == 0);
                    // Choosing the second coupon puts the first back to unused on the server.
                    Assert.Equal("unused", server.ServerScalar("select state from tb_coupon_user where id = @p0", first));
                }
            }
            finally
            {
                StandIn.Execute("update tb_pay set dm = 'yhq' where flag_type = 6");
            }
        }

        /// <summary>会员 13800000002 (300 积分, 100 分抵 1 元) 积分抵现 3 元后, 收银员进抵现金额框改成 1.5 (不是 1 元的倍数)离开: 提示之后抵现金额标签与收款里的抵现相符</summary>
        [Fact]
        public void Points_amount_shown_matches_the_payments_after_a_refused_edit()
        {
            // This member holds 300 points, at 100 points to 1 yuan.
            var member = (Member)new MemberBLL().GetMemberByPhone("13800000002", "").Data;
            // flag_type 7 is the pay type that carries the points payment.
            var jfdxPay = new Tb_PayBLL().Get().Single(p => p.flag_type == 7);
            using (var frm = new FrmPayment(Cart(), member, null, ""))
            {
                Open(frm);
                // The points rules load after opening; the points button is pressed only after
                // they arrive.
                Pump(() => Get<Tb_JfdxQuery>(frm, "_JfdxQuery") != null);
                using (var pwd = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // The trade password window opens modally inside jfdxBack_Click. The timer
                    // types the password and confirms from within that loop. txtValue is looked up
                    // on FrmKeypad, the type that declares it.
                    pwd.Tick += (s, e) => Application.OpenForms.OfType<FrmMemberTradePwd>().ToList().ForEach(f =>
                    {
                        ((TextBox)typeof(FrmKeypad).GetField("txtValue", Flags).GetValue(f)).Text = "123456";
                        typeof(FrmMemberTradePwd).GetMethod("btnConfirm_Click", Flags).Invoke(f, new object[] { null, null });
                    });
                    pwd.Start();
                    typeof(FrmPayment).GetMethod("jfdxBack_Click", Flags).Invoke(frm, new object[] { null, null });
                }
                // 300 points at 100 per yuan gives a points payment of exactly 3.
                Assert.Equal(3m, frm._sks.Single(a => a.id_pay == jfdxPay.id).je);
                var box = Get<TextBox>(frm, "txt_jfdx_je");
                // Enter is raised before the text changes, following the real focus order, so
                // Leave sees an edit made inside the box.
                typeof(FrmPayment).GetMethod("txt_jfdx_je_Enter", Flags).Invoke(frm, new object[] { box, EventArgs.Empty });
                // 1.5 is not a whole number of yuan, so leaving the box brings up a prompt.
                box.Text = "1.5";
                using (var ok = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // Closes the prompt that Leave opens, so the handler can return.
                    ok.Tick += (s, e) => Application.OpenForms.OfType<Utility.Messages>().ToList().ForEach(m => m.Close());
                    ok.Start();
                    typeof(FrmPayment).GetMethod("txt_jfdx_je_Leave", Flags).Invoke(frm, new object[] { box, EventArgs.Empty });
                }
                // Whatever amount the edit ends with, the label must equal the sum of the points
                // payment lines.
                Assert.Equal(frm._sks.Where(a => a.id_pay == jfdxPay.id).Sum(a => a.je), decimal.Parse(Get<Label>(frm, "lbl_jedx_je").Text));
            }
        }

        /// <summary>简易结账窗口(FrmPaymentSimple)的优惠券键: 券框(FrmCoupon)里选的 9 折券被锁定, 记作一笔优惠券收款</summary>
        [Fact]
        public void Simple_payment_books_the_coupon_chosen_in_the_coupon_window()
        {
            string couponId = NewCoupon();
            var member = (Member)new MemberBLL().GetMemberByPhone("13800000001", "").Data;
            using (var frm = new FrmPaymentSimple(Cart(), member, LogonModel.user, ""))
            {
                Open(frm);
                // The picker chooses the fresh coupon in the modal coupon window that the simple
                // window's coupon key opens.
                using (CouponPicker(couponId))
                    typeof(FrmPaymentSimple).GetMethod("btnYHQ_Click", Flags).Invoke(frm, new object[] { null, null });
                var couponPay = new Tb_PayBLL().Get().Single(p => p.flag_type == (int)PayType.coupon);
                // Waits until a payment line with the coupon pay type's id exists, meaning the
                // coupon was booked.
                Pump(() => frm._sks?.Any(a => a.id_pay == couponPay.id) == true);
                // The simple window keeps the chosen coupon in its _coupon field.
                Assert.Equal(couponId, ((CouponModel)typeof(FrmPaymentSimple).GetField("_coupon", Flags).GetValue(frm)).couponId);
            }
        }

        /// <summary>打包单(flag_type 2, 每件打包费 0.5, 两行)打开扫码结账窗口(FrmPaymentScan): 交给收银界面的应收(TransfEventYsJe)是商品 32.10 加一次打包费 1.50</summary>
        [Fact]
        public void Scan_pay_window_of_a_packing_order_hands_back_the_amount_with_the_packing_fee_once()
        {
            var lines = Cart();
            // A packing fee of 0.5 per unit on both lines.
            lines.ForEach(a => a.dj_dabao = 0.5m);
            decimal? je_ys = null;
            // flag_type 2 in the Hashtable marks the order as a packing order.
            using (var frm = new FrmPaymentScan(lines, null, null, LogonModel.user, "", "", Guid.NewGuid().ToString(), new Td_Pos_1BLL().BuildBillDhNumber, new System.Collections.Hashtable { { "flag_type", 2 } }))
            {
                // The window reports the receivable to the cashier screen through this event, so
                // the test captures the value there.
                frm.TransfEventYsJe += a => je_ys = a;
                frm.Show();
                Pump(() => je_ys != null);
            }
            // 1 + 2 units at 0.5 each gives a fee of 1.50; 32.10 + 1.50 = 33.60, so the fee is
            // counted once.
            Assert.Equal(33.60m, je_ys);
        }

        /// <summary>会员 13800000001 的现金单整单退款: 没有储值卡或次卡要退时 hy_refund 不算失败, 退货单存入本地库</summary>
        [Fact]
        public void Member_cash_bill_is_refunded_whole()
        {
            var member = (Member)new MemberBLL().GetMemberByPhone("13800000001", "").Data;
            // The extra constructor arguments and the empty payment list open the window for a
            // refund of the whole bill.
            using (var frm = new FrmPayment(Cart(), member, null, "", "", false, 1, null, new List<Td_Pos_Sk>()))
            {
                Open(frm);
                // The balance label leaves "0.00" once the member's account has loaded.
                Pump(() => Get<Label>(frm, "memberYe").Text != "0.00");
                // 会员有余额, 窗口先选了充值卡(退款也列出充值卡): 收银员点现金
                ChooseCash(frm);
                typeof(FrmPayment).GetMethod("btnConfirm_Click", Flags).Invoke(frm, new object[] { null, null });
                Pump(() => frm.DialogResult == DialogResult.OK);
                var head = Get<Td_Pos_1>(frm, "_head");
                // LS020 is the return bill type, and the bill is tied to the member's id.
                Assert.Equal("LS020|" + member.baseinfo.id, StandIn.BillScalar("select bm_djlx || '|' || id_hy from td_ls_1 where id = @p0", head.id));
            }
        }

        /// <summary>收银员 1001 没有兑奖、取货、毛利查询、整单打折、整单取消的权限: GrantBLL 的级别是窗体读的 DataError/Hidden/Hint/Warning, 要授权; 店长 1002 能授权</summary>
        [Fact]
        public void Cashier_is_asked_to_authorise_prize_pickup_margin_and_whole_bill_discount_and_cancel_and_the_manager_may()
        {
            // 数据交换下载的权限表, 登录时取收银员的权限(FrmLogin)
            foreach (var table in new[] { "tb_pos_function", "tb_user_role", "tb_role_pos_function" })
                server.Download(table);
            // Loads the cashier's function permissions from the downloaded tables.
            Assert.True(new GrantBLL().GetPosUserFunction().Success);
            string manager = server.ServerScalar("select id from tb_user where username = '1002'");
            // Each function is paired with the ErrorLevel that IsGrant must report for the
            // cashier.
            foreach (var (function, level) in new[] { (BmFunction.兑奖, ErrorLevel.DataError), (BmFunction.会员寄存取货_67, ErrorLevel.Hidden), (BmFunction.MlCx, ErrorLevel.Hint), (BmFunction.FRM_ZDDZ, ErrorLevel.Warning), (BmFunction.整单取消, ErrorLevel.Warning) })
            {
                var br = new GrantBLL().IsGrant(function);
                Assert.False(br.Success, function.ToString());
                Assert.Equal(level, br.Level);
                // The manager's user id is passed, and the same function must be granted for them.
                Assert.True(new GrantBLL().IsGrantHeight(function, manager).Success, function.ToString());
            }
            // Clears the static cached function list so later tests do not see the permissions
            // loaded here.
            typeof(GrantBLL).GetField("function_Query", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>更多… → 标签打印: MainController.FrmLabelPrint 造出标签打印页, 页面按屏幕大小减 100 定尺寸</summary>
        [Fact]
        public void Label_print_page_is_made_once()
        {
            // Nulling the cached page makes the next get build a new one.
            MainController.FrmLabelPrint = null;
            var page = MainController.FrmLabelPrint;
            // A second get returns the same instance, so the page is built once.
            Assert.Same(page, MainController.FrmLabelPrint);
            Assert.Equal(Screen.PrimaryScreen.Bounds.Width - 100, page.Width);
            page.Dispose();
            // The page is disposed and the cache cleared, so no disposed page stays cached for
            // later code.
            MainController.FrmLabelPrint = null;
        }
    }
}
