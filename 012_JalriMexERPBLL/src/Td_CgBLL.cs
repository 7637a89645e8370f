/*
 * Handles store purchase receipts and purchase orders by building string dictionaries from the
 * caller's Hashtable plus the session fields Id_masteruser, Id_shop and Id_user, posting them to
 * business or micro service URLs, and handing back the resulting BaseResult. GetHead and GetBody
 * post a procedure query, then turn the returned JSON into typed rows and fill display names and
 * product fields from local DAL reads. Add, Modify, Verify, Invalid, the two order queries and
 * CreateDH pass the service result through, swapping an empty first message for "提交失败". Each
 * method catches its own exceptions and reports them as a failed result carrying one "Exception=>"
 * message.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.ERP.BLL
{
    public class Td_CgBLL : BaseBLL, ITd_CgBLL
    {
        /// <summary>
        /// Requires rq_b, rq_e, keyword and flag_sh in ht: a missing key makes ToString throw, and
        /// the catch reports that as a failed result. id_jbr is optional and only picks which value
        /// leads the parameter string.
        /// </summary>
        public BaseResult GetHead(Hashtable ht)
        {
            BaseResult result = new BaseResult();

            try
            {

                var rq_b = ht["rq_b"].ToString();
                var rq_e = ht["rq_e"].ToString();
                var keyword = ht["keyword"].ToString();
                var flag_sh = ht["flag_sh"].ToString();
                var items = new List<Td_CgHead>();

                var json_param = string.Empty;

                // In this branch the first field is the value of id_jbr.
                if (ht.ContainsKey("id_jbr"))
                {
                    // Example: id_jbr 7, Id_shop 3, rq_b b, rq_e e, an empty keyword and flag_sh 0
                    // give "7|3|b|e||0||0|0|", where the empty field and the two zeros after
                    // flag_sh are fixed. A key that is present with a null value formats as an
                    // empty first field.
                    json_param = JsonConvert.SerializeObject(new { job = "p_query_jh_th_head", param = string.Format
                        ("{0}|{1}|{2}|{3}|{4}|{5}||0|0|", ht["id_jbr"], Id_shop, rq_b, rq_e, keyword, flag_sh) }, "");

                }
                else
                {
                    // Without id_jbr the master user id fills the first field; the rest of the
                    // pipe layout is the same as in the branch above, so both go to the same
                    // p_query_jh_th_head job.
                    json_param = JsonConvert.SerializeObject(new
                    {
                        job = "p_query_jh_th_head",
                        param = Id_masteruser + "|" + Id_shop + "|" + rq_b + "|" + rq_e + "|" + keyword + "|" + flag_sh + "||0|0|"
                    }, "");
                }
                // The job name and its pipe-joined arguments travel as a single json_param string
                // beside the two ids.
                var postdata = new Dictionary<string, string>
                {
                    {"id_masteruser",Id_masteruser },{"id_shop", Id_shop}, {"json_param", json_param}
                };

                // The DoPost result replaces the fresh BaseResult, so a failed post comes back as
                // it arrived, with its own Success and Message.
                result = DoPost(ApiUrl.BusinessService_ProcedureQuery, postdata, true, true);

                if (result.Success && result.Data != null)
                {
                    int xh = 0;
                    // Rows are sorted newest first by rq_create, with ties broken by rq
                    // descending, before numbering, so xh follows that order; three rows get xh
                    // "1", "2" and "3".
                    items = (from t in JsonConvert.DeserializeObject<List<Td_CgHead>>(result.Data.ToString())
                             orderby t.rq_create descending, t.rq descending
                             select t
                            ).ToList<Td_CgHead>();

                    foreach (Td_CgHead item in items)
                    {
                        xh++;
                        // A null id_jbr falls back to the current user. This has to happen before
                        // the Tb_User lookup below, which reads the replaced value.
                        item.id_jbr = item.id_jbr == null ? Id_user : item.id_jbr;
                        item.xh = xh.ToString();
                        item.je_mxtotal = item.je_mxtotal.Digit(2);
                        // Only flag_sh 1 is shown as 已审核; 0 or any other value is shown as 未审核.
                        item.mc_sh = item.flag_sh == 1 ? "已审核" : "未审核";
                        // Each row costs two DAL reads. When no user or shop matches, the
                        // null-conditional leaves the name null instead of throwing.
                        item.mc_jbr = DAL.GetItem<Tb_User>(new { id = item.id_jbr })?.name;
                        item.mc_shop = DAL.GetItem<Tb_Shop>(new { id = item.id_shop })?.mc;
                    }
                    // Data is turned from the raw JSON text into the typed list only on this path;
                    // otherwise DoPost's Data is returned unchanged.
                    result.Data = items;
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

        public BaseResult GetBody(Hashtable ht)
        {
            BaseResult result = new BaseResult();

            try
            {

                // A missing or null id becomes an empty string, so the query still runs, with an
                // empty bill id.
                var id = ht["id"] == null ? "" : ht["id"].ToString();
                var items = new List<Td_CgBody>();

                var id_bill_origin = EnumBillType.JH020;
                // param is the bill type and the id joined by a comma; id 15 gives the string form
                // of EnumBillType.JH020 followed by ",15". This uses a comma, not the pipe layout
                // of GetHead.
                var json_param = JsonConvert.SerializeObject(new { job = "p_query_bill_detail", param = id_bill_origin + "," + id }, "");
                var postdata = new Dictionary<string, string>
                {
                    {"id_masteruser",Id_masteruser },{"id_shop", Id_shop}, {"json_param", json_param}
                };

                result = DoPost(ApiUrl.BusinessService_ProcedureQuery, postdata, true, true);
                if (result.Success && result.Data != null)
                {
                    // Server order is kept here; unlike GetHead, the rows are neither sorted nor
                    // numbered.
                    items = JsonConvert.DeserializeObject<List<Td_CgBody>>(result.Data.ToString()).ToList<Td_CgBody>();
                    foreach (var item in items)
                    {
                        // 商品表取出 商品档案里 的门店商品代码，门店商品名称，规格等信息
                        var sp = DAL.GetItem<Tb_Shopsp>(new { id = item.id_sp });
                        // Rows whose id_sp has no Tb_Shopsp match keep the server's fields as they
                        // are. That includes sl and dj, which go through Digit only inside this
                        // branch.
                        if (sp.IsNotNull())
                        {
                            item.barcode = sp.barcode;
                            item.bm = sp.bm;
                            item.mc = sp.mc;
                            item.dw = sp.dw;
                            item.gg = sp.gg;


                            // sl and dj come from the bill row and go through Digit with the
                            // Global sl and dj settings, while dj_ls, dj_pf, dj_jh and dj_ps are
                            // taken from the product record instead.
                            item.sl = item.sl.Digit(Global.sl_digit);
                            item.dj = item.dj.Digit(Global.dj_digit);
                            item.dj_ls = DecimalExtension.Digit(sp.dj_ls, Utility.Global.dj_digit);
                            item.dj_pf = DecimalExtension.Digit(sp.dj_pf, Utility.Global.dj_digit);
                            item.dj_jh = DecimalExtension.Digit(sp.dj_jh, Global.dj_digit);
                            item.dj_ps = DecimalExtension.Digit(sp.dj_ps, Global.dj_digit);
                            item.yxq = sp.yxq;
                            // id is overwritten with the product's id, which equals id_sp because
                            // the lookup used that id; after this, a row's id no longer holds the
                            // value the server returned.
                            item.id = sp.id;
                        }
                    }
                    result.Data = items;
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
        /// Validates the form values, then posts a new receipt with its non-blank detail rows to
        /// the business service. A failed check returns at once with one message and nothing
        /// posted.
        /// </summary>
        public BaseResult Add(Hashtable ht)
        {
            BaseResult result = new BaseResult();

            try
            {
                // string.Format with "{0}" turns a missing or null key into an empty string, so
                // the emptiness checks below see "" instead of throwing.
                string dh = string.Format("{0}", ht["dh"]);
                string dh_origin = string.Format("{0}", ht["dh_origin"]);
                string id_bill_origin = string.Format("{0}", ht["id_bill_origin"]);
                string id_jbr = string.Format("{0}", ht["id_jbr"]);
                string id_gys = string.Format("{0}", ht["id_gys"]);
                string je_zje = string.Format("{0}", ht["je_zje"]);
                string je_sf = string.Format("{0}", ht["je_sf"]);
                string remark = string.Format("{0}", ht["remark"]);
                string rq = string.Format("{0}", ht["rq"]);
                string id_shop = string.Format("{0}", ht["id_shop"]);
                // Rows with an empty barcode are dropped before both the row-count check and the
                // post. If shopspList is absent or not a SortableBindingList of Td_CgBody, the as
                // cast yields null, Where throws, and the catch reports it.
                List<Td_CgBody> body = (ht["shopspList"] as SortableBindingList<Td_CgBody>).Where(t => string.IsNullOrEmpty(t.barcode) == false).ToList<Td_CgBody>();

                // Checks run in the order id_gys, id_jbr, id_shop, then rows; only the first
                // failure returns, with a single message.
                if (string.IsNullOrEmpty(id_gys) == true)
                {
                    result.Success = false;
                    result.Message.Add("请选择供应商");
                    return result;
                }
                if (string.IsNullOrEmpty(id_jbr) == true)
                {
                    result.Success = false;
                    result.Message.Add("请选择经办人");
                    return result;
                }
                if (string.IsNullOrEmpty(id_shop) == true)
                {
                    result.Success = false;
                    result.Message.Add("请选择收货门店");
                    return result;
                }
                // The count is taken after filtering, so a grid holding only blank-barcode rows
                // fails here.
                if (body.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("请选择明细商品");
                    return result;
                }

                // Id_user and Id_masteruser come from the session while id_shop is the store
                // chosen in the form. In the serialized rows each + becomes %2b, because a raw +
                // in form-urlencoded data decodes to a space.
                var postdata = new Dictionary<string, string>
                {
                    { "dh", dh },{ "softversion", VersionUtil.upversion},{ "id_masteruser", Id_masteruser},{ "dh_origin",dh_origin},{ "id_bill_origin",id_bill_origin },
                    { "id_user", Id_user},{ "id_jbr", id_jbr}, { "id_gys", id_gys },{"je_sf",je_sf },{ "remark",remark },{ "rq",rq},
                    {"id_shop",id_shop },{ "shopspList", JsonConvert.SerializeObject(body, "").Replace("+", "%2b") } };
                // These two fields are added after the initializer; bm_djlx_origin is the string
                // form of EnumBillType.JH010.
                postdata.Add("bm_djlx_origin", EnumBillType.JH010.ToString());
                postdata.Add("datasource", "40");
                // Unlike Modify, Verify and Invalid, Add posts through DoPost to a BusinessService
                // URL rather than through DoPostForWsc.
                result = DoPost(ApiUrl.BusinessService_PurchaseReceipt, postdata, true, true);
                // FirstOrDefault is null when Message is empty. In that case or with an empty
                // first text, the message becomes "提交失败" while Success keeps whatever the post
                // set, so a successful post with no message still carries that text.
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
        /// Uses the same checks and row filtering as Add, but also sends the bill id and type
        /// "edit", and posts to the micro service through DoPostForWsc.
        /// </summary>
        public BaseResult Modify(Hashtable ht)
        {
            BaseResult result = new BaseResult();

            try
            {
                string dh = string.Format("{0}", ht["dh"]);
                string id = string.Format("{0}", ht["id"]);
                string dh_origin = string.Format("{0}", ht["dh_origin"]);
                string id_bill_origin = string.Format("{0}", ht["id_bill_origin"]);
                string id_jbr = string.Format("{0}", ht["id_jbr"]);
                string id_gys = string.Format("{0}", ht["id_gys"]);
                string je_sf = string.Format("{0}", ht["je_sf"]);
                string remark = string.Format("{0}", ht["remark"]);
                string rq = string.Format("{0}", ht["rq"]);
                string id_shop = string.Format("{0}", ht["id_shop"]);
                List<Td_CgBody> body = (ht["shopspList"] as SortableBindingList<Td_CgBody>).Where(t => string.IsNullOrEmpty(t.barcode) == false).ToList<Td_CgBody>();

                if (string.IsNullOrEmpty(id_gys) == true)
                {
                    result.Success = false;
                    result.Message.Add("请选择供应商");
                    return result;
                }
                if (string.IsNullOrEmpty(id_jbr) == true)
                {
                    result.Success = false;
                    result.Message.Add("请选择经办人");
                    return result;
                }
                if (string.IsNullOrEmpty(id_shop) == true)
                {
                    result.Success = false;
                    result.Message.Add("请选择收货门店");
                    return result;
                }
                if (body.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("请选择明细商品");
                    return result;
                }
                // id_shop is the receiving store from the form, while id_shop_master is the
                // session's Id_shop, so the two can differ. The %2b escape matches Add; unlike
                // Add, no bm_djlx_origin is sent.
                var postdata = new Dictionary<string, string>
                {
                    { "softversion", VersionUtil.upversion},{ "id_masteruser", Id_masteruser}, { "datasource", "40" },{ "dh_origin",dh_origin},{ "id_bill_origin",id_bill_origin },
                    { "id_user",Id_user },{ "id_jbr", id_jbr}, { "id_gys", id_gys },{"je_sf",je_sf },{ "remark",remark },{ "rq",rq},
                    {"id_shop",id_shop },{ "dh",dh  },{ "id", id }, { "flag_ddlx",/*开单类型：1、新建*/"1"},{ "type","edit"},{ "id_shop_master", Id_shop},
                    { "shopspList", JsonConvert.SerializeObject(body, "").Replace("+", "%2b") } };


                var url = "";
                url = ApiUrl.MircoJhService_ModifyPurchaseReceipt;
                result = DoPostForWsc(url, postdata, true);
                // Same empty-message rule as in Add: the text is replaced and Success is left as
                // posted.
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

        public BaseResult Verify(Hashtable ht)
        {
            BaseResult result = new BaseResult();

            try
            {
                // Only the bill id comes from ht; every other field is a session value, with
                // Id_shop sent as both id_shop and id_shop_master.
                var id = string.Format("{0}", ht["id"]);
                //下面是POST的参数。。。
                var postdata = new Dictionary<string, string>
                {
                    {"id_masteruser",Id_masteruser },{"id_user", Id_user},{"id_shop", Id_shop},{"id", id},{"id_shop_master", Id_shop},
                };
                //PV_MO390 门店进货单提交审核
                var url = "";
                url = ApiUrl.MircoJhService_ShJhPurchaseReceipt;

                // The service result passes through; an empty first message is replaced and
                // Success is left as the service set it.
                result = DoPostForWsc(url, postdata, true);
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
        public BaseResult Invalid(Hashtable ht)
        {
            BaseResult result = new BaseResult();

            try
            {
                // Same post shape as Verify; the two differ only in the target URL.
                var id = string.Format("{0}", ht["id"]);
                //下面是POST的参数。。。
                var postdata = new Dictionary<string, string>
                {
                    {"id_masteruser",Id_masteruser },{"id_user", Id_user},{"id_shop", Id_shop},{"id", id},{"id_shop_master", Id_shop},
                };
                //PV_MO460 门店进货单作废--微商城
                var url = "";
                url = ApiUrl.MircoJhService_StopJhPurchaseReceipt;

                result = DoPostForWsc(url, postdata, true);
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
        public BaseResult GetOrderHead(Hashtable ht)
        {
            BaseResult result = new BaseResult();

            try
            {
                // Each filter, page and pagesize included, is sent as the caller's string form,
                // empty when absent; nothing is checked or converted here.
                var start_time = string.Format("{0}", ht["start_time"]);
                var start_time_end = string.Format("{0}", ht["start_time_end"]);
                var keyword = string.Format("{0}", ht["keyword"]);
                var id_gys = string.Format("{0}", ht["id_gys"]);
                var sort = string.Format("{0}", ht["sort"]);
                var page = string.Format("{0}", ht["page"]);
                var pagesize = string.Format("{0}", ht["pagesize"]);
                //下面是POST的参数
                var postdata = new Dictionary<string, string>
                {
                    {"id_masteruser",Id_masteruser },{"id_user", Id_user},{"id_shop", Id_shop},{"id_shop_master", Id_shop},{"start_time",start_time},{"start_time_end",start_time_end},
                    {"keyword",keyword },{"id_gys",id_gys },{"sort",sort },{"page",page},{"pagesize",pagesize }};
                //门店采购主页订单查询
                var url = "";
                url = ApiUrl.MircoJhService_CgOrderSearch;

                // Data is returned as DoPostForWsc gave it, not parsed into typed rows as in
                // GetHead.
                result = DoPostForWsc(url, postdata, true);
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

        public BaseResult GetOrderBody(Hashtable ht)
        {
            BaseResult result = new BaseResult();

            try
            {
                // Posts a single order id with the session ids and returns the service result
                // unparsed.
                var id = string.Format("{0}", ht["id"]);
                //下面是POST的参数
                var postdata = new Dictionary<string, string>
                {
                    {"id_masteruser",Id_masteruser },{"id_user", Id_user},{"id_shop", Id_shop},{"id", id},{"id_shop_master", Id_shop}};
                //门店采购主页订单明细查询
                var url = "";
                url = ApiUrl.MircoJhService_CgOrderDetail;

                result = DoPostForWsc(url, postdata, true);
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
        /// Requests a new bill number from the MircoSpService endpoint; pubSyncServBLL.CreateCgDH
        /// makes the same call against MircoJhService.
        /// </summary>
        public BaseResult CreateDH()
        {
            BaseResult result = new BaseResult();

            try
            {
                var postdata = new Dictionary<string, string>
                {
                    {"id_masteruser",Id_masteruser },{"id_user", Id_user},{"id_shop", Id_shop}
                };

                result = DoPostForWsc(ApiUrl.MircoSpService_CreateDH, postdata, true);

                // Success with a non-empty Data string returns straight away with the service's
                // messages; any other outcome has Message replaced by "提交失败" and Success left as
                // posted.
                if (result.Success && !string.IsNullOrEmpty(result.Data.ToString()))
                {
                    return result;
                }
                else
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
    }
}
