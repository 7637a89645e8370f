/*
 * A supplier picker dialog. On load it builds five read-only grid columns, then binds every
 * supplier fetched through Tb_GysBLL, mapped to Tb_Gys_Query and sorted by bm. Search reloads and
 * filters that list, and confirming resolves the current row's hidden id against _list and stores
 * the match in _tb_Gys_Query before returning OK. Confirm, cancel and exit also close an open
 * FrmKeyboardNew, which the keyboard label opens or closes.
 */
#region usings

using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Utility;

#endregion usings

namespace UI
{
    public partial class FrmGysList : FormBase
    {
        /// <summary>
        /// Starts as the caller's value and is replaced by the chosen record only on confirm, so
        /// the caller should read it after DialogResult.OK.
        /// </summary>
        public Tb_Gys_Query _tb_Gys_Query;
        private FrmKeyboardNew frmKeyboard;
        public FrmGysList(Tb_Gys_Query tb_Gys_Query)
        {
            InitializeComponent();
            _tb_Gys_Query = tb_Gys_Query;
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            // The loop stops right after Close so it does not keep enumerating
            // Application.OpenForms after closing a form has changed it.
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    break;
                }
            }
            Close();
        }

        private void FrmAbnormal_Load(object sender, EventArgs e)
        {
            // InitData must run first: AutoGenerateColumns is off, so binding before the columns
            // exist would show nothing.
            InitData();
            BindData();
        }
        /// <summary>
        /// Holds exactly the rows bound to the grid, which lets btnConfirm_Click look up the
        /// selected record by id.
        /// </summary>
        private List<Tb_Gys_Query> _list;
        /// <summary>
        /// Fetches the full list again on every call instead of narrowing the previous result. For
        /// keyword "ab", a zjm of "AB12" matches because only zjm is compared case-insensitively;
        /// bm, mc, tel and lxr must contain "ab" exactly. An empty keyword skips the filter.
        /// </summary>
        private void BindData(string keyword = "")
        {
            var gyss = new Tb_GysBLL().GetList();
            _list = Utility.EntityUtil.Mapper<Tb_Gys_Query, Tb_Gys>(gyss).OrderBy(a => a.bm).ToList();
            if (keyword != "")
            {
                _list = _list.Where(a => a.bm.Contains(keyword) || a.mc.Contains(keyword) || a.zjm.ToLower().Contains(keyword.ToLower()) || a.tel.Contains(keyword) || a.lxr.Contains(keyword)).OrderBy(a => a.bm).ToList();
            }

            // Clearing the source first resets the binding before the new list is attached.
            dgvProducts.DataSource = null;
            dgvProducts.DataSource = _list;
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData(txtSearch.Text);
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            // Clearing empties the search box and re-runs the search with no keyword.
            txtSearch.Text = "";
            this.btnSearch_Click(null, null);
        }

        private void InitData()
        {
            // Each column's DataPropertyName is set to its Name, so the names must match
            // Tb_Gys_Query property names. The hidden id column is what confirm reads.
            dgvProducts.AutoGenerateColumns = false;
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "bm",
                HeaderText = "编码",
                Width = 150,
                MinimumWidth = 150
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "mc",
                HeaderText = "名称",
                Width = 230,
                MinimumWidth = 230
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "lxr",
                HeaderText = "联系人",
                Width = 150,
                MinimumWidth = 120
            });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "tel",
                HeaderText = "联系电话",
                Width = 150,
                MinimumWidth = 120
            });
            dgvProducts.Columns.Add("id", "id");
            //绑定数据源
            foreach (DataGridViewColumn item in dgvProducts.Columns)
            {
                if (!string.IsNullOrEmpty(item.Name))
                {
                    dgvProducts.Columns[item.Name].DataPropertyName = item.Name;
                }
                dgvProducts.Columns[item.Name].ReadOnly = true;
                if (item.Name == "id")
                {
                    dgvProducts.Columns[item.Name].Visible = false;
                }
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter filters while the search box has focus and confirms anywhere else. The key is
            // still passed on to the base class.
            if (keyData == Keys.Enter)
            {
                if (txtSearch.Focused)
                {
                    BindData(txtSearch.Text);
                }
                else
                {
                    btnConfirm_Click(null, null);
                }
            }
            else if (keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblSearch))
            {
                this.txtSearch.Focus();
            }

        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // The hint label acts as a placeholder and is visible only while the box is empty.
                lblSearch.Visible = txtSearch.Text.Length < 1;
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            dgvProducts.EndEdit();
            // With no current row the id stays null. When no record in _list matches, a message
            // asks the user to pick a supplier and the dialog stays open.
            var id = dgvProducts.CurrentRow == null ? null : dgvProducts.CurrentRow.Cells["id"].Value.ToString();
            var e1 = _list.Where(a => a.id == id).FirstOrDefault();
            if (e1 == null)
            {
                using (Messages mes = new Messages("请选择供应商", false))

                    mes.ShowDialog();
                return;
            }
            _tb_Gys_Query = e1;
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {

                    item.Close();

                    break;
                }
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void dgvProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void xLabel1_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {

                    item.Close();

                    break;
                }
            }
            // Cancel leaves _tb_Gys_Query as the caller passed it.
            this.DialogResult = DialogResult.Cancel;
            Close();

        }
        /// <summary>
        /// Makes the keyboard label toggle. Click 1 with no keyboard open opens one. The first
        /// click that finds one open closes it, clears this flag and reopens it. Later clicks that
        /// find one open only close it.
        /// </summary>
        private bool first = true;
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {

                    item.Close();
                    if (!first)
                    {
                        return;
                    }
                    first = false;
                    break;
                }
            }
            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;

            // Centers the keyboard horizontally over this form and aligns its bottom with the
            // form's bottom. For example, a form 808 wide at X=100 with a 600-wide keyboard gives
            // X = 104 + 100 = 204.
            int locationX = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int locationY = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(locationX, locationY);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard is kept above this form, and focus is handed back to this form.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }
    }
}
