/*
 * Lets the user edit three on/off settings and the interface language, stored through ini. Load
 * copies the stored values into the controls. Saving, by Ctrl+S or the save label, writes the
 * three flags, then asks for confirmation and restarts only if the chosen language differs from
 * the current one. Escape or the cancel label closes without writing.
 */
using JalriMex.CcTool.UI.Properties;
using JalriMex.CcTool.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public class FrmSetting : FrmBase
    {
        #region 类[初始化]
        public FrmSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Ctrl+S runs the same handler as the save label, which ignores its arguments; returning
        /// true marks the key as handled so the focused control does not also get it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //保存
            if (keyData == (Keys.S | Keys.Control))
            {
                this.BtnConfirm_Click(null, null);
                return true;
            }
            //取消
            else if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void FrmSetting_Load(object sender, EventArgs e)
        {
            // Any stored value other than "0", including a missing one, checks this box, so it
            // defaults to on; the two boxes below need exactly "1" and default to off.
            this.UI0205.Checked = ini.GetValue("SETTING", "UPDATE_SP_DJ") != "0";
            this.txtCONVERTTOKG.Checked = ini.GetValue("REMEMBER", "CONVERTTOKG") == "1";
            this.txtShowUnit.Checked = ini.GetValue("REMEMBER", "SHOWUNIT") == "1";

            this.UI0201.Items = ReflectUtil.GetEnumDescription<Model.Enums.MultiLang>();
            this.UI0201.Value = LangUtil.Lang.ToString();
        }
        #endregion

        #region 类[界面事件处理 - 窗口]
        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            using (var mask = new MaskPanel(this, 30))
            {
                try
                {
                    // The flags are written before the language check, so they are kept even when
                    // the language change is declined or throws.
                    ini.SetValue("SETTING", "UPDATE_SP_DJ", this.UI0205.Checked ? "1" : "0");
                    ini.SetValue("REMEMBER", "CONVERTTOKG", this.txtCONVERTTOKG.Checked ? "1" : "0");
                    ini.SetValue("REMEMBER", "SHOWUNIT", this.txtShowUnit.Checked ? "1" : "0");

                    var _LANG = LangUtil.Lang.ToString();
                    var lang = this.UI0201.Value.ToString();
                    if (_LANG != lang)
                    {
                        using (var f = new Messages(("确定更改语言为" + this.UI0201.DisplayText + "吗？").ToLang(), false))
                        {
                            if (f.ShowDialog(this) == DialogResult.OK)
                            {
                                ini.SetValue("Remember", "LANG", lang);
                                SystemUtil.Restart("sso");
                            }
                            else
                            {
                                // On decline the combo returns to the current language, or zh_cn
                                // when that name is empty. The return skips the Close below, and
                                // setting DialogResult closes the form when it is shown modally.
                                this.UI0201.Value = _LANG == "" ? Model.Enums.MultiLang.zh_cn.ToString() : _LANG;
                                this.DialogResult = DialogResult.OK;
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is logged, and the form still closes below.
                    Log.Info("Exception=>" + ex.Message);
                }
            }

            this.Close();
        }
        private void UI0301_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.UI0302 = new System.Windows.Forms.LabelEx();
            this.UI01 = new System.Windows.Forms.TitleEx();
            this.UI02 = new System.Windows.Forms.Panel();
            this.UI0201 = new System.Windows.Forms.ComboBoxEx();
            this.UI0205 = new System.Windows.Forms.RadioBoxEx();
            this.txtShowUnit = new System.Windows.Forms.RadioBoxEx();
            this.txtCONVERTTOKG = new System.Windows.Forms.RadioBoxEx();
            this.UI03 = new System.Windows.Forms.Panel();
            this.UI0301 = new System.Windows.Forms.LabelEx();
            this.UI02.SuspendLayout();
            this.UI03.SuspendLayout();
            this.SuspendLayout();
            // 
            // UI0302
            // 
            this.UI0302._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0302._Border = 0;
            this.UI0302._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0302._Radius = 10;
            this.UI0302.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0302.BackColor = System.Drawing.Color.Transparent;
            this.UI0302.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0302.ForeColor = System.Drawing.Color.White;
            this.UI0302.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0302.Location = new System.Drawing.Point(504, 0);
            this.UI0302.Name = "UI0302";
            this.UI0302.Size = new System.Drawing.Size(90, 32);
            this.UI0302.TabIndex = 0;
            this.UI0302.Text = "保存(S)";
            this.UI0302.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0302.Click += new System.EventHandler(this.BtnConfirm_Click);
            // 
            // UI01
            // 
            this.UI01.BackColor = System.Drawing.Color.White;
            this.UI01.Dock = System.Windows.Forms.DockStyle.Top;
            this.UI01.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI01.FontScale = 1F;
            this.UI01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.UI01.Image = null;
            this.UI01.LineColor = System.Drawing.Color.Gainsboro;
            this.UI01.Location = new System.Drawing.Point(0, 0);
            this.UI01.Name = "UI01";
            this.UI01.Size = new System.Drawing.Size(600, 40);
            this.UI01.TabIndex = 0;
            this.UI01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UI02
            // 
            this.UI02.Controls.Add(this.UI0201);
            this.UI02.Controls.Add(this.UI0205);
            this.UI02.Controls.Add(this.txtShowUnit);
            this.UI02.Controls.Add(this.txtCONVERTTOKG);
            this.UI02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UI02.Location = new System.Drawing.Point(0, 40);
            this.UI02.Name = "UI02";
            this.UI02.Padding = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.UI02.Size = new System.Drawing.Size(600, 298);
            this.UI02.TabIndex = 0;
            // 
            // UI0201
            // 
            this.UI0201.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.UI0201.BackColor = System.Drawing.Color.White;
            this.UI0201.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0201.Items = null;
            this.UI0201.Line = false;
            this.UI0201.Location = new System.Drawing.Point(170, 40);
            this.UI0201.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.UI0201.Name = "UI0201";
            this.UI0201.Size = new System.Drawing.Size(260, 36);
            this.UI0201.TabIndex = 6;
            this.UI0201.Title = "多语言设置";
            this.UI0201.TitleWidth = 120;
            this.UI0201.Value = null;
            // 
            // UI0205
            // 
            this.UI0205.Checked = false;
            this.UI0205.Code = null;
            this.UI0205.Location = new System.Drawing.Point(170, 94);
            this.UI0205.Name = "UI0205";
            this.UI0205.Size = new System.Drawing.Size(260, 36);
            this.UI0205.TabIndex = 5;
            this.UI0205.Title = "";
            this.UI0205.TitleColor = System.Drawing.Color.Transparent;
            this.UI0205.TitleWidth = 0;
            this.UI0205.Value = "传秤更新单价";
            // 
            // txtShowUnit
            // 
            this.txtShowUnit.Checked = false;
            this.txtShowUnit.Code = null;
            this.txtShowUnit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtShowUnit.Location = new System.Drawing.Point(170, 202);
            this.txtShowUnit.Name = "txtShowUnit";
            this.txtShowUnit.Size = new System.Drawing.Size(420, 36);
            this.txtShowUnit.TabIndex = 7;
            this.txtShowUnit.TabStop = false;
            this.txtShowUnit.Title = "";
            this.txtShowUnit.TitleColor = System.Drawing.Color.Transparent;
            this.txtShowUnit.TitleWidth = 0;
            this.txtShowUnit.Value = "称重商品默认单位为斤（传秤协议传到本机）";
            // 
            // txtCONVERTTOKG
            // 
            this.txtCONVERTTOKG.Checked = false;
            this.txtCONVERTTOKG.Code = null;
            this.txtCONVERTTOKG.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCONVERTTOKG.Location = new System.Drawing.Point(170, 148);
            this.txtCONVERTTOKG.Name = "txtCONVERTTOKG";
            this.txtCONVERTTOKG.Size = new System.Drawing.Size(260, 36);
            this.txtCONVERTTOKG.TabIndex = 7;
            this.txtCONVERTTOKG.TabStop = false;
            this.txtCONVERTTOKG.Title = "";
            this.txtCONVERTTOKG.TitleColor = System.Drawing.Color.Transparent;
            this.txtCONVERTTOKG.TitleWidth = 0;
            this.txtCONVERTTOKG.Value = "传秤价由斤转公斤（本机下传到其他秤）";
            // 
            // UI03
            // 
            this.UI03.Controls.Add(this.UI0301);
            this.UI03.Controls.Add(this.UI0302);
            this.UI03.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.UI03.Location = new System.Drawing.Point(0, 338);
            this.UI03.Name = "UI03";
            this.UI03.Size = new System.Drawing.Size(600, 42);
            this.UI03.TabIndex = 1;
            // 
            // UI0301
            // 
            this.UI0301._BackColor = System.Drawing.Color.White;
            this.UI0301._Border = 1;
            this.UI0301._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0301._Radius = 10;
            this.UI0301.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UI0301.BackColor = System.Drawing.Color.Transparent;
            this.UI0301.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UI0301.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.UI0301.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UI0301.Location = new System.Drawing.Point(404, 0);
            this.UI0301.Name = "UI0301";
            this.UI0301.Size = new System.Drawing.Size(90, 32);
            this.UI0301.TabIndex = 0;
            this.UI0301.Text = "取消(Esc)";
            this.UI0301.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UI0301.Click += new System.EventHandler(this.UI0301_Click);
            // 
            // FrmSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(600, 380);
            this.Controls.Add(this.UI02);
            this.Controls.Add(this.UI03);
            this.Controls.Add(this.UI01);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetting";
            this.Text = "设置";
            this.Load += new System.EventHandler(this.FrmSetting_Load);
            this.UI02.ResumeLayout(false);
            this.UI03.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        private LabelEx UI0302;
        private TitleEx UI01;
        private Panel UI02;
        private Panel UI03;
        private RadioBoxEx UI0205;
        private LabelEx UI0301;
        private ComboBoxEx UI0201;
        private RadioBoxEx txtCONVERTTOKG;
        private IContainer components;
        private RadioBoxEx txtShowUnit;
    }
}
