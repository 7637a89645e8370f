/*
 * Drives a full-screen customer display. Load reads the fp_* display settings, picks which panels
 * are visible, builds the order rows through Build, then starts the ad slideshow or video and a
 * clock thread that updates lblDATE. The cashier side then pushes data through Fill (order lines,
 * totals, member, or last-order change), updateCzInfo and showCzPanel (scale readings). Build and
 * Fill share a contract: each row is a FlowLayoutPanel holding labels named label1, label3, lbl_dj
 * and label2, which Fill finds by name. Background threads touch controls only by posting through
 * the context field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BLL;
using Model;
using Utility;

namespace UI
{
    /// <summary>
    /// 客显
    /// </summary>
    public partial class FrmViceScreen : FormBase
    {
        /// <summary>
        /// Ad rotation thread, created in Load only when fp_ad_type is "1"; it loops forever and is
        /// aborted in FrmViceScreen_FormClosing.
        /// </summary>
        Thread _thread;

        /// <summary>
        /// Clock thread that posts a new lblDATE text every second; it is aborted when the form
        /// closes.
        /// </summary>
        Thread _threadTime;

        /// <summary>
        /// Unit price column mode: null or "0" hides the column, "1" shows dj_ls, "2" shows dj_hy
        /// (or dj_ls when dj_hy is 0), and "3" shows dj.
        /// </summary>
        string fp_show_dj = "0";//金额界面展示单价
        /// <summary>
        /// Pixel font size for the row labels, read from fp_zd_fontsize in Load and passed to
        /// Build, which also uses it to choose the row height.
        /// </summary>
        int fontsize = 20;//字体大小
        public FrmViceScreen()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;//去掉边框
            // The instance is discarded, so it is created only for what its constructor does.
            _ = new ParamController();
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Captured when the form is constructed and captured again in Load, once the form is live
        /// on the UI thread. Worker threads post control updates through it.
        /// </summary>
        SynchronizationContext context = SynchronizationContext.Current;

        private void FrmViceScreen_Load(object sender, EventArgs e)
        {
            // Worker threads use this context, so it must be captured before any thread starts
            // below.
            context = SynchronizationContext.Current;
            
            Log.Info("开始打开副屏");
            try
            {
                lbl_head_zl.Text = LangUtil.GetLanguageText("重量(千克)");
                label9.Text = LangUtil.GetLanguageText("单价(元)");
                label11.Text = LangUtil.GetLanguageText("总计(元)");
                // Every setting is a Ts_Local row looked up by its bm key. A missing row falls
                // back to the default after ??.
                var locals = new Ts_LocalBLL().Get();
                var fp_style = locals.FirstOrDefault(t => t.bm == "fp_style")?.value ?? "1";
                var fp_zd_align = locals.FirstOrDefault(t => t.bm == "fp_zd_align")?.value ?? "1";
                var fp_zd_width = locals.FirstOrDefault(t => t.bm == "fp_zd_width")?.value ?? "481";
                var fp_title_show = locals.FirstOrDefault(t => t.bm == "fp_title_show")?.value ?? "1";
                var fp_title_content = locals.FirstOrDefault(t => t.bm == "fp_title_content")?.value ?? "欢迎光临 谢谢惠顾";
                var fp_ad_type = locals.FirstOrDefault(t => t.bm == "fp_ad_type")?.value ?? "1";
                var fp_ad_path = locals.FirstOrDefault(t => t.bm == "fp_ad_path")?.value;//图片地址
                var fp_ad_switch_time = locals.FirstOrDefault(t => t.bm == "fp_ad_switch_time")?.value ?? "1";
                // A failed parse leaves fontsize at 0, not 20, so the check below restores the
                // default.
                int.TryParse(locals.FirstOrDefault(t => t.bm == "fp_zd_fontsize")?.value, out fontsize);
                if (string.IsNullOrEmpty(fp_ad_path))
                    fp_ad_path = System.AppDomain.CurrentDomain.BaseDirectory + "Advert";
                // There is no default here, so a missing row leaves null, and Build and Fill treat
                // null like "0".
                fp_show_dj = locals.FirstOrDefault(t => t.bm == "fp_show_dj")?.value;
                if (fontsize <= 0) fontsize = 20;//默认20
                int.TryParse(fp_ad_switch_time, out int sleep);
                if (sleep <= 0) sleep = 1;//默认1秒

                // fp_style "2" with images: panel4 (order and video) is hidden, so panel7 shows
                // full-screen images.
                if (fp_style == "2" && fp_ad_type == "1")
                {
                    panel4.Visible = false;
                }
                // fp_style "2" with video: the image panel and the order panel1 are hidden,
                // leaving panel3 with the player to fill panel4.
                if (fp_style == "2" && fp_ad_type == "2")
                {
                    panel7.Visible = false;
                    panel1.Visible = false;
                }
                // fp_style "1" keeps the order panel beside the ad area and drops the full-screen
                // image panel.
                if (fp_style == "1")
                {
                    panel7.Visible = false;
                }
                panel1.Dock = fp_zd_align == "1" ? DockStyle.Left : DockStyle.Right;
                lblDATE.TextAlign = fp_zd_align == "1" ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight;
                // A non-numeric fp_zd_width throws here. The outer catch logs it and skips all the
                // setup after this point, including the ad and clock threads.
                int w = Convert.ToInt32(fp_zd_width);
                if (w < 420) w = 420;//如果小于420,那么使用420
                panel1.Width = w;
                panel2.Visible = fp_title_show == "1";
                label1.Text = fp_title_content;
                // Rows are only needed when the order area can be seen; showCzPanel calls Build
                // again later.
                if (panel4.Visible)//如果金额显示面板显示的话才生成
                {
                    Build(fontsize);
                }

                // These two lists are captured by both delegates: the first fills them, and the
                // second uses them to start playback.
                List<Image> listFileName = new List<Image>();//保存图片地址
                List<FileInfo> listFileInfo = new List<FileInfo>();//保存视频地址
                //初始化广告页面
                this.DoWorkAsync(br =>
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(fp_ad_path) && Directory.Exists(fp_ad_path))
                        {
                            var files = new DirectoryInfo(fp_ad_path).GetFiles("*");
                            if (files != null && files.Count() > 0)
                            {
                                // The cap of 50 applies before filtering by extension, so fewer
                                // than 50 images or videos can remain.
                                if (files.Count() > 50) files = files.Take(50).ToArray();//只增加50张图片,防止太大出问题
                                if (fp_ad_type == "1")
                                {
                                    //图片切换
                                    foreach (var path in files)
                                    {
                                        FileInfo fi = new FileInfo(path.FullName);
                                        if (fi.Extension.ToLower() == ".jpg" || fi.Extension.ToLower() == ".gif" || fi.Extension.ToLower() == ".bmp" || fi.Extension.ToLower() == ".png" || fi.Extension.ToLower() == ".jpeg")
                                        {
                                            // Files over 1 MiB (1048576 bytes) are skipped, so
                                            // each one loaded into memory stays small.
                                            if (fi.Length > 1048576) { Log.Info("图片超过1024K不添加"); continue; }
                                            listFileName.Add(StreamUtil.ReadImageFile(path.FullName));
                                        }
                                    }
                                }
                                else
                                {
                                    //视频播放
                                    wmplayer.EndInit();
                                    foreach (var item in files)
                                    {
                                        FileInfo fi = new FileInfo(item.FullName);
                                        if (fi.Extension.ToLower() == ".mp4")
                                        {
                                            // Videos over 5 MiB (5242880 bytes) are skipped; the
                                            // rest are only recorded as FileInfo and played from
                                            // disk.
                                            if (fi.Length > 5242880) { Log.Info("视频超过5M不添加"); continue; }
                                            listFileInfo.Add(fi);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("FrmViceScreen.FrmViceScreen_Load.DoWorkAsync" + ex.Message + ex.StackTrace);
                    }
                    return br;
                }, br =>
                {
                    // This second delegate picks between the image slideshow thread and the video
                    // playlist, using the same fp_ad_type as the first.
                    if (fp_ad_type == "1")
                    {
                        _thread = new Thread(() =>
                        {
                            // In full-screen image style this loop never ends, so the panel3 loop
                            // below is only reached in other styles. If the list starts empty,
                            // neither loop runs and the thread ends.
                            if (fp_style == "2" && listFileName.Count() > 0)
                            {
                                while (true)
                                {
                                    // The list is rebuilt from disk at the start of each pass, so
                                    // images added to or removed from the folder show up on the
                                    // next cycle.
                                    shuxinpic(listFileName, fp_ad_path);
                                    foreach (var item in listFileName)
                                    {
                                        try
                                        {
                                            // BackgroundImage must be set on the UI thread, so the
                                            // change is posted. The lambda captures this pass's
                                            // image.
                                            context.Post(d => { panel7.BackgroundImage = item; }, null);
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.Error("FrmViceScreen.FrmViceScreen_Load.panel7.context" + ex.Message + ex.StackTrace);
                                        }
                                        if (listFileName.Count() == 1)
                                        {
                                            // With one image there is nothing to rotate, so a
                                            // reload is only checked every 5 minutes (300000 ms)
                                            // plus the normal interval.
                                            Thread.Sleep(300000);//只有一个图片时,更新重复等5分钟
                                        }
                                        // The per-image delay is fp_ad_switch_time seconds. For
                                        // example, a setting of "3" gives 3000 ms, and a missing,
                                        // zero or non-numeric value gives 1 second.
                                        Thread.Sleep(sleep * 1000);//防止切换过快
                                    }
                                }
                            }
                            // Same rotation as above, but on panel3, the ad area beside the order
                            // panel.
                            if (listFileName.Count() > 0)
                            {
                                while (true)
                                {
                                    shuxinpic(listFileName, fp_ad_path);
                                    foreach (var item in listFileName)
                                    {
                                        try
                                        {
                                            context.Post(d => { panel3.BackgroundImage = item; }, null);
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.Error("FrmViceScreen.FrmViceScreen_Load.panel3.context" + ex.Message + ex.StackTrace);
                                        }
                                        if (listFileName.Count() == 1)
                                        {
                                            Thread.Sleep(300000);//只有一个图片时,更新重复等5分钟
                                        }
                                        Thread.Sleep(sleep * 1000);//防止切换过快
                                    }
                                }
                            }
                        })
                        { IsBackground = true };
                        _thread.Start();
                    }
                    else
                    {
                        try
                        {
                            //视频
                            if (wmplayer.IsHandleCreated)
                            {
                                wmplayer.settings.setMode("loop", true);
                                foreach (var path in listFileInfo)
                                {
                                    // The playlist name is overwritten on each pass, so it ends up
                                    // as the last file's name.
                                    wmplayer.currentPlaylist.name = path.Name;
                                    wmplayer.currentPlaylist.appendItem(wmplayer.newMedia(path.FullName));
                                }
                                // With no usable .mp4 files the player stays hidden, and panel3's
                                // background image shows instead.
                                if (wmplayer.currentPlaylist.count <= 0)
                                {
                                    wmplayer.Visible = false;
                                }
                                else
                                {
                                    wmplayer.settings.setMode("loop", true);
                                    wmplayer.uiMode = "none";
                                    wmplayer.stretchToFit = true;
                                    wmplayer.Visible = true;
                                    // The player is sized to the playing video's source size plus a
                                    // 2 px border, once that size is known.
                                    wmplayer.PlayStateChange += (s, ev) =>
                                    {
                                        var iwidth = wmplayer.currentMedia?.imageSourceWidth ?? 0;
                                        var iheight = wmplayer.currentMedia?.imageSourceHeight ?? 0;
                                        if (iwidth > 0 && iheight > 0)
                                        {
                                            wmplayer.Width = iwidth + 2;
                                            wmplayer.Height = iheight + 2;
                                        }
                                    };
                                    wmplayer.Ctlcontrols.play();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error("FrmViceScreen.FrmViceScreen_Load.wmplayer.BeginInvoke" + ex.Message + ex.StackTrace);
                        }
                    }
                });

                // The date label is refreshed once a second on a background thread so the UI
                // thread is never blocked by the sleep.
                _threadTime = new Thread(new ThreadStart(() =>
                {
                    while (true)
                    {
                        //刷新日期
                        try
                        {
                            context.Post(d =>
                            {
                                // Language "1" gets a Chinese-style date with 年, 月 and 日, for
                                // example 2021年03月17日 13:00:02. Every other language gets
                                // yyyy-MM-dd HH:mm:ss.
                                if (LangUtil.Lang != "1")
                                    lblDATE.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                else
                                    lblDATE.Text = DateTime.Now.ToString("yyyy" + "年" + "MM" + "月" + "dd" + "日" + " " + "HH:mm:ss");
                            }, null);
                        }
                        catch (Exception ex)
                        {
                            Log.Error("FrmViceScreen.FrmViceScreen_Load._threadTime.lblDATE" + ex.Message + ex.StackTrace);
                        }
                        Thread.Sleep(1000);
                    }
                }))
                { IsBackground = true };
                _threadTime.Start();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            // This runs even if the settings block above failed. On a narrow panel the fixed label
            // widths no longer fit, so the width less 20 is split into quarters; for example, 420
            // wide gives 400 / 4 = 100 per label.
            if (flp_sdzl.Width < 450)
            {//如果小于450,布局调整
                var width = flp_sdzl.Width - 20;
                lbl_ss.Width = lbl_ys.Width = lbl_zh_title.Width = lbl_title_cl.Width = lbl_ss_title.Width = lbl_ys_title.Width = width / 4;
                lbl_zh.Width = lbl_cl.Width = lbl_ss.Width = lbl_ys.Width = width / 4;
            }
            // This is subscribed only after setup, so moving the form during Load does not trigger
            // screen checks.
            this.LocationChanged += FrmViceScreen_LocationChanged;
            Log.Info("打开副屏完毕");
        }


        /// <summary>
        /// Keeps the form on the screen at index 1 of Screen.AllScreens. The await resumes on the
        /// UI thread, so the control changes after it run on the right thread.
        /// </summary>
        private async void FrmViceScreen_LocationChanged(object sender, EventArgs e)
        {
            var sc = Screen.AllScreens;
            // With a single screen the form is hidden rather than shown over the cashier's
            // display.
            if (sc.Count() <= 1)
            {
                this.Visible = false;
                Log.Info("检测副屏不存在,开启检测模式");
                // Polls up to 20 times, 5 seconds apart (about 100 seconds), on a pool thread so
                // the UI stays responsive. It returns true as soon as a second screen appears.
                if (await Task.Run(() =>
                {
                    int i = 0;
                    while (i < 20)
                    {
                        if (Screen.AllScreens.Count() > 1) return true;
                        Thread.Sleep(5000);
                        i++;
                    }
                    return false;
                }))
                {
                    var sc2 = Screen.AllScreens;
                    if (sc2.Count() > 1)
                    {
                        int left = sc2[1].Bounds.Left;
                        int top = sc2[1].Bounds.Top;//设置客显的位置
                        int width = sc2[1].Bounds.Width;
                        int height = sc2[1].Bounds.Height;

                        this.Visible = true;
                        // The window has to leave Maximized before Location and size can be set,
                        // then it is maximized again on the new screen.
                        this.WindowState = FormWindowState.Normal;
                        // The form is moved only when it sits left of or above that screen's
                        // origin. Setting Location raises this event again, but the check then
                        // fails, so the move does not repeat.
                        if (Location.X < left || Location.Y < top)
                        {
                            Log.Info($"副屏显示位置变化({Location.X},{Location.Y})");
                            this.StartPosition = FormStartPosition.Manual;
                            this.Location = new Point(left, top);
                            this.Width = width;
                            this.Height = height;
                            this.WindowState = FormWindowState.Maximized;
                            Log.Info($"校准为({Location.X},{Location.Y})");
                        }
                    }
                }
                else
                {
                    Log.Info("检测副屏不存在,广告界面");
                }
            }
            else if (sc.Count() > 1)
            {
                int left = sc[1].Bounds.Left;
                int top = sc[1].Bounds.Top;//设置客显的位置
                int width = sc[1].Bounds.Width;
                int height = sc[1].Bounds.Height;
                // Same correction when two screens are already present. For example, a second
                // screen at (1920,0) with the form at (0,0) moves the form to (1920,0) and fills
                // that screen.
                if (Location.X < left || Location.Y < top)
                {
                    this.WindowState = FormWindowState.Normal;
                    Log.Info($"副屏显示位置变化({Location.X},{Location.Y}),校准为({left},{top})");
                    this.StartPosition = FormStartPosition.Manual;
                    this.Location = new Point(left, top);
                    this.Width = width;
                    this.Height = height;
                    this.WindowState = FormWindowState.Maximized;
                }
            }
        }

        //防止闪烁
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams paras = base.CreateParams;
                // Adds the composited extended window style, so Windows paints the form and its
                // children double-buffered, which cuts flicker when many labels update at once.
                paras.ExStyle |= 0x02000000; //加载时消除闪烁
                return paras;
            }
        }

        /// <summary>
        /// Creates as many hidden rows as fit in container, each holding four labels whose widths
        /// follow the column ratios. Fill later shows, fills or hides these rows, and never creates
        /// new ones.
        /// </summary>
        public void Build(int fontsize)
        {
            container.RemoveControls();
            //先设定高度
            var height = 35;//页面中的一项高度
            // A larger font needs taller rows: 30 px gives 55, above 30 gives 60, and anything
            // else 35.
            if (fontsize == 30) height = 55;
            else if (fontsize > 30) height = 60;
            //宽度水平自适应
            var forwidth = container.Width;
            //垂直自适应
            var forheight = (container.Height - panel1_hy_yh.Height) / height;
            //序号和数量宽度的比例
            double widthRatio = 0.23;
            // The quantity, price and amount columns are each capped at 110 px. For a 462 px
            // container, 462 × 0.23 = 106.26 fits; at 600 px the ratio becomes 110 / 600, about
            // 0.183.
            if (forwidth * widthRatio > 110)//如果序号与价格的宽度超过110  需重新设置价格的比例
            {
                widthRatio = (double)110 / forwidth;
            }
            // When the unit price is hidden its column keeps only 0.01 of the width and the name
            // column gets 1 − 2 × ratio. For 462 px that gives a name of 249, quantity 106, price
            // 4, and amount of whatever remains, 103.
            var names = new (string key, string val, System.Drawing.ContentAlignment TextAlign, double widthRatio)[] {
                (LangUtil.GetLanguageText("品名"),"mc",ContentAlignment.MiddleLeft, fp_show_dj == null ||fp_show_dj=="0"?1-2*widthRatio:1-3*widthRatio),
                (LangUtil.GetLanguageText("数量"),"sl",ContentAlignment.MiddleRight,widthRatio),
                (LangUtil.GetLanguageText("单价"),"dj",ContentAlignment.MiddleRight,fp_show_dj == null ||fp_show_dj=="0"?0.01:widthRatio),
                (LangUtil.GetLanguageText("金额"),"je",ContentAlignment.MiddleRight,widthRatio),
            };
            int flpHeadW = 0;//计算
            foreach (var item in names)
            {
                Label lbl = new Label
                {
                    Margin = new Padding(0),
                    Padding = new Padding(5, 0, 5, 0),
                    BackColor = System.Drawing.Color.Transparent,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    AutoEllipsis = true,
                    ForeColor = Color.FromArgb(54, 54, 54),
                    Height = flpHead.Height,
                    Text = item.key,
                    TextAlign = item.TextAlign
                };
                // The last column takes the remaining width, so rounding down in the others never
                // leaves a gap or overflow.
                if (item.val == "je")
                {
                    lbl.Width = forwidth - flpHeadW;
                }
                else
                {
                    lbl.Width = (int)(forwidth * item.widthRatio);
                }
                flpHeadW += lbl.Width;
                flpHead.Controls.Add(lbl);
            }
            // The number of rows is the integer part of the space left above the member-offer
            // strip divided by row height. With 385 − 44 = 341 px and 35 px rows, that gives 9
            // rows.
            for (int i = 1; i <= forheight; i++)
            {
                flpHeadW = 0;//计算
                //fmlContent
                FlowLayoutPanel fmlContent = new FlowLayoutPanel()
                {
                    BackColor = System.Drawing.Color.Transparent,
                    Name = "content",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 0, 0, 0),
                    Size = new Size(forwidth, height),
                    Visible = false
                };

                // Fill finds this label by the name label1, so the Name values in this row must
                // not change. The Text is only placeholder content until Fill runs.
                Label label1 = new Label()
                {
                    Padding = new Padding(5, 0, 0, 0),
                    AutoSize = false,
                    AutoEllipsis = true,
                    BackColor = System.Drawing.Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, fontsize, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(54, 54, 54),
                    Name = "label1",
                    TextAlign = names.FirstOrDefault(a => a.val == "mc").TextAlign,
                    Margin = new Padding(0),
                    AccessibleName = "nolang",
                    Text = $"{i} 金汤肥牛",
                    Size = new System.Drawing.Size((int)(forwidth * (names.FirstOrDefault(a => a.val == "mc").widthRatio)), height)
                };
                flpHeadW += label1.Width;

                Label label3 = new Label()
                {
                    Padding = new Padding(1, 0, 0, 0),
                    AutoSize = false,
                    AutoEllipsis = true,
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, fontsize, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(54, 54, 54),
                    Name = "label3",
                    TextAlign = names.FirstOrDefault(a => a.val == "sl").TextAlign,
                    Margin = new Padding(0),
                    Text = "1.230",
                    Size = new System.Drawing.Size((int)(forwidth * (names.FirstOrDefault(a => a.val == "sl").widthRatio)), height)
                };
                flpHeadW += label3.Width;

                Label lbl_dj = new Label()
                {
                    AutoEllipsis = true,
                    BackColor = System.Drawing.Color.Transparent,
                    Dock = DockStyle.Right,
                    Font = new Font(PublicUtil.DefaultFontName, fontsize, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(54, 54, 54),
                    Name = "lbl_dj",
                    TextAlign = names.FirstOrDefault(a => a.val == "dj").TextAlign,
                    Padding = new Padding(0),
                    Margin = new Padding(0),
                    Text = "¥136.00",
                    Visible = false,
                    Size = new System.Drawing.Size((int)(forwidth * (names.FirstOrDefault(a => a.val == "dj").widthRatio)), height)
                };
                flpHeadW += lbl_dj.Width;

                // Like the header's last column, the amount label takes whatever width the other
                // three left.
                Label label2 = new Label()
                {
                    Padding = new Padding(0, 0, 5, 0),
                    AutoEllipsis = true,
                    BackColor = System.Drawing.Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, fontsize, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(54, 54, 54),
                    Name = "label2",
                    TextAlign = names.FirstOrDefault(a => a.val == "je").TextAlign,
                    Margin = new Padding(0),
                    Text = "¥136.00",
                    Size = new System.Drawing.Size(forwidth - flpHeadW, height)
                };

                fmlContent.Controls.Add(label1);
                fmlContent.Controls.Add(label3);
                fmlContent.Controls.Add(lbl_dj);
                fmlContent.Controls.Add(label2);
                container.Controls.Add(fmlContent);
                //初始化的时候,如果不显示价格的
                if (fp_show_dj != null && fp_show_dj != "0") lbl_dj.Visible = true;
                else lbl_dj.Visible = false;
            }
        }

        /// <summary>
        /// Updates the customer view for the current order. With no lines and a finished order
        /// (td_pos_1), it shows the last order's change instead of the list.
        /// </summary>
        public void Fill(List<Model.Line> lines, decimal je_ys, Model.Member member = null, decimal estimate_yh = 0, Td_Pos_1 td_pos_1 = null)
        {
            if (lines.Count == 0 && td_pos_1 != null)
            {
                //容器隐藏
                container.Visible = false;
                //上单找零页面显示
                flp_sdzl.Visible = true;
                var je_cl = td_pos_1.je_cl;
                // A zero or negative je_cl shows as 0. The same Digit formatting with _je_digit is
                // used for all four amounts.
                lbl_cl.Text = (je_cl > 0 ? je_cl.Digit(_je_digit) : 0m.Digit(_je_digit)).ToString() ?? "";
                // The shown change is je_zh less je_cl, clamped at 0. For example, je_zh 10 with
                // je_cl 0.5 shows 9.5 at the set precision.
                if ((td_pos_1.je_zh - je_cl) >= 0)
                {
                    lbl_zh.Text = ((td_pos_1.je_zh - je_cl).Digit(_je_digit)).ToString();
                }
                else
                {
                    lbl_zh.Text = 0m.Digit(_je_digit).ToString();
                }
                lbl_ys.Text = td_pos_1.je_ys.Digit(_je_digit).ToString() ?? "";
                lbl_ss.Text = td_pos_1.je_ss.Digit(_je_digit).ToString() ?? "";
            }
            else
            {
                //容器隐藏
                container.Visible = true;
                //上单找零页面显示
                flp_sdzl.Visible = false;
                //展示控件情况
                var line1 = lines;
                if (lines.Count > container.Controls.Count)
                {
                    var ii = lines.Count - container.Controls.Count;//需要滚动的偏移
                    line1 = lines.Where(t => t.xh > ii).ToList();
                }
                for (int i = 0; i < container.Controls.Count; i++)
                {
                    //控件容器
                    Line line = null;
                    if (line1.Count > i)
                    {
                        line = line1[i];
                    }
                    var content_control = container.Controls[i];

                    // Rows beyond the last line are hidden, so rows left over from a longer
                    // earlier order disappear.
                    if (line == null)
                    {
                        //没得显示了就隐藏吧
                        content_control.Visible = false;
                        continue;
                    }

                    //商品详情
                    content_control.Visible = true;
                    //标签
                    var label1 = content_control.Controls.Find("label1", true).FirstOrDefault() as Label;
                    //价格
                    var label2 = content_control.Controls.Find("label2", true).FirstOrDefault() as Label;
                    //数量
                    var label3 = content_control.Controls.Find("label3", true).FirstOrDefault() as Label;
                    label1.Text = string.Format("{0} {1}", line.xh, line.mc);
                    label2.Text = string.Format("{0}{1}", ParamController._money_symbol, line.je_ys.Digit(_je_digit));//最终结算价格
                    label3.Text = $"{line.sl.Digit(_sl_digit)}";
                    if (fp_show_dj != null && fp_show_dj != "0")
                    {
                        // The lookup only runs when the price column was built visible, matching
                        // the condition used in Build.
                        Label lbl_dj = content_control.Controls.Find("lbl_dj", true).FirstOrDefault() as Label;
                        if (fp_show_dj == "3") lbl_dj.Text = string.Format("{0}{1}", ParamController._money_symbol, line.dj.Digit(_dj_digit));
                        else if (fp_show_dj == "1") lbl_dj.Text = string.Format("{0}{1}", ParamController._money_symbol, line.dj_ls.Digit(_dj_digit));
                        else if (fp_show_dj == "2") lbl_dj.Text = string.Format("{0}{1}", ParamController._money_symbol, (line.dj_hy == 0 ? line.dj_ls : line.dj_hy).Digit(_dj_digit));
                    }
                }

                // Lines with flag_czfs 0 add their quantity; any other line counts as one piece.
                // For example, quantities 2 and 1 plus one line with a non-zero flag_czfs and sl
                // 0.35 total 4.
                lbl_total_sl.Text = $"{LangUtil.GetLanguageText("合计")}：{lines.Sum(t => t.flag_czfs == 0 ? t.sl : 1)}{LangUtil.GetLanguageText("件")}";
                label8.Text = $"{ParamController._money_symbol}{je_ys.Digit(_je_digit)}";
                decimal total_je_ys_yh = 0;
                string val = new Ts_LocalBLL().GetItem("handupdateprice_nozdyh")?.value;
                // With setting "1", the discount is each line's je_yh plus je_moling_zd, rounded
                // per line. Otherwise it is list price times quantity, minus the payable amount,
                // plus je_moling_zd, summed and then rounded once. For example, dj_ls 10, sl 2 and
                // je_ys 18 give 2.
                if (val == "1")
                {
                    total_je_ys_yh = lines.Sum(t => (t.je_yh + t.je_moling_zd).Digit(_je_digit));
                }
                else
                {
                    total_je_ys_yh = (lines.Sum(t => t.dj_ls * t.sl - t.je_ys + t.je_moling_zd)).Digit(_je_digit);
                }
                label4.Text = $"{LangUtil.GetLanguageText("优惠")}：¥{total_je_ys_yh}";
                if (member == null)
                {
                    if (panel_hy.Visible)
                    {
                        lbl_hy.Text = "";
                        panel_hy.Visible = false;
                    }
                }
                else
                {
                    panel_hy.Visible = true;
                    var name = member.baseinfo?.name;
                    // Only the second character of the name is masked. For example, a two-letter
                    // name "AB" shows as "A*", and "ABC" shows as "A*C".
                    if (name?.Length == 2)
                        name = name.Substring(0, 1) + "*";
                    else if (name?.Length > 2)
                        name = name.Substring(0, 1) + "*" + name.Substring(2);
                    var phone = member.baseinfo?.phone;
                    // Only an 11-digit phone number is masked, keeping the first 3 and last 4
                    // digits: "12345678901" becomes "123****8901".
                    if (!string.IsNullOrEmpty(phone) && phone.Length == 11)
                        phone = phone.Substring(0, 3) + "****" + phone.Substring(7);
                    lbl_hy.Text = $"       {name}  {phone}";
                }

                // The membership offer is shown only for a non-member with a positive estimate. A
                // negative estimate leaves the strip as it was.
                if (member != null)
                {
                    panel1_hy_yh.Visible = false;
                }
                else if (estimate_yh > 0)
                {
                    panel1_hy_yh.Visible = true;
                    lbl_hy_yh.Text = $"{LangUtil.GetLanguageText("开通会员,本单可优惠")}{estimate_yh.Digit(_je_digit)}{LangUtil.GetLanguageText("元")}";
                }
                else if (estimate_yh == 0)
                {
                    panel1_hy_yh.Visible = false;
                }
            }
        }

        /// <summary>
        /// Both display threads loop forever, so they are stopped here as the form closes.
        /// </summary>
        private void FrmViceScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_thread != null)
            {
                _thread.Abort();
            }
            if (_threadTime != null)
            {
                _threadTime.Abort();
            }
        }

        /// <summary>
        /// 刷新称的情况信息
        /// </summary>
        /// <param name="dw">单位</param>
        /// <param name="zl">重量</param>
        /// <param name="dj">单价</param>
        /// <param name="zj">总计</param>
        public void updateCzInfo(string dw, string zl, string dj, string zj)
        {
            // Sets the scale strip's unit title and the weight, unit price and total texts exactly
            // as given. Any error is only logged.
            try
            {
                lbl_head_zl.Text = dw;
                lbl_zl.Text = zl;
                lbl_dj.Text = dj;
                lbl_zj.Text = zj;
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }
        /// <summary>
        ///  用于重量相关信息
        /// </summary>
        public void showCzPanel()
        {
            flp_cz.Visible = true;
            // The strip width less 6 px for the two separators is split into three. For example,
            // 462 gives (462 − 6) / 3 = 152 per cell.
            var length = (flp_cz.Width - 6) / 3;
            panel9.Width = panel11.Width = panel13.Width = length;
            // The docked scale strip takes 84 px from container, so the rows are rebuilt to fit
            // the smaller height.
            Build(fontsize);//重新生成
        }

        /// <summary>
        /// Reloads the image list in place, with the same rules as in Load: at most the first 50
        /// files, the listed image extensions only, and nothing over 1 MiB. If the folder is
        /// missing the list is left unchanged. The ad thread relies on the list being cleared and
        /// refilled in place, not replaced.
        /// </summary>
        public void shuxinpic(List<Image> listFileName, string fp_ad_path)
        {
            if (System.IO.Directory.Exists(fp_ad_path))
            {
                listFileName.Clear();
                var files = new DirectoryInfo(fp_ad_path).GetFiles("*");
                if (files != null && files.Count() > 0)
                {
                    if (files.Count() > 50) files = files.Take(50).ToArray();//只增加50张图片,防止太大出问题
                    //图片切换
                    foreach (var path in files)
                    {
                        FileInfo fi = new FileInfo(path.FullName);
                        if (fi.Extension.ToLower() == ".jpg" || fi.Extension.ToLower() == ".gif" || fi.Extension.ToLower() == ".bmp" || fi.Extension.ToLower() == ".png" || fi.Extension.ToLower() == ".jpeg")
                        {
                            if (fi.Length > 1048576) { Log.Info("图片超过1024K不添加"); continue; }
                            listFileName.Add(StreamUtil.ReadImageFile(path.FullName));
                        }
                    }
                }
            }
        }
    }
}
