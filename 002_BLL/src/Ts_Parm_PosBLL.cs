/*
 * Reads POS parameters and pulls changed ones from the back office. GetPosParm posts the local
 * nlast value and replaces each returned row in ts_parm_pos inside one transaction. It then hands
 * the same rows to Ts_LocalBLL.initparm so they reach local settings. add upserts rows by id.
 */
using DAL;
using IBLL;
using Model;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace BLL
{
    public class Ts_Parm_PosBLL : BaseBLL
    {
        private readonly Ts_Parm_PosDAL DAL = new Ts_Parm_PosDAL(dbType);

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="parmcode">参数编码 registrationcodemode 注册码模式 B本地注册码 S服务器注册码</param>
        public string Get(string parmcode)
        {
            // The value comes from GetParamList in BaseBLL, not from this class's DAL.
            return GetParamList(parmcode);
        }

        public List<Ts_Parm_Pos> list()
        {
            return DAL.Get();
        }

        /// <summary>
        /// 从后台获取posparm
        /// </summary>
        public BaseResult GetPosParm()
        {
            BaseResult result = new BaseResult();
            // nlast is read through a fresh DAL instance and sent to the service as text.
            long nlast = new Ts_Parm_PosDAL(dbType).GetNlast();
            var par = new Dictionary<string, string>()
            {
                {"id_masteruser",id_masteruser},
                {"id_shop",id_shop},
                {"nlast",nlast.ToString()},
            };
            var res = WebPost<ServiceResult>(ApiUrl.GetPosParm, par, true, 1500);
            // A null response gives Success false with no message, and nothing is written locally.
            if (res == null) // 没返回结果=没收到服务端响应
            {
                result.Success = false;
                return result;
            }
            result.Success = res.State == ServiceState.Done;
            result.Message.Add(res.Message);
            result.Data = res.Data;
            if (result.Success)
            {
                // On success, Data must be JSON text for a Ts_Parm_Pos array; a parse failure
                // throws out of this method.
                List<Ts_Parm_Pos> data = JsonConvert.DeserializeObject<List<Ts_Parm_Pos>>(result.Data.ToString());
                Transaction((conn, tran) =>
                {
                    foreach (Ts_Parm_Pos item in data)
                    {
                        // Each row is deleted by id and then re-inserted in the same transaction,
                        // so existing rows are fully replaced. Single quotes are doubled for the
                        // SQL literal, and a null id becomes id=''.
                        conn.Execute("delete from ts_parm_pos where id='" + item.id?.Replace("'", "''") + "';", tran);
                        conn.Insert<Ts_Parm_Pos>(item, tran);
                    }
                });

               
                // initparm runs only after the transaction block and receives every returned row,
                // not just the changed ones.
                new Ts_LocalBLL().initparm(data);
            }
            return result;
        }

        public void add(List<Ts_Parm_Pos> list)
        {
            Transaction((conn, tran) =>
            {
                foreach (Ts_Parm_Pos item in list)
                {
                     
                    // Only parmvalue is updated. When no row matches the id, the affected count is
                    // 0 and the whole item is inserted instead.
                    if (conn.Execute("update  ts_parm_pos set parmvalue ='"+ item.parmvalue?.Replace("'", "''") +"' where id='" + item.id?.Replace("'", "''") + "';", tran) == 0)
                        conn.Insert<Ts_Parm_Pos>(item, tran);
                }
            });
        }



    }
}
