/*
 * Edits the electronic price-label sync settings kept in the INI store, runs a manual sync, and on
 * its second tab manages a local Windows service (install, start, stop, upgrade, uninstall). Load
 * fills the fields from the INI and starts RefreshSvc, a background loop that calls ServiceState
 * every 5 seconds while the service tab is shown. BtnAsync_Click always calls Save first and syncs
 * only when Save returns true. ServiceState records whether the service is running in _mqtt_state,
 * and Save refuses to run while it is true. The install, uninstall and state code share flags
 * through svcini's Remember section. Slow work runs in Task.Run under a MaskPanel, and each
 * BaseResult's first message is shown in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.UI.Properties;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.UI
{
    public partial class FrmAsync : FrmBase
    {
        /// <summary>
        /// Static, so every instance of this form reads and writes the same Setting.ini under the
        /// service directory's cache folder. It holds the Remember keys Uninstall, StopSvc and
        /// Version, and the credentials copied for the service.
        /// </summary>
        static IniUtil svcini = new IniUtil(DirUtil.SvcDir + "cache\\Setting.ini");
        /// <summary>
        /// Set by the caller before the form is shown. When it is non-empty, a sync sends only
        /// these items and the button reads as an immediate sync, which takes priority over the
        /// full or incremental mode.
        /// </summary>
        public List<Tb_Shopsp> _list;
        public ISendBLL SendBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        /// <summary>
        /// "1" selects a full sync and any other value an incremental one. It is loaded from the
        /// INI and set to "1" by double-clicking UI00. It goes back to "0" after a successful full
        /// sync, or when the one-hour rule blocks a full sync.
        /// </summary>
        string ASYNE_TYPE = "0";
        /// <summary>
        /// Mirrors tab.Value; 1 is the settings page. RefreshSvc reads it from a background thread
        /// to decide whether to poll.
        /// </summary>
        private int _tab = 1;
        /// <summary>
        /// True when the last ServiceState call found the service Running. Save refuses to change
        /// settings while it is true.
        /// </summary>
        private bool _mqtt_state = false;
        /// <summary>
        /// Flipped by btnMore_Click. ServiceState presets it so that the toggle that follows lands
        /// on the value it intends.
        /// </summary>
        bool _more = false;
        public FrmAsync()
        {
            InitializeComponent();
            btnSetting.Visible = false;
        }

        private void FrmEslParameter_Load(object sender, EventArgs e)
        {
            bool v = true;
            // Maps the display text to the stored code. Only these two codes are accepted from the
            // INI; a missing or unknown BRAND falls back to "BSJESL".
            var items = new Dictionary<string, object> { { "宝士杰电子价签".ToLang(), "BSJESL" }, { "汉朔电子价签".ToLang(), "HANSHOWESL" } };
            txtBrand.Items = items;
            var brand = ini.GetValue("ESLSETTING", "BRAND");
            if (!string.IsNullOrEmpty(brand) && items.ContainsValue(brand))
            {
                txtBrand.Value = brand;
            }
            else
            {
                txtBrand.Value = "BSJESL";
            }
            // Called directly so that field visibility, titles and prompts match the chosen brand
            // before the stored values are filled in.
            TxtBrand_TextValueChanged(null, null);
            txtBrand.Visible = v;

            var id = ini.GetValue("Product", "AutoSendLabel");
            txtAutoSendLabel.Checked = id == "1";
            id = ini.GetValue("ESLSETTING", "MQTT");
            txtMQTT.Checked = id == "1";
            // TryParse leaves 0 when the key is missing or not a number, so "" becomes 0 and then
            // 1, which matches the control's Minimum of 1.
            int.TryParse(ini.GetValue("Product", "AutoSleep"), out var sleep);
            if (sleep <= 0) sleep = 1;
            txtAutoSleep.Value = sleep;

            txtDomain.Value = ini.GetValue("ESLSETTING", "DOMAIN");
            txtUserCode.Value = ini.GetValue("ESLSETTING", "USERCODE");
            txtStoresCode.Value = ini.GetValue("ESLSETTING", "STORESCODE");
            txtCertificate.Value = ini.GetValue("ESLSETTING", "CERTIFICATE");
            // The password is stored through EncryptUtil.MD5Encrypt in Save and read back with
            // MD5Decrypt; an empty stored value is left untouched.
            var pwd = ini.GetValue("ESLSETTING", "PASSWORD");
            if (!string.IsNullOrEmpty(pwd))
            {
                txtPassword.Value = EncryptUtil.MD5Decrypt(pwd);
            }
            // For the BSJESL brand, a default store code and password are filled in only when the
            // stored values are empty.
            if ((txtBrand.Value?.ToString() ?? "") == "BSJESL")
            {
                txtPassword.PasswordChar = '●';
                if (string.IsNullOrEmpty(txtStoresCode.Value))
                {
                    txtStoresCode.Value = "1000";
                }
                if (string.IsNullOrEmpty(txtPassword.Value))
                {
                    txtPassword.Value = "123456";
                }
            }

            ASYNE_TYPE = ini.GetValue("ESLSETTING", "ASYNE_TYPE");

            // Caption priority is a non-empty _list, then full mode, then incremental.
            // BtnAsync_Click repeats the same order.
            if (_list != null && _list.Any())
            {
                btnAsync.Text = "立即同步".ToLang();
            }
            else if (ASYNE_TYPE == "1")
            {
                btnAsync.Text = "全量同步".ToLang();
            }
            else
            {
                btnAsync.Text = "增量同步".ToLang();
            }
            // Starts the polling loop once per Load; the loop ends when the form is disposed.
            RefreshSvc();
        }

        /// <summary>
        /// Brand values containing "BSJ" use an account and password login, hide the domain and
        /// certificate fields, and offer the MQTT option. Other brands need a server address, a
        /// certificate file and its key, and hide MQTT.
        /// </summary>
        private void TxtBrand_TextValueChanged(object sender, EventArgs e)
        {
            if ((txtBrand.Value?.ToString() ?? "").Contains("BSJ"))
            {
                txtCertificate.Visible = btnSelect.Visible = txtDomain.Visible = false;
                txtPassword.Title = "登录密码：".ToLang();
                txtUserCode.Title = "登录账号：".ToLang();
                txtUserCode.Prompt = "请输入价签账号".ToLang();
                txtMQTT.Visible = true;
            }
            else
            {
                txtMQTT.Visible = false;
                txtCertificate.Visible = btnSelect.Visible = txtDomain.Visible = true;
                txtPassword.Title = "证书秘钥：".ToLang();
                txtUserCode.Title = "客户编码：".ToLang();
                txtUserCode.Prompt = "请输入客户编码".ToLang();
            }
            // Reapplied after the titles change so both labels keep the same 150-pixel column as
            // the other fields.
            txtPassword.TitleWidth = 150;
            txtUserCode.TitleWidth = 150;
        }

        private void BtnSelect_Click(object sender, EventArgs e)
        {
            // Only .p12 files are listed. Just the chosen path is stored here; the file itself is
            // not read.
            OpenFileDialog ofd = new OpenFileDialog() { Filter = "Files (*.p12)|*.p12" };
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtCertificate.Value = ofd.FileName;
            }
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The mask stays up while Save shows its own failure dialogs and is disposed whatever the
        /// outcome. The success dialog appears only when Save returns true.
        /// </summary>
        private async void BtnSave_Click(object sender, EventArgs e)
        {
            MaskPanel mask = new MaskPanel(this);
            var b = await Save();
            mask.Dispose();
            if (b)
            {
                using (Messages msg = new Messages("保存成功"))
                    msg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Checks in order: the local service is not running, a brand is chosen, a user code is
        /// given, and for non-BSJ brands a domain and then a store code. It writes the credentials
        /// before the remote check, so a failed check still leaves the new values saved. It also
        /// clears APPID and APPSECRET, which btnOpen_Click requires; this file never writes them
        /// back.
        /// </summary>
        async Task<bool> Save()
        {
            if (_mqtt_state)
            {
                using (Messages msg = new Messages("请先关闭本地价签服务"))
                {
                    msg.ShowDialog(this); return false;
                }
            }
            var brand = txtBrand.Value?.ToString() ?? "";
            var domain = txtDomain.Value ?? "";
            var userCode = txtUserCode.Value ?? "";
            var storesCode = txtStoresCode.Value ?? "";
            var certificate = txtCertificate.Value ?? "";
            var pwd = txtPassword.Value ?? "";
            if (string.IsNullOrEmpty(brand))
            {
                using (Messages msg = new Messages("请选择价签品牌"))
                {
                    msg.ShowDialog(this); return false;
                }
            }
            else if (string.IsNullOrEmpty(userCode))
            {
                using (Messages msg = new Messages(txtUserCode.Prompt))
                {
                    msg.ShowDialog(this); return false;
                }
            }
            if (!brand.Contains("BSJ"))
            {
                if (string.IsNullOrEmpty(domain))
                {
                    using (Messages msg = new Messages(txtDomain.Prompt))
                    {
                        msg.ShowDialog(this); return false;
                    }
                }
                else if (string.IsNullOrEmpty(storesCode))
                {
                    using (Messages msg = new Messages(txtStoresCode.Prompt))
                    {
                        msg.ShowDialog(this); return false;
                    }
                }
            }
            ini.SetValue("ESLSETTING", "APPID", null);
            ini.SetValue("ESLSETTING", "APPSECRET", null);
            ini.SetValue("ESLSETTING", "DOMAIN", domain);
            ini.SetValue("ESLSETTING", "USERCODE", userCode);
            ini.SetValue("ESLSETTING", "STORESCODE", storesCode);
            ini.SetValue("ESLSETTING", "CERTIFICATE", certificate);
            ini.SetValue("ESLSETTING", "PASSWORD", EncryptUtil.MD5Encrypt(pwd));
            ini.SetValue("ESLSETTING", "BRAND", brand);

            if (brand.Contains("BSJ"))
            {
                // Runs off the UI thread. Check comes first; only when its Data is an AppIdModel
                // does CheckShop run, and a CheckShop failure replaces the result. A failed Check,
                // null Data or another Data type returns Check's result as it stands.
                var b = await Task.Run(() =>
                {
                    var result = SendBLL.Check();
                    if (!result.Success || result.Data == null) return result;
                    var model = result.Data as AppIdModel;
                    if (model == null) return result;
                    var r1 = SendBLL.CheckShop(model);
                    if (!r1.Success) return r1;
                    return result;
                });//先检查
                if (!b.Success)
                {
                    // autoClose: false keeps the remote error visible until the user dismisses it.
                    // The mask stays behind the dialog because the caller disposes it only after
                    // Save returns.
                    using (Messages msg = new Messages(b.Message.FirstOrDefault(), autoClose: false))
                    {
                        msg.ShowDialog(this);
                        return false;
                    }
                }
            }
            else
            {
                ini.SetValue("ESLSETTING", "MQTT", "0");
            }
            // Repeats the rule kept by the two CheckedChanged handlers. By this point the
            // credentials and brand are already written, so a refusal here leaves only the MQTT,
            // interval and auto-send keys unchanged.
            if (txtAutoSendLabel.Checked && txtMQTT.Checked)
            {
                using (Messages msg = new Messages("自动同步与MQTT同步不能同时启用", autoClose: false))
                {
                    msg.ShowDialog(this);
                }
                return false;
            }
            ini.SetValue("ESLSETTING", "MQTT", txtMQTT.Checked ? "1" : "0");
            // The interval is stored as the decimal's text, so a value of 5 is written as "5".
            ini.SetValue("PRODUCT", "AUTOSLEEP", txtAutoSleep.Value.ToString());
            // An unchecked box writes null instead of "0"; Load treats anything other than "1" as
            // unchecked.
            ini.SetValue("PRODUCT", "AutoSendLabel", txtAutoSendLabel.Checked ? "1" : null);
            return true;
        }

        /// <summary>
        /// Also reached from the Return key with a null sender; in that case the form stays open
        /// after a successful sync.
        /// </summary>
        private async void BtnAsync_Click(object sender, EventArgs e)
        {
            MaskPanel mask = new MaskPanel(this);
            var e1 = await Save();
            if (!e1)
            {
                mask.Dispose();
                return;
            }

            // Captured before the sync so the same timestamp is stored as NLASTTIME and compared
            // on the next full sync.
            var time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (_list != null && _list.Any())
            {
                btnAsync.Text = "立即同步".ToLang();
            }
            else if (ASYNE_TYPE == "1")
            {
                btnAsync.Text = "全量同步".ToLang();
                var lastTime = ini.GetValue("ESLSETTING", "NLASTTIME");
                // The check is skipped when no previous full sync was recorded. Otherwise a span
                // below 1, which the message calls one hour, downgrades to incremental mode, saves
                // that mode and restores the caption before returning.
                var s = ConvertUtil.GetTimeSpan(lastTime, time);
                if (!string.IsNullOrEmpty(lastTime) && s < 1)
                {
                    ASYNE_TYPE = "0";
                    ini.SetValue("ESLSETTING", "ASYNE_TYPE", ASYNE_TYPE);
                    using (Messages msg = new Messages("全量手动同步需要间隔1小时", autoClose: false))
                    {
                        msg.ShowDialog(this);
                    }
                    mask.Dispose();
                    btnAsync.Text = "增量同步".ToLang();
                    return;
                }
            }
            else
            {
                btnAsync.Text = "增量同步".ToLang();
            }

            // Builds lstRes from AddESL: for _list when it is non-empty, or for every row from
            // GetList(null) in full mode. SendBLL.Async then runs in every mode. A non-empty
            // lstRes replaces result.Data so the rows can be listed afterwards.
            var r = await Task.Run(() =>
            {
                var res = new BaseResult();
                List<CyESLModel> lstRes = new List<CyESLModel>();
                if (_list != null && _list.Any())
                {
                    lstRes = Tb_ShopspBLL.AddESL(_list);
                }
                else if (ASYNE_TYPE == "1")
                {
                    var lst = Tb_ShopspBLL.GetList(null);
                    lstRes = Tb_ShopspBLL.AddESL(lst);
                }
                var result = SendBLL.Async();
                if (result != null && lstRes != null && lstRes.Any())
                {
                    result.Data = lstRes;
                }
                // This runs on the worker thread. After a successful full sync it records the time
                // and switches the field and the INI back to incremental, so the next click is
                // incremental.
                if (result.Success && ASYNE_TYPE == "1")
                {
                    ini.SetValue("ESLSETTING", "NLASTTIME", time);
                    ASYNE_TYPE = "0";
                    ini.SetValue("ESLSETTING", "ASYNE_TYPE", ASYNE_TYPE);
                }
                return result;
            }).ConfigureAwait(true);
            mask.Dispose();
            using (Messages msg = new Messages(r.Message.FirstOrDefault(), autoClose: false))
                msg.ShowDialog(this);
            // Any List<CyESLModel> in Data opens the error list and returns early, even when
            // Success is true. The auto-send write and the close below are then skipped.
            if (r.Data is List<CyESLModel> lstError)
            {
                using (FrmEslError f = AutoFac.Resolve<FrmEslError>())
                {
                    f._list = lstError;
                    f.ShowDialog(this);
                }
                return;
            }
            if (r.Success)
            {
                // Persists the auto-send choice again, this time only after a successful sync.
                ini.SetValue("Product", "AutoSendLabel", txtAutoSendLabel.Checked ? "1" : null);
                if (sender != null)
                    Close();
            }
        }

        /// <summary>
        /// Return anywhere on the form starts a sync. Returning true stops the key from reaching
        /// the focused control; all other keys go through the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                BtnAsync_Click(null, null);
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// A value of 1 shows the settings panel UI01. Any other value shows UI02 on top of it and
        /// refreshes the service state at once instead of waiting up to 5 seconds for the poll.
        /// </summary>
        private void Tab_ValueChanged(object sender, EventArgs e)
        {
            _tab = tab.Value;
            UI02.Visible = _tab != 1;
            if (UI02.Visible)
            {
                ServiceState();
            }
        }

        /// <summary>
        /// async void, so callers cannot await it; it runs both from handlers and from RefreshSvc
        /// through Invoke. Any exception while querying the service counts as not running. A
        /// Running service clears the stale Uninstall and StopSvc flags.
        /// </summary>
        async void ServiceState()
        {
            var state = await Task.Run<bool>(() =>
            {
                try
                {
                    var svcUtil = new ServiceUtil(Global.ServiceName);
                    var svc = svcUtil.GetService();
                    if (svc != null)
                        if (svcUtil.GetStatus() == CustomServiceStatus.Running)
                        {
                            svcini.SetValue("Remember", "Uninstall", null);
                            svcini.SetValue("Remember", "StopSvc", null);
                            return true;
                        }
                }
                catch (Exception) { }
                return false;
            }).ConfigureAwait(true);
            _mqtt_state = state;
            var uninstall = svcini.GetValue("Remember", "Uninstall");
            var stopsvc = svcini.GetValue("Remember", "StopSvc");

            // Text priority is running, then the uninstalled flag, then the StopSvc flag, then
            // plain not started. Each text is passed through ToLang.
            txtState.Text = (_mqtt_state ? "已开启" : (uninstall == "1" ? "已卸载" : (stopsvc == "1" ? "未开启（服务权限）" : "未开启"))).ToLang();
            txtVersion.Text = svcini.GetValue("Remember", "Version");

            // While running, Open is disabled and greyed out, and Close and the "more" toggle are
            // shown.
            if (_mqtt_state)
            {
                btnOpen.Enabled = false;
                btnOpen._BackColor = Color.FromArgb(228, 228, 228);
                btnOpen._BorderColor = btnOpen._BackColor;
                btnOpen.ForeColor = Color.FromArgb(148, 148, 148);
                btnClose.Visible = true;
                btnMore.Visible = true;
            }
            else
            {
                btnOpen.Enabled = true;
                btnOpen._BackColor = Color.FromArgb(101, 133, 243);
                btnOpen._BorderColor = btnOpen._BackColor;
                btnOpen.ForeColor = Color.White;
                btnMore.Visible = false;
                btnClose.Visible = false;
                // Worked example: when stopped, _more is preset to true, and the btnMore_Click
                // call flips it to false, which hides the detail row. After an uninstall, btnMore
                // is shown and _more is preset to false, so the flip opens version, upgrade,
                // uninstall and log.
                _more = true;
                if (uninstall == "1")
                {
                    btnMore.Visible = true;
                    _more = false;
                }
                btnMore_Click(null, null);
            }
        }

        /// <summary>
        /// The detail controls are shown only when btnMore itself is visible and _more is true; the
        /// arrow image follows _more.
        /// </summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            _more = !_more;
            if (_more)
            {
                btnMore.Image = Resources.more2;
            }
            else
            {
                btnMore.Image = Resources.more1;
            }
            if (btnMore.Visible)
            {
                lblVersion.Visible = txtVersion.Visible = btnUpdate.Visible = btnUninstall.Visible = btnLog.Visible = _more;
            }
            else
            {
                lblVersion.Visible = txtVersion.Visible = btnUpdate.Visible = btnUninstall.Visible = btnLog.Visible = false;
            }
        }

        private async void btnOpen_Click(object sender, EventArgs e)
        {
            // Requires an APPID in the INI, which Save clears, so the user is told to finish and
            // save the settings first.
            if (string.IsNullOrEmpty(ini.GetValue("ESLSETTING", "APPID")))
            {
                using (Messages msg = new Messages("请先进行同步设置，保存后再开启本地价签服务", autoClose: false, okText: "知道了"))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            MaskPanel mask = new MaskPanel(this, message: "正在检查服务器".ToLang());
            // Checks the server before asking for confirmation. The mask is disposed before any
            // dialog opens.
            var r1 = await Task.Run<BaseResult>(() =>
            {
                return SendBLL.CheckService();
            }).ConfigureAwait(true);
            mask.Dispose();
            if (r1 == null || !r1.Success)
            {
                using (Messages msg = new Messages(r1.Message.FirstOrDefault(), autoClose: false, okText: "知道了"))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            using (Messages msg = new Messages("确定要开启服务吗？", false, false, remark: "注：如启用本地服务，请确保本机IP地址与电子价签处在同一个网段，且可互相连接".ToLang()))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            var cacheDir = DirUtil.SvcCacheDir;
            mask = new MaskPanel(this, message: "正在启动服务".ToLang());
            var r = await Task.Run<BaseResult>(() =>
            {
                // Reuses r1's object and clears its messages, so only messages from this run are
                // shown.
                var result = r1;
                try
                {
                    result.Message.Clear();
                    var serviceDir = DirUtil.SvcDir;
                    if (!Directory.Exists(serviceDir))
                    {
                        Directory.CreateDirectory(serviceDir);
                    }
                    var exeFile = serviceDir + "JalriMex.EslService.exe";
                    var svcName = Global.ServiceName;
                    // An existing exe with no font.zip next to it is treated as a stale install.
                    // UNINSTALL.bat runs if the service is registered, ServiceUtil uninstalls it
                    // if it is still registered, and the exe is deleted (a failed delete is
                    // ignored). This forces the download below.
                    if (File.Exists(serviceDir + "font.zip") == false && File.Exists(exeFile))
                    {
                        var svc = new ServiceUtil(svcName);
                        if (svc.GetService() != null)
                        {
                            var bat = serviceDir + "\\UNINSTALL.bat";
                            if (File.Exists(bat))
                            {
                                CmdUtil.Execute(null, dir: serviceDir, fileName: bat);
                            }
                        }
                        svc = new ServiceUtil(svcName);
                        if (svc.GetService() != null)
                        {
                            svc.UninstallService();
                        }
                        try
                        {
                            File.Delete(exeFile);
                        }
                        catch { }
                    }
                    // Downloads the package into the service directory and extracts it in place. A
                    // missing file after download only adds a message, and extraction is still
                    // tried; an extraction failure ends the attempt.
                    if (!File.Exists(exeFile))
                    {
                        var serviceFile = serviceDir + "bsjeslservice.zip";

                        string downloadDirPath = serviceDir ?? "";//新建目录 
                        if (!Directory.Exists(downloadDirPath))//判断文件夹是否存在 
                        {
                            Directory.CreateDirectory(downloadDirPath);//不存在则创建文件夹
                        }
                        var downUrl = "http://down.example/bsjeslservice.zip";
                        Tb_ShopspBLL.Download(downUrl, serviceFile);
                        if (File.Exists(serviceFile) == false)
                        {
                            result.Success = false;
                            result.Message.Add("下载失败=>" + downUrl);
                        }
                        if (!ZipUtil.ExeAllDeComp(serviceFile, downloadDirPath, true, true))
                        {
                            result.Success = false;
                            result.Message.Add("解压文件出错");
                            return result;
                        }
                    }

                    var appid = ini.GetValue("ESLSETTING", "APPID");
                    var appsecret = ini.GetValue("ESLSETTING", "APPSECRET");
                    var url = ini.GetValue("Product", "URL");
                    var storesCode = ini.GetValue("ESLSETTING", "STORESCODE");
                    var usercode = ini.GetValue("ESLSETTING", "USERCODE");
                    var localSvc = ini.GetValue("ESLSETTING", "LocalSvc");
                    // Copies the login and store values from the main INI into svcini's REMEMBER
                    // section. APPID is read back to confirm the write took effect before
                    // installing.
                    svcini.SetValue("REMEMBER", "APPID", appid);
                    svcini.SetValue("REMEMBER", "APPSECRET", appsecret);
                    svcini.SetValue("REMEMBER", "URL", url);
                    svcini.SetValue("REMEMBER", "STORESCODE", storesCode);
                    svcini.SetValue("REMEMBER", "USERCODE", usercode);
                    svcini.SetValue("REMEMBER", "LOCALSVC", localSvc);
                    if (string.IsNullOrEmpty(svcini.GetValue("REMEMBER", "APPID")))
                    {
                        result.Success = false;
                        result.Message.Add("服务启动失败，请重试");
                        return result;
                    }

                    // INSTALL.bat runs only when the service is not yet registered. Registration
                    // is then polled for up to 100 × 200 ms, which is 20 seconds.
                    var svc1 = new ServiceUtil(svcName);
                    if (svc1.GetService() == null)
                    {
                        var bat = serviceDir + "\\INSTALL.bat";
                        if (File.Exists(bat))
                        {
                            CmdUtil.Execute(null, dir: serviceDir, fileName: bat);
                        }
                    }
                    for (int i = 0; i < 100; i++)
                    {
                        System.Threading.Thread.Sleep(200);
                        svc1 = new ServiceUtil(svcName);
                        if (svc1.GetService() != null)
                            break;
                    }
                    // Starts the service if it is not running and polls another 20 seconds for
                    // Running. Only that outcome sets ENABLESVC to "1" and returns success.
                    if (svc1.GetService() != null)
                    {
                        if (svc1.GetStatus() != CustomServiceStatus.Running)
                        {
                            svc1.Start();
                        }
                        for (int i = 0; i < 100; i++)
                        {
                            System.Threading.Thread.Sleep(200);
                            if (svc1.GetStatus() == CustomServiceStatus.Running)
                            {
                                ini.SetValue("ESLSETTING", "ENABLESVC", "1");
                                result.Success = true;
                                result.Message.Add("服务已启动");
                                return result;
                            }
                        }
                    }
                    result.Success = false;
                    result.Message.Add("服务启动失败");
                }
                catch (Exception ex)
                {
                    result.Message.Add(ex.Message);
                }
                return result;
            }).ConfigureAwait(true);
            mask.Dispose();
            // Refreshes the buttons and state text before the result dialog opens, so the form
            // already shows the new state behind it.
            ServiceState();
            using (Messages msg = new Messages(r.Message.FirstOrDefault(), autoClose: false))
            {
                msg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Asks for confirmation, then stops the service off the UI thread. The lambda fills the r
        /// declared above before it is reassigned with the same object.
        /// </summary>
        private async void btnClose_Click(object sender, EventArgs e)
        {
            using (Messages msg = new Messages("确定要关闭服务吗？", false, false))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            MaskPanel mask = new MaskPanel(this, message: "正在关闭服务".ToLang());
            var r = new BaseResult();
            r = await Task.Run<BaseResult>(() =>
            {
                try
                {
                    var svcUtil = new ServiceUtil(Global.ServiceName);
                    // A missing service adds its message, but Stop is still attempted. Because
                    // only the first message is shown, "not installed" is what the user sees.
                    if (svcUtil.GetService() == null)
                    {
                        r.Success = false;
                        r.Message.Add("服务未安装");
                    }
                    if (svcUtil.Stop())
                    {
                        r.Success = true;
                        r.Message.Add("服务已停止");
                        return r;
                    }
                    r.Success = false;
                    r.Message.Add("服务停止失败");
                }
                catch (Exception ex)
                {
                    r.Message.Add(ex.Message);
                }
                return r;
            }).ConfigureAwait(true);
            mask.Dispose();
            ServiceState();
            using (Messages msg = new Messages(r.Message.FirstOrDefault(), autoClose: false))
            {
                msg.ShowDialog(this);
            }
        }

        /// <summary>
        /// When the upgrade dialog returns Yes, the Remember Version is polled once a second until
        /// it differs from its earlier value, the form is disposed, or a read throws. The label is
        /// then refreshed.
        /// </summary>
        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            using (FrmSvcUpdate f = AutoFac.Resolve<FrmSvcUpdate>())
            {
                if (f.ShowDialog(this) == DialogResult.Yes)
                {
                    var v1 = svcini.GetValue("Remember", "Version");
                    await Task.Run(() =>
                    {
                        while (!IsDisposed)
                        {
                            try
                            {
                                var v2 = svcini.GetValue("Remember", "Version");
                                if (v1 != v2)
                                {
                                    return;
                                }
                                System.Threading.Thread.Sleep(1000);
                            }
                            catch (Exception)
                            {
                                return;
                            }
                        }
                    });
                    txtVersion.Text = svcini.GetValue("Remember", "Version");
                }
            }
        }

        /// <summary>
        /// After confirmation, UNINSTALL.bat runs first if the service is registered, then
        /// ServiceUtil uninstalls it. The result counts as success if that uninstall returns true
        /// or the service is already gone.
        /// </summary>
        private async void btnUninstall_Click(object sender, EventArgs e)
        {
            using (Messages msg = new Messages("确定要卸载服务吗？", false, false))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            MaskPanel mask = new MaskPanel(this, message: "正在卸载服务".ToLang());
            var r = new BaseResult();
            // Created on the UI thread before the worker starts, so the directory exists when the
            // batch path is built from it.
            var serviceDir = DirUtil.SvcDir;
            if (!Directory.Exists(serviceDir))
            {
                Directory.CreateDirectory(serviceDir);
            }
            r = await Task.Run<BaseResult>(() =>
            {
                try
                {
                    var svcName = Global.ServiceName;
                    var svc = new ServiceUtil(svcName);
                    if (svc.GetService() != null)
                    {
                        var bat = serviceDir + "\\UNINSTALL.bat";
                        if (File.Exists(bat))
                        {
                            CmdUtil.Execute(null, dir: serviceDir, fileName: bat);
                        }
                    }
                    svc = new ServiceUtil(svcName);
                    if (svc.GetService() != null && svc.UninstallService())
                    {
                        r.Success = true;
                        r.Message.Add("服务已卸载");
                        return r;
                    }
                    if (svc.GetService() == null)
                    {
                        r.Success = true;
                        r.Message.Add("服务已卸载");
                        return r;
                    }
                    r.Success = false;
                    r.Message.Add("服务卸载失败");
                }
                catch (Exception ex)
                {
                    r.Message.Add(ex.Message);
                }
                return r;
            }).ConfigureAwait(true);
            mask.Dispose();
            // The Uninstall flag makes ServiceState show the uninstalled text and open the detail
            // row. A failed write is ignored.
            if (r.Success)
            {
                try
                {
                    svcini.SetValue("Remember", "Uninstall", "1");
                }
                catch (Exception) { }
            }
            ServiceState();
            using (Messages msg = new Messages(r.Message.FirstOrDefault(), autoClose: false))
            {
                msg.ShowDialog(this);
            }
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            using (FrmSvcLogs f = AutoFac.Resolve<FrmSvcLogs>())
            {
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// A fire-and-forget loop that runs until the form is disposed. Every 5 seconds, and only
        /// when a tab other than 1 is shown, it marshals ServiceState onto the UI thread with
        /// Invoke. Exceptions are swallowed, and the sleep sits in finally so a failure cannot make
        /// the loop spin.
        /// </summary>
        public void RefreshSvc()
        {
            try
            {
                Task.Run((Action)(() =>
                {
                    while (!IsDisposed)
                    {
                        try
                        {
                            if (_tab != 1)
                            {
                                Invoke(new Action(() =>
                                {
                                    ServiceState();
                                }));
                            }
                        }
                        catch { }
                        finally
                        {
                            System.Threading.Thread.Sleep(5000);
                        }
                    }
                }));
            }
            catch { }
        }

        /// <summary>
        /// Opens the settings dialog modally; the button is hidden in the constructor.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            using (FrmAsyncSetting f = AutoFac.Resolve<FrmAsyncSetting>())
            {
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// Switches the next sync to full mode. The mode is saved to the INI only when a sync
        /// finishes or is blocked.
        /// </summary>
        private void UI00_DoubleClick(object sender, EventArgs e)
        {
            ASYNE_TYPE = "1";
            btnAsync.Text = "全量同步".ToLang();
        }

        /// <summary>
        /// If MQTT is already on, the newly checked auto-send box is unchecked again and a message
        /// is shown. That reset re-enters this handler, where the condition is now false.
        /// </summary>
        private void txtAutoSendLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (txtMQTT.Checked && txtAutoSendLabel.Checked)
            {
                txtAutoSendLabel.Checked = false;
                using (Messages msg = new Messages("自动同步与MQTT同步不能同时启用", autoClose: false))
                {
                    msg.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Mirror of the auto-send handler: turning MQTT on while auto-send is on is undone and
        /// explained in a message.
        /// </summary>
        private void txtMQTT_CheckedChanged(object sender, EventArgs e)
        {
            if (txtAutoSendLabel.Checked && txtMQTT.Checked)
            {
                txtMQTT.Checked = false;
                using (Messages msg = new Messages("自动同步与MQTT同步不能同时启用", autoClose: false))
                {
                    msg.ShowDialog(this);
                }
            }
        }
    }
}
