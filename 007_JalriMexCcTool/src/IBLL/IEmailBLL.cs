/*
 * Declares sending logs by email from the given dt_b and returns a BaseResult.
 */
using JalriMex.CcTool.Model;
namespace JalriMex.CcTool.IBLL
{
    public interface IEmailBLL
    {
        BaseResult SendLogs(string dt_b);
    }
}
