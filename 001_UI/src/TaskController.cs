/*
 * Starts background uploads of retail bills without blocking the caller.
 */
using BLL;
using System.Threading.Tasks;

namespace UI
{
    /// <summary>
    /// 后台任务：收款完成后上传单据
    /// </summary>
    public class TaskController
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// 上传本地未上传的零售单（后台执行，不等待结果；同一时间只有一次上传）
        /// </summary>
        public void DataUpload()
        {
            Task.Run(() =>
            {
                // The static lock makes overlapping requests from any instance run one after
                // another.
                lock (_lock)
                {
                    new Td_Ls_1BLL().Upload(false);
                }
            });
        }
    }
}
