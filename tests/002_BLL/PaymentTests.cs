using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UI;
using Utility;
using Xunit;
using static Model.Enums;

namespace Tests.Bll
{
    /// <summary>
    /// 收款界面(FrmPayment)的其他付款方式, 经 POS 自己的 BLL 到替身服务器: 会员余额, 优惠券, 积分抵现, 扫码支付, 组合支付.
    /// </summary>
    [Collection("BLL database")]
    public class PaymentTests : IClassFixture<StandIn>
    {
        readonly StandIn server;

        /// <summary>
        /// xUnit hands every test in the class the same StandIn instance through IClassFixture.
        /// </summary>
        public PaymentTests(StandIn server)
        {
            this.server = server;
        }

        /// <summary>
        /// Fails the test with the server's messages when the lookup fails, so later casts never
        /// see a failed result. Tests call it again after paying so the balance is reread from the
        /// server rather than taken from the stale object.
        /// </summary>
        static Member Find(string phone)
        {
            var br = new MemberBLL().GetMemberByPhone(phone, "");
            Assert.True(br.Success, string.Join(",", br.Message));
            return (Member)br.Data;
        }

        /// <summary>
        /// A minimal sale head whose detail, receivable and receivable-detail totals all equal je,
        /// with discount 1, a fresh id and a bill number from BuildBillDhNumber. Without a member,
        /// id_hy stays null.
        /// </summary>
        static Td_Pos_1 Head(decimal je, Member member = null) => new Td_Pos_1
        {
            id = Guid.NewGuid().ToString(), dh = new Td_Pos_1BLL().BuildBillDhNumber, bm_djlx = FlagDjlx.Sale.ToString(), bm_djlx_origin = "", zk = 1, id_hy = member?.baseinfo.id,
            rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), je_mxtotal = je, je_ys = je, je_ys_mxtotal = je,
        };

        /// <summary>FrmPayment 储值卡付款(hy_pay 经 SaveBillBLL.Pay 到 CzkPayBLL): 服务器上的余额减少; 密码不对的被拒</summary>
        [Fact]
        public void Member_balance_pay_lowers_the_balance_on_the_server()
        {
            var member = Find("13800000001");
            // A null je_qm counts as a zero balance, so the expected value after paying is still
            // defined.
            decimal before = member.je.je_qm ?? 0;
            var head = Head(12.5m, member);

            // The password goes in as the MD5 of the plain text, and the bill number doubles as
            // the payment number. Body and lines are empty because only the paid amount matters
            // here.
            var br = new SaveBillBLL().Pay(head, new List<Td_Pos_2>(), new List<Line>(), 12.5m, PayType.Czk, EncryptUtil.Md5("123456"), head.dh, false, member);

            Assert.True(br.Success, string.Join(",", br.Message));
            // Both the amount returned by the payment and a fresh server lookup must show the
            // deduction; for example, a balance of 100 becomes 87.5.
            Assert.Equal(before - 12.5m, JsonConvert.DeserializeObject<hyPayResult>(br.Data.ToString()).je_qm);
            Assert.Equal(before - 12.5m, Find("13800000001").je.je_qm);
            // The second payment sends an unhashed wrong password under its own payment number
            // (head.dh + "x"), so it cannot be taken as a repeat of the first payment.
            var wrong = new SaveBillBLL().Pay(Head(1, member), new List<Td_Pos_2>(), new List<Line>(), 1, PayType.Czk, "000000", head.dh + "x", false, member);
            Assert.False(wrong.Success);
        }

        /// <summary>CouponController.GetList, FrmPayment 锁券(LockCoupon) 与结算后的 ConsumeById</summary>
        [Fact]
        public void Coupon_is_offered_locked_for_its_discount_and_spent()
        {
            var member = Find("13800000001");
            var head = Head(60, member);
            // One cart of 6 × 10 = 60 is serialized once and reused for the offer, the lock and
            // the spend, so the server judges the same order each time.
            string items = JsonConvert.SerializeObject(new List<Tb_Shopsp_Coupon> { new Tb_Shopsp_Coupon { xh = 1, sp = "SP", mc_sp = "饼干", sl = 6, dj = 10, je = 60, je_pay = 60, je_nopromote = 60 } }, "");
            var coupons = new CouponBLL();
            // Re-queries the offer list on every call; it runs once before the lock and once after
            // the spend.
            List<CouponModel> Offered()
            {
                var br = coupons.GetAllByOrderInfo(new Hashtable { { "je", 60m }, { "je_pay", 60m }, { "id_hy", member.baseinfo.id }, { "orderItem", items } });
                Assert.True(br.Success, string.Join(",", br.Message));
                return JsonConvert.DeserializeObject<List<CouponModel>>(br.Data.ToString());
            }
            // Single fails whether the coupon is missing or listed twice. The server grants a
            // je_use of 5 on this 60 bill.
            var coupon = Offered().Single(a => a.couponId == "YHQ2401010001");
            Assert.Equal(5, coupon.je_use);

            // The lock ties the coupon to this bill number and sends the client API version.
            var locked = coupons.LockCoupon(new Hashtable { { "couponId", coupon.couponId }, { "dh", head.dh }, { "je", 60m }, { "je_pay", 60m }, { "id_hy", member.baseinfo.id }, { "orderItem", items }, { "version", VersionUtil.APIVERSION } });
            Assert.True(locked.Success, string.Join(",", locked.Message));
            Assert.Equal(5, JsonConvert.DeserializeObject<lockCoupon_resutl>(locked.Data.ToString()).discountAmount);
            // The spend sends the member under the key "member", not "id_hy", and a paid amount of
            // 60 − 5 = 55.
            var spent = coupons.ConsumeById(new Hashtable { { "couponId", coupon.couponId }, { "dh", head.dh }, { "je", 60m }, { "je_pay", 55m }, { "member", member.baseinfo.id }, { "orderItem", items } });

            Assert.True(spent.Success, string.Join(",", spent.Message));
            // A spent coupon must drop out of the offer list.
            Assert.DoesNotContain(Offered(), a => a.couponId == coupon.couponId);
        }

