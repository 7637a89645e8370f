/*
 * Pairs a table name with an nlast value, both held as strings.
 */
namespace JalriMex.CcTool.Model
{
    public class TableNlast
    {
        public string table { get; set; }
        public string nlast { get; set; }
    }
}
