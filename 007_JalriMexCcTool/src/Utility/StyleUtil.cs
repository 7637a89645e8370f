/*
 * Lazily loads the DataGridView style list from the DirUtil.DgvConfig JSON file on the first read
 * of _dgv_style_list, using an empty list if deserialization returns null. The public field and
 * the property share storage, so setting null forces a reload.
 */
using System.Collections.Generic;
using JalriMex.CcTool.Model;
using System.Windows.Forms;

namespace JalriMex.CcTool.Utility
{
    public class StyleUtil
    {
        public static List<DataGridViewStyle> dgv_style_list;
        public static List<DataGridViewStyle> _dgv_style_list
        {
            get
            {
                if (dgv_style_list == null)
                    dgv_style_list = JsonConvert.DeserializeObject<List<DataGridViewStyle>>(TextUtil.ReadToFile(DirUtil.DgvConfig), false) ?? new List<DataGridViewStyle>();
                return dgv_style_list;
            }
            set => dgv_style_list = value;
        }
    }
}
