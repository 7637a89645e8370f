/*
 * Carries dh_pay, id_pay, an integer flag_type and a decimal amount je.
 */
namespace Model
{
    public class pay_info
    {
		#region Model
		
        public string dh_pay { get; set; }
    	 
        public string id_pay { get; set; }
       
        public int flag_type { get; set; }
       
        public decimal je { get; set; }
		#endregion
    }
}
