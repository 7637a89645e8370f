/*
 * Declares head, line and payment types whose properties match Td_Pos_1, Td_Pos_2 and Td_Pos_Sk,
 * plus Td_Pos_Hx_Packet, which bundles one head with lists of lines and payments. Compared with
 * those tables, each type adds id_masteruser, and the numeric fields are Nullable, so a missing
 * value stays distinct from zero. Lines and payments use sort_id where the tables use xh. Of the
 * four types only Td_Pos_Hx_1 is marked [Serializable].
 */
using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 对应Td_Pos_1
    /// </summary>
    [Serializable]
    public class Td_Pos_Hx_1
    {
        /// <summary>
        /// An explicit parameterless constructor, the same as the one the compiler adds only while
        /// no other constructor is declared; it keeps one available if other constructors are
        /// added.
        /// </summary>
        public Td_Pos_Hx_1() { }
        /// <summary>
        /// 总部编码
        /// </summary>
        public string id_masteruser { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string id_shop { get; set; }
        /// <summary>
        /// 小票号 POS本地数据
        /// </summary>
        public string id_lszd { get; set; }
        /// <summary>
        /// 交班ID POS本地数据
        /// </summary>
        public string id_lsjb { get; set; }
        /// <summary>
        /// 业务日期
        /// </summary>
        public string rq { get; set; }
        public string dh { get; set; }
        /// <summary>
        /// 单据类型
        /// </summary>
        public string bm_djlx { get; set; }
        /// <summary>
        /// Nullable decimals here map to plain decimals on Td_Pos_1, so copying across needs a
        /// choice for null; GetValueOrDefault, for example, turns a null je_ys into 0m and hides
        /// that no value was sent.
        /// </summary>
        public Nullable<decimal> zk { get; set; }
        public Nullable<decimal> je_yhzd { get; set; }
        public Nullable<decimal> je_yh_mxtotal { get; set; }
        public Nullable<decimal> je_yh_total { get; set; }
        public Nullable<decimal> je_mxtotal { get; set; }
        public Nullable<decimal> je_ys_mxtotal { get; set; }
        /// <summary>
        /// 应收
        /// </summary>
        public Nullable<decimal> je_ys { get; set; }
        /// <summary>
        /// 实收
        /// </summary>
        public Nullable<decimal> je_ss { get; set; }
        public Nullable<decimal> je_zh { get; set; }
        /// <summary>
        /// 找零
        /// </summary>
        public Nullable<decimal> je_cl { get; set; }
        /// <summary>
        /// flag_state holds 0 to 255 or null, and Td_Pos_1 has no property of that name to copy it
        /// to.
        /// </summary>
        public Nullable<byte> flag_state { get; set; }
        public string bz { get; set; }
        public string json_str { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public string id_edit { get; set; }
        public string rq_edit { get; set; }
    }
    /// <summary>
    /// 对应Td_Pos_2
    /// </summary>
    public class Td_Pos_Hx_2
    {
        public Td_Pos_Hx_2() { }
        /// <summary>
        /// 总部编码
        /// </summary>
        public string id_masteruser { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// Lines carry only string ids, and nothing in these types makes id_bill match the id of a
        /// Td_Pos_Hx_1.
        /// </summary>
        public string id_bill { get; set; }
        public Nullable<int> sort_id { get; set; }
        public string zy { get; set; }
        public string dw { get; set; }
        public Nullable<decimal> zhl { get; set; }
        public Nullable<decimal> sl { get; set; }
        public Nullable<decimal> sl_total { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public Nullable<decimal> dj { get; set; }
        public Nullable<decimal> je { get; set; }
        public Nullable<decimal> zk { get; set; }
        public Nullable<decimal> je_zk { get; set; }
        public Nullable<decimal> je_yh { get; set; }
        public Nullable<decimal> je_yh_total { get; set; }
        public Nullable<decimal> je_yh_fp { get; set; }
        /// <summary>
        /// 应收
        /// </summary>
        public Nullable<decimal> je_ys { get; set; }
        public Nullable<decimal> sl_cx { get; set; }
        public Nullable<decimal> je_yh_cx { get; set; }
        public Nullable<decimal> sl_cx_zsz { get; set; }
        public Nullable<decimal> je_yh_cx_zsz { get; set; }
    }
    /// <summary>
    /// Matches Td_Pos_Sk without id_shop, dh_msf or dh_pay_msf and adds pay_info, msg_info and
    /// their rq_ strings; flag_sk is a nullable byte in place of a plain byte.
    /// </summary>
    public class Td_Pos_Hx_Sk
    {
        public Td_Pos_Hx_Sk() { }
        /// <summary>
        /// 总部编码
        /// </summary>
        public string id_masteruser { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }
        public string id_bill { get; set; }
        public Nullable<int> sort_id { get; set; }
        public string id_pay { get; set; }
        /// <summary>
        /// 付款金额
        /// </summary>
        public Nullable<decimal> je { get; set; }
        public Nullable<byte> flag_sk { get; set; }
        public string dh_pay { get; set; }
        public string id_hy { get; set; }
        public string membercard { get; set; }
        public Nullable<decimal> je_ye { get; set; }
        public string rq_create { get; set; }
        public string id_yhq { get; set; }
        public string bm_yhq { get; set; }
        public string pay_info { get; set; }
        public string rq_pay_info { get; set; }
        public string msg_info { get; set; }
        public string rq_msg_info { get; set; }
    }
    /// <summary>
    /// Neither list has an initialiser, so both are null until assigned and need a check before
    /// they are enumerated.
    /// </summary>
    public class Td_Pos_Hx_Packet
    {
        public Td_Pos_Hx_1 td_Pos_Hx_1 { get; set; }
        public List<Td_Pos_Hx_2> td_Pos_Hx_2 { get; set; }
        public List<Td_Pos_Hx_Sk> td_Pos_Hx_Sk { get; set; }
    }
}
