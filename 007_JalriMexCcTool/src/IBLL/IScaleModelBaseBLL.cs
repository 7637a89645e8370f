/*
 * Contract for a scale-brand sender. Send takes a filter table, and messages are raised through
 * the MessageChange event.
 */
using System.Collections;
using JalriMex.CcTool.Model;
namespace JalriMex.CcTool.IBLL
{
    /// <summary>
    /// 电子秤品牌下传接口
    /// </summary>
    public interface IScaleModelBaseBLL
    {
        event MessagedHandle MessageChange;

        BaseResult Send(Hashtable ht);
    }
}
