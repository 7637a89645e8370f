namespace IBLL
{
    /// <summary>
    /// 门店、终端与用户验证
    /// </summary>
    public interface IAuthenMgrBLL
    {
    }
}
