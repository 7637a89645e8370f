namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// 通用查询参数
    /// </summary>
    public class General
    {
        /// <summary>
        /// 按商品 id_sp 查询
        /// </summary>
        public class Parameter<T>
        {
            public Parameter(T id_sp)
            {
                this.id_sp = id_sp;
            }

            public T id_sp { get; set; }
        }
    }
}
