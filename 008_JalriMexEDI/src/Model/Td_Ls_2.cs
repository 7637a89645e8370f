/*
 * Row shapes for Td_Ls_2 records. The base class lists the stored fields, Td_Ls_2_Query adds
 * fields for query results, and Td_Ls_2c_id_sp holds a single id.
 */
using System;

namespace JalriMex.EDI.Model
{
    /// <summary>
    /// The Serializable attribute allows binary serialization of instances; the attribute is not
    /// inherited, so Td_Ls_2_Query does not carry it.
    /// </summary>
    [Serializable]
    public class Td_Ls_2
    {
        public Td_Ls_2() {
        }

        public string id_shop { get; set; }

        public string id { get; set; }

        public string id_bill { get; set; }

        public int xh { get; set; }

        public string id_shopsp { get; set; }

        public string id_sp { get; set; }

        public string dw { get; set; }

        /// <summary>
        /// Numeric fields are non-nullable decimals, so an unset field reads as 0 rather than null.
        /// </summary>
        public decimal sl { get; set; }

        public decimal dj { get; set; }

        public decimal dj_hy { get; set; }

        public decimal dj_ls { get; set; }

        public decimal je { get; set; }

        public decimal zk { get; set; }

        public decimal je_zk { get; set; }

        public decimal je_yh { get; set; }

        public decimal je_yh_total { get; set; }

        public decimal je_yh_fp { get; set; }

        public decimal je_ys { get; set; }

        public decimal sl_cx { get; set; }

        public string id_billcx { get; set; }

        public string rulename_cx { get; set; }

        public decimal je_yh_cx { get; set; }

        public decimal sl_cx_zsz { get; set; }

        public string id_billcx_zsz { get; set; }

        public decimal je_yh_cx_zsz { get; set; }

        public string rulename_cx_zsz { get; set; }

        public decimal jf_sp { get; set; }

        public decimal jf_yd { get; set; }

        /// <summary>
        /// rq_create is kept as text, not DateTime, so its format is whatever the source supplied.
        /// </summary>
        public string rq_create { get; set; }

        public string bz { get; set; }

        public string id_timecard { get; set; }

        public decimal dj_tj { get; set; }

        public decimal je_payyh_fp { get; set; }

        public string taste { get; set; }

        public decimal dj_dabao { get; set; }

        public decimal je_dabao { get; set; }
    }

    /// <summary>
    /// 返回结果集
    /// </summary>
    public class Td_Ls_2_Query : Td_Ls_2
    {
        public Td_Ls_2_Query() {
        }

        public string rq { get; set; }
        public string dh { get; set; }
        /// <summary>
        /// flag_type and flag_channel are plain ints; nothing in this class ties them to
        /// Enums.FlagType.
        /// </summary>
        public int flag_type { get; set; }
        public int flag_channel { get; set; }
        public string id_table { get; set; }
        public string paihao { get; set; }
        /// <summary>
        /// 经办人
        /// </summary>
        public string id_jbr { get; set; }
        /// <summary>
        /// 会员
        /// </summary>
        public string id_hy { get; set; }
        /// <summary>
        /// 单据类型编码
        /// </summary>
        public string bm_djlx { get; set; }

    }
    /// <summary>
    /// Carries only an id property, for results that return just that column.
    /// </summary>
    public class Td_Ls_2c_id_sp
    {
        public string id { get; set; }
    }
}
