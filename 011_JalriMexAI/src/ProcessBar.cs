/*
 * Shows the progress of a BackgroundWorker in a small window. The constructor subscribes to the
 * worker's progress and completion events. Progress reports move the bar and update the status
 * text. Completion shows a success or failure icon with the first result message. Until
 * completion, the exit button or Escape asks the worker to cancel. After completion, the reference
 * is cleared and the window closes on exit or when it loses focus.
 */
namespace JalriMex.AI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class ProcessBar : FrmBase
    {
        private BackgroundWorker _bw;
        private IContainer components;
        private Label label2;
        public Label label1;
        public global::JalriMex.AI.Controls.ProcessBar.ProgressBar bar;
        public Label btnExit;

        public ProcessBar(BackgroundWorker bw)
        {
            InitializeComponent();
            Background = Properties.Resources.frmBackground;
            _bw = bw;
            _bw.ProgressChanged += Bw_ProgressChanged;
            _bw.RunWorkerCompleted += Bw_RunWorkerCompleted;
        }

        private void Bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var progress = e.ProgressPercentage;
            // The value is clamped to the bar's range, so a report of 120 with Maximum 100 shows
            // 100.
            if (progress > bar.Maximum)
            {
                progress = bar.Maximum;
            }
            else if (progress < bar.Minimum)
            {
                progress = bar.Minimum;
            }

            bar.Value = progress;
            bar.Visible = true;
            label1.Text = $"{e.UserState}";
        }

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bar.Visible = false;
            // With _bw cleared, a later exit click only closes the window and does not cancel.
            _bw = null;
            Focus();
            LostFocus += ProcessBar_LostFocus;
            // Only a BaseResult from a run that neither failed nor was cancelled updates the icon
            // and text. A Warning level closes the window after a 500 ms pause on the UI thread.
            if (e.Error == null && !e.Cancelled && e.Result is BaseResult result)
            {
                label2.Image = result.Success ? Properties.Resources.icoFinish : Properties.Resources.icoFail;
                label1.Text = result.Message.FirstOrDefault();
                if (result.Level == Enums.ErrorLevel.Warning)
                {
                    System.Threading.Thread.Sleep(500);
                    Close();
                }
            }
        }

        private void ProcessBar_LostFocus(object sender, System.EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                BtnExit_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            if (_bw != null)
            {
                _bw.CancelAsync();
                // ReportProgress and CancelAsync throw InvalidOperationException unless the worker
                // has progress reporting and cancellation support enabled.
                _bw.ReportProgress(100, "正在取消，请稍等...");
                _bw = null;
            }

            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            btnExit = new Label();
            bar = new global::JalriMex.AI.Controls.ProcessBar.ProgressBar();
            label2.SuspendLayout();
            SuspendLayout();
            label1.AutoEllipsis = true;
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            label1.ForeColor = Color.FromArgb(88, 102, 110);
            label1.Location = new Point(10, 72);
            label1.Name = "label1";
            label1.Size = new Size(380, 98);
            label1.TabIndex = 3;
            label1.Text = "正在处理中，请稍等......";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            label2.Controls.Add(btnExit);
            label2.Dock = DockStyle.Top;
            label2.Image = Properties.Resources.icoCircle;
            label2.Location = new Point(10, 20);
            label2.Name = "label2";
            label2.Size = new Size(380, 48);
            label2.TabIndex = 5;
            btnExit.Dock = DockStyle.Right;
            btnExit.Image = Properties.Resources.icoClear;
            btnExit.ImageAlign = ContentAlignment.TopCenter;
            btnExit.Location = new Point(332, 0);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(48, 48);
            btnExit.TabIndex = 6;
            btnExit.Click += BtnExit_Click;
            bar.BackColor = Color.White;
            bar.Dock = DockStyle.Top;
            bar.ForeColor = Color.LimeGreen;
            bar.Location = new Point(10, 68);
            bar.Margin = new Padding(0);
            bar.Name = "bar";
            bar.Size = new Size(380, 4);
            bar.TabIndex = 6;
            bar.Visible = false;
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(400, 180);
            Controls.Add(label1);
            Controls.Add(bar);
            Controls.Add(label2);
            Name = "ProcessBar";
            Opacity = 0.9;
            Padding = new Padding(10, 20, 10, 10);
            StartPosition = FormStartPosition.CenterParent;
            label2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
