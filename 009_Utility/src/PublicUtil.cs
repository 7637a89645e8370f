/*
 * Holds process-wide settings for the application. File and folder paths are resolved against the
 * application base directory. ProductCode and productName are read from app.config, and other
 * constants are fixed. Everything except the two lazy properties is computed once, during static
 * initialization. UnifiedPayUrl and PrintFontName resolve their value on first read, partly from
 * Setting.ini through IniUtil, and cache it in a backing field. A setter can override that cached
 * value at any time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Configuration;

namespace Utility
{
    /// <summary>
    /// 公共变量工具类
    /// </summary>
    public class PublicUtil
    {
        /// <summary>
        /// GetFullPath normalises the combined path, so the field always holds an absolute path.
        /// </summary>
        public static readonly string SettingIni = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.ini"));
        public static readonly string PosIni = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pos.ini"));
        public static readonly string UISettingIni = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UISetting.ini"));   
        /// <summary>
        /// The relative part uses a backslash separator, which assumes Windows path rules.
        /// </summary>
        public static readonly string AiSettingIni = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"AI\Config\Setting.ini"));   
        public static readonly string DefaultFontName = "微软雅黑";
        /// <summary>
        /// DbPath is combined but not passed through GetFullPath, unlike the ini paths above.
        /// </summary>
        public static readonly String DbPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data\\yposmain.db");
        /// <summary>
        /// These two paths are built by plain concatenation rather than Path.Combine, so they are
        /// correct only when BaseDirectory ends in a separator.
        /// </summary>
        public static readonly String PicPath = AppDomain.CurrentDomain.BaseDirectory + "SPPic";
        public static readonly String LibDLL = AppDomain.CurrentDomain.BaseDirectory + "Lib.dll";
        /// <summary>
        /// 默认字体颜色
        /// </summary>
        public static readonly Color DefaultColor = Color.Black;
        /// <summary>
        /// SSO地址
        /// </summary>
        public static readonly string SSOUrl = ConfigurationManager.AppSettings["SSOUrl"];
        /// <summary>
        /// 代理商ID
        /// </summary>
        public static readonly string AgentID = "YOUR_AGENT_ID";


        //如果是新收银台验证KEY
        public static readonly string UnifiedPayKey = "YOUR_UNIFIED_PAY_KEY";

        /// <summary>
        /// 人脸支付授权
        /// </summary>
        public static readonly string FaceAuthUrl = "http://api.retailpay.example/UnifiedPay/Gateway";

        /// <summary>
        /// 人脸支付地址
        /// </summary>
        public static readonly string FacePayUrl = "http://pay.retailpay.example/UnifiedPay/Gateway";
        /// <summary>
        /// 微信人脸支付登记
        /// </summary>
        public static readonly string WxFaceRegistUrl = "http://account.retailpay.example/WxpayFaceDevice/Regist";
        
        /// <summary>
        /// Backing cache for UnifiedPayUrl. Null or empty means "not yet resolved".
        /// </summary>
        static string _UnifiedPayUrl;

        /// <summary>
        /// These font sizes are writable statics rather than readonly fields, so any code can
        /// change them for the whole process.
        /// </summary>
        public static float DefaultFontSizeSmall = 12f; 
        public static float DefaultFontSizeMedium = 14f;
        public static float DefaultFontSizeBig = 16f;
        public static float DefaultFontSize18 = 18f;
        public static string UnifiedPayUrl
        {
            get
            {
                 // Resolution repeats whenever the cache is null or empty. Assigning "" through
                 // the setter therefore forces a fresh lookup on the next read.
                 if (_UnifiedPayUrl == null || _UnifiedPayUrl == "")
                 {
                     // Only the "SHYJPOS" product consults Setting.ini. Every other product code
                     // gets the fixed gateway address. ProductCode is already initialised here,
                     // because a property getter can only run after static initialisation.
                     if (ProductCode != "SHYJPOS")
                     {
                         _UnifiedPayUrl = "http://pay.retailpay.example/UnifiedPay/Gateway";
                     }
                     else
                     {
                         // Reads key PayUrl in section Url. An empty value falls back to the same
                         // fixed gateway address that other products use.
                         IniUtil setingini = new IniUtil(SettingIni);
                        string payUrl = setingini.GetValue("Url", "PayUrl");
                        if (payUrl != "")
                        {
                            _UnifiedPayUrl = payUrl;
                        }
                        else
                        {
                            _UnifiedPayUrl = "http://pay.retailpay.example/UnifiedPay/Gateway";
                        }
                     }

                 }
                 return _UnifiedPayUrl;
            }
            set
            {
                _UnifiedPayUrl = value;
            }
            
        }
        #region 产品相关
        /// <summary>
        /// Falls back to "NEWPOS" when the ProductCode app setting is missing or empty. The value
        /// is read once and cannot change later.
        /// </summary>
        public static readonly string ProductCode =string.IsNullOrEmpty(ConfigurationManager.AppSettings["ProductCode"])?"NEWPOS":ConfigurationManager.AppSettings["ProductCode"];
        public static readonly string productName = string.IsNullOrEmpty(ConfigurationManager.AppSettings["productName"]) ? "示例收银POS" : ConfigurationManager.AppSettings["productName"];
        #endregion

        static string _PrintFontName;
        public static string PrintFontName
        {
            get
            {
                // On first read, the font comes from Setting.ini, section Remember, key
                // PrintFontName. When that value is empty, 黑体 is used. The result is cached until
                // it is overwritten through the setter.
                if (_PrintFontName == null || _PrintFontName == "")
                {
                    //读取默认字体
                    IniUtil setingini = new IniUtil(SettingIni);
                    string printFontName = setingini.GetValue("Remember", "PrintFontName");
                    if (printFontName != "")
                    {
                        _PrintFontName = printFontName;
                    }
                    else
                    {
                        _PrintFontName = "黑体";
                    }
                }
                return _PrintFontName;
            }
            set
            {
                _PrintFontName = value;
            }
        }
    }
}
