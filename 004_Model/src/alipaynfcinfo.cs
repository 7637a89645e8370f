/*
 * Data shapes around an Alipay NFC device. alipaynfcresult wraps a resultinfo, and
 * NFCDevice_Result wraps NFCDeviceInfo. The other classes describe ext info, goods, trade details
 * and upload data.
 */
namespace Model
{
    public class alipaynfcresult
    {
        /// <summary>
        /// The double-underscore name has to match the incoming field name exactly if a serializer
        /// maps fields by property name.
        /// </summary>
        public bool __sync_event__ { get; set; }
        public resultinfo result { get; set; }
    }

    public class resultinfo
    {
        public int code { get; set; }
        /// <summary>
        /// extInfo is plain text rather than an extInfo_1 object, so reading alipayUid, barCode or
        /// openId needs a second parse of this string.
        /// </summary>
        public string extInfo { get; set; }
        public string subCode { get; set; }
    }

    public class extInfo_1
    {
        public string alipayUid { get; set; }
        public string barCode { get; set; }
        public string loginType { get; set; }
        public string openId { get; set; }
    }

    public class cardExtInfo_1
    {
        public string memberStatus { get; set; }
    }

    public class SaasInfo
    {
        public string saasMerchantID { get; set; }
        public string saasVersion { get; set; }
        public string saasTradeStatus { get; set; }
        public string orderID { get; set; }
        public string appID { get; set; }
    }

    public class alipaynfcgoods
    {
        public string title { get; set; }
        /// <summary>
        /// price and quantity are decimal, so fractional quantities pass through without rounding.
        /// </summary>
        public decimal price { get; set; }
        public string innerGoodsId { get; set; }
        public string outGoodsId { get; set; }
        public decimal quantity { get; set; }
    }


    public class NFCDeviceInfo
    {
        public int code { get; set; }
        public string smileVersion { get; set; }
        public string sn { get; set; }
        public int NConnecterStatus { get; set; }
        public string NDeviceModel { get; set; }
    }

    public class NFCDevice_Result
    {
        /// <summary>
        /// success, subCode and subMessage sit on the wrapper while code sits on the inner result,
        /// so both levels carry their own outcome.
        /// </summary>
        public NFCDeviceInfo result { get; set; }
        public string subCode { get; set; }
        public string subMessage { get; set; }
        public bool success { get; set; }
        public string traceId { get; set; }
        public string localTime { get; set; }
    }

    public class alipayUpload
    {
        public string id_masteruser { get; set; }
        public string id_shop { get; set; }
        public string id_cyuser { get; set; }
        public string id_lszd { get; set; }
        public string username { get; set; }
        public string sn { get; set; }
        public string mc_shop { get; set; }
        public string address { get; set; }
    }
}
