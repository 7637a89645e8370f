namespace JalriMex.CcTool.IBLL
{
    /// <summary>
    /// 下传过程中的消息通知
    /// </summary>
    public delegate void MessagedHandle(string message);
}
