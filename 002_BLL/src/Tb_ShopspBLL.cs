/*
 * Manages shop product records. It wraps local data-access queries, sorts in-memory search results
 * by the local sp_orderby setting, and sends add, price-change and lookup requests to the remote
 * service through DoPost and WebPost. Successful service results are copied into the local tables
 * inside Transaction calls. Two static caches are shared by every instance: the hot-sale list and
 * the sales-ranking day count. The hot-sale list is loaded with the day count, so reading it also
 * fills that count. The code also builds weighing-scale barcodes from configured prefix, digit and
 * layout settings, matches AI recognition names to local products, and downloads product rows by
 * the local nlast value.
 */
using DAL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using Utility;
using static Model.Enums;
using DateTime = System.DateTime;

namespace BLL
{
    public class Tb_ShopspBLL : BaseBLL
    {
        /// <summary>
        /// Each instance builds its own data-access object for the database type held by the base
        /// class. All local reads and single-row writes below go through it.
        /// </summary>
        private readonly Tb_ShopspDAL DAL = new Tb_ShopspDAL(dbType);

        /// <summary>
        /// This cache is static, so every instance shares it. A null value means it is not loaded
        /// yet, so the first read of saleHotSps after start-up or after a reset runs the sales
        /// query.
        /// </summary>
        private static List<SaleHotSp> _saleHotSps { get; set; }

        /// <summary>
        /// The getter loads the list on demand. The setter ignores the assigned value and only
        /// clears the cache, so assigning anything, even a list, forces a reload on the next read.
        /// </summary>
        public List<SaleHotSp> saleHotSps
        {
            get
            {
                if (_saleHotSps == null)
                {
                    string orderby = ts_locals.FirstOrDefault(a => a.bm == "sp_orderby")?.value;
                    // The day count comes from Sales_ranking_Day, and the local sp_orderby value
                    // is passed along. Convert.ToInt32 throws FormatException if the stored day
                    // count is not a whole number.
                    _saleHotSps = new Td_Ls_2cBLL().GetOrderListSalecount(Convert.ToInt32(Sales_ranking_Day), orderby);
                }
                return _saleHotSps;
            }
            set
            {
                _saleHotSps = null;
            }
        }


        /// <summary>
        /// This day count is static and shared. An empty value makes the next read go back to the
        /// local ini.
        /// </summary>
        private static string _Sales_ranking_Day { get; set; }
        //本地自动查询天数
        public string Sales_ranking_Day
        {
            // The getter reads the Sales_ranking_Day entry from the local UI ini once and keeps
            // it. A missing or empty entry becomes "7".
            get
            {
                if (String.IsNullOrEmpty(_Sales_ranking_Day))
                {
                    _Sales_ranking_Day = new Ts_LocalBLL().GettUIIni("Sales_ranking_Day");
                    if (String.IsNullOrEmpty(_Sales_ranking_Day))
                    {
                        _Sales_ranking_Day = "7";
                    }
                }
                return _Sales_ranking_Day;

            }
            // Any assignment stores "7" whatever value is given, so after a set the getter returns
            // "7" without rereading the ini.
            set
            {
                _Sales_ranking_Day = "7";
            }
        }





        /// <summary>
        /// Loads products for the given categories, passing the cp_showchiledsp local setting to
        /// the query. It then applies the industry filter and sorts in memory by the local
        /// sp_orderby setting. A missing or unrecognised setting keeps the order returned by the
        /// query.
        /// </summary>
        public List<Tb_Shopsp> GetListByIdSpfl(string param,List<Tb_Spfl> spfls)
        {
            var orderby = ts_locals.FirstOrDefault(a => a.bm == "sp_orderby")?.value;
            var showchiledsp = ts_locals.FirstOrDefault(a => a.bm == "cp_showchiledsp")?.value;
            var list = DAL.GetListByIdSpfl(param, spfls, showchiledsp);
            // For industry flag 90, only rows whose id_sp equals id_xtsp are kept.
            if(Utility.LogonModel.user.flag_industry==90)
            {
                list = list.Where(a => a.id_sp ==a.id_xtsp).ToList();
            }
            switch (orderby)
            {
                case "bm":
                    list = list.OrderBy(a => a.bm).ToList();
                    break;
                case "dj_ls_asc":
                    list = list.OrderBy(a => a.dj_ls).ToList();
                    break;
                case "dj_ls_desc":
                    list = list.OrderByDescending(a => a.dj_ls).ToList();
                    break;
                case "rq_desc":
                    list = list.OrderByDescending(a => a.rq_edit).ToList();
                    break;
                case "rq_create_desc":
                    list = list.OrderByDescending(a => a.rq_create).ToList();
                    break;
                case "salecount_desc":
                    // Both sales-based orders work the same way. Each hot-sale row lifts the
                    // matching product's rq_create to the later of its own value and the sale date
                    // rq, then the list is sorted by rq_create descending, so recently sold
                    // products come first. The change is made on the returned objects, so callers
                    // see the sale date in rq_create.
                    foreach (var item in saleHotSps)
                    {
                        var sp = list.FirstOrDefault(a => a.id == item.id_shopsp);
                        if (sp != null)
                        {
                            // An empty rq_create is always replaced. Otherwise both strings go
                            // through Convert.ToDateTime, which throws on text it cannot parse.
                            // Only the first product with a matching id is updated.
                            if (string.IsNullOrEmpty(sp.rq_create) || Convert.ToDateTime(sp.rq_create) < Convert.ToDateTime(item.rq))
                            {
                                sp.rq_create = item.rq;
                            }
                        }
                    }
                    // The sort compares the rq_create strings, not parsed dates, so the order
                    // follows their text.
                    list = list.OrderByDescending(a => a.rq_create).ToList();
                    break;
                case "hot_desc":
                    // Same steps as salecount_desc, so both settings give the same order.
                    foreach (var item in saleHotSps)
                    {
                        var sp = list.FirstOrDefault(a => a.id == item.id_shopsp);
                        if (sp != null)
                        {
                            if (string.IsNullOrEmpty(sp.rq_create) || Convert.ToDateTime(sp.rq_create) < Convert.ToDateTime(item.rq))
                            {
                                sp.rq_create = item.rq;
                            }
                        }
                    }
                    list = list.OrderByDescending(a => a.rq_create).ToList();
                    break;
                default:
                    break;
            }
            return list;
        }
        public List<Tb_Shopsp> GetList(object param)
        {
            return DAL.GetList(param);
        }

