/*
 * HyFeature and Tb_Hy_Feature hold similar rows, each with a feature string and a pic_path.
 * HyFeature keeps flag_delete as a string and adds id_cyuser, id_merchant and id_interface.
 * Tb_Hy_Feature uses an int flag_delete and adds id_masteruser and nlast. FaceServiceInfo pairs a
 * name with an int count. Tb_Hy_Feature_Query bundles one Tb_Hy_Feature with one Member.
 */
namespace Model
{
    public class HyFeature
    {
        public string id { get; set; }
        public string id_cyuser { set; get; }
        public string id_merchant { set; get; }
        public string id_hy { get; set; }
        public string id_interface { get; set; }
        public string feature { get; set; }
        public string pic_path { get; set; }
        public string flag_delete { get; set; }
        public string rq_create { get; set; }
        public string id_create { get; set; }
        public string rq_edit { get; set; }
        public string id_edit { get; set; }

    }

    public class Tb_Hy_Feature
    {
        public string id_masteruser { get; set; }
        /// <summary>
        /// id carries Property(false, true), the only attribute in this file.
        /// </summary>
        [Property(false, true)]
        public string id { get; set; }
        public string id_hy { get; set; }
        public string feature { get; set; }
        public string pic_path { get; set; }
        /// <summary>
        /// As an int, flag_delete reads 0 when unset, whereas HyFeature.flag_delete would be null.
        /// </summary>
        public int flag_delete { get; set; }
        public string rq_create { get; set; }
        public string id_create { get; set; }
        public string rq_edit { get; set; }
        public string id_edit { get; set; }

        public string nlast { get; set; }
    }

    public class FaceServiceInfo
    {
        public string mc { get; set; }
        public int sl { get; set; }
    }
    /// <summary>
    /// Tb_Hy_Feature 与 member 共用实体
    /// </summary>
    public class Tb_Hy_Feature_Query
    {
        public Tb_Hy_Feature hyfeature { get; set; }
        public Member member { get; set; }
    }

}
