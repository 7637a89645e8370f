/*
 * SpSale extends Tb_Shopsp with a category name and a path string. Nextshift_SpSale is a flat
 * per-item row holding quantity, amount, and the ids and names of both the item's category and its
 * parent category.
 */
namespace Model
{
    public class SpSale : Tb_Shopsp
    {
        public string mc_spfl { set; get; }
        public string path { set; get; }
    }

    public class Nextshift_SpSale
    {
        public int xh { set; get; }
        public string id_sp { set; get; }
        public string mc { set; get; }
        public string dw { set; get; }
        public decimal sl { set; get; }
        public decimal je { set; get; }
        public string id_spfl { set; get; }
        public string mc_spfl { set; get; }
        public string id_spfl_father { set; get; }
        public string mc_spfl_father { set; get; }
    }
}
