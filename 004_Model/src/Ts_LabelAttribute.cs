namespace Model
{
    /// <summary>
    /// 标签属性设置
    /// </summary>
    public class Ts_LabelAttribute
    {
        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 标签的x位置
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// 标签的Y位置
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// 字体名称
        /// </summary>
        public string FontFamily { get; set; }

        /// <summary>
        /// 字体大小
        /// </summary>
        public float FontSize { get; set; }

        /// <summary>
        /// 样式
        /// </summary>
        public string FontStyle { get; set; }

        /// <summary>
        /// 标签名称
        /// </summary>
        public string LabelName { get; set; }

        /// <summary>
        /// 打印字段名
        /// </summary>
        public string LabelField { get; set; }

        /// <summary>
        /// 旋转角度
        /// </summary>
        public int Angle { get; set; }

        /// <summary>
        /// 是否有边框
        /// </summary>
        public string Border { get; set; }

        /// <summary>
        /// 文本对齐方式
        /// </summary>
        public int TextAlign { get; set; }

        /// <summary>
        /// Tab键顺序
        /// </summary>
        public int TabIndex { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public int BarcodeFormat { get; set; }
    }
}
