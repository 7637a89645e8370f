/*
 * Activates the recognition engine from a dialog. On 激活 it trims the typed code and, on a worker
 * thread, checks the current registration first. Activation with the code is tried only when that
 * check fails. The button stays disabled meanwhile, and the outcome is shown and logged.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// 激活AI：先查识别引擎的注册，未注册时用输入的激活码激活
    /// </summary>
    public class FrmRegister : FrmBase
    {
        private ICYAIBLL CYAIBLL = new CYAIBLL();

        private Label lblTitle;
        private Label btnExit;
        private Label lblLicense;
        private TextBox txtLicense;
        private Label lblMessage;
        private Button btnOK;

        public FrmRegister()
        {
            InitializeComponent();
            MoveControl(lblTitle);
        }

        /// <summary>
        /// 激活
        /// </summary>
        private async void BtnOK_Click(object sender, EventArgs e)
        {
            string license = txtLicense.Text.Trim();
            // Disabling the button blocks a second activation while the first is still running.
            btnOK.Enabled = false;
            lblMessage.Text = "正在激活，请稍等...";
            BaseResult br = await Task.Run(() =>
            {
                try
                {
                    // When registration already succeeds, activation is skipped and the typed code
                    // is not used.
                    BaseResult r = CYAIBLL.Registration("");
                    if (!r.Success)
                    {
                        r = CYAIBLL.ActiveLicense(license);
                    }
                    return r;
                }
                catch (Exception ex)
                {
                    // Exceptions become a failed result, so the await never throws into this async
                    // void handler.
                    BaseResult r = new BaseResult { Success = false };
                    r.Message.Add(ex.Message);
                    return r;
                }
            });
            // The last non-empty message wins; only with none is a fixed success or failure text
            // shown.
            lblMessage.Text = br.Message.LastOrDefault(t => !string.IsNullOrEmpty(t)) ?? (br.Success ? "激活成功" : "激活失败");
            Log.Info("激活AI：" + lblMessage.Text);
            btnOK.Enabled = true;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.btnExit = new Label();
            this.lblLicense = new Label();
            this.txtLicense = new TextBox();
            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.FromArgb(36, 173, 142);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(500, 50);
            this.lblTitle.Text = "   激活AI";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            this.btnExit.Cursor = Cursors.Hand;
            this.btnExit.Dock = DockStyle.Right;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(60, 50);
            this.btnExit.Text = "×";
            this.btnExit.TextAlign = ContentAlignment.MiddleCenter;
            this.btnExit.Click += new EventHandler(this.BtnExit_Click);
            // 
            // lblLicense
            // 
            this.lblLicense.Location = new Point(40, 90);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new Size(100, 32);
            this.lblLicense.Text = "激活码";
            this.lblLicense.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtLicense
            // 
            this.txtLicense.Location = new Point(150, 92);
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.Size = new Size(300, 28);
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblMessage.Location = new Point(40, 140);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(420, 40);
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(36, 173, 142);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(170, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(160, 44);
            this.btnOK.Text = "激活";
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // FrmRegister
            // 
            this.ClientSize = new Size(500, 270);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtLicense);
            this.Controls.Add(this.lblLicense);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmRegister";
            this.Text = "激活AI";
            this.ResumeLayout(false);
        }
    }
}
