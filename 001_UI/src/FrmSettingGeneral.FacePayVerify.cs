/*
 * Routes a click on the face-pay verify label to the button's verify handler, so both controls act
 * alike.
 */
using System;
using System.Windows.Forms;
using Model;
using BLL;
using Utility;

namespace UI
{
    /// <summary>
    /// 基本设置
    /// </summary>
    public partial class FrmSettingGeneral : FormBase
    {
        private void lbl_wx_facepay_Verify_Click(object sender, EventArgs e)
        {
            // The button handler receives null for both sender and event args.
            btn_wx_facepay_Verify_Click(null, null);
        }
    }
}
