/*
 * Contract for readers of external item data, where each read returns a single BaseResult.
 */
using JalriMex.CcTool.Model;
namespace JalriMex.CcTool.IBLL
{
    /// <summary>
    /// 读取外部商品资料接口
    /// </summary>
    public interface IGetItemBaseBLL
    {
        BaseResult GetList();
    }
}
