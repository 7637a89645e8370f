using System.Reflection;

namespace JalriMex.ERP.Utility
{
    public class VersionUtil
    {
        private string _version;
        public static string _winversion;
        private static string _upversion;

        /// <summary>
        /// 版本号
        /// </summary>
        private string version
        {
            get
            {
                if (_version == null)
                {
                    // The product attribute is read once per instance and kept in _version.
                    AssemblyProductAttribute productAttribute = (AssemblyProductAttribute)System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttribute(typeof(AssemblyProductAttribute));
                    _version = productAttribute.Product;
                }
                return _version;
            }
        }

        /// <summary>
        /// Windows版本
        /// </summary>
        public static string winversion
        {
            get
            {
                if (_winversion == null)
                {
                    // Expects the product stamp as yyyyMMdd. For example, "20230815" gives
                    // "4.8.15" (2023-2019, 8, 15). A stamp shorter than 8 characters makes
                    // Substring throw.
                    var date = new VersionUtil().version;
                    int baseyear = 2019;

                    int year;
                    // A part that fails to parse stays 0, so a bad year yields -2019.
                    int.TryParse(date.Substring(0, 4), out year);
                    int y = year - baseyear;

                    int m;
                    int.TryParse(date.Substring(4, 2), out m);

                    int d;
                    int.TryParse(date.Substring(6, 2), out d);

                    _winversion = string.Format("{0}.{1}.{2}", y, m, d);
                }
                return _winversion;
            }
        }

        /// <summary>
        /// 升级版本
        /// </summary>
        public static string upversion
        {
            get
            {
                if (_upversion == null)
                {
                    // A missing product stamp is cached as an empty string.
                    _upversion = new VersionUtil().version ?? "";
                }
                return _upversion;
            }
        }
    }
}
