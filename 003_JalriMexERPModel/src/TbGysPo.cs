/*
 * Has the same fourteen properties as TbGysDto, with the same names and types, but no Table or
 * Property attributes. Nothing in this class ties it to tb_gys or marks a key.
 */
namespace JalriMex.ERP.Model
{
    public class TbGysPo
    {
        public string id { get; set; }
        public string bz { get; set; }
        public string mc { get; set; }
        public string bm { get; set; }
        public string companytel { get; set; }
        public string zjm { get; set; }
        public string tel { get; set; }
        public string lxr { get; set; }
        public string email { get; set; }
        public string zipcode { get; set; }
        public string address { get; set; }
        public string id_gysfl { get; set; }
        public string id_shop { get; set; }
        public int flag_state { get; set; }
    }
}
