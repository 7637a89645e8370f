/*
 * Records 16 kHz mono 16-bit microphone audio in a borderless topmost window and cuts it into
 * utterances by loudness. The Load handler fills the accent list, restores the saved accent, names
 * the temp WAV file, starts recording and subscribes a handler to ReciveMaxData. Each captured
 * buffer goes through AnalyzeVoice, which caches audio and, once speech has been quiet long
 * enough, hands the whole utterance to that handler. The handler converts it with the selected
 * accent and raises TransfEvent with the text, or shows the error message. Closing the form stops
 * recording and releases the device and writer.
 */
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.AI
{
    public partial class FrmWave : Form
    {
        public WaveIn waveSource = null;
        public WaveFileWriter waveFile = null;
        /// <summary>
        /// Receives one whole utterance as raw 16-bit little-endian PCM bytes; Load adds the
        /// handler that sends it for conversion.
        /// </summary>
        public Action<byte[]> ReciveMaxData = null;
        //数据音量是否达到标准值
        private bool IsSpeeak = false;
        /// <summary>
        /// Shared by every instance, so the accent saved by one window is read by the next one that
        /// loads.
        /// </summary>
        static IniUtil ini = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "AI\\Config\\Setting.ini");

        /// <summary>
        /// Raised with the non-empty converted text of each utterance.
        /// </summary>
        public event TransfDelegate TransfEvent;
        public delegate void TransfDelegate(string key);

        string _fileName = string.Empty;
        string fileName = string.Empty;

        /// <summary>
        /// Holds recent audio, both the quiet lead-in and the speech being gathered, until
        /// AnalyzeVoice hands it on.
        /// </summary>
        private List<byte> CacheBuffer = new List<byte>();
        /// <summary>
        /// Time of the last loud buffer; used to measure the 150 ms silence that ends an utterance.
        /// </summary>
        private DateTime BeginTime = DateTime.Now;

        /// <summary>
        /// Threshold on absolute sample amplitude scaled to 0..1; louder samples count as speech.
        /// </summary>
        public float LoudnessStant = 0.08f;

        public FrmWave()
        {
            InitializeComponent();

            TopMost = true;

            this.AutoScaleMode = AutoScaleMode.None;

            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
        }

        private void FrmWave_Load(object sender, EventArgs e)
        {
            try
            {
                btnExit.Left = (lblExit.Width - btnExit.Width) / 2;

                // Keys are the shown names and values are the accent codes passed to the converter
                // and saved in the ini file.
                Dictionary<string, string> dicLanguage = new Dictionary<string, string> { { "普通话", "zh_cn|mandarin" }
                , { "广东话", "zh_cn|cantonese" }, { "英语", "en_us|mandarin" },{"贵州话","zh_cn|guizhounese" },{"河南话","zh_cn|henanese" } };
                ddlLanguage.Items = dicLanguage;

                var lan = ini.GetValue(Global.IniKey, "accent");
                // A saved code that is missing from the list falls back to mandarin.
                if (!String.IsNullOrEmpty(lan) && dicLanguage.ContainsValue(lan))
                {
                    ddlLanguage.Value = lan;
                }
                else
                {
                    ddlLanguage.Value = "zh_cn|mandarin";
                }

                String tempFolderName = AppDomain.CurrentDomain.BaseDirectory + "Temp\\";
                if (!System.IO.Directory.Exists(tempFolderName))
                {
                    System.IO.Directory.CreateDirectory(tempFolderName);
                }
                _fileName = tempFolderName + "audio.wav";
                // Must come before StartRec, which opens the WAV writer on this path.
                this.SetFileName(_fileName);

                this.StartRec();

                ReciveMaxData += new Action<byte[]>((bytes) =>
                {
                    string lanValue = ddlLanguage.Value;
                    BaseResult result = AudioUtil.Convert(null, bytes, lanValue);
                    if (result.Success)
                    {
                        if (!string.IsNullOrEmpty($"{result.Data}"))
                        {
                            Log.Info("转换后调用搜索" + result.Data);
                            TransfEvent?.Invoke($"{result.Data}");
                        }
                    }
                    else
                    {
                        using (Messages messages = new Messages(result.Message.FirstOrDefault(), true))
                        {
                            messages.ShowDialog();
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                using (JalriMex.AI.Messages message = new JalriMex.AI.Messages("未找到音频设备", false))
                {
                    message.ShowDialog(this);
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmWave_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.StopRec();
            }
            catch
            {

            }
        }

        public void StartRec()
        {
            Log.Info("打开录音");
            waveSource = new WaveIn();
            // At 16000 samples per second of 2 bytes each, one second is 32000 bytes;
            // AnalyzeVoice's buffer sizes follow from this.
            waveSource.WaveFormat = new WaveFormat(16000, 16, 1);
            waveSource.DataAvailable += new EventHandler<WaveInEventArgs>(WaveSource_DataAvailable);
            waveSource.RecordingStopped += new EventHandler<StoppedEventArgs>(WaveSource_RecordingStopped);
            this.waveFile = new WaveFileWriter(this.fileName, this.waveSource.WaveFormat);
            waveSource.StartRecording();
        }

        public void StopRec()
        {
            Log.Info("关闭录音");
            this.waveSource.StopRecording();
            if (this.waveSource != null)
            {
                this.waveSource.Dispose();
                this.waveSource = null;
            }

            if (this.waveFile != null)
            {
                this.waveFile.Dispose();
                this.waveFile = null;
            }
        }

        public void SetFileName(String fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// Passes the whole buffer from the event to AnalyzeVoice.
        /// </summary>
        private void WaveSource_DataAvailable(object sender, WaveInEventArgs e)
        {
            AnalyzeVoice(e.Buffer);
        }

        private void WaveSource_RecordingStopped(object sender, StoppedEventArgs e)
        {
            // Releases the device and writer here too; the null checks keep this from disposing
            // them twice after StopRec.
            if (this.waveSource != null)
            {
                this.waveSource.Dispose();
                this.waveSource = null;
            }

            if (this.waveFile != null)
            {
                this.waveFile.Dispose();
                this.waveFile = null;
            }
        }

        private void AnalyzeVoice(byte[] buf)
        {
            // Starting max at the threshold means it changes only if some sample is louder, e.g.
            // 3072/32768 ≈ 0.094 > 0.08.
            float max = LoudnessStant;
            int pointNum = 0;
            for (int i = 0; i < buf.Length; i += 2)
            {
                // Rebuilds a signed sample from two little-endian bytes, so the buffer is read in
                // pairs.
                short d = (short)(buf[i + 1] << 8 | buf[i]);
                float datamax = d / 32768f;
                if (datamax < 0)
                    datamax = -datamax;
                if (datamax > max)
                {
                    max = datamax;
                    pointNum++;
                }
            }
            //判断是否说话
            if (max != LoudnessStant)
            {
                CacheBuffer.AddRange(buf);

                IsSpeeak = true;
                BeginTime = DateTime.Now;
            }
            else
            {
                if (IsSpeeak)
                {
                    // Quiet gaps shorter than 150 ms since the last loud buffer are kept as part
                    // of the same utterance.
                    if ((DateTime.Now - BeginTime).TotalMilliseconds < 150)
                    {
                        CacheBuffer.AddRange(buf);
                    }
                    else
                    {
                        CacheBuffer.AddRange(buf);
                        // The utterance, including its lead-in and trailing quiet, is sent and the
                        // cache starts empty for the next one.
                        ReciveMaxData.Invoke(CacheBuffer.ToArray());
                        CacheBuffer.Clear();
                        IsSpeeak = false;
                    }
                }
                else
                {
                    // Before speech the cache is a rolling lead-in: above 19200 bytes (0.6 s) its
                    // oldest 3200 bytes (0.1 s) are dropped, so the start of a word is kept.
                    if (CacheBuffer.Count > 1600 * 12)
                    {
                        CacheBuffer.RemoveRange(0, 1600 * 2);
                    }
                    CacheBuffer.AddRange(buf);
                }
            }
        }

        /// <summary>
        /// Returns at the first failing check: no internet connection first, then no input devices.
        /// </summary>
        public BaseResult CheckDrive()
        {
            BaseResult br = new BaseResult { Success = true };
            int pCount = 0;
            bool isOnline = WINAPI.InternetGetConnectedState(ref pCount, 0);
            if (!isOnline)
            {
                br.Success = false;
                br.Message.Add("语音功能不可用，请连接互联网！");
                return br;
            }

            List<WaveInCapabilities> devices = new List<WaveInCapabilities>();
            int deviceCount = WaveIn.DeviceCount;
            for (int n = 0; n < deviceCount; n++)
            {
                devices.Add(WaveIn.GetCapabilities(n));
            }
            if (devices.Count <= 0)
            {
                br.Success = false;
                br.Message.Add("未检测到MIC设备！");
                return br;
            }
            return br;
        }

        private void Language_TextValueChanged(object sender, TextChangeEventArgs e)
        {
            string lan = ddlLanguage.Value;

            // Saves the accent code so the next Load restores it.
            ini.SetValue(Global.IniKey, "accent", lan);
        }
    }
}
