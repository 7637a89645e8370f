/*
 * Defines a paged listing: JfConvertQ carries one page of JfConvertQItem rows in rList together
 * with total, and each row can reference a JfConvertQ_Sp_coupon. None of the types has behaviour
 * or initialisers, so rList, sp_coupon and every string start null.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    public class JfConvertQItem
    {
        public int rowno { get; set; }
        public string mc_create { get; set; }
        public string mc_edit { get; set; }
        public string mc_shops { get; set; }
        public string mc_hyfllist { get; set; }
        public string mc_state { get; set; }
        public string mc_type_coupon { get; set; }
        public JfConvertQ_Sp_coupon sp_coupon { get; set; }

        public string id { get; set; }
        public string id_masteruser { get; set; }
        public string id_hyfllist { get; set; }
        public string id_shoplist { get; set; }
        public string rq_begin { get; set; }
        public string rq_end { get; set; }
        public string id_coupon { get; set; }
        public string mc_coupon { get; set; }
        public int flag_type_coupon { get; set; }
        /// <summary>
        /// rq_b_coupon and rq_e_coupon are non-nullable DateTime and read as DateTime.MinValue when
        /// unset, whereas rq_begin and rq_end above are strings.
        /// </summary>
        public DateTime rq_b_coupon { get; set; }
        public DateTime rq_e_coupon { get; set; }
        public int afterday_coupon { get; set; }
        public decimal je_coupon { get; set; }
        public decimal zk_coupon { get; set; }
        public int flag_yxq_coupon { get; set; }
        public decimal use_je_coupon { get; set; }
        public string use_sp_coupon { get; set; }
        public string photo_coupon { get; set; }
        public string fl_id_coupon { get; set; }
        public decimal jf_use { get; set; }
        public decimal sl_limit { get; set; }
        public decimal sl_sum { get; set; }
        public int flag_stop { get; set; }
        public int flag_delete { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public string id_edit { get; set; }
        public string rq_edit { get; set; }
        public string ts_b { get; set; }
        public string ts_e { get; set; }
        public string ts_type { get; set; }




    }

    public class JfConvertQ
    {
        public List<JfConvertQItem> rList { get; set; }
        /// <summary>
        /// total is set separately from rList, so rList.Count need not equal it; nothing here
        /// checks the two against each other.
        /// </summary>
        public int total { get; set; }
    }

    public class JfConvertQ_Sp_coupon
    {
        /// <summary>
        /// Every member name carries a string prefix, such as stringid_sp and stringmc; a
        /// name-based mapper will only fill them from source keys spelled the same way.
        /// </summary>
        public string stringid_sp { get; set; }
        public string stringstate_txt { get; set; }
        public string stringfl_id { get; set; }
        public string stringphoto { get; set; }
        public string stringmc { get; set; }
        public string stringgg { get; set; }
        public string stringdw { get; set; }
    }
}
