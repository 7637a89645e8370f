/*
 * Saves a member card stored-value flow after filling in the shop, creator, shift and timestamps.
 */
using DAL;
using Model;
using System;
using Utility;

namespace BLL
{
    public class Tz_Hy_CzflowBLL : BaseBLL
    {
        Tz_Hy_CzflowDAL DAL = new Tz_Hy_CzflowDAL(dbType);

        /// <summary>
        /// 会员卡储值流水新增
        /// </summary>
        /// <param name="model"></param>
        /// <param name="isbudan">true=补单制卡储值，不计算卡余额</param>
        /// <returns></returns>
        public int Add(Tz_Hy_Czflow model,bool isbudan=false)
        {
            //补单时若已存在相同单号、会员和金额的流水则不再新增
            if (isbudan)
            {
                // A make-up entry whose dh already exists with the same member and amount returns
                // 1 without inserting; a dh match with a different member or amount is still
                // inserted.
                var model_exists=DAL.Get(model.dh);
                if(model_exists!=null && model_exists.id_hy==model.id_hy && model_exists.je == model.je)
                {
                    return 1;
                }
            }

            if (!isbudan)
            {
                // Make-up entries keep the caller's rq, which rq_create then copies.
                model.rq = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff");
            }
            if (model.id_lsjb == null || model.id_lsjb == "")
            {
                model.id_lsjb = id_lsjb;
            }
            model.rq_create = model.rq;
            model.id_create = id_user;
            model.id_shop = id_shop;
            return DAL.Add(model);
        }
    }
}
