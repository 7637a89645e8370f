namespace Model
{
    /// <summary>
    /// 按 id 查询单条记录的条件
    /// </summary>
    public class QueryBase<T>
    {
        public QueryBase(T id)
        {
            this.id = id;
        }
        public T id { get; set; }
    }

    /// <summary>
    /// 按 id 查询单条记录的条件
    /// </summary>
    public class Seachdata<T> : QueryBase<T>
    {
        public Seachdata(T id) : base(id)
        {
        }
    }

    /// <summary>
    /// 按删除标记查询列表的条件
    /// </summary>
    public class Seachlist<T>
    {
        public Seachlist(T flag_delete)
        {
            this.flag_delete = flag_delete;
        }
        public T flag_delete { get; set; }
    }
}
