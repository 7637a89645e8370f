/*
 * A log4net rolling file appender that, after its options are activated, deletes every file in the
 * log file's folder last written more than OutDateDays days ago.
 */
using System;
using System.IO;
using log4net.Appender;

namespace JalriMex.AI
{
    /// <summary>
    /// 按日期滚动的日志文件；启动时删除超过 OutDateDays 天的旧日志
    /// </summary>
    public class IRollingFileAppender : RollingFileAppender
    {
        /// <summary>
        /// 日志保留天数（0 为不删除）
        /// </summary>
        public int OutDateDays { get; set; }

        public override void ActivateOptions()
        {
            base.ActivateOptions();
            // Zero or a negative value keeps all files.
            if (OutDateDays <= 0)
            {
                return;
            }
            try
            {
                string dir = Path.GetDirectoryName(File);
                if (!Directory.Exists(dir))
                {
                    return;
                }
                // Every file in the folder is checked, not only this appender's own logs.
                foreach (FileInfo file in new DirectoryInfo(dir).GetFiles())
                {
                    // With OutDateDays 30, a file last written 31 days ago is deleted and one
                    // written 29 days ago is kept.
                    if (file.LastWriteTime < DateTime.Now.AddDays(-OutDateDays))
                    {
                        file.Delete();
                    }
                }
            }
            catch (Exception)
            {
                // 删不掉的旧日志下次再删
            }
        }
    }
}
