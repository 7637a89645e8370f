/*
 * Maintains the upload log table. It counts, fetches, inserts and updates rows, reads the highest
 * nlast, and removes every row below that maximum.
 */
using Model;
using static Model.Enums;
using System.Linq;

namespace DAL
{
    public class Tb_LogUploadDAL : BaseDAL<TB_LogUpload>
    {
        public Tb_LogUploadDAL(FlagDbType type) : base(type) { }

        /// <summary>
        /// 获取数量
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public int GetCount(object param)
        {
            return Count(param);
        }

        /// <summary>
        /// 获取最大编号
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public long GetNlast(object param = null)
        {
            string strSql = "select max(nlast) from tb_logupload";
            long nlast;
            // Prefixing "" turns a null or DBNull result from an empty table into an empty string,
            // which fails TryParse and leaves nlast at 0.
            long.TryParse("" + ExecuteScalar(strSql), out nlast);
            return nlast;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(TB_LogUpload model)
        {
            return UpdatePart(model);
        }

        /// <summary>
        /// 获取TB_LogUpload实例
        /// </summary>
        /// <returns></returns>
        public TB_LogUpload GetItem(object param)
        {
            // Returns the first matching row, or null when no row matches.
            return QueryList<TB_LogUpload>(param).FirstOrDefault();
        }

        /// <summary>
        /// 添加上传记录
        /// </summary>
        public int Add(TB_LogUpload model)
        {
            return Insert(model);
        }

        /// <summary>
        /// 删除历史记录
        /// </summary>
        public void DeleteLogUpload()
        {
            // Keeps only the rows that hold the maximum nlast, so several rows tied at the top all
            // survive.
            string strSql = @"delete from tb_logupload
                    where nlast< (select max(nlast) from tb_logupload)";
            // Runs the delete through ExecuteScalar and ignores the returned value.
            ExecuteScalar(strSql);
        }
    }
}