        public List<Tb_Shopsp> GetList1(object param)
        {
            return DAL.GetList1(param);
        }

        /// <summary>
        /// Passes the barcode as an anonymous object with a single barcode property, the same shape
        /// the object-based overload receives.
        /// </summary>
        public List<Tb_Shopsp> GetList1(string barcode)
        {
            return DAL.GetList1(new { barcode });
        }

        public Tb_Shopsp GetItem(object param)
        {
            return DAL.GetItem(param);
        }

        /// <summary>
        /// Refreshes the prices on the given entity from the locally stored product with the same
        /// id and returns the same instance. If no local row exists, the entity comes back
        /// unchanged.
        /// </summary>
        public Tb_Shopsp GetSale_sp(Tb_Shopsp entity)
        {
            var sp = DAL.GetItem(new { id = entity.id });
            if (sp != null)
            {
                if (sp.dj_ls != entity.dj_ls)
                {
                    entity.dj_ls = sp.dj_ls;
                }
                // Member price tiers 2 and 3 are copied only inside this branch, that is, only
                // when the first member price differs.
                if (sp.dj_hy != entity.dj_hy)
                {
                    entity.dj_hy = sp.dj_hy;
                    entity.dj_hy2 = sp.dj_hy2;
                    entity.dj_hy3 = sp.dj_hy3;
                }
            }
            return entity;
        }

        public int GetCount()
        {
            return DAL.GetCount();
        }

        public bool Update(Tb_Shopsp model)
        {
            return DAL.Update(model);
        }

        public List<Tb_Shopsp_Query> QuerySp(Hashtable ht = null)
        {
            return DAL.getSp_queryList(ht);
        }

        public int SearchSpCount(Hashtable ht = null)
        {
            return DAL.getSp_queryCount(ht);
        }

        /// <summary>
        /// Runs the query, then applies the same sp_orderby sorting as GetListByIdSpfl but without
        /// the industry filter. The sales-based orders also rewrite rq_create on the returned rows.
        /// </summary>
        public List<Tb_Shopsp_Query> Search(Hashtable ht = null)
        {

            var list = DAL.getSp_queryList(ht);
            var orderby = ts_locals.FirstOrDefault(a => a.bm == "sp_orderby")?.value;
            switch (orderby)
            {
                case "bm":
                    list = list.OrderBy(a => a.bm).ToList();
                    break;
                case "dj_ls_asc":
                    list = list.OrderBy(a => a.dj_ls).ToList();
                    break;
                case "dj_ls_desc":
                    list = list.OrderByDescending(a => a.dj_ls).ToList();
                    break;
                case "rq_desc":
                    list = list.OrderByDescending(a => a.rq_edit).ToList();
                    break;
                case "rq_create_desc":
                    list = list.OrderByDescending(a => a.rq_create).ToList();
                    break;
                case "salecount_desc":
                    foreach (var item in saleHotSps)
                    {
                        var sp = list.FirstOrDefault(a => a.id == item.id_shopsp);
                        if (sp != null)
                        {
                            if (string.IsNullOrEmpty(sp.rq_create) || Convert.ToDateTime(sp.rq_create) < Convert.ToDateTime(item.rq))
                            {
                                sp.rq_create = item.rq;
                            }
                        }
                    }
                    list = list.OrderByDescending(a => a.rq_create).ToList();
                    break;
                case "hot_desc":
                    foreach (var item in saleHotSps)
                    {
                        var sp = list.FirstOrDefault(a => a.id == item.id_shopsp);
                        if (sp != null)
                        {
                            if (string.IsNullOrEmpty(sp.rq_create) || Convert.ToDateTime(sp.rq_create) < Convert.ToDateTime(item.rq))
                            {
                                sp.rq_create = item.rq;
                            }
                        }
                    }
                    list = list.OrderByDescending(a => a.rq_create).ToList();
                    break;
                default:
                    break;
            }

            return list;
        }

