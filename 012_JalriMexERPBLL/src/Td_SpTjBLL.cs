/*
 * Wraps remote price-adjustment services for the current master user and shop: listing adjustment
 * headers, loading their detail lines, submitting new prices and requesting a new document number.
 * Every method builds a string dictionary from the inherited Id_masteruser, Id_shop and, where
 * used, Id_user, plus values read from a Hashtable. It posts that dictionary through DoPost or
 * DoPostForWsc and reshapes the returned BaseResult in place. Returned JSON text is deserialized
 * into model objects, numbered through the xh field where needed and put back into br.Data. Any
 * exception is caught and turned into a failed result whose only message is prefixed
 * "Exception=>".
 */
using JalriMex.ERP.IBLL;
using System;
using System.Collections.Generic;
using System.Linq;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System.Collections;

namespace JalriMex.ERP.BLL
{
    public class Td_SpTjBLL: BaseBLL, ITd_SpTjBLL
    {
        /// <summary>
        /// Requires rq_b, rq_e and dh keys in ht. A missing key makes ToString throw, and the
        /// method returns the exception result.
        /// </summary>
        public BaseResult GetHead(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                string rq_b = ht["rq_b"].ToString();
                string rq_e = ht["rq_e"].ToString();
                string keyword = ht["dh"].ToString();

                Dictionary<string, string> item = new Dictionary<string, string>();
                item.Add("id_masteruser", Id_masteruser);
                item.Add("id_shop", Id_shop);
                item.Add("start_rq", rq_b);
                item.Add("end_rq", rq_e);
                // The keyword is not forwarded: dh is sent empty and matching is done locally
                // below, so the service returns every header in the date range.
                item.Add("dh", "");
                item.Add("page", "0");
                // Page 0 with a page size of 999999 asks for the whole range in one page. The
                // local keyword filter and the row numbering only see headers inside that single
                // page.
                item.Add("pageSize", "999999");
                br = DoPost(ApiUrl.BusinessService_GetSptjList, item, true, true);
                if (br.Success && br.Data != null)
                {
                    int i = 0;
                    // br.Data goes through ToString, so it must hold the JSON text of a PageData
                    // whose Data list carries the headers.
                    PageData<Td_SpTj_Head> retUser = JsonConvert.DeserializeObject<PageData<Td_SpTj_Head>>(br.Data.ToString());
                    List<Td_SpTj_Head> hList = new List<Td_SpTj_Head>();
                    if (!string.IsNullOrEmpty(keyword))
                    {
                        // Uses string.Contains, which is ordinal and case-sensitive: keyword "12"
                        // keeps dh "AB1203" but not "ab-1-2".
                        hList = retUser.Data.Where(t => t.dh.Contains(keyword)).ToList();
                    }
                    else
                    {
                        hList = retUser.Data.ToList();
                    }
                    // Sorted newest first on rq as it arrives from the service, before the
                    // reformat below changes it into a display string.
                    var hData = hList.OrderByDescending(a => a.rq).ToList();
                    foreach (var item2 in hData)
                    {
                        i++;
                        // xh is a 1-based row number in the sorted order, so three headers get
                        // "1", "2" and "3".
                        item2.xh = i.ToString();
                        // Convert.ToDateTime throws on an rq it cannot parse, which fails the
                        // whole call through the catch block.
                        item2.rq = Convert.ToDateTime(item2.rq).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    // br.Data is replaced by the typed list, so callers receive a
                    // List<Td_SpTj_Head> instead of JSON text, and the paging wrapper is dropped.
                    br.Data = hData;
                }
            }
            catch (Exception exc)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + exc.Message);
            }
            return br;
        }

        /// <summary>
        /// Loads the detail lines of document dh. Unlike GetHead, the service returns a plain JSON
        /// array rather than a PageData wrapper. Lines are numbered from 1 through xh in the order
        /// received.
        /// </summary>
        public BaseResult GetBody(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                string dh = ht["dh"].ToString();
                List<Td_SpTj_Body> mList = new List<Td_SpTj_Body>();

                Dictionary<string, string> item = new Dictionary<string, string>();
                item.Add("id_masteruser", Id_masteruser);
                item.Add("id_shop", Id_shop);
                item.Add("dh", dh);
                br = DoPost(ApiUrl.BusinessService_GetShopSpTjList, item, true, true);
                if (br.Success && br.Data != null)
                {
                    int i = 0;
                    // This is a plain array, so no local filtering or sorting happens before
                    // numbering.
                    mList = JsonConvert.DeserializeObject<List<Td_SpTj_Body>>(br.Data.ToString());
                    foreach (var item2 in mList)
                    {
                        i++;
                        item2.xh = i.ToString();
                    }
                    br.Data = mList;
                }
            }
            catch (Exception exc)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + exc.Message);
            }
            return br;
        }

        /// <summary>
        /// Fetches one adjustment sheet by id through DoPostForWsc. It then fills each body line's
        /// descriptive fields from the local Tb_Shopsp record with the same id_sp.
        /// </summary>
        public BaseResult GetBodyForWsc(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                string id = ht["id"].ToString();

                Dictionary<string, string> item = new Dictionary<string, string>();
                item.Add("id_masteruser", Id_masteruser);
                item.Add("id_user", Id_user);
                item.Add("id_shop", Id_shop);
                item.Add("id", id);
                br = DoPostForWsc(ApiUrl.MircoSpService_GetOneSptjData, item, true);
                if (br.Success && br.Data != null)
                {
                    Td_SpTjOneSheet m = JsonConvert.DeserializeObject<Td_SpTjOneSheet>(br.Data.ToString());
                    foreach (var item3 in m.body)
                    {
                        // Makes one DAL lookup per line. When no record matches, the line keeps
                        // the values the service sent.
                        var sp = DAL.GetItem<Tb_Shopsp>(new { id_sp = item3.id_sp });
                        if (sp != null)
                        {
                            item3.barcode = sp.barcode;
                            item3.bm = sp.bm;
                            item3.mc = sp.mc;
                            item3.dw = sp.dw;
                            item3.gg = sp.gg;
                            // id is overwritten with the local record's id, so on matched lines it
                            // no longer holds the service's value.
                            item3.id = sp.id;
                        }
                    }
                    // br.Data holds the whole Td_SpTjOneSheet, with the header and the enriched
                    // body together.
                    br.Data = m;
                }
            }
            catch (Exception exc)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + exc.Message);
            }
            return br;
        }

        /// <summary>
        /// Submits new_dj_hy and new_dj_ls for the listed lines via
        /// ShopspService_UpdateShopSpPrice. ht["shopspList"] must be a
        /// SortableBindingList&lt;Td_SpTj_Body&gt;. Any other type makes the as-cast null, Where
        /// then throws, and the call ends in the exception result.
        /// </summary>
        public BaseResult Add(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                // Rows with a null or empty barcode are dropped, so a list made only of such rows
                // counts as empty below.
                var shopspList = (ht["shopspList"] as SortableBindingList<Td_SpTj_Body>).Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();
                var modelList = new List<Td_SpTj_Api>();
                foreach (var item in shopspList)
                {
                    modelList.Add(new Td_SpTj_Api()
                    {
                        id_shopsp = item.id_shopsp,
                        dj_hy = item.new_dj_hy,
                        dj_ls = item.new_dj_ls
                    });
                }
                // Checked after filtering, so this also stops a list whose rows all lack a
                // barcode.
                if (modelList.Count <= 0)
                {
                    br.Success = false;
                    br.Message.Add("请选择明细商品");
                    return br;
                }
                Dictionary<string, string> dicParas = new Dictionary<string, string>();
                dicParas.Add("id_masteruser", Id_masteruser);
                dicParas.Add("id_user", Id_user);
                dicParas.Add("id_shop", Id_shop);
                dicParas.Add("json_param",JsonConvert.SerializeObject(modelList));
                br = DoPost(ApiUrl.ShopspService_UpdateShopSpPrice, dicParas, true, true);
                // When the response carries no first message, the generic 提交失败 text is put in its
                // place. Success is left as the service returned it, so Success, not the message,
                // tells the outcome.
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("提交失败");
                }
            }
            catch (Exception exc)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + exc.Message);
            }

            return br;
        }
        /// <summary>
        /// Builds a price-adjustment sheet for the shops in id_shops and posts it together with the
        /// header fields. Values are read with string.Format, so a missing key becomes an empty
        /// string instead of throwing.
        /// </summary>
        public BaseResult AddForWsc(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                string auto_updatedwdj = string.Format("{0}", ht["auto_updatedwdj"]);
                string flag_tjlx = string.Format("{0}", ht["flag_tjlx"]);
                string dh = string.Format("{0}", ht["dh"]);
                string remark = string.Format("{0}", ht["remark"]);
                string id_shops = string.Format("{0}", ht["id_shops"]);
                string flag_rqxs = string.Format("{0}", ht["flag_rqxs"]);
                string rq_xs = string.Format("{0}", ht["rq_xs"]);
                var shopspList = (ht["shopspList"] as SortableBindingList<Td_SpTj_Body>).Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();
                var modelList = new List<Td_Sp_Tj_2>();
                // flag_tjlx picks which new prices are sent: 0 sends all five new_dj_* values, 1
                // only new_dj_hy and new_dj_ls, 2 only new_dj_jh, 3 only new_dj_ps, and 4 only
                // new_dj_pf. Every case sends all five old prices and reuses id_shopsp for id and
                // id_kcsp. Any other value adds no row, so the list stays empty and the call ends
                // with 请选择明细商品.
                foreach (var item in shopspList)
                {
                    // sort_id comes from int.Parse(xh). A non-numeric or empty xh throws, and the
                    // catch turns it into an Exception=> result.
                    if (flag_tjlx == "0")
                    {
                        modelList.Add(new Td_Sp_Tj_2()
                        {
                            id_shopsp = item.id_shopsp,
                            id = item.id_shopsp,
                            barcode = item.barcode,
                            id_kcsp = item.id_shopsp,
                            id_sp = item.id_sp,
                            dj_hy_old = item.dj_hy,
                            dj_ls_old = item.dj_ls,
                            dj_jh_old = item.dj_jh,
                            dj_ps_old = item.dj_ps,
                            dj_pf_old = item.dj_pf,
                            dj_hy = item.new_dj_hy,
                            dj_ls = item.new_dj_ls,
                            dj_jh = item.new_dj_jh,
                            dj_ps = item.new_dj_ps,
                            dj_pf = item.new_dj_pf,
                            sort_id = int.Parse(item.xh)
                        });
                    }
                    if (flag_tjlx == "1")
                    {
                        modelList.Add(new Td_Sp_Tj_2()
                        {
                            id_shopsp = item.id_shopsp,
                            id = item.id_shopsp,
                            barcode = item.barcode,
                            id_kcsp = item.id_shopsp,
                            id_sp = item.id_sp,
                            dj_hy = item.new_dj_hy,
                            dj_ls = item.new_dj_ls,
                            dj_hy_old = item.dj_hy,
                            dj_ls_old = item.dj_ls,
                            dj_jh_old = item.dj_jh,
                            dj_ps_old = item.dj_ps,
                            dj_pf_old = item.dj_pf,
                            sort_id = int.Parse(item.xh)
                        });
                    }
                    if (flag_tjlx == "2")
                    {
                        modelList.Add(new Td_Sp_Tj_2()
                        {
                            id_shopsp = item.id_shopsp,
                            id = item.id_shopsp,
                            barcode = item.barcode,
                            id_sp = item.id_sp,
                            id_kcsp = item.id_shopsp,
                            dj_jh = item.new_dj_jh,
                            dj_hy_old = item.dj_hy,
                            dj_ls_old = item.dj_ls,
                            dj_jh_old = item.dj_jh,
                            dj_ps_old = item.dj_ps,
                            dj_pf_old = item.dj_pf,
                            sort_id = int.Parse(item.xh)
                        });
                    }
                    if (flag_tjlx == "3")
                    {
                        modelList.Add(new Td_Sp_Tj_2()
                        {
                            id_shopsp = item.id_shopsp,
                            id = item.id_shopsp,
                            barcode = item.barcode,
                            id_kcsp = item.id_shopsp,
                            id_sp = item.id_sp,
                            dj_ps = item.new_dj_ps,
                            dj_hy_old = item.dj_hy,
                            dj_ls_old = item.dj_ls,
                            dj_jh_old = item.dj_jh,
                            dj_ps_old = item.dj_ps,
                            dj_pf_old = item.dj_pf,
                            sort_id = int.Parse(item.xh)
                        });
                    }
                    if (flag_tjlx == "4")
                    {
                        modelList.Add(new Td_Sp_Tj_2()
                        {
                            id_shopsp = item.id_shopsp,
                            id = item.id_shopsp,
                            barcode = item.barcode,
                            id_kcsp = item.id_shopsp,
                            id_sp = item.id_sp,
                            dj_pf = item.new_dj_pf,
                            dj_hy_old = item.dj_hy,
                            dj_ls_old = item.dj_ls,
                            dj_jh_old = item.dj_jh,
                            dj_ps_old = item.dj_ps,
                            dj_pf_old = item.dj_pf,
                            sort_id = int.Parse(item.xh)
                        });
                    }
                }
                // The shop check runs only after the list is built, so a parse failure in xh is
                // reported before a missing shop.
                if (string.IsNullOrEmpty(id_shops))
                {
                    br.Success = false;
                    br.Message.Add("请选择门店");
                    return br;
                }
                if (modelList.Count <= 0)
                {
                    br.Success = false;
                    br.Message.Add("请选择明细商品");
                    return br;
                }
                Dictionary<string, string> dicParas = new Dictionary<string, string>();
                dicParas.Add("auto_updatedwdj", auto_updatedwdj);
                dicParas.Add("flag_tjlx", flag_tjlx);
                dicParas.Add("dh", dh);
                dicParas.Add("bz", remark);
                dicParas.Add("flag_rqxs", flag_rqxs);
                dicParas.Add("rq_xs", rq_xs);
                dicParas.Add("id_shops", id_shops);
                dicParas.Add("id_masteruser", Id_masteruser);
                dicParas.Add("id_user", Id_user);
                dicParas.Add("id_shop", Id_shop);
                // The row list travels as one JSON string under shopspList, while bz carries the
                // remark.
                dicParas.Add("shopspList", JsonConvert.SerializeObject(modelList));
                br = DoPostForWsc(ApiUrl.MircoSpService_Sptj, dicParas, true);
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("提交失败");
                }
            }
            catch (Exception exc)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + exc.Message);
            }

            return br;
        }
        /// <summary>
        /// Requests a new document number, which comes back in Data. A failed call or an empty Data
        /// string replaces the messages with 提交失败 but leaves Success as returned.
        /// </summary>
        public BaseResult CreateDH()
        {
            BaseResult br = new BaseResult();
            try
            {
                Dictionary<string, string> dicParas = new Dictionary<string, string>();
                dicParas.Add("id_masteruser", Id_masteruser);
                dicParas.Add("id_user", Id_user);
                dicParas.Add("id_shop", Id_shop);
                br = DoPostForWsc(ApiUrl.MircoSpService_CreateDH, dicParas, true);
                if (!br.Success || string.IsNullOrEmpty(br.Data.ToString()))
                {
                    br.Message.Clear();
                    br.Message.Add("提交失败");
                }
            }
            catch (Exception exc)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + exc.Message);
            }

            return br;
        }
    }
}
