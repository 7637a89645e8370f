using System.Data;

namespace JalriMex.ERP.IDAL
{
    /// <summary>
    /// 数据交换中间库访问接口
    /// </summary>
    public interface IMiddleDbDAL
    {
        /// <summary>
        /// 指定中间库文件
        /// </summary>
        void SetDbName(string fileName);

        /// <summary>
        /// 执行SQL，返回影响行数
        /// </summary>
        int Execute(string sql);

        /// <summary>
        /// 查询 DataTable
        /// </summary>
        DataTable GetDataTable(string sql);
    }
}
