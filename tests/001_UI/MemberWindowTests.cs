using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
    /// 会员窗口在替身服务器上: 会员查询(FrmMember)找到一个会员后再查另一个, 付费升级(FrmMemberHyUpgradeNew)等级未到时点下一页,
    /// 简易结账(FrmPaymentSimple)积分抵现查询失败后改用现金确认.
    /// </summary>
    [Collection("BLL database")]
    public class MemberWindowTests : IClassFixture<StandIn>
    {
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        readonly StandIn server;

        public MemberWindowTests(StandIn server)
        {
            this.server = server;
            server.OpenWindows();
        }

        /// <summary>
        /// Reads a field of any access level by exact name, so a renamed field in a window makes
        /// this throw rather than return a default.
        /// </summary>
        static T Get<T>(Form frm, string field) => (T)frm.GetType().GetField(field, Flags).GetValue(frm);

        static void Call(Form frm, string method, params object[] args) => frm.GetType().GetMethod(method, Flags).Invoke(frm, args);

        /// <summary>窗口在消息循环里显示(Load 弹出的提示框也被关掉而使测试失败), 到 Shown 且其异步加载(遮罩 MaskPanel)结束</summary>
        static void Open(Form frm)
        {
            bool shown = false;
            frm.Shown += (s, e) => shown = true;
            // The predicate runs left to right: Show is reached only while the form is neither
            // visible nor disposed, so it runs once, and the wait ends only after Shown has fired
            // and no MaskPanel child remains.
            PaymentWindowTests.Pump(() => (frm.Visible || frm.IsDisposed || Show(frm)) && shown && frm.Controls.Find("MaskPanel", false).Length == 0);
        }

        /// <summary>
        /// Wraps frm.Show in an expression that always returns true, so it can sit inside the pump
        /// predicate.
        /// </summary>
        static bool Show(Form frm)
        {
            frm.Show();
            return true;
        }

        /// <summary>会员查询: 输入 13800000001 查到会员后, 收银员再输入 13800000002 查询, 窗口换成第二个会员</summary>
        [Fact]
        public void Member_search_after_a_found_member_finds_the_next_one()
        {
            // 数据交换下载的权限表, 登录时取收银员的权限(FrmLogin); 打开会员窗口要会员卡权限
            foreach (var table in new[] { "tb_pos_function", "tb_user_role", "tb_role_pos_function" })
                server.Download(table);
            Assert.True(new GrantBLL().GetPosUserFunction().Success);
            using (var frm = new FrmMember())
            {
                Open(frm);
                foreach (var phone in new[] { "13800000001", "13800000002" })
                {
                    Get<TextBox>(frm, "txtValue").Text = phone;
                    // Handlers are invoked with null sender and event args.
                    Call(frm, "btnMember_Click", null, null);
                    // The second pass passes only if _member changes to the second phone.
                    PaymentWindowTests.Pump(() => Get<Member>(frm, "_member")?.baseinfo?.phone == phone, null, 15);
                }
            }
            // Sets the static function_Query cache to null so later tests start without the
            // permissions loaded here.
            typeof(GrantBLL).GetField("function_Query", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>会员付费升级: 等级还没查回来时点下一页, 窗口不因除以零而出错</summary>
        [Fact]
        public void Upgrade_next_page_before_the_levels_arrive_does_not_throw()
        {
            var member = (Member)new MemberBLL().GetMemberByPhone("13800000001", "").Data;
            using (var frm = new FrmMemberHyUpgradeNew(member))
            {
                var next = Get<Label>(frm, "bodyNext");
                // OnClick is protected, so it is invoked through reflection to raise the label's
                // Click before any levels have loaded.
                typeof(Control).GetMethod("OnClick", Flags).Invoke(next, new object[] { EventArgs.Empty });
                // An index still at 0 shows the page did not advance.
                Assert.Equal(0, Get<int>(frm, "_bodyindex"));
            }
        }

        /// <summary>简易结账: 会员 13800000001 有本机未上传的积分(GetLsByHy_jf 加到 jf_qm, jf_true 为 false), 选积分抵现查询被拒; 收银员改用现金确认, 单据收款完成(收款完成框 FrmSkSummary)</summary>
        [Fact]
        public void Simple_payment_confirms_cash_after_a_failed_points_query()
        {
            var member = (Member)new MemberBLL().GetMemberByPhone("13800000001", "").Data;
            var line = StandIn.CartLine("6901234567892", 1m);
            using (var frm = new FrmPaymentSimple(new List<Line> { line }, member, LogonModel.user, ""))
            {
                Open(frm);
                // 本机 50 分未上传, 如 GetMemberById 所加
                frm._member.jf.jf_qm += 50;
                // A jf_true of false marks the added points as not yet uploaded.
                frm._member.jf.jf_true = false;
                Call(frm, "BindPayType", (int)PayType.jfdxpay);
                PaymentWindowTests.Pump(() => frm.Controls.Find("MaskPanel", false).Length == 0, "积分未上传");
                Call(frm, "BindPayType", (int)PayType.cash);
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // Closes every open FrmSkSummary every 200 ms, so the completion box cannot
                    // hold up the confirmation.
                    timer.Tick += (s, e) => Application.OpenForms.OfType<FrmSkSummary>().ToList().ForEach(f => f.Close());
                    timer.Start();
                    Call(frm, "btnConfirm_Click", null, null);
                    // The test finishes only once the confirmation sets DialogResult to OK.
                    PaymentWindowTests.Pump(() => frm.DialogResult == DialogResult.OK, null, 15);
                }
            }
        }
    }
}
