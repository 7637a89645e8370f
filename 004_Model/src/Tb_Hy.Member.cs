/*
 * Member groups one member's data in a single object: a Je, a Jf, a Hycredit, a list of Timescard
 * entries, a Baseinfo profile, and an untyped lvinfos. Member_More is a flat alternative with a
 * card, a password and two plain decimals. Je and Hycredit each hold two nullable decimals, and Jf
 * holds a nullable decimal and a bool. Timescard_Query extends Timescard with selection and
 * quantity fields. Baseinfo holds profile fields, many of them nullable byte flags.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    public  class Member
    {
        public Je je { get; set; }
        public Jf jf { get; set; }
        public Hycredit hycredit { get; set; }
        public List<Timescard> timescard { get; set; }
        public Baseinfo baseinfo { get; set; }  
        /// <summary>
        /// Typed as object, so any value can be stored here. Callers must check its runtime type
        /// before using it.
        /// </summary>
        public object lvinfos { get; set; }
        public string id_no { get; set; }
        public string card_source { get; set; }
    }  
    
    
    public class Member_More
    {
        public string id_hy { get; set; }
        public string membercard { get; set; }
        public string pwd { get; set; }
        public decimal je { get; set; }
        public decimal czkye { get; set; }

    }

    public class Je
    {
        /// <summary>
        /// These are nullable, so null means no value was set, which is distinct from 0.
        /// </summary>
        public decimal? je_qm { get; set; }
        public decimal? je_qm_zs { get; set; }
    }

    public class Jf
    {
        public decimal? jf_qm { get; set; }
        /// <summary>
        /// Defaults to true, unlike an ordinary bool field, so a new Jf reports true until a caller
        /// sets it to false.
        /// </summary>
        public bool jf_true { get; set; } = true;
    }

    public  class Hycredit
    {
        public decimal? je_ed { get; set; }
        public decimal? je_qm { get; set; }
    }

    public class Timescard
    {
        public string id { get; set; }
        public string id_hy { get; set; }
        public string id_timecard { get; set; }

        public string id_shop_xs { get; set; }
        /// <summary>
        /// times_in, times_out and times_qm are independent decimals. Nothing in this class
        /// computes or enforces any relation among them.
        /// </summary>
        public decimal times_in { get; set; }
        public decimal times_out { get; set; }
        public decimal times_qm { get; set; }
        public decimal dj_xs { get; set; }

        public string id_sp { get; set; }

        /// <summary>
        /// day_b and day_e are strings, so neither their date format nor their order is checked.
        /// </summary>
        public string day_b { get; set; }

        public string day_e { get; set; }

    }


    public class Timescard_Query : Timescard
    {
        public bool sel { get; set; }

        public string timecard_name { get; set; }

        public decimal num { get; set; }
        /// <summary>
        /// sl starts at 1, so a new Timescard_Query counts one unit unless it is changed. num,
        /// num_total and times_qm_total start at 0 and are not computed from sl here.
        /// </summary>
        public int sl { get; set; } = 1;
        public decimal num_total { get; set; }
        public decimal times_qm_total { get; set; }
    }

    public class Baseinfo
    {
        public string id { get; set; }
        public decimal ljxf { get; set; }

        public string id_shop { get; set; }

        public string name { get; set; }

        public string mc_sex { get; set; }

        public string membercard { get; set; }

        public string qq { get; set; }

        public string email { get; set; }

        public string phone { get; set; }

        public string tel { get; set; }

        public string address { get; set; }

        public string MMno { get; set; }

        public string zipcode { get; set; }

        /// <summary>
        /// birthday is a non-nullable DateTime, so an unset value reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime birthday { get; set; }

        public string mc_hyfl { get; set; }

        /// <summary>
        /// The nullable byte flags in Baseinfo keep "not set" (null) apart from an explicit 0.
        /// </summary>
        public byte? flag_sex { get; set; }

        public string hysr { get; set; }

        public byte? flag_nl { get; set; }

        public string id_hyfl { get; set; }

        public byte? flag_yhlx { get; set; }

        public decimal? zk { get; set; }

        public string rq_b { get; set; }

        public string rq_e { get; set; }

        public byte? flag_stop { get; set; }

        public string rq_create { get; set; }

        public byte? flag_delete { get; set; }

        public string credentialno { get; set; }

        /// <summary>
        /// phoneverify is a plain int, so an unset value reads as 0.
        /// </summary>
        public int phoneverify { get; set; }

        public byte? flag_jf { get; set; }

        public byte? flag_cz { get; set; }

        public string id_shop_create { get; set; }

        public string wxmembercard { get; set; }

        public string mc_zk { get; set; }

        public string openid { get; set; }

        public string nickname { get; set; }

        public string id_jbr { get; set; }
    }
}
