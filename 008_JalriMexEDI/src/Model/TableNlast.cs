/*
 * Pairs a table and a name with a long nlast value.
 */
namespace JalriMex.EDI.Model
{
    public class TableNlast
    {
        public string table { get; set; }
        public string name { get; set; }
        public long nlast { get; set; }

        public TableNlast() {
        }
    }
}
