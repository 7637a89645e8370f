/*
 * JSON shapes for MQTT: MqttModel is parsed from the register response, MqttResult from each
 * pushed message, and TablePK pairs a table with one key column.
 */
namespace JalriMex.EDI.Model
{
    public class MqttModel
    {
        public string mqtthost { get; set; }
        public string mqttport { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string client_id { get; set; }
        public string topic { get; set; }
        public string deviceid { get; set; }
    }

    public class MqttResult
    {
        public string table { get; set; }
        public string action { get; set; }
        public string data { get; set; }
        /// <summary>
        /// where and requestid are carried but are not read by MQTTBLL.Update.
        /// </summary>
        public string where { get; set; }
        public string requestid { get; set; }
    }

    public class TablePK
    {
        public string name { get; set; }
        public string pk { get; set; }

    }
}
