/*
 * Client-side operations on a bill kept by a remote service: fetching a new bill number, adding,
 * editing, listing, loading details, and stopping, approving, deleting or copying one bill. Each
 * public method builds a string-to-string parameter dictionary from the caller's Hashtable and the
 * session ids inherited from BaseBLL, and passes it to DoPostForWsc with its endpoint. The
 * BaseResult that call returns becomes the method's result. The list and detail reads then enrich
 * the returned rows from the local DAL. No state is kept between calls, so the methods can be
 * called in any order; every exception is caught and turned into a failed result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JalriMex.ERP.Utility;
using JalriMex.ERP.Model;
using JalriMex.ERP.IDAL;
using JalriMex.ERP.IBLL;

namespace JalriMex.ERP.BLL
{
    public class Td_PsBhSqBLL : BaseBLL, ITd_PsBhSqBLL
    {
        /// <summary>
        /// Asks the service for a new bill number for the current master user, user and shop, so
        /// Add can use it as "dh".
        /// </summary>
        public BaseResult CreateDH()
        {
            var result = new BaseResult();
            try
            {
                var dic = new Dictionary<string, string>
                {
                    { "softversion", VersionUtil.upversion },
                    { "id_masteruser", this.Id_masteruser },
                    { "id_user", this.Id_user },
                    { "id_shop", this.Id_shop }
                };

                // The result returned here replaces the local one, so Success and Data are
                // whatever the service call produced.
                result = DoPostForWsc(ApiUrl.MircoDhService_CreateDh, dic, true);
                // When the call returns no first message, or an empty one, a fixed failure text is
                // put in its place so the caller always has something to show; Success is left as
                // returned.
                if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                {
                    result.Message.Clear();
                    result.Message.Add("获取单号失败");
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown inside DoPostForWsc, ends up as Success
                // false with a single message made of the prefix "Exception=>" and the exception
                // text. Every method in this class follows this same pattern.
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Submits a new bill: header fields from the Hashtable plus its detail rows, sent as one
        /// JSON string.
        /// </summary>
        public BaseResult Add(Hashtable ht)
        {
            var result = new BaseResult();

            try
            {
                // string.Format with a null argument yields an empty string, so a missing key is
                // sent as "" rather than throwing.
                var dh = string.Format("{0}", ht["dh"]);
                var dh_origin = string.Format("{0}", ht["dh_origin"]);
                var id_bill_origin = string.Format("{0}", ht["id_bill_origin"]);
                var bm_bill_origin = string.Format("{0}", ht["bm_bill_origin"]);
                var id_jbr = string.Format("{0}", ht["id_jbr"]);
                var id_gys = string.Format("{0}", ht["id_gys"]);
                var remark = string.Format("{0}", ht["remark"]);
                var rq = string.Format("{0}", ht["rq"]);
                var id_shop = string.Format("{0}", ht["id_shop"]);

                // Detail rows with an empty barcode are dropped, for example blank grid lines. If
                // "shopspList" is missing or is not a SortableBindingList of Td_BhSqBody, the
                // as-cast gives null and Where throws, which the catch turns into a failed result.
                var jsonList = (ht["shopspList"] as SortableBindingList<Td_BhSqBody>).Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();

                // The user id comes from the session, while the shop id and handler id come from
                // the caller.
                var dic = new Dictionary<string, string>
                {
                    { "softversion", VersionUtil.upversion },
                    { "id_masteruser", this.Id_masteruser },
                    { "dh", dh },
                    { "dh_origin", dh_origin },
                    { "id_bill_origin", id_bill_origin },
                    { "bm_bill_origin", bm_bill_origin },
                    { "id_user", this.Id_user },
                    { "id_jbr", id_jbr },
                    { "id_gys", id_gys },
                    { "remark", remark },
                    { "rq", rq },
                    { "id_shop", id_shop },
                    { "shopspList",  JsonConvert.SerializeObject(jsonList, "").Replace("+", "") },
                };

                result = DoPostForWsc(ApiUrl.MircoDhService_AddDh, dic, true);
                if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                {
                    result.Message.Clear();
                    result.Message.Add("提交失败");
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Loads one bill by "id" and fills each detail row with product data from the local
        /// Tb_Shopsp table.
        /// </summary>
        public BaseResult GetBody(Hashtable ht)
        {
            var result = new BaseResult();

            try
            {
                var id = string.Format("{0}", ht["id"]);

                var dic = new Dictionary<string, string>
                {
                    { "softversion", VersionUtil.upversion },
                    { "id_masteruser", this.Id_masteruser },
                    { "id", id },
                    { "id_shop_master", this.Id_shop }
                };

                result = DoPostForWsc(ApiUrl.MircoPssqService_GetPssqDetailData, dic, true);
                // The fallback message is set, but execution continues into deserialization. If
                // Data is null, the ToString call throws and the catch replaces that message.
                if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                {
                    result.Message.Clear();
                    result.Message.Add("获取明细失败");
                }

                // Data arrives as JSON text and is replaced below by the typed model, so callers
                // receive a Td_BhSqModel on success.
                var m = JsonConvert.DeserializeObject<Td_BhSqModel>(result.Data.ToString());
                foreach (var mx in m.Pssq2List)
                {
                    // The product is looked up by the row's id_sp. Rows whose product is not found
                    // locally keep only what the service sent.
                    var sp = DAL.GetItem<Tb_Shopsp>(new { id = mx.id_sp });
                    if (sp != null)
                    {
                        mx.barcode = sp.barcode;
                        mx.bm = sp.bm;
                        mx.mc = sp.mc;
                        mx.dw = sp.dw;
                        mx.gg = sp.gg;

                        // Quantity and unit price are passed through Digit with the configured
                        // decimal settings. The retail, wholesale, purchase and delivery prices
                        // are taken from the local product instead of the service row.
                        mx.sl = mx.sl.Digit(Global.sl_digit);
                        mx.dj = mx.dj.Digit(Global.dj_digit);
                        mx.dj_ls = sp.dj_ls.Digit(Global.dj_digit);
                        mx.dj_pf = sp.dj_pf.Digit(Global.dj_digit);
                        mx.dj_jh = sp.dj_jh.Digit(Global.dj_digit);
                        mx.dj_ps = sp.dj_ps.Digit(Global.dj_digit);

                        mx.yxq = sp.yxq;
                        // The row's id is overwritten with the local product's id.
                        mx.id = sp.id;
                    }
                }

                result.Data = m;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Lists bill headers for the current shop in a date range, with optional supplier,
        /// approval-flag and keyword filters.
        /// </summary>
        public BaseResult GetHead(Hashtable ht)
        {
            var result = new BaseResult();

            try
            {
                // start_time, start_time_end, s_flag_sh and keyword are required: if one is
                // missing, ToString on null throws and the call fails through the catch.
                var st = ht["start_time"].ToString();
                var et = ht["start_time_end"].ToString();
                var id_gys = "";
                if (ht.ContainsKey("id_gys"))
                    id_gys = ht["id_gys"]?.ToString() ?? "";
                var flag = ht["s_flag_sh"].ToString();
                var word = ht["keyword"].ToString();

                // When rq_type is absent or null, "2" is sent.
                var rqType = "2";
                if (ht.ContainsKey("rq_type"))
                    rqType = ht["rq_type"]?.ToString() ?? "2";

                var dic = new Dictionary<string, string>
                {
                    { "id_masteruser", this.Id_masteruser },
                    { "id_shop", this.Id_shop },
                    { "start_time", st },
                    { "start_time_end", et },
                    { "id_gys", id_gys },
                    { "flag_sh", flag },
                    { "keyword", word },
                    { "rq_type", rqType },
                    { "page", "0" },
                    { "pageSize", "9999" }
                };

                result = DoPostForWsc(ApiUrl.MircoPssqService_GetPssqListData, dic, true);
                // On failure, or when Data is null, the service result is returned unchanged with
                // no fallback message.
                if (result.Success && result.Data != null)
                {
                    int xh = 0;
                    var model = JsonConvert.DeserializeObject<PageNavigateModel<List<Td_BhSqHead>>>(result.Data.ToString());
                    if (model.Data != null)
                    {
                        // Rows with an empty id are removed, and the rest are sorted newest first
                        // by rq_create, then by rq. For example, three rows where one has no id
                        // leave two rows.
                        model.Data = (from t in model.Data orderby t.rq_create descending, t.rq descending where !string.IsNullOrEmpty(t.id) select t).ToList();
                        foreach (var m in model.Data)
                        {
                            xh++;
                            m.id_jbr = m.id_jbr ?? Id_user;
                            // xh is a 1-based running number in sorted order, so the two rows
                            // above get "1" and "2".
                            m.xh = xh.ToString();
                            m.je_mxtotal = m.je_mxtotal.Digit(2);
                            // Only flag_sh equal to 1 gets the first label; any other value gets
                            // the second.
                            m.mc_sh = m.flag_sh == 1 ? "已审核" : "未审核";
                            // Handler and shop names come from one local lookup per row each. A
                            // missing record leaves the name null instead of failing.
                            m.mc_jbr = DAL.GetItem<Tb_User>(new { id = m.id_jbr })?.name;
                            m.mc_shop = DAL.GetItem<Tb_Shop>(new { id = m.id_shop })?.mc;
                        }

                        // If model.Data is null, result.Data stays the raw JSON text from the
                        // service.
                        result.Data = model.Data;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Sends a stop request for the bill "id" in the given shop. id_shop comes from the caller,
        /// while id_shop_master is the session shop.
        /// </summary>
        public BaseResult Invalid(Hashtable ht)
        {
            var result = new BaseResult();

            try
            {
                var id_shop = string.Format("{0}", ht["id_shop"]);
                var id = string.Format("{0}", ht["id"]);

                var dic = new Dictionary<string, string>
                {
                    { "softversion", VersionUtil.upversion },
                    { "id_masteruser", this.Id_masteruser },
                    { "id_shop", id_shop },
                    { "id", id },
                    { "id_shop_master", this.Id_shop }
                };

                result = DoPostForWsc(ApiUrl.MircoPssqService_StopPssq, dic, true);
                if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                {
                    result.Message.Clear();
                    result.Message.Add("作废失败");
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Same as Add, but also sends "id" and uses the edit endpoint, so the existing bill is
        /// replaced by the submitted header and rows.
        /// </summary>
        public BaseResult Modify(Hashtable ht)
        {
            var result = new BaseResult();

            try
            {
                var dh = string.Format("{0}", ht["dh"]);
                var dh_origin = string.Format("{0}", ht["dh_origin"]);
                var id_bill_origin = string.Format("{0}", ht["id_bill_origin"]);
                var bm_bill_origin = string.Format("{0}", ht["bm_bill_origin"]);
                var id_jbr = string.Format("{0}", ht["id_jbr"]);
                var id_gys = string.Format("{0}", ht["id_gys"]);
                var remark = string.Format("{0}", ht["remark"]);
                var rq = string.Format("{0}", ht["rq"]);
                var id_shop = string.Format("{0}", ht["id_shop"]);
                var id = string.Format("{0}", ht["id"]);

                // Blank-barcode rows are filtered here as well, and a missing or wrong-typed list
                // fails the same way as in Add.
                var jsonList = (ht["shopspList"] as SortableBindingList<Td_BhSqBody>).Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();

                var dic = new Dictionary<string, string>
                {
                    { "softversion", VersionUtil.upversion },
                    { "id_masteruser", this.Id_masteruser },
                    { "dh", dh },
                    { "dh_origin", dh_origin },
                    { "id_bill_origin", id_bill_origin },
                    { "bm_bill_origin", bm_bill_origin },
                    { "id_user", this.Id_user },
                    { "id_jbr", id_jbr },
                    { "id_gys", id_gys },
                    { "remark", remark },
                    { "rq", rq },
                    { "id_shop", id_shop },
                    { "id", id },
                    { "shopspList",  JsonConvert.SerializeObject(jsonList, "").Replace("+", "") },
                };

                result = DoPostForWsc(ApiUrl.MircoPssqService_EditPssq, dic, true);
                if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                {
                    result.Message.Clear();
                    result.Message.Add("修改失败");
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Sends an approval request for one bill, with the same parameters as Invalid; the result
        /// is meant to show as the approved label in GetHead.
        /// </summary>
        public BaseResult Verify(Hashtable ht)
        {
            var result = new BaseResult();

            try
            {
                var id_shop = string.Format("{0}", ht["id_shop"]);
                var id = string.Format("{0}", ht["id"]);

                var dic = new Dictionary<string, string>
                {
                    { "softversion", VersionUtil.upversion },
                    { "id_masteruser", this.Id_masteruser },
                    { "id_shop", id_shop },
                    { "id", id },
                    { "id_shop_master", this.Id_shop }
                };

                result = DoPostForWsc(ApiUrl.MircoPssqService_ShPssq, dic, true);
                if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                {
                    result.Message.Clear();
                    result.Message.Add("审核失败");
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Sends a delete request for one bill, with the same parameters as Invalid and Verify.
        /// </summary>
        public BaseResult Delete(Hashtable ht)
        {
            var result = new BaseResult();

            try
            {
                var id_shop = string.Format("{0}", ht["id_shop"]);
                var id = string.Format("{0}", ht["id"]);

                var dic = new Dictionary<string, string>
                {
                    { "softversion", VersionUtil.upversion },
                    { "id_masteruser", this.Id_masteruser },
                    { "id_shop", id_shop },
                    { "id", id },
                    { "id_shop_master", this.Id_shop }
                };

                result = DoPostForWsc(ApiUrl.MircoPssqService_DelPssq, dic, true);
                if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                {
                    result.Message.Clear();
                    result.Message.Add("删除失败");
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Asks the service to copy one bill. Any data about the new copy is only what the service
        /// returns in result.
        /// </summary>
        public BaseResult Copy(Hashtable ht)
        {
            var result = new BaseResult();

            try
            {
                var id_shop = string.Format("{0}", ht["id_shop"]);
                var id = string.Format("{0}", ht["id"]);

                var dic = new Dictionary<string, string>
                {
                    { "softversion", VersionUtil.upversion },
                    { "id_masteruser", this.Id_masteruser },
                    { "id_shop", id_shop },
                    { "id", id },
                    { "id_shop_master", this.Id_shop }
                };

                result = DoPostForWsc(ApiUrl.MircoPssqService_CopyPssq, dic, true);
                if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                {
                    result.Message.Clear();
                    result.Message.Add("复制失败");
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }

            return result;
        }
    }
}
