/*
 * Picks an Excel file path and keeps it under the "Product" "Database" key. The path saved earlier
 * is loaded into a read-only box, the button opens a file dialog to change it, and confirm saves
 * it and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public partial class FrmSelectFile : FrmBase
    {
        public FrmSelectFile()
        {
            InitializeComponent();
        }

        private void FrmSelectFile_Load(object sender, EventArgs e)
        {
            string Database = ini.GetValue("Product", "Database");
            txtUsername.Value = Database;
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            string Database = txtUsername.Value;

            // An empty path shows a message and keeps the form open without saving.
            if (string.IsNullOrEmpty(Database))
            {
                using (Messages tips = new Messages("请选择文件", true, true))
                {
                    tips.ShowDialog(this);
                }
                return;
            }

            ini.SetValue("Product", "Database", Database);

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void BtnDB_Click(object sender, EventArgs e)
        {
            string Title = "请选择电子秤导出的商品Excel";
            string Filter = "Microsoft Excel files(*.xls)|*.xls;*.xlsx";

            OpenFileDialog of = new OpenFileDialog
            {
                Title = Title,
                Filter = Filter
            };

            if (of.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtUsername.Value = of.FileName;
                // This is written as soon as a file is picked, even if the form is later closed
                // without confirming.
                ini.SetValue("Product", "LastWriteTime", "1900-01-01 00:00:00");
            }
        }
        /// <summary>
        /// After the form is shown, focus moves to the confirm button rather than the read-only
        /// path box.
        /// </summary>
        private void FrmSelectFile_Shown(object sender, EventArgs e)
        {
            btnConfirm.Focus();
        }
    }
}
