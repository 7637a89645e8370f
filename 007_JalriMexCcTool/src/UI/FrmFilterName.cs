/*
 * Asks for a name under which the caller-set filter list `List` is saved into the JSON file of
 * named filter sets. On load it reads the existing sets and suggests a name based on the last one.
 * On confirm it overwrites the set with the same name or appends a new set, writes the whole
 * collection back to the file and closes.
 */
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public partial class FrmFilterName : FrmBase
    {
        public FrmFilterName()
        {
            InitializeComponent();
        }

        private void FrmFilter_Load(object sender, EventArgs e)
        {
            if (File.Exists(DirUtil.FilterJson))
            {
                data = JsonConvert.DeserializeObject<List<DataFilterList>>(TextUtil.ReadToFile(DirUtil.FilterJson)) ?? new List<DataFilterList>();
            }
            string name = data?.LastOrDefault()?.Name;
            if (!string.IsNullOrEmpty(name))
            {
                // The digits in the name are joined and incremented: "plan7" gives "7", which
                // becomes 8, giving "plan8". A name with no digits parses as 0, so "1" is
                // appended.
                string lastIndex = Regex.Replace(name, @"[^0-9]+", "");
                int.TryParse(lastIndex, out int index);
                index++;
                UI0201.Value = string.IsNullOrEmpty(lastIndex) ? name + index.ToString() : name.Replace(lastIndex, index.ToString());
            }
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            string name = UI0201.Value.Trim();
            if (string.IsNullOrEmpty(name))
            {
                using (Messages messages = new Messages("请输入方案名"))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            // Names are matched exactly after trimming, so reusing a name replaces that set's data
            // instead of adding a duplicate.
            DataFilterList filterList = data.FirstOrDefault(t => t.Name == name);
            if (filterList != null)
            {
                filterList.Data = List;
            }
            else
            {
                data.Add(new DataFilterList() { Name = name, Data = List });
            }
            TextUtil.WriteToFile(DirUtil.FilterJson, JsonConvert.SerializeObject(data));
            Close();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
