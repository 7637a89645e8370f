/*
 * Wraps two remote notification calls, each sending the current shop and master-user ids with a
 * 30000 timeout. One fetches notifications from the last 30 days, filtered by a flag. The other
 * marks one notification as read, tagged with fromby NETPOS. On an exception, only the message is
 * logged and the result is returned as it stood.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using DAL;
using Model;
using Utility;

namespace BLL
{
    public class NotificationBLL : BaseBLL
    {

        public BaseResult GetNotification(string flag = "0")
        {
            BaseResult rmsg = new BaseResult();
            try
            {
                // startDate is the local date 30 days back, formatted yyyy-MM-dd, so the time of
                // day plays no part.
                Dictionary<string, string> parm_list = new Dictionary<string, string>()
                {
                    { "id_shop", this.id_shop },
                    { "id_masteruser", this.id_masteruser },
                    { "flag", flag},
                    { "startDate",DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd")},
                };

                rmsg = this.WebPost(ApiUrl.GetNotification, parm_list, 30000);
                return rmsg;
            }
            catch (Exception err)
            {
                Log.Info(err.Message);
                return rmsg;
            }

        }

        public BaseResult SetNotifyStateWithRead(Hashtable ht)
        {
            BaseResult rmsg = new BaseResult();
            try
            {
                // ht must hold id_notification. A missing key yields null, and the ToString call
                // then throws into the catch, so no request is sent.
                Dictionary<string, string> parm_list = new Dictionary<string, string>()
                {
                    { "id_shop", this.id_shop },
                    { "id_masteruser", this.id_masteruser },
                    { "id_notification",ht["id_notification"].ToString()},
                    { "fromby", "NETPOS"},
                };

                rmsg = WebPost(ApiUrl.SetNotifyStateWithRead, parm_list, 30000);

                return rmsg;
            }
            catch (Exception err)
            {
                Log.Info(err.Message);
                return rmsg;
            }
        }
    }
}
