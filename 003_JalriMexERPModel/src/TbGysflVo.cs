/*
 * Holds the same category fields as TbGysflDto plus id_masteruser and nlast. Here flag_delete is
 * an int, so it starts at 0 on construction.
 */
namespace JalriMex.ERP.Model
{
    public class TbGysflVo
    {
        public TbGysflVo()
        {
        }

        public string id_masteruser { get; set; }

        public string id { get; set; }

        public string bm { get; set; }

        public string mc { get; set; }

        public string path { get; set; }

        public string id_farther { get; set; }

        public int sort_id { get; set; }

        public string id_create { get; set; }

        public string rq_create { get; set; }

        public string id_edit { get; set; }

        public string rq_edit { get; set; }

        public int flag_delete { get; set; }

        public string nlast { get; set; }
    }
}
