/*
 * Runs a product list screen with a category tree, a two-row filter bar and a result grid. BindSPS
 * reads the filter values, the selected tree node and the date range into a Hashtable for
 * Tb_ShopspBLL.GetItemList, then numbers and formats the returned rows and keeps them in _query,
 * which export and both delete paths read later. Load binds the combo lists, wires the grid's row
 * actions and starts the async brand, supplier and category loads. Tree selection, the search
 * button, Return handlers and ProcessCmdKey shortcuts all route into the same few methods, and
 * activation changes clear the grid through Init.
 */
#region

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Properties;
using JalriMex.PinYin;

#endregion

namespace JalriMex.ERP.UI
{
    public partial class FrmItemList : FrmBase
    {
        /// <summary>
        /// Every list, lookup and delete call in this form goes through this object. It must be set
        /// before Load runs, because Load starts the brand, supplier and category fetches through
        /// it.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public IpubSyncServBLL IpubSyncServBLL { get; set; }

        /// <summary>
        /// These two colours are swapped on the H0 bar by its hover and leave handlers.
        /// </summary>
        private Color Color_MouseHover = Color.FromArgb(240, 247, 255);
        private Color Color_MouseLeave = Color.FromArgb(216, 216, 216);
        /// <summary>
        /// Load sets this up as a balloon tooltip on the product box title.
        /// </summary>
        public ToolTip _tip = new ToolTip();
        /// <summary>
        /// 当前选中商品分类ID
        /// </summary>
        private string _id_spfl = "";

        /// <summary>
        /// 当前选中商品分类名称
        /// </summary>
        private string _id_spfl_name = "";

        /// <summary>
        /// 当前查询商品列表
        /// </summary>
        private List<Tb_ShopSPList> _query = new List<Tb_ShopSPList>();

        private string msg = "";

