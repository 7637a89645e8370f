/*
 * Wraps a remote purchase-order service. Each public method packs this instance's master user,
 * user and shop, plus fields read from a Hashtable, into a string dictionary. It posts that
 * dictionary with DoPostForWsc to one ApiUrl endpoint and returns the resulting BaseResult. Every
 * method catches its own exceptions, so callers always get a BaseResult back. GetHead and GetBody
 * also fill the returned rows from local tables through DAL before handing them back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;

namespace JalriMex.ERP.BLL
{
    /// <summary>
    /// Holds no state of its own; each call reads the session identifiers Id_masteruser, Id_user
    /// and Id_shop at the moment it builds its request.
    /// </summary>
    public class Td_CgOrderBLL : BaseBLL, JalriMex.ERP.IBLL.ITd_CgOrderBll
    {
        /// <summary>
        /// Requests a new order number from CreateDh, sending only the version and session
        /// identities. The result is judged by its first message: when that is null or empty, the
        /// messages are replaced with a fixed failure text. An empty list also counts, because
        /// FirstOrDefault then gives null. Success is left as the service set it.
        /// </summary>
        public BaseResult CreateDH()
        {
            BaseResult br = new BaseResult();

            try
            {
                Dictionary<string, string> Dic = new Dictionary<string, string>
                {
                    {"softversion",VersionUtil.upversion},
                    {"id_masteruser",this.Id_masteruser},
                    {"id_user",this.Id_user},
                    {"id_shop",Id_shop},
                };

                br = this.DoPostForWsc(ApiUrl.MircoDhService_CreateDh, Dic, true);
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("获取单号失败");
                    return br;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown during the post, becomes Success false with
                // a single message prefixed by Exception=>, so the method does not throw.
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }

            return br;
        }

        /// <summary>
        /// Submits a new order. Scalar fields go through string.Format, so a missing or null key
        /// becomes an empty string rather than an error. The line list must be a
        /// SortableBindingList&lt;Td_CgOrderBody&gt;.
        /// </summary>
        public BaseResult Add(Hashtable ht)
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
                // The as-cast yields null for a missing entry or a different list type, and Where
                // then throws, which the catch reports. Lines whose barcode is null or empty are
                // dropped before sending.
                var shopspList = (ht["shopspList"] as SortableBindingList<Td_CgOrderBody>).Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();

                // All kept lines travel as one JSON string under shopspList, with every '+'
                // character removed from the serialized text. id_user always comes from the
                // session, while id_shop comes from the caller's table.
                Dictionary<string, string> Dic = new Dictionary<string, string>
                {
                    {"softversion",VersionUtil.upversion},
                    {"id_masteruser",this.Id_masteruser},
                    {"dh",dh},
                    {"dh_origin",dh_origin},
                    {"id_bill_origin",id_bill_origin},
                    {"bm_bill_origin",bm_bill_origin},
                    {"id_user",this.Id_user},
                    {"id_jbr",id_jbr},
                    {"id_gys",id_gys},
                    {"remark",remark},
                    {"rq",rq},
                    {"id_shop",id_shop},
                    {"shopspList",JsonConvert.SerializeObject(shopspList,"").Replace("+","")},
                };

                br = this.DoPostForWsc(ApiUrl.MircoDhService_AddDh, Dic, true);
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("提交失败");
                    return br;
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
        /// Loads one order's detail by id and fills each line from the local product record. Unlike
        /// the other methods, an empty first message does not return early. The code still parses
        /// Data, so a null Data ends in the catch and replaces the failure text with the exception
        /// message.
        /// </summary>
        public BaseResult GetBody(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            try
            {
                var id = string.Format("{0}", ht["id"]);
                Dictionary<string, string> Dic = new Dictionary<string, string>
                {
                    {"softversion",VersionUtil.upversion},
                    {"id_masteruser",this.Id_masteruser},
                    {"id",id},
                    {"id_shop_master",Id_shop},
                };

                br = this.DoPostForWsc(ApiUrl.MircoDhService_GetDhDetailData, Dic, true);
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("获取明细失败");
                }

                // Data is parsed from its ToString text and later replaced by the typed
                // Td_CgOrderModel, so callers receive the model, not the raw JSON.
                var td_CgOrder = JsonConvert.DeserializeObject<Td_CgOrderModel>(br.Data.ToString());
                foreach (var item in td_CgOrder.body)
                {
                    // Does one DAL lookup per line, keyed by id_sp. Lines with no local product
                    // keep the server's values untouched, and their sl and dj skip the Digit step
                    // that matched lines get.
                    Tb_Shopsp tb_shopsp = DAL.GetItem<Tb_Shopsp>(new { id = item.id_sp });
                    if (tb_shopsp != null)
                    {
                        item.barcode = tb_shopsp.barcode;
                        item.bm = tb_shopsp.bm;
                        item.mc = tb_shopsp.mc;
                        item.dw = tb_shopsp.dw;
                        item.gg = tb_shopsp.gg;
                        // sl uses Global.sl_digit, while dj, dj_ls, dj_pf, dj_jh and dj_ps use
                        // Global.dj_digit; the last four are taken from the product record, not
                        // from the order line.
                        item.sl = item.sl.Digit(Global.sl_digit);
                        item.dj = item.dj.Digit(Global.dj_digit);
                        item.dj_ls = tb_shopsp.dj_ls.Digit(Global.dj_digit);
                        item.dj_pf = tb_shopsp.dj_pf.Digit(Global.dj_digit);
                        item.dj_jh = tb_shopsp.dj_jh.Digit(Global.dj_digit);
                        item.dj_ps = tb_shopsp.dj_ps.Digit(Global.dj_digit);
                        item.yxq = tb_shopsp.yxq;
                        // For matched lines, item.id is replaced by the product record's id, so it
                        // no longer holds the value the server sent for that line.
                        item.id = tb_shopsp.id;
                    }
                }

                br.Data = td_CgOrder;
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
        /// Lists order heads for the caller's filters and prepares them for display. start_time,
        /// start_time_end, s_flag_sh and keyword are read with ToString directly, so a missing key
        /// throws and ends in the catch. id_gys defaults to empty and rq_type to "2".
        /// </summary>
        public BaseResult GetHead(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            try
            {
                var start_time = ht["start_time"].ToString();
                var start_time_end = ht["start_time_end"].ToString();
                var id_gys = "";
                if (ht.ContainsKey("id_gys"))
                {
                    id_gys = ht["id_gys"]?.ToString() ?? "";
                }
                var flag_sh = ht["s_flag_sh"].ToString();
                var keyword = ht["keyword"].ToString();
                var rq_type = "2";
                if (ht.ContainsKey("rq_type"))
                {
                    rq_type = ht["rq_type"]?.ToString() ?? "2";
                }
                // The value read from s_flag_sh is sent under flag_sh. Paging is fixed at page 0
                // with pageSize 9999 in a single call, and softversion is not sent here, unlike
                // the other requests.
                Dictionary<string, string> Dic = new Dictionary<string, string>
                {
                    {"id_masteruser",this.Id_masteruser},
                    {"id_shop",this.Id_shop},
                    {"start_time",start_time},
                    {"start_time_end",start_time_end},
                    {"id_gys",id_gys},
                    {"flag_sh",flag_sh},
                    {"keyword",keyword},
                    {"rq_type",rq_type},

                    {"page",0.ToString()},
                    {"pageSize","9999" },
                };

                br = this.DoPostForWsc(ApiUrl.MircoDhService_GetDhListData, Dic, true);
                // Rows are post-processed only when the call succeeded and Data is present.
                // Otherwise the service's result is returned as is, with Data still raw.
                if (br.Success && br.Data != null)
                {
                    var i = 0;
                    var pnm = JsonConvert.DeserializeObject<PageNavigateModel<List<Td_CgOrderHead>>>(br.Data.ToString());
                    // Heads are ordered newest rq_create first, with ties broken by rq descending,
                    // and heads with an empty id are dropped. xh numbering follows this order:
                    // with heads created at 10:00, 09:00 and 09:00, the 10:00 one gets xh 1.
                    pnm.Data = pnm.Data.OrderByDescending(t => t.rq_create).ThenByDescending(t => t.rq).Where(t => !string.IsNullOrEmpty(t.id)).ToList();
                    foreach (Td_CgOrderHead item in pnm.Data)
                    {
                        i++;
                        // A head without id_jbr is attributed to the current user before the user
                        // lookup, so mc_jbr then shows the current user's name. When no user or
                        // shop record is found, mc_jbr or mc_shop stays null.
                        item.id_jbr = item.id_jbr ?? this.Id_user;
                        item.xh = i.ToString();
                        item.je_mxtotal = item.je_mxtotal.Digit(2);
                        // Only flag_sh equal to 1 gets the reviewed label; every other value,
                        // including 0, gets the not-reviewed label.
                        item.mc_sh = item.flag_sh == 1 ? "已审核" : "未审核";
                        var tb_user = DAL.GetItem<Tb_User>(new { id = item.id_jbr });
                        item.mc_jbr = tb_user?.name;
                        var tb_shop = DAL.GetItem<Tb_Shop>(new { id = item.id_shop });
                        item.mc_shop = tb_shop?.mc;
                    }
                    // Data becomes the prepared list itself, so the paging wrapper is not
                    // returned.
                    br.Data = pnm.Data;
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
        /// Voids one order through StopDh. The order's shop comes from the table as id_shop, while
        /// id_shop_master is this session's shop, so the two are sent separately and may differ.
        /// </summary>
        public BaseResult Invalid(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                var id_shop = string.Format("{0}", ht["id_shop"]);
                var id = string.Format("{0}", ht["id"]);
                
                Dictionary<string, string> Dic = new Dictionary<string, string>
                {
                    {"softversion",VersionUtil.upversion},
                    {"id_masteruser",this.Id_masteruser},
                    {"id_shop",id_shop},
                    {"id",id},
                    {"id_shop_master",Id_shop}
                };

                br = this.DoPostForWsc(ApiUrl.MircoDhService_StopDh, Dic, true);
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("作废失败");
                    return br;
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
        /// Sends the same payload as Add plus the order id, posted to EditDh. The same cast rule,
        /// barcode filter and '+' stripping apply to shopspList.
        /// </summary>
        public BaseResult Modify(Hashtable ht)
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
                var shopspList = (ht["shopspList"] as SortableBindingList<Td_CgOrderBody>).Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();

                Dictionary<string, string> Dic = new Dictionary<string, string>
                {
                    {"softversion",VersionUtil.upversion},
                    {"id_masteruser",this.Id_masteruser},
                    {"dh",dh},
                    {"dh_origin",dh_origin},
                    {"id_bill_origin",id_bill_origin},
                    {"bm_bill_origin",bm_bill_origin},
                    {"id_user",this.Id_user},
                    {"id_jbr",id_jbr},
                    {"id_gys",id_gys},
                    {"remark",remark},
                    {"rq",rq},
                    {"id_shop",id_shop},
                    {"id",id},
                    {"shopspList",JsonConvert.SerializeObject(shopspList,"").Replace("+","")},
                };

                br = this.DoPostForWsc(ApiUrl.MircoDhService_EditDh, Dic, true);
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                {
                    br.Message.Clear();
                    br.Message.Add("修改失败");
                    return br;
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
        /// Marks one order as reviewed through ShDh, using the same id, id_shop and id_shop_master
        /// payload as Invalid and Delete. An empty first message is rewritten to a failure text;
        /// otherwise the service result is returned unchanged.
        /// </summary>
        public BaseResult Verify(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                var id_shop = string.Format("{0}", ht["id_shop"]);
                var id = string.Format("{0}", ht["id"]);
                Dictionary<string, string> Dic = new Dictionary<string, string>
                {
                    {"softversion",VersionUtil.upversion},
                    {"id_masteruser",this.Id_masteruser},
                    {"id_shop",id_shop},
                    {"id",id},
                    {"id_shop_master",Id_shop}
                };

                br = this.DoPostForWsc(ApiUrl.MircoDhService_ShDh, Dic, true);
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
            {
                    br.Message.Clear();
                    br.Message.Add("审核失败");
                    return br;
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
        /// Deletes one order through DelDh. Absent id or id_shop keys become empty strings and are
        /// still sent, alongside the session's shop as id_shop_master.
        /// </summary>
        public BaseResult Delete(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                var id_shop = string.Format("{0}", ht["id_shop"]);
                var id = string.Format("{0}", ht["id"]);

                Dictionary<string, string> Dic = new Dictionary<string, string>
                {
                    {"softversion",VersionUtil.upversion},
                    {"id_masteruser",this.Id_masteruser},
                    {"id_shop",id_shop},
                    {"id",id},
                    {"id_shop_master",Id_shop}
                };

                br = this.DoPostForWsc(ApiUrl.MircoDhService_DelDh, Dic, true);
                if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
            {
                    br.Message.Clear();
                    br.Message.Add("删除失败");
                    return br;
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
