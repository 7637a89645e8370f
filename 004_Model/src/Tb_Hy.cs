using System;

namespace Model
{
    /// <summary>
    /// 会员类型
    /// </summary>
    public class buy_hyfl
    {
        /// <summary>
        /// 本地会员分类
        /// </summary>
        public string id_hyfl { get; set; }
        /// <summary>
        /// id_hyfl_erp is stored next to id_hyfl, and neither value is derived from the other here.
        /// </summary>
        public string id_hyfl_erp { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string mc_hyfl { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        public Decimal zk { get; set; }
        /// <summary>
        /// 会员类型 0-储值 1-年度 2 - 无限期 3-次卡
        /// </summary>
        public Byte flag_lx { get; set; }
        /// <summary>
        /// 参加积分标识 0-否 1-参加
        /// </summary>
        public Byte flag_jf { get; set; }
        /// <summary>
        /// 参加充值标识 0-否 1-参加
        /// </summary>
        public byte flag_cz { get; set; }
        /// <summary>
        /// 优惠类型
        /// </summary>
        public Byte flag_yhlx { get; set; }
        /// <summary>
        /// 年度续费需此会员等级
        /// </summary>
        public string expired_yearhy { get; set; }
    }
    /// <summary>
    /// 会员升级
    /// </summary>
    public class hyupgrade
    {
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 升级记录id
        /// </summary>
        public string id_upgrade { get; set; }
        /// <summary>
        /// 接口会员分类
        /// </summary>
        public string id_hyfl_interface { get; set; }
        /// <summary>
        /// 升级前名称
        /// </summary>
        public string mc { get; set; }
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal zk { get; set; }
        /// <summary>
        /// 升级后名称
        /// </summary>
        public string mc_upgrade { get; set; }
        /// <summary>
        /// 优惠类型 0-会员折扣 1-单品折扣
        /// </summary>
        public Int32 flag_yhlx { get; set; }
        /// <summary>
        /// 有效期限  0-充值升级后，年度会员（6个月）1- 续费（12个月）  2- 续费期无限期；3-充值（无限期） 
        /// </summary>
        public Int32 flag_xq { get; set; }
        /// <summary>
        /// 会员续费价格
        /// </summary>
        public decimal dj { get; set; }

        /// <summary>
        /// 是否参加积分 0-否 1-是
        /// </summary>
        public Int32 flag_jf { get; set; }
        /// <summary>
        /// 积分倍数 默认为1倍
        /// </summary>
        public Int32 sort_id { get; set; }
        /// <summary>
        /// 年度续费价格
        /// </summary>
        public decimal	year_jezf { get; set; }
        /// <summary>
        /// 优惠类型
        /// </summary>
        public string mc_zk { get; set; }
        /// <summary>
        /// 升级备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 积分天数
        /// </summary>
        public Int32 days { get; set; }
        /// <summary>
        /// 充值标志
        /// </summary>
        public int flag_cz { get; set; }
        /// <summary>
        /// sel defaults to false. sort_id has no initializer, so a new instance holds 0. flag_cz
        /// and flag_yhlx are int here but byte in buy_hyfl, so copying between the two types needs
        /// a cast.
        /// </summary>
        public bool sel { get; set; }
    }
}
