/*
 * Holds process-wide settings in static members: UI defaults, screen size, the shared camera
 * source and failure counter, and fixed file and folder paths. The initializers run once, in
 * textual order, on first use of Global. This order matters because later paths such as
 * JaldeTecFilesDir are built from earlier ones. Assigning an earlier path afterwards does not
 * update the paths derived from it.
 */
using AForge.Video.DirectShow;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.AI
{
    public static class Global
    {
        /// <summary>
        /// 应用程序基础目录
        /// </summary>
        public static string BaseDirectory { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 默认字体
        /// </summary>
        public static string DefaultFontName { get; set; } = "微软雅黑";

        /// <summary>
        /// 默认字体大小
        /// </summary>
        public static float DefaultFontSize { get; set; } = 14F;

        /// <summary>
        /// 默认字体颜色
        /// </summary>
        public static Color DefaultForeColor { get; set; } = ColorTranslator.FromHtml("#333");

        /// <summary>
        /// 屏幕高度
        /// </summary>
        public static int ScreenHeight { get; set; } = Screen.PrimaryScreen.Bounds.Height;

        /// <summary>
        /// 屏幕宽度
        /// </summary>
        public static int ScreenWidth { get; set; } = Screen.PrimaryScreen.Bounds.Width;

        /// <summary>
        /// 禁用窗口颜色
        /// </summary>
        public static Color DisableColor { get; set; } = Color.Gainsboro;

        /// <summary>
        /// 启用窗口颜色
        /// </summary>
        public static Color EnableColor { get; set; } = Color.FromArgb(102, 210, 239);

        /// <summary>
        /// 摄像头
        /// </summary>
        public static string camera = string.Empty;

        /// <summary>
        /// This public field is shared across the application and stays null until something
        /// assigns it.
        /// </summary>
        public static VideoCaptureDevice _VideoSource;

        /// <summary>
        /// The counter starts at 0 and is a plain static property with no locking.
        /// </summary>
        public static int IdentifyFailCount { get; set; } = 0;

        public static string sign_key { get; set; } = "YOUR_SIGN_KEY";

        /// <summary>
        /// This is the same folder as DirectoryUtil.ImagesTempDir, but reading this property does
        /// not create it.
        /// </summary>
        public static string AIImageDirectory { get; set; } = AppDomain.CurrentDomain.BaseDirectory + "AI\\Images\\Temp\\";

        /// <summary>
        /// This matches DirectoryUtil.ImagesItemsDir without creating the folder.
        /// </summary>
        public static string AIItemsDirectory { get; set; } = AppDomain.CurrentDomain.BaseDirectory + "AI\\Images\\Items\\";

        /// <summary>
        /// The data files live under AI\Data, and nothing in this class creates that folder.
        /// </summary>
        public static string DataItemsFileName { get; set; } = AppDomain.CurrentDomain.BaseDirectory + "AI\\Data\\items.json";

        public static string AIDataFileName { get; set; } = AppDomain.CurrentDomain.BaseDirectory + "AI\\Data\\aidata.json";

        public static string AccountFileName { get; set; } = AppDomain.CurrentDomain.BaseDirectory + "AI\\Data\\account.json";

        public static string NotStudyItemsFileName { get; set; } = AppDomain.CurrentDomain.BaseDirectory + "AI\\Data\\notstudyitems.json";

        /// <summary>
        /// The backup paths end in a backslash so file names can be appended directly.
        /// </summary>
        public static string AIBackup { get; set; } = AppDomain.CurrentDomain.BaseDirectory + "AI\\Backup\\";

        public static string AIBackupAI { get; set; } = AppDomain.CurrentDomain.BaseDirectory + "AI\\Backup\\AI\\";

        public static string AIBackupTemp { get; set; } = AppDomain.CurrentDomain.BaseDirectory + "AI\\Backup\\Temp\\";

        /// <summary>
        /// 单点登录地址
        /// </summary>
        public static string SSOUrl { get; set; } = "http://api.sso.example";

        /// <summary>
        /// 写入Ini参数键名
        /// </summary>
        public static string IniKey { get; set; } = "Parameter";

        /// <summary>
        /// 邮件账号
        /// </summary>
        public static string MailUserName { get; set; } = "mailer@mail.example";

        /// <summary>
        /// 邮件授权码
        /// </summary>
        public static string MailPassword { get; set; } = "YOUR_MAIL_AUTH_CODE";

        /// <summary>
        /// This stays an empty Rectangle until it is set.
        /// </summary>
        public static Rectangle PicRect { get; set; }

        /// <summary>
        /// 数据库目录
        /// </summary>
        public static string JaldeTecDir { get; set; } = "D:\\JALDETEC";

        /// <summary>
        /// Evaluated once, from JaldeTecDir's initial value, giving D:\JALDETEC\files; assigning
        /// JaldeTecDir later leaves it unchanged.
        /// </summary>
        public static string JaldeTecFilesDir { get; set; } = JaldeTecDir + "\\files";

        public static string JaldeTecLicense { get; set; } = JaldeTecFilesDir + "\\license.txt";

        /// <summary>
        /// The chain continues, so JaldeTecDbFileName resolves to
        /// D:\JALDETEC\files\sqlite\ailenz_3.db.
        /// </summary>
        public static string JaldeTecDbDir { get; set; } = JaldeTecFilesDir + "\\sqlite";
        /// <summary>
        /// 数据库文件
        /// </summary>
        public static string JaldeTecDbFileName { get; set; } = JaldeTecDbDir + "\\ailenz_3.db";

        public static string MySQLAiLicense { get; set; } = "D:\\AiLENZ\\app\\license.txt";

        /// <summary>
        /// Reading DirectoryUtil.ItemsDir here creates the AI\Items folder as a side effect of
        /// Global's initialization.
        /// </summary>
        public static string ItemSales { get; set; } = DirectoryUtil.ItemsDir + "sales.txt";

    }
}
