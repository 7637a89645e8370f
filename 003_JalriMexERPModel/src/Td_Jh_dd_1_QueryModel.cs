/*
 * Holds a bill header as a query returns it: the record's own columns plus name, contact, phone,
 * address and note strings for the parties prefixed shop_ and gys_. It carries no attributes and
 * no logic, and it serves as the head of Td_jh_dd_model.
 */
namespace JalriMex.ERP.Model
{
    /// <summary>，Td_Jh_dd_1_QueryModel
    /// </summary>
    public class Td_Jh_dd_1_QueryModel
    {
        
        #region 表结构
        public string ck_name { get; set; }
        public string shop_name { get; set; }
        public string shop_lxr { get; set; }
        public string shop_tel { get; set; }
        public string shop_address { get; set; }
        public string shop_bz { get; set; }
        public string gys_name { get; set; }
        public string gys_lxr { get; set; }
        public string gys_tel { get; set; }
        public string gys_address { get; set; }
        public string gys_bz { get; set; }
        public string jbr_name { get; set; }
        public string bm_djlx_name { get; set; }
        /// <summary>
        /// A string, while je_mxtotal and je_sf are decimals, so it needs parsing before use in
        /// sums.
        /// </summary>
        public string je_yf { get; set; }
        /// <summary>
        /// A non-nullable int, so it reads 0 when left unassigned.
        /// </summary>
        public int finish_th { get; set; }
        public string create_name { get; set; }
        public string sh_name { get; set; }
        public string id_masteruser { get; set; }
        public string id { get; set; }
        public string dh { get; set; }
        /// <summary>
        /// rq, rq_create, rq_edit and rq_sh are all strings, so no date parsing happens in this
        /// class.
        /// </summary>
        public string rq { get; set; }
        public string id_shop { get; set; }
        public string id_ck { get; set; }
        public string id_gys { get; set; }
        public string id_jbr { get; set; }
        public decimal je_mxtotal { get; set; }
        public decimal je_sf { get; set; }
        public string bz { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public string id_edit { get; set; }
        public string rq_edit { get; set; }
        /// <summary>
        /// The int flags read 0 whenever they are not assigned.
        /// </summary>
        public int flag_delete { get; set; }
        public int flag_cancel { get; set; }
        public string rq_sh { get; set; }
        public int flag_sh { get; set; }
        public string id_user_sh { get; set; }
        public string bm_djlx { get; set; }
        public string bm_djlx_origin { get; set; }
        public string id_bill_origin { get; set; }
        public string dh_origin { get; set; }
        public int datasource { get; set; }
        public string softversion { get; set; }
        /// <summary>
        /// Each linked bill is kept as an id and dh pair; nothing here keeps the two in step.
        /// </summary>
        public string id_bill_psck { get; set; }
        public string dh_psck { get; set; }
        public string id_bill_jhth { get; set; }
        public string dh_jhth { get; set; }
        #endregion

    }
}
