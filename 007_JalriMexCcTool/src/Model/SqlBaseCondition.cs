/*
 * Holds one SqlOpt string, which only subclasses can change after construction.
 */
namespace JalriMex.CcTool.Model
{
    public class SqlBaseCondition
    {
        public SqlBaseCondition(string sqlOpt)
        {
            this.SqlOpt = sqlOpt;
        }

        public string SqlOpt { get; protected set; }
    }
}
