/*
 * Lets the user choose between two home-page layouts and saves that choice through Ts_LocalBLL
 * under "ls_layout_template". The visibility of pic_cp is the only selection state; the first
 * tile's check mark starts visible. Esc exits the process and F2 confirms.
 */
using BLL;
using System;
using System.Windows.Forms;
using Utility;
using Model;

namespace UI
{
    public partial class FrmSelectLayout : FormBase
    {
        public FrmSelectLayout()
        {
            InitializeComponent();
        }
        private void FrmSelectLayout_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        private void Close_Click(object sender, EventArgs e)
        {
           
        }
        private void FrmSelectLayout_Load(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {
            this.pic_cp.Visible = true;
            this.pic_jq.Visible = false;
        }

        private void label2_Click(object sender, EventArgs e)
        {
            this.pic_cp.Visible = false;
            this.pic_jq.Visible = true;
        }

        private void xLabel3_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        private void xLabel1_Click(object sender, EventArgs e)
        {
            // The first tile's check mark decides the value: visible gives "LsBuildDefault",
            // otherwise "LsTableBuild".
            string value = this.pic_cp.Visible ? "LsBuildDefault" : "LsTableBuild";
            Ts_LocalBLL ts_localBll = new Ts_LocalBLL();
            ts_localBll.Add(new Ts_Local() { bm= "ls_layout_template" , value= value });
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                xLabel3_Click(null,null);
            }
            else if (keyData == Keys.F2)
            {
                xLabel1_Click(null, null);
            }
            // Esc and F2 still go on to base handling after the shortcut action runs.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
