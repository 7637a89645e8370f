/*
 * String helpers for translation, formatting and time normalization. ToLang passes text through
 * the translator only when LangUtil.Lang is en_us. ToTimeString and ToTimeCompact both read "H:mm"
 * text or bare digits, keeping the last four digits as HHmm. ToTimeString returns "HH:mm" or its
 * default value, while ToTimeCompact returns "HHmm" or null.
 */
using System;
using System.Linq;
using static JalriMex.CcTool.Model.Enums;

namespace JalriMex.CcTool.Utility
{
    public static class StringExtensions
    {
        public static string ToLang(this string value)
        {
            if (LangUtil.Lang == MultiLang.en_us)
                return System.Windows.Utility.LangTranslator.Translator(value, false);
            return value;
        }

        /// <summary>
        /// string.Format 的扩展写法
        /// </summary>
        public static string FormatWith(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// 转换为 HH:mm 格式的时间字符串
        /// </summary>
        public static string ToTimeString(this string value, string defaultValue = "00:00")
        {
            if (string.IsNullOrWhiteSpace(value))
                return defaultValue;
            value = value.Trim();

            if (value.Contains(':'))
            {
                // Seconds are dropped: "14:05:30" gives "14:05".
                if (TimeSpan.TryParse(value, out TimeSpan time))
                    return time.ToString(@"hh\:mm");

                // Fallback for colon text that TimeSpan rejects: only exactly two integer parts
                // within range are accepted.
                string[] parts = value.Split(':');
                if (parts.Length == 2
                    && int.TryParse(parts[0], out int partHour)
                    && int.TryParse(parts[1], out int partMinute)
                    && partHour >= 0 && partHour <= 23
                    && partMinute >= 0 && partMinute <= 59)
                {
                    return string.Format("{0:D2}:{1:D2}", partHour, partMinute);
                }
            }

            // Example: "2023-01-01 14:05" fails both colon checks, yields the digits
            // "202301011405" and ends as "14:05". "930" pads to "0930" and gives "09:30".
            string digits = new string(value.Where(char.IsDigit).ToArray());
            if (string.IsNullOrEmpty(digits))
                return defaultValue;

            // More than four digits keeps only the last four, so a date in front of the time is
            // discarded.
            string hhmm = digits.Length >= 4 ? digits.Substring(digits.Length - 4) : digits.PadLeft(4, '0');
            if (!int.TryParse(hhmm.Substring(0, 2), out int hour)
                || !int.TryParse(hhmm.Substring(2, 2), out int minute)
                || hour > 23 || minute > 59)
            {
                return defaultValue;
            }
            return string.Format("{0:D2}:{1:D2}", hour, minute);
        }

        /// <summary>
        /// 转换为 HHmm 格式的时间字符串
        /// </summary>
        public static string ToTimeCompact(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            value = value.Trim();

            if (value.Contains(':') && TimeSpan.TryParse(value, out TimeSpan time))
            {
                int hours = time.Hours;
                int minutes = time.Minutes;
                if (hours >= 0 && hours <= 23 && minutes >= 0 && minutes <= 59)
                    return string.Format("{0:D2}{1:D2}", hours, minutes);
                return null;
            }

            // char.IsDigit also accepts non-ASCII decimal digits, which int.Parse below rejects
            // with a FormatException.
            string digits = new string(value.Where(char.IsDigit).ToArray());
            if (string.IsNullOrEmpty(digits))
                return null;

            // One or two digits are taken as minutes only: "5" becomes "0005", and "75" gives
            // null.
            if (digits.Length <= 2)
            {
                int minute = int.Parse(digits);
                if (minute <= 59)
                    return string.Format("00{0:D2}", minute);
                return null;
            }

            // Three digits are read as H then mm: "930" becomes "0930", and "960" gives null.
            if (digits.Length == 3)
            {
                int hour = int.Parse(digits[0].ToString());
                int minute = int.Parse(digits.Substring(1));
                if (hour <= 23 && minute <= 59)
                    return string.Format("{0:D2}{1:D2}", hour, minute);
                return null;
            }

            if (digits.Length >= 4)
            {
                // For example, "2359" is returned as is, and "2460" gives null.
                string last = digits.Substring(digits.Length - 4);
                int hour = int.Parse(last.Substring(0, 2));
                int minute = int.Parse(last.Substring(2, 2));
                if (hour <= 23 && minute <= 59)
                    return last;
                return null;
            }
            return null;
        }
    }
}
