/*
 * Lets the user pick a product category from a tree, reports the choice through SelectChanged as
 * the node's Name and Text joined by a pipe, then closes. The tree is loaded on form load, on the
 * text box button and on Enter in its inner text field. LoadData fetches all categories off the UI
 * thread and drops deleted ones. BuildSpFL and the recursive Bind then rebuild the tree under a
 * synthetic root. The search text does not filter the tree; it only highlights nodes whose name
 * equals it.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public partial class FrmSPFL_Find : FrmBase
    {
        public FrmSPFL_Find()
        {
            InitializeComponent();
            //回车搜索
            textBoxEx1.txtText.KeyDown += (o, e) =>
            {
                if (e.KeyData == Keys.Enter)
                {
                    LoadData();
                }
            };

            // A single click already picks and closes: the root yields "0|全部" and a category
            // yields its id and name.
            this.treeView1.NodeMouseClick += (o, e) =>
            {
                SelectChanged?.Invoke(e.Node.Name + "|" + e.Node.Text);
                this.Close();
            };
        }

        private List<Tb_Spfl> spflList = new List<Tb_Spfl>();

        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }

        public ITb_SpFLBLL Tb_SpFLBLL { get; set; }

        private void FrmSPFL_Find_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private async void LoadData()
        {
            var text = textBoxEx1.Value;
            // The mask covers the form while the query runs and is disposed only after the tree
            // has been rebuilt.
            var mask = new MaskPanel(this, 30);
            var result = await Task.Run(() =>
            {
                return Tb_SpFLBLL.GetList();
            });
            if (result.Success)
            {
                spflList = result.Data as List<Tb_Spfl>;
                spflList = spflList.Where(t => t.flag_delete == 0).ToList();

                BuildSpFL(spflList, false);
            }
            mask.Dispose();
            // Pending keystrokes are flushed before refocusing, then all text is selected so the
            // next typing replaces the previous query.
            SendKeys.Flush();
            textBoxEx1.txtText.Focus();
            textBoxEx1.txtText.Select(0, textBoxEx1.txtText.Text.Length);
        }

        public delegate void SelectChangedHandle(string model);
        public event SelectChangedHandle SelectChanged;

        void BuildSpFL(List<Tb_Spfl> list, bool ischild)
        {
            var rootNode = new TreeNode();
            // Top-level categories carry id_father "0", so this Name is both the parent key passed
            // to Bind and the id reported when the root is picked.
            rootNode.Name = "0";//是根节点的id
            rootNode.Text = "全部";
            treeView1.Nodes.Clear();
            treeView1.Nodes.Add(rootNode);

            // Stays null when no node text matches the trimmed search text.
            treeView1.SelectedNode = null;

            if (rootNode.Text == textBoxEx1.Value.Trim())
            {
                treeView1.SelectedNode = rootNode;
                treeView1.SelectedNode.Expand();
                treeView1.SelectedNode.BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
                treeView1.SelectedNode.EnsureVisible();
            }

            Bind(rootNode, list, "0");
            treeView1.ExpandAll();
            treeView1.Nodes[0].EnsureVisible();

        }

        void Bind(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {
            // Works depth-first: each child is added and its subtree built before the child is
            // compared with the search text. Every match gets the highlight colour, but
            // SelectedNode ends on the last match checked. A parent is checked after its
            // descendants, so with nested matches the parent wins.
            var spflList = list.FindAll(t => t.id_father == nodeId);
            foreach (Tb_Spfl temp in spflList)
            {
                TreeNode tn = new TreeNode();
                tn.Name = temp.id.ToString();
                tn.Text = temp.mc;
                parNode.Nodes.Add(tn);
                Bind(tn, list, temp.id);
                if (tn.Text == textBoxEx1.Value.Trim())
                {
                    treeView1.SelectedNode = tn;
                    treeView1.SelectedNode.Expand();
                    treeView1.SelectedNode.BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
                    treeView1.SelectedNode.EnsureVisible();
                }
            }
        }

        private void TextBoxEx1_ButtonClick(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The add dialog is resolved from the container and disposed when it closes.
            using (FrmSPFL_Add frm = AutoFac.Resolve<FrmSPFL_Add>())
            {
                frm.ShowDialog(this);
            }
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            SelectChanged?.Invoke(e.Node.Name + "|" + e.Node.Text);
            this.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Escape closes the form without raising SelectChanged.
                btnCancel_Click(null, null);
                return true;
            }

            // Enter in the tree confirms the selected node; with no selection the key falls
            // through to the base handling.
            if (treeView1.Focused && keyData == Keys.Enter)
            {
                if (treeView1.SelectedNode != null)
                {
                    SelectChanged?.Invoke(treeView1.SelectedNode.Name + "|" + treeView1.SelectedNode.Text);
                    this.Close();
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
