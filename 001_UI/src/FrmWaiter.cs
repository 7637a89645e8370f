/*
 * Lists active users ordered by bm and preselects the user passed in. Confirming, by button or
 * double-click, hands the chosen user to TransfEvent subscribers and then closes with OK. 不选营业员
 * hands over null instead, and the close button ends without raising the event.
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
    /// 选择营业员：选中后通过 TransfEvent 传回营业员；“不选营业员”传回 null
    /// </summary>
    public partial class FrmWaiter : FormBase
    {
        public delegate void TransfDelegate(Tb_User user);
        public event TransfDelegate TransfEvent;

        /// <summary>
        /// The previously chosen user, used only to preselect its row; it may be null.
        /// </summary>
        private Tb_User _user;
        private List<Tb_User> _users = new List<Tb_User>();

        public FrmWaiter(Tb_User user)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _user = user;
        }

        private void FrmWaiter_Load(object sender, EventArgs e)
        {
            _users = new Tb_UserBLL().GetAll().Where(a => a.flag_state == 1).OrderBy(a => a.bm).ToList();
            // Set before binding so only the three declared columns appear, each bound to a
            // property by name.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("工号"), DataPropertyName = "bm" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("姓名"), DataPropertyName = "name" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("账号"), DataPropertyName = "username" });
            dgv.DataSource = _users;
            // The grid is bound to _users in the same order, so a list index is a row index; -1,
            // for example a user no longer active, leaves the default selection.
            var current = _users.FindIndex(a => a.id == _user?.id);
            if (current >= 0)
            {
                dgv.Rows[current].Selected = true;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 on the header row, so header double-clicks do nothing.
            if (e.RowIndex >= 0)
            {
                // The confirm handler reads neither sender nor args, so nulls are enough.
                btnConfirm_Click(null, null);
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the list is empty, which leads to the prompt instead of a
            // result.
            Tb_User user = dgv.CurrentRow?.DataBoundItem as Tb_User;
            if (user == null)
            {
                using (var m = new Messages("请选择营业员", false))
                    m.ShowDialog(this);
                return;
            }
            Log.Info("选择营业员:" + user.name);
            TransfEvent?.Invoke(user);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnNone_Click(object sender, EventArgs e)
        {
            // DialogResult is still OK, so callers tell "no waiter" from a cancelled dialog by the
            // null user rather than by the result.
            TransfEvent?.Invoke(null);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
