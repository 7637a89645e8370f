/*
 * Declares listing Product entries and getting a BaseResult for a database connection file.
 */
using System.Collections.Generic;
using JalriMex.CcTool.Model;
namespace JalriMex.CcTool.IBLL
{
    public interface ITb_ProductBLL
    {
        List<Product> GetList();

        BaseResult GetDbConnFile();
    }
}
