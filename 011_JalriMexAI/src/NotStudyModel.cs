/*
 * Data holder without behavior; its fields repeat GoodsModel's id, mc, dj, dw, barcode and
 * picname, plus flag_type.
 */
namespace JalriMex.AI
{
    public class NotStudyModel
    {
        public string id { get; set; }

        public string mc { get; set; }

        public decimal dj { get; set; }

        public string dw { get; set; }

        public string barcode { get; set; }

        public string picname { get; set; }

        public int flag_type { get; set; }
    }
}
