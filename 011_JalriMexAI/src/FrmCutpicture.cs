using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// 设置AI识别区域：在摄像头画面上拖出一个矩形，保存后识别只用这块画面（参数 rect）
    /// </summary>
    public class FrmCutpicture : FrmBase
    {
        private CameraCapture camera = new CameraCapture();
        /// <summary>
        /// 选中的区域（画面坐标）
        /// </summary>
        private Rectangle _rect;
        private Point _start;
        private bool _drawing;

        private Label lblTitle;
        private Label btnExit;
        private Panel pnlImage;
        private PictureBox picImage;
        private Label lblMessage;
        private Button btnClear;
        private Button btnOK;

        public FrmCutpicture()
        {
            InitializeComponent();
            MoveControl(lblTitle);
        }

        private async void FrmCutpicture_Load(object sender, EventArgs e)
        {
            _rect = Global.PicRect;
            try
            {
                picImage.Image = await camera.CaptureImageAsync(false, true);
                lblMessage.Text = "在画面上按住鼠标拖出识别区域";
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
            }
            picImage.Invalidate();
        }

        private void PicImage_MouseDown(object sender, MouseEventArgs e)
        {
            _start = e.Location;
            _drawing = true;
        }

        private void PicImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_drawing) return;
            _rect = new Rectangle(Math.Min(_start.X, e.X), Math.Min(_start.Y, e.Y), Math.Abs(e.X - _start.X), Math.Abs(e.Y - _start.Y));
            picImage.Invalidate();
        }

        private void PicImage_MouseUp(object sender, MouseEventArgs e)
        {
            _drawing = false;
            lblMessage.Text = $"识别区域：{_rect.X}, {_rect.Y}, {_rect.Width}, {_rect.Height}";
        }

        private void PicImage_Paint(object sender, PaintEventArgs e)
        {
            if (_rect.Width > 0 && _rect.Height > 0)
            {
                using (Pen pen = new Pen(Color.Red, 2))
                    e.Graphics.DrawRectangle(pen, _rect);
            }
        }

        /// <summary>
        /// 清除区域：识别用整个画面
        /// </summary>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            _rect = Rectangle.Empty;
            picImage.Invalidate();
            lblMessage.Text = "识别使用整个画面";
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            string rect = _rect.Width > 0 && _rect.Height > 0 ? new RectangleConverter().ConvertToInvariantString(_rect) : "";
            ini.SetValue(Global.IniKey, "rect", rect);
            Global.PicRect = _rect;
            Log.Info("设置识别区域：" + rect);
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
            this.pnlImage = new Panel();
            this.picImage = new PictureBox();
            this.lblMessage = new Label();
            this.btnClear = new Button();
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
            this.lblTitle.Size = new Size(800, 50);
            this.lblTitle.Text = "   设置AI识别区域";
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
            // pnlImage
            // 
            this.pnlImage.AutoScroll = true;
            this.pnlImage.BackColor = Color.FromArgb(242, 242, 242);
            this.pnlImage.Controls.Add(this.picImage);
            this.pnlImage.Location = new Point(20, 70);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new Size(760, 440);
            // 
            // picImage
            // 
            this.picImage.Location = new Point(0, 0);
            this.picImage.Name = "picImage";
            this.picImage.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picImage.MouseDown += new MouseEventHandler(this.PicImage_MouseDown);
            this.picImage.MouseMove += new MouseEventHandler(this.PicImage_MouseMove);
            this.picImage.MouseUp += new MouseEventHandler(this.PicImage_MouseUp);
            this.picImage.Paint += new PaintEventHandler(this.PicImage_Paint);
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblMessage.Location = new Point(20, 520);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(760, 30);
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Location = new Point(220, 560);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(160, 44);
            this.btnClear.Text = "清除区域";
            this.btnClear.Click += new EventHandler(this.BtnClear_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(36, 173, 142);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(420, 560);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(160, 44);
            this.btnOK.Text = "保存";
            this.btnOK.Click += new EventHandler(this.BtnOK_Click);
            // 
            // FrmCutpicture
            // 
            this.ClientSize = new Size(800, 620);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlImage);
            this.Controls.Add(this.lblTitle);
            this.Name = "FrmCutpicture";
            this.Text = "设置AI识别区域";
            this.Load += new EventHandler(this.FrmCutpicture_Load);
            this.ResumeLayout(false);
        }
    }
}
