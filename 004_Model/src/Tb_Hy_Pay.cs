/*
 * Data shapes for member amounts and points. hy_data carries a member id, an amount and a
 * password; hy_data_refund carries the same without the password. hyPayResult holds added amounts
 * and resulting balances, and hyPay_Jf_Result nests a list of them under BatchConsume. The
 * remaining classes hold monthly figures, payable amounts and points records.
 */
using System.Collections.Generic;

namespace Model
{
    public class hy_data
    {
        public string id_hy { get; set; }
        public decimal je { get; set; }
        public string password { get; set; }
    }

    public class hy_data_refund
    {
        public string id_hy { get; set; }
        public decimal je { get; set; }
    }

    public class hyPayResult
    {
        public string id_hy { get; set; }
        public decimal add_je { get; set; }
        public decimal add_je_zs { get; set; }
        public decimal je_qm { get; set; }
        public decimal je_qm_zs { get; set; }
    }

    public class hyPay_Jf_Result
    {
        /// <summary>
        /// add_jf is a string while jf_qm is a decimal, so combining them needs a parse first.
        /// </summary>
        public string add_jf { get; set; }
        public decimal jf_qm { get; set; }
        public List<hyPayResult> BatchConsume { get; set; }
    }

    public class hy_czk_use_je_month
    {
        /// <summary>
        /// String balances sit beside decimal monthly figures. left_je_month is stored as given and
        /// is not computed from je_month in this class.
        /// </summary>
        public string jf_qm { get; set; }
        public string je_qm { get; set; }
        public string id_hy_interface { get; set; }
        public string je_qm_zs { get; set; }
        public decimal je_month { get; set; }
        public string je_qm_all { get; set; }
        public decimal left_je_month { get; set; }
    }

    public class hyPay_Jf_dx
    {
        public string add_jf { get; set; }
        public string jf_qm { get; set; }
    }

    public class hy_can_pay
    {
        /// <summary>
        /// Three independent decimals. canpay_service_total is not derived from the other two here.
        /// </summary>
        public decimal canpay_local { get; set; }
        public decimal canpay_service { get; set; }
        public decimal canpay_service_total { get; set; }
    }

    public class hy_jf
    {
        public string id_cyuser { get; set; }
        public string id_merchant { get; set; }
        public string id { get; set; }
        public string id_shop { get; set; }
        public string id_hy { get; set; }
        public string id_hy_interface { get; set; }
        public decimal jf_qm { get; set; }
        public string recodekey { get; set; }
    }
}
