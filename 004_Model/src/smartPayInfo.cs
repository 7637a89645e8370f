/*
 * smartPayInfo and smartResultInfo each pair an int rescode and a resmsg with their own data
 * object. RequestWrapper carries a single data string.
 */
namespace Model
{
    public class smartPayInfo
    {
        public int rescode { get; set; }
        public string resmsg { get; set; }
        public smartPayInfoData data { get; set; }
    }

    /// <summary>
    /// Payment data adds order, department, device, the money consumed and the consume time to the
    /// holder fields; balance and money are decimal, while the time stays text.
    /// </summary>
    public class smartPayInfoData
    {
        public string userName { get; set; }
        public string sno { get; set; }
        public string cardNo { get; set; }
        public string orderNo { get; set; }
        public string depName { get; set; }
        public string deviceNo { get; set; }
        public decimal balance { get; set; }
        public decimal money { get; set; }
        public string consumeTime { get; set; }
        public int state { get; set; }
        public string stateMsg { get; set; }
    }

    public class smartResultInfo
    {
        public int rescode { get; set; }
        public string resmsg { get; set; }
        public smartResultInfoData data { get; set; }
    }

    /// <summary>
    /// Result data drops the department, device, money and time fields but keeps the order number,
    /// balance, state and state message.
    /// </summary>
    public class smartResultInfoData
    {
        public string userName { get; set; }
        public string sno { get; set; }
        public string cardNo { get; set; }
        public string orderNo { get; set; }
        public decimal balance { get; set; }
        public int state { get; set; }
        public string stateMsg { get; set; }
    }

    public class RequestWrapper
    {
        public string data { get; set; }
    }

}
