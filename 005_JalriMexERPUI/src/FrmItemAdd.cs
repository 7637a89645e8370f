/*
 * Runs an item entry form: it sets up searchable dropdowns for category (a tree), supplier, unit
 * and brand, and keeps the pinyin-initials field in step with the name field. Picking an entry in
 * a dropdown writes its text to the control, stores its id in a field such as id_gys or id_dw, and
 * moves focus to the next field. Every dropdown and every editor calls back into
 * CloseOtherDropDown, so opening one menu closes the rest. The package grid DgvMultPkg has a
 * floating unit dropdown, Dbz_Dw_Menu, that shares the DataSource_Dw unit table with txtDw.
 * Choosing a pricing mode or creating a row in that grid asks CreateNewBarcodeAsync for a barcode
 * and writes it to the row's bm and barcode cells, with dbz_newBarcode holding the latest value.
 */
#region

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using JalriMex.PinYin;
using JalriMex.ERP.IBLL;
using JalriMex.CcTool;
using static JalriMex.ERP.Utility.DataGridViewExtensions;
using System.Drawing;

#endregion

namespace JalriMex.ERP.UI
{
    public partial class FrmItemAdd : FrmBase
    {
        #region Properties

        /// <summary>
        ///     页面操作类型
        /// </summary>
        public string operType { get; set; }

        #endregion
        public IBLL.ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public IBLL.IpubSyncServBLL IpubSyncServBLL { get; set; }
        public IBLL.IDataSyncBLL ServiceBLL { get; set; }
        public string itemId { get; set; }
        private bool is_save = false;
        private bool selectdata = false; 
        /// <summary>
        /// A click on the form itself closes any open dropdown.
        /// </summary>
        private void FrmSP_Add_Click(object sender, EventArgs e)
        {
            CloseOtherDropDown();
        }
        /// <summary>
        /// Closes every UCSearch and UCTreeViewSearch menu found among the form's controls, then
        /// the package-grid unit menu. That menu is a field created in InitDBZ_DW, so it is handled
        /// on its own; the null check covers calls made before it exists. It is hidden as well as
        /// closed.
        /// </summary>
        public void CloseOtherDropDown()
        {
            Controls.Find<UCSearch>(true).ForEach(t => { t.DropDownMenu.CloseMenu(); });
            Controls.Find<UCTreeViewSearch>(true).ForEach(t => { t.DropDownMenu.CloseMenu(); });
            if (Dbz_Dw_Menu != null && Dbz_Dw_Menu.Visible)
            {
                Dbz_Dw_Menu.CloseMenu();
                Dbz_Dw_Menu.Visible = false;
            }
        }

        /// <summary>
        /// Open menus are closed before the form closes.
        /// </summary>
        private void FrmSP_Add_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseOtherDropDown();
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {
            CloseOtherDropDown();
        }

        /// <summary>
        /// Sets up the category tree search, 300 wide. Selecting a node stores its Id in id_spfl
        /// and moves focus to txt_zjm. The refresh button rebuilds the tree. The add button only
        /// shows a message and then raises the form's Click event.
        /// </summary>
        private void InitSPFL()
        {
            var nodeWidth = 300;
            txtSPFL.MenuWidth = nodeWidth;
            txtSPFL.DropDownMenu.KeyDown += (o, e) =>
            {
                // When a value is required but still empty, Enter keeps focus on the dropdown, and
                // Handled = false lets the key pass on.
                if (e.KeyData == Keys.Return)
                {
                    if (txtSPFL.DropDownMenu.Need_flag && string.IsNullOrEmpty(txtSPFL.Value))
                    {
                        txtSPFL.DropDownMenu.Focus();
                        e.Handled = false;
                    }
                }
            };

            txtSPFL.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                txtSPFL.OpenMenu(txtSPFL.Value);
                // The tree is fully expanded each time it opens.
                txtSPFL.TreeView.ExpandAll();
                txtSPFL.Focus();
            };

            txtSPFL.UCTreeView.SelectCallBack += data =>
            {
                txtSPFL.Value = data.Text;
                id_spfl = data.Id;

                txtSPFL.CloseMenu();
                txt_zjm.Focus();
            };

            txtSPFL.CloseOtherDropDown = () => CloseOtherDropDown();

