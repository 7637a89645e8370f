namespace UI
{
    /// <summary>
    /// 收银界面（零售 FrmLs / 餐饮 FrmLsTable）构建
    /// </summary>
    public interface ILsBuild
    {
        /// <summary>
        /// 返回构建的收银窗体
        /// </summary>
        FormBase Getthis();

        /// <summary>
        /// 窗体初始化前构建
        /// </summary>
        void BuilderBefore();

        /// <summary>
        /// 窗体初始化后构建
        /// </summary>
        void BuilderAfter();
    }
}