        public int SearchSp_Count(Hashtable ht = null)
        {
            return DAL.getSp_queryList_Count(ht);
        }

        /// <summary>
        /// 创建商品编码和助记码
        /// </summary>
        /// <returns></returns>
        public BaseResult CreateBarcodeAndBm(string flag_czfs, string id_spfl)
        {


            // The Success value set here is overwritten by the service state below. The returned
            // Data is passed through as received, without parsing.
            var br = new BaseResult();
            br.Success = true;
            var dic = new Dictionary<string, string>();
            dic.Add("id_shop", id_shop);
            dic.Add("id_masteruser", id_masteruser);
            dic.Add("flag_czfs", flag_czfs);
            dic.Add("id_spfl", id_spfl);
            var sr = DoPost(ApiUrl.CreateBarcodeAndBm, dic);
            br.Success = sr.State == ServiceState.Done;
            br.Message.Add(sr.Message);
            br.Data = sr.Data;
            br.Level = sr.Level;
            return br;
        }

        /// <summary>
        /// 新增商品
        /// </summary>
        public BaseResult AddShopsp(Tb_Shopsp entity, List<Model.tb_shopsp_dbz> shopsp_Dbz, List<Model.tb_shopsp_ypdm> shopsp_Ypdm, decimal je_qc, string dw_jz, uploadImageResult uploadImage, Image image, int flag_bm)
        {
            var br = new BaseResult();
            br.Success = true;

            // Numeric fields are sent as their ToString text. Minimum and maximum stock are fixed
            // at "0", bz is sent empty, and the opening quantity sl_qc is taken from entity.bz.
            // The bulk-unit and extra-barcode lists travel as JSON strings.
            var dic = new Dictionary<string, string>() {
                { "id_shop",id_shop}, { "id_masteruser",id_masteruser},
                { "id_user",id_user } ,{  "barcode",entity.barcode } ,{ "bm",entity.bm } ,{ "mc",entity.mc },
                { "dj_jh",entity.dj_jh.ToString() } ,{ "dj_ls",entity.dj_ls.ToString() } ,{ "dj_hy",entity.dj_hy.ToString() } ,{ "dw",entity.dw },
                {  "sl_kc_min","0"} ,{ "sl_kc_max","0" } ,{ "gg",entity.gg } ,{ "flag_czfs",entity.flag_czfs.ToString() } ,{ "id_spfl",entity.id_spfl } ,{ "yxq",entity.yxq.ToString() } ,{ "cd",entity.cd },
                { "id_gys",entity.id_gys },
                { "bz","" } ,//图片处理
                { "je_qc",je_qc.ToString()},{ "sl_qc",entity.bz },{ "dw_jz",dw_jz } ,{ "flag_bm",flag_bm.ToString()},
                {"dbzList",Utility.JsonConvert.SerializeObject(shopsp_Dbz) },
                {"sp_barcode_list",Utility.JsonConvert.SerializeObject(shopsp_Ypdm)},
                    {"softversion",VersionUtil.APIVERSION },
                {"datasource",6.ToString()},//数据来源(1.零售终端2.网站3.管理后台4.盘点终端5.收银机6.收银机商品贡献7.收银强8小票机9小票机商品贡献) 
            };

            // Picture paths are sent only when an upload result exists; otherwise these keys are
            // absent from the request.
            if (uploadImage != null)
            {
                dic.Add("pic_path", uploadImage.photo);
                dic.Add("pic_min", uploadImage.photo_min);
                dic.Add("pic_min1", uploadImage.photo_min1);
            }

            //修改为带超时时间
            var sr = WebPost<ServiceResult>(ApiUrl.ShopspAdd, dic, isloading: true, 30 * 1000);
            br.Success = sr.State == ServiceState.Done;
            br.Message.Add(sr.Message);
            br.Data = sr.Data;
            br.Level = sr.Level;
            if (br.Success)
            {
                // On success, the returned Data must deserialize as AddSpResult. Its id_sp is
                // written into every extra-barcode entry of the caller's list.
                var data = JsonConvert.DeserializeObject<AddSpResult>(br.Data.ToString());
                shopsp_Ypdm.ForEach(a => a.id_sp_barcode = data.id_sp);
                // Each returned product row is stored locally with nlast "0", using a separate
                // Transaction call per row. A row whose id is already present is not inserted
                // again.
                foreach (var item in data.splist)
                {
                    item.nlast = "0";
                    Transaction((conn, tran) =>
                    {
                        if (conn.QueryList<int>("select 1 from tb_shopsp where id = @id", new { id = item.id }, tran).ToList().Count() == 0)
                        {
                            conn.Insert<Tb_Shopsp>(item, null);
                        }
                        // Only the row of the newly created product gets a master barcode row
                        // (flag_master 1) in tb_sp_barcode, and only when that id is not yet
                        // present. Single quotes are doubled before values are placed in the SQL
                        // text.
                        if (item.id_sp == data.id_sp)
                        {
                            if (conn.QueryList<int>("select 1 from tb_sp_barcode where id = @id", new { id = data.id_barcode }, tran).ToList().Count() == 0)
                            {
                                conn.Execute("INSERT INTO tb_sp_barcode ('id', 'barcode', 'id_shop', 'id_sp', 'flag_delete', 'nlast', 'flag_master') VALUES ('" + data.id_barcode?.Replace("'", "''") + "', '" + item.barcode?.Replace("'", "''") + "', '', '" + item.id_sp?.Replace("'", "''") + "', 0, 0, 1)", tran);
                            }

                        }

                    }, dbType);
                }
                // The local picture is replaced only when both the upload result and the image are
                // given.
                if (uploadImage != null && image != null)
                {
                    FileInfo[] files = null;
                    //删除以前商品图片
                    if (!System.IO.Directory.Exists(PublicUtil.PicPath))
                    {
                        //创建pic文件夹
                        System.IO.Directory.CreateDirectory(PublicUtil.PicPath);
                    }
                    if (System.IO.Directory.Exists(PublicUtil.PicPath))
                    {
                        var dir = new DirectoryInfo(PublicUtil.PicPath);
                        files = dir.GetFiles();
                    }
                    // Only the first file whose name contains the new id_sp is deleted. The new
                    // picture is then saved under PicPath as the id_sp followed by .jpg.
                    var file_sp = files == null ? null : files.FirstOrDefault(t => t.Name.Contains(data.id_sp));
                    if (file_sp != null)
                    {
                        //如果文件存在就删除
                        file_sp.Delete();
                    }
                    string full_picture_path = PublicUtil.PicPath + @"\" + data.id_sp + ".jpg";

                    image.Save(full_picture_path);
                }
            }
            return br;
        }

