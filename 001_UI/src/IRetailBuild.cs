namespace UI
{
    /// <summary>
    /// 收银界面单据区构建
    /// </summary>
    public interface IRetailBuild
    {
        void Builder();
    }
}
