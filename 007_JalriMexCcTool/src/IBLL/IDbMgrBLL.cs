/*
 * Declares running raw SQL either as a command or as a table query, with both results wrapped in
 * BaseResult.
 */
using JalriMex.CcTool.Model;
namespace JalriMex.CcTool.IBLL
{
    public interface IDbMgrBLL
    {
        BaseResult Execute(string sql);

        BaseResult GetDataTable(string sql);
    }
}
