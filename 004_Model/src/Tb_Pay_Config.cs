/*
 * Maps a serializable tb_pay_config row that holds one parameter code and value for a shop and
 * payment type. A shop's settings for one type therefore take one row per parameter.
 */
using System;

namespace Model
{
    /// <summary>
    /// 门店支付参数（tb_pay_config）
    /// </summary>
    [Serializable]
    [Table("tb_pay_config")]
    public class Tb_Pay_Config
    {
        public string id { get; set; }
        public string id_shop { get; set; }
        /// <summary>
        /// 支付方式（PayType）
        /// </summary>
        public byte flag_type { get; set; }
        public string parmcode { get; set; }
        public string parmvalue { get; set; }
    }
}
