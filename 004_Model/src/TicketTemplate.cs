/*
 * Holds layout settings; ticekthead_fontsize, content_fontsize and foot_fontsize start at 9 and
 * emptyrow at 0, while every header and footer text starts null. Nothing here fills one text from
 * another, so each of the six strings and the two centre strings must be set on its own.
 */
namespace Model
{
    public class TicketTemplate
    {
        /// <summary>
        /// 打印之前走纸
        /// </summary>
        public int emptyrow { get; set; }
        /// <summary>
        /// 头部字段打印字号根
        /// </summary>
        public int ticekthead_fontsize { get; set; } = 9;
        public int content_fontsize { get; set; } = 9;
        public int foot_fontsize { get; set; } = 9;
        // 头部1,尾部1
        public string ticekthead_1 { get; set; }
        // 头部2,头部3,,尾部2,3
        public string ticekthead_2 { get; set; }
        public string ticekthead_3 { get; set; }
        // 头部标题菜单
        public string ticekthead_center { get; set; }
        // 尾部1,尾部1
        public string foot_1 { get; set; }
        // 头部2,头部3,,尾部2,3
        public string foot_2 { get; set; }
        public string foot_3 { get; set; }
        // 尾部标题菜单
        public string foot_center { get; set; }
    }
}
