/*
 * Looks up products by barcode and returns a BaseResult whose Data is a list of Tb_Shopsp rows and
 * whose Message explains any refusal. Both searches first read tb_sp_barcode to collect id_sp
 * values, then load the products from tb_shopsp. When the barcode table has no match, they fall
 * back to the barcode column of tb_shopsp itself. Search needs an exact barcode, while Search_n
 * accepts any barcode ending with the keyword. The result depends on how many rows each step
 * returns: none fails, a single row with flag_state 2 fails, a single product succeeds, and
 * several are refused, returned as they are, or returned with a warning, depending on the branch.
 */
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class SearchBarcodeDAL : BaseSearchDAL
    {
        public SearchBarcodeDAL(FlagDbType type) : base(type) { }

        /// <summary>
        /// 返回成功 列表显示结果
        /// 要求搜索条码应完全匹配
        /// </summary>
        public BaseResult Search(string keyword)
        {
            // Success starts true; each failing branch sets it to false, adds a message and
            // returns at once.
            BaseResult result = new BaseResult()
            {
                Success = true
            };
            #region 参数检查
            if (string.IsNullOrEmpty(keyword))
            {
                result.Success = false;
                result.Message.Add("搜索条件不可为空");
                return result;
            }
            #endregion

            // Exact match in the barcode table. Only id_sp is selected, so these Tb_Shopsp objects
            // carry nothing but product keys for the lookups below.
            List<Tb_Shopsp> list = QueryList<Tb_Shopsp>("select id_sp from tb_sp_barcode where flag_delete = 0 and barcode = @barcode", new { barcode = keyword }).ToList();
            Log.Info(string.Format("按条码(条码库)查找({0})记录数:{1}", keyword, list.Count));
            #region 条码库里没有
            // No barcode-table hit: search the barcode column of the product table instead,
            // skipping deleted rows and rows with flag_state '9'.
            if (list.Count == 0)
            {
                list = QueryList<Tb_Shopsp>("select * from tb_shopsp where flag_delete = 0 and flag_state !='9' and barcode = @barcode", new { barcode = keyword }).ToList();//新增排除条件 2017-10-17  flag_state !='9'
                if (list.Count == 0)
                {
                    result.Success = false;
                    result.Message.Add("未查询到此商品");
                    return result;
                }
                // A lone match with flag_state 2 is refused with the disabled-product message. In
                // the multi-row branch below, rows with flag_state 2 are not filtered out.
                if (list.Count == 1 && list[0].flag_state == 2)
                {
                    result.Success = false;
                    result.Message.Add("商品状态为停用,请重新输入");
                    return result;
                }
                if (list.Count == 1)
                {
                    Log.Info(string.Format("按条码查找({0})记录数:{1}", keyword, list.Count));
                    result.Success = true;
                    result.Data = list;
                    return result;
                }
                else
                {
                    // Several products share the barcode. They are accepted together only when
                    // they all have the same dj_ls: two rows at dj_ls 5 pass, while 5 and 6 are
                    // refused.
                    if (list.Select(t => t.dj_ls).Distinct().Count() > 1)
                    {
                        result.Success = false;
                        result.Message.Add("查询到此条码存在多商品，请联系商家");
                        return result;
                    }
                    Log.Info(string.Format("按条码查找({0})记录数:{1}", keyword, list.Count));
                    result.Success = true;
                    result.Data = list;
                    return result;
                }
            }
            #endregion
            #region 只找到匹配一个
            // One barcode-table hit: load the product by its id_sp. If no live product has that
            // id_sp, retry by the product table's barcode column, which can return several rows.
            if (list.Count == 1)
            {
                list = QueryList<Tb_Shopsp>("select * from tb_shopsp where flag_delete = 0 and flag_state not in ('9') and id_sp = @id_sp", new { id_sp = list.First().id_sp }).ToList();//新增排除条件 2017-10-17  flag_state !='9'

                if (list.Count <= 0)
                {
                    list = QueryList<Tb_Shopsp>("select * from tb_shopsp where flag_delete = 0 and flag_state not in ('9') and barcode = @barcode", new { barcode = keyword }).ToList();//新增排除条件 2017-10-17  flag_state !='9'
                    if (list.Count <= 0)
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
                }
                // Repeats the flag_state 2 check for rows from the id_sp lookup, because only the
                // fallback path checked it inside the block above.
                if (list.Count == 1 && list[0].flag_state == 2)
                {
                    result.Success = false;
                    result.Message.Add("商品状态为停用,请重新输入");
                    return result;
                }
                // Only the first row is patched. A product reached through the barcode table can
                // have an empty barcode of its own, so the scanned keyword is written in.
                if (list[0].barcode == "")
                {
                    list[0].barcode = keyword;
                }
                result.Success = true;
                result.Data = list;
                return result;
            }
            #endregion

            #region 拼id_sp条件
            // Two or more barcode-table hits: build an in-list of quoted id_sp values. For
            // example, ids 7 and 9 give "and id_sp in ('7','9')".
            string strWhere = string.Empty;
            List<string> tempA = new List<string>();
            list.ToList().ForEach(t =>
            {
                tempA.Add("'" + t.id_sp + "'");
            });
            strWhere = string.Join(",", tempA.ToArray());
            strWhere = "and id_sp in (" + strWhere + ")";
            #endregion

            // Load every linked product, excluding deleted rows and rows with flag_state '9'.
            list = QueryList<Tb_Shopsp>("select * from tb_shopsp where flag_delete=0 and flag_state not in ('9') " + strWhere).ToList();
            #region 商品表没有找到
            if (list.Count == 0)
            {
                result.Success = false;
                result.Message.Add("条码表存在此条码，但未查找到对应的商品");
                return result;
            }
            if (list.Count == 1 && list[0].flag_state == 2)
            {
                result.Success = false;
                result.Message.Add("商品状态为停用,请重新输入");
                return result;
            }
            // A single product is reloaded through GetSpById by its id, and the reloaded row is
            // checked again for flag_state 2 before it is returned.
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
            // Several products: the search still succeeds but carries the multiple-products
            // warning. The returned list drops rows with flag_state 2 or 9, which can leave it
            // empty while Success is true, and every empty barcode is filled with the keyword.
            result.Success = true;
            result.Message.Add("查询到此条码存在多商品，请联系商家");
            List<Tb_Shopsp> tsp = list.Where(a => a.flag_state != 2 && a.flag_state != 9).ToList();
            foreach (Tb_Shopsp t in tsp)
            {
                if (t.barcode == "")
                {
                    t.barcode = keyword;
                }
            }
            result.Data = tsp;
            return result;
        }

        //后模糊查找 条码结尾相同显示在前面
        public BaseResult Search_n(string keyword)
        {
            // Follows the same steps as Search, but every barcode test is a suffix LIKE, and
            // single matches are returned as full rows fetched through GetSpById.
            BaseResult result = new BaseResult()
            {
                Success = true
            };
            #region 参数检查
            if (string.IsNullOrEmpty(keyword))
            {
                result.Success = false;
                result.Message.Add("搜索条件不可为空");
                return result;
            }
            #endregion

            //先在条码表里后N位搜索
            List<Tb_Shopsp> list = QueryList<Tb_Shopsp>("select id_sp from tb_sp_barcode where flag_delete = 0 and barcode like @barcode", new { barcode = "%" + keyword }).ToList();
            // The query above uses LIKE '%' + keyword, so keyword 1234 matches 6901234 as well as
            // 1234 itself. Any % or _ inside the keyword also acts as a wildcard.
            Log.Info(string.Format("按条码后N位查找查找({0})记录数:{1}", keyword, list.Count));
            #region 条码库里没有
            if (list.Count == 0)
            {
                // Falls back to the product table's own barcode column, selecting only id,
                // flag_state and dj_ls; full rows are fetched later through GetSpById.
                list = QueryList<Tb_Shopsp>("select id,flag_state,dj_ls from tb_shopsp where flag_delete = 0 and flag_state not in ('9') and barcode like @barcode", new { barcode = "%" + keyword }).ToList();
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
                else
                {
                    if (list.Select(t => t.dj_ls).Distinct().Count() > 1)
                    {
                        result.Success = false;
                        result.Message.Add("查询到此条码存在多商品，请联系商家");
                        return result;
                    }
                    // With several matches sharing one dj_ls, only the first row's product is
                    // loaded and returned, unlike Search, which returns all of them.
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
            }
            #endregion
            #region 只找到匹配一个
            if (list.Count == 1)
            {
                // ExecuteScalar yields the first column of the first row, and Convert.ToString
                // turns null or DBNull into an empty string. An empty id therefore means no live
                // product for that id_sp.
                string id = Convert.ToString(ExecuteScalar("select id from tb_shopsp where flag_delete = 0 and flag_state not in ('9') and id_sp = @id_sp", new { id_sp = list.First().id_sp }));

                if (string.IsNullOrEmpty(id))
                {
                    // The fallback takes the id of the first suffix match in the product table,
                    // even when several products match.
                    id = Convert.ToString(ExecuteScalar("select id from tb_shopsp where flag_delete = 0 and  flag_state not in ('9')  and barcode like @barcode", new { barcode = "%" + keyword }));
                    if (string.IsNullOrEmpty(id))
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
                }
                result.Success = true;
                // The full product row comes from GetSpById and is checked once more for
                // flag_state 2.
                List<Tb_Shopsp> listSp = this.GetSpById(id);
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
            #region 拼id_sp条件
            string strWhere = string.Empty;
            List<string> tempA = new List<string>();
            list.ToList().ForEach(t =>
            {
                tempA.Add("'" + t.id_sp + "'");
            });
            strWhere = string.Join(",", tempA.ToArray());
            strWhere = "and id_sp in (" + strWhere + ")";
            #endregion

            // Unlike Search, this load excludes flag_state '2' as well as '9', so disabled
            // products never reach the checks below.
            list = QueryList<Tb_Shopsp>("select * from tb_shopsp where flag_delete=0 and flag_state not in ('2','9') " + strWhere).ToList();
            #region 没有找到
            if (list.Count == 0)
            {
                result.Success = false;
                result.Message.Add("条码表存在此条码，但未查找到对应的商品");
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
            //找到多个，特殊处理
            result.Success = true;
            // Several products: the search succeeds with a warning message, and each empty barcode
            // in the returned list is filled with the keyword.
            result.Message.Add("查询到此条码存在多商品，请联系商家");
            List<Tb_Shopsp> tsp = list.Where(a => a.flag_state != 2 && a.flag_state != 9).ToList();
            foreach (Tb_Shopsp t in tsp)
            {
                if (t.barcode == "")
                {
                    t.barcode = keyword;
                }
            }
            result.Data = tsp;

            result.Success = true;
            return result;
        }
    }
}
