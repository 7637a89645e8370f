using System.Drawing;

namespace Model
{
    /// <summary>
    /// 工作流中心|付款方式
    /// </summary>
    public class Tb_Pay 
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 付款类型0现金1银行卡2预付卡3其他工具
        /// </summary>
        public int flag_type { get; set; }

        /// <summary>
        /// 停用标志0启用1停用
        /// </summary>
        public int flag_stop { get; set; }

        /// <summary>
        /// 缺省标志
        /// </summary>
        public string flag_default { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int sort_id { get; set; }

        /// <summary>
        /// ICON
        /// </summary>
        public Bitmap icon { get; set; }

        /// <summary>
        /// ICON按下
        /// </summary>
        public Bitmap icon_on { get; set; }

        /// <summary>
        /// 允许充值标志：0允许，1不允许
        /// </summary>
        public int flag_cz { get; set; }

        /// <summary>
        /// 无退款标志：0允许退款，1不允许
        /// </summary>
        public int flag_notk { get; set; }

        /// <summary>
        /// 系统预设标志：0（必填、可编辑、可删除），1（必填、不可编辑、不可删除）
        /// </summary>
        public int flag_system { get; set; }

        /// <summary>
        /// 零售单上显示的付款方式名称，如果为空，则显示“付款方式”
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 计算利润标志默认（0：计入利润；1：不计入利润）
        /// </summary>
        public int flag_nojf { get; set; }

        /// <summary>
        /// 可调现金退零标志（1可调；NULL 或 0不可调）
        /// </summary>
        public int? flag_tqx { get; set; }
        public string dm { get; set; }
        public int pay_kind { get; set; }
    }
}
