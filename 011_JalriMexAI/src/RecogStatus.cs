namespace JalriMex.AI
{
    /// <summary>
    /// 语音听写识别状态（QISRAudioWrite、QISRGetResult 传出）
    /// </summary>
    public enum RecogStatus
    {
        MSP_REC_STATUS_SUCCESS = 0,             // 识别成功，此时用户可以调用QISRGetResult来获取（部分）结果
        MSP_REC_STATUS_COMPLETE = 5             // 识别结束
    }
}
