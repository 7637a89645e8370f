namespace Promote
{
    /// <summary>
    /// 促销窗体辅助
    /// </summary>
    public static class FrmAssistant
    {
    }
}
