/*
 * Reads the server clock and moves the Windows clock to it when the local date or hour differs.
 * GetServiceDate posts the shop identity and copies the reply into a BaseResult. On success it
 * converts the server time to UTC and hands it to SetSystemTime through SYSTEMTIME. TestService
 * sends the same time request to a given base address only to see whether it answers.
 */
using DAL;
using Model;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Utility;

namespace BLL
{
    public class SytemDateBLL : BaseBLL
    {
        /// <summary>
        /// This Win32 call sets the system clock from a UTC value and returns false on failure.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool SetSystemTime(
            ref SYSTEMTIME st  
            );
        /// <summary>
        /// The field order and 16-bit widths follow the Win32 SYSTEMTIME layout that SetSystemTime
        /// reads.
        /// </summary>
        public struct SYSTEMTIME
        {
            public Int16 wYear;
            public Int16 wMonth;
            public Int16 wDayOfWeek;
            public Int16 wDay;
            public Int16 wHour;
            public Int16 wMinute;
            public Int16 wSecond;
            public Int16 wMilliseconds;
        }
        public Model.BaseResult GetServiceDate()
        {
            BaseResult br = new BaseResult();
            br.Success = true;
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_masteruser", id_masteruser }
            };
            var serviceResult = this.DoPost(ApiUrl.GetSystemTime, data,true,10000);
            if (serviceResult == null)
            {
                br.Success = false;
                return br;
            }
            br.Success = serviceResult.State == ServiceState.Done;
            br.Message.Add(serviceResult.Message);
            br.Data = serviceResult.Data;
            br.Level = serviceResult.Level;
			if (br.Success)
			{
                var dt = Convert.ToDateTime(br.Data.ToString());
                // Only a differing date or hour triggers a reset; minutes are ignored. Example:
                // server 10:59 against local 10:05 leaves the clock alone.
                var dt1 = DateTime.Now;
                if (!(dt.Year== dt1.Year && dt.Month== dt1.Month && dt.Day== dt1.Day && dt.Hour == dt1.Hour))
                {
                    // The server time is taken as UTC+8. Example: server 14:30 becomes 06:30 UTC.
                    // Milliseconds stay zero and wDayOfWeek is not filled.
                    var utc = dt.AddHours(-8);  //UTC时间，必须提前去掉八个小时
                    SYSTEMTIME st = new SYSTEMTIME();
                    st.wYear = Convert.ToInt16(utc.Year);
                    st.wMonth = Convert.ToInt16(utc.Month);
                    st.wDay = Convert.ToInt16(utc.Day);
                    st.wHour = Convert.ToInt16(utc.Hour);
                    st.wMinute = Convert.ToInt16(utc.Minute);
                    st.wSecond = Convert.ToInt16(utc.Second);
                    // A failed call does not change the result; success is only logged.
                    var ir = SetSystemTime(ref st);
                    if (ir)
                    {
                        Log.Info(string.Format("服务器时间:{0} 跟本地时间:{1},不一致.自动校准",dt,dt1));
                    }

                }
            }
            return br;
        }


        public Model.BaseResult TestService(string adderss)
        {
            BaseResult br = new BaseResult();
            br.Success = true;
            Dictionary<string, string> data = new Dictionary<string, string>
            {
               
            };
          
            // adderss is a base address prefixed to the time endpoint path, and no shop data is
            // sent.
            var serviceResult = this.DoPost(adderss + ApiUrl.GetSystemTime, data,true,10000);
            if (serviceResult == null)
            {
                br.Success = false;
                return br;
            }
            br.Success = serviceResult.State == ServiceState.Done;
            br.Message.Add(serviceResult.Message);
            br.Data = serviceResult.Data;
            br.Level = serviceResult.Level;
            return br;
        }
    }
}
