namespace Model
{
    /// <summary>
    /// 商品分类
    /// </summary>
    public class Tb_Spfl
    {
        /// <summary>
        /// Categories form a tree through id_father pointing at another category's id. The flags
        /// are plain ints rather than enums, so values such as -1 for flag_kitchen pass unchecked;
        /// only flag_shop_notupdatedj is nullable.
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 母id
        /// </summary>
        public string id_father { get; set; }

        /// <summary>
        /// 名称(唯一性验证)
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string bm { get; set; }
        /// <summary>
        /// 将原来旧模型的flag_kitchen商品分类名称添加到路径上,从新定义为商品分类全路径,添加path时使用
        /// </summary>
        public string path { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int sort_id { get; set; }
        /// <summary>
        ///菜单打印 0:正常打印;1:商品分类下的商品打印到厨房打印机;-1:不直接打印(保存直接打印)
        /// </summary>
        public int flag_kitchen { get; set; }
        /// <summary>
        ///是否打印厨房单0:允许;1:不允许
        /// </summary>
        public int flag_noprintzl { get; set; }
        /// <summary>
        ///是否不允许促销0:允许;1:不允许
        /// </summary>
        public int flag_noczkpay { get; set; }
        /// <summary>
        ///flag_shop_notupdatedj
        /// </summary>
        public int? flag_shop_notupdatedj { get; set; }

        /// <summary>
        /// scan_out 扫描出单：0自动出单（默认）1人工出单，服务端生成单据时同步识别，并可以自定义增加
        /// 原表字段名删除，新增flag_touch字段，值为1时不展示在门店商品触屏中，但表格模式依旧展示
        /// </summary>
        public int flag_notouch { get; set; }

    }
    /// <summary>
    /// 商品分类，用于UI展示
    /// </summary>
    public class Tb_Spfl_Query:Tb_Spfl
    {
        public int xh { get; set; }
    }
}
