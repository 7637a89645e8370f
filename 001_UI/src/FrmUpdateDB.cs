/*
 * Shows a topmost loading message while DoWorkAsync runs the database upgrade and then the data
 * cleanup, and closes the form from the second delegate; with isUpdate false the work delegate
 * only sets Success, so the form closes at once.
 */
using BLL;
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmUpdateDB : FormBase
    {
        /// <summary>
        /// 启动时升级本地数据库结构并清理作废数据；交班重启后（isUpdate 为 false）不再执行，直接关闭
        /// </summary>
        public FrmUpdateDB(bool isUpdate)
        {
            InitializeComponent();
            this.TopMost = true;
            this.DoWorkAsync(p =>
            {
                p.Success = true;
                if (isUpdate)
                {
                    // Each step is logged before it starts, so the log shows which one was running
                    // if it throws.
                    Log.Info("开始升级数据库");
                    new DbUpdateBLL().Update();
                    Log.Info("开始清理作废数据");
                    new DeleteDataBLL().Delete();
                    Log.Info("数据库升级完成");
                }
                return p;
            }, p =>
            {
                this.Close();
            });
        }

        private void FrmUpdateDB_FormClosing(object sender, FormClosingEventArgs e)
        {
            LbLoading.Visible = false;
            LbLoading.Image = null;
        }
    }
}
