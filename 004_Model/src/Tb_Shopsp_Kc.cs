namespace Model
{
    /// <summary>
    /// 商品、库存 ，对于UI界面展示
    /// 此类包含了库存、与商品的所有字段
    /// 服务端与手机端返回的SQL查询语句中的列名会包含所有Tb_Shopsp的表头、库存表头相关的东西，所以在C#客户端中总是按此格式解析
    /// </summary>
    public class Tb_Shopsp_Kc : Tb_Shopsp
    {
        /// <summary>
        /// 商品折扣
        /// </summary>
        public decimal zk { get; set; }
        /// <summary>
        /// 是否选中行
        /// </summary>
        public bool select_check { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public int? xh { get; set; }
        /// <summary>
        /// 退货时的原单价
        /// </summary>
        public decimal dj_last { get; set; }
        /// <summary>
        /// 折后单价
        /// </summary>
        public decimal dj { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal sl { get; set; }
        /// <summary>
        /// 折后金额(数量*折后单价)
        /// </summary>
        public decimal je { get; set; }

        //条码标签打印
        /// <summary>
        /// 打印份数
        /// </summary>
        public int print_count { get; set; }
        /// <summary>
        /// 厂商名称
        /// </summary>
        public string gys { get; set; }
        /// <summary>
        /// 采购数量
        /// </summary>
        public decimal sl_cy { get; set; }
        /// <summary>
        /// 库存数量
        /// </summary>
        public decimal sl_kc { get; set; }

        /// <summary>
        /// 用于描述快速盘点中的商品库存变化前后的坐标值改变，0表示变化之前的库存示数，1代表盘点后变化之后的库存数量
        /// </summary>
        public string mc_desc { get; set; }
    }
}
