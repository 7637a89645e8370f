/*
 * A WinForms dialog for building a row-by-row filter over the fields of Tb_Shopsp. It turns those
 * rows into SQL condition text, saves and reloads named filter sets from a JSON file, and passes
 * the final text to a subscriber. Every change to the rows (add, delete, or picking a saved set)
 * goes through Build, which rebinds the grid's combo columns and then regenerates the text in UI05
 * through CreateSQL. Each button handler calls EndEdit before copying the bound BindingList, so
 * the cell being edited is included. When radioBoxEx1 is checked, UI05 becomes editable and
 * Confirm sends its text as typed.
 */
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using JalriMex.UI;
using Dapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public partial class FrmFilter : FrmBase
    {
        public FrmFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebinds the grid to the given rows and refreshes the generated text. Callers here always
        /// pass a non-null list, because CreateSQL enumerates it and a null would throw.
        /// </summary>
        private void Build(List<DataFilter> list = null)
        {
            // Each pair's Key.Name becomes the value stored in a row's Name (the field written
            // into the SQL), and Value.Name becomes the text shown in the dropdown.
            var mAttrList = ReflectUtil.GetModelAttribute<Tb_Shopsp>();

            var SearchFilter = new List<DataFilter>();
            foreach (var i in mAttrList)
            {
                // These three properties are left out, so they can never be picked as filter
                // fields.
                if (i.Key.Name != "check" && i.Key.Name != "xh" && i.Key.Name != "rj")
                {
                    SearchFilter.Add(new DataFilter()
                    {
                        Name = i.Key.Name,
                        Id = i.Value.Name
                    });
                }
            }

            // Each option list reuses DataFilter as a lookup item: Id is the displayed text, and
            // only the property matching the column's ValueMember carries the value written into
            // the row.
            var Condition = new List<DataFilter>()
            {
                new DataFilter(){ Id="等于".ToLang(),  Condition= "=" },
                new DataFilter(){ Id="大于".ToLang(),  Condition= ">" },
                new DataFilter(){ Id="大于等于".ToLang(),  Condition= ">=" },
                new DataFilter(){ Id="小于".ToLang(),  Condition= "<" },
                new DataFilter(){ Id="小于等于".ToLang(),  Condition= "<=" },
                new DataFilter(){ Id="不等于".ToLang(),  Condition= "<>" },
                new DataFilter(){ Id="包含".ToLang(),  Condition= "like" },
                new DataFilter(){ Id="不包含".ToLang(),  Condition= "not like" },
            };

            var Between = new List<DataFilter>()
            {
                new DataFilter(){ Id="",  Between= "" },
                new DataFilter(){ Id="并且".ToLang(),  Between= "and" },
                new DataFilter(){ Id="或者".ToLang(),  Between= "or" },
            };

            var left = new List<DataFilter>()
            {
                new DataFilter(){ Id="",  Left= "" },
                new DataFilter(){ Id="(",  Left= "(" },
            };

            var Right = new List<DataFilter>()
            {
                new DataFilter(){ Id="",  Right= "" },
                new DataFilter(){ Id=")",  Right= ")" },
            };

            // DisplayIndex fixes the on-screen order: left parenthesis 1, field 2, operator 4,
            // closing parenthesis 8, connector 9.
            var columns = new List<DataGridViewComboBoxColumn>()
            {
                new DataGridViewComboBoxColumn()
                {
                    DataSource = left,
                    DisplayMember = "Id",
                    ValueMember = "Left",
                    HeaderText = "",
                    FlatStyle=FlatStyle.Flat,
                    DisplayStyle=DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle = new DataGridViewCellStyle { Padding = new Padding(0, 6, 0, 0) },
                    Width=140,
                    AutoSizeMode=DataGridViewAutoSizeColumnMode.None,
                    DisplayIndex=1
                },

                new DataGridViewComboBoxColumn()
                {
                    DataSource = SearchFilter,
                    DisplayMember = "Id",
                    ValueMember = "Name",
                    HeaderText = "查询内容".ToLang(),
                    FlatStyle=FlatStyle.Flat,
                    DisplayStyle=DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle = new DataGridViewCellStyle { Padding = new Padding(0, 6, 0, 0) },
                    Width=100,
                    AutoSizeMode=DataGridViewAutoSizeColumnMode.None,
                    DisplayIndex=2
                },

                new DataGridViewComboBoxColumn()
                {
                    DataSource = Condition,
                    DisplayMember = "Id",
                    ValueMember = "Condition",
                    HeaderText = "条件".ToLang(),
                    FlatStyle=FlatStyle.Flat,
                    DisplayStyle=DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle = new DataGridViewCellStyle { Padding = new Padding(0, 6, 0, 0) },
                    Width=140,
                    AutoSizeMode=DataGridViewAutoSizeColumnMode.None,
                    DisplayIndex=4
                },

               new DataGridViewComboBoxColumn()
                {
                    DataSource = Between,
                    DisplayMember = "Id",
                    ValueMember = "Between",
                    HeaderText = "关系".ToLang(),
                    FlatStyle=FlatStyle.Flat,
                    DisplayStyle=DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle = new DataGridViewCellStyle { Padding = new Padding(0, 6, 0, 0) },
                    Width=140,
                    AutoSizeMode=DataGridViewAutoSizeColumnMode.None,
                    DisplayIndex=9
                },

               new DataGridViewComboBoxColumn()
                {
                    DataSource = Right,
                    DisplayMember = "Id",
                    ValueMember = "Right",
                    HeaderText = "",
                    FlatStyle=FlatStyle.Flat,
                    DisplayStyle=DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle = new DataGridViewCellStyle { Padding = new Padding(0, 6, 0, 0) },
                    Width=100,
                    AutoSizeMode=DataGridViewAutoSizeColumnMode.None,
                    DisplayIndex=8
                }
            };

            UI03.Fill(list, true, columns);

            // The text is regenerated on every rebuild, so UI05 always matches the rows just
            // bound.
            CreateSQL(list);
        }

        /// <summary>
        /// Concatenates usable rows into one condition string. For example, the rows ("(", price,
        /// "&gt;", 5, and) and (title, like, a'b, ")") give " ( price &gt; '5'  and  title like
        /// '%a''b%' ) ". A row's connector is written before the next emitted row, so the text
        /// never ends with and/or.
        /// </summary>
        private void CreateSQL(List<DataFilter> list)
        {
            StringBuilder sb = new StringBuilder();
            string between = "";

            foreach (var i in list)
            {
                // A row missing its field, operator or value is dropped whole, along with its
                // parentheses and connector.
                if (string.IsNullOrEmpty(i.Condition) || string.IsNullOrEmpty(i.Value) || string.IsNullOrEmpty(i.Name))
                {
                    continue;
                }

                // A row that is not last and has no connector is skipped, since nothing would join
                // it to the following condition. The last row needs no connector.
                if (!i.Equals(list.Last()) && string.IsNullOrEmpty(i.Between))
                {
                    continue;
                }

                // Doubling single quotes keeps the value inside the quoted literal; for example,
                // a'b becomes a''b.
                string escaped = i.Value.Replace("'", "''");
                // like and not like wrap the value in % wildcards for a substring match. Every
                // other operator compares against a quoted literal, numbers included.
                string value = (i.Condition ?? "").Contains("like") ? "'%" + escaped + "%'" : "'" + escaped + "'";
                sb.Append(between + " " + i.Left + " " + i.Name + " " + i.Condition + " " + value + " " + i.Right + " ");
                between = i.Between;
            }

            UI05.Text = sb.ToString();
        }

        private void FrmFilter_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Clears the grid first, then fills the saved-set dropdown from the JSON file. If the file
        /// is absent, CBE keeps whatever items it already had.
        /// </summary>
        private void LoadData()
        {
            Build(new List<DataFilter>());

            if (System.IO.File.Exists(DirUtil.FilterJson))
            {
                var dict = new Dictionary<string, object>();
                // A null result from deserialization is treated as an empty list, so an empty or
                // "null" file yields no sets.
                foreach (var i in JsonConvert.DeserializeObject<List<DataFilterList>>(TextUtil.ReadToFile(DirUtil.FilterJson)) ?? new List<DataFilterList>())
                {
                    // Dictionary.Add throws ArgumentException if two saved sets share a Name.
                    dict.Add(i.Name, i);
                }
                CBE.Items = dict;
            }
        }

        private void CBE_TextValueChanged(object sender, EventArgs e)
        {
            // The grid changes only when the selection is a DataFilterList whose Data is a
            // List<DataFilter>; any other value leaves the rows as they are.
            if (CBE.Value is DataFilterList filter)
            {
                if (filter.Data is List<DataFilter> data)
                {
                    Build(data);
                }
            }
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            var mDataGridView1 = UI03.dgv;
            mDataGridView1.EndEdit();

            // The new row gets a fresh Guid as its Id, and BtnDel_Click later uses this Id to find
            // the row to remove.
            var list = new List<DataFilter>((BindingList<DataFilter>)mDataGridView1.DataSource) { new DataFilter() { Id=Guid.NewGuid().ToString() } };

            Build(list);
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            var mDataGridView1 = UI03.dgv;
            mDataGridView1.EndEdit();

            if (mDataGridView1.Rows.Count == 0)
            {
                return;
            }

            // Uses the first selected row; if no row is selected, index stays 0 and the first row
            // is removed.
            int index = 0;
            foreach (DataGridViewRow row in (System.Collections.IEnumerable)mDataGridView1.Rows)
            {
                if (row.Selected)
                {
                    index = row.Index;
                    break;
                }
            }

            // Requires the bound grid to expose a column named "Id".
            string row_id = mDataGridView1.Rows[index].Cells["Id"].Value.ToString();
            var list = new List<DataFilter>((BindingList<DataFilter>)mDataGridView1.DataSource) ?? new List<DataFilter>();

            if (!list.Any())
            {
                return;
            }

            // Removes every row whose Id matches; rows added through BtnAdd_Click carry unique
            // Guids.
            list = list.Where(t => t.Id != row_id).ToList();

            Build(list);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            var mDataGridView1 = UI03.dgv;
            mDataGridView1.EndEdit();

            var list = new List<DataFilter>((BindingList<DataFilter>)mDataGridView1.DataSource) ?? new List<DataFilter>();

            if (!list.Any())
            {
                using (Messages mMessage = new Messages("暂无数据", true, true))
                {
                    mMessage.ShowDialog(this);
                };
            }
            else
            {
                // The naming dialog receives a copy of the current rows; the handler then reloads
                // the dropdown from the file.
                using (var mFrmFilterName = AutoFac.Resolve<FrmFilterName>())
                {
                    mFrmFilterName.List = list;
                    mFrmFilterName.ShowDialog(this);
                };

                LoadData();

                // Takes the last entry of CBE.Items as the set to select and show after saving.
                var filter = CBE.Items.Values.LastOrDefault() as DataFilterList;

                if (filter != null)
                {
                    if (filter.Data is List<DataFilter> data)
                    {
                        CBE.Value = filter;
                        Build(data);
                    }
                }
            }
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            DataFilterList model;

            var objSeleceted = CBE.Value;
            if (objSeleceted == null)
            {
                using (Messages mMessage = new Messages("请选择删除的方案", true, true))
                {
                    mMessage.ShowDialog(this);
                };
                return;
            }

            model = objSeleceted as DataFilterList;
            if (model != null)
            {
                // Rewrites the file without any set whose Name equals the selected one's, so all
                // sets with that name are removed.
                var list = (JsonConvert.DeserializeObject<List<DataFilterList>>(TextUtil.ReadToFile(DirUtil.FilterJson)) ?? new List<DataFilterList>())
               ?.Where(t => t.Name != model.Name)?.ToList();

                TextUtil.WriteToFile(DirUtil.FilterJson, JsonConvert.SerializeObject(list));

                CBE.Value = null;

                LoadData();

                // After deleting, the last remaining set is selected and shown, if one exists;
                // otherwise the grid stays empty from LoadData.
                var filter = CBE.Items.Values.LastOrDefault() as DataFilterList;

                if (filter != null)
                {
                    if (filter.Data is List<DataFilter> data)
                    {
                        CBE.Value = filter;
                        Build(data);
                    }
                }

                using (Messages mMessage = new Messages("删除成功", true, true))
                {
                    mMessage.ShowDialog(this);
                };
            }
        }

        private void RadioBoxEx_Click(object sender, EventArgs e)
        {
            // Checking radioBoxEx1 lets the user edit the condition text by hand, and Confirm then
            // sends that text unchanged.
            UI05.Enabled = radioBoxEx1.Checked;
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Raised by Confirm with the condition text; the dialog itself does not close.
        /// </summary>
        public event ValueHandle ReutrnModel;
        public delegate void ValueHandle(string sql);

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            var mDataGridView1 = UI03.dgv;
            mDataGridView1.EndEdit();

            var list = new List<DataFilter>((BindingList<DataFilter>)mDataGridView1.DataSource) ?? new List<DataFilter>();

            if (!list.Any())
            {
                using (Messages mMessage = new Messages("暂无数据", true, true))
                {
                    mMessage.ShowDialog(this);
                };
            }
            else
            {
                // Text is regenerated from the rows only when manual editing is off, so hand-made
                // edits in UI05 are never overwritten.
                if (!radioBoxEx1.Checked)
                {
                    CreateSQL(list);
                }

                var SQL = UI05.Text;

                ReutrnModel?.Invoke(SQL);
            }
        }
    }
}
