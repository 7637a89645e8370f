/*
 * Row shape for a product grid. Its Property attributes give each shown column a header, width and
 * alignment, all with DbIgnore.No, while id, picname and zjm carry no attribute.
 */
using System.Windows.Forms;

namespace JalriMex.AI
{
    public class GoodsModel
    {
        [Property(false, false, DbIgnore.No, Name = "全选", Width = 100, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }

        public string id { get; set; }

        [Property(false, false, DbIgnore.No, Name = "名称", Width = 300)]
        public string mc { get; set; }

        [Property(false, false, DbIgnore.No, Name = "条码", Width = 200)]
        public string barcode { get; set; }

        [Property(false, false, DbIgnore.No, Name = "单位", Width = 100)]
        public string dw { get; set; }

        [Property(false, false, DbIgnore.No, Name = "单价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj { get; set; }

        [Property(false, false, DbIgnore.No, Name = "学习记录数", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public int count { get; set; }

        public string picname { get; set; }

        public string zjm { get; set; }

        /// <summary>
        /// Named arguments override the constructor here: Ignore becomes InsertAndUpdate and the
        /// column is hidden, while the property starts as "学习".
        /// </summary>
        [Property(false, false, DbIgnore.No, Width = 100, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.InsertAndUpdate, Visible = false)]
        public string study { get; set; } = "学习";
    }
}
