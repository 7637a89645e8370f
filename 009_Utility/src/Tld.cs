/*
 * Wraps MTScaleAPI exports and adds a self-painted progress bar. ExecuteTask starts a task defined
 * by Task.xml in a folder, then polls QueryTask with an XML query until the returned TaskStatus
 * reads Complete or Error, and answers with a status text. Each string from QueryTask is copied
 * into managed memory before its pointer is passed to Free. ProgressBar paints its own background
 * and a filled bar sized by Value over Maximum.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace Utility
{
    /// <summary> 
    /// tld的摘要说明。 
    /// </summary> 
    public class tld
    {
        /********************** MTScaleAPI.dll 中的函數********************************/

        [DllImport("Ref\\MTScaleAPI\\MTScaleAPI.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ExecuteTaskInFile(string szTaskID, string szInputFile, string szOutputFile, bool bSynch);

        [DllImport("Ref\\MTScaleAPI\\MTScaleAPI.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr QueryTask(string szInput);

        [DllImport("Ref\\MTScaleAPI\\MTScaleAPI.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void Free(IntPtr p);

        public static string ExecuteTask(string strTaskID, string filepath)
        {
            // bSynch is false, so the call returns once the task starts and the loop below polls
            // for its end; results go to TaskResult.xml in the same folder.
            if (!ExecuteTaskInFile(strTaskID, filepath + "\\Task.xml", filepath + "\\TaskResult.xml", false)) return "执行失败";
            string strquest = "<MTTask><TaskID>" + strTaskID + "</TaskID><TaskType>98</TaskType></MTTask>";
            // Status compares ignore case; any other status, or a reply without
            // MTTaskResult/TaskStatus, waits 50 ms and queries again.
            while (true)
            {
                IntPtr pr = QueryTask(strquest);
                string str2 = Marshal.PtrToStringAnsi(pr);
                // str2 already holds a managed copy, so freeing the native buffer here is safe for
                // the parsing below.
                Free(pr);
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                dom.LoadXml(str2);
                if (dom.SelectSingleNode("MTTaskResult") != null && dom.SelectSingleNode("MTTaskResult").SelectSingleNode("TaskStatus") != null)
                {
                    if (dom.SelectSingleNode("MTTaskResult").SelectSingleNode("TaskStatus").InnerText.Equals("Complete", StringComparison.OrdinalIgnoreCase)) return "下传成功";
                    else if (dom.SelectSingleNode("MTTaskResult").SelectSingleNode("TaskStatus").InnerText.Equals("Error", StringComparison.OrdinalIgnoreCase)) return "下传失败";
                }
                System.Threading.Thread.Sleep(50);
            }
        }
    }

    //进度条
    public class ProgressBar : System.Windows.Forms.ProgressBar
    {
        public ProgressBar()
        {
            // UserPaint makes the control call OnPaint instead of drawing the system style.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush brush1 = null;
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, Width, Height);
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(this.BackColor), 1, 1,
                             r.Width - 2, r.Height - 2);

            r.Height -= 4;
            // Bar width scales by Value/Maximum minus 4, e.g. Width 200, Value 50, Maximum 100
            // gives 96 pixels, drawn from (2,2) with Height minus 4.
            r.Width = (int)(r.Width * ((double)Value / (double)Maximum)) - 4;
            brush1 = new System.Drawing.SolidBrush(this.ForeColor);
            e.Graphics.FillRectangle(brush1, 2, 2, r.Width, r.Height);

        }
    }
}