        /// <summary>
        /// Wires keyboard navigation between the filter fields, then calls Init. Each dropdown-list
        /// combo moves focus on Return only while its list is closed, so the first Return can still
        /// commit a choice from an open list.
        /// </summary>
        public FrmItemList()
        {
            InitializeComponent();

            H0.MouseHover += H0_MouseHover;
            H0.MouseLeave += H0_MouseLeave;
            this.Leave += FrmItemList_Leave;
            // Return in the product box runs the search.
            headName.txtText.KeyDown += HeadName_KeyDown;

            headGG.txtText.KeyDown += headGG_KeyDown;
            headCD.txtText.KeyDown += headCD_KeyDown;


            // Both activation handlers call Init, which refills the grid with an empty list and
            // resets the date range, so switching away and back empties the results.
            Deactivate += FrmItemList_Deactivate;
            Activated += FrmItemList_Activated;
            H0.FunctionClick += FunctionBar_FunctionClick;
            // Init runs here so the default date range is in place before Load.
            Init();

            // Focusing any of these three text boxes closes any open search dropdown.
            headName.txtText.GotFocus += HeadName_GotFocus;
            headGG.txtText.GotFocus += HeadName_GotFocus;
            headCD.txtText.GotFocus += HeadName_GotFocus;

            // This is a second Return handler on the origin box. It searches, then puts focus back
            // in the product box with its text selected, so the next entry replaces it.
            headCD.txtText.KeyDown += (o, e) =>
            {
                if (e.KeyData == Keys.Return)
                {
                    BtnSearch_Click(null, null);
                    headSearch.SelectStyle();
                    System.Windows.Forms.SendKeys.Flush();
                    this.headName.Focus();
                    this.headName.txtText.Select(0, headName.Value.Length);
                    e.Handled = true;
                }
            };

            // Clicking empty space in the filter bar also closes open dropdowns.
            M1_2.MouseClick += HeadName_GotFocus;

            // Return in the start date moves focus to the end date.
            headKDRQ1.txtText.KeyDown += (o, e) =>
            {
                if (e.KeyData == Keys.Return)
                {
                    System.Windows.Forms.SendKeys.Flush();
                    this.headKDRQ2.txtText.Focus();
                    this.headKDRQ2.txtText.Select(0, headKDRQ1.txtText.Text.Length);
                }
            };

            // Return in the end date moves focus to the spec box.
            headKDRQ2.txtText.KeyDown += (o, e) =>
            {
                if (e.KeyData == Keys.Return)
                {
                    System.Windows.Forms.SendKeys.Flush();
                    this.headGG.txtText.Focus();
                    this.headGG.txtText.Select(0, headGG.txtText.Text.Length);
                }
            };

            cbx_STATE.SelectionChangeCommitted += (o, e) =>
            {
                CloseOtherDropDown();
            };
            // Return with the state list closed moves focus to the supplier box and selects its
            // text.
            cbx_STATE.KeyDown += (o, e) =>
            {
                if (e.KeyData == Keys.Return && cbx_STATE.DroppedDown == false)
                { CloseOtherDropDown(); System.Windows.Forms.SendKeys.Flush(); headGYS.Focus(); headGYS.Select(0, headGYS.Value.Length); }
            };
            cbx_czfs.SelectionChangeCommitted += (o, e) =>
            {
                CloseOtherDropDown();
            };
            // Return with the measuring-mode list closed moves focus to the brand box.
            cbx_czfs.KeyDown += (o, e) =>
            {
                if (e.KeyData == Keys.Return && cbx_czfs.DroppedDown == false)
                { CloseOtherDropDown(); System.Windows.Forms.SendKeys.Flush(); txtPP.Focus(); txtPP.Select(0, txtPP.Value.Length); }
            };
            cbx_type.SelectionChangeCommitted += (o, e) =>
            {
                CloseOtherDropDown();
            };
            // Return with the type list closed moves focus to the start date.
            cbx_type.KeyDown += (o, e) =>
            {
                if (e.KeyData == Keys.Return && cbx_type.DroppedDown == false)
                { CloseOtherDropDown(); System.Windows.Forms.SendKeys.Flush(); headKDRQ1.txtText.Focus(); headKDRQ1.txtText.Select(0, headKDRQ1.txtText.Text.Length); }
            };
        }
        /// <summary>
        /// The start date is reset to DateTime.MinValue and the end date to now, so by default the
        /// creation-date filter excludes nothing created up to this moment. The grid is refilled
        /// with an empty list, and the function-bar buttons and their captions are set.
        /// </summary>
        private void Init()
        {
            headKDRQ1.Value = DateTime.MinValue;
            headKDRQ2.Value = DateTime.Now;
            M2_2.Fill<Tb_ShopSPList>(new List<Tb_ShopSPList>(), false);
            M2_2.Fill<Tb_ShopSPList>(new List<Tb_ShopSPList>(), false);

            // The captions name the keys that ProcessCmdKey maps to these buttons: F7, F8 and F9.
            H0.btnAdd.Visible = true;
            H0.btnAddBulk.Visible = true;
            H0.btnAddBulk.Text = "批量新增(F7)";
            H0.btnEditBulk.Visible = false;
            H0.btnDeleteBulk.Visible = true;
            H0.btnDeleteBulk.Text = "批量删除(F8)";
            H0.btnExport.Visible = true;
            H0.btnExport.Text = "导出(F9)";
            H0.lblLine1.Visible = true;


            treeView1.ExpandAll();
        }
        // 功能栏点击
        private void FunctionBar_FunctionClick(object sender, EventArgs e)
        {
            // Dispatches on the Name of the sender control. ProcessCmdKey reaches a case by
            // passing a new ButtonEx with the matching Name. A sender that is not a Control, or a
            // name with no case, does nothing beyond closing the dropdowns.
            CloseOtherDropDown();
            Control _sender = sender as Control;

            if (_sender != null)
            {
                string _name = _sender.Name;

                switch (_name)
                {
                    case "btnAdd":

                        // The add dialog opens with an empty item id, which makes it a new item.
                        using (FrmItemAdd dlg = AutoFac.Resolve<FrmItemAdd>())
                        {
                            dlg.operType = "新增";
                            dlg.itemId = string.Empty;
                            // A category is preset only when the tree selection is a real
                            // category. The root has Name "", and "0" and "-1" are also excluded.
                            // For example, selecting a node named "12" passes id "12" and that
                            // node's text.
                            if (!string.IsNullOrEmpty(_id_spfl) && _id_spfl != "" && _id_spfl != "0" && _id_spfl != "-1")
                            {
                                dlg.clsInfo.Id = _id_spfl;
                                dlg.clsInfo.Text = _id_spfl_name;
                            }

                            // Nothing in this form re-queries the list after the dialog closes.
                            dlg.ShowDialog(this);
                        }
                        break;
                    case "btnAddBulk":
                        using (FrmSP_AddMult dlg = AutoFac.Resolve<FrmSP_AddMult>())
                        {
                            dlg.ShowDialog(this);
                        }

                        break;
                    case "btnEditBulk":
                        // Bulk edit needs at least one selected grid row. Otherwise it shows a
                        // message and stops.
                        if (M2_2.GetSelectIds().Count == 0)
                        {
                            using (Messages fw = new Messages("请选择批量修改商品", true, true))
                            {
                                fw.ShowDialog(this);
                            }
                            return;
                        }
                        using (FrmSP_EditMult dlg = AutoFac.Resolve<FrmSP_EditMult>())
                        {
                            dlg.ShowDialog(this);
                        }
                        break;
                    case "btnDeleteBulk":
                        // Bulk delete first checks for a selection, then asks for confirmation.
                        // Only OK calls BodyDelete with no argument, which takes the multi-row
                        // path.
                        if (M2_2.GetSelectIds().Count == 0)
                        {
                            using (Messages fw = new Messages("请选择删除行", true, true))
                            {
                                fw.ShowDialog(this);
                            }
                            return;
                        }
                        // The dialog's note restricts deletion to products with no business
                        // activity. BodyDelete itself checks the opening-stock record.
                        using (Messages fw = new Messages("确认删除选中商品吗？", false, false,null,null,1, "注:没发生任何业务的商品才能删除"))
                        {
                            if (fw.ShowDialog(this) == DialogResult.OK)
                            {
                                BodyDelete();
                            }
                        }
                        break;
                    case "btnExport":
                        this.BodyExport();
                        break;
                }
            }
        }
        // 按钮背景恢复
        private void H0_MouseLeave(object sender, EventArgs e)
        {
            Control _sender = sender as Control;

            // The handlers are attached to H0, so the sender here is the bar itself.
            if (_sender != null) _sender.BackColor = Color_MouseLeave;
        }

        // 按钮背景高亮
        private void H0_MouseHover(object sender, EventArgs e)
        {
            Control _sender = sender as Control;

            if (_sender != null) _sender.BackColor = Color_MouseHover;
        }

        /// <summary>
        /// 商品导出excel
        /// </summary>
        /// <returns></returns>
        private void BodyExport()
        {
            // Export works only on the last search result held in _query. An empty result shows a
            // message, and no file dialog opens.
            if (_query.Count <= 0)
            {
                using (Messages fw = new Messages("没有对应商品资料导出,请核实", true))
                {
                    fw.ShowDialog();
                }
                return;
            }
            // The default file name is the current time to the second in yyyyMMddHHmmss form,
            // which gives 14 digits.
            SaveFileDialog sfd = new SaveFileDialog()
            {
                Filter = "Execl Files (*.xlsx)|*.xlsx",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = DateTime.Now.ToString("yyyyMMddHHmmss")
            };


            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Checked rows take priority. If any row has check set, only those rows are
                // written. If none are checked, every row of _query is exported.
                var _list = _query.FindAll(t => t.check == true);
                //如果没有单选则退出行选择，可以导出全部内容
                if (_list.Count == 0)
                {
                    _list = _query;
                }

                // 导出列表生成
                List<Dictionary<string, Object>> data = _list.GetData();

                // excel输出
                MiniExcelLibs.MiniExcel.SaveAs(sfd.FileName, data, overwriteFile: true);

                using (Messages fw = new Messages("导出成功", true))
                {
                    fw.ShowDialog();
                }
            }
        }


