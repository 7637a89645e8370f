/*
 * Base for the list dialogs. Subclasses call InitializeComponent from their constructor to build
 * the title bar, grid and button strip, then add buttons and bind data.
 */
using System;
using System.Windows.Forms;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    /// <summary>
    /// 列表对话框：标题栏、表格、底部按钮栏（商品分组、日志、引入新品、选择商品、秤热键、秤上捞商品共用）
    /// </summary>
    public class FrmGridDialog : FrmBase
    {
        #region 设计器
        protected TitleEx lblTitle;
        protected JalriMex.UI.DataGridViewEx dgv1;
        protected FlowLayoutPanel PNLButtons;

        /// <summary>
        /// Must run before AddButton, which puts buttons into PNLButtons created here. WinForms
        /// docks controls from the last one added back to the first, so the title takes the top,
        /// the buttons take the bottom, and the grid fills what is left.
        /// </summary>
        protected void InitializeComponent(string name, string text, int width, int height)
        {
            this.lblTitle = new TitleEx();
            this.dgv1 = new JalriMex.UI.DataGridViewEx();
            this.PNLButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Size = new System.Drawing.Size(width, 40);
            this.lblTitle.Text = text;
            this.dgv1.BackColor = System.Drawing.Color.White;
            this.dgv1.Dock = DockStyle.Fill;
            this.dgv1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgv1.Title = "";
            this.PNLButtons.Dock = DockStyle.Bottom;
            this.PNLButtons.FlowDirection = FlowDirection.RightToLeft;
            this.PNLButtons.Size = new System.Drawing.Size(width, 54);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(width, height);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.PNLButtons);
            this.Controls.Add(this.lblTitle);
            this.Name = name;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = text;
            this.ResumeLayout(false);
            MoveControl(lblTitle);
        }

        /// <summary>
        /// 底部按钮，按添加顺序从右往左排列
        /// </summary>
        protected LabelEx AddButton(string text, EventHandler click)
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
            // The strip flows right to left, so the first button added sits at the far right. In
            // FrmLogs, adding 关闭, 发送日志, 打开 shows 打开 | 发送日志 | 关闭.
            PNLButtons.Controls.Add(btn);
            return btn;
        }
        #endregion
    }
}
