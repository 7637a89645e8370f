using System.Collections.Generic;

namespace JalriMex.ERP.UI
{
    public partial class FrmItemAdd
    {
        /// <summary>
        /// 计量方式
        /// </summary>
        private static readonly Dictionary<string, object> Data_JLFS = new Dictionary<string, object>()
        {
            {"普通",  0},
            {"称重",  1},
            {"计件",  2}
        };

        /// <summary>
        /// 商品状态
        /// </summary>
        private static readonly Dictionary<string, object> Data_SPStatus = new Dictionary<string, object>()
        {
            {"正常",  1},
            {"停用",  2}
        };

        /// <summary>
        /// 商品类型
        /// </summary>
        private static readonly Dictionary<string, object> Data_SPType = new Dictionary<string, object>()
        {
            {"普通商品",  1},
            {"服务商品",  2}
        };
    }
}
