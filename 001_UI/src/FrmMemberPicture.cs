/*
 * Captures a face photo from a configured camera and turns it into a cropped image plus a face
 * feature vector, which callers read from the public fields after the dialog closes with OK. On
 * load, the form resets the preview and lays a face-outline overlay on top of the video player. It
 * starts the face engine if it is not running, then opens the camera named by the "camera_name"
 * local setting at the resolution given by "camera_dpi". Enter or the shoot button grabs the
 * current frame and processes it on a background task. The _shooting flag blocks a second capture
 * until that task's finally block clears it, and the task sends every UI change back through
 * Invoke. The save button closes with DialogResult.OK only once a photo exists, and closing the
 * form stops the video source.
 */
using ArcFaceSDK;
using AForge.Video;
using AForge.Video.DirectShow;
using BLL;
using Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public class FrmMemberPicture : FormBase
    {
        public delegate void TransfDelegate(Image bit, byte[] feature);
        public event TransfDelegate TransfEvent;
        /// <summary>
        /// Cropped face image from the last successful capture; it stays null until
        /// ProcessCapturedImage succeeds, and btnSubmit will not close the dialog while it is null.
        /// </summary>
        public Image _hypic;
        /// <summary>
        /// Feature bytes extracted from the same frame as _hypic; both are set together on the
        /// worker thread.
        /// </summary>
        public byte[] _feature;
        /// <summary>
        /// Frame taken on the UI thread in btnShoot_Click and read later by the background task.
        /// </summary>
        private Image _shotFrame;
        /// <summary>
        /// Volatile because the UI thread sets it and the worker thread clears it.
        /// </summary>
        private volatile bool _shooting;
        private VideoCapabilities[] videoCapabilities;
        string ranCode = string.Empty;
        MemberBLL memberBLL = new MemberBLL();

        /// <summary>
        /// Passed to FaceUtil.ExtractFeature together with thresholdImgMask when extracting in
        /// register mode.
        /// </summary>
        float thresholdImgRegister = 0.63f;
        float thresholdImgMask = 0.29f;

        /// <summary>
        /// Frames wider or taller than this bound are scaled down by CheckImageWidthAndHeight
        /// before detection.
        /// </summary>
        private int maxWidth = 1536;
        private int maxHeight = 1536;

        private IContainer components;
        private Panel panel1;
        private Label line;
        private Label lblTitle;
        private Label btnExit;
        private XLabel btnSave;
        private XPanel xPanel1;
        private AForge.Controls.VideoSourcePlayer rgbVideoSource;
        private PictureBox pictureBox1;
        private XLabel btnShoot;
        private XPanel xPanel2;
        private Label label2;
        private Label label1;
        private Label label3;
        private PictureBox pictureBox2;
        private Panel panel2;
        private Label label4;

        public FrmMemberPicture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化摄像头
        /// </summary>
        private void initVideo()
        {
            try
            {
                // Lists DirectShow video input devices into the shared FaceController field, which
                // is also used to build the capture device below.
                FaceController.filterInfoCollection = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                if (FaceController.filterInfoCollection.Count == 0)
                {
                    Log.Info("未检测到摄像头，请确保已安装摄像头或驱动!");
                    using (var form = new Messages("未检测到摄像头，请确保已安装摄像头或驱动!", true))
                    {
                        form.ShowDialog();
                    }
                    // Only the no-camera case closes the form; the cases below just return and
                    // leave it open with no video.
                    this.Close();
                    return;
                }
                // k is the matched device index, with -1 meaning none. m is the capability index
                // and defaults to 0, so the first reported resolution is used when camera_dpi is
                // empty or matches nothing.
                int k = -1;
                int m = 0;

                List<Ts_Local> ldatas = new Ts_LocalBLL().Get();
                string cameraName = ldatas.FirstOrDefault(t => t.bm == "camera_name")?.value;
                if (string.IsNullOrEmpty(cameraName))
                {
                    Log.Info("请先设置摄像头");
                    using (var form = new Messages("请先设置摄像头", true))
                    {
                        form.ShowDialog();
                    }
                    return;
                }
                // Exact name comparison, and the first match wins.
                for (int i = 0; i < FaceController.filterInfoCollection.Count; i++)
                {
                    if (FaceController.filterInfoCollection[i].Name == cameraName)
                    {
                        k = i;
                        break;
                    }
                }
                if (k == -1)
                {
                    Log.Info("未找到配置的摄像头");
                    using (var form = new Messages("未找到配置的摄像头", true))
                    {
                        form.ShowDialog();
                    }
                    return;
                }
                // Always true here, because k == -1 has already returned.
                if (k >= 0)
                {
                    //rgb摄像头
                    string cameraDPI = ldatas.FirstOrDefault(t => t.bm == "camera_dpi")?.value;
                    FaceController.rgbDeviceVideo = new VideoCaptureDevice(FaceController.filterInfoCollection[k].MonikerString);
                    videoCapabilities = FaceController.rgbDeviceVideo.VideoCapabilities;
                    if (!string.IsNullOrEmpty(cameraDPI))
                    {
                        for (int i = 0; i < videoCapabilities.Count(); i++)
                        {
                            // The setting must be written as "Width*Height", for example
                            // "1280*720", to match a reported capability.
                            if (videoCapabilities[i].FrameSize.Width + "*" + videoCapabilities[i].FrameSize.Height == cameraDPI)
                            {
                                m = i;
                                break;
                            }
                        }
                    }
                    // If the device reports no capabilities, index 0 throws; the catch below logs
                    // the error and no video starts.
                    FaceController.rgbDeviceVideo.VideoResolution = videoCapabilities[m];
                    rgbVideoSource.VideoSource = FaceController.rgbDeviceVideo;
                    rgbVideoSource.Start();
                }
            }
            catch (Exception e)
            {
                // Failures are only logged, and the user sees no message.
                Log.Info(GetType(), e);
            }
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // KeyPreview is enabled, so Enter captures from anywhere on the form. The key still
            // goes on to base processing afterwards.
            if (keyData == Keys.Enter)
            {
                btnShoot_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnSubmit(object sender, EventArgs e)
        {
            if (_hypic == null)
            {
                using (var form = new Messages("请先拍照", false))
                {
                    form.ShowDialog();
                }
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnShoot_Click(object sender, EventArgs e)
        {
            if (_shooting)
            {
                return;
            }
            _shooting = true;
            // May be null if the player has no frame yet. ProcessCapturedImage then throws on
            // image.Width, and its catch shows the error.
            _shotFrame = rgbVideoSource.GetCurrentVideoFrame();
            Task.Run(new Action(ProcessCapturedImage));
        }

        private void FrmMemberPicture_Load(object sender, EventArgs e)
        {

            // Puts the preview area back to its empty state: the placeholder panel is shown and
            // the hint and save button are hidden.
            pictureBox1.BackgroundImage = null;
            panel2.Visible = true;
            _hypic = null;
            label3.Visible = false;
            btnSave.Visible = false;
            // With opacity 1 the overlay's alpha is unchanged. Moving the PictureBox into the
            // video player with a transparent background lets the live video show around the
            // outline.
            ChangeOpacity(this.pictureBox2, 1f, rgbVideoSource);
            // Initializes the shared engine only when it is not already running, so reopening the
            // dialog reuses it.
            if (!FaceController.imageEngine.GetEngineStatus())
            {
                FaceController.InitEngines();
            }

            initVideo();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmMemberPicture_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (rgbVideoSource.VideoSource != null)
            {
                // Signals the capture thread and waits for it to stop before detaching the source,
                // so no frames arrive during disposal.
                rgbVideoSource.SignalToStop();
                rgbVideoSource.WaitForStop();
                rgbVideoSource.VideoSource = null;
            }
        }

        /// <summary>
        /// 判断图片最大宽高，如果超过最大宽高就对图片进行缩放
        /// </summary>
        /// <param name="image"></param>
        private void CheckImageWidthAndHeight(ref Image image)
        {
            if (image == null)
            {
                return;
            }
            try
            {
                // For example, a 1920x1080 frame exceeds the 1536 width and goes through
                // ImageUtil.ScaleImage. If scaling throws, the original image is kept and the
                // error is logged.
                if (image.Width > maxWidth || image.Height > maxHeight)
                {
                    image = ImageUtil.ScaleImage(image, maxWidth, maxHeight);
                }
            }
            catch (Exception e)
            {
                Log.Info(GetType(), e);
            }
        }

        private bool InitEngines()
        {
            try
            {
                AppSettingsReader appSettings = new AppSettingsReader();

                //读取本地激活设置
                string key_value = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "Activite_Code")?.value ?? "0";
                int retCode = 0;
                bool isActiveOnLine = true;
                try
                {
                    if (isActiveOnLine)
                    {
                        string APPID = (string)appSettings.GetValue("APPID", typeof(string));
                        string SDKKEY32 = (string)appSettings.GetValue("SDKKEY32", typeof(string));

                        // The same SDK key and activation code serve both the 32-bit and 64-bit
                        // paths.
                        string SDKKEY64 = SDKKEY32;
                        string ACTIVEKEY32 = key_value;
                        string ACTIVEKEY64 = ACTIVEKEY32;
                        bool is64CPU = Environment.Is64BitProcess;
                        if (string.IsNullOrWhiteSpace(APPID) || string.IsNullOrWhiteSpace(is64CPU ? SDKKEY64 : SDKKEY32) || string.IsNullOrWhiteSpace(is64CPU ? ACTIVEKEY64 : ACTIVEKEY32))
                        {
                            Log.Info($"请在App.config配置文件中先配置APP_ID和SDKKEY{(is64CPU ? "64" : "32")}、ACTIVEKEY{(is64CPU ? "64" : "32")}!");
                            using (var form = new Messages("请完善人脸相关配置", true))
                            {
                                form.ShowDialog(this);
                                return false;
                            }
                        }
                        retCode = FaceController.imageEngine.ASFOnlineActivation(APPID, is64CPU ? SDKKEY64 : SDKKEY32, is64CPU ? ACTIVEKEY64 : ACTIVEKEY32);
                    }
                    // An engine that is already activated counts as success, just like ERR_OK.
                    if (retCode != (int)ErrorCodeType.ERR_OK && retCode != (int)ErrorCodeType.ERR_ASF_ALREADY_ACTIVATED)
                    {
                        using (var form = new Messages("激活SDK失败, 错误码: " + retCode, true))
                        {
                            form.ShowDialog(this);
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A missing native library is detected only by the text of the exception
                    // message.
                    if (ex.Message.Contains("无法加载 DLL"))
                    {
                        using (var form = new Messages("请将SDK相关DLL放入bin对应的x86或x64下的文件夹中", true))
                        {
                            form.ShowDialog(this);
                            return false;
                        }
                    }
                    using (var form = new Messages("激活SDK失败,请先检查依赖环境及SDK的平台、版本是否正确!", true))
                    {
                        form.ShowDialog(this);
                        return false;
                    }
                }

                // Still-image mode, 0-degree orientation only, up to 6 faces, with recognition,
                // age, quality, detection, gender and mask features enabled.
                DetectionMode detectMode = DetectionMode.ASF_DETECT_MODE_IMAGE;
                ASF_OrientPriority videoOrient = ASF_OrientPriority.ASF_OP_0_ONLY;
                int detectFaceNumMax = 6;
                int combinedMask = (int)(ASF_FaceFeatureDetectMask.ASF_FACE_RECOGNITION
                    | ASF_FaceFeatureDetectMask.ASF_AGE
                    | ASF_FaceFeatureDetectMask.ASF_IMAGEQUALITY
                    | ASF_FaceFeatureDetectMask.ASF_FACE_DETECT
                    | ASF_FaceFeatureDetectMask.ASF_GENDER
                    | ASF_FaceFeatureDetectMask.ASF_MASKDETECT);
                retCode = FaceController.imageEngine.ASFInitEngine(detectMode, videoOrient, detectFaceNumMax, combinedMask);
                Log.Info("初始化引擎 Result:" + retCode);

                return true;
            }
            catch (Exception e)
            {
                Log.Info(GetType(), e);
                using (var form = new Messages("程序初始化异常,请在App.config中修改日志配置,根据日志查找原因!", true))
                {
                    form.ShowDialog(this);
                    return false;
                }
            }
        }

        /// <summary>
        /// pb 是picturebox对象
        /// opacity为透明度
        /// </summary>
        /// <param name="pb"></param>
        /// <param name="opacity"></param>
        public static void ChangeOpacity(PictureBox pb, float opacity, Control parent)
        {
            //原图
            Image picture = pb.Image;
            // Redraws the original into a new bitmap of the same size through a ColorMatrix whose
            // Matrix33 scales alpha: 1 keeps it and 0.5 halves it. Throws if pb.Image is null.
            Bitmap bitmap = new Bitmap(picture.Width, picture.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                ColorMatrix matrix = new ColorMatrix();
                matrix.Matrix33 = opacity; //透明度
                ImageAttributes attributes = new ImageAttributes();
                attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                g.DrawImage(picture, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0,  picture.Width, picture.Height, GraphicsUnit.Pixel, attributes);
            }
            pb.BackColor = Color.Transparent;
            pb.Image = bitmap;
            pb.Parent = parent;
            pb.Left = 0;
            pb.Top = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The placeholder panel2 sits at the same position and size as pictureBox1 and hides it
        /// until a capture succeeds; pictureBox2 likewise overlays rgbVideoSource.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.xPanel2 = new XPanel();
            this.panel2 = new Panel();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.btnSave = new XLabel();
            this.pictureBox1 = new PictureBox();
            this.xPanel1 = new XPanel();
            this.pictureBox2 = new PictureBox();
            this.label1 = new Label();
            this.rgbVideoSource = new AForge.Controls.VideoSourcePlayer();
            this.btnShoot = new XLabel();
            this.line = new Label();
            this.lblTitle = new Label();
            this.btnExit = new Label();
            this.panel1.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.xPanel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xPanel2);
            this.panel1.Controls.Add(this.xPanel1);
            this.panel1.Controls.Add(this.line);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(731, 499);
            this.panel1.TabIndex = 0;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = Color.White;
            this.xPanel2._Border = 0;
            this.xPanel2._BorderColor = Color.White;
            this.xPanel2._Radius = 15;
            this.xPanel2.BackColor = Color.Transparent;
            this.xPanel2.Controls.Add(this.panel2);
            this.xPanel2.Controls.Add(this.label3);
            this.xPanel2.Controls.Add(this.label2);
            this.xPanel2.Controls.Add(this.btnSave);
            this.xPanel2.Controls.Add(this.pictureBox1);
            this.xPanel2.Location = new Point(379, 79);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.Size = new Size(307, 401);
            this.xPanel2.TabIndex = 40;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(242, 242, 242);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new Point(93, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(125, 180);
            this.panel2.TabIndex = 43;
            // 
            // label4
            // 
            this.label4.BackColor = Color.FromArgb(242, 242, 242);
            this.label4.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.FromArgb(141, 141, 141);
            this.label4.Location = new Point(3, 74);
            this.label4.Name = "label4";
            this.label4.Size = new Size(113, 32);
            this.label4.TabIndex = 42;
            this.label4.Text = "照片预览区";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.FromArgb(141, 141, 141);
            this.label3.Location = new Point(18, 265);
            this.label3.Name = "label3";
            this.label3.Size = new Size(272, 17);
            this.label3.TabIndex = 41;
            this.label3.Text = "若照片不满意，可点击左侧拍照按钮进行重新拍照";
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(121, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 20);
            this.label2.TabIndex = 40;
            this.label2.Text = "抓拍图片";
            // 
            // btnSave
            // 
            this.btnSave._BackColor = Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = Color.White;
            this.btnSave._ForeColor = Color.White;
            this.btnSave._Radius = 8;
            this.btnSave.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSave.Location = new Point(57, 298);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(193, 49);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "使用照片";
            this.btnSave.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSave.Visible = false;
            this.btnSave.Click += new EventHandler(this.btnSubmit);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.FromArgb(242, 242, 242);
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new Point(93, 63);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(125, 180);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 39;
            this.pictureBox1.TabStop = false;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = Color.White;
            this.xPanel1._Border = 0;
            this.xPanel1._BorderColor = Color.White;
            this.xPanel1._Radius = 15;
            this.xPanel1.BackColor = Color.Transparent;
            this.xPanel1.Controls.Add(this.pictureBox2);
            this.xPanel1.Controls.Add(this.label1);
            this.xPanel1.Controls.Add(this.rgbVideoSource);
            this.xPanel1.Controls.Add(this.btnShoot);
            this.xPanel1.Location = new Point(38, 80);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new Size(307, 400);
            this.xPanel1.TabIndex = 3;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox2.Image = UI.Properties.Resources.face_back;
            this.pictureBox2.Location = new Point(14, 63);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(280, 195);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 40;
            this.pictureBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(244, 102, 114);
            this.label1.Image = UI.Properties.Resources.lbltip_red;
            this.label1.ImageAlign = ContentAlignment.MiddleLeft;
            this.label1.Location = new Point(60, 265);
            this.label1.Name = "label1";
            this.label1.Size = new Size(187, 20);
            this.label1.TabIndex = 39;
            this.label1.Text = "      请将人脸移入取景框中间";
            // 
            // rgbVideoSource
            // 
            this.rgbVideoSource.BackColor = Color.White;
            this.rgbVideoSource.BackgroundImageLayout = ImageLayout.Center;
            this.rgbVideoSource.Location = new Point(14, 63);
            this.rgbVideoSource.Name = "rgbVideoSource";
            this.rgbVideoSource.Size = new Size(280, 195);
            this.rgbVideoSource.TabIndex = 38;
            this.rgbVideoSource.Text = "videoSource";
            this.rgbVideoSource.VideoSource = null;
            // 
            // btnShoot
            // 
            this.btnShoot._BackColor = Color.FromArgb(30, 180, 152);
            this.btnShoot._Border = 0;
            this.btnShoot._BorderColor = Color.White;
            this.btnShoot._ForeColor = Color.White;
            this.btnShoot._Radius = 8;
            this.btnShoot.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnShoot.Location = new Point(57, 298);
            this.btnShoot.Name = "btnShoot";
            this.btnShoot.Size = new Size(193, 49);
            this.btnShoot.TabIndex = 4;
            this.btnShoot.Text = "拍照";
            this.btnShoot.TextAlign = ContentAlignment.MiddleCenter;
            this.btnShoot.Click += new EventHandler(this.btnShoot_Click);
            // 
            // line
            // 
            this.line.BackColor = Color.FromArgb(215, 215, 215);
            this.line.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.line.ForeColor = Color.FromArgb(81, 81, 81);
            this.line.Location = new Point(2, 61);
            this.line.Name = "line";
            this.line.Size = new Size(740, 1);
            this.line.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(81, 81, 81);
            this.lblTitle.Location = new Point(12, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(82, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "人脸录入";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.Image = UI.Properties.Resources.btn_close;
            this.btnExit.Location = new Point(668, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(60, 60);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // FrmMemberPicture
            // 
            this._Radius = 15;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(731, 499);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "FrmMemberPicture";
            this.Text = "FrmMemberPicture";
            this.FormClosing += new FormClosingEventHandler(this.FrmMemberPicture_FormClosing);
            this.Load += new EventHandler(this.FrmMemberPicture_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            this.ResumeLayout(false);
        }

        private void ProcessCapturedImage()
        {
            try
            {
                Image image = _shotFrame;
                //按比例缩放图片
                CheckImageWidthAndHeight(ref image);
                //调整图片宽高为4的倍数
                if (image.Width % 4 != 0)
                {
                    // Trims the width down to a multiple of 4 and keeps the height, e.g. 1278 % 4
                    // = 2 gives a width of 1276.
                    image = Utility.ImageUtil.ScaleImage(image, image.Width - image.Width % 4, image.Height);
                }

                string message = string.Empty;
                SingleFaceInfo face = new SingleFaceInfo();

                // Extracts in register mode; any non-empty message means the face was rejected,
                // and the message text is shown to the user.
                FaceFeature faceFeature = FaceUtil.ExtractFeature(FaceController.imageEngine, image, thresholdImgRegister,
                    thresholdImgMask,
                    ASF_RegisterOrNot.ASF_REGISTER, out face, out bool faceQualityDetect, out message, out int result, faceisregister: 0);
                if (!string.IsNullOrEmpty(message))
                {
                    //执行方法，还出一个信息提示参数，弹框提示
                    Log.Info("人脸检测返回结果:" + result);
                    this.Invoke((Action)(() =>
                    {
                        using (var form = new Messages(message, false))
                        {
                            form.ShowDialog();
                        }
                    }));
                    return;
                }
                // An empty message with no feature still counts as a failed extraction.
                if (faceFeature.feature == null)
                {
                    this.Invoke((Action)(() =>
                    {
                        using (var form = new Messages("未成功提取到人脸,请重试", false))
                        {
                            form.ShowDialog();
                        }
                    }));
                    return;
                }
                // Runs detection again on the same image to get face rectangles; only the first
                // face is used for cropping.
                result = FaceController.imageEngine.ASFDetectFacesEx(image, out MultiFaceInfo multiFaceInfo, ASF_ImagePixelFormat.ASVL_PAF_RGB24_B8G8R8, ASF_DetectModel.ASF_DETECT_MODEL_RGB);
                if (result == (int)ErrorCodeType.ERR_OK && multiFaceInfo.faceNum > 0)
                {
                    MRECT rect = multiFaceInfo.faceRects[0];
                    // Widens the face box before cutting: 20 px left, 70 up, 15 right, 80 down.
                    // For example, (100,150,300,380) becomes (80,80,315,460).
                    image = ImageUtil.CutImage(image, rect.left - 20, rect.top - 70, rect.right + 15, rect.bottom + 80);

                    // The fields are set on the worker thread before the UI is updated, so the
                    // save button only appears once both are ready.
                    _hypic = image;
                    _feature = faceFeature.feature;
                    this.Invoke((Action)(() =>
                    {
                        pictureBox1.BackgroundImage = _hypic;
                        panel2.Visible = false;
                        label3.Visible = true;
                        btnSave.Visible = true;
                    }));
                }
                else
                {
                    // Extraction succeeded but detection failed or found no face, so nothing is
                    // stored.
                    this.Invoke((Action)(() =>
                    {
                        using (var form = new Messages("未检测到人脸", false))
                        {
                            form.ShowDialog();
                        }
                    }));
                    return;
                }
            }
            catch (Exception e)
            {
                // Any exception, including a null frame, is shown to the user as its message text.
                this.Invoke((Action)(() =>
                {
                    using (var form = new Messages(e.Message, false))
                    {
                        form.ShowDialog();
                    }
                }));
            }
            finally
            {
                // Runs on every path, including the early returns, so shooting is always unblocked
                // afterwards.
                _shooting = false;
            }
        }

        private void ShowCapturedPhoto()
        {
            // Same UI changes as the success branch of ProcessCapturedImage; this must be called
            // on the UI thread.
            this.pictureBox1.BackgroundImage = _hypic;
            panel2.Visible = false;
            label3.Visible = true;
            btnSave.Visible = true;
        }
    }
}
