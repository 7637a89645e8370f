/*
 * Lists the states a service can be in; each carries a Chinese label in a Description attribute,
 * which ReflectUtil's enum helpers return as the display text.
 */
using System.ComponentModel;

namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// 服务状态
    /// </summary>
    public enum CustomServiceStatus
    {
        [Description("未安装")]
        NotInstalled,
        [Description("已停止")]
        Stopped,
        [Description("正在启动")]
        StartPending,
        [Description("正在停止")]
        StopPending,
        [Description("正在运行")]
        Running,
        [Description("正在继续")]
        ContinuePending,
        [Description("正在暂停")]
        PausePending,
        [Description("已暂停")]
        Paused
    }
}
