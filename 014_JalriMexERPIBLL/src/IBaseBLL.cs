using System;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// 业务基类接口
    /// </summary>
    public interface IBaseBLL
    {
        String Id_masteruser { get; set; }

        String Id_user { get; set; }

        String Id_shop { get; set; }

        String Ticket { get; set; }

        String Busin_url { get; set; }

        String SSOURL { get; }

        Int32 Je_digit { get; }

        Int32 Sl_digit { get; }

        Int32 Dj_digit { get; }

        Int32 Zk_digit { get; }

        /// <summary>
        /// 读取参数值
        /// </summary>
        String GetParmValue(String parmcode);
    }
}
