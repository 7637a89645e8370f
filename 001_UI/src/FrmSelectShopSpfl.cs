/*
 * Shows the category tree in a dialog and lets the user pick one category. Double-click and the
 * confirm button share one path: the selected node's category goes into tb_Spfl and the dialog
 * closes with OK. With nothing selected, a message is shown and the dialog stays open. Cancel and
 * the close label only close the form.
 */
using BLL;
using Model;
using System;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 选择上级分类（单选）：选中的分类放在 tb_Spfl
    /// </summary>
    public partial class FrmSelectShopSpfl : FormBase
    {
        /// <summary>
        /// 选中的分类
        /// </summary>
        public Tb_Spfl tb_Spfl;

        public FrmSelectShopSpfl()
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
        }

        private void FrmSelectShopSpfl_Load(object sender, EventArgs e)
        {
            SpflTree.Build(tvSpfl, new Tb_SpflBLL().GetList());
            tvSpfl.ExpandAll();
        }

        private void tvSpfl_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            tvSpfl.SelectedNode = e.Node;
            btnConfirm_Click(null, null);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Tag holds the category that SpflTree.Build attached. No selection, or a node without
            // a category, gives null.
            tb_Spfl = tvSpfl.SelectedNode?.Tag as Tb_Spfl;
            if (tb_Spfl == null)
            {
                using (var m = new Messages("请选择分类", false))
                    m.ShowDialog(this);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
