/*
 * Searches products whose mnemonic code contains the keyword, optionally only products with a
 * nonzero flag_czfs, and reports the outcome in a BaseResult. Single hits follow the same reload
 * and stopped-item rules as the code search. Multiple hits are instead filtered in memory and
 * ranked case-insensitively.
 */
using Dapper;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DAL
{
    public class SearchZjmDAL : BaseSearchDAL
    {
        public SearchZjmDAL(FlagDbType type) : base(type) { }
        /// <summary>
        /// base_only_seach_cz true表示只搜索出 出租类型的商品
        /// </summary>
        public BaseResult Search(string keyword, bool base_only_seach_cz = false, int search_value_length = 0)
        {
            BaseResult result = new BaseResult() { Success = true };

            // Runs before the empty check: a non-null keyword shorter than search_value_length
            // fails with no message, and with the default 0 this never triggers; for example,
            // length 3 with keyword ab fails here.
            if (keyword != null && keyword.Length < search_value_length)
            {
                result.Success = false;
                return result;
            }


            if (string.IsNullOrEmpty(keyword))
            {
                result.Success = false;
                result.Message.Add("搜索条件不可为空");
                return result;
            }
            // Adds the flag_czfs filter only when base_only_seach_cz is true.
            string czfs = base_only_seach_cz ? "and flag_czfs !=0 " : "";

            string size_keyword = search_value_length > 1 ? " and zjm like @keyword " : " and zjm like @keyword ";

            string sql = "select * from tb_shopsp where flag_delete = 0 and flag_state not in ('9') " + czfs + "  " + size_keyword;

            // The keyword is wrapped in % on both sides, so a zjm containing it anywhere matches.
            List<Tb_Shopsp> list = QueryList<Tb_Shopsp>(sql, new { keyword = "%" + keyword + "%" }).ToList();
            Log.Info(string.Format("按助记码查找({0})记录数:{1}", keyword, list.Count));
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

                // Multiple hits keep the rows as loaded and only drop flag_state 2 here; no second
                // query is made.
                list = list.Where(a => { return a.flag_state != 2; }).ToList();
                if (list.Count == 0)
                {
                    result.Success = false;
                    result.Message.Add("未查找到对应的商品");
                    return result;
                }

                int sortid = 1;

                // Upper-cased prefix matches get 1, 2, … in list order, then exact matches are set
                // to 0: keyword ab with XAB, ABC, ab gives ABC 1 and ab 0, while XAB keeps its
                // loaded sort_id.
                list.Where(a => { return a.zjm.ToUpper().StartsWith(keyword.ToUpper()); }).ToList().ForEach(t =>
                {
                    t.sort_id = sortid++;
                });

                list.Where(a => { return a.zjm.ToUpper() == keyword.ToUpper(); }).ToList().ForEach(t =>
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
