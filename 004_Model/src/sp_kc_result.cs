/*
 * Pairs a shop product id with a decimal quantity, as plain data.
 */
namespace Model
{
    public class sp_kc_result
    {
        public string id_shopsp { get; set; }

        public decimal sl_qm {get; set;}
    }
}
