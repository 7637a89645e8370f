/*
 * Defines two record shapes: a header, and a detail row that names a bill in id_bill and a shop in
 * id_shop. Their strings default to empty, and their dates default to the moment each object is
 * built.
 */
using System;

namespace Model.Td
{
    public class Td_Sp_Tj_1
    {
        public string id_masteruser { get; set; } = string.Empty;

        public string id { get; set; } = string.Empty;

        public string dh { get; set; } = string.Empty;

        /// <summary>
        /// DateTime.Now is read for each instance at construction, so objects built at different
        /// times get different rq, rq_sh, rq_create and rq_xs values.
        /// </summary>
        public DateTime rq { get; set; } = DateTime.Now;

        public string bm_djlx { get; set; } = string.Empty;

        /// <summary>
        /// The nullable dates and flags start non-null (the current time, or 0), so they are null
        /// only if null is assigned.
        /// </summary>
        public DateTime? rq_sh { get; set; } = DateTime.Now;

        public string id_user_sh { get; set; } = string.Empty;

        public string bz { get; set; } = string.Empty;

        public string id_create { get; set; } = string.Empty;

        public DateTime? rq_create { get; set; } = DateTime.Now;

        public byte? flag_delete { get; set; } = 0;

        /// <summary>
        /// nlast has no default and stays null on a new object, as it does in Td_Sp_Tj_3.
        /// </summary>
        public byte[] nlast { get; set; }

        public byte flag_tjlx { get; set; }

        public byte flag_sh { get; set; }

        public DateTime? rq_xs { get; set; } = DateTime.Now;

        public byte? flag_rqxs { get; set; } = 0;

        public byte auto_updatedwdj { get; set; }
    }

    public class Td_Sp_Tj_3
    {
        public string id_masteruser { get; set; } = string.Empty;

        /// <summary>
        /// 商品推荐子表明细
        /// </summary>
        public string id { get; set; } = string.Empty;

        /// <summary>
        /// 单号
        /// </summary>
        public string id_bill { get; set; } = string.Empty;

        /// <summary>
        /// 门店编码
        /// </summary>
        public string id_shop { get; set; } = string.Empty;

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime rq_create { get; set; } = DateTime.Now;

        /// <summary>
        /// 时间戳
        /// </summary>
        public byte[] nlast { get; set; }
    }
}
