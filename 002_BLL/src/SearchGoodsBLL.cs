/*
 * Finds the goods that match a typed or scanned keyword at the point of sale, and turns raw scale
 * barcodes into quantity, amount and unit price. Search tries each lookup in turn (no-code price
 * entry, scale barcode, discount code, fixed-length barcode, barcode, bm, zjm, Chinese name) and
 * stops once a result has Success set. Execute is a narrower path: barcode first, then the scale
 * handler, then the server lookup, and it always returns a single sale Line. Settings inherited
 * from BaseBLL pick the barcode layouts, digit counts and scan feedback, and two local ini values
 * are cached in static fields shared by every instance. After a successful search, smspok gives
 * the beep, voice or speech feedback.
 */
using DAL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Utility;

namespace BLL
{
    public class SearchGoodsBLL : BaseBLL
    {
        /// <summary>
        /// Cache for the RM property; it stays null until the resource assembly file is found.
        /// </summary>
        private ResourceManager _rm;

        /// <summary>
        /// Static, so the ini value is read once and then shared by every instance for the life of
        /// the process.
        /// </summary>
        private static string _isnum_search_bm_barcode = "";
        /// <summary>
        /// Reads from the local UI ini and falls back to "0" when the value is empty. When it is
        /// "0", the barcode, bm and zjm searches run for any keyword. Otherwise the barcode and bm
        /// searches run only for all-digit keywords, and the zjm search only for other keywords.
        /// </summary>
        protected string isnum_search_bm_barcode
        {
            get
            {
                if (string.IsNullOrEmpty(_isnum_search_bm_barcode))
                {
                    _isnum_search_bm_barcode = new Ts_LocalBLL().GettUIIni("isnum_search_bm_barcode");
                }
                if (string.IsNullOrEmpty(_isnum_search_bm_barcode))
                {
                    _isnum_search_bm_barcode = "0";
                }
                return _isnum_search_bm_barcode;
            }
        }
        /// <summary>
        /// Static raw ini text behind search_value_length, shared by every instance.
        /// </summary>
        private static string _search_value_length = "";
        /// <summary>
        /// Length setting passed to the zjm search; an empty ini value becomes "0".
        /// </summary>
        protected int search_value_length
        {
            get
            {
                if (string.IsNullOrEmpty(_search_value_length))
                {
                    _search_value_length = new Ts_LocalBLL().GettUIIni("search_value_length");
                }
                if (string.IsNullOrEmpty(_search_value_length))
                {
                    _search_value_length = "0";
                }
                int num;
                // A non-numeric ini value stays cached as text, so this getter returns 0 on every
                // call rather than throwing.
                if (int.TryParse(_search_value_length, out num))
                {
                    return num;
                }
                return 0;
            }
        }

