// 数据对接组件 JalriMex.DBAPI 中本工具调用到的部分：日志、目录、读取接口与商品模型。
// 读取其他收银软件数据库的实现类与数据对接设置窗体不在其中。
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// 按日写入 cache\logs 下的日志文件
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// All three log levels share this lock, so concurrent writers in the process append whole
        /// lines one at a time.
        /// </summary>
        private static readonly object _lock = new object();

        public static void Info(object message) { Write("INFO", message); }

        public static void Debug(object message) { Write("DEBUG", message); }

        public static void Error(object message) { Write("ERROR", message); }

        /// <summary>
        /// Builds one line with a millisecond timestamp, the level in brackets and the message,
        /// then appends it to that day's file.
        /// </summary>
        private static void Write(string level, object message)
        {
            // Any failure, such as a locked file or a missing directory, is swallowed, so logging
            // never throws into the caller.
            try
            {
                lock (_lock)
                {
                    // Each calendar day gets its own file, named by the yyyyMMdd stamp. LogsDir
                    // must end with a path separator because the name is appended directly.
                    File.AppendAllText(CcTool.Utility.DirUtil.LogsDir + DateTime.Now.ToString("yyyyMMdd") + ".log",
                        $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {message}{Environment.NewLine}");
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Both paths are rebuilt on every access from the tool's temp directory.
    /// </summary>
    public class DirUtil
    {
        /// <summary>
        /// 数据对接读取到的商品分类
        /// </summary>
        public static string CategoryTemp => CcTool.Utility.DirUtil.TempDir + "category.json";

        /// <summary>
        /// 数据对接读取到的供应商
        /// </summary>
        public static string SupplierTemp => CcTool.Utility.DirUtil.TempDir + "supplier.json";
    }

    /// <summary>
    /// This is true only when the tool's current language is en_us, and it is re-evaluated on every
    /// read.
    /// </summary>
    public class Global
    {
        /// <summary>
        /// 英文界面
        /// </summary>
        public static bool English => CcTool.Utility.LangUtil.Lang == CcTool.Model.Enums.MultiLang.en_us;
    }
}

namespace JalriMex.DBAPI.Model
{
    public class BaseResult
    {
        public bool Success { get; set; }

        /// <summary>
        /// The list starts empty, so messages can be added without a null check.
        /// </summary>
        public List<string> Message { get; set; } = new List<string>();

        public object Data { get; set; }
    }

    /// <summary>
    /// 数据对接读取到的商品
    /// </summary>
    public class Items
    {
        public string id { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public string barcode { get; set; }
        public string zjm { get; set; }
        public string dw { get; set; }
        public string gg { get; set; }
        public string cd { get; set; }
        public decimal dj_ls { get; set; }
        public decimal dj_hy { get; set; }
        public decimal dj_tj { get; set; }
        public int flag_czfs { get; set; }
        public int yxq { get; set; }
        public string id_spfl { get; set; }
        public string id_gys { get; set; }
        public int flag_state { get; set; }
        public int flag_delete { get; set; }
        public long nlast { get; set; }
    }
}

namespace JalriMex.DBAPI.IBLL
{
    /// <summary>
    /// 读取其他收银软件商品资料，实现类按 PRODUCT/DBTYPE 的名称创建
    /// </summary>
    public interface IDBAPIBLL
    {
        /// <summary>
        /// Returns this component's own BaseResult, not the tool's model of the same name.
        /// </summary>
        Model.BaseResult GetList();
    }
}

namespace JalriMex.DBAPI.UI
{
    /// <summary>
    /// 数据对接设置窗体的位置：没有读取实现时只说明并取消
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// Creates a fixed 420×160 window, centered on its parent, that holds a single centered
        /// label.
        /// </summary>
        public FrmMain()
        {
            Text = "数据对接";
            Size = new System.Drawing.Size(420, 160);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "未安装数据对接组件" });
        }
    }
}
