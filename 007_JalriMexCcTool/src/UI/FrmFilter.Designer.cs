using JalriMex.CcTool.Utility;
using JalriMex.UI;
using Dapper;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    partial class FrmFilter
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.TitleEx();
            this.UI04 = new System.Windows.Forms.Panel();
            this.radioBoxEx1 = new System.Windows.Forms.RadioBoxEx();
            this.btnExit = new System.Windows.Forms.LabelEx();
            this.btnConfirm = new System.Windows.Forms.LabelEx();
            this.UI03 = new JalriMex.UI.DataGridViewEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.CBE = new System.Windows.Forms.ComboBoxEx();
            this.btnDelete = new System.Windows.Forms.LabelEx();
            this.btnSave = new System.Windows.Forms.LabelEx();
            this.btnDel = new System.Windows.Forms.LabelEx();
            this.btnAdd = new System.Windows.Forms.LabelEx();
            this.UI05 = new System.Windows.Forms.TextBox();
            this.UI06 = new System.Windows.Forms.Panel();
            this.UI04.SuspendLayout();
            this.UI02.SuspendLayout();
            this.UI06.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Image = null;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(800, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI04
            // 
            this.UI04.Controls.Add(this.radioBoxEx1);
            this.UI04.Controls.Add(this.btnExit);
            this.UI04.Controls.Add(this.btnConfirm);
            this.UI04.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI04.Location = new System.Drawing.Point(0, 409);
            this.UI04.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UI04.Name = "UI04";
            this.UI04.Size = new System.Drawing.Size(800, 42);
            this.UI04.TabIndex = 0;
            // 
            // radioBoxEx1
            // 
            this.radioBoxEx1.Checked = false;
            this.radioBoxEx1.Code = null;
            this.radioBoxEx1.Location = new System.Drawing.Point(10, 0);
            this.radioBoxEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioBoxEx1.Name = "radioBoxEx1";
            this.radioBoxEx1.Size = new System.Drawing.Size(101, 32);
            this.radioBoxEx1.TabIndex = 1;
            this.radioBoxEx1.Title = "启用编辑";
            this.radioBoxEx1.TitleWidth = 65;
            this.radioBoxEx1.CheckedChanged += new System.EventHandler(this.RadioBoxEx_Click);
            // 
            // btnExit
            // 
            this.btnExit._BackColor = System.Drawing.Color.White;
            this.btnExit._Border = 1;
            this.btnExit._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnExit._Radius = 10;
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnExit.Location = new System.Drawing.Point(600, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(10, 11, 0, 11);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 32);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "退出";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnConfirm._Border = 0;
            this.btnConfirm._BorderColor = System.Drawing.Color.Transparent;
            this.btnConfirm._Radius = 10;
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.White;
            this.btnConfirm.Location = new System.Drawing.Point(700, 0);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(10, 11, 0, 11);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(90, 32);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // UI03
            // 
            this.UI03.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UI03.BackColor = System.Drawing.Color.White;
            this.UI03.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI03.Location = new System.Drawing.Point(10, 87);
            this.UI03.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UI03.Name = "dgv1";
            this.UI03.Size = new System.Drawing.Size(779, 230);
            this.UI03.TabIndex = 0;
            this.UI03.Title = "";
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.CBE);
            this.UI02.Controls.Add(this.btnDelete);
            this.UI02.Controls.Add(this.btnSave);
            this.UI02.Controls.Add(this.btnDel);
            this.UI02.Controls.Add(this.btnAdd);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI02.Location = new System.Drawing.Point(0, 40);
            this.UI02.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UI02.Name = "UI02";
            this.UI02.Size = new System.Drawing.Size(800, 42);
            this.UI02.TabIndex = 0;
            // 
            // CBE
            // 
            this.CBE.BackColor = System.Drawing.Color.White;
            this.CBE.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CBE.Items = null;
            this.CBE.Line = false;
            this.CBE.Location = new System.Drawing.Point(210, 5);
            this.CBE.Margin = new System.Windows.Forms.Padding(5);
            this.CBE.Name = "txtGroup";
            this.CBE.Size = new System.Drawing.Size(261, 32);
            this.CBE.TabIndex = 0;
            this.CBE.Title = "筛选方案：";
            this.CBE.TitleWidth = 79;
            this.CBE.Value = null;
            this.CBE.TextValueChanged += new System.EventHandler(this.CBE_TextValueChanged);
            // 
            // btnDelete
            // 
            this.btnDelete._BackColor = System.Drawing.Color.White;
            this.btnDelete._Border = 1;
            this.btnDelete._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnDelete._Radius = 10;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnDelete.Location = new System.Drawing.Point(700, 5);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(10, 11, 0, 11);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 32);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "删除";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.Transparent;
            this.btnSave._Radius = 10;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(600, 5);
            this.btnSave.Margin = new System.Windows.Forms.Padding(10, 11, 0, 11);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 32);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel._BackColor = System.Drawing.Color.White;
            this.btnDel._Border = 1;
            this.btnDel._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnDel._Radius = 10;
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnDel.Location = new System.Drawing.Point(110, 5);
            this.btnDel.Margin = new System.Windows.Forms.Padding(10, 11, 0, 11);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(90, 32);
            this.btnDel.TabIndex = 0;
            this.btnDel.Text = "删除行";
            this.btnDel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDel.Click += new System.EventHandler(this.BtnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd._BackColor = System.Drawing.Color.White;
            this.btnAdd._Border = 1;
            this.btnAdd._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnAdd._Radius = 10;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnAdd.Location = new System.Drawing.Point(10, 5);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(10, 11, 0, 11);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 32);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "新增行";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // UI05
            // 
            this.UI05.BackColor = System.Drawing.Color.White;
            this.UI05.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.UI05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI05.Enabled = false;
            this.UI05.Location = new System.Drawing.Point(1, 1);
            this.UI05.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UI05.Multiline = true;
            this.UI05.Name = "UI05";
            this.UI05.Size = new System.Drawing.Size(777, 78);
            this.UI05.TabIndex = 1;
            // 
            // UI06
            // 
            this.UI06.BackColor = System.Drawing.Color.Gainsboro;
            this.UI06.Controls.Add(this.UI05);
            this.UI06.Location = new System.Drawing.Point(10, 325);
            this.UI06.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UI06.Name = "UI06";
            this.UI06.Padding = new System.Windows.Forms.Padding(1);
            this.UI06.Size = new System.Drawing.Size(779, 80);
            this.UI06.TabIndex = 2;
            // 
            // FrmFilter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 451);
            this.Controls.Add(this.UI06);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI04);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFilter";
            this.Text = "查询";
            this.Load += new System.EventHandler(this.FrmFilter_Load);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.UI04.ResumeLayout(false);
            this.UI02.ResumeLayout(false);
            this.UI06.ResumeLayout(false);
            this.UI06.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TitleEx lblTitle;
        private Panel UI04;
        private JalriMex.UI.DataGridViewEx UI03;
        private Panel UI02;
        private LabelEx btnExit;
        private LabelEx btnConfirm;
        private LabelEx btnAdd;
        private LabelEx btnDel;
        private LabelEx btnDelete;
        private LabelEx btnSave;
        private ComboBoxEx CBE;
        private TextBox UI05;
        private Panel UI06;
        private RadioBoxEx radioBoxEx1;
    }
}
