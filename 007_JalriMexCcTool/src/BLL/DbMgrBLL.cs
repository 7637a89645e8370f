/*
 * Runs raw SQL through the inherited DAL and wraps the outcome in a BaseResult, so callers get a
 * success flag and messages instead of exceptions. Any exception from the DAL is caught, and its
 * message becomes the result message.
 */
using JalriMex.CcTool.IBLL;
using System;

namespace JalriMex.CcTool.BLL
{
    public class DbMgrBLL : BaseBLL, IDbMgrBLL
    {
        public Model.BaseResult Execute(string sql)
        {
            Model.BaseResult result = new Model.BaseResult();
            try
            {
                // Success requires at least one affected row. A statement that touches zero rows,
                // such as an UPDATE that matches nothing, gives Success false with no message at
                // all.
                result.Success = DAL.Execute(sql) > 0;
                if (result.Success)
                {
                    result.Message.Add("执行成功");
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Add(ex.Message);
            }

            return result;
        }

        public Model.BaseResult GetDataTable(string sql)
        {
            Model.BaseResult result = new Model.BaseResult();
            try
            {
                // Success is set only after the query returns, so a thrown query leaves Data unset
                // and reports only the exception text.
                result.Data = DAL.GetDataTable(sql);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Add(ex.Message);
            }

            return result;
        }
    }
}
