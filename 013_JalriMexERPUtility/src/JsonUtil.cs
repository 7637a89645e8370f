using System.Data;

namespace JalriMex.ERP.Utility
{
    public class JsonUtil
    {
        /// <summary>
        /// DataTable 转 JSON 数组
        /// </summary>
        public static string DataTableToJson(DataTable dt)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(dt);
        }
    }
}
