using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLL;
using Model;
using UI;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// 自助收银(FrmSelf, 副屏): 顾客在购物车里加减或删除商品, 改过的小票经 HardwareHandle 转给收银主界面(TransfEventFpPlusZpLine).
    /// </summary>
    public class SelfCheckoutTests
    {
        [Fact]
        public void LineChangedOnTheSelfScreenReachesTheCashierScreen()
        {
            new DbUpdateBLL().Update();
            List<Line> sent = null;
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
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(add, new object[] { EventArgs.Empty });
                }
            }
            finally
            {
                HardwareHandle.TransfEventFpPlusZpLine -= cashier;
            }
            Assert.Equal(2, sent.Single().sl);
        }

        /// <summary>PosHandle.hy_pay: 储值卡收款行有金额却没有储值卡信息, 没扣款就不算付款成功</summary>
        [Fact]
        public void Stored_value_pay_without_card_details_is_not_reported_paid()
        {
            var head = new Td_Pos_1 { id = Guid.NewGuid().ToString(), dh = "T-HY-1" };
            var sks = new List<Td_Pos_Sk> { new Td_Pos_Sk { id_pay = "T-CZK", je = 5 } };

            var br = new PosHandle().hy_pay(null, new List<Member_More>(), head, new List<Td_Pos_2>(), new List<Line>(), sks, "T-CZK").Result;

            Assert.False(br.Success);
        }
    }
}
