/*
 * Shows a read-only grid of one member's stored-value flow records for the current shift. The
 * constructor only stores the member. On Load, the form builds a header line with the member's
 * name, card and combined balance and defines four bound columns. It then fills the grid from the
 * flow list of the record returned by Td_Ls_Jb_1BLL, keeping only this member's rows, newest
 * first.
 */
using BLL;
using DAL;
using Model;
using System;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 会员流水：本班次中该会员的储值流水
    /// </summary>
    public partial class FrmMemberFlowList : FormBase
    {
        private Member _member;

        public FrmMemberFlowList(Member member)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _member = member;
        }

        private void FrmMemberFlowList_Load(object sender, EventArgs e)
        {
            // The balance is je_qm plus je_qm_zs, each taken as 0 when missing, so 100 and 20 show
            // as 120 after Digit(_je_digit). A null member or baseinfo gives blank name and card
            // instead of throwing.
            lblMember.Text = string.Format("{0}  {1}  {2}: {3}", _member?.baseinfo?.name, _member?.baseinfo?.membercard,
                LangUtil.GetLanguageText("余额"), ((_member?.je?.je_qm ?? 0) + (_member?.je?.je_qm_zs ?? 0)).Digit(_je_digit));
            // With auto-generation off, only the four columns below appear, each matched to a
            // source property by DataPropertyName.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("单号"), DataPropertyName = "dh" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("日期"), DataPropertyName = "rq" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("金额"), DataPropertyName = "je" });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = LangUtil.GetLanguageText("备注"), DataPropertyName = "bz" });
            var jb = new Td_Ls_Jb_1BLL().GetModel();
            // With no current record or no member info, the grid keeps its headers and no rows.
            if (jb != null && _member?.baseinfo != null)
            {
                dgv.DataSource = new Tz_Hy_CzflowDAL(BaseBLL.dbType).GetList(jb.id).Where(a => a.id_hy == _member.baseinfo.id).OrderByDescending(a => a.rq).ToList();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
