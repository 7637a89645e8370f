/*
 * Holds one record with three strings (hyinfo, payinfo and ckinfo), three decimal amounts (je_pay,
 * cz_je and zs_je) that start at 0, and rq_create kept as a string.
 */
namespace Model
{
    public class tz_hy_cz_ck_info
    {
		#region Model
		
        public string id { get; set; }
    	 
        public string id_bill { get; set; }
    	 
        public string hyinfo { get; set; }
    	 
        public string payinfo { get; set; }
    	 
        public string ckinfo { get; set; }
    	 
        public decimal je_pay { get; set; }
       
        public decimal cz_je { get; set; }
       
        public decimal zs_je { get; set; }
    	 
        public string rq_create { get; set; }

        public string id_lsjb { get; set; }
		#endregion
    }
}
