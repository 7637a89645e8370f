/*
 * Wraps remote sales-order services for the current user and shop: querying order headers and
 * lines through stored-procedure calls, creating and editing orders, and posting an order id for
 * Verify and Invalid. Queries send a JSON object naming a procedure and its packed parameter
 * string to BusinessService_ProcedureQuery. The returned rows are deserialized and enriched with
 * names looked up locally through DAL. Write calls flatten their input into a string dictionary
 * and post it, and an empty first message is replaced by 提交失败. Exceptions become a failed result
 * with a single Exception=> message.
 */
using JalriMex.ERP.IBLL;
using System;
using System.Collections.Generic;
using System.Linq;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System.Collections;
using JalriMex.ERP.IDAL;

namespace JalriMex.ERP.BLL
{
    public class Td_XsBLL : BaseBLL, ITd_XsBLL
    {
        /// <summary>
        /// Requires rq_b, rq_e, keyword and flag_sh keys. A missing one throws from ToString and
        /// yields the exception result.
        /// </summary>
        public BaseResult GetHead(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                string rq_b = ht["rq_b"].ToString();
                string rq_e = ht["rq_e"].ToString();
                string keyword = ht["keyword"].ToString();
                string flag_sh = ht["flag_sh"].ToString();

                // The procedure receives one pipe-joined string in fixed position order, ending
                // with two empty fields. User u1, shop s1, an empty keyword and flag_sh 0 give
                // "u1|s1|<rq_b>|<rq_e>||0||".
                string pj = JsonConvert.SerializeObject(new
                {
                    proc = "p_query_xs_dd_head",
                    param = Id_user + "|" + Id_shop + "|" + rq_b + "|" + rq_e + "|" + keyword + "|" + flag_sh + "||"
                });
                Dictionary<string, string> item = new Dictionary<string, string>() {
                        { "id_masteruser", Id_masteruser },
                        { "id_shop", Id_shop },
                        { "json_param", pj }
                    };
                br = DoPost(ApiUrl.BusinessService_ProcedureQuery, item, true, true);
                if (br.Success && br.Data != null)
                {
                    int i = 0;
                    // Data must be the JSON text of a row array, not a paged wrapper.
                    var retMasterMsg = JsonConvert.DeserializeObject<List<Td_XsHead>>(br.Data.ToString());
                    // Newest creation time comes first, and rq orders rows that share the same
                    // rq_create.
                    var mData = retMasterMsg.OrderByDescending(t => t.rq_create).ThenByDescending(t => t.rq).ToList();
                    foreach (var item2 in mData)
                    {
                        i++;
                        item2.xh = i.ToString();
                        item2.je_mxtotal = item2.je_mxtotal.Digit(2);
                        // Only flag_sh 1 is shown as 已审核; every other value shows 未审核.
                        item2.mc_sh = item2.flag_sh == 1 ? "已审核" : "未审核";
                        // Makes two DAL lookups per row. A missing user or shop leaves the name
                        // null through ?. instead of throwing.
                        item2.mc_jbr = DAL.GetItem<Tb_User>(new { id = item2.id_jbr })?.name;
                        item2.mc_shop = DAL.GetItem<Tb_Shop>(new {id = item2.id_shop })?.mc;
                    }
                    br.Data = mData;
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

        public BaseResult GetBody(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                // A missing id yields an empty string, so the parameter becomes "XS010," rather
                // than throwing.
                string id = ht["id"] == null ? "" : ht["id"].ToString();
                List<Td_XsBody> mList = new List<Td_XsBody>();

                // The procedure takes a bill type and an id joined by a comma, so id 55 gives
                // "XS010,55".
                string sType = "XS010";
                string pj = JsonConvert.SerializeObject(new
                {
                    proc = "p_query_bill_detail",
                    param = sType + "," + id
                });
                Dictionary<string, string> item = new Dictionary<string, string>() {
                        { "id_masteruser", Id_masteruser },
                        { "id_shop", Id_shop },
                        { "json_param", pj }
                    };
                br = DoPost(ApiUrl.BusinessService_ProcedureQuery, item, true, true);

                if (br.Success && br.Data != null)
                {
                    mList = JsonConvert.DeserializeObject<List<Td_XsBody>>(br.Data.ToString()).ToList();
                    foreach (var item2 in mList)
                    {
                        // Looks up by id_sp; unmatched lines keep the fields the procedure
                        // returned.
                        var sp = DAL.GetItem<Tb_Shopsp>(new { id_sp = item2.id_sp });
                        if (sp != null)
                        {
                            item2.barcode = sp.barcode;
                            item2.bm = sp.bm;
                            item2.mc = sp.mc;
                            item2.dw = sp.dw;
                            item2.gg = sp.gg;
                        }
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
        /// Creates a sales order through BusinessService_AddSaleOrder. Required fields are checked
        /// in the order customer, handler, delivery shop, payment type, then lines, and only the
        /// first failure's message is returned. Amount fields are passed on as text without being
        /// parsed.
        /// </summary>
        public BaseResult Add(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                string id_jbr = string.Format("{0}", ht["id_jbr"]);
                string id_kh = string.Format("{0}", ht["id_kh"]);
                string je_mxtotal = string.Format("{0}", ht["je_mxtotal"]);
                string je_pay = string.Format("{0}", ht["je_pay"]);
                string je_yh = string.Format("{0}", ht["je_yh"]);
                string je_ys = string.Format("{0}", ht["je_ys"]);
                string pay_type = string.Format("{0}", ht["pay_type"]);
                string remark = string.Format("{0}", ht["remark"]);
                string rq = string.Format("{0}", ht["rq"]);
                string sh_id_shop = string.Format("{0}", ht["sh_id_shop"]);
                string shr = string.Format("{0}", ht["shr"]);
                string shr_phone = string.Format("{0}", ht["shr_phone"]);
                string shr_address = string.Format("{0}", ht["shr_address"]);
                // The as-cast needs a SortableBindingList<Td_XsBody>. Rows without a barcode are
                // dropped, and the remaining rows are serialized whole, with every property
                // included.
                var shopspList = (ht["shopspList"] as SortableBindingList<Td_XsBody>).Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();
                if (string.IsNullOrEmpty(id_kh))
                {
                    br.Success = false;
                    br.Message.Add("请选择客户");
                    return br;
                }
                if (string.IsNullOrEmpty(id_jbr))
                {
                    br.Success = false;
                    br.Message.Add("请选择经办人");
                    return br;
                }
                if (string.IsNullOrEmpty(sh_id_shop))
                {
                    br.Success = false;
                    br.Message.Add("请选择送货门店");
                    return br;
                }
                if (string.IsNullOrEmpty(pay_type))
                {
                    br.Success = false;
                    br.Message.Add("请选择收款方式");
                    return br;
                }
                // Checked after the barcode filter, so a list of only barcode-less rows is
                // rejected here.
                if (shopspList.Count <= 0)
                {
                    br.Success = false;
                    br.Message.Add("请选择明细商品");
                    return br;
                }
                Dictionary<string, string> dicParas = new Dictionary<string, string>();
                dicParas.Add("softversion", VersionUtil.upversion);
                dicParas.Add("id_masteruser", Id_masteruser);
                dicParas.Add("id_shop", Id_shop);
                dicParas.Add("id_user", Id_user);
                dicParas.Add("id_jbr", id_jbr);
                dicParas.Add("id_kh", id_kh);
                dicParas.Add("je_mxtotal", je_mxtotal);
                dicParas.Add("je_pay", je_pay);
                dicParas.Add("je_yh", je_yh);
                dicParas.Add("je_ys", je_ys);
                dicParas.Add("pay_type", pay_type);
                dicParas.Add("remark", remark);
                dicParas.Add("rq", rq);
                dicParas.Add("sh_id_shop", sh_id_shop);
                dicParas.Add("shr", shr);
                dicParas.Add("shr_phone", shr_phone);
                dicParas.Add("shr_address", shr_address);
                dicParas.Add("shopspList", JsonConvert.SerializeObject(shopspList));
                br = DoPost(ApiUrl.BusinessService_AddSaleOrder, dicParas, true, true);
                // An empty first message becomes 提交失败, while Success keeps the service's value.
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
        /// 修改销售订单：单号、经办人、备注、日期、门店与有条码的明细行
        /// </summary>
        public BaseResult Modify(Hashtable ht)
        {
            // Unlike Add, this validates no field and filters no row. Any IEnumerable is accepted,
            // and a null or non-enumerable value becomes an empty list that is sent as "[]".
            BaseResult br = new BaseResult();
            try
            {
                var shopspList = (ht["shopspList"] as System.Collections.IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
                Dictionary<string, string> dicParas = new Dictionary<string, string>();
                dicParas.Add("softversion", VersionUtil.upversion);
                dicParas.Add("id_masteruser", Id_masteruser);
                dicParas.Add("id_user", Id_user);
                dicParas.Add("id", string.Format("{0}", ht["id"]));
                dicParas.Add("dh", string.Format("{0}", ht["dh"]));
                dicParas.Add("id_jbr", string.Format("{0}", ht["id_jbr"]));
                dicParas.Add("remark", string.Format("{0}", ht["remark"]));
                dicParas.Add("rq", string.Format("{0}", ht["rq"]));
                // id_shop comes from ht here, not from the inherited Id_shop that the other calls
                // use.
                dicParas.Add("id_shop", string.Format("{0}", ht["id_shop"]));
                dicParas.Add("shopspList", JsonConvert.SerializeObject(shopspList));
                // This call goes through DoPostForWsc, unlike Add, which uses DoPost.
                br = DoPostForWsc(ApiUrl.MircoXsService_EditXs, dicParas, true);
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
        /// 审核销售订单（id）
        /// </summary>
        public BaseResult Verify(Hashtable ht)
        {
            return PostById(ApiUrl.MircoXsService_ShXs, ht);
        }

        /// <summary>
        /// 作废销售订单（id）
        /// </summary>
        public BaseResult Invalid(Hashtable ht)
        {
            return PostById(ApiUrl.MircoXsService_StopXs, ht);
        }

        /// <summary>
        /// Shared by Verify and Invalid: it posts the order id together with the session
        /// identifiers. A missing id is sent as an empty string.
        /// </summary>
        private BaseResult PostById(string url, Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                var postdata = new Dictionary<string, string>
                {
                    {"id_masteruser",Id_masteruser },{"id_user", Id_user},{"id_shop", Id_shop},{"id", string.Format("{0}", ht["id"])},{"id_shop_master", Id_shop},
                };
                br = DoPostForWsc(url, postdata, true);
                // As in the other write calls, an empty first message becomes 提交失败 while Success
                // is left as returned.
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
    }
}
