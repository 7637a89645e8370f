using System;

namespace Model
{
	/// <summary>
	/// 票据模板信息表
    /// 标签类型(暂定) 1Tspl 2Epl
    /// 票据类型(暂定) 1Esc 2Pos
	/// </summary>
	[Table("Ts_Print_Template")]
	[Serializable]
	public class Ts_Print_Template
	{
		/// <summary>
		/// 编号
		/// </summary>
		[Model.Property(false, true)] public string Id { get; set; }

        /// <summary>
		/// 模板名称
		/// </summary>
		public string Name { get; set; }

        /// <summary>
		/// 打印类型1ESC协议2POS协议
		/// </summary>
		public int Type { get; set; }

		/// <summary>
		/// 打印样式1自定义2方法提取(用于在线模板使用)
		/// </summary>
		public string Style { get; set; } = "1";

        /// <summary>
		/// 字号(xxpx)
		/// </summary>
		public int Size { get; set; }

        /// <summary>
		/// 宽度(mm)
		/// </summary>
		public int Width { get; set; }

        /// <summary>
		/// 高度(mm)
		/// </summary>
		public int Height { get; set; }

        /// <summary>
		/// 属性json
		/// </summary>
		public string Attribute { get; set; }

        /// <summary>
		/// 端口号
		/// </summary>
		public string Port { get; set; }

        /// <summary>
		/// 参数
		/// </summary>
		public string Param { get; set; }

        /// <summary>
		/// 自定义打印机名称
		/// </summary>
		public string PrintName { get; set; }

        /// <summary>
		/// 打印次数
		/// </summary>
		public int Count { get; set; }

        /// <summary>
		/// 空白长度(mm)
		/// </summary>
		public int Blank { get; set; }

        /// <summary>
		/// 睡眠时间(毫秒)
		/// </summary>
		public int Sleep { get; set; }

        /// <summary>
		/// 0本地模板1线上模板
		/// </summary>
		public int flag_online { get; set; }

        /// <summary>
		/// 线上模板编码
		/// </summary>
		public string id_online { get; set; }

        /// <summary>
		/// 格式化语言(大B、小等)
		/// </summary>
		public string id_lang { get; set; }

        /// <summary>
        /// 字体系列
        /// </summary>
        public string FontFamily { get; set; } = "宋体";
    }

    /// <summary>
    /// One element placed on a print template: either fixed Text or a bound Field, with its font,
    /// alignment, position, size and visibility. FontSize starts at 9. FontFamily has no default
    /// here, unlike Ts_Print_Template.FontFamily, which starts as 宋体, so an element with no font
    /// given carries null. Bold and Visible start false, so an element built without setting
    /// Visible reads as hidden. textalign is a dotted string such as "left.middle".
    /// </summary>
    public class TemplateAttribute
    {
        /// <summary>
        /// 文字
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 字段
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// 字体系列
        /// </summary>
        public string FontFamily { get; set; }

        /// <summary>
        /// 是否加粗
        /// </summary>
        public bool Bold { get; set; }

        /// <summary>
        /// 文本对齐方式(left left.top left.middle ...)
        /// </summary>
        public string textalign { get; set; }

        /// <summary>
        /// XY
        /// </summary>
        public int LocationX { get; set; }

        /// <summary>
        /// XY
        /// </summary>
        public int LocationY { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// 对象名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 字符大小
        /// </summary>
        public int FontSize { get; set; } = 9;
    }
}
