namespace BLL
{
    /// <summary>
    /// 存储过程查询参数（ProcedureOutQuery 的 json_param）
    /// </summary>
    public class ProcedureCheck
    {
        public ProcedureCheck(string procedure, string parameter, string parameter_out)
        {
            this.procedure = procedure;
            this.parameter = parameter;
            this.parameter_out = parameter_out;
        }

        /// <summary>
        /// 存储过程名
        /// </summary>
        public string procedure { get; set; }
        /// <summary>
        /// 参数，以 | 分隔
        /// </summary>
        public string parameter { get; set; }
        /// <summary>
        /// 输出参数
        /// </summary>
        public string parameter_out { get; set; }
    }
}
