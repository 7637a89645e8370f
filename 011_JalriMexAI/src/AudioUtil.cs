/*
 * Turns audio from a file or byte array into text through the native recognizer declared in
 * MSCDLL. Convert logs in through Init and fills the session template from an optional
 * "language|accent" string. It then hands off to Iat, which begins a session, writes the whole
 * buffer in one call followed by an empty closing write, and polls results into a StringBuilder
 * until the status reports complete. From the start of Iat every return passes through Finish; a
 * failed login returns from Convert before Iat runs and before any logout.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using static JalriMex.AI.MSCDLL;

namespace JalriMex.AI
{
    /// <summary>
    /// Offline speech-to-text built on the native msc.dll. Each conversion logs in, runs one
    /// recognition session, then ends the session and logs out.
    /// </summary>
    public class AudioUtil : BaseUtil
    {
        /// <summary>
        /// Static tally of recognitions that reached the session stage; it only feeds the start log
        /// line.
        /// </summary>
        private static long call_count = 0;
        private const string init_msg = "未识别到声音，请重试！";
        /// <summary>
        /// Login parameter string that Init hands to MSPLogin.
        /// </summary>
        private const string my_appid = "appid = YOUR_APPID, work_dir = .";
        /// <summary>
        /// parameter参数可以为NULL，SDK会按默认值进行处理，这里未涉及的参数，在使用时，请参照API文档
        /// </summary>
        public const string session_begin_params = "sub = iat, domain = iat, language = {0}, accent = {1}, sample_rate = 16000, result_type = plain, result_encoding ={2}";

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        private static BaseResult Init()
        {
            BaseResult result = new BaseResult { Success=false, Message = new System.Collections.Generic.List<string>() { init_msg } };
            // A non-zero return from MSPLogin means failure, and the method then returns without
            // calling MSPLogout.
            if (MSCDLL.MSPLogin(null, null, my_appid) != 0)
            {
                result.Message.Clear();
                result.Message.Add("登录失败");
                return result;
            }

            result.Success = true;
            result.Message.Clear();
            result.Message.Add("登陆成功");
            return result;
        }

        /// <summary>
        /// 音频文件转化为文字
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="audio_content"></param>
        /// <returns></returns>
        public static BaseResult Convert(string fileName,byte[] audio_content=null,string lang = null)
        {
            BaseResult result = new BaseResult { Success = false, Message = new System.Collections.Generic.List<string>() { init_msg } };
            // Init's result replaces the default one, so a failed login is returned unchanged and
            // no recognition starts.
            result = Init();
            if (result.Success)
            {
                // Without lang the session is Mandarin Chinese with results in gb2312.
                string language = "zh_cn";
                string accent = "mandarin";
                string encoding = "gb2312";
                if (!string.IsNullOrEmpty(lang))
                {
                    // lang must contain '|', because a value without it leaves temp with one
                    // element and temp[1] throws IndexOutOfRangeException. Example:
                    // "en_us|mandarin" gives language en_us, accent mandarin and, by the check
                    // below, encoding utf-8.
                    var temp = lang.Split('|');
                    language = temp[0];
                    accent = temp[1];
                    // Only en_us switches the result encoding to utf-8; every other language keeps
                    // gb2312.
                    if (language == "en_us")
                    {
                        encoding = "utf-8";
                    }
                }
                var p = string.Format(session_begin_params, language, accent, encoding);
                result = Iat(fileName, audio_content, p);
            }
            return result;
        }

        /// <summary>
        /// 语音听写
        /// </summary>
        /// <param name="audio_filename"></param>
        /// <param name="session_begin_params"></param>
        /// <returns></returns>
        private static BaseResult Iat(string audio_filename, byte[] audio_content, string session_begin_params)
        {
            BaseResult result = new BaseResult { Success = false, Message = new System.Collections.Generic.List<string>() { init_msg } };
            IntPtr sessionID;
            StringBuilder result_builder = new StringBuilder();
            AudioStatus audioStatus = AudioStatus.MSP_AUDIO_SAMPLE_CONTINUE;
            EpStatus epStatus = EpStatus.MSP_EP_LOOKING_FOR_SPEECH;
            RecogStatus recogStatus = RecogStatus.MSP_REC_STATUS_SUCCESS;

            int errorCode = 0;
            int ret = 0;
            int resultLength = 0;

            try
            {
                // A file name takes precedence, and when one is given its bytes replace any
                // audio_content argument.
                if (!string.IsNullOrEmpty(audio_filename))
                {
                    audio_content = File.ReadAllBytes(audio_filename);
                }
            }
            catch (Exception ex)
            {
                // A read failure is logged and then treated the same as having no content.
                Log.Info(ex.Message);
                audio_content = null;
            }
            // Only null is rejected here; an empty array goes on to the session.
            if (audio_content == null)
            {
                result.Message.Clear();
                result.Message.Add("没有读取到任何内容");
                // No session exists yet, so Finish gets IntPtr.Zero and only logs out, balancing
                // the login done in Init.
                return Finish(IntPtr.Zero, result);
            }

            call_count++;
            Log.Info($"开始进行语音听写.......({call_count})");

            // No grammar list is passed. A non-zero errorCode marks failure, and the returned
            // handle still goes to Finish, which ends it only when it is non-zero.
            sessionID = MSCDLL.QISRSessionBegin(null, session_begin_params, ref errorCode);

            if (errorCode!=0)
            {
                result.Message.Clear();
                result.Message.Add("开始一次语音识别失败！");
                return Finish(sessionID, result);
            }

            // The whole buffer goes in a single write with status CONTINUE; epStatus and
            // recogStatus are updated by reference.
            ret = MSCDLL.QISRAudioWrite(sessionID, audio_content, (uint)audio_content.Length, audioStatus, ref epStatus, ref recogStatus);
            if (ret != 0)
            {
                result.Message.Clear();
                result.Message.Add("写入识别的音频失败！"+ ret);
                return Finish(sessionID, result);
            }

            // An empty write flagged MSP_AUDIO_SAMPLE_LAST marks the end of the audio, after which
            // results are polled to completion.
            ret = MSCDLL.QISRAudioWrite(sessionID, null, 0, AudioStatus.MSP_AUDIO_SAMPLE_LAST, ref epStatus, ref recogStatus);
            if (ret != 0)
            {
                result.Message.Clear();
                result.Message.Add("写入音频失败！" + ret);
                return Finish(sessionID, result);
            }
            // Polls until the status reports complete, sleeping 1 ms on each pass. An early return
            // here still ends the session and logs out.
            while (RecogStatus.MSP_REC_STATUS_COMPLETE != recogStatus)
            {
                // waitTime is 0, and each call updates recogStatus by reference, which is what
                // ends the loop.
                IntPtr rsltPtr = MSCDLL.QISRGetResult(sessionID, ref recogStatus, 0, ref errorCode);

                if (errorCode != 0)
                {
                    result.Message.Clear();
                    result.Message.Add("获取结果失败：" + errorCode);
                    return Finish(sessionID, result);
                }

                // Counts the characters in the result string and adds them to the 4096 limit.
                string rslt = Marshal.PtrToStringAnsi(rsltPtr);
                // A null pointer gives a null string, which is counted as zero and appended as
                // nothing.
                int len = rslt == null ? 0 : rslt.Length;
                resultLength += len;

                // Example: pieces of 3000 and 1200 characters total 4200, which exceeds 4096, so
                // the call fails and the text gathered so far is dropped.
                if (resultLength > 4096)
                {
                    result.Message.Clear();
                    result.Message.Add("缓存空间不够" + resultLength);
                    return Finish(sessionID, result);
                }
                result_builder.Append(rslt);
                Thread.Sleep(1);
            }

            Log.Info("语音转换结果：" + result_builder);

            result.Success = true;
            result.Message.Clear();
            // Message gets the full text before the Replace calls below run.
            result.Message.Add(result_builder.ToString());
            // StringBuilder.Replace changes the builder in place and returns it, so Data holds the
            // builder itself, with every '。' and '.' removed, rather than a string.
            result.Data = result_builder.Replace("。", "").Replace(".", "");

            return Finish(sessionID, result);
        }

        /// <summary>
        /// Ends the session when a handle exists, always logs out, and passes result through
        /// unchanged.
        /// </summary>
        private static BaseResult Finish(IntPtr sessionID, BaseResult result)
        {
            if (sessionID != IntPtr.Zero)
            {
                MSCDLL.QISRSessionEnd(sessionID, string.Empty);
            }
            MSCDLL.MSPLogout();
            return result;
        }
    }

    /// <summary>
    /// Entry points into msc.dll, all declared stdcall; AudioUtil calls them in the order login,
    /// session begin, audio writes, result polling, session end, logout.
    /// </summary>
    public class MSCDLL
    {
        /// <summary>
        /// 用户登录。第一个参数是用户名，第二个参数是密码，均传NULL即可，第三个参数是登录参数。
        /// 只支持单实例。无需考虑多用户问题。
        /// </summary>
        /// <param name="usr"></param>
        /// <param name="pwd"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        [DllImport("msc.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MSPLogin(string usr, string pwd, string parameters);
        /// <summary>
        /// 退出登录
        /// </summary>
        /// <returns></returns>
        [DllImport("msc.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int MSPLogout();

        /// <summary>
        /// 聆听用户的语音，并返回听写结果。可用于会议演讲等需要实时返回结果的场合。
        /// 但对长语音请使用QISRRecognizing
        /// </summary>
        /// <param name="grammarList"></param>
        /// <param name="_params"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        [DllImport("msc.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr QISRSessionBegin(string grammarList, string _params, ref int errorCode);
        /// <summary>
        /// 写入音频数据。sessionID是QISRSessionBegin之后获得的识别会话ID，
        /// waveData是音频数据，waveLen是音频数据长度，写完后请将audioStatus置为MSP_AUDIO_SAMPLE_LAST表示结束，recogStatus传出当前识别状态。
        /// </summary>
        /// <param name="sessionID"></param>
        /// <param name="waveData"></param>
        /// <param name="waveLen"></param>
        /// <param name="audioStatus"></param>
        /// <param name="epStatus"></param>
        /// <param name="recogStatus"></param>
        /// <returns></returns>
        [DllImport("msc.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int QISRAudioWrite(IntPtr sessionID, byte[] waveData, uint waveLen, AudioStatus audioStatus, ref EpStatus epStatus, ref RecogStatus recogStatus);
        /// <summary>
        /// 获取识别结果。sessionID是QISRSessionBegin返回的识别会话ID，
        /// rsltStatus是识别状态（0：识别完成，1：识别结果正在返回，2：所有缓冲的音频数据已经识别完，但还有后处理未完成，5：出错），
        /// 不插入静默帧，此函数推荐的位置是：调用QISRAudioWrite之后；
        /// </summary> <param name="sessionID"></param>
        /// <param name="rsltStatus"></param>
        /// <param name="waitTime"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        [DllImport("msc.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr QISRGetResult(IntPtr sessionID, ref RecogStatus rsltStatus, int waitTime, ref int errorCode);
        /// <summary>
        /// 停止听写
        /// </summary>
        /// <param name="sessionID"></param>
        /// <param name="hints"></param>
        /// <returns></returns>
        [DllImport("msc.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int QISRSessionEnd(IntPtr sessionID, string hints);
    }
}
