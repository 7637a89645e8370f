/*
 * Sends return-bill operations to a remote service through DoPostForWsc. Each method packs
 * Hashtable inputs and the session's Id_masteruser, Id_user or Id_shop into a string dictionary.
 * Every method returns a BaseResult. Any exception becomes Success=false with a single
 * "Exception=>" message, so callers get a result instead of a throw. The write calls put a fixed
 * failure text in place of an empty first message without touching Success. The two read calls
 * post-process the payload: GetHead sorts, numbers and labels the list, and GetBody fills line
 * fields from the local database by product id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
namespace JalriMex.ERP.BLL
{
    /// <summary>
    /// Relies on BaseBLL for DoPostForWsc, DAL and the session values Id_masteruser, Id_user and
    /// Id_shop, and declares no fields of its own.
    /// </summary>
    public class Td_CgReturnBLL : BaseBLL, ITd_CgReturnBLL
    {
        /// <summary>
        /// Expects ht to hold the header keys read below plus "shopspList" as a
        /// SortableBindingList&lt;Td_CgReturnBody&gt;. A missing header key becomes an empty string
        /// through string.Format. A missing or differently typed list makes the as-cast null, so
        /// Where throws and the catch reports it.
        /// </summary>
        public BaseResult Add(System.Collections.Hashtable ht)
        {
            BaseResult br = new BaseResult();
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
                // Rows with an empty barcode are dropped before sending; e.g. 5 rows of which 2
                // have no barcode send 3.
                var shopspList = (ht["shopspList"] as SortableBindingList<Td_CgReturnBody>).Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();
                Dictionary<string, string> dictNote = new Dictionary<string, string>();
                dictNote.Add("softversion", VersionUtil.upversion);
                dictNote.Add("id_masteruser", Id_masteruser);
                dictNote.Add("dh", dh);
                dictNote.Add("dh_origin", dh_origin);
                dictNote.Add("id_bill_origin", id_bill_origin);
                dictNote.Add("bm_bill_origin", bm_bill_origin);
                // id_user is the logged-in user from the session, while id_jbr is whatever the
                // caller supplied.
                dictNote.Add("id_user", Id_user);
                dictNote.Add("id_jbr", id_jbr);
                dictNote.Add("id_gys", id_gys);
                dictNote.Add("remark", remark);
                dictNote.Add("rq", rq);
                dictNote.Add("id_shop", id_shop);
                // Every '+' character is removed from the serialized JSON, inside field values as
                // well as elsewhere, before the list is posted as one string field.
                dictNote.Add("shopspList",
                        JsonConvert.SerializeObject(shopspList, "").Replace("+", ""));

                br = DoPostForWsc(ApiUrl.MircoThService_AddTh, dictNote, true);
                // Only the first message is checked. If the service sent none, a fixed failure
                // text is put in whatever Success says, so callers have text to show.
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("提交失败");
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, from a bad input to a failed post. br may already hold
                // the service's result, so Success is forced false and its messages replaced.
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }

        /// <summary>
        /// Asks the service for a new bill number for the session's shop (Id_shop) rather than a
        /// caller-supplied one, and returns the service's result as it comes.
        /// </summary>
        public BaseResult CreateDH()
        {
            BaseResult br = new BaseResult();
            try
            {
                Dictionary<string, string> dictNote = new Dictionary<string, string>();
                dictNote.Add("softversion", VersionUtil.upversion);
                dictNote.Add("id_masteruser", Id_masteruser);
                dictNote.Add("id_user", Id_user);
                dictNote.Add("id_shop", Id_shop);
                br = DoPostForWsc(ApiUrl.MircoThService_CreateDh, dictNote, true);
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("获取单号失败");
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }

        /// <summary>
        /// Needs "id_shop" and "id" in ht. Missing ones are sent as empty strings rather than
        /// rejected.
        /// </summary>
        public BaseResult Delete(System.Collections.Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                var id_shop = string.Format("{0}", ht["id_shop"]);
                var id = string.Format("{0}", ht["id"]);


                Dictionary<string, string> dictNote = new Dictionary<string, string>();
                dictNote.Add("softversion", VersionUtil.upversion);
                dictNote.Add("id_masteruser", Id_masteruser);
                dictNote.Add("id_shop", id_shop);
                dictNote.Add("id", id);
                // The session shop is sent alongside the caller's id_shop rather than in place of
                // it.
                dictNote.Add("id_shop_master", Id_shop);

                br = DoPostForWsc(ApiUrl.MircoThService_DelTh, dictNote, true);
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("删除失败");
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }

        /// <summary>
        /// Needs "id" in ht and returns the detail as a typed Td_CgOrderModel in Data.
        /// </summary>
        public BaseResult GetBody(System.Collections.Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                var id = string.Format("{0}", ht["id"]);

                Dictionary<string, string> dictNote = new Dictionary<string, string>();
                dictNote.Add("softversion", VersionUtil.upversion);
                dictNote.Add("id_masteruser", Id_masteruser);
                dictNote.Add("id", id);
                dictNote.Add("id_shop_master", Id_shop);

                br = DoPostForWsc(ApiUrl.MircoThService_GetThDetailData, dictNote, true);
                // Unlike GetHead, parsing below runs even when the call failed. A null Data makes
                // ToString throw, and the catch then replaces this failure text with the exception
                // message.
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("获取明细失败");
                }
                Td_CgOrderModel pageModel = JsonConvert.DeserializeObject<Td_CgOrderModel>(br.Data.ToString());

                foreach (var item in pageModel.body)
                {
                    // Each line costs one local lookup by product id. Lines whose product is not
                    // found locally keep the server's values untouched.
                    var sp = DAL.GetItem<Tb_Shopsp>(new { id = item.id_sp });
                    if (sp != null)
                    {
                        item.barcode = sp.barcode;
                        item.bm = sp.bm;
                        item.mc = sp.mc;
                        item.dw = sp.dw;
                        item.gg = sp.gg;
                        // sl and dj keep the line's own values, and the four reference prices come
                        // from the product. All of them pass through Digit with the digit counts
                        // configured in Global.
                        item.sl = item.sl.Digit(Global.sl_digit);
                        item.dj = item.dj.Digit(Global.dj_digit);
                        item.dj_ls = sp.dj_ls.Digit(Global.dj_digit);
                        item.dj_pf = sp.dj_pf.Digit(Global.dj_digit);
                        item.dj_jh = sp.dj_jh.Digit(Global.dj_digit);
                        item.dj_ps = sp.dj_ps.Digit(Global.dj_digit);
                        item.yxq = sp.yxq;
                        // The line's id is overwritten with the local product's id, the record
                        // found through id_sp.
                        item.id = sp.id;
                    }
                }
                // Callers receive the typed model, not the raw payload.
                br.Data = pageModel;
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }

        /// <summary>
        /// start_time, start_time_end, s_flag_sh and keyword are required: a missing key yields
        /// null, ToString throws, and the catch reports it. id_gys and rq_type are optional and
        /// default to empty and "2".
        /// </summary>
        public BaseResult GetHead(System.Collections.Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                var start_time = ht["start_time"].ToString();
                var start_time_end = ht["start_time_end"].ToString();
                var id_gys = string.Empty;
                if (ht.ContainsKey("id_gys"))
                {
                    id_gys = ht["id_gys"]?.ToString() ?? "";
                }
                var s_flag_sh = ht["s_flag_sh"].ToString();
                var keyword = ht["keyword"].ToString();
                var rq_type = "2";
                if (ht.ContainsKey("rq_type"))
                {
                    rq_type = ht["rq_type"]?.ToString() ?? "2";
                }

                Dictionary<string, string> dictNote = new Dictionary<string, string>();
                // Unlike the other calls in this class, no softversion is sent here.
                dictNote.Add("id_masteruser", Id_masteruser);
                dictNote.Add("id_shop", Id_shop);
                dictNote.Add("start_time", start_time);
                dictNote.Add("start_time_end", start_time_end);
                dictNote.Add("id_gys", id_gys);
                dictNote.Add("s_flag_sh", s_flag_sh);
                dictNote.Add("keyword", keyword);
                dictNote.Add("rq_type", rq_type);
                // Page 0 with size 9999 asks for the list in one request, and callers are not
                // given paging.
                dictNote.Add("page", "0");
                dictNote.Add("pageSize", "9999");

                br = DoPostForWsc(ApiUrl.MircoThService_GetThListData, dictNote, true);

                // On failure or empty Data, the service result passes through unchanged, without
                // the fallback message the other methods add.
                if (br.Success && br.Data != null)
                {
                    int i = 0;
                    PageNavigateModel<List<Td_CgReturnHead>> pageModel = JsonConvert.DeserializeObject<PageNavigateModel<List<Td_CgReturnHead>>>(br.Data.ToString());
                    // Rows are sorted newest rq_create first, with ties broken by rq descending,
                    // and rows with an empty id are then removed.
                    pageModel.Data = pageModel.Data.OrderByDescending(t => t.rq_create).ThenByDescending(t => t.rq).Where(t => !string.IsNullOrEmpty(t.id)).ToList();
                    foreach (var item in pageModel.Data)
                    {
                        // xh is a 1-based row number in the sorted order; e.g. three rows with one
                        // empty id leave two rows numbered "1" and "2".
                        i += 1;
                        // A bill with no id_jbr is attributed to the current user before the name
                        // lookup, so mc_jbr then shows that user's name.
                        item.id_jbr = item.id_jbr ?? Id_user;
                        item.xh = i.ToString();
                        item.je_mxtotal = item.je_mxtotal.Digit(2);
                        // Only flag_sh == 1 gets the audited label; every other value gets the
                        // not-audited label.
                        item.mc_sh = item.flag_sh == 1 ? "已审核" : "未审核";
                        // These are two local lookups per row. An unknown id leaves the name null
                        // instead of failing the whole list.
                        item.mc_jbr = DAL.GetItem<Tb_User>(new {id = item.id_jbr })?.name;
                        item.mc_shop = DAL.GetItem<Tb_Shop>(new { id = item.id_shop })?.mc;
                    }
                    // Data becomes the bare list, dropping the page wrapper's other fields.
                    br.Data = pageModel.Data;
                }


            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }

        /// <summary>
        /// Takes the same payload as Add plus the bill's "id". Rows without a barcode are dropped
        /// and '+' is stripped in the same way.
        /// </summary>
        public BaseResult Modify(System.Collections.Hashtable ht)
        {
            BaseResult br = new BaseResult();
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
                var shopspList = (ht["shopspList"] as SortableBindingList<Td_CgReturnBody>).Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();
                Dictionary<string, string> dictNote = new Dictionary<string, string>();
                dictNote.Add("softversion", VersionUtil.upversion);
                dictNote.Add("id_masteruser", Id_masteruser);
                dictNote.Add("dh", dh);
                dictNote.Add("dh_origin", dh_origin);
                dictNote.Add("id_bill_origin", id_bill_origin);
                dictNote.Add("bm_bill_origin", bm_bill_origin);
                dictNote.Add("id_user", Id_user);
                dictNote.Add("id_jbr", id_jbr);
                dictNote.Add("id_gys", id_gys);
                dictNote.Add("remark", remark);
                dictNote.Add("rq", rq);
                dictNote.Add("id_shop", id_shop); 
                dictNote.Add("id", id);
                dictNote.Add("shopspList",
                        JsonConvert.SerializeObject(shopspList, "").Replace("+", ""));

                br = DoPostForWsc(ApiUrl.MircoThService_EditTh, dictNote, true);
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("修改失败");
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }

        /// <summary>
        /// Sends the same two-shop payload as Delete to a different endpoint. Only the failure text
        /// differs.
        /// </summary>
        public BaseResult Verify(System.Collections.Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                var id_shop = string.Format("{0}", ht["id_shop"]);
                var id = string.Format("{0}", ht["id"]);


                Dictionary<string, string> dictNote = new Dictionary<string, string>();
                dictNote.Add("softversion", VersionUtil.upversion);
                dictNote.Add("id_masteruser", Id_masteruser);
                dictNote.Add("id_shop", id_shop);
                dictNote.Add("id", id);
                dictNote.Add("id_shop_master", Id_shop);

                br = DoPostForWsc(ApiUrl.MircoThService_ShTh, dictNote, true);
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("审核失败");
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }
    }
}
