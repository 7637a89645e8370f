using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 本机日志：按日期列出日志文件，打开所选文件，或发送所选日期起的日志
    /// </summary>
    public class FrmLogs : FrmBase
    {
        public IEmailBLL EmailBLL { get; set; }

        public FrmLogs()
        {
            InitializeComponent();
            AddButton("关闭", (_o, _e) => this.Close());
            AddButton("发送日志", BtnSend_Click);
            AddButton("打开", BtnOpen_Click);
            this.Load += (_o, _e) => BindData();
        }

        private void BindData()
        {
            var list = new DirectoryInfo(DirUtil.LogsDir).GetFiles("*.log")
                .OrderByDescending(f => f.Name)
                .Select(f => new KeyValue { bm = f.Name, mc = (f.Length / 1024 + 1) + " KB" })
                .ToList();
            dgv1.dgv.DataSource = new BindingList<KeyValue>(list);
            dgv1.dgv.Columns["bm"].HeaderText = "文件".ToLang();
            dgv1.dgv.Columns["mc"].HeaderText = "大小".ToLang();
            dgv1.dgv.ReadOnly = true;
        }

        private KeyValue Current => dgv1.dgv.CurrentRow?.DataBoundItem as KeyValue;

        private void BtnOpen_Click(object sender, EventArgs e)
        {
            if (Current == null) return;
            System.Diagnostics.Process.Start(DirUtil.LogsDir + Current.bm);
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            if (Current == null) return;
            var dt_b = DateTime.ParseExact(Path.GetFileNameWithoutExtension(Current.bm), "yyyyMMdd", null).ToString("yyyy-MM-dd");
            var result = EmailBLL.SendLogs(dt_b);
            using (var msg = new Messages(result.Message.FirstOrDefault() ?? "", true, true))
            {
                msg.ShowDialog(this);
            }
        }

        #region 设计器
        private TitleEx lblTitle;
        private JalriMex.UI.DataGridViewEx dgv1;
        private FlowLayoutPanel PNLButtons;

        private void InitializeComponent()
        {
            this.lblTitle = new TitleEx();
            this.dgv1 = new JalriMex.UI.DataGridViewEx();
            this.PNLButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Size = new System.Drawing.Size(900, 40);
            this.lblTitle.Text = "日志";
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Dock = DockStyle.Fill;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Title = "";
            this.PNLButtons.Dock = DockStyle.Bottom;
            this.PNLButtons.FlowDirection = FlowDirection.RightToLeft;
            this.PNLButtons.Size = new System.Drawing.Size(900, 54);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.PNLButtons);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmLogs";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "日志";
            this.ResumeLayout(false);
            MoveControl(lblTitle);
        }

        /// <summary>
        /// 底部按钮，按添加顺序从右往左排列
        /// </summary>
        private LabelEx AddButton(string text, EventHandler click)
        {
            var btn = new LabelEx
            {
                _BackColor = System.Drawing.Color.FromArgb(101, 133, 243),
                _Border = 0,
                _Radius = 10,
                Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.White,
                Margin = new Padding(10, 10, 0, 10),
                Size = new System.Drawing.Size(90, 34),
                Text = text.ToLang(),
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };
            btn.Click += click;
            PNLButtons.Controls.Add(btn);
            return btn;
        }
        #endregion
    }
}