        /// <summary>FrmPayment 积分抵现: JfdxQuery 给出可抵金额(100 积分抵 1 元), MemberJfdx 扣掉积分</summary>
        [Fact]
        public void Points_are_redeemed_as_cash()
        {
            var member = Find("13800000002");
            var bll = new MemberBLL();
            // Rereads jf_qm from the server on every call, so before and after values are
            // independent queries.
            decimal Points() => JsonConvert.DeserializeObject<hy_jf>(bll.MemberJfQuery(member.baseinfo.id).Data.ToString()).jf_qm;
            decimal before = Points();
            var query = bll.JfdxQuery(new Hashtable { { "id_hy", member.baseinfo.id }, { "je_ys", 30m } });
            Assert.True(query.Success, string.Join(",", query.Message));
            // The offered amount is expected to be floor(points / 100); for example, 250 points
            // gives 2.
            Assert.Equal(Math.Floor(before / 100), JsonConvert.DeserializeObject<Tb_JfdxQuery>(query.Data.ToString()).je_dx);
            var head = Head(30, member);

            // Redeems 2, which at 100 points per unit costs 200 points. flag_notcheck_hypwd is 0,
            // so the hashed password is sent.
            var br = bll.MemberJfdx(new Hashtable { { "bm_djlx", head.bm_djlx }, { "dh", head.dh }, { "id_bill", head.id }, { "id_hy", member.baseinfo.id }, { "je_dx", 2m }, { "je_ys", 30m },
                { "password", EncryptUtil.Md5("123456") }, { "flag_notcheck_hypwd", 0 } });

            Assert.True(br.Success, string.Join(",", br.Message));
            Assert.Equal(before - 200, Points());
        }

        /// <summary>FrmPayment.hy_pay: 积分抵现与储值卡同单一并扣(PayandJfdx), 积分抵现的支付方式与单独抵现时同一个; 服务器上余额与积分都减少</summary>
        [Fact]
        public void Points_with_stored_value_lower_balance_and_points_on_the_server()
        {
            var member = Find("13800000001");
            var bll = new MemberBLL();
            decimal Points() => JsonConvert.DeserializeObject<hy_jf>(bll.MemberJfQuery(member.baseinfo.id).Data.ToString()).jf_qm;
            // The balance comes from the earlier Find; the points come from a fresh query.
            decimal balance = member.je.je_qm ?? 0, points = Points();
            var head = Head(12, member);
            // Both payment lines must use methods from the configured list: one found by flag_type
            // czkpay and one by jfdxpay.
            var pays = new Tb_PayBLL().Get();
            var czk = pays.Single(a => a.flag_type == (int)PayType.czkpay);
            var sks = new List<Td_Pos_Sk>();
            string dh_pay = "";
            decimal yishou = 0;
            // Records a points-redemption payment line of 5 and passes 5 again as the later amount
            // argument. dh_pay and yishou are passed by ref and carry over between the two Update
            // calls.
            new Td_Pos_SkBLL().Update(sks, head, pays.Single(a => a.flag_type == (int)PayType.jfdxpay), 5, ref dh_pay, ref yishou, 5, null, "", "", member.baseinfo.id);
            // Cleared before the second line, in the same way as between the card and cash lines
            // in the split test.
            dh_pay = "";
            new Td_Pos_SkBLL().Update(sks, head, czk, 7, ref dh_pay, ref yishou, 0, null, "", "", member.baseinfo.id);
            // The form is built with no lines; the state that hy_pay reads is then written into
            // its fields by reflection.
            using (var frm = new FrmPayment(new List<Line>(), member, LogonModel.user, ""))
            {
                // Writes a field by name whatever its visibility. A misspelled name makes GetField
                // return null, so SetValue throws.
                void Set(string field, object value) => typeof(FrmPayment).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(frm, value);
                Set("_head", head);
                Set("_body", new List<Td_Pos_2>());
                Set("_sks", sks);
                Set("_allpays", pays);
                // select_jfdx set to true makes hy_pay carry the points line together with the
                // stored-value charge.
                Set("select_jfdx", true);
                Set("_id_pay_czk", czk.id);
                Set("_pay_pwd_czk", EncryptUtil.Md5("123456"));
                // This member entry carries the 7 to charge against the balance, with the hashed
                // password.
                frm._member_mores.Add(new Member_More { id_hy = member.baseinfo.id, pwd = EncryptUtil.Md5("123456"), je = 7 });

                // hy_pay is private, so it is invoked by reflection; any exception it throws
                // arrives wrapped in a TargetInvocationException.
                var br = (BaseResult)typeof(FrmPayment).GetMethod("hy_pay", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);

                Assert.True(br.Success, string.Join(",", br.Message));
            }
            Assert.Equal(balance - 7, Find("13800000001").je.je_qm);
            // 5 redeemed at 100 points each takes 500 points.
            Assert.Equal(points - 500, Points());
        }