            txtSPFL.DropDownMenu.CloseOtherEvent += () => CloseOtherDropDown(); //关闭其他控件的下拉菜单

            txtSPFL.DropDownMenu.TreeView.UpdateEvent += () =>
            {
                // The tree is emptied first, so GetData_Spfl fills it from scratch.
                txtSPFL.TreeView.Nodes.Clear();
                GetData_Spfl(txtSPFL.TreeView);
            }; //默认刷新按钮,刷新数据

            txtSPFL.DropDownMenu.TreeView.AddEvent += () =>
            {
                MessageBox.Show("暂无实现");
                OnClick(null);
            }; //默认新增按钮

            //依据数据表取得默认值
            GetData_Spfl(txtSPFL.TreeView);
        }

        /// <summary>
        /// Sets up the supplier grid dropdown, 650 wide. As async void, it returns to its caller at
        /// the first await, so the column hiding and every event hook below only take effect once
        /// GetData_Gys has finished.
        /// </summary>
        private async void InitGYS()
        {
            txtGYS.Dgv.AllowUserToResizeRows = false;
            txtGYS.DropDownMenu.Width = 650;
            txtGYS.DropDownMenu.MenuWidth = 650;
            // On selection the control hands back the Id and 名称 columns; keyword search matches
            // against 编码, 名称 and zjm.
            txtGYS.DropDownMenu.CallBackColumns = "Id,名称";
            txtGYS.DropDownMenu.KeyWordsFilter = "编码,名称,zjm"; //设置关键字查询对应的字段名称
            var dt = await GetData_Gys();
            txtGYS.Dgv.DataSource = dt;
            // On first load the first and last visible columns are hidden by position, whatever
            // their names.
            txtGYS.Dgv.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.Displayed)
                .Visible = false;
            txtGYS.Dgv.Columns.GetFirstColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.Displayed)
                .Visible = false;
            txtGYS.DropDownMenu.RowFilterVisible = true;
            txtGYS.DropDownMenu.MenuHeight -= 20;
            txtGYS.DropDownMenu.Need_flag = false;

            // After the supplier step, a Tab is sent and focus jumps to the unit dropdown, the
            // same as after a selection.
            txtGYS.DropDownMenu.NextTodoAction = k =>
            {
                SendKeys.SendWait("{Tab}");
                txtDw.DropDownMenu.Focus();
                return "";
            };

            txtGYS.DropDown.SelectChanged += data =>
            {
                txtGYS.Value = data.Text;
                id_gys = data.Id;
                txtGYS.CloseMenu();

                SendKeys.SendWait("{Tab}");
                txtDw.DropDownMenu.Focus();
            };

            txtGYS.CloseOtherDropDown = () => CloseOtherDropDown();

            txtGYS.DropDownMenu.CloseOtherEvent += () => CloseOtherDropDown(); //关闭其他控件的下拉菜单

            txtGYS.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                txtGYS.DropDownMenu.OpenMenu(txtGYS.Value);
                txtGYS.Focus();
            };

            // Refresh hides fixed column indexes 0 and 7, so the reloaded supplier table needs at
            // least eight columns.
            txtGYS.DropDown.UpdateEvent += async () =>
            {
                var dt1 = await GetData_Gys();
                // Setting null first drops the old binding and its columns before the new table
                // binds.
                txtGYS.Dgv.DataSource = null;

                txtGYS.Dgv.DataSource = dt1;
                txtGYS.Dgv.Columns[0].Visible = false;
                txtGYS.Dgv.Columns[7].Visible = false;
                txtGYS.DropDownMenu.RowFilterVisible = true;
            }; //默认刷新按钮,刷新数据

            txtGYS.DropDown.AddEvent += () =>
            {
            }; //默认新增按钮
        }

        /// <summary>
        /// Sets up the unit dropdown, with a menu 60 pixels narrower than the control. The unit
        /// table is fetched only when DataSource_Dw is still null; InitDBZ_DW reads and fills the
        /// same field, so whichever runs first loads it.
        /// </summary>
        private async void InitDw()
        {
            #region 单位        
            //第一次初始化，当前界面的下拉菜单

            txtDw.DropDownMenu.Width = txtDw.Width - 60;
            txtDw.DropDownMenu.MenuWidth = txtDw.Width - 60;
            txtDw.DropDownMenu.Width = txtDw.Width - 60;
            txtDw.Dgv.AllowUserToResizeRows = false;

            if (DataSource_Dw == null)
            {
                DataSource_Dw = await GetData_Dw();
            }

            txtDw.Dgv.DataSource = DataSource_Dw;
            txtDw.DropDownMenu.CallBackColumns = "id,单位";
            txtDw.DropDownMenu.KeyWordsFilter = "单位,zjm";
            txtDw.Dgv.ColumnHeadersVisible = false;
            // Column 0 (the id) and column 2 are hidden with headers off, so only the unit name
            // shows; the table needs at least three columns.
            txtDw.Dgv.Columns[0].Visible = false;
            txtDw.Dgv.Columns[2].Visible = false;
            txtDw.DropDownMenu.RowFilterVisible = true;
            txtDw.DropDown.btnAdd.Width = 48;
            txtDw.DropDown.btnRefresh.Width = 48;
            // Unlike the supplier and brand steps, this next-step action moves no focus.
            txtDw.DropDownMenu.NextTodoAction = k => { return ""; };
            txtDw.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                txtDw.DropDownMenu.OpenMenu(txtDw.Value);
                txtDw.Focus();
            };

            // Selection stores the unit id in id_dw, flushes pending keystrokes and moves focus to
            // txtYXQ with all of its text selected, ready to be overwritten.
            txtDw.DropDown.SelectChanged += data =>
            {
                txtDw.Value = data.Text;
                id_dw = data.Id;
                txtDw.DropDownMenu.Menu.Close();
                SendKeys.Flush();
                txtYXQ.txtText.Focus();
                txtYXQ.txtText.Select(0, txtYXQ.Value.Length);
            };
            txtDw.CloseOtherDropDown = () => CloseOtherDropDown();

            txtDw.DropDownMenu.CloseOtherEvent += () => CloseOtherDropDown(); //关闭其他控件的下拉菜单

            // Refresh binds the new table only to txtDw. DataSource_Dw, which the package grid's
            // menu shows, keeps its earlier rows.
            txtDw.DropDown.UpdateEvent += async () =>
            {
                var dt = await GetData_Dw();
                txtDw.Dgv.DataSource = null;
                txtDw.Dgv.DataSource = dt;
                txtDw.Dgv.ColumnHeadersVisible = false;
                txtDw.Dgv.Columns[0].Visible = false;
                txtDw.Dgv.Columns[2].Visible = false;
                txtDw.DropDownMenu.RowFilterVisible = true;
                txtDw.DropDown.btnAdd.Width = 48;
                txtDw.DropDown.btnRefresh.Width = 48;
            }; //默认刷新按钮,刷新数据

            txtDw.DropDown.AddEvent += () =>
            {
            };
            #endregion
        }
        /// <summary>
        /// Sets up the brand dropdown the same way as the unit one. It loads fresh data every time
        /// rather than sharing a cached table, and it sends focus on to txt_gg with that field's
        /// text selected, both after a selection and through the next-step action.
        /// </summary>
        private async void InitPP()
        {

            #region 品牌
            txtPP.DropDownMenu.Width = txtPP.Width - 60;
                txtPP.DropDownMenu.MenuWidth = txtPP.Width - 60;
                txtPP.DropDownMenu.Width = txtPP.Width - 60;
                txtPP.Dgv.AllowUserToResizeRows = false;
            //第一次初始化，当前界面的下拉菜单
            txtPP.DropDownMenu.CallBackColumns = "id,品牌";
            txtPP.DropDownMenu.KeyWordsFilter = "品牌,zjm";

            var dt = await GetData_PP();
            txtPP.Dgv.DataSource = dt;
            txtPP.Dgv.Columns[0].Visible = false;
            txtPP.Dgv.Columns[2].Visible = false;
            txtPP.Dgv.ColumnHeadersVisible = false;
            txtPP.DropDownMenu.RowFilterVisible = true;
            txtPP.DropDown.btnAdd.Width = 48;
            txtPP.DropDown.btnRefresh.Width = 48;
            txtPP.DropDownMenu.Need_flag = false;

            txtPP.DropDownMenu.NextTodoAction = k =>
            {
                SendKeys.SendWait("{Tab}");
                txt_gg.txtText.Focus();
                txt_gg.txtText.Select(0, txt_gg.Value.Length);
                return "";
            };
            txtPP.SearchClick += (e, v) =>
            {
                CloseOtherDropDown();
                txtPP.DropDownMenu.OpenMenu(txtPP.Value);
                // After the menu opens, a Tab is sent and focus is then taken back to txtPP with
                // its text selected.
                SendKeys.SendWait("{Tab}");
                txtPP.Focus();
                txtPP.Select(0, txtPP.Value.Length);
            };
            txtPP.DropDown.SelectChanged += data =>
            {
                txtPP.Value = data.Text;
                id_pp = data.Id;
                txtPP.DropDownMenu.Menu.Close();
                SendKeys.SendWait("{Tab}");
                txt_gg.txtText.Focus();
                txt_gg.txtText.Select(0, txt_gg.Value.Length);
            };

            txtPP.CloseOtherDropDown = () => CloseOtherDropDown();
            txtPP.DropDownMenu.CloseOtherEvent += () => CloseOtherDropDown(); //关闭其他控件的下拉菜单

            txtPP.DropDown.UpdateEvent += async () =>
            {
                var dt1 = await GetData_PP();
                txtPP.Dgv.DataSource = null;
                txtPP.Dgv.DataSource = dt1;
                txtPP.Dgv.Columns[0].Visible = false;
                txtPP.Dgv.Columns[2].Visible = false;
                txtPP.Dgv.ColumnHeadersVisible = false;
                txtPP.DropDownMenu.RowFilterVisible = true;
                txtPP.DropDown.btnAdd.Width = 48;
                txtPP.DropDown.btnRefresh.Width = 48;
            }; //默认刷新按钮,刷新数据
            txtPP.DropDown.AddEvent += () =>
            {
               
            }; //默认新增按钮

            #endregion
        }

        /// <summary>
        /// The first call discards its result and only runs the helper once before any typing.
        /// </summary>
        private void InitName()
        {
            WordsHelper.GetFirstPinyin("1");

            // Every change to the name recomputes txt_zjm from the whole name, which overwrites
            // any hand edit made to txt_zjm.
            txtName.txtText.TextChanged += (e, v) => txt_zjm.Value = WordsHelper.GetFirstPinyin(txtName.Value);
        }

        /// <summary>
        /// Gives every TextBoxEx, ComboBoxEx and NumericEx found under the form an action that
        /// closes open dropdowns. Each NumericEx also takes its Digit setting from Global.dj_digit.
        /// Only controls that exist when this runs are covered.
        /// </summary>
        private void InitSelfDefinedAction()
        {
            Controls.Find<TextBoxEx>(true).ForEach(t => t.SelfDefinedAction = () => { CloseOtherDropDown(); });
            Controls.Find<ComboBoxEx>(true).ForEach(t => t.SelfDefinedAction = () => { CloseOtherDropDown(); });
            Controls.Find<NumericEx>(true).ForEach(t =>
            {
                t.SelfDefinedAction = () => { CloseOtherDropDown(); };
                t.Digit = Global.dj_digit;
            });
        }

        /// <summary>
        /// Creates one floating unit dropdown for the whole package grid and hooks the grid events
        /// that open it, filter it and write back its choice. Dbz_Dw_Menu is assigned before the
        /// await, so CloseOtherDropDown can already reach it while the unit table loads.
        /// </summary>
        private async void InitDBZ_DW() //计量包装_计量单位　设置下拉框
        {
            Dbz_Dw_Menu = new UCDataGridViewDropDown();
           
            if (DataSource_Dw == null)
            {
                DataSource_Dw = await GetData_Dw();
            }
            Dbz_Dw_Menu.Dgv.DataSource = DataSource_Dw;
            Dbz_Dw_Menu.CallBackColumns = "id,单位";
            Dbz_Dw_Menu.KeyWordsFilter = "单位,zjm";
            Dbz_Dw_Menu.Width = 200;
            Dbz_Dw_Menu.Dgv.Width = 200;
            Dbz_Dw_Menu.DropDown.Width = 200;
            Dbz_Dw_Menu.Dgv.AllowUserToResizeRows = false;
            Dbz_Dw_Menu.Dgv.ColumnHeadersVisible = false;
            Dbz_Dw_Menu.DropDown.btnAdd.Width = 48;
            Dbz_Dw_Menu.DropDown.btnRefresh.Width = 48;

            // Any click on the grid closes the unit menu. CellClick opens it again when the click
            // lands in the unit column.
            DgvMultPkg.dgv.Click += DgvMultPkg_Click;

            //设置下拉菜单值回传
            Dbz_Dw_Menu.DropDown.SelectChanged += Dbz_Dw_Menu_SelectChanged;

            DgvMultPkg.dgv.CellClick += DgvMultPkg_CellClick;

            //绑定编辑器
            DgvMultPkg.dgv.EditingControlShowing += DgvMultPkg_Dw_EditingControlShowing;

            //当前单元格值改变,用于回填
            DgvMultPkg.dgv.CellValueChanged += DgvMultPkg_CellValueChanged;

            // DwColumnIndex, which CellPainting compares against, is looked up by name only when
            // the grid already has columns; otherwise it keeps its previous value.
            if (DgvMultPkg.dgv.Columns.Count > 0)
            {
                DwColumnIndex = DgvMultPkg.dgv.Columns["mc_dw"].Index;
            }

            // A newly created package row gets a generated barcode straight away.
            DgvMultPkg.CreateAction = rowIndex =>
            {
                CreateNewBarcode_DBZ(rowIndex);
                return "";
            };
        }
        private void DgvMultPkg_Click(object sender, EventArgs e)
        {
            Dbz_Dw_Menu.CloseMenu();
        }
        /// <summary>
        /// Generates a barcode for a package row from the pricing mode shown in its mc_czfs cell.
        /// The row is skipped when that cell has no formatted value.
        /// </summary>
        private async void CreateNewBarcode_DBZ(int rowIndex)
        {
            var dgv = DgvMultPkg.dgv;
            var flag_czfs_cel = DgvMultPkg.dgv.Rows[rowIndex].Cells["mc_czfs"].FormattedValue;
            if (flag_czfs_cel == null)
            {
                return;
            }

            var flag_czfs = Get_flag_czfs(flag_czfs_cel.ToString());
            var xh_cel = DgvMultPkg.dgv.Rows[rowIndex].Cells["xh"].FormattedValue;
            // A barcode is requested for every mode; only modes 1 and 2 go through the clash check
            // below.
            var value = await CreateNewBarcodeAsync(flag_czfs.ToString(), this);
            if (flag_czfs == 1 || flag_czfs == 2)
            {
                // For modes 1 and 2 the cells are written only when the grid is bound to a
                // SortableBindingList of Tb_SPMultPkgBody.
                if (dgv.DataSource is SortableBindingList<Tb_SPMultPkgBody> body)
                {
                    if (
                        body.Where(t => t.barcode == value.barcode).FirstOrDefault() == null)
                    {
                        // dbz_newBarcode is shared state. DgvMultPkg_CellValueChanged sets it to
                        // the value of any bm or barcode cell that changes.
                        dbz_newBarcode = value.barcode;
                    }
                    else
                    {
                        // When the generated code is already used by a row, it is offset by the
                        // row's xh minus 1: code 2000010 with xh 3 gives 2000012. Both values must
                        // parse as long integers.
                        dbz_newBarcode = (long.Parse(value.barcode) + long.Parse(xh_cel.ToString()) - 1).ToString();
                    }

                    dgv["bm", rowIndex].Value = dbz_newBarcode;
                    dgv["barcode", rowIndex].Value = dbz_newBarcode;
                }
            }
            else
            {
                dbz_newBarcode = value.barcode;
                dgv["bm", rowIndex].Value = dbz_newBarcode;
                dgv["barcode", rowIndex].Value = dbz_newBarcode;
            }

        }
        private void DgvMultPkg_Dw_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var columName = DgvMultPkg.dgv.CurrentCell.OwningColumn.Name;
            // The editing control is reused between cells, so the unit search is taken off it
            // first and put back only for the unit cell: it runs once per change, and only there.
            if (e.Control is TextBox box) box.TextChanged -= DgvMultPkg_Dw_TextChanged;

            if (columName.Equals("mc_dw"))
            {
                var tb = (TextBox)e.Control; //当前编辑单元格的对象              
                if (tb == null)
                {
                    return;
                }

                // The unit cell's editor now filters Dbz_Dw_Menu by its trimmed text as the user
                // types.
                tb.TextChanged += DgvMultPkg_Dw_TextChanged;
                return;
            }
        }
        private void DgvMultPkg_Dw_TextChanged(object sender, EventArgs e)
        {
            var keyword = ((TextBox)sender).Text.Trim();
            Dbz_Dw_Menu.SearchByKeyword(keyword);
        }
        /// <summary>
        /// Custom-draws the unit column's body cells (the header row, index -1, is skipped). Each
        /// cell gets its background, a 2-pixel grid-colour line down the right edge and along the
        /// bottom, a down-arrow image at the right end, and its text at 5,10 from the top-left
        /// corner. Handled = true stops the default drawing.
        /// </summary>
        private void DgvMultPkg_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == DwColumnIndex)
            {
                var dgv = DgvMultPkg.dgv;
                var text = dgv.Rows[e.RowIndex].Cells["mc_dw"].Value;

                var downImage = Properties.Resources.btnDown1;
                var textStr = (text == null ? "" : text.ToString());
                var index = dgv.Columns["mc_dw"].Width;
                // The arrow's x is the cell's X plus the column width minus the image width. Its
                // size comes from the cell height: with X 100, width 120, image 20 and height 36,
                // it sits at x 200, 21 wide and 24 tall, 6 below the top.
                var downRect = new Rectangle(e.CellBounds.X + index - downImage.Width, e.CellBounds.Y + 6,
                    e.CellBounds.Height - 15, e.CellBounds.Height - 12);

                using (Brush borderLineColorBrush = new SolidBrush(dgv.GridColor))
                {
                    using (Brush backGroundBrush = new SolidBrush(e.CellStyle.BackColor))
                    {
                        using (var borderPen = new Pen(borderLineColorBrush, 2))
                        {
                            e.Graphics.FillRectangle(backGroundBrush, e.CellBounds);
                            var p1 = new Point(e.CellBounds.Left + e.CellBounds.Width,
                                e.CellBounds.Top);
                            var p2 = new Point(e.CellBounds.Left + e.CellBounds.Width,
                                e.CellBounds.Top + e.CellBounds.Height);
                            var p3 = new Point(e.CellBounds.Left,
                                e.CellBounds.Top + e.CellBounds.Height);
                            var ps = new[] { p1, p2, p3 };
                            e.Graphics.DrawLines(borderPen, ps);
                            e.Graphics.DrawImage(downImage, downRect);
                            e.Graphics.DrawString(textStr, DrawFont, Brushes.Black, e.CellBounds.Left + 5,
                                e.CellBounds.Top + 10, StringFormat.GenericTypographic);
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writing the chosen unit into the current cell raises CellValueChanged, which writes
        /// SelectedDw again and calls Dw_JZ_Update.
        /// </summary>
        private void Dbz_Dw_Menu_SelectChanged(DistinctKeyValue data)
        {
            Dbz_Dw_Menu.CloseMenu();
            var dgv = DgvMultPkg.dgv;
            SelectedDw = data.Text;


            dgv.CurrentCell.Value = SelectedDw;

            JumpToVisibleColumn(dgv, 2);
        }

        /// <summary>
        ///     //计量包装,选择值后回填
        /// </summary>
        private void DgvMultPkg_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            var dgv = DgvMultPkg.dgv;
            var columnName = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name; //列名称

            if (columnName == "")
            {
                return;
            }

            if (columnName == "mc_dw")
            {
                // The cell always ends up holding the last unit picked from the dropdown, so typed
                // text only filters the menu and is never kept.
                dgv[columnName, e.RowIndex].Value = SelectedDw;
                Dw_JZ_Update();
                return;
            }
            if (columnName == "bm" || columnName == "barcode")
            {
                // An edit to bm or barcode is kept and becomes the last barcode, as a generated one
                // does, so hand-typed values in these columns stick.
                dbz_newBarcode = Convert.ToString(dgv[columnName, e.RowIndex].Value);
            }
        }

        /// <summary>
        /// Opens the unit menu just under a clicked unit cell and closes it for any other cell. The
        /// position adds the fixed offsets 22 and 55 + 106 to the form's Left and Top, so it
        /// depends on where the grid sits in the form. With Left 100 and rect.Left 300, left is
        /// 422; with Top 50, rect.Top 40 and height 30, top is 281.
        /// </summary>
        private void DgvMultPkg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = DgvMultPkg.dgv;
            if (dgv.CurrentCell == null || !dgv.CurrentCell.OwningColumn.Name.Equals("mc_dw"))
            {
                Dbz_Dw_Menu.CloseMenu();
                return;
            }
            var rect = dgv.GetCellDisplayRectangle(dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex, false); //列索引，行索引,当前行
            var left = Left + 22 + rect.Left;
            var top = Top + rect.Top + rect.Height + 55 + 106;

            Dbz_Dw_Menu.DropDown.BringToFront();
            Dbz_Dw_Menu.OpenMenu(left, top, "");

            // On every open, the width is reset to 150, replacing the 200 set in InitDBZ_DW, and
            // the id column and column 2 are hidden again.
            Dbz_Dw_Menu.DropDown.Width = 150;
            Dbz_Dw_Menu.Dgv.Columns[0].Visible = false;
            Dbz_Dw_Menu.Dgv.Columns[2].Visible = false;
        }

        /// <summary>
        ///     计量包装商品_包装方式
        /// </summary>
        private void DgvMultPkg_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The mode editor combo box is reused between cells, so the handler is removed before
            // it is added; this way it is attached once.
            if (DgvMultPkg.dgv.CurrentCell.OwningColumn.DataPropertyName == "flag_czfs")
            {
                var cbo = (ComboBox)e.Control;
                cbo.SelectedIndexChanged -= FrmSP_Add_SelectedIndexChanged;
                cbo.SelectedIndexChanged += FrmSP_Add_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// 计量商品,包装方式
        /// </summary>
        private async void FrmSP_Add_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs the same barcode generation as CreateNewBarcode_DBZ, but takes the mode from
            // the chosen combo box item instead of the cell's formatted value.
            var dgv = DgvMultPkg.dgv;
            var rowIndex = dgv.CurrentCell.RowIndex;

            if (rowIndex < 0)
            {
                return;
            }
            var cbo = (sender as ComboBox); //当前编辑单元格的对象

            if (cbo == null)
            {
                return;
            }

            if (cbo.SelectedItem == null)
            {
                return;
            }
            var s = cbo.SelectedItem.ToString();
            // Items whose text holds none of the three mode labels are ignored.
            if (!s.Contains("普通") && !s.Contains("称重") && !s.Contains("计件"))
            {
                return;
            }

            // The mode is the text after the last '=', with '}' removed and trimmed: an item
            // ending "= 2 }" gives "2".
            var flag_czfs = s.Split('=').Last().Replace("}", "").Trim();
            flag_czfs_old = flag_czfs;
            var value = await CreateNewBarcodeAsync(flag_czfs, cbo);
            if (flag_czfs == "1" || flag_czfs == "2")
            {
                if (dgv.DataSource is SortableBindingList<Tb_SPMultPkgBody> body)
                {
                    // xh is read from the cell's raw Value, which must be non-null and numeric
                    // whenever the generated code clashes.
                    var xh = dgv["xh", rowIndex].Value.ToString();

                    if (
                        body.Where(t => t.barcode == value.barcode).FirstOrDefault() == null)
                    {
                        dbz_newBarcode = value.barcode;
                    }
                    else
                    {
                        dbz_newBarcode = (long.Parse(value.barcode) + long.Parse(xh) - 1).ToString();
                    }

                    dgv["bm", rowIndex].Value = dbz_newBarcode;
                    dgv["barcode", rowIndex].Value = dbz_newBarcode;
                }
            }
            else
            {
                dbz_newBarcode = value.barcode;
                dgv["bm", rowIndex].Value = dbz_newBarcode;
                dgv["barcode", rowIndex].Value = dbz_newBarcode;
            }
        }

        #region 字段

        /// <summary>
        /// Unit table shared by txtDw and Dbz_Dw_Menu; null means it has not been loaded yet.
        /// </summary>
        private DataTable DataSource_Dw;
        /// <summary>
        /// One dropdown reused for every unit cell in DgvMultPkg; it is null until InitDBZ_DW runs.
        /// </summary>
        private UCDataGridViewDropDown Dbz_Dw_Menu;
        #endregion

        #region 控件

        private System.ComponentModel.IContainer components;
        private LabelEx LbBasicInfo;
        private LabelEx LbMultiPackage;
        private LabelEx LbMultiBarcode;
        private Panel PanelHead;
        private Label btnExit;
        private Header headPanel1;
        private RadioButtonEx ckSaveAndAddNew;
        private RadioButtonEx ckSaveAndCopy;
        private TabPage tabPage3;
        private DataGridViewEx DgvMultBM;
        private TextBoxExRequired txt_barcode_ext;
        private LabelEx labelEx3;
        private TabPage tabPage2;
        private ComboBoxEx txt_dw_jz;
        private PanelEx panelEx1;
        /// <summary>
        /// Package grid; its handlers address the columns mc_dw, mc_czfs, flag_czfs, xh, bm and
        /// barcode by name.
        /// </summary>
        private DataGridViewEx DgvMultPkg;
        private LabelEx labelEx2;
        private TabPage tabPage1;
        private RadioButtonEx ck_flag_bh;
        private NumericEx txt_sl_bh_minsale;
        private NumericEx txt_bhzq;
        private NumericEx txt_je_qc;
        private NumericEx txt_cb_qc;
        private NumericEx txt_sl_qc;
        private LabelEx labelEx5;
        private NumericEx txt_sl_kc_max;
        private NumericEx txt_sl_kc_min;
        private TextBoxEx txtXXS;
        private RadioButtonEx ck_flag_dayclear;
        private RadioButtonEx ck_flag_nozk;
        private RadioButtonEx ck_flag_nojf;
        private TextBoxEx txtJXS;
        private UCSearch txtDw;
        private UCSearch txtPP;
        private TextBoxEx txt_lykd_cx;
        private LabelEx labelEx19;
        private LabelEx labelEx20;
        private TextBoxEx txt_lykd;
        private TextBoxEx txtName;
        private LabelEx labelEx12;
        private TextBoxEx txtBarcode;
        private LabelEx labelEx10;
        private TextBoxEx txtBM;
        private LabelEx labelEx7;
        /// <summary>
        /// Filled from txtName's text by InitName each time the name changes.
        /// </summary>
        private TextBoxEx txt_zjm;
        private NumericEx txt_dj_pf3;
        private NumericEx txt_dj_pf4;
        private NumericEx txt_dj_ps;
        private NumericEx txt_dj_pf2;
        private NumericEx txt_dj_hy2;
        private NumericEx txt_dj_hy3;
        private NumericEx txt_dj_pf;
        private NumericEx txt_dj_hy;
        private NumericEx txt_dj_jh;
        private NumericEx txt_dj_ls;
        private LabelEx labelEx9;
        private TextBoxEx txt_bz;
        private TextBoxEx txtWeight;
        private TextBoxEx txt_cd;
        private PictureBox picImage;
        private TextBoxEx txtYXQ;
        private TextBoxEx txt_gg;
        private LabelEx btnCreateBarcode;
        private LabelEx labelEx1;
        private TabControlEx tabEx;
        private UCSearch txtGYS;
        private UCTreeViewSearch txtSPFL;
        private LabelEx labelEx16;
        private TextBoxEx txtMLL;
        private Label label1;
        private Label labelstatus;
        private ButtonExEx btnSave;
        private ButtonExEx buttonExEx1;
        private ButtonExEx btnAddPackage;
        private ButtonExEx btnAddBarcord;
        private ButtonExEx btnDelete;
        private DateTimeExEx txt_scrq;
        private Label lbl_1;
        private Label lbl_3;
        private Label lbl_2;
        private ButtonExEx btnAddPic;
        private LabelEx labelEx4;
        private ComboBox txt_flag_czfs_cbx;
        private Label lbl_jlfs;
        private Label lbl_txtSPLX;
        private LabelEx labelEx6;
        private ComboBox txtSPLX_cbx;
        private Label label2;
        private LabelEx labelEx8;
        private ComboBox txtStatus_cbx;
        private Label lbl_czfs;
        private Label lbl_weight;
        private Label lbl_pic;
        private Label lbl_type;
        private Label label3;
        #endregion
    }
}
