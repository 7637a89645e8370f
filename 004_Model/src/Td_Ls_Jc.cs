/*
 * Defines detail and stock rows, each with a Query subclass that adds display fields. The base
 * rows carry ids, barcode, unit and decimal quantities and prices; the subclasses add shopspCode,
 * shopspName, gg, a bool check flag and an Image, which is why System.Drawing is imported.
 * Jcresult carries the id and dh returned after saving.
 */
using System.Drawing;

namespace Model
{
    /// <summary>
    /// 订货单明细
    /// </summary>
	public 	class Td_Ls_Jc_2
    {
        public string id_shopsp { get; set; }
        public string id_kcsp { get; set; } 
		
		public string id_sp { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; } = "";
        /// <summary>
        /// dw above defaults to an empty string, so a new row never has a null dw unless one is
        /// set.
        /// </summary>
        public decimal zhl { get; set; }

        /// <summary>
        /// 期初数量
        /// </summary>
        public decimal sl { get; set; }
        /// <summary>
        /// 总数量
        /// </summary>
        public decimal sl_total { get; set; }
        public string barcode { get; set; }
        public decimal dj_jh { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal dj_ls { get; set; }
    }
    /// <summary>
    /// 订货单明细 显示所有
    /// </summary>
    public class Td_Ls_Jc_2_Query : Td_Ls_Jc_2
    {
        public string shopspCode { get; set; } = "";
        public string shopspName { get; set; } = "";
        public string gg { get; set; } = "";
        public bool ischeck { get; set; }
        public decimal dj_ls_total { get; set; }
        /// <summary>
        /// Image implements IDisposable and this class does not dispose it, so whoever assigns
        /// deleteimg owns its lifetime.
        /// </summary>
        public Image deleteimg { get; set; }
        public string bz { get; set; } = "";
    }
    /// <summary>
    /// 库存
    /// </summary>
	public class Td_Ls_Jc_Zb
    {
        /// <summary>
        /// 设主键
        /// </summary>
        public string id_kcsp { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string id_shopsp { get; set; }
        public string barcode { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string mc { get; set; }
        public string dw { get; set; }
        /// <summary>
        /// sl_in, sl_out and sl_qm are all stored values; this type does not compute sl_qm from the
        /// other two.
        /// </summary>
        public decimal sl_in { get; set; }

        public decimal sl_out { get; set; }
        /// <summary>
        /// 期末数量
        /// </summary>
        public decimal sl_qm { get; set; }
    }

    /// <summary>
    /// 库存 显示所有
    /// </summary>
    public class Td_Ls_Jc_Zb_Query : Td_Ls_Jc_Zb
    {
        public string shopspCode { get; set; } = "";
        public string shopspName { get; set; } = "";
        public string gg { get; set; } = "";
       
        public bool select_check { get; set; }
        public decimal dj_ls_total { get; set; }
        public decimal sl_qh { get; set; }
        public Image flag_select_checkImg { get; set; }

        /// <summary>
        /// Unlike bz on Td_Ls_Jc_2_Query, this bz has no default and starts as null.
        /// </summary>
        public string bz { get; set; }
    }

    /// <summary>
    /// 保存数据后需要返回的结果集
    /// </summary>
    public class Jcresult
    {
        public string id { get; set; }
        public string dh { get; set; }
    }

}
