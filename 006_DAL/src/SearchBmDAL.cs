/*
 * Looks up products by code prefix and reports the outcome in a BaseResult, where a failure sets
 * Success false and adds a message. The first query reads only id and flag_state. A single active
 * hit is then reloaded in full through GetSpById. Several hits are reloaded by id without stopped
 * items and given sort_id ranks for the caller.
 */
using Dapper;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace DAL
{
    public class SearchBmDAL : BaseSearchDAL
    {
        public SearchBmDAL(FlagDbType type) : base(type) { }
        public BaseResult Search(string keyword)
        {
            BaseResult result = new BaseResult() { Success = true };
            // Only null and "" are rejected here; a whitespace keyword goes on to the query.
            if (string.IsNullOrEmpty(keyword))
            {
                result.Success = false;
                result.Message.Add("搜索条件不可为空");
                return result;
            }
            // Prefix match: keyword "10" becomes "10%", so codes 10, 100 and 101 all match.
            string sql = "select id,flag_state from tb_shopsp where flag_delete = 0 and flag_state not in ('9') and bm like @keyword";

            List<Model.Tb_Shopsp> list = QueryList<Tb_Shopsp>(sql, new { keyword = keyword + "%" }).ToList();
            Log.Info(string.Format("按编码查找({0})记录数:{1}", keyword, list.Count));
            if (list.Count == 0)
            {
                result.Success = false;
                result.Message.Add("未查询到此商品");
                return result;
            }
            else if (list.Count == 1 && list[0].flag_state == 2)
            {
                result.Success = false;
                result.Message.Add("商品状态为停用,请重新输入");
                return result;
            }
            else if (list.Count == 1)
            {
                result.Success = true;
                // Reloads the full row, because the first query fetched only two columns, then
                // checks the stop state again on the fresh row.
                List<Tb_Shopsp> splist = GetSpById(list.First().id).ToList();
                if (splist.Count == 1 && splist[0].flag_state == 2)
                {
                    result.Success = false;
                    result.Message.Add("商品状态为停用,请重新输入");
                    return result;
                }
                result.Data = splist;
                return result;
            }
            else
            {
                List<string> idslist = new List<string>();
                list.ToList().ForEach(t =>
                {
                    idslist.Add(t.id);
                });
                string where = "and id in @ids";
                // The second query loads full rows for all matched ids and drops flag_state 2 as
                // well as 9, so stopped products leave a multi-hit result.
                list = QueryList<Tb_Shopsp>("select * from tb_shopsp where flag_delete = 0 and flag_state not in ('2','9') " + where, new { ids = idslist }).ToList();

            }

            // The same checks run again on the reloaded list, because dropping stopped rows can
            // leave zero or one rows.
            if (list.Count == 0)
            {
                result.Success = false;
                result.Message.Add("未查找到对应的商品");
                return result;
            }
            else if (list.Count == 1 && list[0].flag_state == 2)
            {
                result.Success = false;
                result.Message.Add("商品状态为停用,请重新输入");
                return result;
            }
            else if (list.Count == 1)
            {
                result.Success = true;
                List<Tb_Shopsp> splist = GetSpById(list.First().id).ToList();
                if (splist.Count == 1 && splist[0].flag_state == 2)
                {
                    result.Success = false;
                    result.Message.Add("商品状态为停用,请重新输入");
                    return result;
                }
                result.Data = splist;
                return result;
            }
            else
            {

                // Rows whose bm starts with keyword get 1, 2, … in list order, then exact matches
                // are reset to 0: keyword 10 with codes 100, 10, 101 gives 1, 0, 3. StartsWith is
                // case-sensitive while SQLite LIKE is not for ASCII letters, so a row differing
                // only in case keeps its loaded sort_id. The list itself is not reordered.
                int sortid = 1;
                list.Where(a => { return a.bm.StartsWith(keyword); }).ToList().ForEach(t =>
                {
                    t.sort_id = sortid++;
                });

                list.Where(a => { return a.bm == keyword; }).ToList().ForEach(t =>
                {
                    t.sort_id = 0;
                });
            }
            result.Success = true;
            result.Data = list;
            return result;
        }
    }
}
