/*
 * Supplier category record with a path string, a parent id in id_farther and an int sort_id.
 * Unlike TbGysflVo, it has no id_masteruser or nlast.
 */
namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 供应商分类表返回结果
    /// </summary>
    public class TbGysflDto
    {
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

        /// <summary>
        /// flag_delete is a string here but an int in TbGysflVo.
        /// </summary>
        public string flag_delete { get; set; }
    }
}
