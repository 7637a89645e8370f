/*
 * Wraps four server calls for a member's retail handover benefits: add, cancel, list and a
 * stored-procedure query. Each method fills a form-style dictionary with the member id and the
 * shop, master-user and user ids held by BaseBLL, then posts it with WebPost. It copies the
 * reply's state, message and data into a new BaseResult, and Success ends true only when the state
 * is Done.
 */
using DAL;
using Model;
using System;
using System.Collections.Generic;

namespace BLL
{
    public class Td_Ls_Jc_2BLL : BaseBLL
    {
        /// <summary>
        /// 零售交割会员福利
        /// </summary>
        /// <param name="id_hy"></param>
        /// <param name="shopspList"></param>
        /// <returns></returns>
        public BaseResult Add(string id_hy,string shopspList)
        {
            BaseResult Result = new BaseResult();
            Result.Success = true;
            Dictionary<string, string> param = new Dictionary<string, string>();
            // The current user is sent both as creator and as handler.
            param.Add("id_create", id_user);
            param.Add("id_hy", id_hy);
            param.Add("id_jbr", id_user);
            param.Add("id_masteruser", id_masteruser);
            param.Add("id_shop", id_shop);
            // The timestamp is taken locally when the request is built and is formatted to the
            // second.
            param.Add("rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // shopspList is forwarded exactly as given; nothing here parses or checks it.
            param.Add("shopspList", shopspList);
            // A null reply is treated as failure.
            ServiceResult ss = WebPost<ServiceResult>(Utility.ApiUrl.AddLsjc, param);
            if (ss == null)
            {
                Result.Success = false;
                return Result;
            }
            // Success starts as true, but the reply state replaces it; Data is whatever the server
            // returned, with no conversion.
            Result.Success = ss.State == ServiceState.Done;
            Result.Message.Add(ss.Message);
            Result.Data = ss.Data;
            return Result;
                
        }
        /// <summary>
        /// 零售交割会员福利
        /// </summary>
        /// <param name="id_hy"></param>
        /// <returns></returns>
        public BaseResult ProcedureQuery(string id_hy)
        {
            BaseResult Result = new BaseResult();
            Result.Success = true;
            string proc_name = "p_query_bill_detail";
            // The procedure call is wrapped as JSON holding proc_name and a comma-joined params
            // string. That string holds the literal LS070, this shop id, a start time two years
            // before now, and the current time.
            var data = Utility.JsonConvert.SerializeObject(new { proc_name, @params = "LS070," + this.id_shop + "," + DateTime.Now.AddYears(-2).ToString("yyyy-MM-dd HH:mm:ss") + "," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("id_masteruser", id_masteruser);
            param.Add("id_shop", id_shop);
            param.Add("json_param", data);
            // The reply is used without a null check.
            ServiceResult ss = WebPost<ServiceResult>(Utility.ApiUrl.ProcedureQuery, param);
            // State, message and data are copied together whatever the state, so a failed query
            // still carries the server's message.
            Result.Success = ss.State == ServiceState.Done;
            Result.Message.Add(ss.Message);
            Result.Data = ss.Data;
            return Result;

        }

        /// <summary>
        /// Fetches the member's handover records; unlike ProcedureQuery, this request carries
        /// id_hy.
        /// </summary>
        public BaseResult GetLsjcZb(string id_hy)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("id_hy", id_hy);
            param.Add("id_masteruser", id_masteruser);
            param.Add("id_shop", id_shop);
            ServiceResult ss = WebPost<ServiceResult>(Utility.ApiUrl.GetLsjcZb, param);
            // A null reply is treated as failure instead of throwing.
            if (ss == null)
            {
                result.Success = false;
            }
            else
            {
                result.Success = ss.State == ServiceState.Done;
                result.Message.Add(ss.Message);
                result.Data = ss.Data;
            }
            return result;
        }

        /// <summary>
        /// 零售交割会员福利取消
        /// </summary>
        /// <param name="id_hy"></param>
        /// <param name="shopspList"></param>
        /// <returns></returns>
        public BaseResult AddLsqh(string id_hy, string shopspList)
        {
            BaseResult Result = new BaseResult();
            Result.Success = true;
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("id_create", id_user);
            param.Add("id_hy", id_hy);
            param.Add("id_jbr", id_user);
            param.Add("id_masteruser", id_masteruser);
            param.Add("id_shop", id_shop);
            param.Add("rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            param.Add("shopspList", shopspList);
            // Same fields as Add, sent to the cancel endpoint; a null reply is treated as failure.
            ServiceResult ss = WebPost<ServiceResult>(Utility.ApiUrl.AddLsqh, param);
            if (ss == null)
            {
                Result.Success = false;
                return Result;
            }
            Result.Success = ss.State == ServiceState.Done;
            Result.Message.Add(ss.Message);
            Result.Data = ss.Data;
            return Result;

        }
    }
}
