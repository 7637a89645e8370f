namespace UI
{
    /// <summary>
    /// 收银界面区域（如餐饮桌台单头）构建
    /// </summary>
    public interface IPayBuild
    {
        void Builder();
    }
}
