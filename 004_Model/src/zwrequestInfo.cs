/*
 * Request, result, deduction, refund and cashier response shapes that all carry a serialNumber.
 * zwrequestInfo and DeductionPlain share the same four string fields, amount included, so amounts
 * travel as text.
 */
namespace Model
{
    public class zwrequestInfo
    {
        public string serialNumber { get; set; }
        public string consumeTime { get; set; }
        public string cardNumber { get; set; }
        public string amount { get; set; }
    }

    public class zwResultInfo
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string serialNumber { get; set; }
    }

    public class DeductionPlain
    {
        public string serialNumber { get; set; }
        public string consumeTime { get; set; }
        public string cardNumber { get; set; }
        public string amount { get; set; }
    }

    public class RefundPlain
    {
        public string serialNumber { get; set; }
        public string cardNumber { get; set; }
    }

    /// <summary>
    /// CashierResp uses an int code where zwResultInfo uses a string, so one cannot stand in for
    /// the other.
    /// </summary>
    public class CashierResp
    {
        public int code { get; set; }
        public string msg { get; set; }
        public string serialNumber { get; set; }
    }

}
