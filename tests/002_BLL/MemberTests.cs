/*
 * Runs member scenarios end to end against one StandIn instance that xUnit shares across the
 * class. The class is in the "BLL database" collection, so it does not run in parallel with the
 * other classes in that collection, and every test sees the data that earlier tests left. Most
 * tests call MemberBLL and related BLL classes directly. Others open member forms, reach private
 * members by reflection, and use Answering to accept the message boxes those forms raise. Find,
 * Head, AddMember and BuyTimeCard build the shared inputs, and each added member uses its own
 * phone number.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UI;
using Utility;
using Xunit;
using static Model.Enums;

namespace Tests.Bll
{
    /// <summary>
    /// 会员(FrmMemberAdd, FrmMember, FrmMemberJeCz, FrmMemberCKBuy/CKCK/CKTK, FrmMemberDH, 收银时的会员), 经 MemberBLL 等到替身服务器.
    /// </summary>
    [Collection("BLL database")]
    public class MemberTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// Ids of the cash payment, the water good and the water times card, judged by how the
        /// tests pass them as id_pay, id_sp and id_timecard.
        /// </summary>
        const string Cash = "52bad4d4-da4d-5a63-92ae-c2c1257fa353", Water = "7cb9bfe1-b282-5003-980a-54b14dc5ac18", WaterCard = "28911d10-ea23-57ec-ab11-3a4571f5187f";
        /// <summary>
        /// Kept for the server-side helpers Download, ServerScalar, SetPaid and IdShop; Execute,
        /// Scalar, BillScalar and Reset are called on the StandIn type itself.
        /// </summary>
        readonly StandIn server;
        readonly MemberBLL bll = new MemberBLL();

        public MemberTests(StandIn server)
        {
            this.server = server;
        }

        /// <summary>
        /// Callers pass either a phone, or an empty phone with a member id. The assertion message
        /// joins the BLL messages, so a failed lookup shows its reason.
        /// </summary>
        Member Find(string phone, string id_hy = "")
        {
            var br = bll.GetMemberByPhone(phone, id_hy);
            Assert.True(br.Success, string.Join(",", br.Message));
            return (Member)br.Data;
        }

        /// <summary>
        /// Builds a sale header tied to the member, with a new Guid id, a fresh BuildBillDhNumber
        /// and rq in the format yyyy-MM-dd HH:mm:ss.
        /// </summary>
        static Td_Pos_1 Head(Member member) => new Td_Pos_1
        {
            id = Guid.NewGuid().ToString(), dh = new Td_Pos_1BLL().BuildBillDhNumber, bm_djlx = FlagDjlx.Sale.ToString(), bm_djlx_origin = "", zk = 1, id_hy = member.baseinfo.id,
            rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
        };

        /// <summary>FrmMemberAdd 新增, 按手机号找回, FrmMemberJeCz 充值 100 (规则送 10): 服务器上的余额增加</summary>
        [Fact]
        public void Added_member_is_found_by_phone_and_topped_up()
        {
            // The keys are spelled the way the BLL reads them, "falg_" included. rq_b is today at
            // midnight and rq_e is far in the future, so the member is valid now.
            var add = bll.Add(new Hashtable { { "membercard", "" }, { "phone", "13912340001" }, { "name", "王新" }, { "id_hyfl", "2e4713f4-aa32-5f12-a507-622410fa41aa" }, { "birthday", "1900-01-01" },
                { "flag_nl", 0 }, { "flag_sex", 1 }, { "password", "654321" }, { "jf_qc", "" }, { "je_qc", 0m }, { "rq_b", DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00" },
                { "rq_e", "2099-12-31 23:59:59" }, { "credentialno", "" }, { "address", "" }, { "falg_jf", (byte)1 }, { "falg_cz", (byte)1 }, { "zk", 1m } });
            Assert.True(add.Success, string.Join(",", add.Message));

            var member = Find("13912340001");
            // Comparing with the id returned by Add proves that the phone lookup found the record
            // just created.
            Assert.Equal(add.Data.ToString(), member.baseinfo.id);
            Assert.Equal("王新", member.baseinfo.name);
            var given = bll.GivenQuery(new Hashtable { { "id_hy", member.baseinfo.id }, { "je", 100m } });
            Assert.True(given.Success, string.Join(",", given.Message));
            string dh = new Td_Pos_1BLL().BuildBillNumber;
            // The payload carries je 100 and je_zs 10, with skList holding one cash line of 100
            // under the same dh as the top-up.
            var cz = bll.MemberJeCz(new Hashtable { { "id_hy", member.baseinfo.id }, { "je", 100m }, { "je_zs", 10m }, { "id_pay", Cash }, { "flag_alloweditzsje", 0 }, { "dh", dh }, { "id_jbr", null },
                { "skList", JsonConvert.SerializeObject(new List<pay_info> { new pay_info { dh_pay = dh, id_pay = Cash, flag_type = 1, je = 100 } }, "") } });
            Assert.True(cz.Success, string.Join(",", cz.Message));
            // cz.Data is JSON for Tb_HyCzzs. Single requires the rule to have given exactly one
            // good, and that good must be the water.
            Assert.Equal(Water, JsonConvert.DeserializeObject<Tb_HyCzzs>(cz.Data.ToString()).czrule_zssp.Single().id_sp);
            member = Find("", member.baseinfo.id);
            // The new member started with je_qc 0, so 100 paid plus 10 given gives je_qm +
            // je_qm_zs = 110.
            Assert.Equal(110, member.je.je_qm + member.je.je_qm_zs);
        }

        /// <summary>FrmMemberHyUpgradeNew 付费升级单: 用结账单模板 100(免驱动打印)打到替身串口打印机</summary>
        [Fact]
        public void Upgrade_receipt_prints_on_the_checkout_template()
        {
            var member = Find("13800000002");
            // The delete runs first so that inserting the fixed id "100" cannot clash with a row
            // left from an earlier run.
            StandIn.Execute("delete from ts_print_template where id = '100'");
            new Ts_Print_TemplateBLL().Insert(new Ts_Print_Template { Id = "100", Name = "结账单模板", Type = 1, Size = 58, Style = "2", Port = "COM1", Count = 1, Blank = 1 });
            string printed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Printer", "COM1.txt");
            // The output file is removed so that the assertion reads only what this print wrote.
            File.Delete(printed);

            var result = new PrinterBLL().Print_Hyup(new Hashtable { { "member", member }, { "dh", "UP-1" }, { "title", "会员付费升级单" }, { "je", 50m },
                { "new_buy_hy", new buy_hyfl { mc_hyfl = "金卡会员" } }, { "old_hyfl", new Tb_Hyfl { mc = "银卡会员" } } });

            Assert.True(result.Success, string.Join(",", result.Message));
            Assert.Contains("现会员等级：金卡会员", File.ReadAllText(printed));
        }

        /// <summary>FrmMemberCKBuy 买一张 10 次的次卡, FrmPayment 用次卡付一瓶水, 另一行现金付(ckxf): 服务器上剩 9 次; 本地次卡流水只记次卡那行, 记次卡的 id</summary>
        [Fact]
        public void Times_card_is_bought_and_one_time_used()
        {
            var member = Find("13800000001");
            string dh = new Td_Pos_1BLL().BuildBillNumber;
            // Buys one 10-time water card for 15, paid in cash, with sk_data holding one matching
            // payment line.
            var buy = new Tb_Hy_TimeCardBLL().TimeCardBuy(new Hashtable
            {
                { "data", JsonConvert.SerializeObject(new List<Tb_Hy_TimeCard_Buy> { new Tb_Hy_TimeCard_Buy { id_hy = member.baseinfo.id, id_timecard = WaterCard, times = "10",
                    day_b = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), day_e = DateTime.Now.AddYears(70).ToString("yyyy-MM-dd HH:mm:ss"), je = "15", sl = "1", password = EncryptUtil.Md5("123456") } }, "") },
                { "flag_paytype", 1 }, { "id_pay", Cash }, { "je_pay", 15m }, { "dh", dh }, { "id_jbr", null }, { "flag_notcheck_hypwd", "0" },
                { "sk_data", JsonConvert.SerializeObject(new List<Tb_Hy_TimeCard_sk> { new Tb_Hy_TimeCard_sk { flag_paytype = 1, id_pay = Cash, je_pay = 15, sort_id = 1 } }, "") },
            });
            Assert.True(buy.Success, string.Join(",", buy.Message));
            member = Find("", member.baseinfo.id);
            Assert.Equal(10, member.timescard.Single(a => a.id_timecard == WaterCard).times_qm);

            var head = Head(member);
            var timescard = new List<Timescard_Query>();
            // The first line uses the card for sl 1; the second has no id_timecard and sl 2.
            // timescard is filled by ref with the card totals after use.
            var used = new Tb_Hy_TimeCardBLL().ckxf(member, head, new List<Td_Pos_2> { new Td_Pos_2 { id = Guid.NewGuid().ToString(), id_bill = head.id, id_sp = Water, id_timecard = WaterCard, sl = 1 },
                new Td_Pos_2 { id = Guid.NewGuid().ToString(), id_bill = head.id, id_sp = Water, sl = 2 } }, ref timescard);

            Assert.True(used.Success, string.Join(",", used.Message));
            // 10 - 1 = 9: only the card line is deducted, and the second line's 2 are not.
            Assert.Equal(9, timescard.Single().times_qm_total);
            Assert.Equal(9, Find("", member.baseinfo.id).timescard.Single(a => a.id_timecard == WaterCard).times_qm);
            // group_concat over this bill's flow rows yields one "id|times" pair per row. The
            // single pair WaterCard|1 proves that only the card line was logged.
            Assert.Equal(WaterCard + "|1", StandIn.Scalar("select group_concat(id_timecard || '|' || times) from tz_hy_timecardflow where dh = @p0", head.dh));
        }

        /// <summary>FrmMemberAdd 新增会员(密码 654321, 长期有效), 按手机号找回</summary>
        Member AddMember(string phone, string name)
        {
            var add = bll.Add(new Hashtable { { "membercard", "" }, { "phone", phone }, { "name", name }, { "id_hyfl", "2e4713f4-aa32-5f12-a507-622410fa41aa" }, { "birthday", "1900-01-01" },
                { "flag_nl", 0 }, { "flag_sex", 1 }, { "password", "654321" }, { "jf_qc", "" }, { "je_qc", 0m }, { "rq_b", DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00" },
                { "rq_e", "2099-12-31 23:59:59" }, { "credentialno", "" }, { "address", "" }, { "falg_jf", (byte)1 }, { "falg_cz", (byte)1 }, { "zk", 1m } });
            Assert.True(add.Success, string.Join(",", add.Message));
            return Find(phone);
        }

        /// <summary>FrmMemberCKBuy: AddMember 的会员以 pay 付 je 元买一张 10 次的水卡(单号 dh, 支付单号 dh_Pay)</summary>
        static void BuyTimeCard(Member member, decimal je, Tb_Pay pay, string dh, string dh_Pay = null)
        {
            // je goes in as a string in the buy record and as a decimal in the payment. The card
            // password is the Md5 of AddMember's password. dh_Pay stays null unless a payment
            // number is passed.
            var buy = new Tb_Hy_TimeCardBLL().TimeCardBuy(new Hashtable
            {
                { "data", JsonConvert.SerializeObject(new List<Tb_Hy_TimeCard_Buy> { new Tb_Hy_TimeCard_Buy { id_hy = member.baseinfo.id, id_timecard = WaterCard, times = "10",
                    day_b = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), day_e = DateTime.Now.AddYears(70).ToString("yyyy-MM-dd HH:mm:ss"), je = je.ToString(), sl = "1", password = EncryptUtil.Md5("654321") } }, "") },
                { "flag_paytype", pay.flag_type }, { "id_pay", pay.id }, { "je_pay", je }, { "dh", dh }, { "id_jbr", null }, { "flag_notcheck_hypwd", "0" },
                { "sk_data", JsonConvert.SerializeObject(new List<Tb_Hy_TimeCard_sk> { new Tb_Hy_TimeCard_sk { flag_paytype = pay.flag_type, id_pay = pay.id, je_pay = je, sort_id = 1, dh_Pay = dh_Pay } }, "") },
            });
            Assert.True(buy.Success, string.Join(",", buy.Message));
        }

        /// <summary>
        /// 提示框与确认框一律按"确定"并记下文字; 其间执行 act, 再跑消息循环到 done, 或到提示里有"失败"/"不可", 至多 30 秒. 返回记下的提示
        /// </summary>
        static List<string> Answering(Action act, Func<bool> done)
        {
            // Gathers the text of every open Messages form on each tick, joining its controls'
            // texts with spaces.
            var messages = new List<string>();
            using (var confirm = new Timer { Interval = 100 })
            {
                confirm.Tick += (s, e) => Application.OpenForms.OfType<Utility.Messages>().ToList().ForEach(m =>
                {
                    messages.Add(string.Join(" ", m.Controls.Cast<Control>().Select(c => c.Text)));
                    // Setting DialogResult on a modal form closes it; the ticks fire inside that
                    // form's modal loop.
                    m.DialogResult = DialogResult.OK;
                });
                confirm.Start();
                // act runs after the timer starts, so any box that act raises is answered.
                act();
                var until = DateTime.Now.AddSeconds(30);
                // The loop stops on done(), on any message containing 失败 or 不可, or after 30
                // seconds. It never asserts; callers check the result and print the messages.
                while (!done() && !messages.Any(a => a.Contains("失败") || a.Contains("不可")) && DateTime.Now < until)
                {
                    // DoEvents lets timer ticks and form events run while the loop waits, and
                    // Sleep(20) keeps the loop from spinning.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
            return messages;
        }

        /// <summary>
        /// FrmMemberCKCK: 同一种次卡买了两张(15 元与 20 元, 各 10 次), 两行一起消费 1 次: 单据按各自的单次价 1.5 与 2 记, 共 3.5
        /// (收银员 1001 没有查看次卡的权限, 由店长 1002 操作)
        /// </summary>
        [Fact]
        public void Two_cards_of_one_type_at_different_prices_are_each_charged_their_own_price()
        {
            var member = AddMember("13912340002", "赵次卡");
            var cash = new Tb_Pay { id = Cash, flag_type = 1 };
            // Two cards of one type at 15 and 20, 10 times each, give per-use prices of 1.5 and 2.
            BuyTimeCard(member, 15m, cash, new Td_Pos_1BLL().BuildBillNumber);
            BuyTimeCard(member, 20m, cash, new Td_Pos_1BLL().BuildBillNumber);
            member = Find("", member.baseinfo.id);

            // The permission tables are downloaded so that GetPosUserFunction can load the rights
            // of user 1002.
            foreach (var table in new[] { "tb_pos_function", "tb_user_role", "tb_role_pos_function" })
                server.Download(table);
            // The current user is kept so that the finally block can restore it.
            var cashier = LogonModel.user;
            LogonModel.user = new Tb_User { id = server.ServerScalar("select id from tb_user where username = '1002'"), username = "1002", bm = "1002", name = "店长" };
            // Reset is called after every change of LogonModel.user, both here and in finally.
            StandIn.Reset();
            Assert.True(new GrantBLL().GetPosUserFunction().Success);
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            try
            {
                using (var frm = new FrmMemberCKCK(member))
                {
                    var messages = Answering(() =>
                    {
                        frm.Show();
                        var rows = (List<Timescard_Query>)typeof(FrmMemberCKCK).GetField("bodyList", flags).GetValue(frm);
                        // bodyList is private; it holds one row per card, so two rows are
                        // expected.
                        Assert.Equal(2, rows.Count);
                        // Both rows are selected so that one use is taken from each card.
                        rows.ForEach(a => a.sel = true);
                        typeof(FrmMemberCKCK).GetMethod("btn_xf_Click", flags).Invoke(frm, new object[] { null, EventArgs.Empty });
                    }, () => frm.DialogResult == DialogResult.OK);
                    Assert.True(frm.DialogResult == DialogResult.OK, string.Join(" | ", messages));
                }
            }
            finally
            {
                LogonModel.user = cashier;
                StandIn.Reset();
                // Clears the static function_Query field so that the rights loaded for 1002 do not
                // stay after the user is restored.
                typeof(GrantBLL).GetField("function_Query", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }

            // 1.5 + 2 = 3.5; casting to real makes the scalar text "3.5".
            Assert.Equal("3.5", StandIn.BillScalar("select cast(je_ys as real) from td_ls_1 where id_hy = @p0", member.baseinfo.id));
        }

        /// <summary>收银时次卡商品(矿泉水)分两行各 6 瓶, 会员的水卡只剩 10 次: RefreshFormula 把第二行减到余下的 4 次, 两行合计不超过卡上的次数</summary>
        [Fact]
        public void Two_lines_of_a_times_card_good_use_no_more_than_the_card_holds()
        {
            var member = AddMember("13912340004", "孙次卡");
            BuyTimeCard(member, 15m, new Tb_Pay { id = Cash, flag_type = 1 }, new Td_Pos_1BLL().BuildBillNumber);
            member = Find("", member.baseinfo.id);
            // Two lines of the same good with sl 6 each, while the card holds 10.
            var lines = new[] { 1, 2 }.Select(xh => new Line { id = Guid.NewGuid().ToString(), xh = xh, id_sp = Water, id_shopsp = Water, mc = "矿泉水", sl = 6, dj = 2, dj_ls = 2, je = 12, zk = 1 }).ToList();

            new RefreshFormula().Refresh(ref lines, null, member, true);

            // 6 + 4 = 10: the first line keeps 6, and the second is cut from 6 to the 4 that
            // remain.
            Assert.Equal(new[] { 6m, 4m }, lines.Select(a => a.sl));
            Assert.All(lines, a => Assert.Equal(WaterCard, a.id_timecard));
        }

        /// <summary>FrmMemberCKTK 原路返回: 微信付 15 元买的次卡退 5 元, 支付网关替身上这笔支付只退了 5 元</summary>
        [Fact]
        public void Times_card_refunded_by_the_original_route_returns_only_the_amount_entered()
        {
            var member = AddMember("13912340003", "钱退卡");
            // Takes the first payment whose flag_type is wxpay.
            var wx = new Tb_PayBLL().Get().First(a => a.flag_type == (int)PayType.wxpay);
            var sale = new Td_Pos_1 { id = Guid.NewGuid().ToString(), dh = new Td_Pos_1BLL().BuildBillDhNumber, bm_djlx = "LS010", bm_djlx_origin = "", zk = 1, je_ys = 15, je_mxtotal = 15, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            string dh_pay = new Td_Pos_1BLL().BuildBillNumber;
            // Success is judged by Data being a Hashtable, not by the Success flag.
            var paid = new SaveBillBLL().Pay(sale, new List<Td_Pos_2>(), new List<Line>(), 15m, PayType.wxpay, "134567890123456789", dh_pay);
            Assert.True(paid.Data is Hashtable, string.Join(",", paid.Message));
            // SetPaid marks this payment as paid on the server so that it can be refunded by its
            // original route.
            server.SetPaid(dh_pay);
            // dh_pay serves as both the bill dh and dh_Pay, which links the card purchase to the
            // WeChat payment.
            BuyTimeCard(member, 15m, wx, dh_pay, dh_pay);
            member = Find("", member.baseinfo.id);
            // Mapper turns the member's single card into the type that FrmMemberCKTK's constructor
            // takes.
            var card = member.timescard.Single().Mapper<Timescard_Query, Timescard>();

            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var frm = new FrmMemberCKTK(member, card))
            {
                // The first Answering call waits until the form has filled its private _Order.
                var messages = Answering(frm.Show, () => typeof(FrmMemberCKTK).GetField("_Order", flags).GetValue(frm) != null);
                frm.Controls.Find("lbl_yingtui_je", true).Single().Text = "5";
                ((ComboBox)frm.Controls.Find("comboBox2", true).Single()).SelectedValue = "-1";
                messages.AddRange(Answering(() => typeof(FrmMemberCKTK).GetMethod("btn_xf_Click", flags).Invoke(frm, new object[] { null, EventArgs.Empty }),
                    () => frm.DialogResult == DialogResult.OK));
                Assert.True(frm.DialogResult == DialogResult.OK, string.Join(" | ", messages));
            }

            // Fees are stored times 100: the 5 entered gives 500 and the 15 paid gives 1500, so
            // only part of the payment was refunded.
            Assert.Equal("500|1500", server.ServerScalar("select refund_fee || '|' || total_fee from pos_pay_order where out_trade_no = @p0", dh_pay));
        }

        /// <summary>FrmMemberDH: 积分兑换商品(矿泉水 200 积分), JfEdit 扣掉积分</summary>
        [Fact]
        public void Points_are_exchanged_for_goods()
        {
            var member = Find("13800000002");
            var offer = bll.JfConvertSpQuery(member.baseinfo.id);
            Assert.True(offer.Success, string.Join(",", offer.Message));
            // Single requires exactly one water offer in the returned list.
            var sp = JsonConvert.DeserializeObject<JfConvertSp>(offer.Data.ToString()).rList.Single(a => a.id_sp == Water);
            // A null jf_qm counts as 0.
            decimal before = member.jf.jf_qm ?? 0;
            var head = Head(member);

            // jf is the negative of the offer's points, so the call deducts them for one item (sl
            // 1).
            var br = bll.JfEdit(new Hashtable { { "bm_djlx", "LS030" }, { "dh", head.dh }, { "id_bill", head.id }, { "id_hy", member.baseinfo.id }, { "jf", -sp.jf },
                { "json_param", JsonConvert.SerializeObject(new List<jfDhSp> { new jfDhSp { sort_id = "1", id_jfconvertsp = sp.id_jfconvertsp, sl = "1", jf = sp.jf.ToString(), day_b = sp.day_b, day_e = sp.day_e } }) } });

            Assert.True(br.Success, string.Join(",", br.Message));
            // Checks the balance that JfEdit returns; the next line checks what the server gives
            // on a fresh lookup.
            Assert.Equal(before - 200, Convert.ToDecimal(JsonConvert.DeserializeObject<hyPay_Jf_dx>(br.Data.ToString()).jf_qm));
            Assert.Equal(before - 200, Find("13800000002").jf.jf_qm);
        }

        /// <summary>FrmMember 按手机后 4 位查到两个会员: 以 FrmMember 认的级别回传名单, 交 FrmMemberSelect 选</summary>
        [Fact]
        public void Two_members_by_last_four_digits_go_to_the_picker()
        {
            foreach (var phone in new[] { "13700009876", "13600009876" })
                StandIn.Execute("insert into tb_hy (id, phone, name, id_hyfl, flag_delete, flag_stop) values (@p0, @p1, @p1, '2e4713f4-aa32-5f12-a507-622410fa41aa', 0, 0)", Guid.NewGuid().ToString(), phone);
            var br = bll.Search("9876");
            Assert.True(br.Success, string.Join(",", br.Message));
            // Warning, with a list of two, marks several matches rather than one member.
            Assert.Equal(ErrorLevel.Warning, br.Level);
            Assert.Equal(2, ((List<Baseinfo>)br.Data).Count);
        }

        /// <summary>
        /// 收银时指定会员(银卡: 会员价, 95 折): 商品按会员价计价, 结账时按积分规则(1 元 1 分)算出积分; 单据存下后会员的积分含本单(未上传)
        /// </summary>
        [Fact]
        public void Sale_with_the_member_gets_member_prices_and_earns_points()
        {
            var member = Find("13800000002");
            decimal before = member.jf.jf_qm ?? 0;
            StandIn.Execute("update tb_shopsp set id_pp = 'PP1' where barcode = '6901234567893'");
            var sp = ((List<Tb_Shopsp>)new SearchGoodsBLL().Search("6901234567893").Data).Single();
            var line = sp.Mapper<Line, Tb_Shopsp>();
            line.id = Guid.NewGuid().ToString();
            line.xh = 1;
            line.id_shopsp = sp.id;
            line.sl = 2;
            line.zk = 1;
            line.dj = line.dj_ls = sp.dj_ls;
            // je, je_ys and je_zk all start at sl × dj, that is 2 × dj_ls.
            line.je = line.je_ys = line.je_zk = line.sl * line.dj;
            var lines = new List<Line> { line };
            var price = new PriceFactory();
            price.Create().Execute(member, ref lines, false);
            price.Create().Execute(member, ref lines, true);

            // dj 12 is the member price, sl is unchanged, and is_dj_hy is 2.
            Assert.Equal(12, lines[0].dj);
            Assert.Equal(2, lines[0].sl);
            Assert.Equal(2, lines[0].is_dj_hy);
            decimal jf = 0;
            // Fills jf_sp on each line and the bill-level points in jf by ref.
            Assert.True(bll.CalculationIntegral(member, null, null, ref lines, ref jf).Success);
            var head = Head(member);
            head.je_mxtotal = lines.Sum(a => a.je);
            head.je_ys = head.je_ys_mxtotal = lines.Sum(a => a.je_ys);
            head.je_yh_mxtotal = head.je_yh_total = lines.Sum(a => a.je_yh_total);
            head.jf_yd_mxtotal = lines.Sum(a => a.jf_sp) + jf;
            // At 1 point per unit, points equal je_ys rounded down; for example, 23.5 would give
            // 23.
            Assert.Equal(Math.Floor(head.je_ys), head.jf_yd_mxtotal);
            var sks = new List<Td_Pos_Sk>();
            string dh_pay = "";
            decimal yishou = 0;
            // Adds a cash payment for the full je_ys to sks and returns dh_pay and yishou by ref.
            new Td_Pos_SkBLL().Update(sks, head, new Tb_PayBLL().Get().Single(a => a.id == Cash), head.je_ys, ref dh_pay, ref yishou, 0, null, "", "", member.baseinfo.id);
            var body = lines.Select(a => new Td_Pos_2 { id = a.id, id_bill = head.id, xh = a.xh, id_sp = a.id_sp, id_shopsp = a.id_shopsp, sl = a.sl, dj = a.dj, dj_ls = a.dj_ls, dj_hy = a.dj_hy, zk = a.zk,
                je = a.je, je_zk = a.je_zk, je_ys = a.je_ys, je_yh = a.je_yh, je_yh_total = a.je_yh_total, jf_sp = a.jf_sp, rq_create = head.rq }).ToList();
            var saved = new SaveBillBLL().Save(head, body, sks);
            Assert.True(saved.Success, string.Join(",", saved.Message));
            // Transfer must also succeed before the member's points are read back.
            Assert.True(new SaveBillBLL().Transfer(head.id, head, body, sks).Success);
            // The balance must already include this bill's jf_yd_mxtotal.
            Assert.Equal(before + head.jf_yd_mxtotal, Find("13800000002").jf.jf_qm);
        }

        /// <summary>
        /// 积分规则: 本门店本会员等级的规则(满 1000 元 1 分)得 0 分时, 按门店通用规则(1 元 1 分, 促销也积分)算整单:
        /// 2 件 10 元, 其中 1 件促销减 2 元, 实收 18 元得 18 分
        /// </summary>
        [Fact]
        public void Points_rule_giving_nothing_leaves_the_whole_amount_to_the_next_rule()
        {
            var member = Find("13800000002");
            // A bill rule for this shop and level, giving 1 point per 1000, with sort_id 2. The
            // finally block deletes it so that later tests never see it.
            StandIn.Execute("insert into tb_hy_jfrule (id, id_shop, sort_id, day_b, day_e, id_object, style, id_hyfl, weeks, je_min, je, jf, flag_digitlx, flag_jf, flag_cxjf, flag_hyjjf, flag_delete, je_cx) " +
                "values ('T-JFRULE', @p0, 2, '2020-01-01 00:00:00', '2099-12-31 23:59:59', '', 'bill', @p1, '', 0, 1000, 1, 2, 1, 1, 1, 0, 0)", server.IdShop, member.baseinfo.id_hyfl);
            try
            {
                // je 20 with a 2 discount on one promoted item leaves je_ys 18.
                var lines = new List<Line> { new Line { id = Guid.NewGuid().ToString(), xh = 1, id_sp = Water, id_shopsp = Water, sl = 2, dj = 10, je = 20, je_ys = 18, sl_cx = 1, je_yh_cx = 2 } };
                decimal jf = 0;

                Assert.True(bll.CalculationIntegral(member, null, null, ref lines, ref jf).Success);
                // The 1000 rule gives 0 for 18, so the whole 18 goes to the shop rule: 18 points.
                Assert.Equal(18, lines.Sum(a => a.jf_sp) + jf);
            }
            finally
            {
                StandIn.Execute("delete from tb_hy_jfrule where id = 'T-JFRULE'");
            }
        }

        /// <summary>
        /// 写卡(收银界面功能按钮)把所选会员的卡号经 CardHelper 写进读卡器替身上的卡, 读卡(FrmMember)读出的号码查到同一会员; 拿走卡后读卡失败
        /// </summary>
        [Fact]
        public void Card_written_with_the_member_card_number_reads_back_to_the_member()
        {
            // A Guid in the name keeps each run's card file separate.
            string card = Path.Combine(Path.GetTempPath(), "rfcard-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(card, "3735928559\n");
            Environment.SetEnvironmentVariable("RFCARD_FILE", card);
            new Ts_LocalBLL().Add(new List<Ts_Local> { new Ts_Local { bm = "card_is_link", value = "1" }, new Ts_Local { bm = "card_type", value = "0" },
                new Ts_Local { bm = "card_sqaddress", value = "2" }, new Ts_Local { bm = "card_kuaiaddress", value = "1" }, new Ts_Local { bm = "card_save", value = "0" } });
            var helper = new CardHelper { paramModel = null };
            var member = Find("13800000001");

            // Writes the member's membercard number through CardHelper.
            var write = helper.writeCard(member.baseinfo.membercard);
            Assert.True(write.Success, string.Join(",", write.Message));
            var read = helper.readCard();
            Assert.True(read.Success, string.Join(",", read.Message));
            // The number read back must lead Search to the same member id.
            Assert.Equal(member.baseinfo.id, ((Member)bll.Search(read.Data.ToString()).Data).baseinfo.id);
            File.Delete(card);
            // With the file deleted, the next read reports 读卡失败.
            Assert.Equal("读卡失败", helper.readCard().Message.Single());
            // Turns card_is_link back to 0 and clears paramModel for later tests.
            new Ts_LocalBLL().Add(new Ts_Local { bm = "card_is_link", value = "0" });
            helper.paramModel = null;
        }

        /// <summary>设置 → 人脸验证(FrmSettingHyFace)保存替身相机: 人脸验证(FrmMemberFaceVerify)按保存的 camera_name / camera_dpi 打开这台相机</summary>
        [Fact]
        public void Camera_saved_on_the_face_page_is_opened_by_face_verification()
        {
            string image = Path.Combine(Path.GetTempPath(), "camera-" + Guid.NewGuid().ToString("N") + ".png");
            // A 64 × 48 image is saved; its size is what the opened device must report.
            using (var bmp = new Bitmap(64, 48))
                bmp.Save(image);
            Environment.SetEnvironmentVariable("CAMERA_IMAGE", image);
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var close = new Timer { Interval = 100 })
            using (var page = new FrmSettingHyFace())
            using (var face = new FrmMemberFaceVerify(""))
            {
                // 保存后的提示框(以及人脸界面的"请先设置摄像头")由计时器关掉
                close.Tick += (s, e) => Application.OpenForms.OfType<Utility.Messages>().FirstOrDefault()?.Close();
                close.Start();
                page.Show();
                ((ComboBox)typeof(FrmSettingHyFace).GetField("combox_camera", flags).GetValue(page)).SelectedIndex = 0;
                typeof(FrmSettingHyFace).GetMethod("btnSave_Click", flags).Invoke(page, new object[] { null, EventArgs.Empty });

                // initVideo returns true when it opens the saved camera.
                Assert.True((bool)typeof(FrmMemberFaceVerify).GetMethod("initVideo", flags).Invoke(face, null));
                var device = (AForge.Video.DirectShow.VideoCaptureDevice)typeof(FrmMemberFaceVerify).GetField("rgbDeviceVideo", flags).GetValue(face);
                // The frame size matches the 64 × 48 image, so the saved camera and resolution
                // were used.
                Assert.Equal(new Size(64, 48), device.VideoResolution.FrameSize);
                // SignalToStop asks the capture device to stop before the forms are disposed.
                device.SignalToStop();
            }
            // Clears the variable so that later tests do not pick up the image.
            Environment.SetEnvironmentVariable("CAMERA_IMAGE", null);
        }
    }
}
