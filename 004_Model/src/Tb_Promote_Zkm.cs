/*
 * A flat row holding zkm with its date and time window, week and day strings, and rule fields. It
 * also carries a decimal result_1 and fields recording the shop, date and user of use.
 */
namespace Model
{
    public class Tb_Promote_Zkm
    {
        public string id { get; set; }

        public string id_bill { get; set; }

        public string id_billmx { get; set; }

        public string zkm { get; set; }

        public int sort_id { get; set; }

        /// <summary>
        /// day_b through days are strings, so no date, time or list format is checked here.
        /// </summary>
        public string day_b { get; set; }

        public string day_e { get; set; }

        public string time_b { get; set; }

        public string time_e { get; set; }

        public string weeks { get; set; }

        public string days { get; set; }

        public string rule_name { get; set; }

        public string dh { get; set; }

        public string bm_djlx { get; set; }

        public string id_object { get; set; }

        public string style { get; set; }

        public string strategy { get; set; }

        public decimal result_1 { get; set; }

        public string flag_zsz { get; set; }

        /// <summary>
        /// flag_reuse, flag_delete and flag_state are ints, like sort_id, and read 0 when unset.
        /// </summary>
        public int flag_reuse { get; set; }

        public string id_create { get; set; }

        public string rq_create { get; set; }

        public int flag_delete { get; set; }

        public int flag_state { get; set; }

        /// <summary>
        /// rq_lock and the *_use fields stay null until a caller sets them.
        /// </summary>
        public string rq_lock { get; set; }

        public string id_shop_use { get; set; }

        public string rq_use { get; set; }

        public string id_user_use { get; set; }

        public string dh_ls { get; set; }

        public string id_lszd { get; set; }
    }
}
