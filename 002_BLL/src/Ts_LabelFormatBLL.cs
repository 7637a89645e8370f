/*
 * Reads and writes label print formats through a DAL object, and turns product fields into the
 * text printed on a label. ConvertForamt takes one field name from a label design, a product row
 * and the local settings, and returns a display string. ConvertPrice and iskg help it with
 * weight-unit scaling. importDefaultLable seeds built-in label templates from embedded XML, parses
 * each one with DESerializer, and saves only those whose ID is not already stored. A flag kept
 * through Ts_LocalBLL lets later calls return early.
 */
using System;
using System.Collections.Generic;
using DAL;
using Model;
using Utility;

namespace BLL
{
    public class Ts_LabelFormatBLL : BaseBLL
    {
        /// <summary>
        /// Every data call in this class goes through this one instance. A field initializer cannot
        /// read instance members, so dbType must be a static member inherited from BaseBLL.
        /// </summary>
        private readonly Ts_LabelFormatDAL DAL = new Ts_LabelFormatDAL(dbType);
        /// <summary>
        /// Returns every stored label format exactly as the DAL yields them, with no filtering.
        /// </summary>
        public List<Ts_LabelFormat> Get()
        {
            return DAL.Get();
        }

        /// <summary>
        /// The int comes straight from DAL.Save, which importDefaultLable also uses for the seeded
        /// templates.
        /// </summary>
        public int Add(Ts_LabelFormat model)
        {
            return DAL.Save(model);
        }

        /// <summary>
        /// Passes the whole model to the DAL, which decides which of its values identify the row to
        /// remove.
        /// </summary>
        public bool delete(Ts_LabelFormat model)
        {
            return DAL.delete(model);
        }

        /// <summary>
        /// Passes the DAL's success flag through unchanged.
        /// </summary>
        public bool Update(Ts_LabelFormat labelFormat)
        {
            return DAL.Update(labelFormat);
        }

        /// <summary>
        /// 按标签格式 ID 取一条
        /// </summary>
        public Ts_LabelFormat GetItemById(object param = null)
        {
            // The lookup key is wrapped in an anonymous object whose ID property names the filter
            // column. With the default null argument, ID is null.
            return DAL.GetItem(new { ID = param });
        }

