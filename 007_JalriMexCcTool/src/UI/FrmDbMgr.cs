/*
 * Lets a user type SQL into a multiline box and run it through the injected DbMgrBLL, using the
 * button or F5. Text that starts with "select" (any case) runs as a query on a worker thread, and
 * its DataTable is bound to the grid. Any other text needs the user to confirm, is logged, and is
 * then executed. A mask panel covers the form while the call runs and is disposed in finally. The
 * first message of the result, if there is one, is shown in a dialog.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using JalriMex.UI;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public class FrmDbMgr : FrmBase
    {
        public IDbMgrBLL DbMgrBLL { get; set; }

        public FrmDbMgr()
        {
            InitializeComponent();

            // Prefills the box with a default query; the trailing space is removed by Trim before
            // it runs.
            UI0201.Text = "select * from tb_shopsp ";
        }

        /// <summary>
        /// 按键快捷键
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F5)
            {
                // F5 reuses the click handler with null arguments, which it never reads; returning
                // true stops the key from going further.
                BtnConfirm_Click(null, null);
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 执行SQL
        /// </summary>
        private async void BtnConfirm_Click(object sender, EventArgs e)
        {
            string sql = UI0201.Text.Trim();

            MaskPanel mask = new MaskPanel(this, 30);
            try
            {
                BaseResult result = new BaseResult();
                // Text that is empty or only whitespace after Trim shows a prompt and returns
                // before any database call; finally still disposes the mask.
                if (string.IsNullOrEmpty(sql))
                {
                    using (var msg = new Messages("请输入SQL", true, true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                else if (sql.StartsWith("select", StringComparison.OrdinalIgnoreCase))
                {
                    // The query runs on the thread pool; after the await, execution resumes on the
                    // UI thread, so the grid can be touched directly.
                    result = await Task.Run(() =>
                    {
                        return DbMgrBLL.GetDataTable(sql);
                    });

                    if (result.Success)
                    {
                        // If Data is not a DataTable, the as-cast gives null and the grid is
                        // cleared instead.
                        var dt = result.Data as System.Data.DataTable;
                        if (dt != null)
                        {
                            // Turns off column auto-sizing and drops the old binding before
                            // binding the new table.
                            UI03.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                            UI03.dgv.DataSource = null;
                            UI03.dgv.DataSource = dt;
                        }
                        else
                        {
                            UI03.dgv.DataSource = null;
                        }
                    }
                    else
                        UI03.dgv.DataSource = null;
                }
                else
                {
                    using (Messages msg = new Messages("执行此操作前注意数据备份，是否继续操作？", false, false, "执行", "取消"))
                    {
                        // Any answer other than OK cancels, with nothing logged or executed.
                        if (msg.ShowDialog(this) != DialogResult.OK)
                            return;
                    }

                    // The statement is logged only after confirmation and before it is executed.
                    Log.Info($"用户操作数据库=>{sql}");

                    result = await Task.Run(() =>
                    {
                        return DbMgrBLL.Execute(sql);
                    });
                }

                // Only the first message is shown; an empty Message list gives null, and then no
                // dialog appears.
                string msgstr = result.Message.FirstOrDefault();
                if (!string.IsNullOrEmpty(msgstr))
                {
                    using (Messages msg = new Messages(msgstr, true, true, null, null))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the user sees no dialog.
                Log.Info($"Exception=>{ex.Message}");
            }
            finally
            {
                mask.Dispose();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private System.Windows.Forms.LabelEx UI04;
        private System.Windows.Forms.TitleEx UI01;
        private System.Windows.Forms.PanelEx UI02;
        private System.Windows.Forms.TextBox UI0201;
        private JalriMex.UI.DataGridViewEx UI03;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.UI04 = new System.Windows.Forms.LabelEx();
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.UI02 = new System.Windows.Forms.PanelEx();
            this.UI0201 = new System.Windows.Forms.TextBox();
            this.UI03 = new JalriMex.UI.DataGridViewEx();
            this.UI02.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI04
            // 
            this.UI04._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI04._Border = 0;
            this.UI04._BorderColor = System.Drawing.Color.Transparent;
            this.UI04._Radius = 10;
            this.UI04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI04.BackColor = System.Drawing.Color.Transparent;
            this.UI04.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI04.ForeColor = System.Drawing.Color.White;
            this.UI04.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI04.Location = new System.Drawing.Point(690, 456);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(100, 34);
            this.UI04.TabIndex = 0;
            this.UI04.Text = "查询/执行(F5)";
            this.UI04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI04.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI01.Image = null;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(800, 40);
            this.UI01.TabIndex = 5;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI02
            // 
            this.UI02._BackColor = System.Drawing.Color.Transparent;
            this.UI02._Border = 1;
            this.UI02._BorderColor = System.Drawing.Color.Gainsboro;
            this.UI02._Radius = 0;
            this.UI02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI02.Location = new System.Drawing.Point(10, 50);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new System.Windows.Forms.Padding(5);
            this.UI02.Size = new System.Drawing.Size(780, 100);
            this.UI02.TabIndex = 0;
            // 
            // UI0201
            // 
            this.UI0201.BackColor = System.Drawing.Color.White;
            this.UI0201.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.UI0201.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI0201.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI0201.Location = new System.Drawing.Point(5, 5);
            this.UI0201.Multiline = true;
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new System.Drawing.Size(770, 90);
            this.UI0201.TabIndex = 0;
            // 
            // UI03
            // 
            this.UI03.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI03.BackColor = System.Drawing.Color.White;
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.Location = new System.Drawing.Point(10, 156);
            this.UI03.Name = "dgv1";
            this.UI03.Size = new System.Drawing.Size(780, 290);
            this.UI03.TabIndex = 6;
            this.UI03.Title = "未查询到数据~";
            // 
            // FrmDbMgr
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI01);
            this.Controls.Add(this.UI04);
            this.MinimizeBox = false;
            this.Name = "FrmDbMgr";
            this.Text = "数据库操作";
            this.UI02.ResumeLayout(false);
            this.UI02.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
