/*
 * Handles keyboard shortcuts and dialog launches for a shift-handover form. Escape closes the
 * form, and Enter, F1, F2 and F3 call the same click handlers the buttons use. A reprint dialog
 * closes this form only when it returns OK. A report dialog is opened with values taken from
 * lsjb.head, and designer components are released on dispose.
 */
using System;
using System.Windows.Forms;

using BLL;

namespace UI
{
    public partial class FrmNextshift : FormBase
    {
        #region 常規事件

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Escape does not return true, so after closing the form the key still reaches the
                // base handler below.
                this.Close();
            }
            else if (keyData == Keys.Return)
            {
                // The handler is called with null sender and args, and returning true marks the
                // key as handled.
                this.btnSumbitPrint_Click(null, null);
                return true;
            }
            else if (keyData == Keys.F1)
            {
                this.btnSumbit_Click(null, null);
                return true;
            }
            else if (keyData == Keys.F2)
            {
                this.btn_buda_Click(null, null);
                return true;
            }
            else if (keyData == Keys.F3)
            {
                this.xLabel1_Click(null, null);
                return true;
            }

            // Other keys fall through to the base handler, so they are not marked
            // as handled here and the focused control may also receive them.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 补打交班单
        /// </summary>
        private void btn_buda_Click(object sender, EventArgs e)
        {
            // Disposing inside using matters because a form shown with ShowDialog is not disposed
            // when it closes.
            using (FrmNextshiftBd f = new FrmNextshiftBd())
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    // Only an OK result closes this form; any other result leaves it open.
                    this.Close();
                }
            }
        }

        #endregion

        #region 销售报表


        /// <summary>
        /// 销售报表
        /// </summary>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            // lsjb and its head must be set before F3 is pressed or the label is clicked, because
            // both values are read here.
            using (FrmNextshift_SpSaleReport f = new FrmNextshift_SpSaleReport(this.lsjb.head.mc_user, this.lsjb.head.rq))
            {
                f.ShowDialog(this);
            }
        }
        #endregion

        /// <summary>
        /// 释放 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created none, so it is checked before
            // disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
