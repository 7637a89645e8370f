namespace Model
{
  /// <summary>
  /// Points-redemption quote for a member. Amounts and points are decimals, so fractional points
  /// fit here. No range is enforced on any of them.
  /// </summary>
  public class Tb_JfdxQuery
  {
        public string id_hy_interface { get; set; }

     /// <summary>
     /// 商户id
     /// </summary>
     public string id_merchant { get; set; }
     /// <summary>
     /// 可抵金额
     /// </summary>
        public decimal je_dx { get; set; }
     /// <summary>
     /// 所需要抵现总积分
     /// </summary>
        public decimal jf_dx { get; set; }
        /// <summary>
        /// 起点金额
        /// </summary>
        public decimal je_min_xf { get; set; }
        /// <summary>
        /// 抵现规则id
        /// </summary>
        public string id_jfdx_rule { get; set; }
     /// <summary>
     /// 会员抵现积分 （总积分-秒杀积分）
     /// </summary>
        public decimal hy_jfdx_jf { get; set; }
     /// <summary>
     /// 已抵现金额 （该会员抵现积分-需要扣回的秒杀抵现积分。）
     /// </summary>
        public decimal hy_jfdx_je { get; set; }
    }
}
