/*
 * Defines order models. Td_Ls_Dd_1 maps td_ls_dd_1 header rows, and Td_Ls_Dd_2 maps td_ls_dd_2
 * line rows that carry an id_bill. Td_Ls_Dd_1_Query is a header with its own list of lines, and
 * Td_Ls_Dd_Query holds lists of headers and lines. Td_Ls_Dd_1_Print wraps Td_Pos_1, Td_Pos_2 and
 * Td_Pos_Sk. Td_Ls_Dd_th_1, Td_Ls_Dd_th_2 and SpsItem are flat records whose fields include refund
 * states and amounts. ordercount pairs a count with time strings, and Td_Ls_Dd_Update maps an
 * update log row.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    [Serializable]
    [Table("td_ls_dd_1")]
    public class Td_Ls_Dd_1
    {
        /// <summary>
        /// Most string fields default to string.Empty. taste, id_masteruser, mc_hy, phone_hy and
        /// the display strings below start as null, so reading code must handle both empty and
        /// null.
        /// </summary>
        public string taste { get; set; }
        public string id { get; set; } = string.Empty;
        public string dh { get; set; } = string.Empty;
        /// <summary>
        /// rq, rq_qh and rq_create are set from DateTime.Now when the object is constructed. An
        /// instance built at 10:15 carries 10:15 in all three unless they are overwritten.
        /// </summary>
        public DateTime rq { get; set; } = DateTime.Now;
        public string id_shop { get; set; } = string.Empty;
        public DateTime? rq_qh { get; set; } = DateTime.Now;
        public string bm_djlx { get; set; } = string.Empty;
        public string bm_djlx_origin { get; set; } = string.Empty;
        public string id_bill_origin { get; set; } = string.Empty;
        public string dh_origin { get; set; } = string.Empty;
        public string id_hy { get; set; } = string.Empty;
        public string id_jbr { get; set; } = string.Empty;
        public decimal je_fy_ps { get; set; }
        public string id_masteruser { get; set; }
        /// <summary>
        /// These header amounts are decimal? but start at 0, so a new instance reads 0. Null
        /// appears only when a caller assigns it.
        /// </summary>
        public decimal? je_mxtotal { get; set; } = 0;
        public decimal? je_yh { get; set; } = 0;
        public decimal? je_ys { get; set; } = 0;
        public string pay_type { get; set; } = string.Empty;
        public decimal? je_pay { get; set; } = 0;
        public DateTime? rq_create { get; set; } = DateTime.Now;
        public int? datasource { get; set; } = 0;
        public string shr { get; set; } = string.Empty;
        public string shr_phone { get; set; } = string.Empty;
        public string shr_address { get; set; } = string.Empty;
        public string shr_xxaddress { get; set; } = string.Empty;
        public string shr_zip { get; set; } = string.Empty;
        public string bz { get; set; } = string.Empty;
        /// <summary>
        /// flag_type, rs_table and flag_channel are byte? starting at 0, so each holds 0 to 255 or
        /// null. Td_Ls_1c holds the same names as int.
        /// </summary>
        public byte? flag_type { get; set; } = 0x00;
        public string paihao { get; set; } = string.Empty;
        public string id_shdz { get; set; } = string.Empty;
        public string id_table { get; set; } = string.Empty;
        public byte? rs_table { get; set; } = 0x00;
        public byte? flag_channel { get; set; } = 0x00;
        public string fs_wl_mc { get; set; } = string.Empty;
        public string fs_wl { get; set; } = string.Empty;
        public string candao_bz { get; set; } = string.Empty;
        public string jdtype { get; set; } = string.Empty;
        public string id_user_jiedan { get; set; } = string.Empty;
        public string mc_hy { get; set; }
        public string phone_hy { get; set; }
        public int flag_zd { get; set; }
        public decimal je_dabao_total { get; set; }


        //显示用
        public string mc_table { get; set; }
        public string dd_state_txt { get; set; }
        public string refund_state_txt { get; set; }
        public string pay_type_txt { get; set; }//支付方式文本
        public decimal real_pay_je { get; set; }//实际支付金额
        public decimal je_coupon { get; set; }//优惠券金额
        public decimal je_mx_total { get; set; }//明细总额
        public decimal je_yh_total { get; set; }//优惠总额
        public decimal je_jf { get; set; }//积分抵扣金额
        public decimal je_total { get; set; }//实付金额
        public string dd_hy_phone { get; set; }//订单会员电话
        public string is_returnFee { get; set; }//不退配送费
        public bool is_ThPart { get; set; }//是否退菜

        //退菜退款
        public int flag_refund { get; set; }
    }
    public class Td_Ls_Dd_1_Query : Td_Ls_Dd_1
    {
        /// <summary>
        /// body is a public field, not a property, and starts as an empty list. Reflection that
        /// lists only properties will not see it.
        /// </summary>
        public List<Td_Ls_Dd_2> body = new List<Td_Ls_Dd_2>();
        public decimal je_yh_cx_mxtotal { get; set; }
        /// <summary>
        /// This real_pay_je hides the one declared on Td_Ls_Dd_1, so the two store separate values.
        /// Example: set 5 on a query object, cast it to Td_Ls_Dd_1 and read real_pay_je, and the
        /// result is 0.
        /// </summary>
        public decimal real_pay_je { get; set; }
    }
    public class Td_Ls_Dd_Query
    {
        /// <summary>
        /// head and body are public fields created empty, with no tie between them. Matching each
        /// head to its lines is left to the code that fills them.
        /// </summary>
        public List<Td_Ls_Dd_1> head = new List<Td_Ls_Dd_1>();
        public List<Td_Ls_Dd_2> body = new List<Td_Ls_Dd_2>();
    }
    public class Td_Ls_Dd_1_Print
    {
        /// <summary>
        /// All three members are fields created at construction, so a print object starts with a
        /// new head and empty body and sks lists.
        /// </summary>
        public Td_Pos_1 head = new Td_Pos_1();
        public List<Td_Pos_2> body = new List<Td_Pos_2>();
        public List<Td_Pos_Sk> sks = new List<Td_Pos_Sk>();
    }

    public class ordercount
    {
        /// <summary>
        /// time and max_rq_create are strings, so any ordering on them compares text, not dates.
        /// </summary>
        public int count { get; set; }
        public string time { get; set; }
        public string max_rq_create { get; set; }
    }
    public class Td_Ls_Dd_th_1
    {
        public string dd_state_txt { get; set; }
        public string refund_state_txt { get; set; }
        public string pt_state_txt { get; set; }
        public string pay_type_txt { get; set; }
        public int row_no { get; set; }
        public string id { get; set; }
        public string dh { get; set; }
        public string bm_djlx { get; set; }
        public string bm_djlx_txt { get; set; }
        public string pay_type { get; set; }
        public decimal real_pay_je { get; set; }
        public decimal je_fy_ps { get; set; }
        public decimal je_coupon { get; set; }
        public decimal je_mx_total { get; set; }
        public decimal je_yh_total { get; set; }
        public decimal je_jf { get; set; }
        public decimal je_total { get; set; }
        public decimal je_refund_applied { get; set; }
        public string id_hy { get; set; }
        public string dd_hy_phone { get; set; }
        public string dd_hy_name { get; set; }
        public string shr { get; set; }
        public string shr_phone { get; set; }
        public string shr_xxaddress { get; set; }
        public string shr_info { get; set; }
        public int th_type { get; set; }
        public int flag_download { get; set; }
        public int flag_procstate { get; set; }
        public int flag_refund { get; set; }
        public int flag_cancel { get; set; }
        public string id_pt { get; set; }
        public int state_pt { get; set; }
        public int dist_status { get; set; }
        public int flag_pt_master { get; set; }
        public string id_ps { get; set; }
        public string fs_wl { get; set; }
        public string fs_name { get; set; }
        public string id_shop { get; set; }
        public string mc_shop { get; set; }
        public string trade_id { get; set; }
        public string out_trade_id { get; set; }
        /// <summary>
        /// rq_create is DateTime?, while rq_jiedan, rq_zhifu and rq_timespan_sd are strings, so
        /// each needs different handling when shown together.
        /// </summary>
        public DateTime? rq_create { get; set; }
        public string rq_jiedan { get; set; }
        public string rq_zhifu { get; set; }
        public string bz { get; set; }
        public string rq_timespan_sd { get; set; }
        public string id_refund { get; set; }
        public string openid { get; set; }
        public string is_returnFee { get; set; }
        public bool is_ThPart { get; set; }
    }
    public class Td_Ls_Dd_th_2
    {
        /// <summary>
        /// sps has no initializer and is null until assigned.
        /// </summary>
        public List<Td_Ls_Dd_2> sps { get; set; }
    }
    public class SpsItem
    {
        public string id { get; set; }
        public string id_masteruser { get; set; }
        public string id_bill { get; set; }
        public string id_shopsp { get; set; }
        public string id_sp { get; set; }
        public string id_kcsp { get; set; }
        /// <summary>
        /// sl and sl_total are double here but decimal in Td_Ls_Dd_2, so copying between them can
        /// change values. For example, 0.1 + 0.2 as doubles is 0.30000000000000004, while as
        /// decimals it is exactly 0.3.
        /// </summary>
        public double sl { get; set; }
        public double sl_total { get; set; }
        public string dw { get; set; }
        public decimal je_total { get; set; }
        public int flag_sptype { get; set; }
        public string txt_sptype { get; set; }
        public decimal dj { get; set; }
        public int th_type { get; set; }
        public string txt_refund_type { get; set; }
        public string bz { get; set; }
        public string bz_liuyan { get; set; }
        public string mc_sp { get; set; }
        public string mc_fl_sp { get; set; }
    }

    [Serializable]
    [Table("td_ls_dd_2")]
    public class Td_Ls_Dd_2
    {
        /// <summary>
        /// The promotion fields and zk are nullable, unlike je, sl and the other amounts, so an
        /// absent promotion reads null, not 0.
        /// </summary>
        public decimal? je_yh_cx { get; set; }
        public decimal? zk { get; set; }
        public decimal? sl_cx { get; set; }
        public decimal? sl_cx_zsz { get; set; }
        public decimal? je_yh_cx_zsz { get; set; }
        public string id_billcx { get; set; }
        public string rulename_cx { get; set; }
        public string id_billcx_zsz { get; set; }
        public string rulename_cx_zsz { get; set; }
        public string id_masteruser { get; set; }
        public string id { get; set; }
        public string id_bill { get; set; }
        public int sort_id { get; set; }
        public string id_shopsp { get; set; }
        public string id_sp { get; set; }
        public decimal zhl { get; set; }
        public decimal sl { get; set; }
        public decimal sl_total { get; set; }
        public string mc_sp { get; set; }
        public string dw { get; set; }
        public decimal dj { get; set; }
        public decimal je { get; set; }
        public decimal je_yh_fp { get; set; }//优惠分摊
        public decimal je_yh_fp_wsc { get; set; }
        public string bz { get; set; }
        public string id_billmx_origin { get; set; }
        public decimal sl_origin { get; set; }
        public decimal dj_jl { get; set; }
        public decimal dj_dabao { get; set; }
        public decimal je_dabao { get; set; }
        public decimal je_payyh_fp { get; set; }
        //口味
        public string taste { get; set; }
        //套餐
        public string taocan { get; set; }
        public decimal je_total { get; set; }
        /// <summary>
        /// th_type is int? here, while Td_Ls_Dd_th_1 and SpsItem hold it as a plain int.
        /// </summary>
        public int? th_type { get; set; }
        public decimal je_ft { get; set; }//赠送规则优惠
    }
    [Serializable]
    [Table("td_ls_dd_sk")]
    public class Td_Ls_Dd_Sk
    {
        public Td_Ls_Dd_Sk()
        {

        }
    }

    /// <summary>
    /// 订单更新日志
    /// </summary>
    [Serializable]
    [Table("td_ls_dd_update")]
    public class Td_Ls_Dd_Update
    {
        public string id { get; set; }
        public string id_bill { get; set; }
        /// <summary>
        /// rq_create is a non-null DateTime and reads DateTime.MinValue if never set.
        /// </summary>
        public DateTime rq_create { get; set; }
    }
    public class Td_Ls_Dd_Wm
    {
        public string shr { get; set; }
        public string shr_phone { get; set; }
        public string shr_address { get; set; }
        public string orderTypeName { get; set; }
        public string thirdSn { get; set; }
        public string userNote { get; set; }
        public string extOrderNo { get; set; }
        public string sendTime { get; set; }
        /// <summary>
        /// discounts has no initializer and stays null until assigned.
        /// </summary>
        public List<string> discounts { get; set; }
    }
}
