/*
 * Serializable row shape for Td_Ls_Sk records; unset decimal fields read as 0.
 */
using System;

namespace JalriMex.EDI.Model
{
    [Serializable]
    public class Td_Ls_Sk
    {
        public Td_Ls_Sk() {
        }

        public string id_shop { get; set; }

        public string id { get; set; }

        public string id_bill { get; set; }

        public int xh { get; set; }

        public string id_pay { get; set; }

        public decimal je { get; set; }

        /// <summary>
        /// flag_sk is a byte, so only values from 0 to 255 can be held.
        /// </summary>
        public byte flag_sk { get; set; }

        public string dh_pay { get; set; }

        public string dh_msf { get; set; }

        public string dh_pay_msf { get; set; }

        public string id_hy { get; set; }

        public string membercard { get; set; }

        public decimal je_ye { get; set; }

        /// <summary>
        /// rq_create is kept as text, in whatever format the source supplied.
        /// </summary>
        public string rq_create { get; set; }

        public string id_yhq { get; set; }

        public string bm_yhq { get; set; }
    }
}
