using Model;
using System.Collections;

namespace IBLL
{
    /// <summary>
    /// 一卡通接口（YmYkt、ZwYkt）
    /// </summary>
    public interface IYktBLL
    {
        /// <summary>
        /// 一卡通消费
        /// </summary>
        BaseResult exec(Hashtable ht);

        /// <summary>
        /// 一卡通查询
        /// </summary>
        BaseResult search(Hashtable ht);
    }
}