        /// <summary>
        /// Runs the lookups in a fixed order, and each later one runs only while model.Success is
        /// still false. After each success where autosearch is false, smspok gives feedback with
        /// the item name. Any exception is logged and the current model is returned, usually with
        /// Success false. isthis false or issaomaqiang true turns off the no-code price entry.
        /// </summary>
        public BaseResult Search(string keyword, bool base_only_seach_cz = false, bool isthis = true, bool autosearch = false, bool issaomaqiang = false)
        {
            var model = new BaseResult() { Success = false };
            try
            {
                // A keyword containing "http" is rejected before any lookup, with a message asking
                // for the product barcode instead of a QR code.
                if (!string.IsNullOrEmpty(keyword) && keyword.Contains("http"))
                {
                    model.Message.Add("您可能扫描到商品二维码\r\n请对准商品条形码进行扫描");
                    model.Success = false;
                    return model;
                }
                decimal num = 0;
                bool b3 = false;
                // A short number read as a price takes the no-code path. It needs fewer than 6
                // characters, a positive nocodesale_maxdj and a value no higher than it. With a
                // maximum of 100, "12.5" qualifies, while "150" and "123456" go on to the normal
                // searches.
                if (isthis && !issaomaqiang && (decimal.TryParse(keyword, out num) && (keyword.Length < 6 && num <= nocodesale_maxdj) && (nocodesale_maxdj > 0)))
                {
                    // Leading zeros are refused unless the value is a decimal below one. "0.5"
                    // becomes a no-code item, while "05" parses as 5 but starts with '0', so it
                    // falls through to the barcode searches.
                    if ((num > 0 && keyword[0] != '0') || (num < 1 && num > 0 && keyword.Substring(0, 2) == "0."))
                    {
                        model = NoCodeSale(keyword);
                        if (model.Success && !autosearch)
                        {
                            var spList = model.Data as List<Tb_Shopsp>;
                            if (spList != null)
                            {
                                smspok(spList[0].mc);
                            }
                        }
                    }
                }
                // Scale barcodes are 13 or 18 characters long and start with the two-character
                // dzc_bs prefix. This branch always returns, so a scale-shaped code never reaches
                // the other searches.
                if (!model.Success)
                {
                    if ((keyword.Length == 13 || keyword.Length == 18) && keyword.Substring(0, 2) == dzc_bs)
                    {
                        // Tries the handler for barcode_type first and, if it does not accept the
                        // code, the handler for barcode_type2. The message "not recorded" is given
                        // only when neither accepts it.
                        var handledzcBLL = CreateInstance();
                        model.Success = handledzcBLL.of_isdzcsp(keyword);
                        if (!model.Success)
                        {
                            handledzcBLL = CreateInstance(2);
                            model.Success = handledzcBLL.of_isdzcsp(keyword);
                            if (!model.Success)
                            {
                                model.Message.Add("未录入此条码(" + keyword + ")");
                                return model;
                            }
                        }
                        // The analysis result is returned whether or not it succeeded. On success
                        // the scanned code is stored as plucode on the query item.
                        model = handledzcBLL.of_analyz(keyword);
                        if (model.Success && !autosearch)
                        {
                            Tb_Shopsp_Query tb_Shopsp_Query;
                            if ((tb_Shopsp_Query = model.Data as Tb_Shopsp_Query) != null)
                            {
                                tb_Shopsp_Query.plucode = keyword;
                                smspok(tb_Shopsp_Query.mc);
                            }
                        }
                        return model;
                    }
                }
                // A 12-character code starting with Z or z is looked up as a discount code. The
                // code is copied into zkm and bz of the first item so later steps can tell which
                // code was used.
                if (keyword.Length == 12)
                {
                    if (keyword[0] == 'Z' || keyword[0] == 'z')
                    {
                        var spList = new Tb_Promote_ZkmBLL().GetPromoteZkm(keyword);
                        if (spList != null && spList.Count() > 0)
                        {
                            model.Success = true;
                            spList[0].zkm = keyword;
                            spList[0].bz = keyword;
                            model.Data = spList;
                        }
                        else
                        {
                            // On failure the "invalid or expired" message is set, but the search
                            // continues. Because that message does not contain "停用", the later
                            // lookups still run and replace it.
                            model.Success = false;
                            model.Message.Add("折扣码不存在或已失效");
                        }
                    }
                }
                // Isnum also returns true for an empty string, because its pattern allows zero
                // digits.
                b3 = Isnum(keyword);
                //查特定重量条码
                if (!model.Success && sp_barcode_search_n > 0 && keyword.Length == sp_barcode_search_n && b3)
                {
                    model = new SearchBarcodeDAL(dbType).Search_n(keyword);
                }
                //在通过条码搜索
                if (!model.Success && (isnum_search_bm_barcode == "0" || b3))
                {
                    // This guard appears before each later lookup. Once a failed lookup reports a
                    // disabled item ("停用"), no later search replaces that message.
                    if (model.Message == null || model.Message.Count == 0 || !model.Message.FirstOrDefault().Contains("停用"))
                    {
                        model = new SearchBarcodeDAL(dbType).Search(keyword);
                        if (model.Success && !autosearch)
                        {
                            var spList = model.Data as List<Tb_Shopsp>;
                            if (spList != null && spList.Count > 0)
                            {
                                smspok(spList[0].mc);
                            }
                        }
                    }
                }
                //编码搜索
                if (keyword.Length > 1 && (isnum_search_bm_barcode == "0" || b3) && !model.Success)
                {
                    if (model.Message == null || model.Message.Count == 0 || !model.Message.FirstOrDefault().Contains("停用"))
                    {
                        model = new SearchBmDAL(dbType).Search(keyword);
                        if (model.Success && !autosearch)
                        {
                            var spList = model.Data as List<Tb_Shopsp>;
                            if (spList != null)
                            {
                                // Indexes the first element without checking for an empty list; an
                                // empty list throws, and the catch block below handles it.
                                smspok(spList[0].mc);
                            }
                        }
                    }
                }
                if (!model.Success)
                {
                    // The zjm search uses the opposite digit rule from the barcode and bm
                    // searches. With the setting not "0", only non-numeric keywords reach it.
                    if (isnum_search_bm_barcode == "0" || !b3)
                    {
                        if (model.Message == null || model.Message.Count == 0 || !model.Message.FirstOrDefault().Contains("停用"))
                        {
                            model = new SearchZjmDAL(dbType).Search(keyword, base_only_seach_cz, search_value_length);
                        }
                    }
                }
                //中文搜索
                if (IsChinese1(keyword) && !model.Success)
                {
                    if (model.Message == null || model.Message.Count == 0 || !model.Message.FirstOrDefault().Contains("停用"))
                    {
                        model = new SearchMcDAL(dbType).Search(keyword);
                    }
                }
                // A successful lookup that returned an empty list is turned into the "not
                // recorded" failure, unless the message reports a disabled item.
                if (model.Success && model.Data is List<Tb_Shopsp>)
                {
                    var spList = model.Data as List<Tb_Shopsp>;
                    if (spList != null)
                    {
                        if (spList == null || (spList.Count == 0 && (model.Message == null || model.Message.Count == 0 || !model.Message.FirstOrDefault().Contains("停用"))))
                        {
                            model.Success = false;
                            model.Message.Clear();
                            model.Message.Add("未录入此条码(" + keyword + ")");
                            return model;
                        }
                    }
                }
                return model;
            }
            catch (Exception e)
            {
                // The exception is logged together with the keyword, and the model is returned as
                // it was when the error occurred.
                Log.Info("SearchGoodsBLL.Search异常,参数keyword:" + keyword + " " + e.Message);
                return model;
            }
        }

