/*
 * One row of a batch query result: string fields for the record, plus a bool selection flag and a
 * System.Drawing.Image kept beside that flag for display.
 */
using System.Drawing;

namespace Model
{
    public class QueryPdBatchResult
    {
        public string bz { get; set; }
        public string id_ck { get; set; }
        public string bm_djlx { get; set; }
        public string id { get; set; }
        public string dh { get; set; }
        public string ck_name { get; set; }
        public string rq { get; set; }
        public bool select_check { get; set; }
        public Image flag_select_checkImg { get; set; }
    }
}