        /// <summary>FrmPaymentProcess: 扫码支付(微信)送到支付网关替身, 未付时是"用户支付中"; 测试自己标为已付后查询成功</summary>
        [Fact]
        public void Scan_pay_stays_unpaid_until_the_gateway_reports_it_paid()
        {
            var head = Head(8.8m);
            string dh_pay = new Td_Pos_1BLL().BuildBillNumber;

            var br = new SaveBillBLL().Pay(head, new List<Td_Pos_2>(), new List<Line>(), 8.8m, PayType.wxpay, "134567890123456789", dh_pay);

            // While the gateway still reports the order unpaid, Pay fails and returns a query
            // Hashtable in Data.
            Assert.False(br.Success);
            var query = Assert.IsType<Hashtable>(br.Data);
            // The same Hashtable drives both queries; only the SetPaid in between changes the
            // outcome.
            var unpaid = new PaymentBLL().QueryPayResult(query);
            Assert.False(unpaid.Success);
            Assert.Equal("订单状态：用户支付中或等待输入密码", unpaid.Message.Single());
            server.SetPaid(dh_pay);
            var paid = new PaymentBLL().QueryPayResult(query);
            Assert.True(paid.Success, string.Join(",", paid.Message));
            // A paid result must carry a gateway transaction id.
            Assert.False(string.IsNullOrEmpty(((PayResultQuery)paid.Data).transaction_id));
        }

        /// <summary>FrmPaymentScan 支付码识别会员(WxPayBLL.Zfm_Sb_Hy): 网关认不出付款码的用户时, 识别报失败</summary>
        [Fact]
        public void Payment_code_the_gateway_cannot_resolve_finds_no_member()
        {
            var br = new WxPayBLL().Zfm_Sb_Hy(new Hashtable { { "auth_code", "134567890123456789" } });

            Assert.False(br.Success);
        }

        /// <summary>组合支付: 先刷银行卡 10 元, 余下的 9.5 元付现金; 一张零售单, 两条收款</summary>
        [Fact]
        public void Split_card_and_cash_saves_one_bill_with_two_payment_lines()
        {
            var head = Head(19.5m);
            // One line of 3 × 6.5 = 19.5, which matches the head totals.
            var body = new List<Td_Pos_2> { new Td_Pos_2 { id = Guid.NewGuid().ToString(), id_bill = head.id, xh = 1, id_sp = "93e0587d-561e-5831-9336-36b7828f4ce4", id_shopsp = "a0e45b84-f0c5-5393-9b6e-f93c9b976c0d",
                sl = 3, dj = 6.5m, dj_ls = 6.5m, zk = 1, je = 19.5m, je_zk = 19.5m, je_ys = 19.5m, rq_create = head.rq } };
            var sks = new List<Td_Pos_Sk>();
            var pays = new Tb_PayBLL().Get();
            string dh_pay = "";
            decimal yishou = 0;
            var sk = new Td_Pos_SkBLL();
            // Card 10, then cash 9.5; yishou accumulates across both calls to 19.5.
            Assert.True(sk.Update(sks, head, pays.Single(a => a.flag_type == (int)PayType.bank), 10, ref dh_pay, ref yishou, 0, null, "", "", null).Success);
            dh_pay = "";
            Assert.True(sk.Update(sks, head, pays.Single(a => a.flag_type == (int)PayType.cash), 9.5m, ref dh_pay, ref yishou, 0, null, "", "", null).Success);

            // Save writes the bill to the pos tables, and Transfer then moves it into the retail
            // tables that the queries below read.
            Assert.True(new SaveBillBLL().Save(head, body, sks).Success);
            Assert.True(new SaveBillBLL().Transfer(head.id, head, body, sks).Success);

            Assert.Equal("1", StandIn.BillScalar("select count(*) from td_ls_1 where id = @p0", head.id));
            // Casting to real makes SQLite print 10 as "10.0", and ordering by xh puts the card
            // line first.
            Assert.Equal("10.0,9.5", StandIn.BillScalar("select group_concat(je) from (select cast(je as real) je from td_ls_sk where id_bill = @p0 order by xh)", head.id));
        }
    }
}
