/*
 * Shows a list of CyESLModel records in a grid and can export them to an .xlsx file. The caller
 * fills the public _list before the form loads, because the Load handler binds it to dgv1 once.
 * Export uses reflection to turn each record into a dictionary keyed by its properties' attribute
 * names. It then hands the rows to MiniExcel and shows a success message.
 */
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using MiniExcelLibs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Model;

namespace JalriMex.CcTool.UI
{
    public class FrmEslError : FrmBase
    {
        #region 构造方法
        public FrmEslError()
        {
            InitializeComponent();
            this.MoveControl(this.lblTitle);
            // Copying from the grid is turned off and the selected-row highlight is white, so a
            // selection leaves no visible mark.
            this.dgv1.dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dgv1.dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.White;
        }
        #endregion

        #region 公共变量

        /// <summary>
        /// Holds the rows to display and export. It must be assigned before the form is shown,
        /// because it is read at load and again on each export.
        /// </summary>
        public List<CyESLModel> _list = new List<CyESLModel>();

        #endregion

        #region 页面加载
        private void FrmEslError_Load(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void BindData()
        {
            this.dgv1.Fill(_list);
        }
        #endregion

        #region 导出
        private void BtnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog
            {
                Filter = "Execl Files (*.xlsx)|*.xlsx",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                // 设置时间参数
                FileName = "电子价签同步商品导出错误数据".ToLang() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss")
            };
            // Nothing is written if the dialog is cancelled. Otherwise any existing file at the
            // chosen path is overwritten.
            if (saveDialog.ShowDialog(this.ParentForm) == DialogResult.OK)
            {
                List<Dictionary<string, object>> dataList = GetExportData(_list);

                // 导出Excel
                MiniExcelLibs.MiniExcel.SaveAs(saveDialog.FileName, dataList, overwriteFile: true);

                using (Messages msg = new Messages("导出成功", true, true))
                {
                    msg.ShowDialog(this.ParentForm);
                }
            }
        }

        private List<Dictionary<string, object>> GetExportData(List<CyESLModel> dgv)
        {
            // Each public instance property becomes one column. Its key is the Name of the first
            // custom attribute, which must be a PropertyAttribute, and its value is read from the
            // record. A property with no attribute, a different first attribute or a repeated Name
            // makes this throw. An empty list gives no rows.
            var list = dgv.Select(model => model.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public) //获取实体中文名作为键
                        .ToDictionary(prop => ((PropertyAttribute)prop.GetCustomAttributes(false)?.FirstOrDefault()).Name, prop => prop.GetValue(model)))
                        .ToList();

            return list;
        }
        #endregion

        #region 退出
        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 设计器
        private IContainer components;
        private Panel PNLSearch;
        private Panel PNLMain;
        private TitleEx lblTitle;
        private LabelEx btnExit;
        private Panel Main;
        private global::JalriMex.UI.DataGridViewEx dgv1;
        private Label label1;
        private LabelEx btnExport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new TitleEx();
            this.btnExit = new LabelEx();
            this.PNLSearch = new Panel();
            this.label1 = new Label();
            this.btnExport = new LabelEx();
            this.PNLMain = new Panel();
            this.dgv1 = new global::JalriMex.UI.DataGridViewEx();
            this.Main = new Panel();
            this.PNLSearch.SuspendLayout();
            this.PNLMain.SuspendLayout();
            this.Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.FromArgb(230, 238, 253);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Image = null;
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(900, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            this.btnExit._BackColor = Color.FromArgb(101, 133, 243);
            this.btnExit._Border = 0;
            this.btnExit._BorderColor = Color.FromArgb(101, 133, 243);
            this.btnExit._Radius = 10;
            this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExit.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnExit.ForeColor = Color.White;
            this.btnExit.Location = new Point(800, 5);
            this.btnExit.Margin = new Padding(10, 10, 0, 10);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(90, 34);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "关闭";
            this.btnExit.TextAlign = ContentAlignment.MiddleCenter;
            this.btnExit.Click += new EventHandler(this.BtnExit_Click);
            // 
            // PNLSearch
            // 
            this.PNLSearch.Controls.Add(this.label1);
            this.PNLSearch.Controls.Add(this.btnExport);
            this.PNLSearch.Controls.Add(this.btnExit);
            this.PNLSearch.Dock = DockStyle.Bottom;
            this.PNLSearch.Location = new Point(0, 466);
            this.PNLSearch.Name = "PNLSearch";
            this.PNLSearch.Size = new Size(900, 44);
            this.PNLSearch.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = Color.Gainsboro;
            this.label1.Dock = DockStyle.Top;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(900, 1);
            this.label1.TabIndex = 10;
            // 
            // btnExport
            // 
            this.btnExport._BackColor = Color.Transparent;
            this.btnExport._Border = 1;
            this.btnExport._BorderColor = Color.FromArgb(101, 133, 243);
            this.btnExport._Radius = 10;
            this.btnExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExport.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnExport.ForeColor = Color.FromArgb(101, 133, 243);
            this.btnExport.Location = new Point(700, 5);
            this.btnExport.Margin = new Padding(10, 10, 0, 10);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(90, 34);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "导出";
            this.btnExport.TextAlign = ContentAlignment.MiddleCenter;
            this.btnExport.Click += new EventHandler(this.BtnExport_Click);
            // 
            // PNLMain
            // 
            this.PNLMain.Controls.Add(this.dgv1);
            this.PNLMain.Dock = DockStyle.Fill;
            this.PNLMain.Location = new Point(0, 0);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Padding = new Padding(10);
            this.PNLMain.Size = new Size(900, 466);
            this.PNLMain.TabIndex = 1;
            // 
            // dgv1
            // 
            this.dgv1.BackColor = Color.White;
            this.dgv1.Dock = DockStyle.Fill;
            this.dgv1.EveryCellSelect = false;
            this.dgv1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgv1.Location = new Point(10, 10);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(880, 446);
            this.dgv1.TabIndex = 0;
            this.dgv1.Title = "";
            // 
            // Main
            // 
            this.Main.Controls.Add(this.PNLMain);
            this.Main.Controls.Add(this.PNLSearch);
            this.Main.Dock = DockStyle.Fill;
            this.Main.Location = new Point(0, 40);
            this.Main.Name = "Main";
            this.Main.Size = new Size(900, 510);
            this.Main.TabIndex = 3;
            // 
            // FrmEslError
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(900, 550);
            this.Controls.Add(this.Main);
            this.Controls.Add(this.lblTitle);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEslError";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "价签同步商品错误列表";
            this.Load += new EventHandler(this.FrmEslError_Load);
            this.PNLSearch.ResumeLayout(false);
            this.PNLMain.ResumeLayout(false);
            this.Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
