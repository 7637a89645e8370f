/*
 * Relays chain-sales order operations to a remote service. Each public method packs the shop and
 * master-user ids from BaseBLL, sometimes the user id, and its own arguments into a string
 * dictionary, then sends it with DoPost to an endpoint from Utility.ApiUrl. It turns the
 * ServiceResult into a BaseResult whose Success is true only when the state is Done, appending the
 * message and passing Data through. GetCount first checks a shop parameter and parses the reply
 * into Model.ordercount. Update and Add also write to local tables through the base class's
 * Transaction helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;

namespace BLL
{
    public class Td_Ls_Dd_1BLL : BaseBLL
    {
        /// <summary>
        /// 获取待办数量
        /// </summary>
        /// <returns></returns>
        public Model.ordercount GetCount()
        {
            // When the shop parameter wsc_business is anything but "1", no request is sent and
            // null is returned.
            var chk = new Ts_Parm_ShopBLL().Get("wsc_business");
            if (chk != "1")
            {
                return null;
            }
            Dictionary<string, string> bodys = new Dictionary<string, string>()
            {
                {"id_shop",this.id_shop},
                {"id_masteruser",this.id_masteruser},
                {"id_user",this.id_user},
                {"order_type","1"},//0 微商城 1 连锁销售 2 前店销售
            };
            // order_type is fixed at "1" here, as in GetList, so only that kind of order is
            // counted.
            Model.ServiceResult result = DoPost(Utility.ApiUrl.QueryLsddCountNew, bodys);
            if (result.State == Model.ServiceState.Done)
            {
                // Data is parsed as JSON at most twice: first as a full ordercount, and only if
                // that yields null, as an object holding just count.
                var ordercounts = Utility.JsonConvert.DeserializeObject<Model.ordercount>(result.Data.ToString());
                if(ordercounts!=null)
                {
                    return ordercounts;
                }
                else
                {
                    var ordercountg = new { count = 0 };
                    var newordercount = Utility.JsonConvert.DeserializeAnonymousType(result.Data.ToString(), ordercountg);
                    if(newordercount!=null)
                    {
                        // Only count comes from the reply on this path; time and max_rq_create get
                        // fixed literal values.
                        return new Model.ordercount { count = newordercount.count, time = "2020-07-01 00:00:00", max_rq_create = "2020-07-01 00:00:00" };
                    }
                }
                
            }
            // Null is returned when the call is not Done or when neither parse yields an object.
            return null;


        }
        /// <summary>
        /// 连锁销售列表
        /// </summary>
        /// <returns></returns>
        public Model.BaseResult GetList(string rq_begin = "",string rq_end= "", string jdtype = "nojd")
        {
            Model.BaseResult baseResult = new Model.BaseResult();
            // Empty dates widen the range: rq_begin falls back to a fixed start and rq_end to
            // 23:59:59 of today, so a caller passing nothing asks for every order up to the end of
            // today.
            if (string.IsNullOrEmpty(rq_begin))
            {
                rq_begin = "2020-01-01 00:00:00";
            }
            if (string.IsNullOrEmpty(rq_end))
            {
                rq_end = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";

            }
            Dictionary<string, string> bodys = new Dictionary<string, string>()
            {
                {"id_shop",this.id_shop},
                {"id_masteruser",this.id_masteruser},
                {"id_user",this.id_user},
                {"order_type","1"},//0 微商城 1 连锁销售 2 前店销售
                {"rq_begin",rq_begin},
                {"rq_end",rq_end},
                {"jdtype",jdtype},

            };
            Model.ServiceResult result = DoPost(Utility.ApiUrl.QueryLsddList, bodys);
            // The service message is appended even on success, and Data is passed through as
            // received, without parsing.
            baseResult.Success = result.State == Model.ServiceState.Done;
            baseResult.Message.Add(result.Message);
            baseResult.Data = result.Data;
            return baseResult;
        }
        /// <summary>
        /// Sends a state change for order id; pay_type is always sent, even when empty, while
        /// op_type is added only when it is not empty.
        /// </summary>
        public Model.BaseResult Update(string id,string pay_type="",string op_type="")
        {
            Model.BaseResult baseResult = new Model.BaseResult();
            Dictionary<string, string> bodys = new Dictionary<string, string>()
            {
                {"id_shop",this.id_shop},
                {"id_masteruser",this.id_masteruser},
                {"id_user",this.id_user},
                {"id",id},//微商城订单主表标识

                {"pay_type",pay_type},
            };
            if (op_type != "")
            {
              bodys.Add("op_type",op_type); //1:修改为已完成
            }

            Model.ServiceResult result = DoPost(Utility.ApiUrl.ChangeLsddStateOperat, bodys);
            baseResult.Success = result.State == Model.ServiceState.Done;
            baseResult.Message.Add(result.Message);
            baseResult.Data = result.Data;


            if(baseResult.Success)
            {
                // Local rows are moved only after the remote change succeeds; the id is
                // concatenated into the SQL, so single quotes are doubled and a null id becomes
                // empty.
                string safeId = (id ?? "").Replace("'", "''");
                Transaction((conn, tran) =>
                {
                    // Copy runs before delete inside one SQLite transaction, so the rows reach
                    // td_ls_dd_updatec before they leave td_ls_dd_update; reversing the two steps
                    // would copy nothing.
                    conn.Execute("insert into td_ls_dd_updatec select * from td_ls_dd_update where td_ls_dd_update.id_bill='" + safeId + "'", tran: tran);
                    conn.Execute("delete from td_ls_dd_update where id_bill = '" + safeId + "'", tran: tran);




                }, Model.Enums.FlagDbType.SQLite);


            }
            return baseResult;
        }
        /// <summary>
        /// Writes the header, mapped from the query object, and then query.body within one
        /// transaction; unlike the other Transaction calls, no FlagDbType argument is given here.
        /// </summary>
        public Model.BaseResult Add(Model.Td_Ls_Dd_1_Query query)
        {
            Model.BaseResult baseResult = new Model.BaseResult();
            baseResult.Success = true;
            Transaction((conn, tran) =>
            {

                var result = new Model.BaseResult() { Success = true };
                //创建单头
                var model=Utility.EntityUtil.Mapper<Model.Td_Ls_Dd_1, Model.Td_Ls_Dd_1_Query>(query);
                conn.Insert(model, tran: tran);
                //创建单体
                conn.Insert(query.body, tran: tran);
                return result;
            });
            return baseResult;
        }


        #region 新商城订单

        public Model.BaseResult GetWscLsPageList(System.Collections.Hashtable ht)
        {
           
            // Each value is read with ToString, so all eight keys must be present and non-null in
            // ht, or a NullReferenceException is thrown before any request is sent.
            string rq_begin = ht["rq_begin"].ToString();
           
            string rq_end = ht["rq_end"].ToString();
           
            string refund_status = ht["refund_status"].ToString();
           
            string pageSize = ht["pageSize"].ToString();
            
            string process_status = ht["process_status"].ToString();
           
            string page = ht["page"].ToString();
            
            string keyword = ht["keyword"].ToString();
            
       
            string bm_djlx = ht["bm_djlx"].ToString();
            


            Model.BaseResult baseResult = new Model.BaseResult();


            // Uses the same date defaults as GetList: a fixed start and the end of today.
            if (string.IsNullOrEmpty(rq_begin))
            {
                rq_begin = "2020-01-01 00:00:00";
            }
            if (string.IsNullOrEmpty(rq_end))
            {
                rq_end = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";

            }
            // Unlike GetList, this body carries neither id_user nor order_type; the paging and
            // filter values are forwarded as strings without checks.
            Dictionary<string, string> bodys = new Dictionary<string, string>()
            {
                {"id_shop",this.id_shop},
                {"id_masteruser",this.id_masteruser},
                {"refund_status",refund_status},//退款状态
                {"pageSize",pageSize},//每页条数
                {"process_status",process_status},//订单状态
                {"page",page},//页码
                {"keyword",keyword},//关键词
                {"bm_djlx",bm_djlx},//单据类型
                {"rq_begin",rq_begin},//开始日期
                {"rq_end",rq_end}, //结束日期

            };
            Model.ServiceResult result = DoPost(Utility.ApiUrl.GetWscLsPageList, bodys);
            baseResult.Success = result.State == Model.ServiceState.Done;
            baseResult.Message.Add(result.Message);
            baseResult.Data = result.Data;
            return baseResult;
        }


  public Model.BaseResult GetWscLsInfo(System.Collections.Hashtable ht)
        {
            
            // The id key must be present; a missing key makes ToString throw before anything is
            // posted.
            string id = ht["id"].ToString();
           
            Model.BaseResult baseResult = new Model.BaseResult();



            Dictionary<string, string> bodys = new Dictionary<string, string>()
            {
                {"id_shop",this.id_shop},
                {"id_masteruser",this.id_masteruser},
                {"id",id},//记录id

            };
            // Only shop, master user and record id are sent, and the reply is wrapped exactly as
            // in GetWscLsPageList.
            Model.ServiceResult result = DoPost(Utility.ApiUrl.GetWscLsInfo, bodys);
            baseResult.Success = result.State == Model.ServiceState.Done;
            baseResult.Message.Add(result.Message);
            baseResult.Data = result.Data;
            return baseResult;
        }

          public Model.BaseResult QueryWscddPsyfState(System.Collections.Hashtable ht)
        {
            
            // Like the other single-id calls below, a missing id key throws here.
            string id = ht["id"].ToString();
           
            Model.BaseResult baseResult = new Model.BaseResult();



            Dictionary<string, string> bodys = new Dictionary<string, string>()
            {
                {"id_shop",this.id_shop},
                {"id_masteruser",this.id_masteruser},
                {"id",id},//记录id

            };
            // Uses the same request shape as GetWscLsInfo; only the endpoint differs.
            Model.ServiceResult result = DoPost(Utility.ApiUrl.QueryWscddPsyfState, bodys);
            baseResult.Success = result.State == Model.ServiceState.Done;
            baseResult.Message.Add(result.Message);
            baseResult.Data = result.Data;
            return baseResult;
        }

           public Model.BaseResult DoWscTuikuan(System.Collections.Hashtable ht)
        {
            
            string id = ht["id"].ToString();
           
            Model.BaseResult baseResult = new Model.BaseResult();



            Dictionary<string, string> bodys = new Dictionary<string, string>()
            {
                {"id_shop",this.id_shop},
                {"id_masteruser",this.id_masteruser},
                {"id",id},//记录id

            };
            // Uses the same three-field body, posted to DoWscTuikuan; whatever the service does
            // with the order is reported only through Success, Message and Data.
            Model.ServiceResult result = DoPost(Utility.ApiUrl.DoWscTuikuan, bodys);
            baseResult.Success = result.State == Model.ServiceState.Done;
            baseResult.Message.Add(result.Message);
            baseResult.Data = result.Data;
            return baseResult;
        }
           public Model.BaseResult RefuseWscTuikuan(System.Collections.Hashtable ht)
        {
            
            string id = ht["id"].ToString();
           
            Model.BaseResult baseResult = new Model.BaseResult();



            Dictionary<string, string> bodys = new Dictionary<string, string>()
            {
                {"id_shop",this.id_shop},
                {"id_masteruser",this.id_masteruser},
                {"id",id},//记录id

            };
            // Same body as DoWscTuikuan, sent to the RefuseWscTuikuan endpoint instead.
            Model.ServiceResult result = DoPost(Utility.ApiUrl.RefuseWscTuikuan, bodys);
            baseResult.Success = result.State == Model.ServiceState.Done;
            baseResult.Message.Add(result.Message);
            baseResult.Data = result.Data;
            return baseResult;
        }
           public Model.BaseResult BeginWscTuihuo(System.Collections.Hashtable ht)
        {
            
            string id = ht["id"].ToString();
           
            Model.BaseResult baseResult = new Model.BaseResult();



            Dictionary<string, string> bodys = new Dictionary<string, string>()
            {
                {"id_shop",this.id_shop},
                {"id_masteruser",this.id_masteruser},
                {"id",id},//记录id

            };
            // Same body again, posted to BeginWscTuihuo; no local table is touched, unlike Update.
            Model.ServiceResult result = DoPost(Utility.ApiUrl.BeginWscTuihuo, bodys);
            baseResult.Success = result.State == Model.ServiceState.Done;
            baseResult.Message.Add(result.Message);
            baseResult.Data = result.Data;
            return baseResult;
        }
           public Model.BaseResult RefuseWscTuihuo(System.Collections.Hashtable ht)
        {
            
            string id = ht["id"].ToString();
           
            Model.BaseResult baseResult = new Model.BaseResult();



            Dictionary<string, string> bodys = new Dictionary<string, string>()
            {
                {"id_shop",this.id_shop},
                {"id_masteruser",this.id_masteruser},
                {"id",id},//记录id

            };
            // Same body, posted to RefuseWscTuihuo.
            Model.ServiceResult result = DoPost(Utility.ApiUrl.RefuseWscTuihuo, bodys);
            baseResult.Success = result.State == Model.ServiceState.Done;
            baseResult.Message.Add(result.Message);
            baseResult.Data = result.Data;
            return baseResult;
        }

        #endregion
           public Model.BaseResult CompletedWscTuihuo(System.Collections.Hashtable ht)
        {
            
            string id = ht["id"].ToString();
           
            Model.BaseResult baseResult = new Model.BaseResult();



            Dictionary<string, string> bodys = new Dictionary<string, string>()
            {
                {"id_shop",this.id_shop},
                {"id_masteruser",this.id_masteruser},
                {"id",id},//记录id

            };
            // Same body, posted to CompletedWscTuihuo; the result is wrapped like every other call
            // here.
            Model.ServiceResult result = DoPost(Utility.ApiUrl.CompletedWscTuihuo, bodys);
            baseResult.Success = result.State == Model.ServiceState.Done;
            baseResult.Message.Add(result.Message);
            baseResult.Data = result.Data;
            return baseResult;
        }
    }
}