        /// <summary>
        /// 修改商品零售价和会员价
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public BaseResult UpdateShopSpPrice(List<tb_shopsp_tj> line)
        {
            // Sends every price line as one JSON parameter. Local prices are updated only after
            // the service reports success, so a failed call leaves local dj_ls and dj_hy
            // unchanged.
            var br = new BaseResult();
            br.Success = true;
            var json_param = Utility.JsonConvert.SerializeObject(line);
            var dic = new Dictionary<string, string>();
            dic.Add("id_shop", id_shop);
            dic.Add("id_masteruser", id_masteruser);
            dic.Add("id_user", id_user);
            dic.Add("json_param", json_param);
            var sr = DoPost(ApiUrl.UpdateShopSpPrice, dic);
            br.Success = sr.State == ServiceState.Done;
            br.Message.Add(sr.Message);
            br.Data = sr.Data;
            br.Level = sr.Level;
            if (br.Success)
            {
                foreach (var item in line)
                {
                    // Each line updates the retail and member price by id_shopsp, with one DAL
                    // call per line.
                    DAL.UpdateDj(new { item.id_shopsp, item.dj_ls, item.dj_hy });
                }
            }

            return br;
        }

        /// <summary>
        /// 获取母店改价后调价单下载明细
        /// </summary>
        /// <returns></returns>
        public BaseResult GetZBShopspLsTj(string id_bill)
        {
            // Requests the detail lines of price-adjustment bill id_bill. The reply is returned
            // unparsed.
            var br = new BaseResult();
            br.Success = true;
            var dic = new Dictionary<string, string>();
            dic.Add("id_shop", id_shop);
            dic.Add("id_masteruser", id_masteruser);
            dic.Add("id_bill", id_bill);
            var sr = DoPost(ApiUrl.GetZBShopspLsTj, dic);
            br.Success = sr.State == ServiceState.Done;
            br.Message.Add(sr.Message);
            br.Data = sr.Data;
            br.Level = sr.Level;
            return br;
        }



