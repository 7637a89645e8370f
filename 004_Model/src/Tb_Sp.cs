/*
 * Maps several tables through the Table attribute: a picture backup, picture names, picture init
 * names, and the group and detail rows of a tc structure. Tb_Sp_Pic carries no Table attribute.
 * Tb_Sp_Tc_Detail and Tb_Sp_Tc_Group share id_create, rq_create, id_edit, rq_edit, int flag_delete
 * and long nlast fields. The picture classes hold nlast as a string instead.
 */
using System;

namespace Model
{
    /// <summary>
    /// 商品图片历史备份表
    /// 对应表名：tb_sp_pic_bak
    /// 创建时间：2016-11-18 17:16:17
    /// </summary>
    [Serializable]
    [Table("tb_sp_pic_bak")]
    public class Tb_Sp_Pic_Bak
    {
        /// <summary>
        /// id_sp and pic_path are the only identifying members; this class has no id of its own.
        /// </summary>
        public string id_sp { get; set; }
        public string pic_path { get; set; }

        /// <summary>
        /// [Default:0]
        /// </summary>
        public string nlast { get; set; }
    }

    /// <summary>
    /// Unlike the other classes here, Tb_Sp_Pic has no Table attribute. Its flag_delete is an int
    /// and its nlast a string.
    /// </summary>
    public class Tb_Sp_Pic
    {
        public string id { set; get; }
        public string id_sp { set; get; }
        public string pic_path { set; get; }
        public int flag_delete { set; get; }
        public string nlast { set; get; }
    }

    /// <summary>
    /// 商品图片名称表
    /// 对应表名：tb_sp_pic_name
    /// 创建时间：2017-06-16 11:03:02
    /// </summary>
    [Serializable]
    [Table("tb_sp_pic_name")]
    public class Tb_Sp_pic_Name
    {
        public string id { get; set; }
        public string picname { get; set; }
    }

    /// <summary>
    /// 商品图片名称表
    /// 对应表名：tb_sp_pic_init
    /// 创建时间：2017-06-13 09:58:32
    /// </summary>
    [Serializable]
    [Table("tb_sp_pic_init")]
    public class Tb_Sp_Pic_Init
    {
        /// <summary>
        /// picname is the only member and carries Property(false, true).
        /// </summary>
        [Property(false, true)]
        public string picname { get; set; }
    }

    /// <summary>
    /// 商品套餐明细表
    /// 对应表名：tb_sp_tc_detail
    /// 创建时间：2017-06-20 09:02:43
    /// </summary>
    [Serializable]
    [Table("tb_sp_tc_detail")]
    public class Tb_Sp_Tc_Detail
    {
        /// <summary>
        /// id carries Property(false, true), as does Tb_Sp_Tc_Group.id.
        /// </summary>
        [Property(false, true)]
        public string id { get; set; }
        public string id_tc_group { get; set; }
        public string id_shopsp { get; set; }
        public string id_sp { get; set; }
        public string id_kcsp { get; set; }
        /// <summary>
        /// sl is an int, so only whole quantities fit, while dj_ls and dj are decimals. For
        /// example, 2 at a dj of 3.50 gives a decimal total of 7.00 once the int is widened.
        /// </summary>
        public int sl { get; set; }
        public decimal dj_ls { get; set; }
        public decimal dj { get; set; }
        /// <summary>
        /// flag_must and sort_id are ints that read 0 when unset.
        /// </summary>
        public int flag_must { get; set; }
        public int sort_id { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public string id_edit { get; set; }
        public string rq_edit { get; set; }
        public int flag_delete { get; set; }
        /// <summary>
        /// nlast is a long in both tc classes, unlike the string nlast in the picture classes.
        /// </summary>
        public long nlast { get; set; }
    }

    /// <summary>
    /// 商品套餐项目表
    /// 对应表名：tb_sp_tc_group
    /// 创建时间：2017-06-20 09:01:47
    /// </summary>
    [Serializable]
    [Table("tb_sp_tc_group")]
    public class Tb_Sp_Tc_Group
    {
        [Property(false, true)]
        public string id { get; set; }
        public string id_sp { get; set; }
        public string mc { get; set; }
        /// <summary>
        /// flag_type and flag_choose_xt are ints that read 0 when unset.
        /// </summary>
        public int flag_type { get; set; }
        /// <summary>
        /// select_1 and select_2 are independent ints. No bound or ordering between them is checked
        /// here.
        /// </summary>
        public int select_1 { get; set; }
        public int select_2 { get; set; }
        public int flag_choose_xt { get; set; }
        public int sort_id { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public string id_edit { get; set; }
        public string rq_edit { get; set; }
        public int flag_delete { get; set; }
        public long nlast { get; set; }
    }
}
