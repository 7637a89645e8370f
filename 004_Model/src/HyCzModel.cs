/*
 * Grid row for member top-ups. Its labeled properties give the header text, a number and an
 * alignment, while id_user and id_jbr sit unlabeled next to the cashier and salesperson names they
 * accompany.
 */
namespace Model
{
    public class HyCzModel
    {
        /// <summary>
        /// Unlike the other models, xh here is a string, so a numeric counter has to be converted
        /// to text before it is stored.
        /// </summary>
        [Property("序号", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, true)]
        public string xh { set; get; }

        [Property("时间", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public string rq_create { set; get; }

        [Property("单号", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string dh { set; get; }

        [Property("会员姓名", 90, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string name { set; get; }

        [Property("手机号", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string phone { set; get; }

        [Property("卡号", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string membercard { set; get; }

        /// <summary>
        /// je and je_zs are non-nullable decimals, so an unset top-up or bonus amount reads 0.
        /// </summary>
        [Property("充值金额", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je { set; get; }

        [Property("赠送金额", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_zs { set; get; }

        [Property("支付方式", 150, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string pay_info { set; get; }

        [Property("收银员", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc_user { set; get; }
        public string id_user { set; get; }
        [Property("营业员", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc_jbr { set; get; }
        public string id_jbr { set; get; }
    }
}
