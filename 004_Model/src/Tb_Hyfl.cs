using System;

namespace Model
{
    /// <summary>
    /// 会员分类表
    /// </summary>
    public class Tb_Hyfl
    {
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 会员类型编码
        /// </summary>
        public string bm { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        public string mc { get; set; }
        /// <summary>
        /// 排序序号
        /// </summary>
        public Int32 sort_id { get; set; }
        /// <summary>
        /// 优惠类型
        /// </summary>
        public Int32 flag_yhlx { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        public Decimal zk { get; set; }

        /// <summary>
        /// rq_create is a string, not a DateTime. The flags mix types: flag_delete is Int32 while
        /// flag_jf, flag_cz and flag_jezf are Byte. zk has no range set here.
        /// </summary>
        public string rq_create { get; set; }
        /// <summary>
        /// 删除标志 0-未删除 1-删除
        /// </summary>
        public Int32 flag_delete { get; set; }
        /// <summary>
        /// 参加积分0否 1参加
        /// </summary>
        public Byte flag_jf { get; set; }
        /// <summary>
        /// 参加充值0否 1参加
        /// </summary>
        public Byte flag_cz { get; set; }
        /// <summary>
        /// 续费1需续费 0不续费
        /// </summary>
        public Byte flag_jezf { get; set; }
        /// <summary>
        /// 续费价格
        /// </summary>
        public decimal year_jezf { get; set; }
    }
    /// <summary>
    /// This type adds sel and mc_zk to a member category. sel is false and mc_zk is null on a new
    /// instance.
    /// </summary>
    public class Tb_Hyfl_Query: Tb_Hyfl
    {
      /// <summary>
      /// 是否选中
      /// </summary>
        public Boolean sel { get; set; }
      /// <summary>
      /// 折扣名称
      /// </summary>
        public string mc_zk { get; set; }
    }
}
