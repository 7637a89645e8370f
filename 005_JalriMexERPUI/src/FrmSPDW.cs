/*
 * Lists product units in a grid, filters them by the text typed in the unit box, and lets the user
 * add or delete units. Every refresh goes through BindSPDW, which loads all units through
 * _ShopSpDwBLL on a worker thread, filters them in memory and refills DgvDW. The search button,
 * the Enter key, each text change, closing the add dialog and each delete all trigger that
 * refresh. Deletion runs from the grid's DeleteAction or the Delete key: the user confirms, then
 * each selected row is soft-deleted through the same BLL.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Drawing;

namespace JalriMex.ERP.UI
{
    public partial class FrmSPDW : FrmBase
    {
        /// <summary>
        /// Must be assigned before the form loads or searches, because BindSPDW and
        /// DeleteEventHandle call it without a null check.
        /// </summary>
        public ITb_ShopSpDwBLL _ShopSpDwBLL { get; set; }
        /// <summary>
        /// Background applied by the hover handler below; the leave colour matches the TitleMenu
        /// background set in the designer.
        /// </summary>
        Color Color_MouseHover = Color.FromArgb(240, 247, 255);
        Color Color_MouseLeave = Color.FromArgb(216, 216, 216);
        public FrmSPDW()
        {
            InitializeComponent();
            //隐藏按钮
            for (int i = 1; i < TitleMenu.Controls[0].Controls.Count; i++)
            {
                TitleMenu.Controls[0].Controls[i].Visible = false;
            }

            DgvDW.DeleteKey_Enable = true;
            txtSHDH.txtText.KeyDown += (o, e) =>
            {
                if (e.KeyData == Keys.Enter)
                {
                    BindSPDW();
                    // After the refresh starts, any pending keystrokes are flushed and the whole
                    // filter text is selected, so the next typed search replaces it.
                    SendKeys.Flush();
                    txtSHDH.txtText.Select(0, txtSHDH.Value.Length);
                    txtSHDH.txtText.Focus();
                }

            };
            // The row index passed in is not used; deletion works on the grid's selected rows.
            DgvDW.DeleteAction = (delRowIndex) =>
            {
                using (Messages messages = new Messages("确认删除选中商品单位吗？", false, false, null, null, 1, "注:已被商品引用的单位不可删除"))
                {
                    if (messages.ShowDialog(this) == DialogResult.OK)
                    {
                        // DeleteEventHandle is async void and is not awaited, so this refresh
                        // starts before the deletes finish; each successful delete triggers its
                        // own refresh as well.
                        DeleteEventHandle();
                        BindSPDW();
                    }
                }
                // Returns an empty string in both the confirmed and the cancelled case.
                return "";
            };
        }
        /// <summary>
        /// 删除
        /// </summary>
        private async void DeleteEventHandle()
        {
            // The bound items are copied into a list first, so the refreshes started inside the
            // loop do not change the sequence being iterated.
            foreach (var row in DgvDW.dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).ToList())
            {
                if (row != null)
                {
                    Tb_SPDWBody tb_SPDW = row as Tb_SPDWBody;
                    if (tb_SPDW != null)
                    {
                        Tb_Spdw tb_ShopSPDW = new Tb_Spdw();
                        tb_ShopSPDW.id = tb_SPDW.id;
                        // A soft delete: the record is sent with flag_delete = 1, and BindSPDW
                        // hides rows whose flag_delete is not 0.
                        tb_ShopSPDW.flag_delete = 1;
                        tb_ShopSPDW.dw = tb_SPDW.barcode;

                        MaskPanel mask = new MaskPanel(this, 30, true, $"正在删除{tb_ShopSPDW.dw}");
                        // The BLL call runs on the thread pool while the mask covers the form;
                        // execution resumes on the UI thread after the await.
                        var result = await Task.Run<BaseResult>(() =>
                        {
                            return _ShopSpDwBLL.Delete_dw(tb_ShopSPDW);
                        });
                        mask.Dispose();

                        if (result.Success)
                        {
                            //删除成功
                            using (Messages messages = new Messages("删除商品单位成功", true, false, null, null, 1, ""))
                                messages.ShowDialog(this);
                            BindSPDW();
                        }
                        else
                        {
                            //删除失败
                            string message = "删除商品单位失败!";
                            if (result.Message.Count > 0)
                            {
                                // The first server message replaces the default text.
                                message = result.Message.FirstOrDefault();
                            }
                            using (Messages messages = new Messages(message, true, false, null, null, 1, ""))
                                messages.ShowDialog(this);
                            // The first failure stops the loop, so the remaining selected units
                            // are not attempted.
                            return;
                        }
                    }
                }
            }
        }

        #region 函数

        private void FrmSPZL_Load(object sender, EventArgs e)
        {
            // Removing the handler before adding it keeps a repeated Load from subscribing
            // FunctionBar_FunctionClick twice.
            this.TitleMenu.FunctionClick -= new System.EventHandler(this.FunctionBar_FunctionClick);
            this.TitleMenu.FunctionClick += new System.EventHandler(this.FunctionBar_FunctionClick);
            var btnImgLst = GetDataGridViewImageColumn();
            // Filling with an empty list sets up the columns, including the "cz" delete column,
            // before any data arrives, so the width settings below find "xh" and "cz".
            this.DgvDW.Fill<Tb_SPDWBody>(new List<Tb_SPDWBody>(), enableHeaderCheck: false, enabledLst: null, visibleLst: null, moneyic: null, images: btnImgLst, expendWidth: true);
            this.DgvDW.dgv.Columns["xh"].Width = 50;
            this.DgvDW.dgv.Columns["cz"].Width = 50;
            // Every change in the unit box starts a full reload, so each keystroke means one BLL
            // round trip.
            txtSHDH.TextBoxChanged += TxtSHDH_TextBoxChanged;
            this.Focus();
            this.txtSHDH.txtText.Focus();
        }
        private void TxtSHDH_TextBoxChanged(object sender, EventArgs e)
        {
            // 查询条件
            BindSPDW();
        }


        private void FunctionBar_FunctionClick(object sender, EventArgs e)
        {
            Control selectedLabel = sender as Control;
            if (selectedLabel != null)
            {
                string name = selectedLabel.Name;
                switch (name)
                {
                    case "btnEdit":
                    case "btnAdd":
                    case "btnCopy":
                    case "btnExportIn":
                        break;
                }
            }
        }
        private void FunctionBar_FunctionMouseHover(object sender, EventArgs e)
        {
            Control selectedLabel = sender as Control;
            if (selectedLabel != null)
            {
                // The hover colour is set for any control that raises the event, whatever its
                // name.
                selectedLabel.BackColor = Color_MouseHover;
                string name = selectedLabel.Name;
                switch (name)
                {
                    case "btnEdit":
                    case "btnAdd":
                    case "btnCopy":
                    case "btnExportIn":
                        break;
                }
            }
        }
        private void FunctionBar_FunctionMouseLeave(object sender, EventArgs e)
        {
            Control selectedLabel = sender as Control;
            if (selectedLabel != null)
            {
                selectedLabel.BackColor = Color_MouseLeave;
                string name = selectedLabel.Name;
                switch (name)
                {
                    case "btnEdit":
                    case "btnAdd":
                    case "btnCopy":
                        break;
                    case "btnExportIn":
                        {
                            selectedLabel.BackColor = Color_MouseLeave;
                        }
                        break;
                }
            }
        }

        private void TitleMenu_FunctionClick(object sender, EventArgs e)
        {
            Control btn = sender as Control;
            if (btn != null)
            {
                var name = btn.Name;
                // Only btnAdd is handled. The list is reloaded after the modal add dialog closes,
                // whether or not a unit was added.
                if (name == "btnAdd")
                {
                    using (FrmSPDW_Add spzl_add = AutoFac.Resolve<FrmSPDW_Add>())
                    {
                        spzl_add.ShowDialog(this);
                        spzl_add.Focus();
                    }
                    BindSPDW();
                }
            }
        }


        private void LbSearch_Click(object sender, EventArgs e)
        {
            BindSPDW();
        }


        private async void BindSPDW()
        {
            // The filter is read before the await, so text typed while the load runs applies only
            // to the next refresh.
            string _conditionvalue = txtSHDH.Value;

            MaskPanel mask = new MaskPanel(this, 30, true, null);
            BaseResult baseResult = await Task.Run<BaseResult>(() =>
            {
                return _ShopSpDwBLL.Get_dw();
            });
            mask.Dispose();
            // On failure, or when Data is not a List<tb_dw>, the grid keeps its previous contents
            // and nothing is shown.
            if (baseResult.Success)
            {
                //根据条件查询
                var result = baseResult.Data as List<tb_dw>;
                if (result != null)
                {
                    // The match is a case-sensitive substring test, so an empty filter matches
                    // every unit whose flag_delete is 0.
                    List<tb_dw> tb_spdws = result.Where(t => t.dw.Contains(_conditionvalue)
                    && t.flag_delete == 0).ToList();
                    //构建列表数据
                    List<Tb_SPDWBody> itemList = new List<Tb_SPDWBody>();
                    int i = 0;
                    foreach (tb_dw dw in tb_spdws)
                    {
                        // xh numbers the filtered rows from 1; three matching units get "1", "2"
                        // and "3". The numbers are not database ids.
                        i++;
                        Tb_SPDWBody tb_SPDW = new Tb_SPDWBody();
                        tb_SPDW.xh = i.ToString();
                        tb_SPDW.id = dw.id;
                        tb_SPDW.barcode = dw.dw;
                        itemList.Add(tb_SPDW);
                    }
                    List<DataGridViewImageColumn> btnImgLst1 = GetDataGridViewImageColumn();
                    this.DgvDW.Fill<Tb_SPDWBody>(itemList, enableHeaderCheck: false, enabledLst: null, visibleLst: null, moneyic: null, images: btnImgLst1, expendWidth: true);
                    this.DgvDW.dgv.Columns["xh"].Width = 50;
                    this.DgvDW.dgv.Columns["cz"].Width = 50;
                }
            }
        }

        //原生按钮格式
        private List<DataGridViewImageColumn> GetDataGridViewImageColumn()
        {
            // The cell shows Resources.btnDel through NullValue, so each row displays the delete
            // icon without any bound image value.
            DataGridViewImageCell btnEditCell = new DataGridViewImageCell();
            btnEditCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            btnEditCell.Style.Padding = new System.Windows.Forms.Padding(1);
            btnEditCell.Tag = "删除";
            btnEditCell.Style.NullValue = Resources.btnDel;
            btnEditCell.ToolTipText = "删除(Delete)";


            // A new list and column are built on each call, so the load and each refresh pass
            // fresh columns to Fill.
            return new List<DataGridViewImageColumn>()
            {
                new DataGridViewImageColumn() {DividerWidth = 0, Width = 20, Name = "cz", HeaderText = "操作", CellTemplate = btnEditCell, DisplayIndex = 1}
            };
        }
        #endregion
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {

            if (keyData == Keys.F1)
            {
                // F1 acts as the first title menu button. Without a return here, the key still
                // goes on to base.ProcessCmdKey.
                TitleMenu_FunctionClick(TitleMenu.Controls[0].Controls[0], new EventArgs());
            }
            if (keyData == Keys.Delete)
            {
                if (this.DgvDW.dgv.CurrentRow != null)
                {
                    DgvDW.DeleteAction(this.DgvDW.dgv.CurrentRow.Index);
                }
                // Returning true marks Delete as handled even when no row is current, so the key
                // never reaches the focused control, the text box included.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