        /// <summary>
        /// Maps one label field name to printable text. Special names use computed dates, local
        /// settings or unit-adjusted prices. Any other name is read from the product by reflection,
        /// so design fields such as mc, gg or barcode need no case here.
        /// </summary>
        public string ConvertForamt(string field, Tb_Shopsp_Query model, ParameterModel local)
        {
            // Every branch below assigns result, so this initial value is never returned.
            string result="";
            switch (field)
            {
                // The unit price suffix shows "pcs" for items sold by count and the product's own
                // unit otherwise. For example, a weighed item with dw "kg" gives the localised
                // "元/" followed by "kg".
                case "dj_dw":
                    result =Utility.LangUtil.GetLanguageText("元/")+(model.flag_czfs==(int)Tb_Shopsp.CZFS.Quantity?Utility.LangUtil.GetLanguageText("pcs"): model.dw);
                    break;
                // The weighed branch joins the literal prefix to dw without the language lookup
                // that the counted branch uses.
                case "zl_dw":
                    result =model.flag_czfs == (int)Tb_Shopsp.CZFS.Quantity ? Utility.LangUtil.GetLanguageText("数量/pcs") : "重量/" + model.dw;
                    break;
                // These two cases are variants of the two above with a fixed "500g" in place of
                // the product unit for weighed items.
                case "dj_dw_500g":
                    result =Utility.LangUtil.GetLanguageText("元/")+ (model.flag_czfs == (int)Tb_Shopsp.CZFS.Quantity ? Utility.LangUtil.GetLanguageText("pcs") : "500g");
                    break;
                case "zl_dw_500g":
                    result =model.flag_czfs == (int)Tb_Shopsp.CZFS.Quantity ? Utility.LangUtil.GetLanguageText("数量/pcs") : Utility.LangUtil.GetLanguageText("重量/500g");
                    break;
                // The three time-based fields read the clock at call time. Labels printed across a
                // minute or day boundary can therefore differ.
                case "date":
                    result = DateTime.Now.ToString("yyyy-MM-dd");
                    break;
                case "sys_today":
                    result = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    break;
                case "time":
                    result = DateTime.Now.ToString("HH:mm");
                    break;
                // These fields come from the local settings object rather than the product, so
                // they are the same on every label in a run.
                case "dzc_code":
                    result = local.dzc_code;
                    break;
                case "id_shop":
                    result = local.mc_shop;
                    break;
                case "bm_user":
                    result = local.bm_user;
                    break;
                // The expiry date is today plus the product's yxq days. For example, yxq 30 on a
                // call made on the 1st of a 31-day month gives the 31st. A zero yxq gives today.
                case "yxq_date":
                    result = DateTime.Now.AddDays(model.yxq).ToString("yyyy-MM-dd");
                    break;
                // The retail price is first rescaled by ConvertPrice for the configured unit pair,
                // then passed through Digit with the precision from local.dj_digit.
                case "dj_ls":
                    result = ConvertPrice(local, model.dj_ls, model.flag_czfs).Digit(local.dj_digit).ToString();
                    break;
                // The quantity is doubled only when unit_type is "1" or "2" and the item is
                // weighed. For example, sl 1.5 prints as 3.0. All other combinations print sl as
                // stored.
                case "zl_500g":
                    result = (local.unit_type == "1" || local.unit_type == "2") && model.flag_czfs == (int)Tb_Shopsp.CZFS.Weight ? (model.sl*2).ToString() : model.sl.ToString(); 
                    break;
                // This mirrors zl_500g and halves the price under the same condition, so 20
                // becomes 10 before Digit is applied with je_digit. Counted items, and unit_type
                // values other than "1" or "2", keep the stored price.
                case "dj_500g":
                    result = (local.unit_type == "1" || local.unit_type == "2") && model.flag_czfs == (int)Tb_Shopsp.CZFS.Weight ? (model.dj_ls/2).Digit(je_digit).ToString() : model.dj_ls.Digit(je_digit).ToString(); 
                    break;
               // iskg decides this case, so the unit is replaced whenever dw is a kilogram
               // spelling, whether or not the item is weighed.
               case "dw_jin":
                    result = (iskg(model.dw))? "斤" :model.dw ; 
                    break;
                // The price is halved only when dw is a kilogram spelling and the item is weighed.
                // For example, dj_ls 30 with dw "KG" gives 15.
                case "dj_ls_jin":
                    result = (iskg(model.dw) && model.flag_czfs == (int)Tb_Shopsp.CZFS.Weight) ? (model.dj_ls/2).Digit(je_digit).ToString() : model.dj_ls.Digit(je_digit).ToString(); 
                    break;
                // A zero member price means none is set, so the retail price is used in its place.
                // The result is halved under the same kilogram-and-weight test as dj_ls_jin. For
                // example, dj_hy 0 and dj_ls 30 with dw "kg" on a weighed item gives 15.
                case "dj_hy_jin":
                    var dj_hy = model.dj_hy == 0 ? model.dj_ls.Digit(je_digit) :  model.dj_hy.Digit(je_digit);
                    // Digit is applied again after halving because dividing by two can add a
                    // decimal place beyond je_digit.
                    result = (iskg(model.dw) && model.flag_czfs == (int)Tb_Shopsp.CZFS.Weight) ? (dj_hy / 2).Digit(je_digit).ToString() : dj_hy.Digit(je_digit).ToString() ; 
                    break;
                case "address":
                    result = local.address;
                    break;
                // The special price uses the inherited dj_digit precision, not local.dj_digit as
                // the dj_ls case does.
                case "dj_tj":
                    result = model.dj_tj.Digit(dj_digit).ToString();
                    break;
                // This uses the same zero-means-unset fallback to the retail price as dj_hy_jin,
                // but without any unit halving.
                case "dj_hy":
                    result = model.dj_hy == 0 ? model.dj_ls.Digit(je_digit).ToString() : model.dj_hy.Digit(je_digit).ToString();
                    break;
                // This field name differs from the product property it reads, so it cannot go
                // through the reflection default.
                case "bar_text_code":
                    result = model.barcode;
                    break;
                // Appending "" turns a null reflection result into an empty string instead of
                // null.
                default:
                    result = Utility.ReflectUtil.GetProperties<Tb_Shopsp_Query>(model, field) + "";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Rescales a per-unit retail price between the unit type in cc_unit_type and the one in
        /// unit_type. Counted items return early and unchanged. A "1"/"3-4" pair halves the price,
        /// for example 10 becomes 5, and a "2"/"1-2" pair doubles it, for example 10 becomes 20.
        /// Every other combination, including unknown codes, returns dj_ls as passed in.
        /// </summary>
        private decimal ConvertPrice( ParameterModel local, decimal dj_ls, int flag_czfs)
        {
            decimal result = dj_ls;
            if (flag_czfs == (int)Tb_Shopsp.CZFS.Quantity)
            {
                return result;
            }
            if (local.cc_unit_type == "1" && (local.unit_type == "1" || local.unit_type == "2"))
            {
                return result;
            }
            else if (local.cc_unit_type == "1" && (local.unit_type == "3" || local.unit_type == "4"))
            {
                return dj_ls / 2;
            }
            else if (local.cc_unit_type == "2" && (local.unit_type == "1" || local.unit_type == "2"))
            {
                return dj_ls * 2;
            }
            else if (local.cc_unit_type == "2" && (local.unit_type == "3" || local.unit_type == "4"))
            {
                return result;
            }
            return result;
        }

        /// <summary>
        /// Case-insensitively matches the Latin spelling "kg", and matches the Chinese unit
        /// exactly. dw must not be null: a null value fails the first equality and then throws on
        /// ToLower.
        /// </summary>
        private bool iskg(string dw)
        {
            if (dw == "公斤" || dw.ToLower() == "kg")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Seeds the built-in label templates at most once per installation, as recorded by a UI
        /// setting. A stored value of "1" skips all work. Templates whose ID already exists are
        /// left untouched, so user edits to them survive.
        /// </summary>
        public void importDefaultLable()
        {
            Ts_LocalBLL localBLL = new Ts_LocalBLL();
            string value = localBLL.GettUIIni("isIsertDefaultLable");
            if (value == "1") {
                return;
            }
            // Each key repeats the ID element inside its XML. The key is used only for the
            // existence check, and the saved row takes its ID from the parsed XML.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("EDA9B812-476A-4EA8-8175-BECEBD847808", "<label><ID>EDA9B812-476A-4EA8-8175-BECEBD847808</ID><Bm /><Xh>82a9bf20-cdf8-4735-a3f8-5839838c759d</Xh><Bm_labeltype>2</Bm_labeltype><Name>25mm*15mm热敏不干胶标签纸</Name><Height>60</Height><Width>100</Width><Top_margin>1</Top_margin><Bottom_margin>1</Bottom_margin><Left_margin>3</Left_margin><Right_margin>2</Right_margin><Row_spacing>0</Row_spacing><Column_spacing>3</Column_spacing><Column_num>1</Column_num><Row_num>3</Row_num><Designfile>[{'Height':32,'Width':88,'X':4,'Y':24,'FontFamily':'微软雅黑','FontSize':14.0,'FontStyle':'0','LabelName':'','LabelField':'barcode','Angle':0,'Border':'','TextAlign':3,'TabIndex':0,'BarcodeFormat':2},{'Height':16,'Width':80,'X':12,'Y':4,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'名称','LabelField':'mc','Angle':0,'Border':'','TextAlign':1,'TabIndex':1,'BarcodeFormat':0}]</Designfile><Printfile></Printfile><Printername></Printername><Flag_default></Flag_default><UnitConvert></UnitConvert></label>");
            dic.Add("2D9F7E09-244F-460C-AE91-43CFA08ADC5B", "<label><ID>2D9F7E09-244F-460C-AE91-43CFA08ADC5B</ID><Bm /><Xh>b7cb06fe-bba8-4bcc-9791-2e82f8b4fcfb</Xh><Bm_labeltype>2</Bm_labeltype><Name>30mm*20mm热敏不干胶标签纸</Name><Height>80</Height><Width>120</Width><Top_margin>1</Top_margin><Bottom_margin>1</Bottom_margin><Left_margin>2</Left_margin><Right_margin>2</Right_margin><Row_spacing>0</Row_spacing><Column_spacing>2</Column_spacing><Column_num>3</Column_num><Row_num>1</Row_num><Designfile>[{'Height':40,'Width':112,'X':4,'Y':20,'FontFamily':'微软雅黑','FontSize':14.0,'FontStyle':'0','LabelName':'','LabelField':'barcode','Angle':0,'Border':'','TextAlign':3,'TabIndex':0,'BarcodeFormat':2},{'Height':16,'Width':108,'X':4,'Y':4,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'名称','LabelField':'mc','Angle':0,'Border':'','TextAlign':1,'TabIndex':1,'BarcodeFormat':0},{'Height':16,'Width':44,'X':4,'Y':60,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'零售价: ','LabelField':'','Angle':0,'Border':'none_border','TextAlign':3,'TabIndex':2,'BarcodeFormat':0},{'Height':16,'Width':64,'X':48,'Y':60,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'零售价','LabelField':'dj_ls','Angle':0,'Border':'','TextAlign':1,'TabIndex':3,'BarcodeFormat':0}]</Designfile><Printfile></Printfile><Printername></Printername><Flag_default></Flag_default><UnitConvert></UnitConvert></label>");
            dic.Add("C5D8C425-A88C-452B-8902-109E0A3C136C", "<label><ID>C5D8C425-A88C-452B-8902-109E0A3C136C</ID><Bm /><Xh>d00de9b0-a785-4548-ab13-c664848bce37</Xh><Bm_labeltype>2</Bm_labeltype><Name>32mm*19mm热敏不干胶标签纸</Name><Height>76</Height><Width>128</Width><Top_margin>1</Top_margin><Bottom_margin>1</Bottom_margin><Left_margin>2</Left_margin><Right_margin>2</Right_margin><Row_spacing>0</Row_spacing><Column_spacing>2</Column_spacing><Column_num>3</Column_num><Row_num>1</Row_num><Designfile>[{'Height':40,'Width':116,'X':4,'Y':28,'FontFamily':'微软雅黑','FontSize':14.0,'FontStyle':'0','LabelName':'','LabelField':'barcode','Angle':0,'Border':'','TextAlign':3,'TabIndex':0,'BarcodeFormat':2},{'Height':20,'Width':120,'X':4,'Y':4,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'名称','LabelField':'mc','Angle':0,'Border':'','TextAlign':1,'TabIndex':1,'BarcodeFormat':0}]</Designfile><Printfile></Printfile><Printername></Printername><Flag_default></Flag_default><UnitConvert></UnitConvert></label>");
            dic.Add("D12EA732-715D-437F-A7A5-87375109D83F", "<label><ID>D12EA732-715D-437F-A7A5-87375109D83F</ID><Bm /><Xh>0d93440d-3d00-430b-a015-8f658aecea99</Xh><Bm_labeltype>2</Bm_labeltype><Name>35mm*15mm热敏不干胶标签纸</Name><Height>60</Height><Width>140</Width><Top_margin>1</Top_margin><Bottom_margin>1</Bottom_margin><Left_margin>2</Left_margin><Right_margin>2</Right_margin><Row_spacing>0</Row_spacing><Column_spacing>2</Column_spacing><Column_num>2</Column_num><Row_num>1</Row_num><Designfile>[{'Height':40,'Width':132,'X':4,'Y':20,'FontFamily':'微软雅黑','FontSize':14.0,'FontStyle':'0','LabelName':'','LabelField':'barcode','Angle':0,'Border':'','TextAlign':3,'TabIndex':0,'BarcodeFormat':2},{'Height':16,'Width':112,'X':4,'Y':4,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'名称','LabelField':'mc','Angle':0,'Border':'','TextAlign':1,'TabIndex':1,'BarcodeFormat':0}]</Designfile><Printfile></Printfile><Printername></Printername><Flag_default></Flag_default><UnitConvert></UnitConvert></label>");
            dic.Add("C8B50457-3631-4871-82E5-B4844BA4B378", "<label><ID>C8B50457-3631-4871-82E5-B4844BA4B378</ID><Bm /><Xh>d27cafa9-e5a3-4b58-990b-8c3ec818e8ea</Xh><Bm_labeltype>2</Bm_labeltype><Name>35mm*25mm热敏不干胶标签纸</Name><Height>100</Height><Width>140</Width><Top_margin>1</Top_margin><Bottom_margin>1</Bottom_margin><Left_margin>2</Left_margin><Right_margin>2</Right_margin><Row_spacing>0</Row_spacing><Column_spacing>2</Column_spacing><Column_num>2</Column_num><Row_num>1</Row_num><Designfile>[{'Height':40,'Width':132,'X':4,'Y':20,'FontFamily':'微软雅黑','FontSize':14.0,'FontStyle':'0','LabelName':'','LabelField':'barcode','Angle':0,'Border':'','TextAlign':3,'TabIndex':0,'BarcodeFormat':2},{'Height':16,'Width':124,'X':4,'Y':4,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'名称','LabelField':'mc','Angle':0,'Border':'','TextAlign':1,'TabIndex':1,'BarcodeFormat':0},{'Height':16,'Width':44,'X':4,'Y':76,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'零售价: ','LabelField':'','Angle':0,'Border':'none_border','TextAlign':3,'TabIndex':2,'BarcodeFormat':0},{'Height':16,'Width':64,'X':48,'Y':76,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'零售价','LabelField':'dj_ls','Angle':0,'Border':'','TextAlign':1,'TabIndex':3,'BarcodeFormat':0},{'Height':16,'Width':28,'X':108,'Y':76,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'单位','LabelField':'dw','Angle':0,'Border':'','TextAlign':1,'TabIndex':4,'BarcodeFormat':0}]</Designfile><Printfile></Printfile><Printername></Printername><Flag_default></Flag_default><UnitConvert></UnitConvert></label>");
            dic.Add("6837A012-F791-4BF7-94E2-66DDB1F52A78", "<label><ID>6837A012-F791-4BF7-94E2-66DDB1F52A78</ID><Bm /><Xh>516a879b-fe1c-4da0-9eca-6b1767e9eff2</Xh><Bm_labeltype>2</Bm_labeltype><Name>60mm*40mm热敏不干胶标签纸</Name><Height>160</Height><Width>240</Width><Top_margin>1</Top_margin><Bottom_margin>1</Bottom_margin><Left_margin>1</Left_margin><Right_margin>0.5</Right_margin><Row_spacing>0</Row_spacing><Column_spacing>0</Column_spacing><Column_num>4</Column_num><Row_num>1</Row_num><Designfile>[{'Height':52,'Width':148,'X':8,'Y':100,'FontFamily':'微软雅黑','FontSize':14.0,'FontStyle':'0','LabelName':'','LabelField':'barcode','Angle':0,'Border':'','TextAlign':3,'TabIndex':0,'BarcodeFormat':2},{'Height':20,'Width':220,'X':8,'Y':8,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'名称','LabelField':'mc','Angle':0,'Border':'','TextAlign':1,'TabIndex':1,'BarcodeFormat':0},{'Height':16,'Width':52,'X':40,'Y':40,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'单位','LabelField':'dw','Angle':0,'Border':'','TextAlign':1,'TabIndex':2,'BarcodeFormat':0},{'Height':16,'Width':32,'X':4,'Y':40,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'单位: ','LabelField':'','Angle':0,'Border':'none_border','TextAlign':3,'TabIndex':3,'BarcodeFormat':0},{'Height':16,'Width':32,'X':4,'Y':64,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'规格: ','LabelField':'','Angle':0,'Border':'none_border','TextAlign':3,'TabIndex':4,'BarcodeFormat':0},{'Height':16,'Width':52,'X':40,'Y':64,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'规格','LabelField':'gg','Angle':0,'Border':'','TextAlign':1,'TabIndex':5,'BarcodeFormat':0},{'Height':16,'Width':48,'X':168,'Y':36,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'会员价: ','LabelField':'','Angle':0,'Border':'none_border','TextAlign':3,'TabIndex':6,'BarcodeFormat':0},{'Height':20,'Width':40,'X':172,'Y':60,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'会员价','LabelField':'dj_hy','Angle':0,'Border':'','TextAlign':1,'TabIndex':7,'BarcodeFormat':0},{'Height':16,'Width':48,'X':168,'Y':92,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'零售价: ','LabelField':'','Angle':0,'Border':'none_border','TextAlign':3,'TabIndex':8,'BarcodeFormat':0},{'Height':16,'Width':60,'X':172,'Y':112,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'零售价','LabelField':'dj_ls','Angle':0,'Border':'','TextAlign':1,'TabIndex':9,'BarcodeFormat':0}]</Designfile><Printfile></Printfile><Printername></Printername><Flag_default></Flag_default><UnitConvert></UnitConvert></label>");
            dic.Add("5FD00280-5429-4BFF-B05A-B609F0BC996A", "<label><ID>5FD00280-5429-4BFF-B05A-B609F0BC996A</ID><Bm /><Xh>acef4594-5a3d-4c7d-b409-855617736851</Xh><Bm_labeltype>2</Bm_labeltype><Name>60*40标价签</Name><Height>160</Height><Width>240</Width><Top_margin>0</Top_margin><Bottom_margin>0</Bottom_margin><Left_margin>0</Left_margin><Right_margin>0</Right_margin><Row_spacing>0</Row_spacing><Column_spacing>0</Column_spacing><Column_num>1</Column_num><Row_num>1</Row_num><Designfile>[{'Height':32,'Width':124,'X':4,'Y':92,'FontFamily':'微软雅黑','FontSize':14.0,'FontStyle':'0','LabelName':'','LabelField':'barcode','Angle':0,'Border':'','TextAlign':3,'TabIndex':0,'BarcodeFormat':2},{'Height':24,'Width':156,'X':76,'Y':4,'FontFamily':'微软雅黑','FontSize':10.0,'FontStyle':'1','LabelName':'名称','LabelField':'mc','Angle':0,'Border':'','TextAlign':3,'TabIndex':1,'BarcodeFormat':0},{'Height':20,'Width':36,'X':36,'Y':64,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'单位','LabelField':'dw','Angle':0,'Border':'','TextAlign':3,'TabIndex':2,'BarcodeFormat':0},{'Height':20,'Width':36,'X':36,'Y':40,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'规格','LabelField':'gg','Angle':0,'Border':'','TextAlign':3,'TabIndex':3,'BarcodeFormat':0},{'Height':20,'Width':60,'X':176,'Y':108,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'会员价','LabelField':'dj_hy','Angle':0,'Border':'','TextAlign':1,'TabIndex':4,'BarcodeFormat':0},{'Height':36,'Width':68,'X':160,'Y':56,'FontFamily':'微软雅黑','FontSize':11.0,'FontStyle':'1','LabelName':'零售价','LabelField':'dj_ls','Angle':0,'Border':'','TextAlign':3,'TabIndex':5,'BarcodeFormat':0},{'Height':20,'Width':36,'X':96,'Y':40,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'产地','LabelField':'cd','Angle':0,'Border':'','TextAlign':3,'TabIndex':6,'BarcodeFormat':0}]</Designfile><Printfile></Printfile><Printername></Printername><Flag_default></Flag_default><UnitConvert></UnitConvert></label>");
            dic.Add("5B5BF852-A81A-4B68-AE5E-6CFD7FE8828E", "<label><ID>5B5BF852-A81A-4B68-AE5E-6CFD7FE8828E</ID><Bm /><Xh>ab924d2b-d96c-4749-b456-613fef808f05</Xh><Bm_labeltype>2</Bm_labeltype><Name>80*40标价签</Name><Height>160</Height><Width>320</Width><Top_margin>0</Top_margin><Bottom_margin>0</Bottom_margin><Left_margin>0</Left_margin><Right_margin>0</Right_margin><Row_spacing>0</Row_spacing><Column_spacing>0</Column_spacing><Column_num>1</Column_num><Row_num>1</Row_num><Designfile>[{'Height':32,'Width':112,'X':4,'Y':96,'FontFamily':'微软雅黑','FontSize':10.0,'FontStyle':'0','LabelName':'','LabelField':'barcode','Angle':0,'Border':'','TextAlign':3,'TabIndex':0,'BarcodeFormat':2},{'Height':24,'Width':156,'X':156,'Y':4,'FontFamily':'微软雅黑','FontSize':10.0,'FontStyle':'1','LabelName':'名称','LabelField':'mc','Angle':0,'Border':'','TextAlign':3,'TabIndex':1,'BarcodeFormat':0},{'Height':24,'Width':48,'X':156,'Y':72,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'单位','LabelField':'dw','Angle':0,'Border':'','TextAlign':3,'TabIndex':2,'BarcodeFormat':0},{'Height':24,'Width':48,'X':156,'Y':104,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'规格','LabelField':'gg','Angle':0,'Border':'','TextAlign':3,'TabIndex':3,'BarcodeFormat':0},{'Height':20,'Width':60,'X':252,'Y':128,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'会员价','LabelField':'dj_hy','Angle':0,'Border':'','TextAlign':1,'TabIndex':4,'BarcodeFormat':0},{'Height':40,'Width':68,'X':244,'Y':68,'FontFamily':'微软雅黑','FontSize':11.0,'FontStyle':'1','LabelName':'零售价','LabelField':'dj_ls','Angle':0,'Border':'','TextAlign':3,'TabIndex':5,'BarcodeFormat':0},{'Height':24,'Width':48,'X':156,'Y':40,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'产地','LabelField':'cd','Angle':0,'Border':'','TextAlign':3,'TabIndex':6,'BarcodeFormat':0},{'Height':28,'Width':72,'X':40,'Y':36,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'编码','LabelField':'bm','Angle':0,'Border':'','TextAlign':1,'TabIndex':7,'BarcodeFormat':0}]</Designfile><Printfile></Printfile><Printername></Printername><Flag_default></Flag_default><UnitConvert></UnitConvert></label>");
            dic.Add("788D1979-B2C5-409B-8A08-CD9601C623E3", "<label><ID>788D1979-B2C5-409B-8A08-CD9601C623E3</ID><Bm /><Xh>6c5c563b-bd21-4722-b74a-f3971261ce06</Xh><Bm_labeltype></Bm_labeltype><Name>95*38标价签</Name><Height>152</Height><Width>380</Width><Top_margin>0</Top_margin><Bottom_margin>0</Bottom_margin><Left_margin>0</Left_margin><Right_margin>0</Right_margin><Row_spacing>0</Row_spacing><Column_spacing>0</Column_spacing><Column_num>1</Column_num><Row_num>1</Row_num><Designfile>[{'Height':16,'Width':120,'X':64,'Y':120,'FontFamily':'微软雅黑','FontSize':10.0,'FontStyle':'0','LabelName':'','LabelField':'barcode','Angle':0,'Border':'','TextAlign':3,'TabIndex':0,'BarcodeFormat':1},{'Height':20,'Width':240,'X':64,'Y':32,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'名称','LabelField':'mc','Angle':0,'Border':'','TextAlign':3,'TabIndex':1,'BarcodeFormat':0},{'Height':16,'Width':76,'X':228,'Y':92,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'单位','LabelField':'dw','Angle':0,'Border':'','TextAlign':1,'TabIndex':2,'BarcodeFormat':0},{'Height':16,'Width':76,'X':228,'Y':72,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'规格','LabelField':'gg','Angle':0,'Border':'','TextAlign':1,'TabIndex':3,'BarcodeFormat':0},{'Height':60,'Width':120,'X':64,'Y':52,'FontFamily':'微软雅黑','FontSize':11.0,'FontStyle':'1','LabelName':'零售价','LabelField':'dj_ls','Angle':0,'Border':'','TextAlign':3,'TabIndex':4,'BarcodeFormat':0},{'Height':16,'Width':76,'X':228,'Y':112,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'产地','LabelField':'cd','Angle':0,'Border':'','TextAlign':1,'TabIndex':5,'BarcodeFormat':0},{'Height':16,'Width':76,'X':228,'Y':52,'FontFamily':'微软雅黑','FontSize':9.0,'FontStyle':'0','LabelName':'编码','LabelField':'bm','Angle':0,'Border':'','TextAlign':1,'TabIndex':6,'BarcodeFormat':0}]</Designfile><Printfile></Printfile><Printername></Printername><Flag_default></Flag_default><UnitConvert></UnitConvert></label>");
            // Inserts only templates that are missing. Running this again after a partial failure
            // therefore adds just the remaining ones, without duplicates.
            foreach (var item in dic)
            {
                if (DAL.GetCount(new { ID = item.Key }) == 0)
                {
                    // DESerializer returns null on any parse or binding failure, and that result
                    // is passed to Save as is.
                    Ts_LabelFormat Model = DESerializer(item.Value);
                    DAL.Save(Model);
                    // value becomes "1" only when at least one template was inserted in this call.
                    // If all templates already existed, the value read at the start is written
                    // back unchanged.
                    value = "1";
                }
            }
            // The flag is written after the loop, so an exception part-way through leaves it unset
            // and the next call checks again.
            Ts_Local local = new Ts_Local { bm = "isIsertDefaultLable", value = value };
            localBLL.SaveUIIni(local);
        }

        /// <summary>
        /// Turns one &lt;label&gt; XML string into a Ts_LabelFormat by converting the XML to JSON
        /// and binding that JSON to the model. Element names such as Height or Designfile must
        /// therefore match property names the JSON binder recognises. Any exception during loading,
        /// conversion or binding makes the method return null rather than throw.
        /// </summary>
        public static Ts_LabelFormat DESerializer(string strXML)
        {
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // Clearing the resolver stops the document from fetching external DTDs or entities
                // while the string is loaded.
                doc.XmlResolver = null;
                doc.LoadXml(strXML);

                // The final argument true is passed so the JSON is shaped for binding straight to
                // the model's properties. Indented formatting affects only whitespace.
                var json = Utility.JsonConvert.SerializeXmlNode(doc, Newtonsoft.Json.Formatting.Indented, true);
                Ts_LabelFormat entityList = Utility.JsonConvert.DeserializeObject<Ts_LabelFormat>(json);
                return entityList;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
