/*
 * Builds a message window whose buttons are Labels; each one sets a DialogResult and closes the
 * window. Cancel gives Cancel, confirm gives OK, and the three-button form's middle button gives
 * Yes. The first constructor picks a two-button box, a one-button box, or a small auto-closing
 * toast when simple and off are both set. The second constructor always lays out cancel, other and
 * confirm across the bottom. Escape and N act as cancel, and Return, Y and Space act as confirm.
 * The timed close calls Close without setting a result.
 */
namespace JalriMex.AI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public class Messages : FrmBase
    {
        private IContainer components;

        /// <summary>
        /// simple drops the cancel button, and off closes the window after interval seconds.
        /// confirm and cancel replace the built-in captions only when they are non-empty.
        /// </summary>
        public Messages(string message, bool simple = false, bool off = false, string confirm = null,
            string cancel = null, int interval = 1)
        {
            InitializeComponent();
            // simple with off gives messageBox4, and simple alone gives messageBox1. Every other
            // case gives messageBox2, including off without simple.
            BackgroundImage = simple && off
                ? Properties.Resources.messageBox4
                : simple && !off
                    ? Properties.Resources.messageBox1
                    : Properties.Resources.messageBox2;
            Background = BackgroundImage;
            // When off is set, the wait runs on a pool thread so the window stays responsive. For
            // example, interval 3 closes it about three seconds after Load, whether or not simple
            // is set.
            Load += async (_o, _e) =>
            {
                if (off)
                {
                    await Task.Run(() => System.Threading.Thread.Sleep(interval * 1000));
                    Close();
                }
            };
            // A single button spans 352 pixels from x=10. Two buttons take 176 each, with cancel
            // at 10 and confirm at 186, ending at 362 inside the 372-wide client area.
            var width = simple ? 352 : 176;
            if (simple)
            {
                if (off)
                {
                    // Only the toast closes with Cancel when it loses focus.
                    LostFocus += Messages_LostFocus;
                }
            }
            else
            {
                var btnCancel = new Label
                {
                    BackColor = System.Drawing.Color.Transparent,
                    Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(107, 107, 107),
                    Location = new System.Drawing.Point(10, 212),
                    Name = "btnCancel",
                    Size = new System.Drawing.Size(width, 60),
                    TabIndex = 0,
                    Text = string.IsNullOrEmpty(cancel) ? "取消" : cancel,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                Controls.Add(btnCancel);
                btnCancel.MouseDown += Cancel_MouseDown;
            }
            var btnConfirm = new Label
            {
                BackColor = System.Drawing.Color.Transparent,
                Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new System.Drawing.Point(simple ? 10 : 186, 212),
                Name = "btnConfirm",
                Size = new System.Drawing.Size(width, 60),
                TabIndex = 0,
                Text = string.IsNullOrEmpty(confirm) ? "确定" : confirm,
                TextAlign = ContentAlignment.MiddleCenter
            };
            Controls.Add(btnConfirm);
            btnConfirm.MouseDown += Confirm_MouseDown;
            var lb1 = new Label
            {
                BackColor = System.Drawing.Color.Transparent,
                Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(237, 118, 103),
                Location = new System.Drawing.Point(0, 93),
                Size = new Size(372, 110),
                TabIndex = 0,
                Text = message,
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleCenter
            };
            Controls.Add(lb1);

            // The toast shrinks to 260x60 and the message label fills it. The confirm label at
            // y=212 lies below that height, but the keyboard shortcuts still confirm or cancel.
            if (simple && off)
            {
                Size = new Size(260, 60);
                lb1.Dock = DockStyle.Fill;
                lb1.ForeColor = Color.White;
                lb1.BackColor = Color.FromArgb(67, 67, 67);
                lb1.Padding = new Padding(0);
                Padding = new Padding(10, 20, 10, 20);
            }
        }

        /// <summary>
        /// The three buttons sit at x 10–124, 124–248 and 248–362. Each caption is used as given,
        /// with no fallback text.
        /// </summary>
        public Messages(string message, string confirm, string other, string cancel)
        {
            InitializeComponent();
            Background = Properties.Resources.messageBox3;
            BackgroundImage = Properties.Resources.messageBox3;

            // The trailing spaces after the cancel caption and the leading spaces before the
            // confirm caption push the centred text toward the outer edges.
            var btnCancel = new Label
            {
                BackColor = System.Drawing.Color.Transparent,
                Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(107, 107, 107),
                Location = new System.Drawing.Point(10, 212),
                Name = "btnCancel",
                Size = new System.Drawing.Size(114, 60),
                TabIndex = 0,
                Text = cancel + "  ",
                TextAlign = ContentAlignment.MiddleCenter
            };
            Controls.Add(btnCancel);
            btnCancel.MouseDown += Cancel_MouseDown;

            var btnOther = new Label
            {
                BackColor = System.Drawing.Color.Transparent,
                Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(107, 107, 107),
                Location = new System.Drawing.Point(124, 212),
                Name = "btnOther",
                Size = new System.Drawing.Size(124, 60),
                TabIndex = 0,
                Text = other,
                TextAlign = ContentAlignment.MiddleCenter
            };
            Controls.Add(btnOther);
            // Other answers Yes, which callers can tell apart from OK and Cancel.
            btnOther.MouseDown += Other_MouseDown;

            var btnConfirm = new Label
            {
                BackColor = System.Drawing.Color.Transparent,
                Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                Location = new System.Drawing.Point(248, 212),
                Name = "btnConfirm",
                Size = new System.Drawing.Size(114, 60),
                TabIndex = 0,
                Text = "  " + confirm,
                TextAlign = ContentAlignment.MiddleCenter
            };
            Controls.Add(btnConfirm);
            btnConfirm.MouseDown += Confirm_MouseDown;
            var lb1 = new Label
            {
                BackColor = System.Drawing.Color.Transparent,
                Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(237, 118, 103),
                Location = new System.Drawing.Point(0, 93),
                Size = new Size(372, 110),
                TabIndex = 0,
                Text = message,
                AutoSize = false,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleCenter
            };
            Controls.Add(lb1);
        }

        private void Cancel_MouseDown(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Confirm_MouseDown(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Other_MouseDown(object sender, MouseEventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void Messages_LostFocus(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The handlers ignore their arguments, so nulls are passed. The key still goes on to base
        /// processing after the form has been closed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape || keyData == Keys.N)
            {
                Cancel_MouseDown(null, null);
            }
            else if (keyData == Keys.Return || keyData == Keys.Y || keyData == Keys.Space)
            {
                Confirm_MouseDown(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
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
        /// This sets only the base 372x275 size and 0.8 opacity; the constructors add every
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(Messages));
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(372, 275);
            Name = "Messages";
            Opacity = 0.8;
            ResumeLayout(false);
        }
    }
}
