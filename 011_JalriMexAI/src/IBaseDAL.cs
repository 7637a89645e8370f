namespace JalriMex.AI
{
    /// <summary>
    /// 数据访问接口
    /// </summary>
    public interface IBaseDAL
    {
    }
}
