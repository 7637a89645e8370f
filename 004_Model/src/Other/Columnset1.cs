/*
 * Describes one configurable column as plain auto-properties: label and value text, styles,
 * placeholder, type, sort order, string row, column and width, and display and edit flags.
 */
namespace Model.Other
{    
    public class Columnset1
    {
        public string label { get; set; }
        public string value { get; set; }
        /// <summary>
        /// labelStyle is typed object, so any style shape fits here, while valueStyle is fixed to
        /// Valuestyle2.
        /// </summary>
        public object labelStyle { get; set; }
        public Valuestyle2 valueStyle { get; set; }
        public string placeholder { get; set; }
        /// <summary>
        /// 值得文本样式-自动换行
        /// </summary>
        public bool auto_wrap { get; set; }
        public string type { get; set; }
        public object componentProperty { get; set; }
        public int sort { get; set; }
        public string row { get; set; }
        public string column { get; set; }
        public string width { get; set; }
        /// <summary>
        /// 显示或隐藏
        /// </summary>
        public bool isShow { get; set; }
        public string alias { get; set; }
        /// <summary>
        /// 编辑状态
        /// </summary>
        public bool editState { get; set; }
    }
}
