using System;

namespace Model
{
    /// <summary>
    ///标签设计
    /// </summary>
    [Serializable]
    [Table("ts_labelformat")]
    public class Ts_LabelFormat
    {
        /// <summary>
        /// Property(false, true) on ID matches the other keyed id members in this model. Every
        /// size, margin, spacing and count in this class is a string, not a number. Layout code
        /// must parse Height, Width, the margins, the spacings, Row_num and Column_num itself. It
        /// must also decide what to do when any of them is empty or cannot be parsed.
        /// </summary>
        [Property(false, true)]
        public string ID { get; set; }

        /// <summary>
        /// 标签编码
        /// </summary>
        public string Bm { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public string Xh { get; set; }

        /// <summary>
        /// 标签类型
        /// </summary>
        public string Bm_labeltype { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 纸张高度
        /// </summary>
        public string Height { get; set; }

        /// <summary>
        /// 纸张宽度
        /// </summary>
        public string Width { get; set; }

        /// <summary>
        /// 上边距
        /// </summary>
        public string Top_margin { get; set; }

        /// <summary>
        /// 下边距
        /// </summary>
        public string Bottom_margin { get; set; }

        /// <summary>
        /// 左边距
        /// </summary>
        public string Left_margin { get; set; }

        /// <summary>
        /// 右边距
        /// </summary>
        public string Right_margin { get; set; }

        /// <summary>
        /// 行间隔
        /// </summary>
        public string Row_spacing { get; set; }

        /// <summary>
        /// 列间隔
        /// </summary>
        public string Column_spacing { get; set; }

        /// <summary>
        /// 列数量
        /// </summary>
        public string Column_num { get; set; }

        /// <summary>
        /// 行数量
        /// </summary>
        public string Row_num { get; set; }

        /// <summary>
        /// 客户端设计路径
        /// </summary>
        public string Designfile { get; set; }

        /// <summary>
        /// 客户端打印路径
        /// </summary>
        public string Printfile { get; set; }

        /// <summary>
        /// 打印机名称
        /// </summary>
        public string Printername { get; set; }

        /// <summary>
        /// 缺省标志
        /// </summary>
        public string Flag_default { get; set; }

        /// <summary>
        /// 打印方向
        /// </summary>
        public string UnitConvert { get; set; }
    }
}
