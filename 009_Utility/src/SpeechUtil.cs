/*
 * Speaks text aloud through one lazily created SpeechSynthesizer shared by all callers. The first
 * read of _synth builds it at full volume on the default audio device and, when LangUtil.Lang is
 * empty or "1", picks the first installed voice whose culture starts with zh-CN, keeping the
 * default voice if none matches.
 */
using System.Linq;
using System.Speech.Synthesis;
using System.Threading.Tasks;

namespace Utility
{
    public class SpeechUtil
    {
        /// <summary>
        /// 语音
        /// </summary>
        private static SpeechSynthesizer synth { get; set; }
        private static SpeechSynthesizer _synth
        {
            get
            {
                if (null == synth)
                {
                    synth = new SpeechSynthesizer();
                    synth.Volume = 100;//语音播放音量大小0-100
                    synth.SetOutputToDefaultAudioDevice();
                    //设置播音员
                    if (string.IsNullOrEmpty(LangUtil.Lang) || LangUtil.Lang == "1")
                    {
                        var targetVoice = synth.GetInstalledVoices()
                            .FirstOrDefault(voice => voice.VoiceInfo.Culture.Name.StartsWith("zh-CN"));
                        if (targetVoice != null)
                        {
                            synth.SelectVoice(targetVoice.VoiceInfo.Name);
                        }
                    }
                }

                return synth;
            }
        }

        public static void Speaking(string saying)
        {
            try
            {
                Task.Run(() =>
                {
                    // Cancelling pending speech first means a new call interrupts whatever is
                    // still being spoken instead of queuing behind it.
                    _synth.SpeakAsyncCancelAll();
                    _synth.SpeakAsync(saying);
                });
            }
            catch
            {
                //ignore
            }
        }

    }
}
