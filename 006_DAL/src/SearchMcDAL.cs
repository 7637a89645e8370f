/*
 * Searches products by name, matching the keyword anywhere in mc, and returns the matches in a
 * BaseResult. A first query collects only ids and states. No match fails, and a lone product is
 * fetched in full through GetSpById. Several matches are reloaded in full with flag_state 2 and 9
 * excluded. When more than one remains, sort_id is rewritten so that exact and prefix name matches
 * can be placed ahead of the rest.
 */
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class SearchMcDAL : BaseSearchDAL
    {
        public SearchMcDAL(FlagDbType type) : base(type) { }

        /// <summary>
        /// 返回成功 列表显示结果
        /// </summary>
        public BaseResult Search(string keyword, int search_value_length = 0)
        {
            BaseResult result = new BaseResult()
            {
                Success = true
            };
            // A keyword shorter than search_value_length fails without any message. With the
            // default of 0 this check never rejects anything.
            if (keyword.Length < search_value_length)
            {
                result.Success = false;
                return result;
            }
            #region 参数检查
            if (string.IsNullOrEmpty(keyword))
            {
                result.Success = false;
                result.Message.Add("搜索条件不可为空");
                return result;
            }
            #endregion
            //名称模糊搜索 模糊排在前面
            List<Tb_Shopsp> list = QueryList<Tb_Shopsp>("select id,flag_state from tb_shopsp where flag_delete = 0 and flag_state not in ('9') and mc like @mc", new { mc = "%" + keyword + "%" }).ToList();
            // The query above wraps the keyword in % on both sides, so 'tea' matches both 'green
            // tea' and 'tea cup'.
            Log.Info(string.Format("按名称查找({0})记录数:{1}", keyword, list.Count));

            //由此先排除停用商品
            if (list.Count == 0)
            {
                result.Success = false;
                result.Message.Add("未查询到此商品");
                return result;
            }
            if (list.Count == 1 && list[0].flag_state == 2)
            {
                result.Success = false;
                result.Message.Add("商品状态为停用,请重新输入");
                return result;
            }
            #region 只找到匹配一个
            // A single enabled match is returned as the full row from GetSpById, after one more
            // check for flag_state 2.
            if (list.Count == 1)
            {
                result.Success = true;
                List<Tb_Shopsp> listSp = this.GetSpById(list.First().id);
                if (listSp.Count == 1 && listSp[0].flag_state == 2)
                {
                    result.Success = false;
                    result.Message.Add("商品状态为停用,请重新输入");
                    return result;
                }
                result.Data = listSp;
                return result;
            }
            #endregion
            #region 拼id条件
            string strWhere = string.Empty;
            List<string> tempA = new List<string>();
            list.ToList().ForEach(t =>
            {
                tempA.Add("'" + t.id + "'");
            });
            strWhere = string.Join(",", tempA.ToArray());
            strWhere = "and id in (" + strWhere + ")";
            #endregion
            // Reload full rows for every id, now also excluding flag_state '2', so the count
            // checks below only see enabled products.
            list = QueryList<Tb_Shopsp>("select * from tb_shopsp where flag_delete = 0 and flag_state not in ('2','9') " + strWhere).ToList();
            #region 没有找到
            if (list.Count == 0)
            {
                result.Success = false;
                result.Message.Add("未查找到对应的商品");
                return result;
            }
            if (list.Count == 1 && list[0].flag_state == 2)
            {
                result.Success = false;
                result.Message.Add("商品状态为停用,请重新输入");
                return result;
            }
            if (list.Count == 1)
            {
                result.Success = true;
                List<Tb_Shopsp> listSp = this.GetSpById(list.First().id);
                if (listSp.Count == 1 && listSp[0].flag_state == 2)
                {
                    result.Success = false;
                    result.Message.Add("商品状态为停用,请重新输入");
                    return result;
                }
                result.Data = listSp;
                return result;
            }
            #endregion
            // Rows whose mc starts with the keyword get sort_id 1, 2, 3 in list order, then rows
            // equal to the keyword are reset to 0. Other rows keep their stored sort_id. With
            // keyword 'milk', the rows 'milk', 'milk tea' and 'soy milk' get 0, 2 and their stored
            // value. The list itself is not reordered here.
            int k = 1;
            list.Where(a => a.mc.StartsWith(keyword)).ToList().ForEach(t => t.sort_id = k++);
            list.Where(a => a.mc == keyword).ToList().ForEach(t => t.sort_id = 0);

            result.Success = true;
            result.Data = list;
            return result;
        }
    }
}
