/*
 * Formats dates for display and promotion matching. It gives elapsed time as hours and minutes, a
 * Chinese lunisolar month-day code, a Unix-seconds stamp, and a PromoteTime holding weekday
 * number, day, date and time fields.
 */
using Model;
using System;
using System.Text;

namespace Utility
{
    /// <summary>
    /// 日期时间相关工具类
    /// </summary>
    public class DateTimeUtil
    {
        /// <summary>
        /// 时间转盘 在D天Hh点之后
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static string DateDiff(DateTime datetime)
        {
            var s = new StringBuilder();
            DateTime now = DateTime.Now;
            try
            {
                TimeSpan start = new TimeSpan(datetime.Ticks);
                TimeSpan end = new TimeSpan(now.Ticks);
                // Duration makes the gap positive, so past and future dates give the same text.
                // Seconds are dropped: 1 day 2 h 5 min 40 s becomes 26小时5分钟, and anything under a
                // minute gives 0分钟.
                TimeSpan ts = start.Subtract(end).Duration();
                int days = 0;
                if (ts.Days > 0)
                    days = ts.Days * 24;
                if (ts.Hours > 0 || days > 0)
                    s.Append(string.Format("{0}小时", days + ts.Hours));//小时
                if (ts.Minutes > 0)
                    s.Append(string.Format("{0}分钟", ts.Minutes));//分钟
            }
            catch { }
            if (!string.IsNullOrEmpty(s.ToString()))
                return s.ToString();
            return "0分钟";
        }

        /// <summary>
        /// 获取阴历
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string LunarCalendar(DateTime dt)
        {
            try
            {
                System.Globalization.ChineseLunisolarCalendar calendar = new System.Globalization.ChineseLunisolarCalendar();
                int year = calendar.GetYear(dt), //获取年份
                month = calendar.GetMonth(dt),//获取月份
                day = calendar.GetDayOfMonth(dt), //获取日期
                leap = calendar.GetLeapMonth(year);//获取闰月

                // GetMonth counts a leap month as a month of its own, so such a year has 13.
                // Months from the leap one onward are shifted back by one, which gives the leap
                // month the same number as the month before it.
                if (leap > 0 && leap <= month)
                    month--;
                return month.ToString().PadLeft(2, '0') + day.ToString().PadLeft(2, '0');
            }
            catch (Exception)
            {
                // The fallback uses the Gregorian month and day without padding, so March 5 gives
                // 35 rather than 0305.
                return string.Format("{0}{1}", dt.Month, dt.Day);
            }
        }

        public static string GetTimeStamp()
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // Convert.ToInt64 rounds the fractional seconds to the nearest whole second.
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }

        /// <summary>
        /// 转录取排序需要的字段
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static PromoteTime GetDateTime(DateTime datetime)
        {
            PromoteTime t = new PromoteTime();
            // Numbers Sunday as 1 through Saturday as 7, unlike DayOfWeek, where Sunday is 0.
            switch (datetime.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    t.weeks = 2;
                    break;

                case DayOfWeek.Tuesday:
                    t.weeks = 3;
                    break;

                case DayOfWeek.Wednesday:
                    t.weeks = 4;
                    break;

                case DayOfWeek.Thursday:
                    t.weeks = 5;
                    break;

                case DayOfWeek.Friday:
                    t.weeks = 6;
                    break;

                case DayOfWeek.Saturday:
                    t.weeks = 7;
                    break;

                case DayOfWeek.Sunday:
                    t.weeks = 1;
                    break;
            }
            // Commas on both sides, as in ,5, , keep day 5 distinct from 15 when it is matched as
            // text in a comma-separated list.
            t.days = string.Concat(",", datetime.Day, ",");
            t.date = datetime.ToString("yyyy-MM-dd HH:mm:ss");
            t.time = datetime.ToString("HHmm");
            return t;
        }
    }
}
