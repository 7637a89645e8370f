/*
 * Lets the user pick a product image either by taking a camera shot or by fetching a web picture
 * for the product name through GetWebPicture. A camera shot is saved as a timestamped JPEG in the
 * upload folder. Whichever source succeeded last sets _fileName, a local path or an http URL, and
 * replaces the preview. 确定 hands that string to CallbackReceived subscribers and closes the form;
 * with nothing chosen it only shows a prompt.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// 商品图片：从摄像头拍一张，或取网络图片；确定后把图片文件（或网址）交给调用者
    /// </summary>
    public class FrmPictures : FrmBase
    {
        /// <summary>
        /// 商品
        /// </summary>
        public GoodsModel _Query;

        /// <summary>
        /// The string passed to subscribers is either a local file path or an http URL, depending
        /// on which button was used last.
        /// </summary>
        public delegate void CallbackEventHandler(string fileName);
        public event CallbackEventHandler CallbackReceived;

        private ISPBLL SPBLL = new SPBLL();
        private CameraCapture camera = new CameraCapture();
        /// <summary>
        /// 选中的图片文件或网址
        /// </summary>
        private string _fileName;

        private Label lblTitle;
        private Label btnExit;
        private PictureBox picImage;
        private Label lblMessage;
        private Button btnCamera;
        private Button btnWeb;
        private Button btnOK;

        public FrmPictures()
        {
            InitializeComponent();
            MoveControl(lblTitle);
        }

        private void FrmPictures_Load(object sender, EventArgs e)
        {
            lblTitle.Text = $"   商品图片【{_Query?.mc}】";
        }

        /// <summary>
        /// 拍照
        /// </summary>
        private async void BtnCamera_Click(object sender, EventArgs e)
        {
            try
            {
                var bmp = await camera.CaptureImageAsync(true, true);
                // The name carries the time down to milliseconds, so two shots in the same second
                // get different files.
                _fileName = $"{DirectoryUtil.ImagesUploadDir}{DateTime.Now:yyyyMMddHHmmssfff}.jpg";
                using (var fs = File.Create(_fileName)) bmp.Save(fs, ImageFormat.Jpeg);
                // The old preview bitmap is disposed before replacement; the new bitmap stays in
                // use by the PictureBox and is not disposed here.
                picImage.Image?.Dispose();
                picImage.Image = bmp;
                lblMessage.Text = "";
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
            }
        }

        /// <summary>
        /// 网络图片
        /// </summary>
        private void BtnWeb_Click(object sender, EventArgs e)
        {
            BaseResult br = SPBLL.GetWebPicture(_Query?.mc);
            string url = $"{br.Data}";
            // The picture is downloaded only when the lookup succeeded and Data starts with http;
            // on any failure the previous choice and preview stay in place.
            Bitmap bmp = br.Success && url.StartsWith("http") ? url.UrlToBitmap() : null;
            if (bmp == null)
            {
                lblMessage.Text = "未找到网络图片";
                return;
            }
            _fileName = url;
            picImage.Image?.Dispose();
            picImage.Image = bmp;
            lblMessage.Text = "";
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_fileName))
            {
                lblMessage.Text = "请先拍照或选择网络图片";
                return;
            }
            // The event runs before Close, so handlers see the form still open.
            CallbackReceived?.Invoke(_fileName);
            this.Close();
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
            this.btnCamera = new Button();
            this.btnWeb = new Button();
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
            this.lblTitle.Size = new Size(600, 50);
            this.lblTitle.Text = "   商品图片";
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
            // btnCamera
            // 
            this.btnCamera.FlatStyle = FlatStyle.Flat;
            this.btnCamera.Location = new Point(40, 420);
            this.btnCamera.Name = "btnCamera";
            this.btnCamera.Size = new Size(160, 44);
            this.btnCamera.Text = "拍照";
            this.btnCamera.Click += new EventHandler(this.BtnCamera_Click);
            // 
            // btnWeb
            // 
            this.btnWeb.FlatStyle = FlatStyle.Flat;
            this.btnWeb.Location = new Point(220, 420);
            this.btnWeb.Name = "btnWeb";
            this.btnWeb.Size = new Size(160, 44);
            this.btnWeb.Text = "网络图片";
            this.btnWeb.Click += new EventHandler(this.BtnWeb_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(36, 173, 142);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(400, 420);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(160, 44);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // FrmPictures
            // 
            this.ClientSize = new Size(600, 480);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnWeb);
            this.Controls.Add(this.btnCamera);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmPictures";
            this.Text = "商品图片";
            this.Load += new EventHandler(this.FrmPictures_Load);
            this.ResumeLayout(false);
        }
    }
}
