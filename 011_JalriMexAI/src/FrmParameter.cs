/*
 * Provides the settings page for AI product recognition and the scale: each control is loaded from
 * the "parameter" section of an INI file, and each user change is written straight back to that
 * file. FrmSetting_Load fills the dropdown lists first, then LoadParameter pushes the stored
 * values into the controls with the init flag set, so their change handlers save values but do not
 * raise RefreshParameters. After loading, every handler saves its value and raises
 * RefreshParameters so the host can reread the settings. The action buttons open modal sub-forms
 * or run long AIBLL jobs on a BackgroundWorker behind a modal ProcessBar. Every action and
 * dropdown handler first passes through Enabled_Click, which requires the AI-recognition checkbox
 * M122 to be checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Data.SqlClient;
using AForge.Video.DirectShow;

namespace JalriMex.AI
{
    public partial class FrmParameter : Form
    {
        /// <summary>
        /// Settings store shared by every handler; the path is resolved against the application
        /// base directory, not the current working directory.
        /// </summary>
        IniUtil ini = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "AI\\Config\\Setting.ini");
        /// <summary>
        /// INI section that LoadParameter reads from and that the checkbox and numeric handlers
        /// write to.
        /// </summary>
        string key = "parameter";
        /// <summary>
        /// True only while LoadParameter copies stored values into the controls; the change
        /// handlers check it so that loading does not raise RefreshParameters for each control.
        /// </summary>
        bool init;
        public delegate void RefreshParametersHandler();
        /// <summary>
        /// Raised after a user change has been saved to the INI file, never during LoadParameter,
        /// so a subscriber can reload the parameters.
        /// </summary>
        public event RefreshParametersHandler RefreshParameters;
        public FrmParameter()
        {
            InitializeComponent();
            // Hooked in code, not in the designer, so the unit controls are re-evaluated each time
            // the form is shown or hidden.
            this.VisibleChanged += new EventHandler(FrmParameter_VisibleChanged);
        }
        private void FrmParameter_VisibleChanged(object sender, EventArgs e)
        {
            // A missing or non-numeric value parses to 0, which counts as "unit conversion off".
            int.TryParse(ini.GetValue(key, "conver_units"), out int conver_units);
            if (conver_units == 1)
            {
                // When conversion is on (1), all four unit controls are hidden together;
                // M1_DoubleClick is the way to reveal them again.
                M130.Visible = M131.Visible = M132.Visible = M133.Visible = false;
            }
            // A left padding of 1000 is larger than the note label's 415-pixel width, which pushes
            // its text out of view whenever the display-unit dropdown is hidden.
            M135.Padding = new Padding(M132.Visible ? 0 : 1000, 0, 0, 0);
        }
        private void FrmSetting_Load(object sender, EventArgs e)
        {
            try
            {
                string[] ports = SerialPort.GetPortNames();
                Dictionary<string, string> portDic = new Dictionary<string, string>();
                if (ports != null)
                {
                    // Distinct guards against repeated port names, because Dictionary.Add throws
                    // on a duplicate key.
                    foreach (string p in ports.Distinct().ToArray())
                    {
                        portDic.Add(p, p);
                    }
                }
                // The port list is replaced only when at least one port was found; otherwise it
                // keeps its designer value of null.
                if (portDic != null && portDic.Count > 0)
                {
                     M115.Items = portDic;
                }
                
                Dictionary<string, string> cameraDic = new  Dictionary<string, string>();
                // Enumerates DirectShow video input devices through AForge; the camera's device
                // name is both the shown text and the stored value.
                FilterInfoCollection ms_videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                if (ms_videoDevices.Count > 0)
                {
                    foreach (FilterInfo device in ms_videoDevices)
                    {
                        // Two cameras with the same name share one entry in the list.
                        cameraDic[device.Name] = device.Name;
                    }
                }
                M221.Items = cameraDic;

                // Each dictionary maps the shown text to the value that is stored; for example,
                // choosing "商品名称" stores "1" for sales_voice.
                Dictionary<string, string> systeminfo = new Dictionary<string, string>();
                Dictionary<string, string> salesInfo = new Dictionary<string, string>();
                Dictionary<string, string> unitsInfo = new Dictionary<string, string>();
                systeminfo.Add("无", "0");
                systeminfo.Add("商品名称", "1");
                systeminfo.Add("商品名称+金额", "2");
                M124.Items = systeminfo;
                salesInfo.Add("公斤", "0");
                // Starts with only the kilogram entry (value "0"); the second entry is added later
                // by LoadParameter or M130_DoubleClick.
                M131.Items = salesInfo;
                unitsInfo.Add("斤", "0");
                unitsInfo.Add("500g", "1");
                unitsInfo.Add("公斤", "2");
                M133.Items = unitsInfo;
                Dictionary<string, string> dzcpp = new Dictionary<string, string>
                {
                    { "佳上佳", "JSJASC" },
                    { "CAS","CAS"}
                };
                M126.Items = dzcpp;
            }
            catch (Exception ex)
            {
                // A failure while filling the lists is only logged, and the stored values are
                // still loaded below.
                Log.Info("Exception=>"+ex.Message);
            }
            LoadParameter();
        }
        /// <summary>
        /// 加载参数到界面
        /// </summary>
        private void LoadParameter()
        {
            try
            {
                // Set before any control is touched, so the handlers triggered by the assignments
                // below save values without calling RefreshParameters.
                init = true;
                lblVersion.Text = VersionUtil.WinVersion + "";
                string dzc_port = ini.GetValue(key, "dzc_port");
                if(!string.IsNullOrEmpty(dzc_port))
                {
                    // An empty stored port leaves the dropdown's current value as it is. At this
                    // point M122 still has its designer default (checked), so Enabled_Click passes
                    // for any handler this assignment triggers.
                    M115.Value = dzc_port;
                }
                // Only the exact string "1" counts as checked; a missing key or any other text
                // unchecks the box.
                M122.Checked = ini.GetValue(key, "enable_identify") == "1";
                M101.Checked = ini.GetValue(key, "auto_identify") == "1";
                M102.Checked = ini.GetValue(key, "identify_qz") == "1";
                M118.Checked = ini.GetValue(key, "search_not_identify") == "1";
                M119.Checked = ini.GetValue(key, "weigh_to_zero") == "1";
                M136.Checked = ini.GetValue(key, "not_change_not_sale") == "1";
                // A failed parse leaves 0, so a missing value loads as 0 and, if the change
                // handler fires, is written back as "0".
                decimal.TryParse(ini.GetValue(key, "identify_qz_weight"), out decimal identify_qz_weight);
                M104.Value = identify_qz_weight;
                decimal.TryParse(ini.GetValue(key, "return_zero"), out decimal return_zero);
                M106.Value = return_zero;
                decimal.TryParse(ini.GetValue(key, "ai_sim"), out decimal ai_sim);
                M108.Value = ai_sim;   
                decimal.TryParse(ini.GetValue(key, "ai_sim_diff"), out decimal ai_sim_diff);
                M110.Value = ai_sim_diff;
                decimal.TryParse(ini.GetValue(key, "ai_sim_qz"), out decimal ai_sim_qz);
                M113.Value = ai_sim_qz;
                // Setting Text raises M2061_TextChanged, which writes sync_ip back unchanged.
                M2061.Text = ini.GetValue(key, "sync_ip");
                string camera = ini.GetValue(key, "camera");
                if (!string.IsNullOrEmpty(camera))
                {
                     M221.Value = camera;
                }
                int.TryParse(ini.GetValue(key, "sales_voice"), out int sales_voice);
                M124.Value = sales_voice.ToString();
                int.TryParse(ini.GetValue(key, "conver_units"), out int conver_units);
                Dictionary<string, string> salesInfo = new Dictionary<string, string>();
                // With conversion on, the unit list gets its second entry ("斤" → "1") before Value
                // is set, so value "1" has a matching entry.
                if (conver_units == 1)
                {
                    salesInfo.Add("公斤", "0");
                    salesInfo.Add("斤", "1");
                    M131.Items = salesInfo;
                }
                M131.Value = conver_units.ToString();
                // Worked case with conver_units 0: M132 and M133 are hidden, M134 widens to 283 to
                // fill the gap, and the note is padded out of view.
                M133.Visible = M132.Visible = conver_units == 1;
                M134.Width = M132.Visible ? 0 : 283;
                int.TryParse(ini.GetValue(key, "unit"), out int unit);
                M133.Value = unit.ToString();
                string dzc_pp = ini.GetValue(key, "dzc_pp");
                if(string.IsNullOrEmpty(dzc_pp))
                {
                    // With no stored brand, the first list entry's value "JSJASC" is used.
                    dzc_pp = "JSJASC";
                }
                M126.Value = dzc_pp;
                // With conversion on, the unit controls are shown by the line above and then
                // hidden again here, so the padding below falls on the hidden case (1000).
                if (conver_units == 1)
                {
                    M130.Visible = M131.Visible = M132.Visible = M133.Visible = false;
                }
                M135.Padding = new Padding(M132.Visible ? 0 : 1000, 0, 0, 0);
                // Cleared only on the normal path; later handler calls then raise
                // RefreshParameters.
                init = false;
            }
            catch (Exception ex)
            {
                Log.Info("LoadParameter=>Exception=>"+ex.Message);
            }
        }
        /// <summary>
        /// 是否启用AI识别
        /// </summary>
        private void M122_CheckedChanged(object sender, EventArgs e)
        {
            // Only turning the box on is checked; turning it off is always allowed.
            if (((CheckBox)sender).Checked)
            {
                // If any expected environment file is missing, the JALDETECUtil flag decides whether
                // AI may be enabled.
                if(!File.Exists("D:\\AiLENZ\\app\\aicy.ini")||!File.Exists("C:\\ProgramData\\MySQL\\MySQL Server 8.0\\my.ini")|| (!File.Exists("C:\\Program Files\\Python\\python.exe") && !File.Exists("C:\\Users\\Administrator\\AppData\\Local\\Programs\\Python\\Python37\\python.exe")))
                {
                    // Consulted only when one of the expected files is missing: the AI config, the
                    // MySQL config, or a Python interpreter at either of two paths.
                    bool IsJALDETEC = JALDETECUtil._IsJALDETEC;
                    if(!IsJALDETEC)
                    {
                        string messages = "未检测到当前设备AI环境";
                        Log.Info(messages);
                        ((CheckBox)sender).Checked = false;
                        using (Messages alert = new Messages(messages, true, false)) { alert.ShowDialog(this); }
                        return;
                    }
                }
            }
            ((CheckBox)sender).Image = (((CheckBox)sender).Checked ? Properties.Resources.btnCheck1 : Properties.Resources.btnCheck2);
            // The image is swapped between the two checkbox bitmaps first, then the state is saved
            // as "1" or "0".
            ini.SetValue(key, "enable_identify", (((CheckBox)sender).Checked ? "1" : "0"));
            // Turns the listed settings inputs on or off together with AI recognition; the action
            // labels and M136 are not in this list and are guarded by Enabled_Click instead.
            M101.Enabled = M102.Enabled = M104.Enabled = M106.Enabled = M108.Enabled = M110.Enabled = M113.Enabled = M115.Enabled = M221.Enabled = M124.Enabled = M126.Enabled = M131.Enabled = M133.Enabled = M118.Enabled = M119.Enabled = M2061.Enabled = ((CheckBox)sender).Checked;
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 启用自动识别
        /// </summary>
        private void M101_CheckedChanged(object sender, EventArgs e)
        {
            ((CheckBox)sender).Image = (((CheckBox)sender).Checked ? Properties.Resources.btnCheck1 : Properties.Resources.btnCheck2);
            // Same save-then-notify pattern as the other checkboxes: the INI file is written even
            // during loading, but RefreshParameters is raised only after it.
            ini.SetValue(key, "auto_identify", (((CheckBox)sender).Checked ? "1" : "0"));
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 启用起重识别
        /// </summary>
        private void M102_CheckedChanged(object sender, EventArgs e)
        {
            ((CheckBox)sender).Image = (((CheckBox)sender).Checked ? Properties.Resources.btnCheck1 : Properties.Resources.btnCheck2);
            ini.SetValue(key, "identify_qz", (((CheckBox)sender).Checked ? "1" : "0"));
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 手动查询时不自动识别
        /// </summary>
        private void M118_CheckedChanged(object sender, EventArgs e)
        {
            ((CheckBox)sender).Image = (((CheckBox)sender).Checked ? Properties.Resources.btnCheck1 : Properties.Resources.btnCheck2);
            ini.SetValue(key, "search_not_identify", (((CheckBox)sender).Checked ? "1" : "0"));
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 商品称重前未清零禁止销售
        /// </summary>
        private void M119_CheckedChanged(object sender, EventArgs e)
        {
            ((CheckBox)sender).Image = (((CheckBox)sender).Checked ? Properties.Resources.btnCheck1 : Properties.Resources.btnCheck2);
            ini.SetValue(key, "weigh_to_zero", (((CheckBox)sender).Checked ? "1" : "0"));
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 重量无变化禁止销售
        /// </summary>
        private void M136_CheckedChanged(object sender, EventArgs e)
        {
            ((CheckBox)sender).Image = (((CheckBox)sender).Checked ? Properties.Resources.btnCheck1 : Properties.Resources.btnCheck2);
            ini.SetValue(key, "not_change_not_sale", (((CheckBox)sender).Checked ? "1" : "0"));
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 起重识别重量
        /// </summary>
        private void M104_NumericValueChanged(object sender, TextChangeEventArgs e)
        {
            // Saves the decimal with its default ToString format, which LoadParameter parses back
            // with decimal.TryParse.
            ini.SetValue(key, "identify_qz_weight", ((NumericUpDownEx)sender).Value.ToString());
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 归零值
        /// </summary>
        private void M106_NumericValueChanged(object sender, TextChangeEventArgs e)
        {
            ini.SetValue(key, "return_zero", ((NumericUpDownEx)sender).Value.ToString());
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 识别置信度
        /// </summary>
        private void M108_NumericValueChanged(object sender, TextChangeEventArgs e)
        {
            ini.SetValue(key, "ai_sim", ((NumericUpDownEx)sender).Value.ToString());
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 识别置信度差值
        /// </summary>
        private void M110_NumericValueChanged(object sender, TextChangeEventArgs e)
        {
            ini.SetValue(key, "ai_sim_diff", ((NumericUpDownEx)sender).Value.ToString());
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 起重识别置信度
        /// </summary>
        private void M113_NumericValueChanged(object sender, TextChangeEventArgs e)
        {
            ini.SetValue(key, "ai_sim_qz", ((NumericUpDownEx)sender).Value.ToString());
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 电子秤品牌
        /// </summary>
        private void M126_Click(object sender, TextChangeEventArgs e)
        {
            // Refuses the change while AI recognition is off, and shows the alert from
            // Enabled_Click.
            if (!Enabled_Click())
            {
                return;
            }
            // e.Message carries the dictionary value of the chosen entry (for example "CAS"), and
            // is written under Global.IniKey rather than the form's key section.
            ini.SetValue(Global.IniKey, "dzc_pp", String.Format("{0}", e.Message));
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 端口号
        /// </summary>
        private void M115_Click(object sender, TextChangeEventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            // Stores the port name exactly as it appears in the list built from
            // SerialPort.GetPortNames.
            ini.SetValue(Global.IniKey, "dzc_port", String.Format("{0}", e.Message));
            if(!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 管理AI数据
        /// </summary>
        private void M202_Click(object sender, EventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            // Opens the item management form modally and disposes of it when it closes.
            using(FrmItems frm = new FrmItems())
            {
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// Shared by every background job started from this form.
        /// </summary>
        IAIBLL AIBLL = new AIBLL();
        /// <summary>
        /// Non-null while a progress dialog is open; ProgressChanged uses it to open only one
        /// ProcessBar per job.
        /// </summary>
        ProcessBar bar;
        /// <summary>
        /// 同步AI数据
        /// </summary>
        private void M204_Click(object sender, EventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            using (Messages confirm = new Messages("确定下载商品AI学习数据吗？", false, false))
            {
                DialogResult result = confirm.ShowDialog(this);
                if(result != DialogResult.OK)
                {
                    return;
                }
            }
            // Clears any leftover reference so that this job's first progress report opens a new
            // dialog.
            if (bar != null) { bar = null; }
            var bw = new System.ComponentModel.BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel)
                {
                    return;
                }
                // Reporting progress raises ProgressChanged on the UI thread, and that opens the
                // modal ProcessBar while GetList keeps running on the worker thread.
                bw.ReportProgress(1);
                _e.Result = AIBLL.GetList(bw);
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                if (bar == null)
                {
                    // ShowDialog blocks inside this handler until the dialog closes; the worker is
                    // passed in so the dialog can follow the job.
                    bar = new ProcessBar(bw); bar.ShowDialog(this);
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                // Resets the guard so the next job can open its own progress dialog.
                bar = null;
            };
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
        }
        private void M2061_TextChanged(object sender, EventArgs e)
        {
            // Saves the text on every keystroke and does not raise RefreshParameters.
            ini.SetValue(key, "sync_ip", ((TextBox)sender).Text.ToString());
        }
        /// <summary>
        /// 同步已学习AI秤IP
        /// </summary>
        private void M207_Click(object sender, EventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            // The value is trimmed for the checks below, but the text field itself keeps what was
            // typed.
            string ip = M2061.Text.Trim();
            if (string.IsNullOrEmpty(ip))
            {
                using (Messages alert = new Messages("请输入IP地址", true, true))
                {
                    alert.ShowDialog(this);
                }
                return;
            }
            string ip1 = SystemUtil.GetIPLocal();
            // Rejects the loopback address, the any-address and this machine's own address, so
            // that data is synced from a different scale.
            if (ip == "127.0.0.1" || ip == "0.0.0.0" ||ip== ip1)
            {
                using (Messages alert = new Messages("不能是本机IP地址", true, true))
                {
                    alert.ShowDialog(this);
                }
                return;
            }
            if(!VerifyUtil.IsIPAddress(ip))
            {
                using (Messages alert = new Messages("请输入正确IP地址", true, true))
                {
                    alert.ShowDialog(this);
                }
                return;
            }

            using (Messages confirm = new Messages("确定同步AI数据吗？", false, false))
            {
                DialogResult result = confirm.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    return;
                }
            }
            if (bar != null) { bar = null; }
            var bw = new System.ComponentModel.BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel)
                {
                    return;
                }
                bw.ReportProgress(1);
                // The address arrives as the worker argument passed to RunWorkerAsync below, not
                // read from the text box on the worker thread.
                _e.Result = AIBLL.Async(bw,_e.Argument.ToString());
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                if (bar == null)
                {
                    bar = new ProcessBar(bw); bar.ShowDialog(this);
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                bar = null;
            };
            if (!bw.IsBusy)
                bw.RunWorkerAsync(ip);
        }
        /// <summary>
        /// 设置AI识别区域
        /// </summary>
        private void M209_Click(object sender, EventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            using (FrmCutpicture frm = new FrmCutpicture())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 重新学习AI
        /// </summary>
        private void M211_Click(object sender, EventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            // Returns the study folders and, through count, the total number of records found in
            // them.
            DirectoryInfo[] files = AIBLL.GetStudyFilesCount(out long count);
            if (files.Count()<= 0)
            {
                using (Messages alert = new Messages("未查询到已学习的商品，请先学习商品", true, false))
                {
                    alert.ShowDialog(this);
                }
                return;
            }
            int studyCount = AIBLL.GetStudyCount();
            // Worked case: 120 stored records with 100 already studied gives 20 to restudy; zero
            // or fewer ends here with a message.
            long diffCount = count - studyCount;
            if (diffCount<=0)
            {
                using (Messages alert = new Messages("没有需要重新学习的数据", true, false))
                {
                    alert.ShowDialog(this);
                }
                return;
            }
            int type = 0;
            using (Messages frm = new Messages(string.Format("共{0}个商品{1}条数据\r\n注：快速学习只学习商品的近期数据", files.Count(),diffCount), "完整学习", "快速学习", "取消"))
            {
                DialogResult result = frm.ShowDialog(this);
                // OK selects type 0 and Yes selects type 1; any other result, such as cancel,
                // leaves without starting a job.
                if (result==DialogResult.OK)
                {
                    type = 0;
                }else if(result == DialogResult.Yes)
                {
                    type = 1;
                }else
                {
                    return;
                }
            }
            if (bar != null) { bar = null; }
            var bw = new System.ComponentModel.BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel)
                {
                    return;
                }
                bw.ReportProgress(1);
                BaseResult ret = new BaseResult();
                Log.Info("开始重新学习商品");
                // type is captured by the lambda and passed to Restudy on the worker thread.
                ret = AIBLL.Restudy(bw,type);
                _e.Result = ret;
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                if (bar == null)
                {
                    bar = new ProcessBar(bw); bar.ShowDialog(this);
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                bar = null;
            };
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
        }
        /// <summary>
        /// 添加不学习商品
        /// </summary>
        private void M219_Click(object sender, EventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            using (FrmException frm = new FrmException())
            {
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// 备份AI数据
        /// </summary>
        private void M213_Click(object sender, EventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            using (FrmBackup frm = new FrmBackup())
            {
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// 还原AI数据
        /// </summary>
        private void M215_Click(object sender, EventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            using (FrmRecovery frm = new FrmRecovery())
            {
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// 摄像头
        /// </summary>
        private void M221_Click(object sender, TextChangeEventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            // Stores the camera's device name, the same value LoadParameter puts back into M221.
            ini.SetValue(Global.IniKey, "camera", String.Format("{0}", e.Message));
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 升级AI算法
        /// </summary>
        private void M302_Click(object sender, EventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            if (bar != null) { bar = null; }
            var bw = new System.ComponentModel.BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            bw.DoWork += (_o, _e) =>
            {
                if (_e.Cancel)
                {
                    return;
                }
                bw.ReportProgress(1);
                // Runs the algorithm update with argument 1 on the worker thread.
                _e.Result = AIBLL.Update(bw,1);
            };
            bw.ProgressChanged += (_o, _e) =>
            {
                if (bar == null)
                {
                    bar = new ProcessBar(bw);
                    // The exit button is hidden, so the progress dialog cannot be closed by the
                    // user while the update runs.
                    bar.btnExit.Visible = false;
                    bar.ShowDialog(this);
                }
            };
            bw.RunWorkerCompleted += (_o, _e) =>
            {
                bar = null;
                // Clears VersionUtil._winversion before WinVersion is read again, and shows the
                // result in the version label.
                VersionUtil._winversion = null;
                lblVersion.Text = "AI VERSION：" + VersionUtil.WinVersion;
            };
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
        }
        //运行日志
        private void M304_Click(object sender, EventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            using (FrmLogs frm = new FrmLogs())
            {
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// 销售系统语音
        /// </summary>
        private void M124_TextValueChanged(object sender, TextChangeEventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            ini.SetValue(Global.IniKey, "sales_voice", String.Format("{0}", e.Message));
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 隐藏单位
        /// </summary>
        private void M130_DoubleClick(object sender, EventArgs e)
        {
            // Builds the single kilogram entry before the gate, so both branches below can use it.
            Dictionary<string, string> salesInfo = new Dictionary<string, string>();
            salesInfo.Add("公斤", "0");
            if (!Enabled_Click())
            {
                return;
            }
            // Toggles the list: two entries shrink to kilogram only, one entry grows to two.
            if (M131.Items.Count > 1)
            {
                M131.Items = salesInfo;
                // When the selected "斤" entry is removed, the value falls back to "0" and
                // conversion is saved as off.
                if (M131.Value == "1")
                {
                    M131.Value = "0";
                    ini.SetValue(Global.IniKey, "conver_units", "0");
                }
                // The display-unit controls stay visible only if conversion is still on.
                M133.Visible = M132.Visible = (M131.Value == "1");
                M134.Width = M132.Visible ? 0 : 283;
                M135.Padding = new Padding(M132.Visible ? 0 : 1000, 0, 0, 0);
            }
            else
            {
                salesInfo.Add("斤", "1");
                M131.Items = salesInfo;
            }
        }
        /// <summary>
        /// 销售单位
        /// </summary>
        private void M131_TextValueChanged(object sender, TextChangeEventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            // Worked case: choosing "斤" saves "1", shows the display-unit pair, collapses M134 to
            // 0 and removes the padding that hid the note.
            ini.SetValue(Global.IniKey, "conver_units", String.Format("{0}", e.Message));
            M133.Visible = M132.Visible = (e.Message == "1");
            M134.Width = M132.Visible ? 0 : 283;
            M135.Padding = new Padding(M132.Visible ? 0 : 1000, 0, 0, 0);
            // Going back to kilogram also removes the "斤" entry, so the option is hidden until
            // M130 is double-clicked again.
            if (e.Message == "0")
            {
                Dictionary<string, string> salesInfo = new Dictionary<string, string>();
                salesInfo.Clear();
                salesInfo.Add("公斤", "0");
                M131.Items = salesInfo;
            }
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 单位转换
        /// </summary>
        private void M133_TextValueChanged(object sender, TextChangeEventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            // Saves the chosen display unit: "0", "1" or "2", taken from the list built in
            // FrmSetting_Load.
            ini.SetValue(Global.IniKey, "unit", String.Format("{0}", e.Message));
            if (!init)
            {
                RefreshParameters();
            }
        }
        /// <summary>
        /// 激活AI
        /// </summary>
        private void M306_Click(object sender, EventArgs e)
        {
            if (!Enabled_Click())
            {
                return;
            }
            // Opens the activation form modally.
            FrmRegister frm = new FrmRegister();
            frm.ShowDialog(this);
        }
        /// <summary>
        /// Gate for the actions and dropdowns: when M122 is unchecked it shows an alert and returns
        /// false, so the caller leaves without saving or acting.
        /// </summary>
        private bool Enabled_Click()
        {
            if (!M122.Checked)
            {
                using (Messages alert = new Messages("请启用AI识别", true, true))
                {
                    alert.ShowDialog(this);
                }
                return false;
            }
            return true;
        }
        private void M1_DoubleClick(object sender, EventArgs e)
        {
            // All four unit controls follow M130's current state; for example, if they are hidden,
            // one double-click shows all four, and the padding then drops to 0 so the note
            // appears.
            M130.Visible = M131.Visible = M132.Visible = M133.Visible = !M130.Visible;
            M135.Padding = new Padding(M132.Visible ? 0 : 1000, 0, 0, 0);
        }
    }
}