        /// <summary>
        /// 商品删除
        /// </summary>
        /// <returns></returns>
        private async void BodyDelete(string delRowIndex = null)
        {
            // With a row index the method deletes that one grid row; without one it deletes each
            // selected row. Both paths find the item in _query by its xh number and refuse when
            // the first opening-stock record shows a positive amount or quantity. Otherwise they
            // send a delete request with flag_delete set to 1.
            if (!string.IsNullOrEmpty(delRowIndex))
            {
                // The index comes back as text from the DeleteAction lambda, which converts the
                // grid's int row index with ToString.
                int index = int.Parse(delRowIndex);
                // The row's xh cell links the grid row to its entry in _query.
                string _xh = M2_2.dgv.Rows[index].Cells["xh"].Value.ToString().Trim();

                var model = _query.FirstOrDefault(t => t.xh == _xh);
                // The mask shows the barcode being deleted. It is disposed on every exit of this
                // branch.
                MaskPanel mask = new MaskPanel(this, 30, true, "正在删除:" + model.barcode);

                // The stock lookup is keyed by both id_kcsp and id_sp and runs on a worker thread
                // so the form stays responsive.
                var rsl = await Task.Run(() => Tb_ShopspBLL.GetShopspQcList(new Hashtable()
                {
                           {"id_kcsp",model.id_kcsp },
                           {"id_shopsp",model.id_sp }
                }));

              List<Td_Sp_qc>  spQcList = rsl.Data as List<Td_Sp_qc>;
                // Only the first record is checked. With je_qc 0 and sl_qc 0 deletion proceeds;
                // with sl_qc 3, for example, it stops with a message naming the product.
                if (spQcList != null && spQcList.Count > 0)
                {
                    Td_Sp_qc item = spQcList.FirstOrDefault();
                    if (item != null)
                    {
                        if (item.je_qc > 0 || item.sl_qc > 0)
                        {
                            using (Messages fw = new Messages("总部或子门店商品[" + model.mc+"]有库存，无法删除", true))
                            {
                                fw.ShowDialog(this);
                            }
                            mask.Dispose();
                            return;
                        }

                    }
                }

                Tb_Shopsp _tb_Shopsp = new Tb_Shopsp();
                _tb_Shopsp.id = model.id;
                _tb_Shopsp.id_kcsp = model.id_kcsp;
                _tb_Shopsp.flag_delete = 1;
                // The delete request carries the id, id_kcsp and the delete flag, and runs off the
                // UI thread before the mask is removed.
                BaseResult result =await Task.Run(() =>Tb_ShopspBLL.DeleteShopsp(_tb_Shopsp));
                mask.Dispose();
                if (result.Success)
                {
                    using (Messages fw = new Messages("删除商品成功", true))
                    {
                        fw.ShowDialog(this);
                    }

                    // On success the search reruns, so the deleted row drops out of the grid and
                    // out of _query.
                    BtnSearch_Click(null, null);
                }
                else
                {

                    string msg = "删除商品失败!";

                    // On failure the dialog shows the first server message if there is one,
                    // otherwise the default text.
                    if (result.Message.Count > 0)
                    {
                        msg = result.Message.FirstOrDefault();
                    }
                    using (Messages fw = new Messages(msg, true))
                    {
                        fw.ShowDialog(this);
                    }
                }

            }
            else
            {
                // The selection is checked again here, because this path can also be reached
                // without the function-bar check.
                List<int> ids = M2_2.GetSelectIds();
                if (ids.Count == 0)
                {
                    using (Messages fw = new Messages("请选择删除行", true, true))
                    {
                        fw.ShowDialog(this);
                    }
                    return;
                }

             

                // Items are handled one after another: each stock check and delete is awaited
                // before the next item starts. An item with stock gets a message and is skipped,
                // and the remaining items continue.
                foreach (var item in ids)
                {
                    // Selected ids are compared with xh as text. For example, id 4 matches the
                    // item numbered "4" in the last search.
                    var model = _query.FirstOrDefault(t => t.xh == item.ToString());
                    if (model != null)
                    {
                        MaskPanel mask = new MaskPanel(this, 30, true, "正在删除:" + model.barcode);

                       

                        var rsl = await Task.Run(() => Tb_ShopspBLL.GetShopspQcList(new Hashtable()
                        {
                           {"id_kcsp",model.id_kcsp },
                           {"id_shopsp",model.id_sp }
                        }));

                         List<Td_Sp_qc> spQcList = rsl.Data as List<Td_Sp_qc>;
                        if (spQcList != null && spQcList.Count > 0)
                        {
                            Td_Sp_qc item1 = spQcList.FirstOrDefault();
                            if (item1 != null)
                            {
                                if (item1.je_qc > 0 || item1.sl_qc > 0)
                                {
                                    using (Messages fw = new Messages("总部或子门店商品[" + model.mc + "]有库存，无法删除", true))
                                    {
                                        fw.ShowDialog(this);
                                    }
                                    mask.Dispose();
                                    continue;
                                }
                             
                            }
                        }

                        Tb_Shopsp _tb_Shopsp = new Tb_Shopsp();
                        _tb_Shopsp.id = model.id;
                        // This request sets only id and flag_delete, and its result is not read,
                        // so no per-item success or failure message appears.
                        _tb_Shopsp.flag_delete = 1;
                        await Task.Run(() =>Tb_ShopspBLL.DeleteShopsp(_tb_Shopsp));
                        mask.Dispose();
                    }
                }

                // After the loop, the search reruns and the category tree is rebuilt.
                BtnSearch_Click(null, null);
                //绑定分类
                this.BindSPFL();
            }
        }