        public BaseResult GetShopspByBarcode(string barcode, string query_type)
        {
            var br = new BaseResult();
            br.Success = true;
            var dic = new Dictionary<string, string>();
            dic.Add("id_shop", id_shop);
            dic.Add("id_masteruser", id_masteruser);
            dic.Add("barcode", barcode);
            // Only the barcode and the shop identifiers are sent. The result Data is passed back
            // unparsed.
            var sr = DoPost(ApiUrl.GetShopspByBarcode, dic);
            br.Success = sr.State == ServiceState.Done;
            br.Message.Add(sr.Message);
            br.Data = sr.Data;
            br.Level = sr.Level;
            return br;
        }
        /// <summary>
        /// 获取条码
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string GetBarcode(Tb_Shopsp_Query model)
        {
            // Builds a weighing-scale barcode. It starts with a prefix from the scale flag and
            // product code, then adds fixed-width digit fields for quantity, amount or unit price
            // in the layout chosen by barcode_type, with an optional check step. Local settings
            // are read again on each call.
            var flag_czfs = model.flag_czfs;
            var barcode = model.barcode;
            decimal sl = model.sl;
            decimal je = model.je;
            decimal dj = model.dj;
            // Weighing mode 0, or a quantity and amount that are both zero, returns the stored
            // barcode without any encoding.
            if ((sl == 0 && je == 0) || flag_czfs == 0)
            {
                return model.barcode;
            }
            var ts_locals = new Ts_LocalBLL().Get();
            // TryParse leaves 0 for a missing or non-numeric setting, so absent digit counts act
            // as 0 and absent switches stay off.
            int.TryParse(ts_locals.FirstOrDefault(t => t.bm == "cc_unit_type")?.value, out int check_count_unittype);
            int.TryParse(ts_locals.FirstOrDefault(t => t.bm == "unit_type")?.value, out int flag_czlx);
            // With cc_unit_type 1 and unit_type 3 or 4, the unit price is doubled and the quantity
            // halved. For example, quantity 1.5 at price 10 becomes 0.75 at price 20. The amount
            // is not changed.
            if (check_count_unittype == 1)
            {
                if (flag_czlx == 3 || flag_czlx == 4)
                {
                    dj = dj * 2;
                    sl = sl / 2;
                }
            }
            if (model?.bm?.Length == 7)
            {
                barcode = model?.bm;
            }
            // Every weighing mode except 2 is treated as weighed and uses the weight digit count
            // zldigit. Mode 2 uses the count digit count sldigit.
            bool isWeight = !(model.flag_czfs == 2);
            string barcodestr = string.Empty;
            var flag = ts_locals.FirstOrDefault(t => t.bm == "dzc_bs")?.value;
            var flag_js = ts_locals.FirstOrDefault(t => t.bm == "dzc_bs_js")?.value;
            var barcodeType = ts_locals.FirstOrDefault(t => t.bm == "barcode_type")?.value;
            int.TryParse(ts_locals.FirstOrDefault(t => t.bm == "barcode_zl_digit")?.value, out int zldigit);
            int.TryParse(ts_locals.FirstOrDefault(t => t.bm == "barcode_je_digit")?.value, out int jedigit);
            int.TryParse(ts_locals.FirstOrDefault(t => t.bm == "barcode_sl_digit")?.value, out int sldigit);
            int.TryParse(ts_locals.FirstOrDefault(t => t.bm == "barcode_dj_digit")?.value, out int djdigit);
            var barcode_last_val = ts_locals.FirstOrDefault(t => t.bm == "barcode_last_val")?.value;

            // barcodestr starts as the plain barcode, which is what is returned when barcode_type
            // matches none of the layouts below.
            barcodestr = barcode;
            string flagstring = "";
            // A seven-character value, whether the product code or the original barcode, is used
            // whole as the prefix. Otherwise the scale flag goes in front, using dzc_bs_js instead
            // of dzc_bs for weighing mode 2 when it is set.
            if (barcode.Length == 7)
            {
                flagstring = barcode;
            }
            else
            {
                if (flag_czfs == 2)
                {
                    flag = string.IsNullOrEmpty(flag_js) ? flag : flag_js;
                }
                flagstring = flag + barcode;
            }

            // With barcode_last_val "0", the quantity field is six characters wide and its digit
            // count is made non-negative with Math.Abs. Otherwise the field is five wide and the
            // stored digit count is used as is. Example: a quantity formatted as "1.235" loses its
            // point to become "1235", then pads to "001235" in the first case or "01235" in the
            // second. PadLeft never truncates, so a longer value widens the barcode.
            string slText = string.Empty;
            //检验码
            if (barcode_last_val == "0")
            {
                if (isWeight)
                {
                    zldigit = Math.Abs(zldigit);
                    slText = sl.Digit(zldigit).ToStringExt().Replace(".", "").PadLeft(6, '0');
                }
                else
                {
                    sldigit = Math.Abs(sldigit);
                    slText = sl.Digit(sldigit).ToStringExt().Replace(".", "").PadLeft(6, '0');
                }
            }
            else
            {
                if (isWeight)
                {
                    slText = sl.Digit(zldigit).ToStringExt().Replace(".", "").PadLeft(5, '0');
                }
                else
                {
                    slText = sl.Digit(sldigit).ToStringExt().Replace(".", "").PadLeft(5, '0');
                }
            }
            // The amount field is always five characters wide, with the same point removal and
            // left padding.
            string jeText = je.Digit(jedigit).ToStringExt().Replace(".", "").PadLeft(5, '0');

            //前4后6
            if (barcodeType == "3")
            {
                // Type 3 places the amount before the quantity, and type 4 places the quantity
                // before the amount. Types 3 to 6 pass the joined string to CheckBarcode.Check by
                // ref, which can change it.
                barcodestr = flagstring + jeText + slText;
                CheckBarcode.Check(ref barcodestr);
            }
            //前6后4
            else if (barcodeType == "4")
            {
                barcodestr = flagstring + slText + jeText;
                CheckBarcode.Check(ref barcodestr);
            }
            //前5单价后5数量
            else if (barcodeType == "5")
            {
                // The unit-price layouts format the price with ToString rather than ToStringExt,
                // then remove the point and pad to five. For example, "12.50" becomes "01250".
                // Type 5 puts the quantity first and type 6 puts the price first.
                dj = dj.Digit(djdigit);
                string dj1 = dj.ToString().Replace(".", "").PadLeft(5, '0');
                barcodestr = flagstring + slText + dj1;
                CheckBarcode.Check(ref barcodestr);
            }
            //前5数量后5单价 
            else if (barcodeType == "6")
            {
                dj = dj.Digit(djdigit);
                string dj1 = dj.ToString().Replace(".", "").PadLeft(5, '0');
                barcodestr = flagstring + dj1 + slText;
                CheckBarcode.Check(ref barcodestr);
            }

            //前5 只传数量
            else if (barcodeType == "1")
            {
                // Types 1 and 2 carry a single field, quantity or amount, and skip
                // CheckBarcode.Check.
                barcodestr = flagstring + slText;
            }
            //前5 只传金额
            else if (barcodeType == "2")
            {
                barcodestr = flagstring + jeText;
            }

            // Any barcode_last_val other than "0", including a missing setting, sends the final
            // string through GetJYStr.
            if (barcode_last_val != "0")
            {
                barcodestr = barcodestr.GetJYStr();
            }
            return barcodestr;
        }

