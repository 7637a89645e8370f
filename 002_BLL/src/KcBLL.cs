/*
 * Sends stock, purchase, stock-take and print-template requests to the server and runs a check
 * that refuses sales which would drive stock below zero. Most public methods build a string
 * dictionary led by the session's master-user and shop ids, post it to an ApiUrl endpoint, and
 * turn the ServiceResult into a BaseResult whose Success is true only when State is Done. The
 * stock methods call getkc, which wraps the JSON form of ProcedureQuery; both stock methods first
 * read the shop parameter no_fkc_xs. shopsp_no_fkc_xs_check also reads price-conversion and goods
 * data from local SQLite and the locally held Td_Ls_2 rows. It then deducts the current lines and
 * those rows from the server stock figures in two passes that share the deducted totals.
 */
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Utility;

namespace BLL
{
    /// <summary>
    /// id_masteruser, id_shop and id_user, sent with every request here, come from BaseBLL and so
    /// reflect the current session rather than any argument.
    /// </summary>
    public class KcBLL : BaseBLL
    {
        /// <summary>
        /// 执行sql
        /// </summary>
        /// <returns></returns>
        public BaseResult ProcedureQuery(string proname, string bm_djlx, string date_b, string date_e)
        {
            BaseResult result = new BaseResult { Success = true };
            // The procedure gets one comma-joined bm_djlx string whose field order is fixed:
            // bm_djlx "A", shop "7", dates "b" and "e" give "A,7,b,e". A comma inside any part
            // would shift the later fields.
            string param = JsonConvert.SerializeObject(new { proname = proname, bm_djlx = string.Format("{0},{1},{2},{3}", bm_djlx, id_shop, date_b, date_e) });

            Dictionary<string, string> dic_param = new Dictionary<string, string>
            { 
             { "id_masteruser",id_masteruser},
             { "id_shop",id_shop},
             { "json_param",param},
            };

            // Data is copied through unparsed, and the server message is appended to the result's
            // Message list rather than replacing it.
            ServiceResult serviceResult = WebPost<ServiceResult>(ApiUrl.ProcedureQuery, dic_param, true, 30000);
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            return result;
        }

        public BaseResult ProcedureQuery_Body(string proname, string bm_djlx, string id)
        {
            BaseResult result = new BaseResult { Success = true };
            // Same procedure endpoint as the list query, but bm_djlx carries only the bill type
            // and the bill id, as "type,id", with no shop or date range.
            string param = JsonConvert.SerializeObject(new { proname = proname, bm_djlx = string.Format("{0},{1}", bm_djlx, id)});

            Dictionary<string, string> dic_param = new Dictionary<string, string>
            { 
             { "id_masteruser",id_masteruser},
             { "id_shop",id_shop},
             { "json_param",param},
            };

            ServiceResult serviceResult = WebPost<ServiceResult>(ApiUrl.ProcedureQuery, dic_param, true, 30000);
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            return result;
        }

        /// <summary>
        /// Takes caller-built JSON and posts it with DoPost and isenqueue. Unlike the other
        /// overloads it also copies Level, which shopsp_no_fkc_xs_check reads to decide whether a
        /// failed stock query still counts as success.
        /// </summary>
        public BaseResult ProcedureQuery(string json_param)
        {
            BaseResult result = new BaseResult { Success = true };
            Dictionary<string, string> dic_param = new Dictionary<string, string>
            { 
                 { "id_masteruser",id_masteruser},
                 { "id_shop",id_shop},
                 { "json_param",json_param},
            };

            ServiceResult serviceResult = DoPost(ApiUrl.ProcedureQuery, dic_param, isenqueue: true);
            // A null reply is swapped for an empty ServiceResult so the mapping below can read
            // State, Message and Data without a null reference; that empty object's State then
            // decides Success.
            if (serviceResult == null)
                serviceResult = new ServiceResult();

            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            result.Level = serviceResult.Level;
            return result;
        }


