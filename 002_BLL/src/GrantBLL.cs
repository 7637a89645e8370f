/*
 * Decides whether the current user may use a POS function. It checks the local
 * Tb_Role_Pos_Function rows first and falls back to a static cache when none are found.
 * GetPosUserFunction downloads the user's functions and data authorities from the service only
 * while the local table is empty, and the overload takes an already received payload. Both write
 * rows inside the inherited Transaction helper and fill the shared static function_Query, which
 * IsGrant and IsGrantHeight later read. Rows are matched on bm, the BmFunction enum's integer
 * value as a string. SqlText escapes the values spliced into the hand-built delete statements.
 */
using DAL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace BLL
{
    /// <summary>
    /// 权限
    /// </summary>
    public class GrantBLL : BaseBLL
    {
        /// <summary>
        /// 权限缓存 pos启动后首次获取到的权限 保存到静态变量 离线状态 指导获取到原权限列表超时异常才用缓存中数据
        /// </summary>
        private static Pos_Function_query function_Query = null;

        /// <summary>
        /// This is the single data-access object for every query in this class, built with the
        /// shared BaseBLL.dbType.
        /// </summary>
        private Tb_Role_Pos_FunctionDAL DAL = new Tb_Role_Pos_FunctionDAL(BaseBLL.dbType);

        /// <summary>
        /// 是否有权限
        /// </summary>
        /// <param name="bm_function"></param>
        /// <returns></returns>
        public BaseResult IsGrant(Model.Enums.BmFunction bm_function)
        {
            // The result starts as Success true. Each branch below either sets Success false or
            // returns with Data set to the matching row.
            var res = new Model.BaseResult { Success = true };
            // An empty local table is tolerated only when the static cache holds at least one
            // function; otherwise the check fails with "没有权限数据".
            if (this.DAL.GetCount() <= 0)
            {
                if (function_Query == null || function_Query.Functions.Count <= 0)
                {
                    res.Success = false;
                    res.Message.Add("没有权限数据");
                    return res;
                }
            }

            // Rows come for the inherited id_user. When there are none and a cache exists, the
            // cached rows are used instead, and those were all marked flag_use 1 when they were
            // downloaded.
            var functions = this.DAL.GetListByIdUser(id_user);
            if (functions.Count <= 0 && function_Query != null)
            {
                functions = function_Query.Functions;
            }

            if (functions == null || functions.Count == 0)
            {
                res.Level = ErrorLevel.None;
                res.Message.Add("无权限登录前台");
                res.Success = false;
                return res;
            }

            Tb_Role_Pos_Function rolepos = null;
            // With several rows and at least one enabled row for this bm, only enabled rows are
            // considered. The recharge, withdrawal and 碧玉掌柜 limit functions take the row with the
            // smallest maxvalue: enabled rows with maxvalue 500 and 200 give the 200 row. In every
            // other case the first row with this bm is taken, whatever its flag_use.
            if (functions.Count > 1 && functions.Any(a => a.bm == ((int)bm_function).ToString() && a.flag_use == 1))
            {
                if (bm_function == Model.Enums.BmFunction.会员充值 || bm_function == BmFunction.会员提现申请)
                {
                    rolepos = functions.Where(a => a.bm == ((int)bm_function).ToString() && a.flag_use == 1)
                       .OrderBy(a => a.maxvalue)
                       .FirstOrDefault();
                }
                else if (bm_function == BmFunction.碧玉掌柜最大赠送金额 || bm_function == BmFunction.碧玉掌柜最大赠送次数)
                {
                    rolepos = functions.Where(a => a.bm == ((int)bm_function).ToString() && a.flag_use == 1)
                            .OrderBy(a => a.maxvalue)
                           .FirstOrDefault();
                }
                else
                {
                    rolepos = functions.Where(a => a.bm == ((int)bm_function).ToString() && a.flag_use == 1)
                           .FirstOrDefault();
                }
            }
            else
            {
                rolepos = functions.Where(t => t.bm == ((int)bm_function).ToString()).FirstOrDefault();
            }

            // With no row for this bm, the listed functions succeed with no Data, and every other
            // function fails with Warning and no message.
            if (rolepos == null)
            {
                switch (bm_function)
                {
                    case Model.Enums.BmFunction.会员赠送:
                    case Model.Enums.BmFunction.单品补打:
                    case Model.Enums.BmFunction.取消整单:
                    case Model.Enums.BmFunction.单品减菜:
                    case Model.Enums.BmFunction.退菜:
                    case Model.Enums.BmFunction.订单打折:
                    case Model.Enums.BmFunction.自由结账:
                    case Model.Enums.BmFunction.碧玉掌柜充值:
                    case Model.Enums.BmFunction.取消充值:
                    case Model.Enums.BmFunction.取消会员储值支付:
                    case Model.Enums.BmFunction.取消积分兑换:
                        {
                            res.Success = true;
                        }
                        break;
                    default:
                        res.Level = ErrorLevel.Warning;
                        res.Success = false;
                        break;
                }
                return res;
            }

            // A disabled row always fails with Warning. Only the listed functions also add the
            // message "无权限操作此功能".
            if (rolepos.flag_use == 0)
            {
                switch (bm_function)
                {
                    case Model.Enums.BmFunction.抹零:
                    case Model.Enums.BmFunction.单品折扣:
                    case Model.Enums.BmFunction.单品赠送:
                    case Model.Enums.BmFunction.临时调价:
                    case Model.Enums.BmFunction.整单退货:
                    case Model.Enums.BmFunction.单品退货:
                    case Model.Enums.BmFunction.折扣:
                    case Model.Enums.BmFunction.单品减菜:
                    case Model.Enums.BmFunction.退菜:
                        {
                            res.Success = false;
                            res.Message.Add("无权限操作此功能");
                            res.Level = ErrorLevel.Warning;
                            return res;
                        }
                    default:
                        res.Level = ErrorLevel.Warning;
                        res.Success = false;
                        break;
                }
                return res;
            }
            else
            {
                // Data carries the matched row, so a caller can read values such as maxvalue from
                // it.
                res.Data = rolepos;
                return res;
            }
        }

        /// <summary>
        /// 是否有权限高度
        /// </summary>
        /// <param name="bm_function"></param>
        /// <param name="id_user"></param>
        /// <returns></returns>
        public BaseResult IsGrantHeight(BmFunction bm_function, string id_user)
        {
            var res = new Model.BaseResult { Success = true };
            // This reads the rows of the id_user passed in, not the inherited field, and it skips
            // the empty-table check and the smallest-maxvalue choice. Only the first row with this
            // bm counts, so if that row is disabled the check fails even when a later row is
            // enabled.
            var functions = this.DAL.GetListByIdUser1(id_user);
            if (functions.Count <= 0 && function_Query != null)
            {
                functions = function_Query.Functions;
            }

            var rolepos = functions.Where(t => t.bm == ((int)bm_function).ToString()).FirstOrDefault();
            if (rolepos == null || rolepos.flag_use == 0)
            {
                res.Success = false;
                res.Message.Add("此用户无权限操作此功能");
                return res;
            }
            else
            {
                res.Data = rolepos;
                return res;
            }
        }

        /// <summary>
        /// 获取用户权限
        /// </summary>
        /// <returns></returns>
        public BaseResult GetPosUserFunction()
        {
            BaseResult res = new BaseResult();
            // When the local table already has rows, a new BaseResult is returned without calling
            // the service.
            int pos_list_count = this.DAL.GetCount();
            if (pos_list_count > 0)
            {
                return res;
            }

            Dictionary<string, string> dics = new Dictionary<string, string>
            {
                {"id_masteruser",id_masteruser },
                {"id_shop",id_shop},
                {"id_user",id_user},
            };
            ServiceResult sr = WebPost<ServiceResult>(ApiUrl.GetPosUserFunction, dics, true, 15000);

            // A null reply gives Success false with no message.
            if (sr == null)
            {
                res.Success = false;
                return res;
            }

            res.Success = sr.State == Model.ServiceState.Done;
            res.Message.Add(sr.Message);
            res.Data = sr.Data;

            if (res.Success)
            {
                // The Data of a successful reply is taken as JSON text of a Pos_Function_query.
                Pos_Function_query posfun = JsonConvert.DeserializeObject<Pos_Function_query>(res.Data.ToString());

                #region 权限项目核对
                
                // Every delete and insert below goes through the conn and tran handed in by the
                // Transaction helper.
                Transaction((conn, tran) =>
                {
                    // pos_list_count is always 0 or less at this point, because a positive count
                    // returned early above, so this block always runs in this method.
                    if (pos_list_count <= 0)
                    {
                        // Every downloaded function is marked enabled before the same posfun
                        // object is cached in the static field and saved.
                        posfun.Functions.ForEach(a => { a.flag_use = 1; });
                        function_Query = posfun;
                        string roleId = this.DAL.GetRoleList(id_user);
                        var bmlist = this.DAL.GetTb_Pos_FunctionList();
                        // This return leaves the whole lambda, so with an empty function catalog
                        // the data-authority part below is skipped too.
                        if (bmlist.Count <= 0)
                        {
                            return;
                        }
                        foreach (Tb_Role_Pos_Function item in posfun.Functions)
                        {
                            // Each downloaded bm must appear in the catalog list, because the id
                            // of the matching entry is read directly.
                            item.id_pos_function = bmlist.Where(a => a.bm == item.bm).FirstOrDefault().id;
                            item.id_role = roleId;

                            // The existing role and function row is deleted before the insert, so
                            // repeated loads leave one row per pair. SqlText doubles quotes: a'b
                            // becomes a''b.
                            string delsql = "delete from Tb_Role_Pos_Function where id_role='" + SqlText(item.id_role) + "' and id_pos_function='" + SqlText(item.id_pos_function) + "';";
                            conn.Execute(delsql, tran);
                            conn.Insert(item, tran);
                        }
                    }
                    #endregion
                    #region 数据权限
                    // When any data authorities arrive, all rows of the user's undeleted roles are
                    // cleared first. When none arrive, the existing rows are kept.
                    if (posfun.DataAuths.Count > 0)
                    {
                        string delsql = "delete from Tb_Role_Dataauthority where id_role in ( select id_role from tb_user_role where id_user = '" + SqlText(id_user) + "' and flag_delete = 0 ) ;";
                        conn.Execute(delsql, tran);
                    }
                    foreach (Tb_Role_Dataauthority item in posfun.DataAuths)
                    {
                        // Each row is also deleted by id before its insert, so an id already
                        // stored under another role is replaced, not duplicated.
                        string delsql = "delete from Tb_Role_Dataauthority where id='" + SqlText(item.id) + "';";
                        conn.Execute(delsql, tran);
                        conn.Insert(item, tran);
                    }
                    #endregion
                });
            }
            return res;
        }

        /// <summary>
        /// This overload applies a payload the caller already has instead of calling the service. A
        /// null payload returns a new BaseResult with nothing written.
        /// </summary>
        public BaseResult GetPosUserFunction(Pos_Function_query posfun)
        {
            BaseResult res = new BaseResult();
            if (posfun == null)
            {
                return res;
            }

            int pos_list_count = this.DAL.GetCount();
            #region 权限项目核对
            Transaction((conn, tran) =>
            {
                // Unlike the downloading overload, this condition can be false. In that case only
                // the data-authority rows are written.
                if (pos_list_count <= 0)
                {
                    posfun.Functions.ForEach(a => { a.flag_use = 1; });
                    function_Query = posfun;
                    string roleId = this.DAL.GetRoleList(id_user);
                    var bmlist = this.DAL.GetTb_Pos_FunctionList();
                    if (bmlist.Count <= 0)
                    {
                        return;
                    }
                    foreach (Tb_Role_Pos_Function item in posfun.Functions)
                    {
                        item.id_pos_function = bmlist.Where(a => a.bm == item.bm).FirstOrDefault().id;
                        item.id_role = roleId;

                        string delsql = "delete from Tb_Role_Pos_Function where id_role='" + SqlText(item.id_role) + "' and id_pos_function='" + SqlText(item.id_pos_function) + "';";
                        conn.Execute(delsql, tran);
                        conn.Insert(item, tran);
                    }
                }
                #endregion
                #region 数据权限
                // There is no bulk clear here by role; each data authority is only deleted by its
                // id and then inserted again.
                foreach (Tb_Role_Dataauthority item in posfun.DataAuths)
                {
                    string delsql = "delete from Tb_Role_Dataauthority where id='" + SqlText(item.id) + "';";
                    conn.Execute(delsql, tran);
                    conn.Insert(item, tran);
                }
                #endregion
            });
            return res;
        }

        public List<Tb_Role_Dataauthority> Dataauthority(string flag_lx)
        {
            // Returns the stored data-authority rows of the inherited id_user, filtered by
            // flag_lx.
            var list = this.DAL.GetDataauthorityListByIdUser(id_user, flag_lx);
            return list;
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(object value)
        {
            // Quotes are doubled so the value can sit inside a single-quoted SQL literal; for
            // example, O'Brien becomes O''Brien.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
