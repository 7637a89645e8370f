/*
 * Holds the current interface language and loads it lazily from the shared INI file. On first run
 * it falls back to the application's "Lang" setting or "zh_cn" and writes that value back to the
 * INI file.
 */
using static JalriMex.CcTool.Model.Enums;
using System.Configuration;

namespace JalriMex.CcTool.Utility
{
    class LangUtil : BaseUtil
    {
        static MultiLang _Lang;
        public static MultiLang Lang
        {
            get
            {
                // Loading repeats on every read while the field holds the enum's default value,
                // including after a stored text that fails TryParse.
                if (_Lang == default(MultiLang))
                {
                    var tmp = BaseUtil.ini.GetValue(Global.Remember, "LANG");
                    if (string.IsNullOrEmpty(tmp))
                    {
                        //说明是第一次初始化时候没有配置文件
                        tmp = ConfigurationManager.AppSettings["Lang"] ?? "zh_cn";
                        BaseUtil.ini.SetValue(Global.Remember, "LANG", tmp);
                    }
                    System.Enum.TryParse(tmp, out _Lang);
                }
                return _Lang;
            }
            set
            {
                _Lang = value;
            }
        }
    }
}
