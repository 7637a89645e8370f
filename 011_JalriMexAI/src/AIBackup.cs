/*
 * Holds one backup record. The first seven properties carry Property attributes, each giving a
 * header text, a width and a DataGridViewContentAlignment for display. The owner ids, file
 * location and record id at the end carry none.
 */
using System.Windows.Forms;

namespace JalriMex.AI
{
    /// <summary>
    /// AI备份记录
    /// </summary>
    public class AIBackup
    {
        [Property("序号", 50, DataGridViewContentAlignment.MiddleCenter, false, true, false)]
        public int no { get; set; }

        [Property("备份日期", 180, DataGridViewContentAlignment.MiddleLeft, false, true, false)]
        public string rq_create { get; set; }
        [Property("备份名称", 200, DataGridViewContentAlignment.MiddleLeft, false, true, false)]
        public string mc { get; set; }
        [Property("版本号", 109, DataGridViewContentAlignment.MiddleLeft, false, true, false)]
        public string version { get; set; }
        [Property("数据总数", 80, DataGridViewContentAlignment.MiddleLeft, false, true, false)]
        public int records { get; set; }

        [Property("备份类型", 80, DataGridViewContentAlignment.MiddleLeft, false, true, false)]
        public string type { get; set; }

        /// <summary>
        /// Starts as 删除, so every new record already holds that text without a caller setting it.
        /// </summary>
        [Property("操作", 80, DataGridViewContentAlignment.MiddleCenter, true, true, false)]
        public string action { get; set; } = "删除";


        /// <summary>
        /// From here down the properties have no Property attribute, unlike the seven above.
        /// </summary>
        public string id_cyuser { get; set; }
        public string id_masteruser { get; set; }
        public string id_shop { get; set; }
        public string path { get; set; }
        public string filename { get; set; }
        public string id { get; set; }

    }
}
