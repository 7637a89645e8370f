/*
 * Summarizes cashier payments: each SybbModel row holds one cashier's totals as one non-nullable
 * decimal per payment method, plus a 小计 total in je_total and an unlabeled rq_create. Most labels
 * end in a colon and a number. 购物券, the second 微信人脸, 现金券 and 小计 have no suffix. SybbModelAR is a
 * shorter all-string form named by the label text without the suffixes.
 */
using System;

namespace Model
{
  	public class SybbModel
    {
        [Property("序号", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, true)]
        public int? xh { set; get; }

        [Property("收银员", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public string mc_user { set; get; }

        /// <summary>
        /// id_user has no Property attribute, so it carries no label text.
        /// </summary>
        public string id_user { set; get; }

        /// <summary>
        /// Every amount below is a non-nullable decimal, so a payment method a cashier never used
        /// reads 0, not null. Read apart at the colon, a label such as 现金(元):1 gives 现金(元) and 1,
        /// while 购物券(元) has no second part.
        /// </summary>
        [Property("现金(元):1", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_xj { set; get; }

        [Property("储值卡(元):3", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_czk { set; get; }

        [Property("支付宝(元):4", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_zfb { set; get; }

        [Property("微信(元):5", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_wx { set; get; }

        /// <summary>
        /// je_wxface and je_wxrl both carry 微信人脸(元) as label text. Only je_wxface has a number
        /// suffix, so the two are told apart by that suffix and by the property name.
        /// </summary>
        [Property("微信人脸(元):11", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_wxface { set; get; }

        [Property("数字人民币(元):66", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_szrmb { set; get; }

        [Property("银行卡(元):2", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yhk { set; get; }

        [Property("购物券(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_gwq { set; get; }

        [Property("积分抵现(元):7", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_jfdx { set; get; }

        [Property("会员次卡(元):8", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_hyck { set; get; }

        [Property("翼支付(元):9", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yzf { set; get; }

        [Property("微信人脸(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_wxrl { set; get; }

        [Property("云闪付(元):10", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ysf { set; get; }

        [Property("京东支付(元):12", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_jd { set; get; }

        [Property("线上支付(元):88", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_onlinepay { set; get; }

        [Property("其他1(元):99", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt1 { set; get; }

        [Property("其他2(元):100", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt2 { set; get; }

        [Property("其他3(元):101", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt3 { set; get; }

        [Property("其他4(元):102", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt4 { set; get; }

        [Property("其他5(元):103", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt5 { set; get; }

        [Property("其他6(元):104", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt6 { set; get; }

        [Property("其他7(元):105", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt7 { set; get; }

        [Property("其他8(元):106", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt8 { set; get; }

        [Property("其他9(元):107", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt9 { set; get; }

        [Property("其他10(元):108", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt10 { set; get; }

        [Property("其他11(元):109", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt11 { set; get; }

        [Property("其他12(元):110", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt12 { set; get; }

        /// <summary>
        /// xj_coupon does not share the je_ prefix used by the other amount properties.
        /// </summary>
        [Property("现金券(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal xj_coupon { set; get; }

        [Property("抖音券(元):44", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_dycoupon { set; get; }

        /// <summary>
        /// je_total is an auto-property, not computed from the amounts above, so it matches their
        /// sum only if the code that fills it makes it so.
        /// </summary>
        [Property("小计(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_total { set; get; }

        /// <summary>
        /// rq_create is a non-nullable DateTime without a label; when unset it holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime rq_create { set; get; }

    }

     /// <summary>
     /// This AR form has 25 string properties. It has a single 微信人脸 entry for the two WeChat-face
     /// amounts, nothing for 其他7 to 其他12 or for id_user and rq_create, and it places 线上支付 after 抖音券
     /// rather than where je_onlinepay sits in SybbModel.
     /// </summary>
     public class SybbModelAR
        {      
            public string 序号 { set; get; }
            public string 收银员 { set; get; }
            public string 现金 { set; get; }
            public string 储值卡 { set; get; }
            public string 支付宝 { set; get; }
            public string 微信 { set; get; }
            public string 数字人民币 { set; get; }
            public string 银行卡 { set; get; }
            public string 购物券 { set; get; }
            public string 积分抵现 { set; get; }
            public string 会员次卡 { set; get; }
            public string 翼支付 { set; get; }
            public string 微信人脸 { set; get; }
            public string 云闪付 { set; get; }
            public string 京东支付 { set; get; }
            public string 其他1 { set; get; }
            public string 其他2 { set; get; }
            public string 其他3 { set; get; }
            public string 其他4 { set; get; }
            public string 其他5 { set; get; }
            public string 其他6 { set; get; }
            public string 现金券 { set; get; }
            public string 抖音券 { set; get; }
            public string 线上支付 { set; get; }
            public string 小计 { set; get; }

        }
}
