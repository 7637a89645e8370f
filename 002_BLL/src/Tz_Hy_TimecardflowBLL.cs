/*
 * Saves a member time-card flow after stamping the creation time, the current user and the current
 * shift id, replacing any values the caller set.
 */
using DAL;
using Model;
using System;
using Utility;

namespace BLL
{
    public class Tz_Hy_TimecardflowBLL : BaseBLL
    {
        Tz_Hy_TimecardflowDAL DAL = new Tz_Hy_TimecardflowDAL(dbType);

        public int Add(Tz_Hy_Timecardflow model)
        {
            model.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            model.id_create = id_user;
            model.id_lsjb = id_lsjb;
            return DAL.Add(model);
        }
    }
}
