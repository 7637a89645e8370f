/*
 * Holds a one-field name record, and a class whose only members are static settings (URL, APPID,
 * APPKEY and two ext ids) shared by every caller.
 */
namespace Model
{
    public class TableEntity
    {
        public string name{ get; set; }
    }

    public class AIApiResult
    {
        public static string URL { get; set; }
        public static string APPID { get; set; }
        public static string APPKEY { get; set; }
        public static string id_masteruser_ext { get; set; }
        public static string id_shop_ext { get; set; }
    }
}
