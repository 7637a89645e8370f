
/*
 * Extends Tb_Shopsp with a picture path that database inserts and updates skip.
 */
namespace Model
{
    public class tb_shopsp_add : Tb_Shopsp
    {
        [Property(DbIgnore.InsertAndUpdate)]
        public string pic_path { get; set; }
    }
}
