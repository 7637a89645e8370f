/*
 * Multi-select category dialog. Checking a node also checks or unchecks all of its descendants. On
 * confirm, every checked category is gathered in tree order, and their ids and names are joined
 * with commas and passed out through TransfEvent before the dialog closes with OK. SpflTree, which
 * FrmSelectShopSpfl also uses, turns the flat category list into tree nodes through id_father.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 选择商品分类（多选）：确认后通过 TransfEvent 传回分类 id 和名称（逗号分隔）
    /// </summary>
    public partial class FrmSelectSpfl : FormBase
    {
        public delegate void TransfDelegate(string ids, string mcs);
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// Setting node.Checked inside SetChecked raises AfterCheck again. This flag makes those
        /// nested events return at once, so one recursive pass does all the work.
        /// </summary>
        private bool _checking = false;

        public FrmSelectSpfl()
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
        }

        private void FrmSelectSpfl_Load(object sender, EventArgs e)
        {
            SpflTree.Build(tvSpfl, new Tb_SpflBLL().GetList());
            tvSpfl.ExpandAll();
        }

        private void tvSpfl_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_checking)
            {
                return;
            }
            // 勾选父分类时子分类一起勾选
            _checking = true;
            foreach (TreeNode node in e.Node.Nodes)
            {
                SetChecked(node, e.Node.Checked);
            }
            _checking = false;
        }

        private void SetChecked(TreeNode node, bool check)
        {
            node.Checked = check;
            foreach (TreeNode child in node.Nodes)
            {
                SetChecked(child, check);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            var spfls = SpflTree.Checked(tvSpfl.Nodes).ToList();
            // Example: checked categories with ids 1 and 3 and names A and B give "1,3" and "A,B".
            // If nothing is checked, the event still fires with two empty strings.
            TransfEvent?.Invoke(string.Join(",", spfls.Select(a => a.id)), string.Join(",", spfls.Select(a => a.mc)));
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// 商品分类树
    /// </summary>
    internal static class SpflTree
    {
        /// <summary>
        /// 按 id_father 建分类树，节点 Tag 为分类
        /// </summary>
        public static void Build(TreeView tree, List<Tb_Spfl> list)
        {
            tree.Nodes.Clear();
            // Adds the children of id_father in sort_id order, then recurses, so every category
            // appears under its parent.
            void add(TreeNodeCollection nodes, string id_father)
            {
                foreach (var item in list.Where(a => a.id_father == id_father).OrderBy(a => a.sort_id))
                {
                    var node = nodes.Add(item.id, item.mc);
                    node.Tag = item;
                    add(node.Nodes, item.id);
                }
            }
            // 顶级分类的 id_father 为 "0" 或者不在列表中
            var ids = new HashSet<string>(list.Select(a => a.id));
            // Roots are id_father values that match no id in the list. Example: items 1 (father
            // "0") and 2 (father "1") leave only "0" as a root, which builds 1 with 2 beneath it.
            // Distinct keeps a shared root from being added twice.
            foreach (var root in list.Where(a => !ids.Contains(a.id_father)).Select(a => a.id_father).Distinct())
            {
                add(tree.Nodes, root);
            }
        }

        /// <summary>
        /// 勾选的分类
        /// </summary>
        public static IEnumerable<Tb_Spfl> Checked(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && node.Tag is Tb_Spfl spfl)
                {
                    yield return spfl;
                }
                // The walk goes into children even when the parent is unchecked, since a child can
                // be checked on its own. A parent is returned before its children.
                foreach (var child in Checked(node.Nodes))
                {
                    yield return child;
                }
            }
        }
    }
}