        /// <summary>
        /// 判断字符串是否为中文
        /// </summary>
        /// <param name="str">需要判断的字符串</param>
        /// <returns>为中文：true；不是中文：false</returns>
        private bool IsChinese(string str)
        {
            // The pattern is anchored only at the end, so a string matches when it ends with one
            // or more CJK characters, whatever comes before them.
            if (System.Text.RegularExpressions.Regex.IsMatch(str.ToString(), "[\\u4E00-\\u9FA5]+$"))
            {
                return true;
            }
            return false;
        }
        public bool IsChinese1(string str)
        {
            // Unanchored, so a match on any one character in the range is enough.
            System.Text.RegularExpressions.Regex rex = new System.Text.RegularExpressions.Regex(@"[\u4e00-\u9fa5]");
            return rex.Match(str).Success;
        }
        /// <summary>
        /// 判断字符串是否为数字
        /// </summary>
        /// <param name="str">需要判断的字符串</param>
        /// <returns>为数字：true；不是数字：false</returns>
        private bool Isnum(string str)
        {
            // Anchored at both ends, so only ASCII digits pass: "0123" is true, "12.5" and "-1"
            // are false, and "" is true.
            if (System.Text.RegularExpressions.Regex.IsMatch(str.ToString(), "^[0-9]*$"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds one placeholder item for a sale without a barcode, priced at the typed amount,
        /// and always reports success. Ids are "0", the name and unit come from the language table,
        /// and every price other than retail and member is zero.
        /// </summary>
        public BaseResult NoCodeSale(string keyword)
        {
            var result = new BaseResult();
            // If parsing fails, the price stays 0; Search only calls this after a successful
            // parse.
            decimal.TryParse(keyword, out decimal trystr1);
            var spList = new List<Tb_Shopsp>();
            Tb_Shopsp model = new Tb_Shopsp();
            model.id_shop = "0";
            model.id = "0";
            model.id_spfl = "0";
            model.id_sp = "0";
            model.id_kcsp = "";
            model.bm = "";
            model.mc = LangUtil.GetLanguageText("无码商品");
            model.gg = "个";
            model.cd = "";
            model.zjm = "";
            model.yxq = 0;
            model.barcode = "";
            model.zhl = 1;
            model.dw = LangUtil.GetLanguageText("件");
            // Retail and member price both take the typed amount, so member pricing makes no
            // difference for this item.
            model.dj_ls = trystr1;
            model.dj_hy = trystr1;
            model.dj_jh = 0;
            model.dj_ps = 0;
            model.dj_pf = 0;
            model.flag_czfs = 0;
            model.flag_state = 1;
            model.rq_create = DateTime.Now.ToString();
            model.flag_delete = 0;
            model.bz = "";
            model.color = "";
            model.size = "";
            model.id_xtsp = "0";
            model.flag_nozk = 0;
            model.flag_nojf = 0;
            model.id_shop_create = "";
            model.flag_type = 1;
            model.dj_ls_min = 0;
            model.dj_hy2 = 0;
            model.dj_hy3 = 0;
            model.dj_pf2 = 0;
            model.dj_pf3 = 0;
            model.dj_pf4 = 0;
            model.id_gys = "";
            spList.Add(model);
            result.Success = true;
            result.Data = spList;
            return result;
        }
        /// <summary>
        /// Decodes a scale barcode according to barcode_type. Characters 2 to 6 hold the item's bm;
        /// the later 5-digit groups hold weight, amount or unit price, and a decimal point is
        /// inserted into each group based on its configured digit count. The keyword must have at
        /// least 7 characters, because the bm lookup comes before the length checks. The result is
        /// a Tb_Shopsp_Query with sl, je and dj filled in.
        /// </summary>
        public BaseResult dzcCode(string keyword)
        {
            var sl = 0M;
            var je = 0M;
            var dj = 0M;
            var digit = barcode_zl_digit;
            var model = new BaseResult();
            var sp = new Tb_Shopsp_Query();
            //缩位码stl
            var bm = keyword.Substring(2, 5);
            var tb_Shopsp = new Tb_ShopspBLL().GetItem(new { bm });
            if (tb_Shopsp == null)
            {
                model.Message.Add(keyword + "没有找到商品");
                model.Success = false;
                Log.Info(keyword + "没有找到商品");
                return model;
            }
            sp = EntityUtil.Mapper<Tb_Shopsp_Query, Tb_Shopsp>(tb_Shopsp);
            // Items with flag_czfs equal to 2 use barcode_sl_digit instead of the weight digit
            // count, both for parsing and for the final rounding of sl.
            if (sp.flag_czfs == 2)
            {
                digit = barcode_sl_digit;
            }
            dj = tb_Shopsp.dj_ls;
            // Type 1 holds only the weight, in characters 7 to 11. With digit 3, the group "01250"
            // becomes "01.250", which is 1.25. The unit price is the item's retail price, and je
            // keeps its starting value of 0.
            if (barcode_type == "1")
            {
                if (keyword.Length != 13)
                {
                    model.Message.Add("条码长度不符合");
                    Log.Info(keyword + "条码长度不符合");
                    model.Success = false;
                    return model;
                }
                decimal.TryParse(keyword.Substring(7, 5).Insert(5 - digit, "."), out sl);
                // When unit_type is "1" the parsed quantity is doubled. The same step appears in
                // types 3 to 6, always after parsing.
                if (unit_type == "1")
                {
                    sl *= 2;
                }
                if (sl <= 0)
                {
                    model.Message.Add("称重重量不能小于等于零");
                    model.Success = false;
                    Log.Info(keyword + "称重重量不能小于等于零");
                    return model;
                }
            }
            else if (barcode_type == "2")
            {
                if (keyword.Length != 13)
                {
                    model.Message.Add("条码长度不符合");
                    Log.Info(keyword + "条码长度不符合");
                    model.Success = false;
                    return model;
                }
                // Type 2 holds only the amount. The quantity comes from amount divided by retail
                // price: an amount of 10.00 at a unit price of 4 gives sl 2.5.
                decimal.TryParse(keyword.Substring(7, 5).Insert(5 - barcode_je_digit, "."), out je);
                if (je <= 0)
                {
                    model.Message.Add("称重金额不能小于等于零");
                    Log.Info(keyword + "称重金额不能小于等于零");
                    model.Success = false;
                    return model;
                }
                sl = je / tb_Shopsp.dj_ls;
                sp.dj_hy = tb_Shopsp.dj_ls;
            }
            else if (barcode_type == "3")
            {
                // Type 3 has 18 characters, with the amount in characters 7 to 11 and the weight
                // in 12 to 16. The unit price is derived as amount divided by the weight after
                // doubling.
                if (keyword.Length != 18)
                {
                    model.Message.Add("条码长度不符合");
                    Log.Info(keyword + "条码长度不符合");
                    model.Success = false;
                    return model;
                }
                decimal.TryParse(keyword.Substring(7, 5).Insert(5 - barcode_je_digit, "."), out je);
                decimal.TryParse(keyword.Substring(12, 5).Insert(5 - digit, "."), out sl);
                if (je <= 0)
                {
                    model.Message.Add("称重金额不能小于等于零");
                    Log.Info(keyword + "称重金额不能小于等于零");
                    model.Success = false;
                    return model;
                }
                if (sl <= 0)
                {
                    model.Message.Add("称重重量不能小于等于零");
                    Log.Info(keyword + "称重重量不能小于等于零");
                    model.Success = false;
                    return model;
                }
                if (unit_type == "1")
                {
                    sl *= 2;
                }
                // Both values were checked to be positive above, so this division cannot be by
                // zero.
                dj = je / sl;
                sp.dj_hy = dj;
            }
            else if (barcode_type == "4")
            {
                if (keyword.Length != 18)
                {
                    model.Message.Add("条码长度不符合");
                    Log.Info(keyword + "条码长度不符合");
                    model.Success = false;
                    return model;
                }
                // Type 4 has the same fields as type 3 in the other order: weight first, then
                // amount.
                decimal.TryParse(keyword.Substring(7, 5).Insert(5 - digit, "."), out sl);
                decimal.TryParse(keyword.Substring(12, 5).Insert(5 - barcode_je_digit, "."), out je);
                if (je <= 0)
                {
                    model.Message.Add("称重金额不能小于等于零");
                    Log.Info(keyword + "称重金额不能小于等于零");
                    model.Success = false;
                    return model;
                }
                if (sl <= 0)
                {
                    model.Message.Add("称重重量不能小于等于零");
                    Log.Info(keyword + "称重重量不能小于等于零");
                    model.Success = false;
                    return model;
                }
                if (unit_type == "1")
                {
                    sl *= 2;
                }
                dj = je / sl;
                sp.dj_hy = dj;
            }
            else if (barcode_type == "5")
            {
                if (keyword.Length != 18)
                {
                    model.Message.Add("条码长度不符合");
                    model.Success = false;
                    Log.Info(keyword + "条码长度不符合");
                    return model;
                }
                // Type 5 holds the weight, then the unit price with barcode_dj_digit decimals. The
                // amount is computed, so weight 1.5 at unit price 8 gives je 12.
                decimal.TryParse(keyword.Substring(7, 5).Insert(5 - digit, "."), out sl);
                decimal.TryParse(keyword.Substring(12, 5).Insert(5 - barcode_dj_digit, "."), out dj);
                if (sl <= 0)
                {
                    model.Message.Add("称重重量不能小于等于零");
                    model.Success = false;
                    Log.Info(keyword + "称重重量不能小于等于零");
                    return model;
                }
                if (dj <= 0)
                {
                    model.Message.Add("称重单价不能小于等于零");
                    model.Success = false;
                    Log.Info(keyword + "称重单价不能小于等于零");
                    return model;
                }
                if (unit_type == "1")
                {
                    sl *= 2;
                }
                je = sl * dj;
                sp.dj_hy = dj;
            }
            else if (barcode_type == "6")
            {
                if (keyword.Length != 18)
                {
                    model.Message.Add("条码长度不符合");
                    model.Success = false;
                    Log.Info(keyword + "条码长度不符合");
                    return model;
                }
                // Type 6 holds the unit price first and then the weight; otherwise it matches type
                // 5.
                decimal.TryParse(keyword.Substring(7, 5).Insert(5 - barcode_dj_digit, "."), out dj);
                decimal.TryParse(keyword.Substring(12, 5).Insert(5 - digit, "."), out sl);
                if (sl <= 0)
                {
                    model.Message.Add("称重重量不能小于等于零");
                    model.Success = false;
                    Log.Info(keyword + "称重重量不能小于等于零");
                    return model;
                }
                if (dj <= 0)
                {
                    model.Message.Add("称重单价不能小于等于零");
                    model.Success = false;
                    Log.Info(keyword + "称重单价不能小于等于零");
                    return model;
                }
                if (unit_type == "1")
                {
                    sl *= 2;
                }
                je = sl * dj;
                sp.dj_hy = dj;
            }
            else
            {
                // Any barcode_type other than "1" to "6" fails with "barcode type not configured".
                model.Message.Add("未配置条形码类型");
                model.Success = false;
                Log.Info(keyword + "未配置条形码类型");
                return model;
            }
            // The three values pass through the Digit extension with the weight, amount and price
            // digit counts before being returned.
            sp.sl = sl.Digit(digit);
            sp.je = je.Digit(je_digit);
            sp.dj = dj.Digit(dj_digit);
            model.Data = sp;
            model.Success = true;
            return model;
        }

        /// <summary>
        /// Loads the "Lib" assembly resources only when the file at PublicUtil.LibDLL exists. A
        /// missing file leaves the cache null, so the check repeats on each access.
        /// </summary>
        public ResourceManager RM
        {
            get
            {
                if (_rm == null)
                {
                    if (File.Exists(PublicUtil.LibDLL))
                    {
                        var assembly = System.Reflection.Assembly.Load("Lib");
                        _rm = new ResourceManager("Lib.Properties.Resources", assembly);
                    }
                }
                return _rm;
            }
        }

        public Bitmap GetBitmap(string name)
        {
            // Removes the "AIPIC\" folder prefix and the ".jpg" suffix so the path matches the
            // resource name. "AIPIC\apple.jpg" looks up "apple".
            var str = name.Replace("AIPIC\\", "").Replace(".jpg", "");
            // Returns null when RM is null or the name is not found. A resource that is not a
            // Bitmap makes the cast throw.
            var bitmap = (Bitmap)RM?.GetObject(str);
            return bitmap;
        }

        /// <summary>
        /// Uses reflection to pick the scale-barcode handler class for barcode_type, or for
        /// barcode_type2 when type is 2. Unknown codes get the weight-only handler. The result is
        /// null if the class is not found or is not a Line_Handle_dzcBLL.
        /// </summary>
        public Line_Handle_dzcBLL CreateInstance(int type = 1)
        {
            var fullName = "BLL.Line_Handle_dzc_zlBLL";
            var type1 = barcode_type;
            if (type == 2)
            {
                type1 = barcode_type2;
            }
            switch (type1)
            {
                case "1":
                    fullName = "BLL.Line_Handle_dzc_zlBLL";
                    break;

                case "2":
                    fullName = "BLL.Line_Handle_dzc_jeBLL";
                    break;

                case "3":
                    fullName = "BLL.Line_Handle_dzc_je_zlBLL";
                    break;

                case "4":
                    fullName = "BLL.Line_Handle_dzc_zl_jeBLL";
                    break;

                case "5":
                    fullName = "BLL.Line_Handle_dzc_zl_djBLL";
                    break;

                case "6":
                    fullName = "BLL.Line_Handle_dzc_dj_zlBLL";
                    break;

                default:
                    fullName = "BLL.Line_Handle_dzc_zlBLL";
                    break;
            }
            return Assembly.GetExecutingAssembly().CreateInstance(fullName) as Line_Handle_dzcBLL;
        }



        /// <summary>
        /// Resolves one scanned code into a single sale Line with quantity 1 and no discount. It
        /// tries the local barcode search, then the scale handler, then the server lookup, which
        /// saves any server item to the local database. Codes that match several goods, or none,
        /// fail.
        /// </summary>
        public BaseResult Execute(string code)
        {
            var result = new BaseResult() { Success = true };
            try
            {
                var spList = new List<Tb_Shopsp>();
                try
                {
                    // If this search throws, result keeps its starting Success of true with no
                    // data. The scale branch is then skipped, and control drops to the server
                    // lookup below.
                    result = new SearchBarcodeDAL(dbType).Search(code);
                }
                catch (Exception e)
                {
                    Log.Info(string.Format("SearchBarcodeDAL=>{0}", e));
                }
                if (!result.Success)
                {
                    if ((code.Length == 13 || code.Length == 18) && code.Substring(0, 2) == dzc_bs)
                    {
                        // Only the barcode_type handler is tried here, unlike Search, and a code
                        // it does not accept fails with "scale code length invalid".
                        var handledzcBLL = CreateInstance();
                        result.Success = handledzcBLL.of_isdzcsp(code);
                        if (!result.Success)
                        {
                            result.Message.Add("称重码长度无效");
                            return result;
                        }
                        result = handledzcBLL.of_analyz(code);
                        if (!result.Success)
                        {
                            // When scale analysis fails, the code is searched again as an ordinary
                            // barcode.
                            result = new SearchBarcodeDAL(dbType).Search(code);
                        }
                    }
                }

                if (result.Success && result.Data is List<Tb_Shopsp>)
                {
                    spList = result.Data as List<Tb_Shopsp>;
                }
                else if (result.Success)
                {
                    Line line;
                    // A scale result that is already a Line is logged and returned as is, skipping
                    // the quantity-1 mapping below.
                    if ((line = result.Data as Line) != null)
                    {
                        Log.Info(string.Format("     商品id: {0} 编码: {1} 条码:{2} 名称: {3} 数量: {4} 单价: {5} 金额: {6} 折扣:{7} 原价:{8}", line.id, line.bm, line.barcode, line.mc, line.sl, line.dj, line.je, line.zk, line.dj_ls));
                        result.Data = line;
                        return result;
                    }
                }
                if (spList == null || spList.Count == 0)
                {
                    try
                    {
                        var bll = new Tb_ShopspBLL();
                        // Asks the barcode service (per the inline note) for the code. Only a
                        // reply whose JSON source is "server" is used; any other reply leaves the
                        // list empty, and it ends as "not recorded".
                        result = bll.GetShopspByBarcode(code, "0"); //服务条码搜索
                        if (result.Success && result.Data != null && Utility.JsonConvert.DeserializeObject<Model.Tb_ShopspService>(result.Data.ToString()).source == "server")
                        {
                            var tempSp = Utility.JsonConvert.DeserializeObject<Model.Tb_Shopsp>(result.Data.ToString());
                            if (tempSp != null)
                            {
                                // nlast is reset to 0 before the item is added and the list is
                                // inserted into the local table through AddRang.
                                tempSp.nlast = 0;
                            }
                            spList.Add(tempSp);
                            Log.Info("     开始插入本地数据库");
                            bll.AddRang(spList);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any error in the server lookup or the local insert is logged and
                        // reported as "not recorded".
                        Log.Error(e);
                        result.Success = false;
                        result.Message.Clear();
                        result.Message.Add("未录入此条码(" + code + ")");
                        return result;
                    }
                    if (spList == null || spList.Count == 0)
                    {
                        result.Success = false;
                        result.Message.Clear();
                        result.Message.Add("未录入此条码(" + code + ")");
                        return result;
                    }
                }
                else if (spList != null && spList.Count > 1)
                {
                    // More than one local match is refused outright, because a single scan cannot
                    // choose between them.
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("此条码(" + code + ")有多个商品，不能购买！");
                    return result;
                }
                // Maps the first match to a Line: quantity 1, discount 1 and retail price as the
                // price. At price 3.456 with two price digits, dj is 3.456 passed through Digit,
                // and je and je_zk are that times 1.
                var firstItem = spList.FirstOrDefault();
                var line1 = EntityUtil.Mapper<Line, Tb_Shopsp>(firstItem);
                line1.xh = 1;
                line1.sl = 1;
                line1.dj_ls = firstItem.dj_ls.Digit(dj_digit);
                line1.dj = firstItem.dj_ls.Digit(dj_digit);
                line1.id_shopsp = firstItem.id;
                line1.je = (line1.dj * line1.sl).Digit(je_digit);
                line1.zk = 1;
                line1.je_zk = (line1.dj * line1.sl * line1.zk).Digit(je_digit);
                line1.is_dj_hy = 0;
                Log.Info(string.Format("     商品id: {0} 编码: {1} 条码:{2} 名称: {3} 数量: {4} 单价: {5} 金额: {6} 折扣:{7} 原价:{8}", line1.id, line1.bm, line1.barcode, line1.mc, line1.sl, line1.dj, line1.je, line1.zk, line1.dj_ls));
                result.Data = line1;
            }
            catch (Exception e)
            {
                Log.Info(string.Format("CodeSpBLL=>Execute=>{0}", e));
            }
            return result;
        }

        /// <summary>
        /// 快捷键搜索
        /// </summary>
        /// <param name="key">快捷键</param>
        /// <returns></returns>
        public BaseResult ShortcutsKeySp(string key)
        {
            // Returns the items bound to a shortcut key. Success is true only when at least one is
            // found, and a failure carries no message.
            var model = new BaseResult();
            var list = new Ts_KeyDAL(dbType).SearchByKey(key);
            if (list.Count > 0)
            {
                model.Success = true;
                model.Data = list;
            }
            else
            {
                model.Success = false;
            }
            return model;
        }

        /// <summary>
        /// Gives scan feedback chosen by open_smspok: "1" beeps, "2" plays a hardware voice prompt,
        /// and "3" speaks text aloud. Any other value stays silent. type 1 is used after a
        /// successful search and speaks val; type 2 speaks the localized deletion-success text
        /// instead.
        /// </summary>
        public void smspok(string val, int type = 1)
        {
            if (type == 1)
            {
                switch (open_smspok)
                {
                    case "1":
                        UtilityWindowsAPI.MessageBeep(0x1f4);
                        break;

                    case "2":
                        {
                            var type2 = VoiceType.DeleteCode;
                            new Hardware().AsyncCall(type2);
                            break;
                        }
                    case "3":
                        // A null name is replaced with an empty string before it is spoken.
                        SpeechUtil.Speaking(val ?? "");
                        break;
                }
            }
            else if (type == 2)
            {
                switch (open_smspok)
                {
                    case "1":
                        UtilityWindowsAPI.MessageBeep(0x1f4);
                        break;

                    case "2":
                        {
                            var sp = VoiceType.DeleteSuccess;
                            new Hardware().AsyncCall(sp);
                            break;
                        }
                    case "3":
                        SpeechUtil.Speaking(LangUtil.GetLanguageText("删除成功") ?? "");
                        break;
                }
            }
        }
        /// <summary>
        /// Each instance starts with its own empty list, unlike the static ini caches above.
        /// </summary>
        public List<shopsp_pic> _shopsp_pics = new List<shopsp_pic>();
    }
}
