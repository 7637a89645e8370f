/*
 * Plays a short beep on a background task when button sounds are enabled in UISetting.ini beside
 * the executable. Frequency and duration are reread from the Voice section on every call.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Utility
{
    public class VoiceUtil
    {
        protected static IniUtil ini = new IniUtil(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UISetting.ini")));

        public static string _enable = null;
        static bool Enable
        {
            get
            {
                // A non-empty setting is cached after the first read; only the value "1" enables
                // sound.
                if (string.IsNullOrEmpty(_enable))
                {
                    _enable = ini.GetValue("Voice", "base_button_voice");
                }
                return _enable == "1";
            }
        }
        public static void Send(bool is_test=false)
        {
            if (!is_test && !Enable)
            {
                return;
            }

            Task.Run(() =>
            {
                try
                {
                    var hz1 = ini.GetValue("Voice", "Hz");
                    var len1 = ini.GetValue("Voice", "Len");
                    int.TryParse(hz1, out var Hz);
                    int.TryParse(len1, out var Len);

                    // TryParse leaves 0 for missing or non-numeric values, so these fall back to
                    // 900 Hz for 200 ms.
                    if (Hz <= 0)
                        Hz = 900;
                    if (Len <= 0)
                        Len = 200;

                    UtilityWindowsAPI.Beep(Hz, Len);
                }
                catch (Exception)
                {
                    //ignore
                }

            });


        }
    }
}
