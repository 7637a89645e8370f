using System.ComponentModel;

namespace JalriMex.AI
{
    /// <summary>
    /// 业务逻辑基础接口
    /// </summary>
    public interface IBaseBLL
    {
        /// <summary>
        /// 重启识别服务
        /// </summary>
        BaseResult ResetService(BackgroundWorker bw = null, bool run = true);
    }
}
