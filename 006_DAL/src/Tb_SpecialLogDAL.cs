/*
 * Stores special operation log rows. It reads all of them with a fixed column list, inserts them
 * one at a time, and deletes a batch by id with a single statement.
 */
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DAL
{

    public class Tb_SpecialLogDAL : BaseDAL<Tb_SpecialLog>
    {
        public Tb_SpecialLogDAL(FlagDbType type) : base(type) { }

        /// <summary>
        /// 获取临时信息列表
        /// </summary>
        /// <returns></returns>
        public List<Tb_SpecialLog> GetList()
        {
            string str_Sql = string.Format(@"select id
                                  , id_shop
                                  , id_masteruser
                                  , id_user
                                  , flag_operate
                                  , id_lszd
                                  , rq_create
                                  , id_bill
                                  , dh
                                  , je_ys
									  , id_sp	
									  , sp_info	
									  , before_operation_info	
									  , after_operation_info	
									  , version_pos	
									  , source_pos
                              from tb_special_log");

            return QueryList<Tb_SpecialLog>(str_Sql).ToList();

        }

        /// <summary>
        /// 添加临时信息
        /// </summary>
        public int Add(Tb_SpecialLog model)
        {
            return Insert(model);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool Delete(string[] ids)
        {
            StringBuilder strB_Ids = new StringBuilder();
            for (int i = 0; i < ids.Length; i++)
            {
                // Null ids become empty strings and each single quote is doubled. For example, ids
                // a and o'k produce 'a','o''k'.
                string id = (ids[i] ?? "").Replace("'", "''");
                // The last id gets no trailing comma, so the in-list stays well formed.
                if (i == ids.Length - 1)
                {
                    strB_Ids.Append("'" + id + "'");
                }
                else
                {
                    strB_Ids.Append("'" + id + "',");
                }
            }

            string strSql = "delete from tb_special_log where id in(" + strB_Ids.ToString() + ")";

            // Passes the finished delete statement to the base Delete and returns its bool result.
            return base.Delete(strSql);

        }
    }
}
