namespace UI
{
    /// <summary>
    /// 主界面（标题栏、导航栏、收银界面）构建
    /// </summary>
    public interface IMainBuilde
    {
        void Builder();

        /// <summary>
        /// 按布局模板 json 重建收银界面
        /// </summary>
        void BuilderLs(string json);

        void BuildTitleBar();

        void BuildNavigationBar();
    }
}
