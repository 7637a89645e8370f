/*
 * Dialog that edits the quantity of one sale line. The user types a weight, and the form shows a
 * running total. On confirm it checks the value, updates the line's quantity and amount, passes
 * the line to TransfEvent subscribers, then closes. Load picks the unit label and KeyUp refreshes
 * the preview. Enter or a click on the total runs the confirm path: a minimum check, then
 * MaxLimit, then the update.
 */
using BLL;
using Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public class FrmZL : FormBase
    {
        /// <summary>
        /// Holds whatever Mapper returns for the line passed in; this object is the one changed and
        /// sent with TransfEvent.
        /// </summary>
        private Line _line;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel content;
        private Utility.XLabel txtTotal;
        private Utility.XPanel xPanel1;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label btnClean;
        public System.Windows.Forms.TextBox txtWeight;
        private Utility.Controls.Keyboard.KeyboardNumeric keyboardNumeric1;
        private System.Windows.Forms.Panel lblTitle;
        public System.Windows.Forms.Label txtName;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Raised once, on a confirm that passes both checks; Exit and Escape close without raising
        /// it.
        /// </summary>
        public event TransfDelegate TransfEvent;
        /// <summary>
        /// Unit text from the caller; when not empty it is used instead of the stored scale
        /// setting.
        /// </summary>
        private string _dw = "";

        public FrmZL(Line line,string dw)
        {
            InitializeComponent();
            _Radius = 15;
            _dw = dw;
            _line = line.Mapper<Line, Line>();
        }

        private void FrmZL_Load(object sender, EventArgs e)
        {
            var _ts_LocalBLL = new Ts_LocalBLL();
            decimal _scale;
            // A missing dzc_zl_scale setting, or one that does not parse, leaves _scale at 0, so
            // the label falls to KG; only a stored value of exactly 1 selects 斤.
            decimal.TryParse(_ts_LocalBLL.Get().FirstOrDefault(t => t.bm == "dzc_zl_scale")?.value, out _scale);
            if (_dw != "")
            {
                lblUnit.Text = _dw;
            }
            else if (_scale == 1)
            {
                lblUnit.Text = "斤";
            }
            else
            {
                lblUnit.Text = "KG";
            }
            txtWeight.Focus();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        ///     快捷键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter runs the same confirm path as clicking the total. The key is still handed to
            // the base handler afterwards, even when the form has just closed.
            if (keyData == Keys.Return)
                btnConfirm_Click();
            else if (keyData == Keys.Escape)
                Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click()
        {
            decimal weight;
            // Text that does not parse yields 0, which the check below refuses when the line has a
            // price.
            decimal.TryParse(txtWeight.Text, out weight);//转换值

            // Values under 0.01 are refused only for priced lines; when dj is not above 0, any
            // value, 0 included, goes on to the limit check.
            if (weight < 0.01M && _line.dj > 0)
            {
                using (var m = new Messages("数量不能小于0"))
                    m.ShowDialog();
                return;
            }

            // MaxLimit parses the raw text again and shows its own message; a false result stops
            // before the line is changed.
            if (MaxLimit(txtWeight.Text) == false) return;

            Log.Info(string.Format("修改重量, 商品({0}-{1})  原数量: {2}  现数量:{3}", _line.bm, _line.mc, _line.sl,
                weight.Digit(_sl_digit)));
            // The weight is rounded before the line total is computed, so je always equals dj
            // times the stored quantity, rounded to _je_digit. For example, dj 12.5 and weight 0.3
            // give je 3.75.
            _line.sl = weight.Digit(_sl_digit); //确定数据
            _line.je = (_line.dj * _line.sl).Digit(_je_digit);
            // Subscribers get the updated line before the form closes.
            TransfEvent?.Invoke(_line); //通知
            Close();
        }

        private void txtWeight_KeyUp(object sender, KeyEventArgs e)
        {
            decimal weight;
            decimal.TryParse(txtWeight.Text, out weight);//转换值
            // The preview multiplies the unrounded typed value by dj, while confirm rounds the
            // weight first. So the shown total can differ from the stored je when the input has
            // more decimals than _sl_digit. Unparseable text previews as 0.
            txtTotal.Text = @"" + LangUtil.GetLanguageText("确定") + " " + ParamController._money_symbol +
                            (weight * _line.dj).Digit(_je_digit);
        }

        public delegate void TransfDelegate(Line line);

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            btnConfirm_Click();
        }

        private void btnExit_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmZL_Shown(object sender, EventArgs e)
        {
            txtWeight.Focus();
        }

        /// <summary>
        /// 是否超过最大值
        /// </summary>
        /// <returns></returns>
        private bool MaxLimit(string val)
        {
            decimal maxval;
            // A missing, unparseable or non-positive sz_max turns the limit off. For example, with
            // sz_max 999 an input of 1000 fails, while unparseable input becomes 0 and passes.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out maxval);
            decimal current;
            decimal.TryParse(val, out current);
            if (maxval > 0 && current > maxval)
            {
                using (var m = new Messages("超过系统最大值" + string.Format("{0:N}", maxval), true, false, null, null, 5, true))
                {
                    m.ShowDialog(this);
                }
                return false;
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Clicking txtTotal confirms, KeyUp on txtWeight refreshes the total, and the title close
        /// image uses btnExit_Click_1. Load and Shown both put focus in the weight box.
        /// </summary>
        private void InitializeComponent()
        {
            this.content = new System.Windows.Forms.Panel();
            this.txtTotal = new Utility.XLabel();
            this.xPanel1 = new Utility.XPanel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.btnClean = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.keyboardNumeric1 = new Utility.Controls.Keyboard.KeyboardNumeric();
            this.lblTitle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.content.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            //
            // content
            //
            this.content.Controls.Add(this.txtTotal);
            this.content.Controls.Add(this.xPanel1);
            this.content.Controls.Add(this.keyboardNumeric1);
            this.content.Controls.Add(this.lblTitle);
            this.content.Controls.Add(this.label5);
            this.content.Location = new System.Drawing.Point(1, 0);
            this.content.Name = "content";
            this.content.Size = new System.Drawing.Size(464, 556);
            this.content.TabIndex = 2;
            //
            // txtTotal
            //
            this.txtTotal._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.txtTotal._Border = 0;
            this.txtTotal._BorderColor = System.Drawing.Color.White;
            this.txtTotal._ForeColor = System.Drawing.Color.White;
            this.txtTotal._Radius = 15;
            this.txtTotal.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTotal.Location = new System.Drawing.Point(74, 474);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(317, 52);
            this.txtTotal.TabIndex = 18;
            this.txtTotal.Text = "确认 ¥0.00";
            this.txtTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtTotal.Click += new System.EventHandler(this.btnConfirm_Click);
            //
            // xPanel1
            //
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Controls.Add(this.lblUnit);
            this.xPanel1.Controls.Add(this.btnClean);
            this.xPanel1.Controls.Add(this.txtWeight);
            this.xPanel1.Location = new System.Drawing.Point(73, 99);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new System.Drawing.Size(319, 52);
            this.xPanel1.TabIndex = 17;
            //
            // lblUnit
            //
            this.lblUnit.BackColor = System.Drawing.Color.White;
            this.lblUnit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUnit.ForeColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.lblUnit.Location = new System.Drawing.Point(270, 1);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(40, 50);
            this.lblUnit.TabIndex = 3;
            this.lblUnit.Text = "KG";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnClean
            //
            this.btnClean.Image = global::UI.Properties.Resources.txtclean;
            this.btnClean.Location = new System.Drawing.Point(411, 10);
            this.btnClean.Name = "btnClean";
            this.btnClean.Size = new System.Drawing.Size(32, 32);
            this.btnClean.TabIndex = 4;
            //
            // txtWeight
            //
            this.txtWeight.BackColor = System.Drawing.Color.White;
            this.txtWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWeight.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtWeight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtWeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtWeight.Location = new System.Drawing.Point(11, 11);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(253, 32);
            this.txtWeight.TabIndex = 0;
            this.txtWeight.Tag = "true";
            this.txtWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtWeight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtWeight_KeyUp);
            //
            // keyboardNumeric1
            //
            this.keyboardNumeric1.BackColor = System.Drawing.Color.White;
            this.keyboardNumeric1.Location = new System.Drawing.Point(68, 164);
            this.keyboardNumeric1.Name = "keyboardNumeric1";
            this.keyboardNumeric1.Size = new System.Drawing.Size(328, 292);
            this.keyboardNumeric1.TabIndex = 16;
            //
            // lblTitle
            //
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTitle.Controls.Add(this.label1);
            this.lblTitle.Controls.Add(this.txtName);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(464, 60);
            this.lblTitle.TabIndex = 15;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 13;
            this.label1.Text = "修改重量";
            //
            // txtName
            //
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtName.Location = new System.Drawing.Point(0, 0);
            this.txtName.Name = "txtName";
            this.txtName.Padding = new System.Windows.Forms.Padding(20);
            this.txtName.Size = new System.Drawing.Size(404, 60);
            this.txtName.TabIndex = 3;
            this.txtName.Tag = "";
            this.txtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // btnExit
            //
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(404, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 12;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click_1);
            //
            // label5
            //
            this.label5.BackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.label5.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(81, 81, 81);
            this.label5.Location = new System.Drawing.Point(0, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(464, 1);
            this.label5.TabIndex = 13;
            //
            // FrmZL
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(466, 559);
            this.Controls.Add(this.content);
            this.Name = "FrmZL";
            this.Text = "修改重量";
            this.Load += new System.EventHandler(this.FrmZL_Load);
            this.Shown += new System.EventHandler(this.FrmZL_Shown);
            this.content.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.lblTitle.ResumeLayout(false);
            this.lblTitle.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
