/*
 * Handles products for the current shop. Lists, units, suppliers, categories, brands and barcodes
 * are read from the local database through DAL. Creating, editing, deleting and stock queries go
 * to the business server through the DoPost, DoPostForWsc and DoPostImport helpers, using the
 * logged-in Id_masteruser, Id_shop and Id_user from BaseBLL. After a write succeeds, AddShopsp,
 * ModifyShopsp and MultAddShopsp call ServiceBLL.Get for the tables the server changed, so later
 * local reads see the new rows. Hand-built SQL goes through SqlText and SqlNumber, which turn
 * values into quoted text or numeric literals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System.Drawing;
using System.Net;

namespace JalriMex.ERP.BLL
{
    public class Tb_ShopspBLL : BaseBLL, ITb_ShopspBLL
    {
        /// <summary>
        /// Sync service: Get(null, null, tableName) pulls one table from the server into the local
        /// database, and the write methods call it after a successful post.
        /// </summary>
        public IDataSyncBLL ServiceBLL { get; set; }
        public IHttpBLL HttpBLL { get; set; }
        /// <summary>
        ///  获取商品列表model
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetList(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                // The Hashtable holds the query conditions DAL uses on Tb_Shopsp, and the rows are
                // then sorted by barcode in memory.
                var dtos = DAL.QueryList<Tb_Shopsp>(ht);
                result.Success = true;
                result.Data = dtos.OrderBy(t => t.barcode).ToList();
            }
            catch (Exception ex)
            {
                result.Success = false;
                // Clears any earlier messages so the caller sees only the exception text.
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }
            return result;
        }

        /// <summary>
        /// 获取库存
        /// </summary>
        /// <param name="ht">查询条件</param>
        /// <returns></returns>
        public BaseResult GetKC(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                // Reads the "id_sp" key, which must be present; a missing key makes ToString
                // throw, and the catch reports it as a failure.
                var id_sp = ht["id_sp"].ToString();

                // The product id is sent as id_kcsps, so the server reads stock for the
                // stock-level product id given by the caller.
                var keyValue = new Dictionary<string, string>
                {
                    {"id_masteruser",Id_masteruser},
                    {"id_shop",Id_shop},
                   
                    {"id_kcsps",id_sp}
                };
                // The response Data is expected to be a JSON array whose first element has a
                // decimal sl_qm field.
                result = DoPost(ApiUrl.BusinessService_GetSpKc_SaleData, keyValue, true, true);
                if (result.Success&&result.Data!=null)
                {
                    // Anonymous template that tells DeserializeAnonymousType the shape to parse,
                    // an array of objects with a decimal sl_qm; the 0M only sets the type.
                    var templateObj = new[]
                    {
                        new
                        {
                            sl_qm=0M
                        }
                    };
                    
                    templateObj = JalriMex.ERP.Utility.JsonConvert.DeserializeAnonymousType(result.Data.ToString(), templateObj);

                    // Replaces the raw JSON with the first row's sl_qm. For a response of
                    // [{"sl_qm":12.5}], Data becomes 12.5M. An empty array makes the index throw,
                    // and the catch turns that into a failed result.
                    result.Data = templateObj[0].sl_qm;
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }
            return result;
        }

        /// <summary>
        /// 通过条码查询列表（this shop and child shop） 
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetShopspByBarcode(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                // The "barcode" key must be present in ht. The lookup covers this shop and its
                // child shops, and query_type is sent empty.
                string barcode = ht["barcode"].ToString();

                var keyValue = new Dictionary<string, string>
                {
                    {"id_masteruser",Id_masteruser},
                    {"id_shop",Id_shop},
                    {"barcode", barcode},
                    {"query_type",string.Empty}
                };
                // Passes the server's result through unchanged. The caller reads Data in whatever
                // shape the GetShopspByBarcode endpoint returns.
                result = DoPost(ApiUrl.GetShopspByBarcode, keyValue,true,true);
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }

            return result;
        }

        /// <summary>
        /// 一键创建
        /// </summary>
        /// <returns></returns>
        public BaseResult CreateBarcodeAndBm(string flag_czfs,string id_spfl)//flag_czfs:1:创建条码 2：创建编码
        {
            // flag_czfs picks what the server generates (1 for barcode, 2 for code, per the
            // trailing comment), and id_spfl is the category it applies to.
            var keyValue = new Dictionary<string, string>
                {
                    {"id_shop",Id_shop},
                    {"id_masteruser",Id_masteruser},
                    {"flag_czfs",flag_czfs},
                    {"id_spfl",id_spfl}
                 };
            var result = DoPost(ApiUrl.CreateBarcodeAndBm, keyValue,true,true);

            return result;
        }

        /// <summary>
        /// 一键创建微商城联动上传
        /// </summary>
        /// <returns></returns>
        public BaseResult CreateBarcodeFromMirco(string flag_czfs)
        {
            // Same request as CreateBarcodeAndBm without a category, sent through the DoPostForWsc
            // channel to the linked micro-mall endpoint.
            var keyValue = new Dictionary<string, string>
                {
                    {"id_shop",Id_shop},
                    {"id_masteruser",Id_masteruser},
                    {"flag_czfs",flag_czfs},
                 };
            var result = DoPostForWsc(ApiUrl.CreateBarcodeFromMirco, keyValue, true);

            return result;
        }

        /// <summary>
        /// 上传图片文件，返回图片地址
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="type">file、image</param>
        /// <returns></returns>
        public BaseResult UploadFilesWithTokenAPI(string filepath, string type = "image", string flag_slt="1")
        {
            // Passes the arguments to the private overload in its url, flag_slt, type, filepath
            // order.
            return UploadFilesWithTokenAPI(ApiUrl.UploadFilesWithTokenAPI, flag_slt, type,filepath);
        }


        private BaseResult UploadFilesWithTokenAPI(string url, string flag_slt, string type, string filepath)
        {
            var result = new BaseResult();
            try
            {
                // The query string is built by concatenation, so id_masteruser, flag_slt and type
                // reach the server exactly as given, with no URL encoding.
                var requestUri = new Uri(String.Format(Busin_url + url + "?id_masteruser=" + Id_masteruser + "&flag_slt=" + flag_slt + "&type=" + type));
                var webClient = new WebClient();
                webClient.Encoding = Encoding.UTF8;
                // WebClient.UploadFile sends the file as a multipart POST and returns the raw
                // response body.
                var returnBytes = webClient.UploadFile(requestUri, filepath);
                var Result = System.Text.Encoding.UTF8.GetString(returnBytes);
                // An empty response leaves the default BaseResult in place. A non-empty one is
                // parsed as the server's own BaseResult JSON, which carries the image URLs.
                if (!string.IsNullOrEmpty(Result))
                {
                    result = JsonConvert.DeserializeObject<BaseResult>(Result);
                }
                return result;
            }
            catch (Exception ex)
            {
                result.Success = false;
                // The message is appended without clearing first, unlike the other catch blocks,
                // so any existing messages come before the upload error.
                result.Message.Add("上传图片文件失败:" + ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 表单新建商品
        /// </summary>
        public BaseResult AddShopsp(Tb_Shopsp_Add_Temp_1 tb_sp, List<Tb_Shopsp_DBZ> dbzList, UploadImageResult uploadImage, Image image, List<Tb_Sp_BarcodeList> barcode_list)
        {
            // Starts as success so that only the price check below, or the server response, can
            // change the outcome.
            var result = new BaseResult
            {
                Success = true
            };
            var keyValue = new Dictionary<string, string>();
            string barcode_list1 = JalriMex.ERP.Utility.JsonConvert.SerializeObject(barcode_list, "");

            // Serializes the product header as one JSON object and removes every '+' character
            // from the serialized text before sending.
            var spTable = JsonConvert.SerializeObject(tb_sp, "").Replace("+", "");
            // Strips the outer brackets so the multi-unit rows can be spliced into one array with
            // the header. For two units, [{u1},{u2}] becomes {u1},{u2}.
            var dbzTable = JsonConvert.SerializeObject(dbzList, "").TrimStart('[').TrimEnd(']');

            // The shop parameter sp_ls_min_jh turns on the rule that the retail price must not be
            // below the purchase price. A missing or non-numeric value parses as 0, which turns
            // the rule off.
            int.TryParse(GetParmValue("sp_ls_min_jh"), out int sp_ls_min_jh);
            if (sp_ls_min_jh == 1)
            {
                // The comparison on nullable prices is lifted, so it is false when either price is
                // null. For example, dj_jh 12 with dj_ls 10 is rejected, while dj_jh 12 with dj_ls
                // null passes.
                if ((tb_sp.dj_jh != null || tb_sp.dj_ls != null) && (tb_sp.dj_jh > tb_sp.dj_ls))
                {
                    result.Success = false;
                    result.Message.Add("零售价不能小于进货价");
                    return result;
                }
            }

            // Element 0 is the product header and the rest are unit rows. With the example above
            // this gives [{sp},{u1},{u2}].
            var spList = "[" + spTable + "," + dbzTable + "]";//0:商品表头 1：多单位
            //新增时如果单位表没有数据不要加入大包装单位
            if (dbzList.Count == 0)
            {
                // With no unit rows, dbzTable is the empty string left from "[]", and the combined
                // form would end in a trailing comma. Only the header is sent instead.
                spList = "[" + spTable + "]";
            }

            keyValue.Add("spList", spList);
            keyValue.Add("sp_barcode_list", barcode_list1);

            // Without an upload result, all three picture fields fall back to the server's default
            // image path.
            if (uploadImage != null)
            {
                keyValue.Add("pic_path", uploadImage.photo);
                keyValue.Add("pic_min", uploadImage.photo_min);
                keyValue.Add("pic_min1", uploadImage.photo_min1);
            }
            else
            {
                keyValue.Add("pic_path", "/static/images/default.jpg");
                keyValue.Add("pic_min", "/static/images/default.jpg");
                keyValue.Add("pic_min1", "/static/images/default.jpg");
            }
            var url = ApiUrl.ShopspAdd;
            // The posted result replaces the local one, so its Success decides whether the sync
            // below runs.
            result = DoPostForWsc(url, keyValue, true);
            if (result.Success)
            {
                // Refreshes the local product table and waits with no timeout, because the
                // caller's next local reads depend on the new row.
                Task.Run(() =>
                {
                    ServiceBLL.Get(null, null, "tb_shopsp");
                }).Wait();
                // Pauses two seconds before pulling barcodes, then waits at most five seconds for
                // that sync. If it runs longer, the method returns while the sync is still
                // running.
                System.Threading.Thread.Sleep(2000);
                Task.Run(() =>
                {
                    ServiceBLL.Get(null, null, "tb_sp_barcode");
                }).Wait(5000);
                // Parses the server's Data as a Tb_Shopsp. If Data is null, ToString throws, and
                // there is no catch in this method.
                var dto = JalriMex.ERP.Utility.JsonConvert.DeserializeObject<Tb_Shopsp>(result.Data.ToString());
            }
            return result;
        }


        #region 商品批量数据上传

        public BaseResult MultAddShopsp(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                // ht["shopspList"] must be a SortableBindingList of Tb_ShopSPAddMult. Rows with an
                // empty or null barcode are dropped before anything else happens.
                var shopspList = (ht["shopspList"] as SortableBindingList<Tb_ShopSPAddMult>).Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();//首先筛选出有条码的商品

                List<Tb_Shopsp_Add_Temp_1_Bulk> spList1 = new List<Tb_Shopsp_Add_Temp_1_Bulk>(); ;//sp表

                #region 数据装载 
                // xh is a 1-based sequence number for each kept row, so the first product sent has
                // xh 1.
                var xh = 0;
                foreach (var item in shopspList)//单据宽表改装
                {
                    xh += 1;
                    // A category name with no local match maps to id "0". A match is looked up
                    // twice, once for the test and once for the id.
                    var id_spfl = Get_SpFlModel(item.spfl_name) == null ? "0" : Get_SpFlModel(item.spfl_name).id;
                    // Parses a fixed JSON template so that every field not set below keeps the
                    // template's default value. The fields assigned afterward replace the
                    // template's values.
                    var model = JalriMex.ERP.Utility.JsonConvert.DeserializeObject<List<Tb_Shopsp_Add_Temp_1_Bulk>>("[{\"xh\":\"0\",\"id_shopsp\":\"\",\"id_sp\":\"\",\"id_kcsp\":\"\",\"id_xtsp\":\"\",\"barcode\":\"\",\"bm\":\"\",\"mc\":\"Test006\",\"zjm\":\"Test005\",\"dw_jz\":\"\",\"flag_czfs\":0,\"id_spfl\":\"2305253000000102\",\"id_gys\":\"2209209900003259\",\"dw\":\"片\",\"gg\":\"11\",\"yxq\":11,\"tax_rate_in\":0,\"tax_rate_out\":0,\"lykd\":0,\"lykd_cx\":0,\"zl\":0,\"dw2\":\"\",\"cd\":\"测试\",\"flag_state\":1,\"flag_type\":1,\"id_pp\":\" \",\"bz\":\"\",\"pic_path\":\"/static/images/default.jpg\",\"zhl\":1,\"dj_ls\":11,\"dj_jh\":0,\"dj_hy\":0,\"dj_hy2\":0,\"dj_hy3\":0,\"scrq\":\"2023-05-17\",\"dj_ps\":0,\"dj_pf\":0,\"dj_pf2\":0,\"dj_pf3\":0,\"dj_pf4\":0,\"color\":\"均色\",\"size\":\"均码\",\"sl_kc_min\":0,\"sl_kc_max\":0,\"flag_bh\":1,\"bhzq\":1,\"sl_bh_minsale\":0,\"je_qc\":0,\"sl_qc\":0,\"flag_edit\":0,\"flag_nojf\":0,\"flag_nozk\":0,\"flag_dayclear\":0,\"spfl_mc\":\"\",\"mc_gys\":\"\",\"flag_state_name\":\"正常\",\"shop_name\":\"13800000000-总部\",\"id\":\"4dab12000e6b4544a90ca48a015c1964\"}]")[0];
                    // Each row gets a new GUID id, so rows never share the template's id.
                    model.id = Guid.NewGuid().ToString();
                    model.xh = xh;
                    model.barcode = item.barcode;
                    model.bm = item.bm;
                    model.mc = item.mc;
                    model.zjm = item.zjm;
                    model.id_spfl = id_spfl;
                    model.dw = item.dw;
                    model.flag_state = 1;
                    // byte.Parse throws on an empty or non-numeric flag_czfs, and the catch then
                    // fails the whole batch.
                    model.flag_czfs = byte.Parse(item.flag_czfs);
                    // The supplier is matched by exact name in the local tb_gys table. With no
                    // match, the name itself is sent as id_gys.
                    model.id_gys = DAL.GetItem<Tb_Gys>(new { mc = item.gys })?.id ?? item.gys;
                    model.gys_mc = item.gys;
                    model.gg = item.gg;
                    model.cd = item.cd;
                    model.bz = item.bz;
                    model.zhl = 1;
                    model.dj_ls = item.dj_ls;
                    model.dj_hy = item.dj_hy;
                    model.dj_jh = item.dj_jh;
                    model.sl_qc = item.sl_qc;
                    model.je_qc = item.je_qc;
                    model.yxq = item.yxq;
                    model.zl = 0;
                    model.flag_nozk = 0;
                    model.flag_nojf = 0;
                    model.flag_dayclear = 0;
                    model.lykd = 0;
                    model.lykd_cx = 0;
                    model.flag_bh = 1;
                    model.bhzq = 0;
                    // bm_sys and bm_zsp both copy the row's bm code.
                    model.bm_sys = item.bm;
                    model.bm_zsp = item.bm;
                    model.spfl_mc = item.spfl_name;
                    model.scrq = item.scrq;
                    spList1.Add(model);

                }

                #endregion
                // Reached when no row had a barcode, including when the input list was empty.
                if (spList1.Count <= 0)
                {
                    result.Success = false;
                    result.Message.Add("请选择明细商品");
                    return result;
                }
                int.TryParse(GetParmValue("sp_ls_min_jh"), out int sp_ls_min_jh);
                if (sp_ls_min_jh == 1)
                {
                    // Applies the same lifted-null price rule as AddShopsp. One offending row
                    // rejects the whole batch before anything is sent.
                    if (shopspList.Find(t => (t.dj_ls != null || t.dj_jh != null) && (t.dj_jh > t.dj_ls)) != null)
                    {
                        result.Success = false;
                        result.Message.Add("零售价不能小于进货价");
                        return result;
                    }
                }
                
                // The rows are turned into a DataTable, then into JSON, and then gzip-compressed.
                // ZipUtil decides the compressed string's encoding.
                var spTable = JsonUtil.DataTableToJson(ListUtil.ToDataTable(spList1));

                if (!string.IsNullOrEmpty(spTable))
                {
                    spTable = ZipUtil.GZipCompressString(spTable);
                }

                var keyValue = new Dictionary<string, string>
                {
                    { "id_masteruser",Id_masteruser},
                    { "id_user",Id_user},
                    { "id_shop",Id_shop},
                    { "json_param",spTable}
                };
                // The signature is computed over the four parameters with json_param still
                // unescaped. It is taken before '+' is escaped and before flag_industry and sign
                // are added, so those two are not covered by it.
                var sign = SignUtil.SignRequest(keyValue, Ticket);
                // Escapes '+' as %2B so the compressed payload keeps its plus signs when sent as
                // form data. This has to happen after signing.
                spTable = spTable.Replace("+", "%2B");
                keyValue["json_param"] = spTable;
                keyValue.Add("flag_industry", Global.LoginInfo.flag_industry);
                keyValue.Add("sign", sign);
                // The trailing false is passed to DoPostImport; its meaning is defined there.
                var res = DoPostImport(ApiUrl.MultAddShopsp, keyValue,false);
                var lst = new List<Tb_Shopsp_Add_Temp_1_Bulk>();
                // A Done response can still carry gzip-compressed rows that were rejected. Only
                // the first row's bz_sys reason is reported, and Success stays true.
                if (res.State == ServiceState.Done)
                {
                    if (!string.IsNullOrEmpty(res.Data?.ToString()))
                    {
                        lst = JalriMex.ERP.Utility.JsonConvert.DeserializeAnonymousType<List<Tb_Shopsp_Add_Temp_1_Bulk>>(ZipUtil.GZipDecompressString(res.Data.ToString()), lst);
                        if (lst.Count != 0)
                        {
                            result.Message.Add($"失败原因:{lst[0].bz_sys}");
                        }
                    }
                }
                // For any state other than Done, the rejected rows (empty unless parsed above) go
                // back in Data, and earlier messages are replaced by the server's message.
                if (res.State != ServiceState.Done)
                {
                    result.Success = false;
                    result.Data = lst;
                    result.Message.Clear();
                    result.Message.Add($"提交失败|{res.Message}");
                    return result;
                }
                result.Success = true;
                // Refreshes products, then categories, each waiting at most five seconds.
                // Categories are refreshed too because the import may have created some.
                Task.Run(() =>
                {
                    ServiceBLL.Get(null, null, "tb_shopsp");
                }).Wait(5000);
                Task.Run(() =>
                {
                    ServiceBLL.Get(null, null, "tb_spfl");
                }).Wait(5000);
                
                // Pauses before the barcode refresh, as the single-item save methods do.
                System.Threading.Thread.Sleep(2000);
                Task.Run(() =>
                {
                    ServiceBLL.Get(null, null, "tb_sp_barcode");
                }).Wait(5000);
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 表单修改商品
        /// </summary>
        public BaseResult ModifyShopsp(Tb_Shopsp_Add_Temp_1 tb_sp, List<Tb_Shopsp_DBZ> dbzList, UploadImageResult uploadImage, Image image, List<Tb_Sp_BarcodeList> barcode_list)
        {
            var result = new BaseResult
            {
                Success = true
            };
            var keyValue = new Dictionary<string, string>();
            string barcode_list1 = JalriMex.ERP.Utility.JsonConvert.SerializeObject(barcode_list, "");


            // Fills in shop and owner ids, and uses the product's own id as both id_shopsp and
            // id_sp.
            tb_sp.id_shop = Id_shop;
            tb_sp.id_masteruser = Id_masteruser;
            tb_sp.id_shopsp = tb_sp.id;
            tb_sp.id_sp = tb_sp.id;



            Hashtable ht = new Hashtable();
            ht.Add("id", tb_sp.id);
            // Reads the saved row by id to copy its id_kcsp, which links this row to its
            // stock-level product. The row must already exist locally, or sp is null.
            var sp = DAL.GetItem<Tb_Shopsp>(ht);
            tb_sp.id_kcsp = sp.id_kcsp;

            // Builds the payload the same way as AddShopsp, and checks prices before posting.
            var spTable = JsonConvert.SerializeObject(tb_sp, "").Replace("+", "");
            var dbzTable = JsonConvert.SerializeObject(dbzList, "").TrimStart('[').TrimEnd(']');

            int.TryParse(GetParmValue("sp_ls_min_jh"), out int sp_ls_min_jh);
            if (sp_ls_min_jh == 1)
            {
                if ((tb_sp.dj_jh != null || tb_sp.dj_ls != null) && (tb_sp.dj_jh > tb_sp.dj_ls))
                {
                    result.Success = false;
                    result.Message.Add("零售价不能小于进货价");
                    return result;
                }
            }

            var spList = "[" + spTable + "," + dbzTable + "]";//0:商品表头 1：多单位
            //修改时如果单位表没有数据就要把数据删除了
            if (dbzList.Count == 0)
            {
                // Here an empty unit list sends only the header, which per the comment above
                // removes the existing unit rows on the server.
                spList = "[" + spTable + "]";
            }

            keyValue.Add("spList", spList);

            keyValue.Add("sp_barcode_list", barcode_list1);

            if (uploadImage != null)
            {
                keyValue.Add("pic_path", uploadImage.photo);
                keyValue.Add("pic_min", uploadImage.photo_min);
                keyValue.Add("pic_min1", uploadImage.photo_min1);
            }
            else
            {
                keyValue.Add("pic_path", "/static/images/default.jpg");
                keyValue.Add("pic_min", "/static/images/default.jpg");
                keyValue.Add("pic_min1", "/static/images/default.jpg");
            }

            // Empty arrays are always sent for sp_jl_info and sp_kw_info.
            keyValue.Add("sp_jl_info", "[]");
            keyValue.Add("sp_kw_info", "[]");

            var url = ApiUrl.ShopspModify;
            result = DoPostForWsc(url, keyValue, true);

            // After a successful edit, runs the same sync order as AddShopsp: products with no
            // timeout, a two-second pause, then barcodes with a five-second limit.
            if (result.Success)
            {
                Task.Run(() =>
                {
                    ServiceBLL.Get(null, null, "tb_shopsp");
                }).Wait();
                System.Threading.Thread.Sleep(2000);
                Task.Run(() =>
                {
                    ServiceBLL.Get(null, null, "tb_sp_barcode");
                }).Wait(5000);
                var dto = JalriMex.ERP.Utility.JsonConvert.DeserializeObject<Tb_Shopsp>(result.Data.ToString());
            }

            return result;
        }
        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="tb_Shopsp"></param>
        /// <returns></returns>
        public BaseResult DeleteShopsp(Tb_Shopsp tb_Shopsp)
        {
            var result = new BaseResult();
            //1.删除门店或者总店
            //2.删除总店
            if (tb_Shopsp == null)
            {
                // A null product returns null rather than a BaseResult, so callers must check for
                // null.
                return null;
            }

            try
            {
                // When id differs from id_kcsp, only this one row is flagged. When they are equal,
                // the row is the stock-level product, and every tb_shopsp row sharing that id_kcsp
                // is flagged.
                if (tb_Shopsp.id != tb_Shopsp.id_kcsp)
                {
                    // Sets flag_delete to the value carried on the passed product. A non-numeric
                    // value becomes the literal NULL through SqlNumber.
                    DAL.Execute(string.Format("update tb_shopsp set flag_delete ={0} where id ='{1}'", SqlNumber(tb_Shopsp.flag_delete), SqlText(tb_Shopsp.id)), null);
                }
                else
                {
                    DAL.Execute(string.Format("update tb_shopsp set flag_delete ={0} where id_kcsp ='{1}'", SqlNumber(tb_Shopsp.flag_delete), SqlText(tb_Shopsp.id_kcsp)), null);
                }


                // After the local update, re-reads the matching ids with the same single-row or
                // group rule. The query does not filter on flag_delete, so just-flagged rows are
                // still found.
                string ids = "";
                if (tb_Shopsp.id != tb_Shopsp.id_kcsp)
                {
                    var shopsps = DAL.QueryList<Tb_Shopsp>($"select * from tb_shopsp where id ='{SqlText(tb_Shopsp.id)}'", null).ToList();
                    var spList = shopsps.Select(t => t.id).ToList();
                    // Ids are comma-joined, so two rows give "a,b" and no rows give an empty
                    // spIDs.
                    ids = string.Join(",", spList);
                }
                else
                {
                    var shopspkcs = DAL.QueryList<Tb_Shopsp>($"select * from tb_shopsp where id_kcsp ='{SqlText(tb_Shopsp.id_kcsp)}' ", null).ToList();
                    var spList = shopspkcs.Select(t => t.id).ToList();
                    ids = string.Join(",", spList);
                }
                var uri = ApiUrl.ShopspDelete;
                var keyValue = new Dictionary<string, string>
                {
                    {"spIDs",ids},
                    {"id_user",Id_user},
                    {"id_masteruser",Id_masteruser},
                    {"id_shop",Id_shop},
                    { "id_shop_master",Id_shop}
                };
                // The server delete runs after the local flag update. If this call fails, the
                // local flag has already been written.
                result = DoPostForWsc(uri, keyValue, true);
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }

            return result;
        }

        /// <summary>
        /// 获取单位列表
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult GetDwList(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                // Same query as GetList: Hashtable conditions on Tb_Shopsp, sorted by barcode.
                var dtos = DAL.QueryList<Tb_Shopsp>(ht);
                result.Success = true;
                result.Data = dtos.OrderBy(t => t.barcode).ToList();
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }
            return result;
        }


        /// <summary>
        /// 获取商品单位列表
        /// </summary>
        /// <returns></returns>
        public BaseResult Get_dw()
        {
            // Starts a background sync of tb_dw without waiting for it. The query below reads
            // whatever is local at this moment, and the refreshed rows only show on a later call.
            Task.Run(() =>
                {
                    ServiceBLL.Get(null, null, "tb_dw");
                });
            var result = new BaseResult();
                 try
            {
                // GROUP BY dw gives one row per unit name among the rows not deleted, and the list
                // is then sorted by name in memory.
                string queryDwUrl = String.Format("select id, dw from tb_dw where flag_delete = 0  GROUP BY dw ");

                var returnDws = DAL.QueryList<tb_dw>(queryDwUrl, null);
                result.Success = true;
                result.Data = returnDws.OrderBy(t => t.dw).ToList();
                 }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }
            return result;
        }

        /// <summary>
        /// 获取供应商信息
        /// </summary>
        /// <returns></returns>
        public BaseResult Get_Gys()
        {
            // Same fire-and-forget refresh as Get_dw, this time for suppliers.
            Task.Run(() =>
                {
                    ServiceBLL.Get(null, null, "tb_gys");
                });
            var result = new BaseResult();
            try
            {
                // Only suppliers with flag_state 1 are returned, ordered by nlast.
                string queryGysUrl = String.Format("select id,bm,mc,lxr,tel,companytel,address,zjm from tb_gys where flag_state=1 order by nlast");

                var returnGyss = DAL.QueryList<Tb_Gys>(queryGysUrl, null);
                result.Success = true;
                result.Data = returnGyss.ToList();
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }
            return result;
        }

        /// <summary>
        /// 获取供应商单价（订货价）
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Get_GysDJ(Hashtable ht)
        {
            var url = ApiUrl.GysShopspDJ;
            // Both "id_gys" and "id_sp" must be in ht. There is no catch here, so a missing key
            // throws to the caller.
            var id_Gys = ht["id_gys"].ToString();
            var id_Sp = ht["id_sp"].ToString();
            var keyValue = new Dictionary<string, string>
                    {
                        {"id_gys",id_Gys},
                        {"id_sp",id_Sp},
                        {"id_user",Id_user},
                        {"id_masteruser",Id_masteruser},
                        {"id_shop",Id_shop},
                        {"id_shop_master",Id_shop},
                    };
            var result=DoPostForWsc(url, keyValue, true);
            return result;
        }

        /// <summary>
        /// 获取供应商指定商口的信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult Get_GysBJ(Hashtable ht)
        {
            var id_Gys = ht["id_gys"].ToString();
            var id_Sp = ht["id_sp"].ToString();

            BaseResult baseResult = new BaseResult();

            try
            {
                // Matches price rows for the given supplier and product that are either for this
                // shop or shared across shops (id_shop '0'). Only the caller-supplied ids go
                // through SqlText.
                string strSql = string.Format("select * from tb_gys_dj where flag_delete = 0 and id_masteruser ='{0}' and (id_shop ='{1}' or id_shop ='0') and id_gys='{2}' and id_sp ='{3}'", Id_masteruser, Id_shop, SqlText(id_Gys), SqlText(id_Sp));

                var tb_sp_pd = DAL.QueryList<Tb_GysBjDto>(strSql, null).ToList();
                baseResult.Success = true;
                baseResult.Data = tb_sp_pd;
            }
            catch (Exception ex)
            {
                baseResult.Success = false;
                baseResult.Message.Clear();
                baseResult.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }
            return baseResult;
        }
        /// <summary>
        /// 获取商品分类列表
        /// </summary>
        /// <returns></returns>
        public BaseResult Get_Spfl()
        {
            var result = new BaseResult();
            try
            {
                // Categories are ordered by code ascending, and rows with the same code by id
                // descending.
                string queryUrl = String.Format("select * from tb_spfl where flag_delete = 0 order by bm asc,id desc;");
                var returnSpfl = DAL.QueryList<Tb_Spfl>(queryUrl, null).ToList();
                result.Success = true;
                result.Data = returnSpfl;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }
            return result;
        }

        public BaseResult Get_PP()
        {
            var result = new BaseResult();
            try
            {
                // Returns all brands that are not deleted, in the order the database gives.
                string queryUrl = String.Format("select * from tb_PP where flag_delete = 0;");
                var returnPP = DAL.QueryList<Tb_PP>(queryUrl, null);
                result.Success = true;
                result.Data = returnPP.ToList();
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }
            return result;
        }

       

        /// <summary>
        /// 多条码列表
        /// </summary>
        /// <returns></returns>
        public BaseResult Get_MultBarCode(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                // flag_master=0 keeps only extra barcodes, not the product's main one. The ht
                // argument is not used in the query.
                string queryUrl = String.Format("select * from tb_sp_barcode where flag_delete = 0 and flag_master=0 order by nlast;");
                var returnPP = DAL.QueryList<Tb_Sp_BarcodeList>(queryUrl, null);
                result.Success = true;
                result.Data = returnPP.ToList();
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }
            return result;
        }
        /// <summary>
        /// 多条码列表--不走接口
        /// </summary>
        /// <returns></returns>
        public List<Tb_Sp_BarcodeList> Get_MultBarCodeList()
        {
            // Loads every tb_sp_barcode row and filters in memory. The flags are compared as the
            // strings "0", matching how Tb_Sp_BarcodeList holds them.
            List<Tb_Sp_BarcodeList> list = DAL.QueryList<Tb_Sp_BarcodeList>(null).ToList();
            var barcodeList= list.FindAll(t => t.flag_delete == "0" && t.flag_master == "0");
            return barcodeList;
        }

        /// <summary>
        /// 获取商品分类model
        /// </summary>
        /// <returns></returns>
        public Tb_Spfl Get_SpFlModel(string fl_name)
        {
            Hashtable ht = new Hashtable();
            // Exact match on category name. Returns null when nothing matches, which MultAddShopsp
            // turns into id "0".
            ht.Add("mc", fl_name);
            return  DAL.GetItem<Tb_Spfl>(ht);
        }
        /// <summary>
        /// 同步商品
        /// </summary>
        /// <returns></returns>
        public BaseResult DownLoadItem()
        {
            var result = new BaseResult();
            try
            {
                // The product sync runs in the background without waiting, and Success is set to
                // true straight away, before the sync finishes.
                Task.Run(() =>
                {
                    result = ServiceBLL.Get(null, null, "tb_shopsp");
                });
                result.Success = true;
              
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }
            return result;
        }

        /// <summary>
        /// 获取清仓表信息
        /// </summary>
        /// <returns></returns>
        public BaseResult GetShopspQcList(Hashtable ht=null)
        {
            var result = new BaseResult();
            try
            {
                // A null ht is passed to DAL as is, which is the default when no conditions are
                // given.
                var dtos = DAL.QueryList<Td_Sp_qc>(ht);
                result.Success = true;
                result.Data = dtos.ToList();
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }
            return result;
        }

        public BaseResult GetItemList(Hashtable ht)
        {
            var result = new BaseResult();
            try
            {
                StringBuilder querySb = new StringBuilder();
                StringBuilder whereSb = new StringBuilder();

                // Base query that joins category, supplier, shop and brand names onto each product
                // that is not deleted. The brand name is returned in the id_pp column.
                querySb.Append(@"select ts.* ,
	                                    ts2.mc as spfl_name,
	                                    tg.mc as gys,
	                                    tp.mc  as id_pp ,
	                                    ts3 .mc  as creator_shop
                                    from tb_shopsp ts 
                                    left join tb_spfl ts2 on (ts.id_spfl  =ts2 .id )
                                    LEFT JOIN  tb_gys tg on ts .id_gys = tg .id
                                    LEFT JOIN tb_shop ts3 on ts.id_shop_create  = ts3 .id 
                                    LEFT JOIN tb_pp tp on ts.id_pp  = tp.id where 1=1 and ts.flag_delete =0");

                // Always limits results to the logged-in user's shop. This value is inserted
                // without SqlText.
                whereSb.Append(" and ts.id_shop='" + Global.LoginInfo.id_shop + "'");

                // The "___" key carries a ready-made SqlTextCondition whose SqlWhere text is
                // appended exactly as given.
                if (ht.ContainsKey("___"))
                {
                    SqlTextCondition sqlCondition = (SqlTextCondition)ht["___"];
                    whereSb.Append(" and " + sqlCondition.SqlWhere);
                }
                if (ht.ContainsKey("rq_create"))
                {
                    SqlBtCondition sqlCondition = (SqlBtCondition)ht["rq_create"];
                    // SqlOpt comes from the condition object itself (for example between), and the
                    // two bounds are quoted as text.
                    whereSb.Append(string.Format(" and ts.rq_create {0} '{1}' and '{2}'", sqlCondition.SqlOpt, SqlText(sqlCondition.Value1), SqlText(sqlCondition.Value2)));
                }
                if (ht.ContainsKey("flag_czfs"))
                {
                    whereSb.Append(string.Format(" and ts.flag_czfs={0}", SqlNumber(ht["flag_czfs"])));
                }
                if (ht.ContainsKey("flag_state"))
                {
                    whereSb.Append(string.Format(" and ts.flag_state={0}", SqlNumber(ht["flag_state"])));
                }
                if (ht.ContainsKey("id_gys"))
                {
                    whereSb.Append(string.Format(" and ts.id_gys='{0}'", SqlText(ht["id_gys"])));
                }
                if (ht.ContainsKey("id_pp"))
                {
                    whereSb.Append(string.Format(" and ts.id_pp='{0}'", SqlText(ht["id_pp"])));
                }
                if (ht.ContainsKey("flag_type"))
                {
                    // This filter is appended to querySb, ahead of the whereSb conditions. The
                    // and-chain still forms one valid WHERE clause.
                    querySb.Append(string.Format(" and ts.flag_type={0}", SqlNumber(ht["flag_type"])));
                }
                if (ht.ContainsKey("gg"))
                {
                    whereSb.Append(string.Format(" and ts.gg='{0}'", SqlText(ht["gg"])));
                }
                if (ht.ContainsKey("cd"))
                {
                    whereSb.Append(string.Format(" and ts.cd='{0}'", SqlText(ht["cd"])));
                }
                if (ht.ContainsKey("id_spfl"))
                {
                    // Matches the category itself or any category whose path contains "/id", so
                    // products in subcategories are included.
                    whereSb.Append(string.Format(" and (ts.id_spfl='{0}' or ts2 .path like'%/{1}%')", SqlText(ht["id_spfl"]), SqlText(ht["id_spfl"])));
                }
                if (ht.ContainsKey("id_sp"))
                {
                    whereSb.Append(string.Format(" and ts.id_sp='{0}'", SqlText(ht["id_sp"])));
                }
                if (ht.ContainsKey("barcode"))
                {
                    whereSb.Append(string.Format(" and ts.barcode='{0}'", SqlText(ht["barcode"])));
                }
                var sb = querySb.Append(whereSb);
                
                var dtos = DAL.QueryList<Tb_ShopSPList>(sb.ToString(),null);
                result.Success = true;
                // Rows are sorted by bm descending in memory after the query.
                result.Data = dtos.OrderByDescending(t=>t.bm).ToList();
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(string.Format("Exception=>{0}", ex.Message));
            }

            return result;
        }

        private static string SqlText(object value)
        {
            // Doubles single quotes for use inside a SQL string literal, so O'Neil becomes
            // O''Neil. A null value gives null, which string.Format writes as empty text.
            return value?.ToString().Replace("'", "''");
        }

        private static string SqlNumber(object value)
        {
            decimal number;
            // Parses with any number style in the invariant culture and writes the value back
            // invariantly, so "3" stays 3 and "1,5" becomes 15 because the comma is read as a
            // thousands separator. Null or unparsable input gives the bare SQL literal NULL.
            return decimal.TryParse(value?.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out number)
                ? number.ToString(CultureInfo.InvariantCulture)
                : "NULL";
        }
    }
}
