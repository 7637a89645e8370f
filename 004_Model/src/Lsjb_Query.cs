/*
 * Holds the parts of one Lsjb_Query result: an LsjbHead of summary amounts and counts, seven
 * LsjbBody rows and one LsjbyjBody row, each in its own named field, plus a Td_Ls_Jb_1 record and
 * a list of Td_Ls_Jb_2 rows. LsjbBody and LsjbyjBody share most payment columns but are separate
 * classes, so logic written for one cannot take the other without copying. Td_Ls_Jb_1_Service
 * extends Td_Ls_Jb_1 with id_jb, a start and end string and its own Td_Ls_Jb_2_Service list. jk
 * carries pay_name, id_pay, je, id_zh and bz.
 */
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// Every member is a public field initialised inline, so a new instance has no null parts:
    /// callers can write into body_ls.je_xj or add to jb_2 at once, and jb_2 starts with a Count of
    /// 0.
    /// </summary>
    public class Lsjb_Query
    {
        public LsjbHead head = new LsjbHead();
        /// <summary>
        /// Seven of these fields share the LsjbBody type and differ only by name, so the compiler
        /// cannot catch one filled into another's slot; body_yj is the single field of type
        /// LsjbyjBody.
        /// </summary>
        public LsjbBody body_ls = new LsjbBody();
        public LsjbBody body_cz = new LsjbBody();
        public LsjbBody body_tk = new LsjbBody();
        public LsjbBody body_hyuplevel = new LsjbBody();
        public LsjbBody body_hx = new LsjbBody();
        public LsjbyjBody body_yj = new LsjbyjBody();
        public LsjbBody body_ck = new LsjbBody();
        public LsjbBody body_hygz = new LsjbBody();
        public Td_Ls_Jb_1 jb_1 = new Td_Ls_Jb_1();
        public List<Td_Ls_Jb_2> jb_2 = new List<Td_Ls_Jb_2>();
    }

    /// <summary>
    /// Money values are decimal, while the two counts sl_ys and sl_th are int; rq is a string, so
    /// this type does no date parsing or checking.
    /// </summary>
    public class LsjbHead
    {
        public string mc_user { get; set; }
        public string rq { get; set; }
        /// <summary>
        ///   实收金额
        /// </summary>
        public decimal je_ss { get; set; }
        /// <summary>
        ///  应收金额
        /// </summary>
        public decimal je_ys { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        public decimal je_th { get; set; }
        /// <summary>
        ///  销售笔数
        /// </summary>
        public int sl_ys { get; set; }
        /// <summary>
        ///  退货笔数
        /// </summary>
        public int sl_th { get; set; }
        /// <summary>
        ///  小计金额合计
        /// </summary>
        public decimal je_xj_total { get; set; }


        /// <summary>
        /// 小计实收合计
        /// </summary>
        public decimal je_xj_sk { get; set; }

        /// <summary>
        ///  期初备用金
        /// </summary>
        public decimal je_byj { get; set; }
        /// <summary>
        /// 小计处理合计
        /// </summary>
        public decimal je_cl { get; set; }
        /// <summary>
        /// 小计存款
        /// </summary>
        public decimal je_ck { get; set; }


        /// <summary>
        /// These five amounts have the same names as properties of Td_Ls_Jb_1, so a copy between
        /// the two types by name lines up.
        /// </summary>
        public decimal je_hyuplevel { get; set; }
        public decimal je_yhtotal { get; set; }
        public decimal je_yhtotal_1 { get; set; }
        public decimal je_yhtotal_2 { get; set; }
        public decimal je_tax_total { get; set; }
    }
    /// <summary>
    /// One row of amounts split across payment columns. Decimal keeps a sum such as 0.1 + 0.2 at
    /// exactly 0.3, which double would not.
    /// </summary>
    public class LsjbBody
    {

        public int xh { get; set; }
        public decimal je_xj { get; set; }
        public decimal je_czk { get; set; }
        public decimal je_zfb { get; set; }
        public decimal je_wx { get; set; }
        public decimal je_wxface { get; set; }
        public decimal je_yhk { get; set; }
        public decimal je_qt { get; set; }
        /// <summary>
        /// With je_qt above, these make twelve je_qt slots, the first without a number; LsjbyjBody
        /// repeats the same twelve.
        /// </summary>
        public decimal je_qt2 { get; set; }
        public decimal je_qt3 { get; set; }
        public decimal je_qt4 { get; set; }
        public decimal je_qt5 { get; set; }
        public decimal je_qt6 { get; set; }
        public decimal je_qt7 { get; set; }
        public decimal je_qt8 { get; set; }
        public decimal je_qt9 { get; set; }
        public decimal je_qt10 { get; set; }
        public decimal je_qt11 { get; set; }
        public decimal je_qt12 { get; set; }
        public decimal je_yj { get; set; }
        public decimal je_hygz { get; set; }
        public decimal je_ysf { get; set; }
        public decimal je_yzf { get; set; }

        /// <summary>
        /// 折算人民币
        /// </summary>
        public decimal je_szrmb { get; set; }

        /// <summary>
        /// 笔数
        /// </summary>
        public int bs { get; set; }

        public string id_pay { get; set; }

        public int flag_type { get; set; }
        public int flag_sk { get; set; }
        public decimal je { get; set; }
        public decimal je_ck { get; set; }
        public decimal je_jd { get; set; }
        public decimal je_jfdx { get; set; }
        public decimal je_online { get; set; }
        public decimal je_coupon { get; set; }
        public decimal je_dycoupon { get; set; }
    }
    
    /// <summary>
    /// Not derived from LsjbBody: it lacks je_hygz, je_szrmb, flag_sk, je_online, je_coupon and
    /// je_dycoupon and adds flag_state, so a method taking one type cannot take the other.
    /// </summary>
    public class LsjbyjBody
    {
        public int xh { get; set; }
        public decimal je_xj { get; set; }
        public decimal je_czk { get; set; }
        public decimal je_zfb { get; set; }
        public decimal je_wx { get; set; }
        public decimal je_wxface { get; set; }
        public decimal je_yhk { get; set; }
        public decimal je_qt { get; set; }
        public decimal je_qt2 { get; set; }
        public decimal je_qt3 { get; set; }
        public decimal je_qt4 { get; set; }
        public decimal je_qt5 { get; set; }
        public decimal je_qt6 { get; set; }
        public decimal je_qt7 { get; set; }
        public decimal je_qt8 { get; set; }
        public decimal je_qt9 { get; set; }
        public decimal je_qt10 { get; set; }
        public decimal je_qt11 { get; set; }
        public decimal je_qt12 { get; set; }
        public decimal je_yj { get; set; }
        public decimal je_ysf { get; set; }
        public decimal je_yzf { get; set; }

        /// <summary>
        /// 笔数
        /// </summary>
        public int bs { get; set; }

        public string id_pay { get; set; }

        public int flag_type { get; set; }
        public decimal je { get; set; }
        public int flag_state { get; set; }
        public decimal je_ck { get; set; }
        public decimal je_jd { get; set; }
        public decimal je_jfdx { get; set; }
    }
    
    public class jk
    {
        public string pay_name { get; set; }
        public string id_pay { get; set; }
        public decimal je { get; set; }
        public string id_zh { get; set; }
        public string bz { get; set; }
    }

    /// <summary>
    /// Unlike Lsjb_Query.jb_2, body has no initialiser and stays null until it is assigned.
    /// </summary>
    public  class Td_Ls_Jb_1_Service: Td_Ls_Jb_1
    {
        public string id_jb { get; set; }
        public string rq_jb_start { get; set; }
        public string rq_jb_end { get; set; }

        public List<Td_Ls_Jb_2_Service> body { get; set; }
    }
}