        /// <summary>
        /// 进货
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult PurchaseReceipt(Hashtable ht)
        {
            BaseResult result = new BaseResult { Success = true };

            // The keys id_gys, je_sf, remark and shopspList must be present in ht, because a
            // Hashtable indexer yields null for a missing key and ToString then throws. id_ck
            // alone may be absent and falls back to "". The handler always acts as the current
            // user, stamps the local time and sends the qtrk data source.
            Dictionary<string, string> dic_param = new Dictionary<string, string>
             { 
             { "id_gys",ht["id_gys"].ToString()},
             { "id_jbr",id_user},
             { "id_masteruser",id_masteruser},
             { "id_shop",id_shop},
             { "id_user",id_user},
             { "je_sf",ht["je_sf"].ToString()},
             { "remark",ht["remark"].ToString()},
             { "rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
             { "shopspList",ht["shopspList"].ToString()},
             { "softversion",VersionUtil.APIVERSION},
             {"datasource",((int)Model.Enums.DataSource.qtrk).ToString()},
             { "id_ck",ht["id_ck"]?.ToString() ?? ""}

            };

            //单据类型：退货为 JH030
            if (ht.ContainsKey("bm_djlx"))
            {
                // Optional keys are added only when the caller supplies them. A key that is
                // present with a null value still reaches ToString and throws.
                dic_param.Add("bm_djlx", ht["bm_djlx"].ToString());
            }
            //如果为单据公共扫码进库
            if (ht.ContainsKey("bm_djlx_origin"))
            {
                // The three origin keys link this receipt to the bill it was scanned from; each is
                // sent independently, so a caller must supply all three for the link to be
                // complete.
                dic_param.Add("bm_djlx_origin", ht["bm_djlx_origin"].ToString());
            }
            if (ht.ContainsKey("dh_origin"))
            {
                dic_param.Add("dh_origin", ht["dh_origin"].ToString());
            }
            if (ht.ContainsKey("id_bill_origin"))
            {
                dic_param.Add("id_bill_origin", ht["id_bill_origin"].ToString());
            }


            ServiceResult serviceResult = WebPost<ServiceResult>(ApiUrl.PurchaseReceipt, dic_param, true, 30000);
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            return result;
        }

        /// <summary>
        /// 进货单未入库
        /// </summary>
        /// <returns></returns>
        public BaseResult JhddNoFinish()
        {
            BaseResult result = new BaseResult { Success = true };

            Dictionary<string, string> dic_param = new Dictionary<string, string>
             { 
             { "id_masteruser",id_masteruser},
             { "id_shop",id_shop},
             { "rq_begin",DateTime.Now.ToString("1900-01-01 00:00:00")},
             { "rq_end",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
            };

            ServiceResult serviceResult = WebPost<ServiceResult>(ApiUrl.JhddNoFinish, dic_param, true, 30000);
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            return result;
        }

        /// <summary>
        /// 获取商户商品最近进货价
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetSupplierGoodsLastPrice(Hashtable ht)
        {
            BaseResult result = new BaseResult { Success = true };

            // s_id_shop repeats the current shop. id_gys and s_id_sp are required in ht for the
            // same null reason as in PurchaseReceipt.
            Dictionary<string, string> dic_param = new Dictionary<string, string>
             { 
             { "id_masteruser",id_masteruser},
             { "id_gys",ht["id_gys"].ToString()},
             { "id_shop",id_shop},
             { "s_id_shop",id_shop},
             { "s_id_sp",ht["s_id_sp"].ToString()},
            };


            ServiceResult serviceResult = WebPost<ServiceResult>(ApiUrl.GetSupplierGoodsLastPrice, dic_param, true, 30000);
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            return result;
        }

        /// <summary>
        /// 提供所有可供生成打印单子的模板
        /// </summary>
        /// <param name="flag_style"></param>
        /// <returns></returns>
        public BaseResult PrintTemplateGetList(string flag_style)
        {
            BaseResult result = new BaseResult { Success = true };

            // flag_style passes through unchanged and selects which template style the server
            // lists.
            Dictionary<string, string> dic_param = new Dictionary<string, string>
             { 
             { "id_masteruser",id_masteruser},
             { "id_shop",id_shop},
             { "flag_style",flag_style},
             { "id_user",id_user}
            };


            ServiceResult serviceResult = WebPost<ServiceResult>(ApiUrl.PrintTemplateGetList, dic_param, true, 30000);
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            return result;
        }


        /// <summary>
        /// 打印生成 内容
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult PrintTemplatePrint(Hashtable ht)
        {
            BaseResult result = new BaseResult { Success = true };

            // The selected shop is forced to the current shop. id, bm_djlx, id_printtemplate,
            // rq_begin and rq_end must all be in ht.
            Dictionary<string, string> dic_param = new Dictionary<string, string>
             { 
             { "id_masteruser",id_masteruser},
             { "id_shop",id_shop},
             { "id_shop_select",id_shop},
             {"id",ht["id"].ToString()},
             {"bm_djlx",ht["bm_djlx"].ToString()},
             {"id_printtemplate",ht["id_printtemplate"].ToString()},
             { "id_user",id_user},
             {"rq_begin",ht["rq_begin"].ToString()},
             {"rq_end",ht["rq_end"].ToString()},

            };


            ServiceResult serviceResult = WebPost<ServiceResult>(ApiUrl.PrintTemplatePrint, dic_param, true, 30000);
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            return result;
        }

        /// <summary>
        /// 一键盘点
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult QuickInventory(Hashtable ht)
        {
            BaseResult result = new BaseResult { Success = true };

            // The goods list arrives in ht under shopspList but is sent under json_param. The
            // current user is both creator and handler, and bz and id_ck are required.
            Dictionary<string, string> dic_param = new Dictionary<string, string>
             { 
             { "id_create",id_user},
             { "id_jbr",id_user},
             { "id_masteruser",id_masteruser},
             { "id_shop",id_shop},
             { "bz",ht["bz"].ToString()},
             { "json_param",ht["shopspList"].ToString()},
             { "id_ck",ht["id_ck"].ToString()},
             { "rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
            };


            ServiceResult serviceResult = WebPost<ServiceResult>(ApiUrl.QuickInventory, dic_param, true, 30000);
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            return result;
        }

        /// <summary>
        /// 获取盘点批次
        /// </summary>
        /// <returns></returns>
        public BaseResult QueryPdBatch()
        {
            BaseResult result = new BaseResult { Success = true };

            // Sends only the session's master-user and shop ids, so the batches returned are those
            // of the current shop.
            Dictionary<string, string> dic_param = new Dictionary<string, string>
             { 
             { "id_masteruser",id_masteruser},
             { "id_shop",id_shop},
             
            };


            ServiceResult serviceResult = WebPost<ServiceResult>(ApiUrl.QueryPdBatch, dic_param, true, 30000);
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            return result;
        }


        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult PdEntry(Hashtable ht)
        {
            BaseResult result = new BaseResult { Success = true };

            // Unlike PurchaseReceipt, every origin key is required here, along with pdcs,
            // shopspList, bz and id_ck; any missing key throws before the post.
            Dictionary<string, string> dic_param = new Dictionary<string, string>
             { 
             { "bm_djlx_origin",ht["bm_djlx_origin"].ToString()},
             { "dh_origin",ht["dh_origin"].ToString()},
             { "id_bill_origin",ht["id_bill_origin"].ToString()},
             { "id_jbr",id_user},
             { "id_masteruser",id_masteruser},
             { "id_shop",id_shop},
             { "id_user",id_user},
             {"pdcs",ht["pdcs"].ToString()},
             {"rq",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
             {"shopspList",ht["shopspList"].ToString()},
             {"bz",ht["bz"].ToString()},
             {"id_ck",ht["id_ck"].ToString()}
            };


            ServiceResult serviceResult = WebPost<ServiceResult>(ApiUrl.PdEntry, dic_param, true, 30000);
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            return result;
        }

        /// <summary>
        /// Asks stored procedure p_query_spkc for stock. bm_djlx is a "shop|id1,id2" string, and
        /// null is sent as "". It routes through the JSON ProcedureQuery, so Level comes back with
        /// the result.
        /// </summary>
        BaseResult getkc(string id_kcsps)
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            var param = JsonConvert.SerializeObject(new { proname = "p_query_spkc", bm_djlx = id_kcsps ?? "" });
            return ProcedureQuery(param);
        }

        /// <summary>
        /// On success with rows, Data holds List&lt;sp_kc_result&gt; instead of raw text. With
        /// is_check_no_fkc_xs false the query runs regardless of the no_fkc_xs setting.
        /// </summary>
        public BaseResult getkc_bindUI(List<Tb_Shopsp> sps, bool is_check_no_fkc_xs = true)
        {
            //判断不允许负库存销售
            var ck_no_fkc_xs = new Ts_Parm_ShopBLL().Get("no_fkc_xs");
            BaseResult result = new BaseResult();
            try
            {
                // Worked cases: is_check false runs the query; is_check true runs it only when
                // no_fkc_xs is "1", and otherwise the else branch returns success with no data.
                if (!is_check_no_fkc_xs || ck_no_fkc_xs == "1")
                {
                    try
                    {
                        if (sps == null || sps.Count <= 0)
                        {
                            result.Success = true;
                            return result;
                        }

                        // Lines with id_sp "0" or flag_type 2 are skipped. Shop "7" with stock ids
                        // a and b builds "7|a,b," and the trim below leaves "7|a,b". If every line
                        // is skipped, "7|" trims to just "7".
                        var id_kcsps = this.id_shop + "|";
                        foreach (Tb_Shopsp sp in sps)
                        {
                            if (sp.id_sp != "0" && sp.flag_type != 2)
                            {
                                id_kcsps += sp.id_kcsp + ",";
                            }
                        }
                        id_kcsps = id_kcsps.Substring(0, id_kcsps.Length - 1);

                        result = getkc(id_kcsps);
                        // The reply is compared as text, so "[]" means no rows. A null Data throws
                        // here and lands in the catch below.
                        if (result.Success && result.Data.ToString() != "[]")
                        {
                            List<sp_kc_result> list_shopsp = JsonConvert.DeserializeObject<List<sp_kc_result>>(result.Data.ToString());
                            result.Data = list_shopsp;
                            return result;
                        }
                        else
                        {
                            //当数量为0时，清空消息
                            if (result.Success)
                            {
                                // An empty but successful reply returns with no messages, so
                                // callers show nothing for it.
                                result.Message.Clear();
                            }
                            return result;
                        }
                    }
                    catch (Exception exp)
                    {
                        // Exceptions are only logged, and whatever result held at that moment is
                        // returned, including the result of a getkc that had already run.
                        Log.Info(exp.Message);
                        return result;
                    }
                }
                else
                {
                    // The check is off for this shop, so success is returned without querying
                    // stock; Data stays unset.
                    result.Success = true;
                    return result;
                }

            }
            catch (Exception exp)
            {
                Log.Info(exp.Message);
                return result;
            }

        }

        /// <summary>
        ///不允许负库存销售判断  
        /// 1,source数据源为Shopsp,Line 
        /// </summary>
        /// <returns></returns>
        public BaseResult shopsp_no_fkc_xs_check(List<Model.Line> lines)
        {
            //判断不允许负库存销售
            var ck_no_fkc_xs = new Ts_Parm_ShopBLL().Get("no_fkc_xs");
            // Only no_fkc_xs equal to "1" enables the check; any other value, including null, goes
            // to the else branch and succeeds.
            BaseResult result = new BaseResult();
            if (ck_no_fkc_xs == "1")
            {
                try
                {
                    if (lines == null || lines.Count <= 0)
                    {
                        result.Success = true;
                        return result;
                    }


                    // Price-conversion and goods lookups below read the local SQLite copy, not the
                    // server.
                    var shopspDAL = new DAL.Tb_ShopspDAL(Model.Enums.FlagDbType.Local_Sqlite);
                    var sp_id_kcsps = new StringBuilder();
                    var shopsp_ids = new StringBuilder();
                    // sp_id_kcsps becomes the "shop|ids" string for getkc. shopsp_ids becomes a
                    // quoted SQL IN list with single quotes doubled, so ids A and B'C give
                    // 'A','B''C','' .
                    sp_id_kcsps.Append(this.id_shop + "|");
                    foreach (var sp in lines)
                    {
                        if (sp.id_sp != "0" && sp.flag_type != 2)
                        {
                            shopsp_ids.Append("'" + (sp.id_sp ?? "").Replace("'", "''") + "',");
                        }
                    }
                    // The closing '' keeps the IN list valid when no line qualified.
                    shopsp_ids.Append("''");

                    var paramSql = new Hashtable()
                    {
                        {"___", SCBuild.Text("  a.flag_stop=0 and  a.flag_delete =0  and a.id_sp_cp in (" + shopsp_ids.ToString() + ")", null)},
                    };
                    // Loads the active, undeleted price-conversion rows whose id_sp_cp is one of
                    // this sale's goods; each row names a component's stock id, quantity and
                    // conversion rate.
                    var sps_jgzh = shopspDAL.GetTb_Sp_Jgzh(paramSql);


                    // A line with conversion rows asks for the stock of each component instead of
                    // its own. A line with none asks for its own id_kcsp.
                    foreach (var sp in lines)
                    {
                        if (sp.id_sp != "0" && sp.flag_type != 2)
                        {
                            var jgzh = sps_jgzh.Where(a => a.id_sp_cp == sp.id_sp);
                            if (jgzh.Count() > 0)
                            {
                                //存在价格转换的查找级联选择的库存ids
                                jgzh.Foreach(a =>
                                {
                                    sp_id_kcsps.Append(a.id_kcsp + ",");
                                });
                            }
                            else
                            {
                                sp_id_kcsps.Append(sp.id_kcsp + ",");
                            }
                        }
                    }

                    string id_shopsp_split = sp_id_kcsps.ToString();
                    // The last character is dropped to remove the trailing comma; with no
                    // qualifying line this removes the bar instead.
                    result = getkc(id_shopsp_split.Substring(0, id_shopsp_split.Length - 1));
                    // This level turns a failed query into success and skips the whole check, so
                    // the sale goes ahead unchecked.
                    if (result.Level == Model.Enums.ErrorLevel.ErrorButFlagSuccessToTrue)
                    {
                        //仅保留上传出现未重试，仅返回；
                        result.Success = true;
                        return result;
                    }
                    //组合商品库存jz
                    if (result.Success && result.Data.ToString() != "[]")
                    {
                        // Each row's id_shopsp is matched below against stock ids (id_kcsp) from
                        // the lines and conversion rows, and sl_qm is the stock figure that gets
                        // deducted from.
                        List<sp_kc_result> kc_jg = JsonConvert.DeserializeObject<List<sp_kc_result>>(result.Data.ToString());
                        result.Message.Clear();
                        //根据上面计算出的库存ids，总的id_shopsp,对应的总的已经销售的组合，id_shopsp

                        var tdls2dal = new DAL.Td_Ls_2DAL(Model.Enums.FlagDbType.Local_Sqlite_Ls);
                        // Every row of the local Td_Ls_2 store is read, with no filter. The
                        // messages below label these rows 未上传数量 and add their quantities on top of
                        // the current sale.
                        List<Td_Ls_2> ls2 = tdls2dal.GetList(null).ToList();


                        // Mapped into Td_Ls_2_sp so each row can later carry id_shopsp, zhl and
                        // id_kcsp, which the matching below relies on.
                        var ls2_sp = Utility.EntityUtil.Mapper<Td_Ls_2_sp, Td_Ls_2>(ls2);
                        //计算组合商品库存//转换为标准商品
                        if (ls2_sp.Count() > 0)
                        {
                            var sb = new StringBuilder();
                            ls2_sp.ForEach(a =>
                            {
                                sb.Append("'" + (a.id_sp ?? "").Replace("'", "''") + "',");
                            });
                            sb.Append("''");

                            // Conversion rows for the goods in the Td_Ls_2 rows, used to split
                            // those that are combos into their components.
                            var test = shopspDAL.GetTb_Sp_Jgzh(new Hashtable()
                            {
                                {"___", SCBuild.Text("  a.flag_stop=0 and  a.flag_delete =0  and a.id_sp_cp in (" + sb.ToString() + ")", null)},
                            });


                            var list_standard_ls2 = new List<Td_Ls_2_sp>();
                            // Walks backwards so RemoveAt(i) does not shift rows not yet visited.
                            // A row of 2 combos holding 3 of X becomes an X row with sl 6, and the
                            // combo row is removed.
                            for (int i = ls2_sp.Count - 1; i >= 0; i--)
                            {
                                var sps = test.Where(a => a.id_sp_cp == ls2_sp[i].id_sp);
                                if (sps.Count() > 0)
                                {
                                    foreach (var sp in sps)
                                    {
                                        list_standard_ls2.Add(new Td_Ls_2_sp
                                        {
                                            id_sp = sp.id_sp_yl,
                                            sl = ls2_sp[i].sl * sp.sl
                                        });
                                    }
                                    ls2_sp.RemoveAt(i);
                                }
                            }
                            // Component rows are added only after the loop, so they are not split
                            // again.
                            ls2_sp.AddRange(list_standard_ls2);

                            //根据条码查询对应id_shopsp
                            sb.Clear();
                            ls2_sp.ForEach(a =>
                            {
                                sb.Append("'" + (a.id_sp ?? "").Replace("'", "''") + "',");
                            });
                            sb.Append("''");
                            // Looks up local goods by id_sp to fill id_shopsp, zhl and id_kcsp; a
                            // row with no match keeps its defaults and matches no stock row below.
                            var sps_shopsp = shopspDAL.GetList1(new Hashtable()
                            {
                                {"___", SCBuild.Text("1=1 and id_sp in (" + sb.ToString() + ")", null)},
                            });
                            foreach (var item in ls2_sp)
                            {
                                var shopsp = sps_shopsp.FirstOrDefault(a => a.id_sp == item.id_sp);
                                if (shopsp != null)
                                {
                                    item.id_shopsp = shopsp.id;
                                    item.zhl = shopsp.zhl;
                                    item.id_kcsp = shopsp.id_kcsp;
                                }
                            }
                        }



                        // Records stock ids already charged with Td_Ls_2 quantities in the direct
                        // pass, so the combo pass does not add those quantities a second time.
                        var counted_kcsps = new HashSet<string>();
                        foreach (var kc_sp in kc_jg)
                        {
                            //一个id_shopsp 是否存在本次销售，或者当前单据要联动的，组合商品
                            //一个id_shopsp最多只会有一次未上传的组合商品，进销存只累积计算一次

                            //本单销售数量
                            //已经存在的先进货,后销售单，但是没有上传，目前只有一个id_kcsp会出现未上传，所以用的是Sum和Count
                            var line = lines.Where(a => a.id_kcsp == kc_sp.id_shopsp).ToList();
                            if (line.Count() != 0)
                            {
                                // Quantities are compared in base units, sl × zhl. Sale 2 × 6 = 12
                                // plus 3 from Td_Ls_2 against stock 14 gives 14 < 15, and the sale
                                // is refused.
                                decimal ls2_sl = ls2_sp.Where(a => a.id_kcsp == kc_sp.id_shopsp).Sum(a => a.sl * a.zhl);

                                decimal sl = line.Sum(a => a.sl * a.zhl);
                                if (kc_sp.sl_qm < sl + ls2_sl)
                                {
                                    // The first shortfall ends the check. Its message is assembled
                                    // from localized fragments and names the goods from the first
                                    // matching line.
                                    var Data = ls2_sl > 0 ? $"+{LangUtil.GetLanguageText("未上传数量")}{ls2_sl}" : "";
                                    result.Message.Add($"{LangUtil.GetLanguageText("商品")} <{line[0].bm}-{line[0].mc}>," +
                                        $"{LangUtil.GetLanguageText("当前销售数量")}{sl}" +
                                        $"{Data}" +
                                        $"{LangUtil.GetLanguageText("大于库存数量")}{kc_sp.sl_qm}," +
                                        $"{LangUtil.GetLanguageText("不允许负库存销售")}");
                                    result.Success = false;
                                    return result;
                                }
                                // The deducted stock is written back to the shared kc_jg row, so
                                // the combo pass below checks against what remains.
                                kc_sp.sl_qm -= sl + ls2_sl;
                                counted_kcsps.Add(kc_sp.id_shopsp);
                            }

                        }

                        // Combo pass over every line. sps_jgzh only holds rows for lines that
                        // passed the id_sp and flag_type filter, so the other lines match nothing
                        // here.
                        foreach (var line in lines)
                        {
                            var jgzh = sps_jgzh.Where(a => a.id_sp_cp == line.id_sp);
                            if (jgzh.Count() != 0)
                            {
                                foreach (var item in jgzh)
                                {
                                    //一个id_shopsp 是否存在本次销售，或者当前单据要联动的，组合商品
                                    //一个id_shopsp 最多只会有一次未上传的组合商品，进销存只累积计算一次
                                    var sp_kc = kc_jg.FirstOrDefault(a => a.id_shopsp == item.id_kcsp);
                                    if (sp_kc != null)
                                    {
                                        //根据当前销售的所有组合商品查询出库存id



                                        var dhr = ls2_sp.Where(a => a.id_shopsp == line.id_shopsp);
                                        var r = ls2_sp.Where(a => a.id_kcsp == item.id_kcsp);
                                        // HashSet.Add is true only the first time this stock id is
                                        // seen, so Td_Ls_2 quantities are charged once per stock
                                        // id and never again after the direct pass. The charge is
                                        // the combo's own Td_Ls_2 rows converted to component
                                        // units plus that component's Td_Ls_2 rows in base units.
                                        decimal ls2_sl = counted_kcsps.Add(item.id_kcsp) ? dhr.Sum(a => a.sl) * item.sl * item.zhl + r.Sum(a => a.sl * a.zhl) : 0;
                                        // Sale demand for one component: 2 combos × 3 per combo ×
                                        // zhl 1 = 6 units.
                                        decimal sl = line.sl * item.sl * item.zhl;


                                        if (sp_kc.sl_qm < sl + ls2_sl)
                                        {
                                            var Data = ls2_sl > 0 ? $"+{LangUtil.GetLanguageText("未上传数量")}{ls2_sl}" : "";
                                            result.Message.Add($"{LangUtil.GetLanguageText("组合商品")}<{line.bm}-{line.mc}>{LangUtil.GetLanguageText("当中")}{item.mc}" +
                                                $"{LangUtil.GetLanguageText("数量")}{sl}" +
                                                $"{Data}" +
                                                $"{LangUtil.GetLanguageText("大于库存数量")}{sp_kc.sl_qm},{LangUtil.GetLanguageText("不允许负库存销售")}");
                                            result.Success = false;
                                            return result;
                                        }
                                        // The deduction carries over, so a later line using the
                                        // same component is checked against the remaining stock.
                                        sp_kc.sl_qm -= sl + ls2_sl;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //当数量为0时，清空消息
                        if (result.Success)
                        {
                            // An empty successful reply returns with no messages. A failed getkc
                            // keeps Success false and its messages.
                            result.Message.Clear();
                        }
                    }

                    // Reached only when no shortfall was found; the earlier Message.Clear means a
                    // passing check returns no messages.
                    return result;
                }
                catch (Exception exp)
                {
                    // Errors are only logged, and the result as it stood is returned; Success may
                    // still be true from getkc even though the check did not finish.
                    Log.Info(exp.Message);
                    return result;
                }
            }
            else
            {
                result.Success = true;
                return result;
            }

        }

        /// <summary>
        /// 查询spkc通过json
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public BaseResult QuerySpKcForPOS(string json)
        {
            BaseResult result = new BaseResult { Success = true };

            // The caller's JSON goes unchanged under json_data, together with the session's
            // master-user, shop and user ids.
            Dictionary<string, string> dic_param = new Dictionary<string, string>
             { 
             { "id_masteruser",id_masteruser},
             { "id_shop",id_shop},
             {"id_user",id_user},
             { "json_data",json},
             
            };


            ServiceResult serviceResult = WebPost<ServiceResult>(ApiUrl.QuerySpKcForPOS, dic_param, true, 30000);
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            return result;
        }
    }
}