        /// <summary>
        /// Each combo gets its DataSource before ValueMember and DisplayMember. The state combo is
        /// then set to code "1", so searches start restricted to that state.
        /// </summary>
        private void FrmGoodsList_Load(object sender, EventArgs e)
        {
            cbx_STATE.DataSource = GetData_flag_Status();
            cbx_STATE.ValueMember = "code";
            cbx_STATE.DisplayMember = "mc";
            cbx_czfs.DataSource = GetData_Flag_CZFS();
            cbx_czfs.ValueMember = "code";
            cbx_czfs.DisplayMember = "mc";

            cbx_type.DataSource = GetData_Flag_Type();
            cbx_type.ValueMember = "code";
            cbx_type.DisplayMember = "mc";

            txtPP.Value = "";
            cbx_STATE.SelectedValue = "1";

            // The grid calls this with a row index, and the product is deleted only after
            // confirmation. BodyDelete returns at its first await, so the BindSPFL call below
            // starts while the delete is still running.
            M2_2.DeleteAction = (delRowIndex) =>
            {
                using (Messages fw = new Messages("确认删除选中商品吗？", false, false, null, null, 1, "注:没发生任何业务的商品才能删除"))
                {
                    if (fw.ShowDialog(this) == DialogResult.OK)
                    {
                        BodyDelete(delRowIndex.ToString());
                        //绑定分类
                        this.BindSPFL();
                    }
                }
                return "";
            };

            // Edit opens the item dialog in 修改 mode for the id read from the row's id cell.
            M2_2.EditAction = (delRowIndex) =>
            {
                using (FrmItemAdd dlg = AutoFac.Resolve<FrmItemAdd>())
                {
                    dlg.itemId = M2_2.dgv.Rows[delRowIndex].Cells["id"].Value.ToString();
                    dlg.operType = "修改";

                    dlg.FormCloseCallback = () => { };
                    dlg.ShowDialog(this);
                }
                return "";
            };

            // Copy opens the same dialog in 复制 mode, seeded from the row's id.
            M2_2.CopyAction = (delRowIndex) =>
            {


                using (FrmItemAdd dlg = AutoFac.Resolve<FrmItemAdd>())
                {
                    dlg.itemId = M2_2.dgv.Rows[delRowIndex].Cells["id"].Value.ToString();
                    dlg.operType = "复制";

                    dlg.FormCloseCallback = () => { };
                    dlg.ShowDialog(this);
                }
                return "";
            };

            // The category refresh button reloads the tree. The edit button opens the category
            // module through the main form.
            lab_fl_refresh.Click += Lab_fl_refresh_Click;
            lab_fl_edit.Click += Lab_fl_edit_Click;
            //初始化品牌
            this.InitPP();

            //初始化供应商
            this.InitGYS();

            //绑定分类
            this.BindSPFL();



            // The tooltip points at Ctrl+B, which ProcessCmdKey handles by focusing the product
            // box.
            _tip.BackColor = Color.Black;
            _tip.ForeColor = Color.White;
            _tip.IsBalloon = true;         //可选
            _tip.SetToolTip(headName.lblTitle, "通过Ctrl+B 获取焦点");

            ToolTip tip = new ToolTip();
            tip.BackColor = Color.Black;
            tip.ForeColor = Color.White;
            tip.IsBalloon = true;         //可选

            tip.SetToolTip(labelEx1, "按Tab键从商品获取焦点");

            // Initial focus goes to the product box so typing can start right away.
            this.Focus();
            this.headName.txtText.Focus();
        

        }



        private void LblDown_MouseDown(object sender, MouseEventArgs e)
        {
            this.CloseOtherDropDown();
        }



        /// <summary>
        /// Sets up the brand search dropdown and loads the brands. Choosing a brand puts its name
        /// in Value and its id in Tag, and BindSPS filters by Tag, not by the visible text. The
        /// handlers below the await are attached only after the brand data arrives.
        /// </summary>
        private async void InitPP()
        {
            // The menu is 30 pixels narrower than the brand box.
            txtPP.DropDownMenu.Width = txtPP.Width - 30;
            txtPP.DropDownMenu.MenuWidth = txtPP.Width - 30;
            txtPP.DropDownMenu.Width = txtPP.Width - 30;

            txtPP.Dgv.AllowUserToResizeRows = false;
            // These column names must match the id and 品牌 columns built in GetData_PP.
            txtPP.DropDownMenu.CallBackColumns = "id,品牌";



            // Typed text is matched against the brand name or its zjm column.
            txtPP.DropDownMenu.KeyWordsFilter = "品牌,zjm";

            var dt = await GetData_PP();

            txtPP.Dgv.DataSource = dt;
            // Columns 0 and 2 are id and zjm, in GetData_PP's column order, so only the brand name
            // stays visible.
            txtPP.Dgv.Columns[0].Visible = false;
            txtPP.Dgv.Columns[2].Visible = false;

            txtPP.Dgv.ColumnHeadersVisible = false;

            txtPP.Dgv.Dock = DockStyle.Fill;
            txtPP.DropDownMenu.RowFilterVisible = true;
            txtPP.DropDown.btnAdd.Width = 48;
            txtPP.DropDown.btnRefresh.Visible = false;
            txtPP.DropDown.btnRefresh.Width = 48;
            txtPP.DropDown.panelBottom.Visible = false;
            txtPP.DropDown.tbLayout.RowCount = 1;
            // The dropdown height follows the grid inside it.
            txtPP.DropDown.Height = this.txtPP.Dgv.Height;


            // Pressing on from the menu sends Tab and then puts focus on the type combo.
            txtPP.DropDownMenu.NextTodoAction = (key) =>
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
                cbx_type.Focus();
                return "";
            };

