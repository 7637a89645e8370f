/*
 * Shows a read-only two-column table of a Douyin coupon's name, type, code, face value and
 * validity dates. It reports the user's choice through DialogResult: OK from the confirm button,
 * and Cancel from the close or cancel button. The form itself performs no verification.
 */
using Model;
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 抖音团购券详情：显示券的内容，确定后核销
    /// </summary>
    public partial class FrmDouyinCouponDetail : FormBase
    {
        private douyinCoupon _coupon;

        public FrmDouyinCouponDetail(douyinCoupon coupon)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _coupon = coupon;
        }

        private void FrmDouyinCouponDetail_Load(object sender, EventArgs e)
        {
            dgv.Columns.Add("name", LangUtil.GetLanguageText("项目"));
            dgv.Columns.Add("value", LangUtil.GetLanguageText("内容"));
            // With a null coupon, only the column headers appear.
            if (_coupon == null)
            {
                return;
            }
            dgv.Rows.Add(LangUtil.GetLanguageText("券名称"), _coupon.title);
            dgv.Rows.Add(LangUtil.GetLanguageText("券类型"), _coupon.groupon_type_txt);
            dgv.Rows.Add(LangUtil.GetLanguageText("券码"), _coupon.certificate_id);
            // Face value is formatted with the digit count in _je_digit; validity shows both dates
            // as year-month-day joined by a tilde.
            dgv.Rows.Add(LangUtil.GetLanguageText("面值"), _coupon.market_price.Digit(_je_digit));
            dgv.Rows.Add(LangUtil.GetLanguageText("有效期"), _coupon.start_time.ToString("yyyy-MM-dd") + " ~ " + _coupon.expire_time.ToString("yyyy-MM-dd"));
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
