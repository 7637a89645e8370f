/*
 * Lists the files in DirUtil.SvcLogsDir as labels, newest first, and shows the tail of the
 * selected file in a read-only text box. Menu_Click stores the label's full path in _FileName,
 * which Set (refresh) and BtnCopy_Click (mail) then read. Delete and open instead take the Name of
 * the first label whose ForeColor is Color.White. Set reads the file on a worker thread and hands
 * the text back to the UI thread through Invoke. Escape and Ctrl+R/D/O/P/S call the matching
 * button handlers.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public class FrmSvcLogs : FrmBase
    {
        public IEmailBLL EmailBLL { get; set; }

        public FrmSvcLogs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Full path of the selected log; it stays empty until a label is selected.
        /// </summary>
        string _FileName = string.Empty;

        private void FrmServiceLogs_Load(object sender, EventArgs e)
        {
            var directoryInfo = new DirectoryInfo(DirUtil.SvcLogsDir);
            // Sorting by LastWriteTime descending puts the newest file first, which the loop
            // preselects.
            var files = directoryInfo.GetFiles().OrderByDescending(t => t.LastWriteTime);
            foreach (var file in files)
            {
                // Names of 11 characters or fewer are skipped; for "abcdefghij.txt" the label
                // shows "abcdefghij".
                if (file.Name.Length > 11)
                {
                    var lb = new LabelEx
                    {
                        Name = file.FullName,
                        Text = file.Name.Substring(0, 10),
                        Width = PNLMenu.Width,
                        Height = 32,
                        Font = new Font(Global.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(107, 107, 107),
                        _BackColor = Color.FromArgb(240, 240, 240),
                        BackColor = Color.Transparent,
                        _BorderColor = Color.Transparent,
                        _Radius = 10,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Margin = new Padding(0, 0, 0, 10),
                        Padding = new Padding(0, 10, 0, 10),
                        AutoEllipsis = true
                    };
                    lb.Click += Menu_Click;
                    // files is a deferred query, so First() sorts the same FileInfo array again
                    // and the reference check matches the newest file. Selection happens before
                    // the label is added to flpMenus. If the newest name is too short, nothing is
                    // preselected.
                    if (file == files.First())
                        Menu_Click(lb, null);
                    flpMenus.Controls.Add(lb);
                }
            }
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                BtnExit_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.R | Keys.Control))
            {
                BtnRefresh_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.D | Keys.Control))
            {
                BtnDelete_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.O | Keys.Control))
            {
                BtnOpen_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.P | Keys.Control))
            {
                BtnPath_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                BtnCopy_Click(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private async void Menu_Click(object sender, EventArgs e)
        {
            LabelEx lbl = sender as LabelEx;
            if (lbl != null)
            {
                // Resets the previously selected label, found by its white foreground, to the
                // default colors.
                var previousLabel = flpMenus.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == Color.White);
                if (previousLabel != null)
                {
                    previousLabel.ForeColor = Color.FromArgb(107, 107, 107);
                    previousLabel._BackColor = Color.FromArgb(240, 240, 240);
                }

                lbl.ForeColor = UIConfig.GetColor.BtnFontColor;
                lbl._BackColor = UIConfig.GetColor.BtnBackColor;

                // The label's Name carries the file's full path, set when the label was created.
                _FileName = lbl.Name;

                await Set();
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            var lbl = flpMenus.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == Color.White);
            string filename = lbl?.Name;
            if (File.Exists(filename))
            {
                using (Messages msg = new Messages("确定删除日志？", false, false))
                {
                    if (msg.ShowDialog(this) == DialogResult.OK)
                    {
                        try
                        {
                            File.Delete(filename);
                            // A label is removed only if more than one remains, so the last label
                            // stays even after its file is gone. The first remaining label is then
                            // selected; Menu_Click ignores null.
                            if (flpMenus.Controls.Count > 1)
                                flpMenus.Controls.Remove(lbl);
                            richTextBox1.Text = "";

                            var lbl2 = flpMenus.Controls.Find<LabelEx>(false).FirstOrDefault();
                            Menu_Click(lbl2, null);
                        }
                        catch (Exception)
                        {
                            // A failed delete is ignored, and the list stays as it was.
                            return;
                        }
                    }
                }
            }
        }

        private void BtnPath_Click(object sender, EventArgs e)
        {
            // Opens the log directory with the shell's default handler.
            System.Diagnostics.Process.Start(DirUtil.SvcLogsDir);
        }

        private void BtnOpen_Click(object sender, EventArgs e)
        {
            var filename = flpMenus.Controls.Find<LabelEx>(false).FirstOrDefault(t => t.ForeColor == Color.White)?.Name;
            if (File.Exists(filename))
            {
                // Opens the file with the application associated with its extension.
                System.Diagnostics.Process.Start(filename);
            }
        }

        private async void BtnCopy_Click(object sender, EventArgs e)
        {
            MaskPanel mask = new MaskPanel(PNLMain, 30);
            var br = new Model.BaseResult();
            br = await Task.Run(() =>
            {
                // This runs on the worker thread. With no file selected, it returns a result
                // carrying only a message, and nothing is sent.
                if (string.IsNullOrEmpty(_FileName))
                {
                    br.Message.Add("暂无日志文件发送");
                    return br;
                }
                // The first 10 characters of the file name, the same text as the label, are passed
                // to SendLogs.
                var msgtext = Path.GetFileName(_FileName).Substring(0, 10);

                br = EmailBLL.SendLogs(msgtext);
                return br;
            });

            mask.Dispose();
            // Shows the first message of the result.
            using (Messages msg = new Messages(br.Message.FirstOrDefault(), true, false))
            {
                msg.ShowDialog(this);
            }
        }

        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            await Set();
        }

        private async Task Set()
        {
            // Does nothing if no file is selected or the file no longer exists.
            if (!string.IsNullOrEmpty(_FileName) && File.Exists(_FileName))
            {
                MaskPanel mask = new MaskPanel(PNLMain, 30);
                try
                {
                string texts = string.Empty;
                await Task.Run(() =>
                {
                    texts = TextUtil.ReadToFile2(_FileName);
                    // Keeps only the last 5000 characters; for a 12000-character log, the text
                    // from index 7000 onward is shown.
                    if (texts.Length > 5000)
                        texts = texts.Substring(texts.Length - 5000);

                    //委托主线程
                    this.Invoke(new Action(() =>
                    {
                        // Invoke is needed because this runs inside Task.Run and controls must be
                        // changed on the UI thread. Selecting at MaxLength moves the caret past
                        // the end, so ScrollToCaret shows the newest lines.
                        richTextBox1.Text = texts;
                        richTextBox1.Select(richTextBox1.MaxLength, 0);
                        richTextBox1.ScrollToCaret();
                    }));
                });
                }
                catch (Exception ex)
                {
                    // A read error is shown in place of the log text.
                    richTextBox1.Text = ex.Message;
                }
                finally
                {
                    mask.Dispose();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private System.Windows.Forms.Panel PNLMain;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Panel PNLBody;
        private System.Windows.Forms.FlowLayoutPanel flpMenus;
        private System.Windows.Forms.LabelEx btnCopy;
        private System.Windows.Forms.Panel PNLMenu;
        private System.Windows.Forms.LabelEx btnDelete;
        private System.Windows.Forms.LabelEx btnOpen;
        private System.Windows.Forms.LabelEx btnRefresh;
        private System.Windows.Forms.TitleEx lblTitle;
        private System.Windows.Forms.LabelEx btnPath;

        private void InitializeComponent()
        {
            this.PNLMain = new System.Windows.Forms.Panel();
            this.btnPath = new System.Windows.Forms.LabelEx();
            this.btnRefresh = new System.Windows.Forms.LabelEx();
            this.btnOpen = new System.Windows.Forms.LabelEx();
            this.PNLBody = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnDelete = new System.Windows.Forms.LabelEx();
            this.btnCopy = new System.Windows.Forms.LabelEx();
            this.PNLMenu = new System.Windows.Forms.Panel();
            this.flpMenus = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTitle = new System.Windows.Forms.TitleEx();
            this.PNLMain.SuspendLayout();
            this.PNLBody.SuspendLayout();
            this.PNLMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNLMain
            // 
            this.PNLMain.BackColor = System.Drawing.Color.White;
            this.PNLMain.Controls.Add(this.btnPath);
            this.PNLMain.Controls.Add(this.btnRefresh);
            this.PNLMain.Controls.Add(this.btnOpen);
            this.PNLMain.Controls.Add(this.PNLBody);
            this.PNLMain.Controls.Add(this.btnDelete);
            this.PNLMain.Controls.Add(this.btnCopy);
            this.PNLMain.Controls.Add(this.PNLMenu);
            this.PNLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNLMain.Location = new System.Drawing.Point(0, 40);
            this.PNLMain.Name = "PNLMain";
            this.PNLMain.Size = new System.Drawing.Size(900, 550);
            this.PNLMain.TabIndex = 0;
            // 
            // btnPath
            // 
            this.btnPath._BackColor = System.Drawing.Color.White;
            this.btnPath._Border = 1;
            this.btnPath._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnPath._Radius = 10;
            this.btnPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPath.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnPath.Location = new System.Drawing.Point(500, 510);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(90, 32);
            this.btnPath.TabIndex = 7;
            this.btnPath.Text = "打开目录(P)";
            this.btnPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPath.Click += new System.EventHandler(this.BtnPath_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnRefresh._Border = 0;
            this.btnRefresh._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnRefresh._Radius = 10;
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point(800, 510);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 32);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "刷新日志(R)";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // btnOpen
            // 
            this.btnOpen._BackColor = System.Drawing.Color.White;
            this.btnOpen._Border = 1;
            this.btnOpen._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnOpen._Radius = 10;
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOpen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnOpen.Location = new System.Drawing.Point(600, 510);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(90, 32);
            this.btnOpen.TabIndex = 6;
            this.btnOpen.Text = "打开文件(O)";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOpen.Click += new System.EventHandler(this.BtnOpen_Click);
            // 
            // PNLBody
            // 
            this.PNLBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNLBody.BackColor = System.Drawing.Color.Gainsboro;
            this.PNLBody.Controls.Add(this.richTextBox1);
            this.PNLBody.Location = new System.Drawing.Point(110, 10);
            this.PNLBody.Name = "PNLBody";
            this.PNLBody.Padding = new System.Windows.Forms.Padding(1);
            this.PNLBody.Size = new System.Drawing.Size(780, 486);
            this.PNLBody.TabIndex = 4;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.DetectUrls = false;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.richTextBox1.Location = new System.Drawing.Point(1, 1);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(778, 484);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // btnDelete
            // 
            this.btnDelete._BackColor = System.Drawing.Color.White;
            this.btnDelete._Border = 1;
            this.btnDelete._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnDelete._Radius = 10;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnDelete.Location = new System.Drawing.Point(10, 510);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 32);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "删除日志(D)";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // btnCopy
            // 
            this.btnCopy._BackColor = System.Drawing.Color.White;
            this.btnCopy._Border = 1;
            this.btnCopy._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnCopy._Radius = 10;
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(133)))), ((int)(((byte)(243)))));
            this.btnCopy.Location = new System.Drawing.Point(700, 510);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(90, 32);
            this.btnCopy.TabIndex = 0;
            this.btnCopy.Text = "发送邮件(S)";
            this.btnCopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // PNLMenu
            // 
            this.PNLMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PNLMenu.Controls.Add(this.flpMenus);
            this.PNLMenu.Location = new System.Drawing.Point(10, 10);
            this.PNLMenu.Name = "PNLMenu";
            this.PNLMenu.Size = new System.Drawing.Size(90, 486);
            this.PNLMenu.TabIndex = 5;
            // 
            // flpMenus
            // 
            this.flpMenus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpMenus.AutoScroll = true;
            this.flpMenus.BackColor = System.Drawing.Color.Transparent;
            this.flpMenus.Location = new System.Drawing.Point(0, 0);
            this.flpMenus.Name = "flpMenus";
            this.flpMenus.Size = new System.Drawing.Size(100, 486);
            this.flpMenus.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(253)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.FontScale = 1F;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Image = null;
            this.lblTitle.LineColor = System.Drawing.Color.Gainsboro;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(900, 40);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmSvcLogs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 590);
            this.Controls.Add(this.PNLMain);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MinimizeBox = false;
            this.Name = "FrmSvcLogs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服务日志";
            this.Load += new System.EventHandler(this.FrmServiceLogs_Load);
            this.PNLMain.ResumeLayout(false);
            this.PNLBody.ResumeLayout(false);
            this.PNLMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
