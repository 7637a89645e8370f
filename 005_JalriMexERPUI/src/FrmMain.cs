/*
 * Main application window: a title strip with custom minimize, maximize, exit and data-download
 * buttons, a left navigation menu, a strip of tabs (Menulabel controls in flowLayoutPanelmenu),
 * and a content panel where module forms are shown through ShowForm. On load it fetches the local
 * shop list; if that list is empty it first runs a package initialisation behind a mask, and it
 * then starts a background data sync. It also starts an HTTP listener on the local IP and opens
 * any modules named in AutoOpenFrmList. openModule, Label_SelectClick and the tab close handler
 * share nav, flowLayoutPanelmenu, container and headTitle. They obtain forms by module name
 * through ReflectUtil, highlight the chosen tab and gray the rest.
 */
using Autofac;
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Properties;
using JalriMex.ERP.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public class FrmMain : FrmBase
    {
        /// <summary>
        /// Source of module forms: ReflectUtil.Create(nav, name) resolves a form by module name,
        /// AutoOpenFrmListHandle checks names against nav's public property names, and FrmHome is
        /// the home page shown by the headTitle tab.
        /// </summary>
        public NavbarController nav = new NavbarController();

        /// <summary>
        /// ServiceBLL and Tb_ShopspBLL must be assigned before Load runs, because FrmMain_Load and
        /// Ico_downloading_Click call them without null checks.
        /// </summary>
        public IDataSyncBLL ServiceBLL { get; set; }
        public IHttpBLL HttpBLL { get; set; }

        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        /// <summary>
        /// User info popup, kept across clicks and recreated only once it has been disposed.
        /// </summary>
        FrmUserInfo frm;

        private const int WM_NCHITTEST = 132;
        private const int HTCLIENT = 1;
        private const int HTCAPTION = 2;
        /// <summary>
        /// Saved window Top: BtnMin_Click stores it, FrmMain_Load copies it into _Top, and
        /// FrmMain_Shown moves the form to it. It is 0 until the first minimize.
        /// </summary>
        private int location;

        /// <summary>
        /// Must be set before Load. Each entry must exactly match a property name on
        /// NavbarController, or it is logged and skipped.
        /// </summary>
        public string[] AutoOpenFrmList = null;//自动打开窗体模块列表

        public FrmMain()
        {
            InitializeComponent();

            // The window starts maximized, so btnMax shows the "normal" icon. MaximizedBounds is
            // the primary screen's working area, which leaves the taskbar uncovered.
            this.WindowState = FormWindowState.Maximized;
            this.btnMax.Image = Resources.iconormal1;
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            this.MoveControl(this.paneltool);
            this.ShowInTaskbar = true;
            this.btnMin.Click += new EventHandler(this.BtnMin_Click);
            this.headTitle.SelectClick += new EventHandler(this.NavLogo_Click);
            this.ico_downloading.Click += Ico_downloading_Click;
            this.Leave += new EventHandler(FrmMain_Leave);
            this.btnMin.MouseLeave += new EventHandler(this.BtnMin_MouseLeave);
            this.btnMin.MouseMove += new MouseEventHandler(this.BtnMin_MouseMove);
            this.btnMax.MouseLeave += new EventHandler(this.BtnMin_MouseLeave);
            this.btnMax.MouseMove += new MouseEventHandler(this.BtnMin_MouseMove);
            this.btnExit.MouseMove += new MouseEventHandler(this.BtnExit_MouseMove);
            this.btnExit.MouseLeave += new EventHandler(this.BtnExit_MouseLeave);

            // The download icon reuses the minimize button's hover colours.
            this.ico_downloading.MouseMove += new MouseEventHandler(this.BtnMin_MouseMove);
            this.ico_downloading.MouseLeave += new EventHandler(this.BtnMin_MouseLeave);
            // Hidden until the sync worker reports progress 1.
            this.lbl_DownLoading.Visible = false; 
        }
        async void FrmMain_Load(object sender, EventArgs e)
        {
            // _Top ends up holding location, because the second assignment replaces Top.
            this._Top = this.Top;
            
            SetThemeStyle();

            this._Top = this.location;

            this.lblUser.Text = Global.LoginInfo.mc_user;

            this.lblversion.Text = String.Format("V{0}", VersionUtil.winversion);

            // Branches: a successful but empty list runs the first-login initialisation and then
            // syncs only if that succeeded. A non-empty list, a failed call, or Data that is not a
            // List<Tb_Shopsp> (spinfo null) goes straight to the sync.
            var result = Tb_ShopspBLL.GetList();
            if (result.Success)
            {
                var spinfo = result.Data as List<Tb_Shopsp>;
                if (spinfo != null && spinfo.Count == 0)
                {
                    // The mask covers the form while PackAgeInit runs on the thread pool. The
                    // await resumes on the UI thread, so the mask is disposed there.
                    var mask = new MaskPanel(this, 30, true, "首次登录,正在初始化数据,请耐心等待...");
          
                    var rePackAge = await Task.Run(() =>
                    {
                        return ServiceBLL.PackAgeInit();
                    });

                    mask.BringToFront();
                    mask.Dispose();

                    // Blocks the UI thread for 2 seconds before the sync decision.
                    Thread.Sleep(2000);

                    // The sync starts only when initialisation succeeded and its first message is
                    // null or empty. Otherwise nothing further happens and no message is shown.
                    if (rePackAge.Success && String.IsNullOrEmpty(rePackAge.Message.FirstOrDefault()))
                        Ico_downloading_Click(null, null); 
                }
                else
                    Ico_downloading_Click(null, null);
            }
            else
                Ico_downloading_Click(null, null);

            // The user popup handler is attached only after the initial data step, so clicks on
            // lblUser do nothing while the mask is up.
            lblUser.MouseDown += new MouseEventHandler(this.IcoUser_MouseDown);

            // Awaited, so the tooltip setup and auto-opened modules below wait until HttpListener
            // returns or throws. An exception is only logged by its message.
            await Task.Run(() =>
            {
                try
                {
                    HttpBLL.HttpListener(SystemUtil.GetIPLocal());
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message);
                }
            });

            #region 菜单提示
            _tip.BackColor = Color.Black;       
            _tip.ForeColor = Color.White;       
            _tip.IsBalloon = true;
          
            _tip.SetToolTip(ico_downloading, "基础数据下载");
            #endregion

            // Opens the requested modules last, after the tab strip and handlers exist.
            AutoOpenFrmListHandle();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void IcoUser_MouseDown(object sender, MouseEventArgs e)
        {
            // The popup is resolved once per instance, so openhandle gets one subscription per
            // instance and the About dialog opens once per raise.
            if (frm == null || frm.IsDisposed)
            {
                frm = AutoFac.Resolve<FrmUserInfo>();
                frm.openhandle += delegate
                {
                    using (FrmAbout frmAbout = AutoFac.Resolve<FrmAbout>())
                    {
                        frmAbout.ShowDialog(this);
                    }
                };
            }
            frm.TopMost = true;
            frm.StartPosition = FormStartPosition.Manual;
            // The popup's right edge is placed icoUser.Width short of the form's right edge. For
            // example, Left 0, Width 1366, icon 32 and popup 300 give 1366 - 332 = 1034.
            frm.Left = this.Left + this.Width - (icoUser.Width + frm.Width);
            // Just below the head panel, which is 64 px tall in the designer.
            frm.Top = this.Top + head.Height;

            frm.Show();
        }


        /// <summary>
        /// Wired to both navLogo and the headTitle tab. Every tab is grayed because headTitle sits
        /// outside flowLayoutPanelmenu and is styled separately here.
        /// </summary>
        void NavLogo_Click(object sender, EventArgs e)
        {
            foreach (var ctl in this.flowLayoutPanelmenu.Controls)
            {
                var label = ctl as Menulabel;
                if (label != null)
                {
                    label.BackColor = Color.Transparent;
                    label.ForeColor = Color.Gray;

                    label.lbl_title.BackColor = Color.Transparent;
                    label.lbl_title.ForeColor = Color.Gray;
                }
            }

            this.headTitle.BackColor = Color.FromArgb(230,238,253);
            this.headTitle.ForeColor = Color.FromArgb(141, 140, 246);
            this.headTitle.Text = this.nav.FrmHome.Text;
            this.ShowForm(this.container, this.nav.FrmHome);
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Shows the home page before MenuController builds the left menu into navMenu, then
            // moves the window to the saved location.
            NavLogo_Click(sender, e);
            MenuController.Create(this, this.navMenu);
            this.StartPosition = FormStartPosition.Manual;
            this.Top = location;
        }

        /// <summary>
        /// ToList takes a snapshot because disposing a form removes it from Application.OpenForms
        /// while the loop runs.
        /// </summary>
        void FrmMain_Leave(object sender, EventArgs e)
        {
            //退出程序前，查询打开的form，只要有FrmMenu的form，就一起卸载
            foreach (Form fr in Application.OpenForms.Cast<Form>().ToList())
            {
                if (fr.GetType() == typeof(FrmMenu))
                {
                    fr.Dispose();
                }
                if (fr.GetType() == typeof(FrmItem))
                {
                    fr.Dispose();
                }
            }
        }

        void BtnExit_Click(object sender, EventArgs e)
        {
            using (Messages msg = new Messages("确定退出程序吗？"))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // Kill ends the process at once, so no FormClosing handlers or Dispose calls run after
            // confirmation.
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Each call builds a new worker, so IsBusy is false at the start. Repeated runs are
        /// prevented instead by disabling ico_downloading until RunWorkerCompleted.
        /// </summary>
        void Ico_downloading_Click(object sender, EventArgs e)
        {       
            ico_downloading.Enabled = false;
            var bw = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel) return;
                bw.ReportProgress(1, "正在同步数据......");

                // The worker itself is passed in along with the sync call. The first message is
                // logged and later returned as the failure text.
                var result = ServiceBLL.GetOne(bw);
                Log.Info(result.Message.FirstOrDefault());
                bw.ReportProgress(10, "完成同步数据......");
                System.Threading.Thread.Sleep(1 * 1000);
                // The tuple (success, first message) is read back in RunWorkerCompleted. A null
                // message with success false shows no dialog, because failMsg stays null.
                _e.Result = new Tuple<bool, String>
                     (result.Success, result.Message.FirstOrDefault());
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                // Only progress value 1 makes the label visible. Every report updates the text, so
                // UserState must be non-null or ToString throws.
                if (_e.ProgressPercentage == 1)
                { 
                    this.lbl_DownLoading.Visible = true;
                } 
                lbl_DownLoading.Text = _e.UserState.ToString()+ "      ";
            };
            // Runs on the UI thread. An exception thrown in DoWork arrives as _e.Error, a false
            // result supplies failMsg, and a cancelled run shows nothing.
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                this.lbl_DownLoading.Visible = false;
                ico_downloading.Enabled = true;
                String failMsg = null;
                if (_e.Error != null)
                {
                    Log.Error(_e.Error.Message);
                    failMsg = _e.Error.Message;
                }
                else if (!_e.Cancelled)
                {
                    var res = _e.Result as Tuple<bool, String>;
                    if (res != null && !res.Item1) failMsg = res.Item2;
                }
                if (failMsg != null)
                {
                    using (Messages msg = new Messages("同步数据失败:" + failMsg))
                    {
                        msg.ShowDialog(this);
                    }
                }
            };
            if (!bw.IsBusy) bw.RunWorkerAsync();
        }

        void BtnMin_Click(object sender, EventArgs e)
        {
            // After minimizing, btnMax shows the maximize icon, and Top is saved for FrmMain_Shown
            // and the next Load.
            this.WindowState = FormWindowState.Minimized;

            this.btnMax.Image = Resources.icomax1;

            this.location = this.Top;
        }

        void BtnMax_Click(object sender, EventArgs e)
        {
            // The window is transparent while the state toggles, then repainted twice and made
            // visible, so the resize is not drawn step by step.
            this.Opacity = 0;
            this.WindowState = (this.WindowState == FormWindowState.Normal) ? FormWindowState.Maximized : FormWindowState.Normal;
            this.btnMax.Image = (this.WindowState == FormWindowState.Normal) ? Resources.icomax1 : Resources.iconormal1;
            for (var i = 0; i < 2; i++)
            {
                this.Refresh();
            }
            this.Opacity = 1;
        }

        /// <summary>
        /// Hover colours shared by min, max and download. Leave restores the dark (49,50,71) that
        /// SetThemeStyle applies.
        /// </summary>
        void BtnMin_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Control).BackColor = Color.LightGray;
        }

        void BtnMin_MouseLeave(object sender, EventArgs e)
        {
            (sender as Control).BackColor = Color.FromArgb(49, 50, 71);
        }

        void BtnExit_MouseLeave(object sender, EventArgs e)
        {
            (sender as Control).BackColor = Color.FromArgb(49, 50, 71);
        }

        /// <summary>
        /// Exit gets red on hover, and BtnExit_MouseLeave restores the dark theme colour.
        /// </summary>
        void BtnExit_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Control).BackColor = Color.Red;
        }

        #region 样式配置
        /// <summary>
        /// Only direct children of paneltool are recoloured. Nested controls keep their own
        /// colours.
        /// </summary>
        private void SetThemeStyle()
        {
            this.paneltool.BackColor = Color.FromArgb(49, 50, 71);
            paneltool.ForeColor = Color.White;
            foreach (var ctl in this.paneltool.Controls)
            {
                var control = ctl as Control;
                if (control != null)
                {
                    control.BackColor = Color.FromArgb(49, 50, 71);
                    control.ForeColor = Color.White;
                }
            }
        }
        #endregion

        /// <summary>
        /// 自己手动打开窗体操作方法
        /// </summary>
        /// <param name="modulename"></param>
        public void openModule(String modulename)
        {
            // May be null when the name does not resolve, which the check below allows for.
            Form frmYwcl = ReflectUtil.Create(this.nav, modulename);
            // A tab with this Name already exists, so no duplicate is added. Only the tab whose
            // frm is the same instance as frmYwcl is highlighted and its form shown, and the
            // method returns.
            if (this.flowLayoutPanelmenu.Controls.Find<Menulabel>(false).Find(t => t.Name == modulename) != null)
            {
                if (frmYwcl != null)
                {
                    foreach (var label in this.flowLayoutPanelmenu.Controls.Find<Menulabel>(false))
                    {
                        if (label.frm == frmYwcl)
                        {
                            label.BackColor = Color.FromArgb(230, 238, 253);
                            label.ForeColor = Color.FromArgb(141, 140, 246);

                            this.ShowForm(this.container, frmYwcl);
                            frmYwcl.Focus();
                            frmYwcl.BringToFront();
                        }
                        else
                        {
                            label.BackColor = Color.Transparent;
                            label.ForeColor = Color.Gray;
                        }
                    }
                }
                return;
            }

            // Reaching this point requires frmYwcl to be non-null, since Value reads frmYwcl.Text.
            // Name and Tag both carry the module name, which Label_SelectClick later reads from
            // Tag.
            var lblprocess = new Menulabel()
            {
                BackColor = Color.FromArgb(230, 238, 253),
                ForeColor = Color.FromArgb(141, 140, 246),
                Width = this.headTitle.Width,
                Height = this.headTitle.Height,
                Margin = new Padding(1, 0, 0, 0),
                Name = modulename,
                Tag = modulename,
                Value = frmYwcl.Text,
                frm = frmYwcl,
                Location = new Point(0, 0),
                TitleAlign = ContentAlignment.MiddleCenter,
            };

            // Removing before adding leaves exactly one subscription on the new tab.
            lblprocess.SelectClick -= new EventHandler(this.Label_SelectClick);
            lblprocess.SelectClick += new EventHandler(this.Label_SelectClick);
            // The sender is the close PictureBox inside the tab. The tab and its form are removed,
            // then the last remaining tab is activated, or the home page when no tabs are left.
            lblprocess.CloseClick += delegate (Object o, EventArgs e)
            {
                var parent = (o as PictureBox).Parent as Menulabel;
                this.flowLayoutPanelmenu.Controls.Remove(parent);
                this.container.Controls.Remove(parent.frm);
                if (this.flowLayoutPanelmenu.Controls.Count > 0)
                {
                    var lbl = this.flowLayoutPanelmenu.Controls[this.flowLayoutPanelmenu.Controls.Count - 1] as Menulabel;
                    if (lbl != null)
                    {
                        lbl.BackColor = Color.FromArgb(230, 238, 253);
                        lbl.ForeColor = Color.FromArgb(141, 140, 246);
                        this.ShowForm(this.container, lbl.frm);
                    }

                    foreach (var label in this.flowLayoutPanelmenu.Controls)
                    {
                        var menulbl = label as Menulabel;
                        if (menulbl != null && menulbl.Name != lbl.Name)
                        {
                            menulbl.BackColor = Color.Transparent;
                            menulbl.ForeColor = Color.Gray;
                        }
                    }
                }
                else
                {
                    this.headTitle.BackColor = Color.FromArgb(230,238,253);
                    this.headTitle.ForeColor = Color.FromArgb(141, 140, 246);
                    this.headTitle.Text = this.nav.FrmHome.Text;
                    this.ShowForm(this.container, this.nav.FrmHome);
                }
            };

            if (frmYwcl != null)
            {
                this.ShowForm(this.container, frmYwcl);
                frmYwcl.Focus();
                frmYwcl.BringToFront();
            }

            // The other tabs are grayed before the new one is added, leaving the new tab as the
            // only highlighted one.
            foreach (var label in this.flowLayoutPanelmenu.Controls)
            {
                var menulbl = label as Menulabel;
                if (menulbl != null && menulbl.Name != lblprocess.Name)
                {
                    menulbl.BackColor = Color.Transparent;
                    menulbl.ForeColor = Color.Gray;

                    menulbl.lbl_title.BackColor = Color.Transparent;
                    menulbl.lbl_title.ForeColor = Color.Gray;
                }
            }
            
            this.flowLayoutPanelmenu.Controls.Add(lblprocess);

            // Count is at least 1 after the Add, so the home tab is always grayed here.
            if (this.flowLayoutPanelmenu.Controls.Count > 0)
            {
                headTitle.BackColor = Color.Transparent;
                headTitle.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// The sender is the LabelEx inside a Menulabel, so Parent is the tab and Parent.Tag is the
        /// module name set in openModule. The form is resolved again by that name.
        /// </summary>
        void Label_SelectClick(object sender, EventArgs e)
        {
            if (this.flowLayoutPanelmenu.Controls.Count > 0)
            {
                headTitle.BackColor = Color.Transparent;
                headTitle.ForeColor = Color.Gray;
            }

            var lbl = sender as LabelEx;
            if (lbl != null)
            {
                var frm = ReflectUtil.Create(this.nav, lbl.Parent.Tag.ToString());
                foreach (var label in this.flowLayoutPanelmenu.Controls)
                {
                    var menulbl = label as Menulabel;
                    if (menulbl != null)
                    {
                        if (menulbl.Name != lbl.Parent.Name)
                        {
                            menulbl.BackColor = Color.Transparent;
                            menulbl.ForeColor = Color.Gray;

                            menulbl.lbl_title.BackColor = Color.Transparent;
                            menulbl.lbl_title.ForeColor = Color.Gray;
                        }
                        else
                        {
                            lbl.Parent.BackColor = Color.FromArgb(230, 238, 253);
    
                            lbl.Parent.ForeColor = Color.FromArgb(141, 140, 246);
                        }
                    }

                }

                if (frm != null)
                {
                    this.ShowForm(this.container, frm);
                    frm.Focus();
                    frm.BringToFront();
                }
            }
        }

 
        /// <summary>
        /// Balloon tooltip style, configured at the end of FrmMain_Load.
        /// </summary>
        public ToolTip _tip = new ToolTip();//菜单提示

        /// <summary>
        /// 自动打开相关模块窗口
        /// </summary>
        void AutoOpenFrmListHandle()
        {
            if (this.AutoOpenFrmList == null) { return; }
            if (this.AutoOpenFrmList.Length == 0) { return; }
     
            foreach (var item in this.AutoOpenFrmList)
            {
                if (this.nav.GetType().GetProperties().Where(t => t.Name == item).FirstOrDefault() != null)
                {
                    openModule(item);
                }
                else
                    Log.Info("模块名:" + item + "非法，请核实");
            }
        }

        private System.ComponentModel.IContainer components = null;

        //将控件改为public
        public Panel container;
        private System.Windows.Forms.Panel navbar;
        private System.Windows.Forms.FlowLayoutPanel navMenu;
        private System.Windows.Forms.Panel navLogo;
        private System.Windows.Forms.Panel head;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label btnMax;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblversion;
        private System.Windows.Forms.Panel pl_toolMenubar;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelmenu;
        private System.Windows.Forms.Panel icoUser;
        /// <summary>
        /// The home tab is docked left in pl_toolMenubar, outside flowLayoutPanelmenu, so the tab
        /// loops never touch it and it is coloured separately.
        /// </summary>
        public Menulabel headTitle;
        private System.Windows.Forms.Label btnMin;
        private System.Windows.Forms.Panel paneltool;
        private System.Windows.Forms.Label lbl_DownLoading;
        /// <summary>
        /// A Panel used as the download button. Ico_downloading_Click disables it while a sync
        /// runs.
        /// </summary>
        private System.Windows.Forms.Panel ico_downloading;

        /// <summary> 
        /// 清理所有正在使用的资源。 
        /// </summary> 
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param> 
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, if one was assigned, before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary> 
        private void InitializeComponent()
        {
            this.container = new System.Windows.Forms.Panel();
            this.navbar = new System.Windows.Forms.Panel();
            this.navMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.navLogo = new System.Windows.Forms.Panel();
            this.head = new System.Windows.Forms.Panel();
            this.pl_toolMenubar = new System.Windows.Forms.Panel();
            this.flowLayoutPanelmenu = new System.Windows.Forms.FlowLayoutPanel();
            this.headTitle = new Menulabel();
            this.lblUser = new System.Windows.Forms.Label();
            this.icoUser = new System.Windows.Forms.Panel();
            this.paneltool = new System.Windows.Forms.Panel();
            this.lblversion = new System.Windows.Forms.Label();
            this.lbl_DownLoading = new System.Windows.Forms.Label();
            this.ico_downloading = new System.Windows.Forms.Panel();
            this.btnMin = new System.Windows.Forms.Label();
            this.btnMax = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.navbar.SuspendLayout();
            this.head.SuspendLayout();
            this.pl_toolMenubar.SuspendLayout();
            this.paneltool.SuspendLayout();
            this.SuspendLayout();
            // 
            // container
            // 
            this.container.BackColor = System.Drawing.Color.White;
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(86, 64);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(1280, 704);
            this.container.TabIndex = 0;
            // 
            // navbar
            // 
            this.navbar.BackColor = System.Drawing.Color.White;
            this.navbar.Controls.Add(this.navMenu);
            this.navbar.Controls.Add(this.navLogo);
            this.navbar.Dock = System.Windows.Forms.DockStyle.Left;
            this.navbar.Location = new System.Drawing.Point(0, 0);
            this.navbar.Name = "navbar";
            this.navbar.Size = new System.Drawing.Size(86, 768);
            this.navbar.TabIndex = 3;
            // 
            // navMenu
            // 
            this.navMenu.BackColor = System.Drawing.Color.FromArgb(49, 50, 71);
            this.navMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navMenu.Location = new System.Drawing.Point(0, 86);
            this.navMenu.Name = "navMenu";
            this.navMenu.Size = new System.Drawing.Size(86, 682);
            this.navMenu.TabIndex = 0;
            // 
            // navLogo
            // 
            this.navLogo.BackColor = System.Drawing.Color.FromArgb(49, 50, 71);
            this.navLogo.BackgroundImage = global::JalriMex.ERP.Properties.Resources.icoLogo1;
            this.navLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.navLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.navLogo.Location = new System.Drawing.Point(0, 0);
            this.navLogo.Name = "navLogo";
            this.navLogo.Size = new System.Drawing.Size(86, 86);
            this.navLogo.TabIndex = 1;
            this.navLogo.Click += new System.EventHandler(this.NavLogo_Click);
            // 
            // head
            // 
            this.head.Controls.Add(this.pl_toolMenubar);
            this.head.Controls.Add(this.paneltool);
            this.head.Dock = System.Windows.Forms.DockStyle.Top;
            this.head.Location = new System.Drawing.Point(86, 0);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(1280, 64);
            this.head.TabIndex = 4;
            // 
            // pl_toolMenubar
            // 
            this.pl_toolMenubar.Controls.Add(this.flowLayoutPanelmenu);
            this.pl_toolMenubar.Controls.Add(this.headTitle);
            this.pl_toolMenubar.Controls.Add(this.lblUser);
            this.pl_toolMenubar.Controls.Add(this.icoUser);
            this.pl_toolMenubar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_toolMenubar.Location = new System.Drawing.Point(0, 32);
            this.pl_toolMenubar.Name = "pl_toolMenubar";
            this.pl_toolMenubar.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.pl_toolMenubar.Size = new System.Drawing.Size(1280, 32);
            this.pl_toolMenubar.TabIndex = 5;
            // 
            // flowLayoutPanelmenu
            // 
            this.flowLayoutPanelmenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelmenu.Location = new System.Drawing.Point(90, 0);
            this.flowLayoutPanelmenu.Name = "flowLayoutPanelmenu";
            this.flowLayoutPanelmenu.Size = new System.Drawing.Size(1049, 32);
            this.flowLayoutPanelmenu.TabIndex = 6;
            // 
            // headTitle
            // 
            this.headTitle.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            this.headTitle.CloseVisible = false;
            this.headTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.headTitle.ForeColor = System.Drawing.Color.FromArgb(141, 140, 246);
            this.headTitle.frm = null;
            this.headTitle.Location = new System.Drawing.Point(0, 0);
            this.headTitle.Name = "headTitle";
            this.headTitle.Size = new System.Drawing.Size(90, 32);
            this.headTitle.TabIndex = 3;
            this.headTitle.TitleAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.headTitle.Value = "首页";
            // 
            // lblUser
            // 
            this.lblUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblUser.Location = new System.Drawing.Point(1139, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(89, 32);
            this.lblUser.TabIndex = 4;
            this.lblUser.Text = "小李";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // icoUser
            // 
            this.icoUser.BackColor = System.Drawing.Color.Transparent;
            this.icoUser.BackgroundImage = global::JalriMex.ERP.Properties.Resources.icoUser1;
            this.icoUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.icoUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.icoUser.Location = new System.Drawing.Point(1228, 0);
            this.icoUser.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.icoUser.Name = "icoUser";
            this.icoUser.Size = new System.Drawing.Size(32, 32);
            this.icoUser.TabIndex = 5;
            // 
            // paneltool
            // 
            this.paneltool.Controls.Add(this.lblversion);
            this.paneltool.Controls.Add(this.lbl_DownLoading);
            this.paneltool.Controls.Add(this.ico_downloading);
            this.paneltool.Controls.Add(this.btnMin);
            this.paneltool.Controls.Add(this.btnMax);
            this.paneltool.Controls.Add(this.btnExit);
            this.paneltool.Dock = System.Windows.Forms.DockStyle.Top;
            this.paneltool.Location = new System.Drawing.Point(0, 0);
            this.paneltool.Name = "paneltool";
            this.paneltool.Size = new System.Drawing.Size(1280, 32);
            this.paneltool.TabIndex = 7;
            // 
            // lblversion
            // 
            this.lblversion.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblversion.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblversion.Location = new System.Drawing.Point(0, 0);
            this.lblversion.Name = "lblversion";
            this.lblversion.Size = new System.Drawing.Size(75, 32);
            this.lblversion.TabIndex = 7;
            this.lblversion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DownLoading
            // 
            this.lbl_DownLoading.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_DownLoading.Image = global::JalriMex.ERP.Properties.Resources.loading;
            this.lbl_DownLoading.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_DownLoading.Location = new System.Drawing.Point(912, 0);
            this.lbl_DownLoading.Name = "lbl_DownLoading";
            this.lbl_DownLoading.Size = new System.Drawing.Size(192, 32);
            this.lbl_DownLoading.TabIndex = 8;
            this.lbl_DownLoading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ico_downloading
            // 
            this.ico_downloading.BackColor = System.Drawing.Color.Transparent;
            this.ico_downloading.BackgroundImage = global::JalriMex.ERP.Properties.Resources.icoDown;
            this.ico_downloading.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ico_downloading.Cursor = System.Windows.Forms.Cursors.Default;
            this.ico_downloading.Dock = System.Windows.Forms.DockStyle.Right;
            this.ico_downloading.Location = new System.Drawing.Point(1104, 0);
            this.ico_downloading.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.ico_downloading.Name = "ico_downloading";
            this.ico_downloading.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.ico_downloading.Size = new System.Drawing.Size(44, 32);
            this.ico_downloading.TabIndex = 6;
            // 
            // btnMin
            // 
            this.btnMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMin.Image = global::JalriMex.ERP.Properties.Resources.icoMin1;
            this.btnMin.Location = new System.Drawing.Point(1148, 0);
            this.btnMin.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(44, 32);
            this.btnMin.TabIndex = 3;
            this.btnMin.Click += new System.EventHandler(this.BtnMin_Click);
            // 
            // btnMax
            // 
            this.btnMax.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMax.Image = global::JalriMex.ERP.Properties.Resources.icomax1;
            this.btnMax.Location = new System.Drawing.Point(1192, 0);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new System.Drawing.Size(44, 32);
            this.btnMax.TabIndex = 1;
            this.btnMax.Click += new System.EventHandler(this.BtnMax_Click);
            // 
            // btnExit
            // 
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Image = global::JalriMex.ERP.Properties.Resources.icoExit1;
            this.btnExit.Location = new System.Drawing.Point(1236, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(44, 32);
            this.btnExit.TabIndex = 0;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(86, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1280, 1);
            this.label1.TabIndex = 0;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.container);
            this.Controls.Add(this.head);
            this.Controls.Add(this.navbar);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "超赢云POS管理后台";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.navbar.ResumeLayout(false);
            this.head.ResumeLayout(false);
            this.pl_toolMenubar.ResumeLayout(false);
            this.paneltool.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
