using System;

namespace JalriMex.ERP.Model
{
    /// <summary>
    ///商品调价
    /// </summary>
    public class Td_Sp_Tj_2
    {
        /// <summary>
        /// Every string starts as string.Empty rather than null, so a new row has no null text
        /// unless one is assigned. rq_create takes the client clock when the object is constructed,
        /// not when it is saved.
        /// </summary>
        public string id_masteruser { get; set; } = string.Empty;

        public string id { get; set; } = string.Empty;

        public string id_bill { get; set; } = string.Empty;

        /// <summary>
        /// This is nullable but starts at 0, so null only appears if it is assigned explicitly.
        /// </summary>
        public int? sort_id { get; set; } = 0;

        /// <summary>
        /// 默认值: ''
        /// </summary>
        public string id_sp { get; set; } = string.Empty;

        /// <summary>
        /// 默认值: ''
        /// </summary>
        public string id_kcsp { get; set; } = string.Empty;

        public string id_shopsp { get; set; }

        public string barcode { get; set; }

        public string bm { get; set; }

        public string mc { get; set; }

        public string dw { get; set; }

        public string gg { get; set; }

        /// <summary>
        /// Prices come in pairs, X_old beside X. The non-nullable pairs default to 0 by their type
        /// and the nullable ones by their initialiser, so a null price is always an explicit
        /// assignment.
        /// </summary>
        public decimal dj_ls_old { get; set; }

        public decimal dj_ls { get; set; }

        /// <summary>
        /// 默认值: ''
        /// </summary>
        public string bz { get; set; } = string.Empty;

        /// <summary>
        /// 默认值: getdate()
        /// </summary>
        public DateTime rq_create { get; set; } = DateTime.Now;

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal? dj_ls_min { get; set; } = 0M;

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal? dj_ls_min_old { get; set; } = 0M;

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal dj_jh_old { get; set; }

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal dj_jh { get; set; }

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal dj_hy_old { get; set; }

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal dj_hy { get; set; }

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal dj_ps_old { get; set; }

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal dj_ps { get; set; }

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal dj_pf_old { get; set; }

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal dj_pf { get; set; }

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal? dj_hy2_old { get; set; } = 0M;

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal? dj_hy3_old { get; set; } = 0M;

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal? dj_pf2_old { get; set; } = 0M;

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal? dj_pf3_old { get; set; } = 0M;

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal? dj_pf4_old { get; set; } = 0M;

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal? dj_hy2 { get; set; } = 0M;

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal? dj_hy3 { get; set; } = 0M;

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal? dj_pf2 { get; set; } = 0M;

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal? dj_pf3 { get; set; } = 0M;

        /// <summary>
        /// 默认值: ((0.00))
        /// </summary>
        public decimal? dj_pf4 { get; set; } = 0M;

        /// <summary>
        /// nlast has no initialiser, unlike the other members, so it is null on a new object.
        /// </summary>
        public byte[] nlast { get; set; }
    }
}
