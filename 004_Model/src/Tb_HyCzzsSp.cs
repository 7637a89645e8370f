/*
 * A flat row holding shop and item text, a decimal dj_ls and a decimal sl. It has no behaviour.
 */
namespace Model
{
    public class Tb_HyCzzsSp
    {
        public string id { get; set; }
        public string id_shop { get; set; }

        public string mc { get; set; }
        public string barcode { get; set; }
        public string gg { get; set; }
        public decimal dj_ls { get; set; }

        public string id_sp { get; set; }

        public decimal sl { get; set; }
    }
}
