/*
 * Shows a dialog that applies a money discount to one sale line and passes the changed line back
 * through TransfEvent. Loading the form and confirming it both run check(), which blocks
 * special-price, time-card, discount-code and prize lines, and which may ask for a grant whose
 * role data sets the largest allowed discount. The two text boxes mirror each other: typing the
 * discount fills in the amount after it, and typing the amount after it fills in the discount.
 * Confirming validates the input, may ask about the unit-price floor, updates je_yh and flag_yh on
 * the line, raises the event, and writes a special log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BLL;
using Model;
using Utility;
using Label = System.Windows.Forms.Label;
using static Model.Enums;
using Utility.Controls.Keyboard;

namespace UI
{
    public class FrmYH : FormBase
    {
        /// <summary>
        /// 当前优惠商品
        /// </summary>
        Line _line;
        /// <summary>
        /// 优惠授权信息
        /// </summary>
        Tb_Role_Pos_Function _role_Pos_Function;
        /// <summary>
        /// All lines of the current sale; their je_ys values are summed as the order total in the
        /// special log.
        /// </summary>
        private List<Line> _lines;
        /// <summary>
        /// _id and _dh are passed unchanged to the special log entry.
        /// </summary>
        private string _id = "";
        private string _dh = "";

        private IContainer components;
        private Label label1;
        private Label btnExit;
        private Label label2;
        private XPanel hyborder;
        private TextBox txtValue;
        private Label label3;
        private Label lblDj;
        private Label lblMc;
        private PictureBox pictureBox1;
        private KeyboardXSmallPro keyboardXSmallPro1;
        private XPanel xPanel1;
        private Label label4;
        private TextBox txt_je;

        public FrmYH(Line line, List<Line> lines, string id, string dh)
        {
            InitializeComponent();
            _Radius = 15;
            // The form works on the result of Mapper, not on the line object passed in; the caller
            // gets the changed line only through TransfEvent.
            this._line = line.Mapper<Line, Line>();
            this.lblMc.Text = this._line?.mc;
            lblDj.Text = LangUtil.GetLanguageText("金额") + ":" + ParamController._money_symbol + _line?.je_ys.Digit(_je_digit);
            _lines = lines;
            this._id = id;
            this._dh = dh;

            // If the picture folder is missing, the designer's default image stays. Otherwise the
            // first file whose name contains id_sp is used, and an id_sp of "0" never matches.
            var p = PublicUtil.PicPath;
            if (Directory.Exists(p))
            {
                var directory = new DirectoryInfo(p);
                var fileInfos = directory.GetFiles();
                var imagepath = fileInfos?.FirstOrDefault(t => t.Name.Contains(_line.id_sp) && _line.id_sp != "0");

                if (imagepath != null)
                {
                    // A file that cannot be read falls back to the default image.
                    pictureBox1.BackgroundImage = Utility.StreamUtil.ReadImageFile(imagepath.FullName) ?? Properties.Resources.image_default;
                    pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                    pictureBox1.BackColor = Color.Transparent;
                }
                else
                {
                    pictureBox1.BackgroundImage = Properties.Resources.image_default;
                    pictureBox1.BackgroundImageLayout = ImageLayout.Center;
                    pictureBox1.BackColor = Color.FromArgb(242, 242, 242);
                }
            }

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// On Enter, a discount that parses as exactly 0 moves the cursor to the amount-after box
        /// without confirming. Any other text, including text that does not parse, goes to
        /// btnConfirm_Click. The key is still passed to the base class afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {

                if (txtValue.Focused)
                {
                    if (decimal.TryParse(txtValue.Text, out decimal decimalTextValue))
                    {
                        if (decimalTextValue == 0)
                        {
                            txt_je.SelectAll();
                            txt_je.Focus();
                            return false;
                        }
                    }
                }

                btnConfirm_Click(txtValue.Text);
            }
            else if (keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// At least one handler must be attached before confirming, because TransfEvent is raised
        /// without a null check.
        /// </summary>
        public delegate void TransfDelegate(Line line);
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Runs check() again, so a grant dialog can appear a second time on confirm. sval is the
        /// discount text; text that does not parse becomes 0 and is rejected by the 0.01 floor.
        /// </summary>
        public void btnConfirm_Click(string sval)
        {

            if (!check())
            {
                return;
            }

            // When the discount box is empty but sval has a value, the value is put into the box
            // and the amount-after box is synced before validating.
            if (string.IsNullOrEmpty(this.txtValue.Text) && !string.IsNullOrEmpty(sval))
            {
                this.txtValue.Text = sval;

                this.txtValue_KeyUp(this.txtValue, null);

            }

            decimal.TryParse(sval, out decimal val);
            if (val < 0.01M)
            {
                using (Messages frm = new Messages("优惠金额不可小于等于0！", false))
                {
                    frm.ShowDialog();
                    return;
                }

            }

            if (_role_Pos_Function != null && _role_Pos_Function.maxvalue != "")
            {
                // maxvalue must be numeric text, since decimal.Parse throws otherwise. A null
                // _role_Pos_Function means no upper limit is applied.
                var max = decimal.Parse(_role_Pos_Function.maxvalue);
                if (val > max)
                {
                    using (var msg = new Messages($"单品优惠金额不能大于{max}元"))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }

            }

            decimal.TryParse(this.txt_je.Text, out decimal val_je);
            // Only a negative amount-after is rejected here; an amount-after of 0 passes this
            // step.
            if (val_je < 0)
            {
                using (Messages frm = new Messages("优惠后金额不可小于等于0！", false))
                {
                    frm.ShowDialog();
                    return;
                }

            }

            // The floor check gets the unit price after the discount, rounded to the unit-price
            // digits. For example, an amount-after of 85 over a quantity of 2 gives 42.5. A
            // quantity of 0 would throw on this division.
            var msg_strss = new BLL.Tb_ShopspBLL().shopsp_dj_min_check(_line, (val_je / _line.sl).Digit(_dj_digit), out bool isStop);

            // isStop with a message blocks the discount outright. A message without isStop only
            // asks for a yes/no confirmation below.
            if (isStop)
            {
                if (msg_strss != "")
                {
                    using (var msg = new Messages(msg_strss))
                    {

                        msg.ShowDialog(this);
                        return;

                    }
                }

            }

            if (msg_strss != "")
            {
                using (Messages frm = new Messages(msg_strss, false, false, confirm: "是", cancel: "否"))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                        return;
                }

                Log.Info("优惠," + msg_strss);
            }

            // The logged current amount is the quantity times the discount rounded to 2 places; it
            // is not the line's new je_ys.
            Log.Info(string.Format("优惠, 商品({0}-{1}) 数量:{2} 原单价: {3} 优惠: {4} 原金额:{5} 现金额:{6}", _line.bm, _line.mc, _line.sl, _line.dj,
                val, _line.je, _line.sl * val.Digit(2)));

            if (DjqHelper.IsStart == "1")
            {
                var text = string.Format("*商品[{0}] 优惠金额 {1} ", _line.bm, val.Digit(this._je_digit));
                new DjqHelper().Send(text, text.Length * 2);
            }

            // Adds to any earlier je_yh instead of replacing it, so a line discounted twice
            // carries the sum of both discounts.
            _line.je_yh += val.Digit(_dj_digit);
            _line.flag_yh = true;
            // The old je_ys is captured before the event is raised. The log then shows it as the
            // before value and reads the after value from _line once the handlers have run.
            var old_je_ys = _line.je_ys;
            TransfEvent(_line);

            new Tb_SpecialLogBLL().Add(SpecialLogType.优惠, _id, _dh, _lines.Sum(a => a.je_ys),
                _line,
                $"金额:{old_je_ys}", $"金额:{_line.je_ys}"
                );

            this.Close();
        }

        /// <summary>
        /// Sets the discount to je_ys minus the typed amount-after. For example, je_ys 100 with 85
        /// typed gives 15. Text that cannot be parsed is ignored, and the discount box keeps its
        /// last value.
        /// </summary>
        private void txt_je_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender.Equals(txt_je))
            {
                try
                {
                    var yh_je = (_line.je_ys - decimal.Parse(txt_je.Text));
                    txtValue.Text = yh_je.Digit(this._je_digit).ToString();
                }
                catch
                {

                }
            }

        }

        /// <summary>
        /// Does the reverse of txt_je_KeyUp: je_ys 100 with a discount of 15 gives an amount-after
        /// of 85.
        /// </summary>
        private void txtValue_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender.Equals(txtValue))
            {
                try
                {
                    var yh_mj_je = (_line.je_ys - decimal.Parse(txtValue.Text));
                    txt_je.Text = yh_mj_je.Digit(this._je_digit).ToString();
                }
                catch
                {

                }
            }

        }

        /// <summary>
        /// Lets through only digits, '.' and backspace; every other character is marked handled and
        /// dropped.
        /// </summary>
        private void txt_je_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.')
            {
                e.Handled = false;
            }
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
        }

        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Running check() here closes the form before it is used if the line cannot be discounted
        /// or the grant is refused.
        /// </summary>
        private void FrmYH_Load(object sender, EventArgs e)
        {
            if (!check())
            {
                this.Close();
                return;
            }
        }

        /// <summary>
        /// The rejections are tested in order, and the first one that matches shows its message and
        /// returns false. The member-price rule applies only when the shop parameter
        /// pos_notallow_zk_with_hyj is "1".
        /// </summary>
        bool check()
        {
            if (_line.dj_tj > 0)
            {
                using (Messages frm = new Messages("特价商品不允许优惠", false))
                {
                    frm.ShowDialog();
                    return false;
                }
            }

            if (_line.id_timecard != "")
            {
                using (var msg = new Messages("使用会员次卡消费,不允许优惠", false))
                {
                    msg.ShowDialog();
                    return false;
                }

            }

            if (!string.IsNullOrEmpty(_line.zkm))
            {
                using (var msg = new Messages("折扣码商品不允许优惠", false))
                {
                    msg.ShowDialog();
                }
                return false;
            }

            if (!string.IsNullOrEmpty(_line.spcashinfo))
            {
                using (var msg = new Messages("兑奖商品,不允许优惠", false))
                {
                    msg.ShowDialog();
                    return false;
                }
            }

            if (_line.is_dj_hy==1 && new BLL.Ts_Parm_ShopBLL().Get("pos_notallow_zk_with_hyj") == "1")
            {
                using (var messages = new Messages("已享受会员价的商品不允许手工折扣和优惠!"))
                {
                    messages.ShowDialog();
                    return false;
                }
            }

            // When the grant result needs confirmation, FrmGrant is shown and its event replaces
            // res. Closing that dialog with OK is enough to continue, because res.Success is not
            // checked again. The role data is taken from whichever result is current.
            var res = new GrantBLL().IsGrant(BmFunction.XJXF);
            if (!res.Success && res.Level == ErrorLevel.Confirm)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.XJXF))
                {
                    frm.TransfEvent += (BaseResult br) =>
                    {
                        res = br;

                    };
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }
            else if (!res.Success)
            {

                (new Messages(res.Message.FirstOrDefault(), false)).ShowDialog();
                return false;

            }

            _role_Pos_Function = res.Data as Tb_Role_Pos_Function;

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
        /// Lays out the form: the discount box and the amount-after box each sit in a rounded
        /// XPanel and have their own KeyPress and KeyUp handlers, with the on-screen keyboard below
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.btnExit = new Label();
            this.label2 = new Label();
            this.hyborder = new XPanel();
            this.label3 = new Label();
            this.txtValue = new TextBox();
            this.lblDj = new Label();
            this.lblMc = new Label();
            this.pictureBox1 = new PictureBox();
            this.keyboardXSmallPro1 = new KeyboardXSmallPro();
            this.xPanel1 = new XPanel();
            this.label4 = new Label();
            this.txt_je = new TextBox();
            this.hyborder.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.xPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(81, 81, 81);
            this.label1.Location = new Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(46, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "优惠";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.Image = Properties.Resources.btn_close;
            this.btnExit.Location = new Point(385, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromArgb(215, 215, 215);
            this.label2.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(81, 81, 81);
            this.label2.Location = new Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(497, 1);
            this.label2.TabIndex = 11;
            // 
            // hyborder
            // 
            this.hyborder._BackColor = Color.White;
            this.hyborder._Border = 1;
            this.hyborder._BorderColor = Color.FromArgb(134, 134, 134);
            this.hyborder._Radius = 8;
            this.hyborder.BackColor = Color.Transparent;
            this.hyborder.Controls.Add(this.label3);
            this.hyborder.Controls.Add(this.txtValue);
            this.hyborder.Location = new Point(35, 193);
            this.hyborder.Name = "hyborder";
            this.hyborder.Size = new Size(374, 52);
            this.hyborder.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.BackColor = Color.White;
            this.label3.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.FromArgb(51, 51, 51);
            this.label3.Location = new Point(17, 1);
            this.label3.Name = "label3";
            this.label3.Size = new Size(81, 50);
            this.label3.TabIndex = 3;
            this.label3.Text = "优惠金额:";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtValue
            // 
            this.txtValue.BackColor = Color.White;
            this.txtValue.BorderStyle = BorderStyle.None;
            this.txtValue.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtValue.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtValue.Location = new Point(118, 11);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(240, 32);
            this.txtValue.TabIndex = 0;
            this.txtValue.TextAlign = HorizontalAlignment.Right;
            this.txtValue.KeyPress += new KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtValue.KeyUp += new KeyEventHandler(this.txtValue_KeyUp);
            // 
            // lblDj
            // 
            this.lblDj.BackColor = Color.White;
            this.lblDj.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblDj.ForeColor = Color.Red;
            this.lblDj.Location = new Point(166, 111);
            this.lblDj.Name = "lblDj";
            this.lblDj.Size = new Size(243, 33);
            this.lblDj.TabIndex = 3;
            this.lblDj.Text = "金额:¥0.00";
            this.lblDj.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMc
            // 
            this.lblMc.BackColor = Color.White;
            this.lblMc.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblMc.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblMc.Location = new Point(166, 73);
            this.lblMc.Name = "lblMc";
            this.lblMc.Size = new Size(243, 38);
            this.lblMc.TabIndex = 3;
            this.lblMc.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Properties.Resources.image_default;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBox1.Location = new Point(35, 73);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(121, 114);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // keyboardXSmallPro1
            // 
            this.keyboardXSmallPro1.BackColor = Color.White;
            this.keyboardXSmallPro1.Location = new Point(30, 331);
            this.keyboardXSmallPro1.Name = "keyboardXSmallPro1";
            this.keyboardXSmallPro1.Size = new Size(384, 264);
            this.keyboardXSmallPro1.TabIndex = 14;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = Color.FromArgb(134, 134, 134);
            this.xPanel1._Radius = 8;
            this.xPanel1.BackColor = Color.Transparent;
            this.xPanel1.Controls.Add(this.label4);
            this.xPanel1.Controls.Add(this.txt_je);
            this.xPanel1.Location = new Point(35, 261);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new Size(374, 52);
            this.xPanel1.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.BackColor = Color.White;
            this.label4.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.FromArgb(51, 51, 51);
            this.label4.Location = new Point(17, 1);
            this.label4.Name = "label4";
            this.label4.Size = new Size(95, 50);
            this.label4.TabIndex = 3;
            this.label4.Text = "优惠后金额:";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txt_je
            // 
            this.txt_je.BackColor = Color.White;
            this.txt_je.BorderStyle = BorderStyle.None;
            this.txt_je.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txt_je.ForeColor = Color.Red;
            this.txt_je.Location = new Point(118, 11);
            this.txt_je.Name = "txt_je";
            this.txt_je.Size = new Size(240, 32);
            this.txt_je.TabIndex = 0;
            this.txt_je.TextAlign = HorizontalAlignment.Right;
            this.txt_je.KeyPress += new KeyPressEventHandler(this.txt_je_KeyPress);
            this.txt_je.KeyUp += new KeyEventHandler(this.txt_je_KeyUp);
            // 
            // FrmYH
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(446, 618);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.keyboardXSmallPro1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblMc);
            this.Controls.Add(this.lblDj);
            this.Controls.Add(this.hyborder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Name = "FrmYH";
            this.Text = "优惠";
            this.Load += new EventHandler(this.FrmYH_Load);
            this.hyborder.ResumeLayout(false);
            this.hyborder.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
