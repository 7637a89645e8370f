/*
 * Logs a member notification for a sale and starts a background send through WxTemplateSendBLL.
 */
using log4net;
using Model;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace UI
{
    /// <summary>
    /// 会员短信/微信通知
    /// </summary>
    public class HY_Sms_WxHelper
    {
        private static ILog Log = LogManager.GetLogger("SYSLOG");

        /// <summary>
        /// 会员微信推送：由数据交换的微信通知业务（参数 iskt_wxxxtz 开启时）发送会员的小票消息，后台执行
        /// </summary>
        /// <param name="ht">附加参数（可为空）</param>
        /// <param name="member">会员，为空时不推送</param>
        /// <param name="dh">单号</param>
        /// <param name="sks">收款记录</param>
        public void SendWxMessage(Hashtable ht, Member member, string dh, List<Td_Pos_Sk> sks)
        {
            // Nothing is sent unless there is a member whose baseinfo is set.
            if (member?.baseinfo == null)
            {
                return;
            }
            Log.Info("会员微信推送 单号:" + dh + " 会员:" + member.baseinfo.id);
            // Fire and forget: the caller does not wait, and the task's outcome is not observed
            // here.
            Task.Run(() => new JalriMex.EDI.BLL.WxTemplateSendBLL().Send());
        }
    }
}
