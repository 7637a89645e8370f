/*
 * Pairs a name string, cx_name, with a decimal amount, cx_je.
 */
namespace Model
{
    public class cx_info
    {
        public string cx_name { get; set; }
        public decimal cx_je { get; set; }
    }
}
