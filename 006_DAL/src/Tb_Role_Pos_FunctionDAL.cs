/*
 * Reads role-based POS function permissions and related tables for a user. A user's roles come
 * from undeleted tb_user_role rows. The function links of those roles are joined to
 * tb_pos_function rows whose flag_stop is 0. Other methods read a row count, one role id, the
 * highest nlast of two tables, and data-authority rows of a given flag_lx.
 */
using Model;
using static Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Role_Pos_FunctionDAL : BaseDAL<Tb_Role_Pos_Function>
    {
        public Tb_Role_Pos_FunctionDAL(FlagDbType type) : base(type) { }
        /// <summary>
        /// 通过用户获取角色-方位关系
        /// </summary>
        /// <param name="id_user"></param>
        /// <returns></returns>
        public List<Tb_Role_Pos_Function> GetListByIdUser(string id_user)
        {
            // Returns links whatever their flag_use value. A function granted through two of the
            // user's roles appears once per role, because rows are not merged.
            string sql = "select a.flag_use,a.maxvalue, a.minvalue, b.bm, b.mc, b.version, b.flag_type ,a.flag_use from tb_role_pos_function a, tb_pos_function b " +
                "where a.id_pos_function = b.id  and b.flag_stop = 0 and a.id_role in ( select id_role from tb_user_role where id_user = @id_user and flag_delete = 0 )";

            return QueryList<Tb_Role_Pos_Function>(sql, new { id_user }).ToList();
        }

        public List<Tb_Role_Pos_Function> GetListByIdUser1(string id_user)
        {
            // Differs from GetListByIdUser only in keeping links whose flag_use is 1.
            string sql = "select a.flag_use,a.maxvalue, a.minvalue, b.bm, b.mc, b.version, b.flag_type " +
                "from tb_role_pos_function a, tb_pos_function b " +
                "where a.id_pos_function = b.id and a.flag_use = 1 and b.flag_stop = 0 and a.id_role in ( select id_role from tb_user_role where id_user = @id_user and flag_delete = 0 )";

            return QueryList<Tb_Role_Pos_Function>(sql, new { id_user }).ToList();

        }

        /// <summary>
        /// 获取数量
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            // Passing null to Count applies no condition.
            return Count(null);
        }

        /// <summary>
        /// 获取方位信息列表
        /// </summary>
        /// <returns></returns>
        public List<Tb_Pos_Function> GetTb_Pos_FunctionList()
        {
            string strSql = "select * from tb_pos_function ";

            return QueryList<Tb_Pos_Function>(strSql).ToList();
        }

        /// <summary>
        /// 获取用户角色
        /// </summary>
        /// <param name="id_user"></param>
        /// <returns></returns>
        public string GetRoleList(string id_user)
        {
            string strSql = "select id_role from tb_user_role where id_user = @id_user and flag_delete = 0 ";

            // ExecuteScalar returns the first column of the first row, so a user with several
            // roles yields only one id. No row gives an empty string.
            object objArr = ExecuteScalar(strSql, new { id_user });

            if (objArr == null) { return ""; }

            return objArr.ToString();

        }

        /// <summary>
        /// 获取角色→方位最大编号
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public long GetRolePostNlast(object param = null)
        {
            string strSql = "select max(nlast) from tb_role_pos_function";
            long nlast;
            // On an empty table max returns null, which fails TryParse and leaves 0; GetPostNlast
            // below works the same way.
            long.TryParse("" + ExecuteScalar(strSql), out nlast);
            return nlast;
        }

        /// <summary>
        /// 获取方位最大编号
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public long GetPostNlast(object param = null)
        {
            string strSql = "select max(nlast) from tb_pos_function";
            long nlast;
            long.TryParse("" + ExecuteScalar(strSql), out nlast);
            return nlast;
        }
        public List<Tb_Role_Dataauthority> GetDataauthorityListByIdUser(string userid,string flag_lx)
        {
            // Rows come newest nlast first. flag_delete is selected but not filtered here, so
            // deleted data-authority rows are included.
            string strSql = "select id,id_role,flag_lx,flag_delete from Tb_Role_Dataauthority as a where a.flag_lx = @flag_lx and a.id_role in ( select id_role from tb_user_role where id_user = @userid and flag_delete = 0 )  order  by nlast desc";
            return QueryList<Tb_Role_Dataauthority>(strSql, new { flag_lx, userid }).ToList();
        }

    }
}
