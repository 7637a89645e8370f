/*
 * Row model for a supplier grid. Each attributed property carries a column Name, a Width and, on
 * xh, a DataGridViewContentAlignment value, which is why System.Windows.Forms is imported.
 */
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    public class TbGysVo
    {
        /// <summary>
        /// xh and status have no counterpart in TbGysDto or TbGysPo.
        /// </summary>
        [Property(Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }

        [Property(Name = "编码", Width = 80)]
        public string bm { get; set; }
        [Property(Name = "名称", Width = 120)]
        public string mc { get; set; }
        [Property(Name = "状态", Width = 80)]
        public string status { get; set; }
        [Property(Name = "公司电话", Width = 120)]
        public string companytel { get; set; }

        [Property(Name = "助记码", Width = 150)]
        public string zjm { get; set; }
        [Property(Name = "联系电话", Width = 100)]
        public string tel { get; set; }
        [Property(Name = "联系人", Width = 80)]
        public string lxr { get; set; }
        [Property(Name = "邮箱", Width = 150)]
        public string email { get; set; }
        [Property(Name = "邮编", Width = 60)]
        public string zipcode { get; set; }
        [Property(Name = "住址", Width = 400)]
        public string address { get; set; }
        [Property(Name = "备注", Width = 400)]
        public string bz { get; set; }
        /// <summary>
        /// id, id_gysfl, id_shop and flag_state have no Property attribute. They keep the keys and
        /// the numeric state beside the display text, while status holds the state as a string.
        /// </summary>
        public string id { get; set; }
        public string id_gysfl { get; set; }
        public string id_shop { get; set; }
        public int flag_state { get; set; }
    }
}
