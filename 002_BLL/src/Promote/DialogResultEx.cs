namespace Promote
{
    /// <summary>
    /// 促销窗体返回结果
    /// </summary>
    public static class DialogResultEx
    {
    }
}