            txtPP.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                txtPP.DropDownMenu.OpenMenu(txtPP.Value);
                System.Windows.Forms.SendKeys.Flush();
                cbx_type.Focus();
            };

            // A pick fills Value and Tag, closes the menu and moves focus to the type combo.
            txtPP.DropDown.SelectChanged += delegate (DistinctKeyValue data)
            {
                txtPP.Value = data.Text;
                txtPP.Tag = data.Id;
                txtPP.DropDownMenu.Menu.Close();
                System.Windows.Forms.SendKeys.Flush();
                cbx_type.Focus();
            };

            //更新事件
            txtPP.DropDown.UpdateEvent += async delegate ()
            {
                // On update, the brands are refetched. DataSource is cleared before rebinding so
                // the columns are rebuilt, and then the same columns are hidden again.
                var data = await GetData_PP();
                txtPP.Dgv.DataSource = null;
                txtPP.Dgv.DataSource = data;
                txtPP.Dgv.Columns[0].Visible = false;
                txtPP.Dgv.Columns[2].Visible = false;
                txtPP.Dgv.ColumnHeadersVisible = false;

                txtPP.DropDownMenu.RowFilterVisible = true;
                txtPP.DropDown.btnAdd.Width = 48;
                txtPP.DropDown.btnRefresh.Width = 48;
            };

            // Both hooks close every search dropdown on the form.
            txtPP.CloseOtherDropDown = () =>
            {
                CloseOtherDropDown();
            };

            txtPP.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            };
        }
        /// <summary>
        /// 初始化供应商
        /// </summary>
        private async void InitGYS()
        {
            // Follows the same pattern as InitPP, except that supplier columns are hidden by name
            // and a pick moves focus to the measuring-mode combo.
            headGYS.Dgv.AllowUserToResizeRows = false;

            headGYS.DropDownMenu.Width = 650;
            headGYS.DropDownMenu.MenuWidth = 650;
            headGYS.DropDownMenu.CallBackColumns = "Id,名称";
            headGYS.DropDownMenu.KeyWordsFilter = "名称,zjm";
            var dt = await GetData_Gys();
            headGYS.Dgv.DataSource = dt;
            headGYS.Dgv.Columns["zjm"].Visible = false;
            headGYS.Dgv.Columns["Id"].Visible = false;
            headGYS.DropDownMenu.RowFilterVisible = true;
            // The menu is made 20 pixels shorter than its current height.
            headGYS.DropDownMenu.MenuHeight = headGYS.DropDownMenu.MenuHeight - 20;
            headGYS.DropDown.tbLayout.RowCount = 1;
            headGYS.DropDown.panelBottom.Visible = false;
            headGYS.DropDown.tbLayout.RowCount = 1;
            headGYS.DropDown.Height = headGYS.Dgv.Height;

            headGYS.DropDownMenu.Need_flag = false;
            headGYS.DropDownMenu.NextTodoAction = (key) =>
            {
                cbx_czfs.Focus();
                return "";
            };
            headGYS.DropDown.SelectChanged += delegate (DistinctKeyValue data)
            {
                headGYS.Value = data.Text;
                headGYS.Tag = data.Id;
                headGYS.CloseMenu();
                System.Windows.Forms.SendKeys.Flush();
                cbx_czfs.Focus();
            };

            headGYS.CloseOtherDropDown = () =>
            {
                CloseOtherDropDown();
            };

            headGYS.DropDownMenu.CloseOtherEvent += () =>
            {
                CloseOtherDropDown();
            };

            // The search button refetches the suppliers before opening the menu filtered by the
            // current text.
            headGYS.SearchClick += async (e, v) =>
            {
                CloseOtherDropDown();
                var data = await GetData_Gys();
                headGYS.Dgv.DataSource = null;
                headGYS.Dgv.DataSource = data;
                headGYS.DropDownMenu.OpenMenu(headGYS.Value);
                System.Windows.Forms.SendKeys.Flush();
                cbx_czfs.Focus();
            };

            headGYS.DropDown.UpdateEvent += async delegate ()
            {
                var data = await GetData_Gys();
                headGYS.Dgv.DataSource = null;
                headGYS.Dgv.DataSource = data;
                headGYS.Dgv.Columns["zjm"].Visible = false;
                headGYS.Dgv.Columns["Id"].Visible = false;
                headGYS.DropDownMenu.RowFilterVisible = true;
            };

            headGYS.DropDown.AddEvent += delegate ()
            {
            };
        }

        public async Task<DataTable> GetData_Gys()
        {
            //初始化表结构
            DataTable dt = new DataTable();
            // All columns hold strings. Id and 名称 must match CallBackColumns, and zjm must match
            // KeyWordsFilter in InitGYS.
            dt.Columns.Add("Id");
            dt.Columns.Add("编码");
            dt.Columns.Add("名称");
            dt.Columns.Add("zjm");
            dt.Columns.Add("联系电话");
            dt.Columns.Add("公司电话");
            dt.Columns.Add("地址");



            // A failed call, or an empty or non-list Data, returns a table with headers only.
            BaseResult baseResult =await Task.Run(() =>Tb_ShopspBLL.Get_Gys());
            if (baseResult.Success)
            {
                List<Tb_Gys> list = baseResult.Data as List<Tb_Gys>;
                // 无数据则仅列头输出
                if (list == null || list.Count <= 0)
                {
                    return dt;
                }
                // Adds one row per supplier, in list order, with the id converted to text.
                list.ForEach(o => { dt.LoadDataRow(new string[] { o.id.ToString(), o.bm, o.mc, o.zjm, o.tel,o.companytel,o.address }, true); });

            }

            return dt;
        }
        public async Task<DataTable> GetData_PP()
        {
            //初始化表结构
            DataTable dt = new DataTable();
            // The column order id, 品牌, zjm is relied on by the index-based column hiding in
            // InitPP.
            dt.Columns.Add("id");
            dt.Columns.Add("品牌");
            dt.Columns.Add("zjm");

            BaseResult baseResult =await Task.Run(() =>Tb_ShopspBLL.Get_PP());
            if (baseResult.Success)
            {
                List<Tb_PP> list = baseResult.Data as List<Tb_PP>;
                // 无数据则仅列头输出
                if (list == null || list.Count <= 0)
                {
                    return dt;
                }

                // zjm is derived from the brand name with WordsHelper.GetFirstPinyin rather than
                // read from the returned data.
                list.ForEach(o => { dt.LoadDataRow(new string[] { o.id, o.mc, WordsHelper.GetFirstPinyin(o.mc) }, true); });
            }

            return dt;
        }

        /// <summary>
        /// Searches the whole control tree, including nested controls, for every UCSearch and
        /// UCTreeViewSearch and closes its menu. Many focus, click and key handlers call this so a
        /// dropdown does not stay open after the user moves elsewhere.
        /// </summary>
        public void CloseOtherDropDown()
        {
            this.Controls.Find<UCSearch>(true).ForEach(t => { t.DropDownMenu.CloseMenu(); });
            this.Controls.Find<UCTreeViewSearch>(true).ForEach(t => { t.DropDownMenu.CloseMenu(); });
        }


        /// <summary>
        /// Each list begins with 全部 mapped to an empty code. BindSPS skips any filter whose value
        /// is empty, so that entry means no restriction.
        /// </summary>
        public DataTable GetData_flag_Status()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("mc");
            dt.Columns.Add("code");


            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("全部", "");
            // BindSPS maps state "1" back to 正常 and any other value to 停用 for display.
            dic.Add("正常", "1");
            dic.Add("停用", "2");

            foreach (var de in dic)
            {
                dt.LoadDataRow(new string[] { de.Key, de.Value.ToString() }, true);
            }

            return dt;
        }
        public DataTable GetData_Flag_CZFS()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("mc");
            dt.Columns.Add("code");

            Dictionary<string, object> dic = new Dictionary<string, object>();
            // BindSPS shows "0" as 普通, "1" as 称重 and any other value as 计件.
            dic.Add("全部", "");
            dic.Add("普通", "0");
            dic.Add("称重", "1");
            dic.Add("计件", "2");


            foreach (var de in dic)
            {
                dt.LoadDataRow(new string[] { de.Key, de.Value.ToString() }, true);
            }

            return dt;
        }
        public DataTable GetData_Flag_Type()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("mc");
            dt.Columns.Add("code");

            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("全部", "");
            // BindSPS shows "1" as 普通商品 and any other value as 服务商品.
            dic.Add("普通商品", "1");
            dic.Add("服务商品", "2");


            foreach (var de in dic)
            {
                dt.LoadDataRow(new string[] { de.Key, de.Value.ToString() }, true);
            }

            return dt;
        }




        /// <summary>
        /// 商品批量修改
        /// </summary>
        /// <returns></returns>
        private void BodyModify()
        {
            // This only checks for a selection and shows a message when there is none; it does
            // nothing more.
            if (M2_2.GetSelectIds().Count == 0)
            {
                using (Messages fw = new Messages("请选择批量修改商品行", true, true))
                {
                    fw.ShowDialog(this);
                }
                return;
            }
        }



        /// <summary>
        /// 绑定商品分类
        /// </summary>
        private async void BindSPFL()
        {
            // The tree is masked while categories load. If Data is not a category list, the tree
            // keeps its old nodes.
            MaskPanel mask = new MaskPanel(treeView1, 30, true, "刷新分类...");

            BaseResult result =await Task.Run(() =>Tb_ShopspBLL.Get_Spfl());

            mask.Dispose();

            List<Tb_Spfl> list = result.Data as List<Tb_Spfl>;
            if (list == null) return;
            BuildSPFL(list, treeView1);

            // Detaching before attaching leaves exactly one AfterSelect handler, however many
            // times the tree is reloaded.
            treeView1.AfterSelect -= TreeView1_AfterSelect;
            treeView1.AfterSelect += TreeView1_AfterSelect;
        }

        private void TreeView1_AfterSelect(object _o, TreeViewEventArgs _e)
        {
            // The node Name holds the category id. The root's empty Name clears the category
            // filter in BindSPS.
            _id_spfl = _e.Node.Name;
            _id_spfl_name = _e.Node.Text;
            this.BindSPS();
        }

        /// <summary>
        /// Rebuilds the tree from scratch under a 全部 root. Top-level categories are the ones with
        /// id_father "0".
        /// </summary>
        private void BuildSPFL(List<Tb_Spfl> list, TreeView treeView)
        {
            //根节点
            TreeNode rootNode = new TreeNode()
            {
                Name = "",
                Text = "全部"
            };

            treeView.Nodes.Clear();
            treeView.Nodes.Add(rootNode);

            BindSPFL(rootNode, list, "0");
            treeView.ExpandAll();
            // Scrolls the root into view after full expansion.
            treeView.Nodes[0].EnsureVisible();
        }


        /// <summary>
        /// 绑定分类节点
        /// </summary>
        /// <param name="parNode">父节点</param>
        /// <param name="list">数据源</param>
        /// <param name="nodeId">父节点对应ID</param>
        private void BindSPFL(TreeNode parNode, List<Tb_Spfl> list, string nodeId)
        {

            // Works depth-first: each child whose id_father equals nodeId is added and then filled
            // with its own children. For example, id 5 with father "0" and id 9 with father "5"
            // give 全部 > 5 > 9. A category whose father chain never reaches "0" is not shown.
            foreach (var item in list.FindAll(t => t.id_father == nodeId))
            {
                TreeNode _parNode = new TreeNode()
                {
                    Name = item.id.ToString(),
                    Text = item.mc
                };

                parNode.Nodes.Add(_parNode);

                BindSPFL(_parNode, list, item.id);
            }
        }



        /// <summary>
        /// 绑定商品
        /// </summary>
        public async void BindSPS()
        {
            // Every filter goes into this Hashtable. Empty combo codes, null Tags and empty text
            // boxes are left out, so their keys are absent and do not filter.
            Hashtable ht = new Hashtable();

            string _key = headName.Value ?? "";

            string _flag_czfs = cbx_czfs.SelectedValue?.ToString() ?? "";
            string _flag_state = cbx_STATE.SelectedValue?.ToString() ?? "";
            string _id_gys = headGYS.Tag?.ToString() ?? "";
            string _id_pp = txtPP.Tag?.ToString() ?? "";
            string _flag_type = cbx_type.SelectedValue?.ToString() ?? "";

            string _gg = headGG.Value ?? "";
            string _cd = headCD.Value ?? "";
            var _kdrq1 = headKDRQ1.Value;
            var _kdrq2 = headKDRQ2.Value;

            if (!string.IsNullOrEmpty(_key))
            {
                string _id = "";
                // Each single quote in the key is doubled so the text stays inside the quoted
                // literals of the condition built below.
                string _key_sql = _key.Replace("'", "''");

                // An exact match on the multi-barcode list adds that item's id_sp as an extra OR
                // term. An item found under a secondary barcode is then returned even if its own
                // fields do not contain the text.
                var _list = this.Tb_ShopspBLL.Get_MultBarCodeList();

                if (_list != null)
                {
                    _id = _list.Find(t => t.barcode == _key) == null ? null : _list.Find(t => t.barcode == _key).id_sp;
                }
                if (!string.IsNullOrEmpty(_id))
                {
                    // The "___" key carries raw condition text built by SCBuild.Text, matching
                    // name, code, barcode or zjm by substring.
                    ht.Add("___", SCBuild.Text($"(ts.mc like '%{_key_sql}%' or ts.bm like '%{_key_sql}%' or ts.barcode like '%{_key_sql}%' or ts.zjm like '%{_key_sql}%' or ts.id ='{_id.Replace("'", "''")}')"));
                }
                else
                {
                    ht.Add("___", SCBuild.Text($"(ts.mc like '%{_key_sql}%' or ts.bm like '%{_key_sql}%' or ts.barcode like '%{_key_sql}%' or ts.zjm like '%{_key_sql}%')"));
                }
            }



            // The end bound is the day after the end date at midnight, so the whole end day is
            // included. An end value of day D at 15:30 becomes D+1 at 00:00.
            ht.Add("rq_create", SCBuild.Between(_kdrq1, DateTime.Parse(_kdrq2.Date.AddDays(1).ToString())));

            if (!string.IsNullOrEmpty(_flag_czfs))
            {
                ht.Add("flag_czfs", _flag_czfs);
            }
            if (!string.IsNullOrEmpty(_flag_state))
            {
                ht.Add("flag_state", _flag_state);
            }
            if (!string.IsNullOrEmpty(_id_gys))
            {
                ht.Add("id_gys", _id_gys);
            }

            if (!string.IsNullOrEmpty(_id_pp))
            {
                ht.Add("id_pp", _id_pp);
            }

            if (!string.IsNullOrEmpty(_flag_type))
            {
                ht.Add("flag_type", _flag_type);
            }

            if (!string.IsNullOrEmpty(_gg))
            {
                ht.Add("gg", _gg);
            }

            if (!string.IsNullOrEmpty(_cd))
            {
                ht.Add("cd", _cd);
            }

            // The category comes from the tree selection. The root's empty id adds no filter.
            if (!string.IsNullOrEmpty(_id_spfl))
            {
                ht.Add("id_spfl", _id_spfl);

            }

           

            // The grid is masked while the query runs on a worker thread.
            MaskPanel mask = new MaskPanel(this.M2_2, 30, true, "正在查询...");
            BaseResult result =await Task.Run(() =>Tb_ShopspBLL.GetItemList(ht));
            mask.Dispose();


            List<Tb_ShopSPList> list = result.Data as List<Tb_ShopSPList>;

            // If Data is not a list, the previous grid and _query are left as they were.
            if (list == null) return;

            _query.Clear();



            // xh numbers the rows 1 to n in result order. Both delete paths map grid rows back to
            // items through this number.
            int xh = 0;//序号

            foreach (var item in list)
            {
                xh++;
                item.xh = xh.ToString();
                // Each price is rounded to Global.dj_digit places with Digit before display and
                // before the margin calculation.
                item.dj_ls = item.dj_ls.Digit(Global.dj_digit);
                item.dj_jh = item.dj_jh.Digit(Global.dj_digit);
                item.dj_hy = item.dj_hy.Digit(Global.dj_digit);
                item.dj_pf = item.dj_pf.Digit(Global.dj_digit);
                item.dj_ps = item.dj_ps.Digit(Global.dj_digit);

                // Codes are replaced in place by display text, so _query and the export hold
                // labels rather than codes.
                item.flag_state = item.flag_state == "1" ? "正常" : "停用";
                item.flag_type = item.flag_type == "1" ? "普通商品" : "服务商品";
                item.flag_czfs = item.flag_czfs == "0" ? "普通" : (item.flag_czfs == "1" ? "称重" : "计件");

                // A zero retail price gives "0.00%" and avoids dividing by zero. Otherwise, for
                // example, retail 10 and purchase 7.5 give (2.5 / 10) × 100 = 25.00, shown as
                // "25.00%".
                if (item.dj_ls == 0.0000m)
                {

                    item.mll = "0.00%";
                }
                else
                {
                    //利润率
                    decimal _mll = ((item.dj_ls - item.dj_jh) / item.dj_ls) * 100.00m;

                    item.mll = _mll.ToString("f2") + "%";

                }


                _query.Add(item);
            }

            // These image cells are used as column templates. Style.NullValue supplies the icon,
            // because the bound cz value is not an image.
            DataGridViewImageCell Copy_btn = new DataGridViewImageCell();
            Copy_btn.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Copy_btn.Style.Padding = new Padding(1);

            Copy_btn.Tag = "复制";
            Copy_btn.Style.NullValue = Resources.btnCopy;
            Copy_btn.ToolTipText = "复制(F3)";
            DataGridViewImageCell Edit_Btn = new DataGridViewImageCell();
            Edit_Btn.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Edit_Btn.Style.Padding = new Padding(1);
            Edit_Btn.Tag = "编辑";
            Edit_Btn.Style.NullValue = Resources.btnEdit;
            Edit_Btn.ToolTipText = "编辑(F2)";

            DataGridViewImageCell Del_Btn = new DataGridViewImageCell();
            Del_Btn.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Del_Btn.Style.Padding = new Padding(1);
            Del_Btn.Tag = "删除";
            Del_Btn.Style.NullValue = Resources.btnDel;
            Del_Btn.ToolTipText = "删除(Delete)";


            // DisplayIndex 3, 4 and 5 place the copy, edit and delete icons side by side. Only the
            // middle column carries the 操作 header.
            List<DataGridViewImageColumn> imgs = new List<DataGridViewImageColumn>()
                {
                    new DataGridViewImageColumn()
                {
                    DividerWidth = 0,
                    Width = 20,
                    DataPropertyName = "cz", 
                    HeaderText = "", 
                    CellTemplate = Copy_btn,
                     DisplayIndex= 3
                },
                    new DataGridViewImageColumn()
                    {
                        DividerWidth = 0,
                        Width = 20,
                        DataPropertyName = "cz", 
                        HeaderText = "操作", 
                        CellTemplate = Edit_Btn,
                        DisplayIndex= 4
                    },
                    new DataGridViewImageColumn()
                    {
                        DividerWidth = 0,
                        Width = 20,
                        DataPropertyName = "cz", 
                        HeaderText = " ", 
                        CellTemplate = Del_Btn,
                        DisplayIndex= 5
                    }
                };


            // The grid is rebound to _query together with the three image columns.
            M2_2.Fill<Tb_ShopSPList>(_query, false, null, null, null, imgs);


            var dgv = M2_2.dgv;

            // The code treats the columns at positions 30, 31 and 32 as the three image columns
            // and sets their widths by position.
            var _col_idx = 30;    //开始列序号，减少代码改动，插入新列之前的列都可以使用该变量
            dgv.Columns[_col_idx++].Width = 33;         //图片列			
            dgv.Columns[_col_idx++].Width = 43;         //图片列		
            dgv.Columns[_col_idx++].Width = 33;         //图片列

            // The name column is frozen so it stays visible during horizontal scrolling.
            if (dgv.Columns.Contains("mc"))
            {
                dgv.Columns["mc"].Frozen = true;
            }

            // The list header shows the number of rows found.
            M2_1.Text = string.Format("商品列表:({0})", _query.Count);



            // Focus returns to the product box with its text selected, ready for the next search.
            System.Windows.Forms.SendKeys.Flush();
            this.headName.Focus();
            this.headName.txtText.Select(0, headName.Value.Length);
        }


        /// <summary>
        /// Handles form-wide shortcuts before the focused control sees them. Returning true ends
        /// handling. F1, unmatched keys, and F2, F3, Delete or Space without a current row go on to
        /// the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                int index = 0;
                // The first control inside H0's first child is passed as the sender, so its Name
                // picks the case that runs.
                FunctionBar_FunctionClick(H0.Controls[0].Controls[index], new EventArgs());
            }

            if (keyData == Keys.F2)
            {
                if (M2_2.dgv.CurrentRow != null)
                {
                    var _rowIndex = M2_2.dgv.CurrentRow;

                    if (_rowIndex != null)
                    {
                        // These act on the current grid row through the same actions the row icons
                        // use.
                        M2_2.EditAction(_rowIndex.Index);
                        return true;
                    }
                }
            }

            if (keyData == Keys.F3)
            {
                if (M2_2.dgv.CurrentRow != null)
                {
                    var _rowIndex = M2_2.dgv.CurrentRow;

                    if (_rowIndex != null)
                    {
                        M2_2.CopyAction(_rowIndex.Index);
                        return true;
                    }
                }
            }

            if (keyData == Keys.Delete)
            {
                if (M2_2.dgv.CurrentRow != null)
                {
                    var _rowIndex = M2_2.dgv.CurrentRow;

                    if (_rowIndex != null)
                    {
                        M2_2.DeleteAction(_rowIndex.Index);
                        return true;

                    }
                }
            }


            if (keyData == Keys.F7)
            {
                // The new ButtonEx exists only to carry the Name that the function-bar switch
                // matches.
                this.FunctionBar_FunctionClick(new ButtonEx() { Name = "btnAddBulk" }, new EventArgs());

                return true;
            }

            if (keyData == Keys.F8)
            {
                this.FunctionBar_FunctionClick(new ButtonEx() { Name = "btnDeleteBulk" }, new EventArgs());

                return true;
            }

            if (keyData == Keys.F9)
            {
                this.FunctionBar_FunctionClick(new ButtonEx() { Name = "btnExport" }, new EventArgs());
                return true;
            }

            // && binds tighter than ||, so this means Return on the focused search button, or F5
            // anywhere.
            if (keyData == Keys.Return && headSearch.Focused == true || keyData == Keys.F5)
            {
                this.BtnSearch_Click(null, null);
                return true;
            }

            if (keyData == Keys.Space)
            {
                if (M2_2.dgv.CurrentRow != null)
                {
                    var _rowIndex = M2_2.dgv.CurrentRow;

                    if (_rowIndex != null)
                    {
                        var item = _rowIndex.DataBoundItem as Tb_ShopSPList;

                        // Space toggles the bound item's check flag when the current cell is not
                        // in the check column. RefreshEdit before and Refresh after make the grid
                        // show the new value.
                        if (item != null && M2_2.dgv.CurrentCell.OwningColumn.Name != "check")
                        {
                            M2_2.dgv.RefreshEdit();
                            item.check = !item.check;
                            M2_2.dgv.Refresh();
                            return true;
                        }
                    }
                }

            }

            // Ctrl+B jumps to the product box and selects its text, as the tooltip set in Load
            // states.
            if (keyData == (Keys.B | Keys.Control))
            {
                System.Windows.Forms.SendKeys.Flush();
                this.headName.Focus();
                this.headName.txtText.Select(0, headName.Value.Length);
                return true;
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// 编辑分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lab_fl_edit_Click(object sender, EventArgs e)
        {
            // Opens the category editor as a module of the main form. Nothing happens when this
            // form is not hosted in FrmMain.
            FrmMain _frmMain = this.ParentForm as FrmMain;
            if (_frmMain != null) _frmMain.openModule("FrmSpfl_New");
        }

        /// <summary>
        /// 刷新分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lab_fl_refresh_Click(object sender, EventArgs e)
        {
            // Reloads the tree only; the product list is not re-queried.
            BindSPFL();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            BindSPS();
        }

        private void HeadName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Marking the key handled stops the text box from processing the Return itself.
                BtnSearch_Click(null, null);
                headSearch.SelectStyle();
                e.Handled = true;
            }
        }
        private void headCD_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void headGG_KeyDown(object sender, KeyEventArgs e)
        {
        }


        private void HeadName_GotFocus(object sender, EventArgs e)
        {
            CloseOtherDropDown();
        }

      

        private void HeadCZFS_Click(object sender, System.EventArgs e)
        {
            CloseOtherDropDown();
        }

        private void FrmItemList_Activated(object sender, EventArgs e)
        {
            // Activation repaints, then resets the filters' dates and empties the grid through
            // Init.
            this.Refresh();
            Init();
        }

        private void FrmItemList_Deactivate(object sender, EventArgs e)
        {
            // Deactivation unbinds the grid, resets it and closes any open dropdown.
            M2_2.dgv.DataSource = null;
            Init();

            this.CloseOtherDropDown();
        }

        private void FrmItemList_Leave(object sender, EventArgs e)
        {
            // Leaving the form unbinds the grid and closes dropdowns, without resetting the dates.
            M2_2.dgv.DataSource = null;

            this.CloseOtherDropDown();
        }
    }
}
