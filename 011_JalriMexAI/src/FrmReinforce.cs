/*
 * Teaches the recognizer a product, one camera image per click. Each image is saved as a temporary
 * JPEG, and recognition runs on that file to get a feature. The feature and the product name then
 * go to Reinforce. The work runs off the UI thread while the button is disabled, and _count
 * tallies the successful rounds for the life of the form.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// 商品AI学习：把商品放上秤，拍照学习，每拍一张学一次
    /// </summary>
    public class FrmReinforce : FrmBase
    {
        /// <summary>
        /// 要学习的商品
        /// </summary>
        public GoodsModel _Query;

        private IAIBLL AIBLL = new AIBLL();
        private CameraCapture camera = new CameraCapture();
        /// <summary>
        /// Counts successful rounds only; it is never reset while the form is open.
        /// </summary>
        private int _count = 0;

        private Label lblTitle;
        private Label btnExit;
        private PictureBox picImage;
        private Label lblMessage;
        private Button btnStudy;

        public FrmReinforce()
        {
            InitializeComponent();
            MoveControl(lblTitle);
        }

        private void FrmReinforce_Load(object sender, EventArgs e)
        {
            lblTitle.Text = $"   AI学习【{_Query?.mc}】";
            lblMessage.Text = "请把商品放在秤上，点击【拍照学习】";
        }

        /// <summary>
        /// 拍照学习
        /// </summary>
        private async void BtnStudy_Click(object sender, EventArgs e)
        {
            btnStudy.Enabled = false;
            try
            {
                var bmp = await camera.CaptureImageAsync(true, true);
                picImage.Image?.Dispose();
                // A copy is displayed so the captured bitmap can be disposed after saving without
                // blanking the preview.
                picImage.Image = new Bitmap(bmp);
                string fileName = $"{DirectoryUtil.ImagesTempDir}{DateTime.Now:yyyyMMddHHmmssfff}.jpg";
                using (var fs = File.Create(fileName)) bmp.Save(fs, ImageFormat.Jpeg);
                bmp.Dispose();

                BaseResult br = await Task.Run(() =>
                {
                    // The file path is passed with a null buffer, count 0 and save true; only the
                    // feature of a successful result is used.
                    BaseResult r = AIBLL.Recognize(fileName, null, 0, true);
                    // If recognition fails or Data is not an AIModel, that result is returned
                    // unchanged and nothing is learned.
                    if (r.Success && r.Data is AIModel model)
                    {
                        r = AIBLL.Reinforce(new AIResult { sales_name = _Query?.mc, feature = model.feature });
                    }
                    return r;
                });
                if (br.Success)
                {
                    _count++;
                    lblMessage.Text = $"学习成功，本次已学习{_count}次";
                }
                else
                {
                    // All messages are joined with spaces; with none, a generic failure text is
                    // shown.
                    lblMessage.Text = br.Message.Count > 0 ? string.Join(" ", br.Message) : "学习失败";
                }
                Log.Info($"AI学习【{_Query?.mc}】：{lblMessage.Text}");
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
                Log.Info("FrmReinforce=>Exception=>" + ex.Message);
            }
            // Reached after both success and a caught exception, so the button is re-enabled
            // either way.
            btnStudy.Enabled = true;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.btnExit = new Label();
            this.picImage = new PictureBox();
            this.lblMessage = new Label();
            this.btnStudy = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.FromArgb(36, 173, 142);
            this.lblTitle.Controls.Add(this.btnExit);
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(600, 50);
            this.lblTitle.Text = "   AI学习";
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
            // picImage
            // 
            this.picImage.BackColor = Color.FromArgb(242, 242, 242);
            this.picImage.Location = new Point(20, 70);
            this.picImage.Name = "picImage";
            this.picImage.Size = new Size(560, 300);
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblMessage.Location = new Point(20, 380);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(560, 30);
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnStudy
            // 
            this.btnStudy.BackColor = Color.FromArgb(36, 173, 142);
            this.btnStudy.FlatStyle = FlatStyle.Flat;
            this.btnStudy.ForeColor = Color.White;
            this.btnStudy.Location = new Point(200, 420);
            this.btnStudy.Name = "btnStudy";
            this.btnStudy.Size = new Size(200, 44);
            this.btnStudy.Text = "拍照学习";
            this.btnStudy.Click += new EventHandler(this.BtnStudy_Click);
            // 
            // FrmReinforce
            // 
            this.ClientSize = new Size(600, 480);
            this.Controls.Add(this.btnStudy);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmReinforce";
            this.Text = "AI学习";
            this.Load += new EventHandler(this.FrmReinforce_Load);
            this.ResumeLayout(false);
        }
    }
}
