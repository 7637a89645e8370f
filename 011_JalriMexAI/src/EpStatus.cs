/*
 * States reported while detecting where speech starts and ends in recorded audio, from waiting for
 * speech to idle.
 */
namespace JalriMex.AI
{
    public enum EpStatus
    {
        MSP_EP_LOOKING_FOR_SPEECH = 0,   // 已经开始点击音频输入设备开关进行录音，但还未检测到音频前端点
        MSP_EP_IN_SPEECH = 1,			// 已经检测到了音频前端点，正在进行正常的音频录入
        /// <summary>
        /// No member has the value 2, so code must not assume the values are contiguous.
        /// </summary>
        MSP_EP_AFTER_SPEECH = 3,		// 检测到音频的后端点，后继的音频会被MSC忽略
        MSP_EP_TIMEOUT = 4,             // 超时
        MSP_EP_ERROR = 5,               // 出现错误
        MSP_EP_MAX_SPEECH = 6,          // 音频过大
        MSP_EP_IDLE = 7			// 音频输入设备没有打开，处于空闲状态
    }
}
