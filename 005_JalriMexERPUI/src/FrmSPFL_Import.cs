/*
 * Shows a fixed dialog of instructions for importing product categories from an Excel file. No
 * data is read or written here, and the one wired button disposes the form.
 */
using JalriMex.Utility;
using System;
using System.Windows.Forms;
using JalriMex.ERP.Model;
using JalriMex.ERP.IBLL;
namespace JalriMex.ERP.UI
{
    public partial class FrmSPFL_Import : FrmBase
    {
        public FrmSPFL_Import()
        {
            InitializeComponent();
        }

        private void FrmSPDW_Add_Load(object sender, EventArgs e)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
