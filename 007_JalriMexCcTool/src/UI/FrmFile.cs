/*
 * A form that exists only to host a file picker. When it loads, it opens the Excel dialog at the
 * path last saved under PRODUCT/DATABASE, stores the new choice, and reports the outcome through
 * DialogResult.
 */
using System;
using System.Windows.Forms;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 选择商品资料 Excel 文件，路径记入 PRODUCT/DATABASE
    /// </summary>
    public class FrmFile : FrmBase
    {
        public FrmFile()
        {
            this.Name = "FrmFile";
            this.Text = "选择文件".ToLang();
            this.StartPosition = FormStartPosition.CenterParent;
            // A 1×1 size keeps the host form from showing behind the file dialog.
            this.Size = new System.Drawing.Size(1, 1);
            this.Load += FrmFile_Load;
        }

        private void FrmFile_Load(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog
            {
                Title = "请选择商品Excel".ToLang(),
                Filter = "Microsoft Excel files(*.xls;*.xlsx)|*.xls;*.xlsx",
                FileName = ini.GetValue("PRODUCT", "DATABASE")
            })
            {
                if (dialog.ShowDialog(this.Owner) == DialogResult.OK)
                {
                    // The path is saved only when the user confirms. Setting DialogResult on a
                    // form shown with ShowDialog also closes it.
                    ini.SetValue("PRODUCT", "DATABASE", dialog.FileName);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }
    }
}