        /// <summary>
        /// Loads all local products and the getsaleshopspai list, then walks the AI results in
        /// order. For each result it collects the matching products, tags them with the similarity
        /// value, and numbers them in sequence.
        /// </summary>
        public List<Tb_Shopsp> SearchAI(List<shopsp_ai> list, int log_count = 0)
        {
            Log.Info(log_count + ". 根据AI识别结果搜索商品");
            var sps = new List<Tb_Shopsp>();
            var ls_2 = new List<Td_Ls_2c_id_sp>();
            sps = DAL.getSpList();
            ls_2 = DAL.getsaleshopspai();
            var result = new List<Tb_Shopsp>();
            int index = 1;
            foreach (var item in list)
            {
                // The exact match compares trimmed names on both sides. A product or AI entry with
                // a null name throws here.
                var temp1 = sps.Where(a => a.mc.Trim() == item.name.Trim());

                // When some exact matches also appear in the getsaleshopspai list, only those are
                // kept; otherwise all exact matches stay.
                var temp2 = temp1.Where(a => ls_2.Any(t => a.id.Equals(t.id))).ToList();
                if (temp2.Count > 0)
                {
                    temp1 = temp2;
                }
                if (temp1 != null && temp1.Count() > 0)
                {
                    // ai_sim and sort_id are set on the product objects themselves. index keeps
                    // counting across all AI entries, so sort_id follows the AI result order. A
                    // product matched by several entries is added several times and keeps the
                    // values from the last one.
                    temp1.ToList().ForEach(a => a.ai_sim = item.sim);
                    temp1.ToList().ForEach(a => a.sort_id = index++);
                    result.AddRange(temp1);
                }
                else
                {
                    // When there is no exact match, any product whose name contains the untrimmed
                    // AI name is used instead.
                    var temp3 = sps.Where(a => a.mc.Contains(item.name));
                    if (temp3 != null && temp3.Count() > 0)
                    {
                        temp3.ToList().ForEach(a => a.ai_sim = item.sim);
                        temp3.ToList().ForEach(a => a.sort_id = index++);
                        result.AddRange(temp3);
                    }
                }
            }
            Log.Info(log_count + ". 根据AI识别结果搜索商品结束,返回条数:" + result.Count);
            return result.ToList();
        }

        /// <summary>
        /// Returns a warning text when the new price is below the allowed floor, or an empty string
        /// when it passes.
        /// </summary>
        public string shopsp_dj_min_check(Line sp, decimal newdj, out bool no_less_mindj_xs)
        {

            string no_less_mindj_xs_flag = new Ts_Parm_ShopBLL().Get("no_less_mindj_xs");
            string res = "";
            no_less_mindj_xs = no_less_mindj_xs_flag == "1";
            // A positive minimum retail price takes priority, and the purchase price is checked
            // only when no minimum is set. Example: minimum 5 and new price 4.5 gives the
            // minimum-price message. Minimum 0, purchase price 3 and new price 2 gives the
            // purchase-price message. A price equal to the limit passes.
            if (sp.dj_ls_min > 0)
            {
                if (newdj < sp.dj_ls_min)
                {
                    // Shop parameter no_less_mindj_xs set to "1" selects wording that asks for a
                    // new price, and any other value selects wording that asks for confirmation.
                    // The same flag is returned through the out parameter.
                    if (no_less_mindj_xs)
                    {
                        res = string.Format("当前售价小于最低零售价{0},请重新输入!", sp.dj_ls_min.Digit(dj_digit));
                    }
                    else
                    {
                        res = string.Format("当前售价小于最低零售价{0},请确认是否正确？", sp.dj_ls_min.Digit(dj_digit));
                    }
                }
            }
            else if (sp.dj_jh > 0 && newdj < sp.dj_jh)
            {
                if (no_less_mindj_xs)
                {
                    res = "当前售价小于最低商品进价,请重新输入!";
                }
                else
                {
                    res = "当前售价小于最低商品进价，请确认是否正确？";
                }
            }
            return res;
        }

