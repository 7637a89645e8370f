/*
 * Declares the time card shapes: a table-mapped card record, a query row with a selection flag,
 * and request shapes for buying, consuming, ordering and extending a card. Tb_Hy_TimeCard_Order
 * groups Timecard_listType lines with Tb_Hy_TimeCard_sk payment rows in one object. The request
 * shapes keep most values as strings, including amounts and counts. Code that moves data between
 * them and the decimal fields of the card record must parse and format each value itself.
 */
using System;
using System.Diagnostics;

namespace Model
{
    [Serializable]
    [Table("tb_hy_timecard")]
    [DebuggerDisplay("id = {id}")]
    public class Tb_Hy_TimeCard
    {
        [Property(false, true)]
        public string id { get; set; }
        public string mc { get; set; }
        public string sort_id { get; set; }
        public string id_sp { get; set; }
        /// <summary>
        /// dj_xs and sl are decimals here. The matching values in Tb_Hy_TimeCard_Buy (je and sl)
        /// are strings.
        /// </summary>
        public decimal dj_xs { get; set; }
        public string times { get; set; }
        public string flag_use { get; set; }
        public string use_ts { get; set; }
        public string day_b { get; set; }
        public string day_e { get; set; }
        public string rq_create { get; set; }
        public string flag_delete { get; set; }
        public string flag_nosale { get; set; }
        public decimal sl { get; set; }
    }

    public class Tb_Hy_TimeCard_Query : Tb_Hy_TimeCard
    {
        /// <summary>
        /// Adds a single bool to the card record. It reads false on a new instance.
        /// </summary>
        public bool sel { get; set; }
    }

    public class Tb_Hy_TimeCard_Buy
    {
        public string id_hy { get; set; }
        public string id_timecard { get; set; }
        public string times { get; set; }
        public string day_b { get; set; }
        public string day_e { get; set; }
        /// <summary>
        /// Amount and count arrive here as strings, unlike the decimal sl of Tb_Hy_TimeCard.
        /// </summary>
        public string je { get; set; }
        public string sl { get; set; }
        public string password { get; set; }
    }

    public class Tb_Hy_TimeCard_CardConsume
    {
        public string id_hy { get; set; }
        public string id_timecard { get; set; }
        public string id_sp { get; set; }
        public string times { get; set; }
        public string dh { get; set; }
        public string xh { get; set; }
        public string id_billmx { get; set; }
        public string bm_djlx { get; set; }
        public string rq { get; set; }
    }

    public class Timecard_listType
    {
        public string id { get; set; }
        public string id_hy { get; set; }
        public string id_hy_interface { get; set; }
        public string id_timecard { get; set; }
        public string id_timecard_interface { get; set; }
        public decimal je { get; set; }
    }
    public class Tb_Hy_TimeCard_sk
    {
        public int flag_paytype { get; set; }
        public int flag_sk { get; set; }
        public string id_pay { get; set; }
        public decimal je_pay { get; set; }
        public decimal je { get; set; }
        public int sort_id { get; set; }
        public string dh_Pay { get; set; }
    }
    public class Tb_Hy_TimeCard_Order
    {
        /// <summary>
        /// Neither list is created by the class, so both are null until assigned. Callers must set
        /// them or check for null before iterating.
        /// </summary>
        public System.Collections.Generic.List<Timecard_listType> timecard_list { get; set; }
        public System.Collections.Generic.List<Tb_Hy_TimeCard_sk> sk_list { get; set; }
    }

    public class Tb_Hy_TimeCard_CardDelay
    {
        public string id_hy { get; set; }
        public string id_timecard { get; set; }
        public string day_e { get; set; }
    }
}
