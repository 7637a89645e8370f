/*
 * Declares three data holders: a Td_Ls_2 subclass with extra string and int properties, a wrapper
 * around a single id string, and a row pairing three id strings with zhl and sl.
 */
namespace Model
{
    public class Td_Ls_2_Query : Td_Ls_2
    {
        public string rq { get; set; }
        public string dh { get; set; }
        public int flag_type { get; set; }
        public int flag_channel { get; set; }
        public string id_table { get; set; }
        public string paihao { get; set; }
        public string id_jbr { get; set; }
        public string id_hy { get; set; }

        public string bm_djlx { get; set; }
    }
    /// <summary>
    /// 重量码ID
    /// </summary>
    public class Td_Ls_2c_id_sp
    {
        public string id { get; set; }
    }

    /// <summary>
    /// zhl and sl are decimal, so fractional values are kept exactly.
    /// </summary>
    public class Td_Ls_2_sp
    {

        public string id_sp { get; set; }
        public string id_shopsp { get; set; }
        public string id_kcsp { get; set; }
        public decimal zhl { get; set; }
        public decimal sl { get; set; }
    }
}