        public void SaveAIspSale(string id)
        {
            // Deleting and then inserting in one transaction leaves a single saleshopspai row for
            // the id, dated today in yyyy-MM-dd form. The id is quoted by doubling single quotes.
            Transaction((conn, tran) =>
            {
                var safeId = id?.Replace("'", "''");
                string sql = "delete from saleshopspai where id ='" + safeId + "'";
                conn.Delete(sql, tran);
                conn.Execute("insert into saleshopspai(id,rq_sale) values('" + safeId + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "') ; ", tran);
            }, dbType);
        }

        /// <summary>
        /// Maps the user's data-authority grants to price field codes. authority_dj_jh covers
        /// dj_jh, authority_dj_xs covers dj_ls, dj_hy and dj_pf, and other grant types add nothing.
        /// Returns false when bm is covered and true otherwise; for example, bm "dj_hy" with an
        /// authority_dj_xs grant gives false.
        /// </summary>
        public bool GetDataAuthen(string bm)
        {
            var result = new List<Authen>();
            GrantBLL grantBll = new GrantBLL();
            var Tb_Role_Dataauthority = grantBll.Dataauthority(id_user);
            foreach (var grant in Tb_Role_Dataauthority)
            {
                if (grant.flag_lx == "authority_dj_jh")
                {
                    result.Add(new Authen { bm = "dj_jh" });
                }
                else if (grant.flag_lx == "authority_dj_xs")
                {
                    result.Add(new Authen { bm = "dj_ls" });
                    result.Add(new Authen { bm = "dj_hy" });
                    result.Add(new Authen { bm = "dj_pf" });
                }

            }
            if (result.FirstOrDefault(t => t.bm == bm) != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 上传图片-带超时时间
        /// </summary> 
        /// <param name="filepath"></param>
        /// <param name="type"></param>
        /// <param name="flag_slt"></param>
        /// <returns></returns>
        public BaseResult UploadFilesWithTokenAPI(string filepath, string type = "image", string flag_slt = "1")
        {
            var br = new BaseResult();
            // Forwards to the private overload with the upload endpoint path. That overload takes
            // flag_slt before type.
            return UploadFilesWithTokenAPI(ApiUrl.UploadFilesWithTokenAPI, flag_slt, type, filepath);
        }


        public bool download_sp()
        {
            BaseResult br = new BaseResult();
            // The local nlast value is sent with the request so the service can return rows
            // relative to it.
            long nlast = DAL.GetNlast();
            var dic = new Dictionary<string, string>();
            dic.Add("id_masteruser", id_masteruser);
            dic.Add("id_shop", id_shop);
            dic.Add("nlast", nlast.ToString());
            var sr = WebPost<ServiceResult>(ApiUrl.GetShopspBynlast, dic, isloading: true, 30 * 1000);
            // A null reply counts as failure through the null-conditional checks.
            br.Success = sr?.State == ServiceState.Done;
            br.Message.Add(sr?.Message);
            br.Data = sr?.Data;
            if (br.Success && br.Data != null)
            {
                Transaction((conn, tran) =>
                {
                    // The local table definition decides the row type: without a dj_hy1 column,
                    // rows deserialize as Tb_Shopsp; with it, as Tb_Shopsp_cyvibex. Each row is
                    // deleted by id and inserted again, so a row sent a second time replaces the
                    // old one.
                    if (Convert.ToInt32(conn.ExecuteScalar("select count(0) from sqlite_master where name='tb_shopsp' and sql like '%dj_hy1%';")) == 0)
                    {
                        var splist = JsonConvert.DeserializeObject<List<Tb_Shopsp>>(br.Data.ToString());
                        foreach (var item in splist)
                        {
                            conn.Execute("delete from Tb_Shopsp where id='" + item.id?.Replace("'", "''") + "';", tran);
                            conn.Insert(item, tran);
                        }
                    }
                    else
                    {
                        var splist = JsonConvert.DeserializeObject<List<Tb_Shopsp_cyvibex>>(br.Data.ToString());
                        foreach (var item in splist)
                        {
                            conn.Execute("delete from Tb_Shopsp where id='" + item.id?.Replace("'", "''") + "';", tran);
                            conn.Insert(item, tran);
                        }
                    }

                }, dbType);

                // Pictures are refreshed after the rows are stored. An empty "[]" batch returns
                // false. A successful reply with null Data goes to the else branch and returns
                // true.
                new Tb_Sp_Pic_InitBLL().InitPicture();
                return br.Success && br.Data.ToString() != "[]";
            }
            else
            {
                return br.Success;
            }
        }

        public long AddRang(List<Tb_Shopsp> list)
        {
            return DAL.AddRang(list);
        }

        public decimal getSp_tj(String id_sp)
        {

            return DAL.getSp_tj(id_sp);
        }

        public BaseResult GetDictData(Hashtable ht)
        {
            var dic = new Dictionary<string, string>();
            dic.Add("id_shop", id_shop);
            dic.Add("id_masteruser", id_masteruser);
            // ht must contain "code". A missing key gives null, and ToString then throws
            // NullReferenceException.
            dic.Add("code", ht["code"].ToString());
            var br = WebPost(ApiUrl.GetDictData, dic, 30 * 1000);
            return br;
        }

        public List<Tb_Shopsp> getSpListByidxtsp(string id_xtsp)
        {
            return DAL.getSpListByidxtsp(id_xtsp);
        }

        #region 查询超值购规则
        public BaseResult GetSPCashRule(string val)
        {
            var dic = new Dictionary<string, string>();
            dic.Add("id_shop", id_shop);
            dic.Add("id_masteruser", id_masteruser);

            // val is sent as s_barcode, and the WebPost result is returned as is.
            dic.Add("s_barcode", val);

            var br = WebPost(ApiUrl.GetSPCashRule, dic, 30 * 1000);
            return br;
        }
        #endregion

        #region 添加超值兌减现金核销记录
        public void AddSPCapCash(Hashtable ht)
        {
            string dh = (ht["dh"]).ToString();
            string id = ht["id"].ToString();
            // Hashtable.Add throws ArgumentException if ht already has an id_user key.
            ht.Add("id_user", id_user);
            var br = exec_AddSPCapCash(ht);
            if (br.Success)
            {
                Log.Info("核销兑奖信息成功");
            }
            else
            {
                Log.Info("核销兑奖信息失败");
                // Only program-level failures are stored for retry, with the serialized ht and dh
                // as the bill number. Other failures are only logged.
                if (br.Level == ErrorLevel.ProgramError)
                {
                    string temp = Utility.JsonConvert.SerializeObject(ht);
                    new Tz_Fail_RequestBLL().Add(Model.Enums.apitype.BatchAddSPCapCash.ToString(), dh, "", Utility.ApiUrl.BatchAddSPCapCash, temp);
                    Log.Info("核销兑奖记录异常表,等待重试");
                }

            }
        }

        public BaseResult exec_AddSPCapCash(Hashtable ht)
        {
            // Any exception, such as a missing dh, id, id_user, json_param or bz key, is logged,
            // and the BaseResult created here is returned instead of a service result. id_jbr is
            // the only key that may be absent.
            BaseResult br = new BaseResult();

            try
            {

                string dh = (ht["dh"]).ToString();
                string id = ht["id"].ToString();
                string id_user = ht["id_user"].ToString();
                string id_jbr = ht["id_jbr"]?.ToString();
                var dic = new Dictionary<string, string>();
                dic.Add("id_shop", id_shop);
                dic.Add("id_masteruser", id_masteruser);
                dic.Add("id_jbr", id_jbr);
                dic.Add("id_user", id_user);
                // id is sent as id_bill_origin.
                dic.Add("id_bill_origin", id);
                dic.Add("dh", dh);
                dic.Add("json_param", ht["json_param"].ToString());
                dic.Add("bz", ht["bz"].ToString());//核销类型

                br = WebPost(ApiUrl.BatchAddSPCapCash, dic, 30 * 1000);
              
                return br;
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
                return br;
            }
        }
        #endregion

        public List<Tb_Sp_Dabao> getSpDabao(string id_kcsp)
        {
            // The current shop id is passed along with id_kcsp.
            return DAL.getSpDabao(id_shop, id_kcsp);
        }

        /// <summary>
        /// 带签名上传文件到业务接口，返回接口结果（Data 为文件地址）
        /// </summary>
        private BaseResult UploadFilesWithTokenAPI(string url, string flag_slt, string type, string filepath)
        {
            // Uploads one file with signed shop parameters and turns the JSON reply into a
            // BaseResult whose Data holds the service data.
            var br = new BaseResult();
            try
            {
                var param = new Dictionary<string, string>
                {
                    { "id_masteruser", id_masteruser },
                    { "id_shop", id_shop },
                    { "type", type },
                    { "flag_slt", flag_slt },
                };
                // The signature covers the four parameters above and is computed with ticket
                // before sign itself is added.
                param.Add("sign", SignUtil.SignRequest(param, ticket));
                using (var client = new System.Net.WebClient())
                {
                    foreach (var item in param)
                    {
                        client.QueryString.Add(item.Key, item.Value);
                    }
                    // The parameters travel in the query string while the file goes in the POST
                    // body. The reply is read as UTF-8 JSON, and a null deserialization is treated
                    // as an empty ServiceResult.
                    var response = System.Text.Encoding.UTF8.GetString(client.UploadFile(busin_url + url, "POST", filepath));
                    Log.Info("上传文件返回报文：" + response);
                    var sr = JsonConvert.DeserializeObject<ServiceResult>(response) ?? new ServiceResult();
                    br.Success = sr.State == ServiceState.Done;
                    br.Message.Add(sr.Message);
                    br.Data = sr.Data;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and their message is added to the result; Success is not
                // set in this path.
                Log.Error("上传文件异常：" + ex.Message);
                br.Message.Add(ex.Message);
            }
            return br;
        }
    }
}
