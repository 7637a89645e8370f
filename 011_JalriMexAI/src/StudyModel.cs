/*
 * Holds id and mc, two of the fields GoodsModel also has.
 */
namespace JalriMex.AI
{
    public class StudyModel
    {
        public string id { get; set; }

        public string mc { get; set; }
    }
}
