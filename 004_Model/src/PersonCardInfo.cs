/*
 * Pairs a rescode and resmsg with a data object holding a card holder's name, ids, card number,
 * decimal balance, creation time kept as text, and a numeric status plus its message.
 */
namespace Model
{
    public class personCardInfo
    {
        public int rescode { get; set; }
        public string resmsg { get; set; }
        public personCardInfoData data { get; set; }
    }

    public class personCardInfoData {
        public string userName { get; set; }
        public string sno { get; set; }
        public string roleType { get; set; }
        public string cardNo { get; set; }
        public decimal balance { get; set; }
        public string createTime { get; set; }
        public int status { get; set; }
        public string statusMsg { get; set; }
    }
}
