/*
 * Builds and wires the item add/edit form: the constructor chains the input fields so that
 * pressing Enter moves focus along a fixed path, and the Load handler reads the price-control
 * parameter, fills the combo boxes, runs the Init* routines and sets the first focus. The
 * multi-package grid is driven by btnAddPackage_Click. It awaits getcombox, which also reloads
 * data_dw, then builds a row with the next sequence number, a new barcode and a default unit. It
 * adds the row to DataSource_MultPkg, refills the grid and calls Dw_JZ_Update, which rebuilds the
 * weighing-unit list from the unit names now in the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZXing;
using JalriMex.ERP.Model;
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Utility;

namespace JalriMex.ERP.UI
{
    public partial class FrmItemAdd : FrmBase
    {
        //tab页的索引
        private int SelectTabIndex { get; set; } = 1;

        //价格控制
        string pricectl = "";

        //tabPage的文字前景色
        System.Drawing.Color SelectedColor = System.Drawing.Color.FromArgb(77, 128, 244);
        System.Drawing.Color NotSelectedColor = System.Drawing.Color.FromArgb(46, 46, 46);

        //tabPage的文字字体
        System.Drawing.Font SelectedFont = new System.Drawing.Font("微软雅黑", 14, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Pixel);
        System.Drawing.Font NotSelectedFont = new System.Drawing.Font("微软雅黑", 14, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Pixel);

        /// <summary>
        /// Starts with empty Id and Text, so readers never see null before a real value is
        /// assigned.
        /// </summary>
        public DistinctKeyValue clsInfo { get; set; } = new DistinctKeyValue() { Id = "", Text = "" };

        System.Drawing.Font DrawFont = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Regular);
        /// <summary>
        /// Reset after each grid refill to the index of the "mc_dw" column.
        /// </summary>
        int DwColumnIndex = 1;

        //包装单位-选中
        string SelectedDw = "";
        //包装量改变临时记录单位改变之前的值
        string flag_czfs_old = "";

        //多包装商品数据
        List<Tb_SPMultPkgBody> DataSource_MultPkg = new List<Tb_SPMultPkgBody>();

        //检斤单位
        Dictionary<string, object> Data_JZDW = new Dictionary<string, object>();

        //单位信息
        List<tb_dw> data_dw = new List<tb_dw>();

        /// <summary>
        /// Bound to DgvMultBM in the Load handler.
        /// </summary>
        List<Tb_SPMultiBarcodeBody> MultiBarcodeList = new List<Tb_SPMultiBarcodeBody>();

        List<string> BarcodeList = new List<string>();

        //当前多包装商品页生成条码时使用的中转条码
        string dbz_newBarcode = "";

        /// <summary>
        /// id_spfl is passed to AutoSelectNode when the category menu is reopened, so the current
        /// category node gets preselected.
        /// </summary>
        private string id_spfl = string.Empty;
        private string id_gys = string.Empty;
        private string id_dw = string.Empty;
        private string id_pp = string.Empty;

        decimal default_mll = 41.18M;

        /// <summary>
        /// Only styles the margin box and attaches keyboard handlers here; data loading waits for
        /// the Load event.
        /// </summary>
        public FrmItemAdd()
        {
            InitializeComponent();

            #region 商品毛利控件及焦点事件设置
            // The margin field is greyed, disabled and right-aligned, so it only displays a
            // computed value; its text box is made 2 pixels narrower than its parent.
            System.Drawing.Color shipumaolibackcolor = Color.FromArgb(242, 242, 242);
            this.txtMLL.txtText.BackColor = shipumaolibackcolor;
            this.txtMLL.txtText.Parent.BackColor = shipumaolibackcolor;
            this.txtMLL.txtText.Enabled = false;
            this.txtMLL.txtText.TextAlign = HorizontalAlignment.Right;
            this.txtMLL.txtText.Size = new Size(this.txtMLL.txtText.Parent.Size.Width - 2, this.txtMLL.txtText.Parent.Size.Height);
            #endregion

            #region Enter
            // These handlers are declared elsewhere; the anonymous delegates below cover the
            // fields whose Enter logic is short.
            this.txt_gg.txtText.KeyDown += Txt_gg_KeyDown;
            this.txt_lykd.txtText.KeyDown += txt_lykd_KeyDown;
            this.txt_cd.txtText.KeyDown += txt_cd_KeyDown;
            this.txt_sl_bh_minsale.txtText.KeyDown += txt_sl_bh_minsale_KeyDown;
            this.txtBarcode.txtText.KeyDown += txtBarcode_KeyDown;
            this.txt_barcode_ext.txtText.KeyDown += txt_barcode_ext_KeyDown;
            this.txtSPFL.DropDownMenu.KeyPress += DropDownMenu_KeyPress;

            this.txt_scrq.txtText.KeyDown += DatePickerEx_KeyDown;

            // Enter on the remark field. With pricectl "1" and operType contained in "修改", focus
            // goes to the minimum-stock field if it is enabled; otherwise the save button is
            // selected.
            this.txt_bz.txtText.KeyDown += delegate (object o, KeyEventArgs e)
            {
                if (e.KeyData == Keys.Return)
                {
                    if (this.pricectl == "1" && "修改".Contains(operType))
                    {
                        if (this.txt_sl_kc_min.Enabled)
                        {
                            // The Tab keystroke is sent and fully processed first, then the
                            // minimum-stock box is selected explicitly, so focus ends there
                            // whatever Tab did.
                            SendKeys.SendWait("{Tab}");
                            this.txt_sl_kc_min.txtText.Select();
                            this.txt_sl_kc_min.txtText.Focus();
                        }
                        else
                        {
                            //价格控制且不能修改价格，直接保存
                            this.btnSave.Focus();
                            this.btnSave.SelectStyle();
                            // is_save is set and the key is left unhandled, so the Return
                            // keystroke goes on to the now-focused save button's normal
                            // processing.
                            is_save = true;
                            e.Handled = false;
                        }
                        // Returns so the purchase-price jump below never runs while price control
                        // applies.
                        return;
                    }

                    // Without price control, Enter moves to the purchase price; if that field is
                    // disabled, focus stays where it is.
                    if (this.txt_dj_jh.Enabled)
                    {
                        // Flushing processes queued SendKeys input before focus moves, so a
                        // pending keystroke does not land in the next control.
                        SendKeys.Flush();
                        this.txt_dj_jh.txtText.Select();
                        this.txt_dj_jh.txtText.Focus();
                    }
                }
            };

            // Enter on the code field skips the status combo when it is disabled and goes straight
            // to the name.
            this.txtBM.txtText.KeyDown += delegate (object o, KeyEventArgs e)
            {
                if (e.KeyData == Keys.Return)
                {
                    if (this.txtStatus_cbx.Enabled)
                    {
                        SendKeys.Flush();
                        this.txtStatus_cbx.Focus();
                    }
                    else
                    {
                        SendKeys.Flush();
                        this.txtName.Focus();
                    }

                }
            };

            this.txtName.txtText.KeyDown += delegate (object o, KeyEventArgs e)
            {
                if (e.KeyData == Keys.Return)
                {
                    SendKeys.Flush();
                    this.txt_flag_czfs_cbx.Focus();
                }
            };

            // Picking a measuring mode regenerates the barcode unless the current one has exactly
            // 5 characters. The multi-barcode link is enabled only for mode value "0".
            this.txt_flag_czfs_cbx.SelectionChangeCommitted += delegate (object o, EventArgs e)
            {
                string szt = this.txt_flag_czfs_cbx.SelectedValue.ToString();

                if (this.txtBarcode.Value.Length != 5)
                    btnCreateBarcode_Click(o, e);

                if (szt.Equals("0"))
                {
                    this.LbMultiBarcode.Enabled = true;
                }
                else
                {
                    this.LbMultiBarcode.Enabled = false;
                }
            };

            // The DroppedDown check lets Enter choose an item while the list is open; only a
            // second Enter, with the list closed, moves on to the name, whose text is selected.
            this.txtStatus_cbx.KeyDown += delegate (object o, KeyEventArgs e)
            {
                if (e.KeyData == Keys.Return && !this.txtStatus_cbx.DroppedDown)
                {
                    SendKeys.Flush();
                    this.txtName.Focus();
                    this.txtName.Select(0, this.txtName.Value.Length);
                }
            };

            // After the measuring mode, focus goes to the category field, or to the mnemonic code
            // field when category is disabled.
            this.txt_flag_czfs_cbx.KeyDown += delegate (object o, KeyEventArgs e)
            {
                if (e.KeyData == Keys.Return && !this.txt_flag_czfs_cbx.DroppedDown)
                {
                    if (this.txtSPFL.Enabled)
                    {
                        SendKeys.Flush();
                        this.txtSPFL.Focus();
                        this.txtSPFL.Select(0, this.txtSPFL.Value.Length);
                    }
                    else
                    {
                        SendKeys.Flush();
                        this.txt_zjm.Focus();
                        this.txt_zjm.Select(0, this.txt_zjm.Value.Length);
                    }
                }
            };

            this.txtSPLX_cbx.KeyDown += delegate (object o, KeyEventArgs e)
            {
                if (e.KeyData == Keys.Return && !this.txtSPLX_cbx.DroppedDown)
                {
                    SendKeys.Flush();
                    this.txtGYS.Focus();
                    this.txtGYS.Select(0, this.txtGYS.Value.Length);
                }
            };

            // Type "1" disables both lykd fields and type "2" enables them. Any other value leaves
            // them as they were; Load starts them disabled.
            this.txtSPLX_cbx.SelectedValueChanged += delegate (object o, EventArgs e)
             {
                 string szt = this.txtSPLX_cbx.SelectedValue.ToString();
                 if (szt.Equals("1"))
                 {
                     this.txt_lykd.txtText.Enabled = false;
                     this.txt_lykd_cx.txtText.Enabled = false;
                 }
                 else if (szt.Equals("2"))
                 {
                     this.txt_lykd.txtText.Enabled = true;
                     this.txt_lykd_cx.txtText.Enabled = true;
                 }
             };

            // Enter on the mnemonic code goes to the item type, or to the unit when the type combo
            // is disabled.
            this.txt_zjm.txtText.KeyDown += delegate (object o, KeyEventArgs e)
            {
                if (e.KeyData == Keys.Return)
                {
                    if (this.txtSPLX_cbx.Enabled)
                    {
                        SendKeys.Flush();
                        this.txtSPLX_cbx.Focus();
                    }
                    else
                    {
                        SendKeys.Flush();
                        this.txtDw.Focus();
                        this.txtDw.Select(0, this.txtDw.Value.Length);
                    }
                }
            };
            #endregion
        }

        #region 跳转到多包装页下一个可见单元格
        /// <summary>
        /// Moves the current cell right by step, skipping hidden cells, and opens the reached cell
        /// for editing. Example: current column 3, step 1, column 4 hidden, column 5 visible: cell
        /// 4 fails, step becomes 2, and cell 5 becomes current. When the columns run out on the
        /// last row, a new package row is appended instead.
        /// </summary>
        private void JumpToVisibleColumn(DataGridView dgv, int step = 1)
        {
            // Nothing to move from if no cell is current, or if the current cell is a header.
            if (dgv.CurrentCell == null)
            {
                return;
            }

            if (dgv.CurrentCell.RowIndex == -1 || dgv.CurrentCell.ColumnIndex == -1)
            {
                return;
            }

            bool flag = false;
            for (int i = 0; flag == false && i < dgv.ColumnCount; i++)
            {
                // Stops without moving when the target index would fall past the row's last cell.
                if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                {
                    flag = true;
                    break;
                }

                // The candidate cell is read from DgvMultPkg.dgv's rows, at the current row and
                // column plus step.
                DataGridViewCell currentCell = DgvMultPkg.dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];

                if (currentCell.Visible)
                {
                    dgv.CurrentCell = currentCell;
                    dgv.BeginEdit(true);
                    flag = true;
                }
                else
                {
                    // A hidden cell makes the step one wider, and the cell after it is tested in
                    // this same pass.
                    step++;

                    // Past the last cell, the current cell is put into edit mode in place, since
                    // no column remains to move to.
                    if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)
                    {
                        flag = true;
                        dgv.BeginEdit(true);
                    }

                    // Out of columns: on a row above the last the loop ends, but on the last row a
                    // new package row is added, which also moves focus to that row.
                    if (dgv.Columns.Count <= dgv.CurrentCell.ColumnIndex + step)
                    {
                        flag = true;
                        if (dgv.CurrentRow.Index < dgv.Rows.Count - 1)
                        {
                            break;
                        }
                        else
                        {
                            this.btnAddPackage_Click(null, null);
                            return;
                        }
                    }

                    DataGridViewCell cell = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];

                    if (cell.Visible)
                    {
                        dgv.CurrentCell = cell;
                        dgv.BeginEdit(true);
                        flag = true;
                    }
                }
            }
        }
        #endregion

        #region 添加多包装
        /// <summary>
        /// Async event handler. It appends one package row and refills the whole grid from
        /// DataSource_MultPkg, so the list, not the grid, holds the rows.
        /// </summary>
        private async void btnAddPackage_Click(object sender, EventArgs e)
        {
            //获取DataGridView下拉框列
            var comboBoxs = await getcombox();
            //获取按钮列
            var buttons = getButtonColumns();
            //获取图片按钮列
            var imageButtons = getImageButtonColumns();

            DataGridView dgv = DgvMultPkg.dgv;

            Tb_SPMultPkgBody tb_SPMultPkgBody = new Tb_SPMultPkgBody();

            string xh = "0";
            int rowscount = dgv.Rows.Count;

            if (rowscount > 0)
            {
                // The sequence number is taken from column 1 of the last row. Example: last row
                // "3" gives "4"; an empty grid gives "1".
                xh = dgv.Rows[rowscount - 1].Cells[1].Value.ToString();
            }
            //序号=当前多包装中的最大序号+1
            tb_SPMultPkgBody.xh = (int.Parse(xh) + 1).ToString();

            // If no barcode comes back, the method returns before anything is added, so the grid
            // and list stay unchanged.
            var barcodeModel = await this.CreateNewBarcodeAsync("0");

            if (barcodeModel.barcode == null)
            {
                return;
            }

            tb_SPMultPkgBody.barcode = barcodeModel.barcode;
           
            // The item code starts out equal to the new barcode, and the name is copied from the
            // main form's name.
            tb_SPMultPkgBody.bm = tb_SPMultPkgBody.barcode;

            tb_SPMultPkgBody.mc = this.txtName.Value.Trim();

            tb_SPMultPkgBody.sl_bz = 1;

            // The default unit is the first entry of data_dw, which getcombox has just reloaded;
            // if data_dw is empty the unit stays unset.
            if (data_dw != null && data_dw.Count > 0)
            {
                var firstDw = data_dw.First();
                tb_SPMultPkgBody.dw = firstDw.id;
                tb_SPMultPkgBody.mc_dw = firstDw.dw;
            }

            DataSource_MultPkg.Add(tb_SPMultPkgBody);
            // Every fill rebuilds from the full list with the combo, button and image columns, so
            // those column builders run on each add.
            DgvMultPkg.Fill(DataSource_MultPkg, true, comboBoxs, buttons, null, imageButtons);

            // The unit column's index is looked up again after each fill, and the weighing-unit
            // list is rebuilt to include the new row's unit.
            DwColumnIndex = DgvMultPkg.dgv.Columns["mc_dw"].Index;

            Dw_JZ_Update();

            // After the refill, the column at index 27 is set read-only, and the view scrolls to
            // the new row and opens its barcode cell for editing.
            dgv.Columns[27].ReadOnly = true;
            dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 1;
            dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells["barcode"];
            dgv.BeginEdit(true);
            dgv.RefreshEdit();
        }

        /// <summary>
        /// Builds the measuring-mode and status combo columns and, as a side effect, reloads
        /// data_dw, which btnAddPackage_Click and Dw_JZ_Update both read afterwards.
        /// </summary>
        private async Task<List<DataGridViewComboBoxColumn>> getcombox()
        {
            var data_flag_czfs = new[]
            {
                new{ mc_czfs="普通",flag_czfs=0},
                new{ mc_czfs="称重", flag_czfs=1},
                new{ mc_czfs="计件", flag_czfs=2}
            };

            var data_flag_status = new[]
            {
                new {mc_flag_status="正常",flag_status=1 },
                new {mc_flag_status="停用",flag_status=2 }
            };

            this.data_dw = await this.GetData_Dw_List();

            return new List<DataGridViewComboBoxColumn>() {
                new DataGridViewComboBoxColumn
                {
                    // ValueMember and DisplayMember are both the text field, so grid cells hold
                    // the mode text, not the number. NullValue makes an empty cell show the first
                    // option.
                    DataSource = data_flag_czfs,
                    DataPropertyName = "flag_czfs",
                    ValueMember = "mc_czfs",
                    DisplayMember = "mc_czfs",

                    HeaderText = "计量方式",

                    FlatStyle = FlatStyle.Flat,
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle=new DataGridViewCellStyle() {
                        Padding=new Padding(0,7,0,0),
                        //为正确显示脱机下载的数据，给单元格赋初始值
                        NullValue = data_flag_czfs.First().mc_czfs
                    },

                    Width = 100,
                    DisplayIndex = 5
                },
                //状态
                new DataGridViewComboBoxColumn
                {
                    DataSource = data_flag_status,
                    DataPropertyName = "flag_status",
                    ValueMember = "mc_flag_status",
                    DisplayMember = "mc_flag_status",

                    //单元格表头名称
                    HeaderText = "状态",

                    FlatStyle = FlatStyle.Flat,
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle=new DataGridViewCellStyle() {
                        Padding=new Padding(0,7,0,0),
                        //为正确显示脱机下载的数据，给单元格赋初始值
                        NullValue = data_flag_status.First().mc_flag_status
                    },

                    Width = 100,

                    DisplayIndex = 6,
                    ReadOnly = true,
                    ToolTipText = "商品状态默认为正常"
                }
            };
        }

        /// <summary>
        /// Builds the delete column. Its cells show the delete image through NullValue, because the
        /// column binds to "cz" and the cell template carries the "删除" tag.
        /// </summary>
        private List<DataGridViewImageColumn> getImageButtonColumns()
        {
            DataGridViewImageCell btnDel = new DataGridViewImageCell() ;
            btnDel.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            btnDel.Style.Padding = new Padding(1, 1, 1, 1);
            btnDel.Tag = "删除";
            btnDel.ToolTipText= "删除(Delete)";
            btnDel.Style.NullValue = Properties.Resources.btnDel;
            
            return new List<DataGridViewImageColumn>(){ new DataGridViewImageColumn()
            {
                //去掉单元格列左侧线
               DividerWidth = 0,
               Width = 80,
               DataPropertyName = "cz",
                HeaderText = "操作",
                CellTemplate = btnDel
            } };
        }

        /// <summary>
        /// Builds the "createBM" button column shown at display position 3. The button text comes
        /// from NullValue, so cells need no bound value.
        /// </summary>
        private List<DataGridViewButtonColumn> getButtonColumns()
        {
            DataGridViewButtonCell btn_c3 = new DataGridViewButtonCell();
            btn_c3.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            btn_c3.Style.Padding = new Padding(5, 1, 5, 1);
            btn_c3.Tag = "生成";
            btn_c3.Style.NullValue = "生成";
            btn_c3.ToolTipText = "生成(F2)";

            return new List<DataGridViewButtonColumn>() {  new DataGridViewButtonColumn
            {
                //去掉单元格列左侧线
                DividerWidth = 0,
                Width = 50,
                //列名称
                Name = "createBM",
                HeaderText = " ",
                ValueType = typeof(string),
                CellTemplate = btn_c3,
                DisplayIndex = 3
            }  };
        }

        /// <summary>
        /// Collects the distinct unit names in the grid's "mc_dw" column in row order, skipping
        /// empty cells. Example: box, piece, box gives [box, piece]. It returns an empty list when
        /// there are no packages.
        /// </summary>
        private List<string> GetDwList()
        {
            List<string> result = new List<string>();
            if (DataSource_MultPkg.Count == 0) return result;

            int rowCount = DgvMultPkg.dgv.Rows.Count;
            if (rowCount == 0) return result;
            for (int i = 0; i < rowCount; i++)
            {
                object dw = DgvMultPkg.dgv["mc_dw", i].Value;
                if (dw == null) continue;
                var dwValue = dw.ToString();
                if (!result.Contains(dwValue))
                {
                    result.Add(dwValue);
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds Data_JZDW as unit name to unit id for the grid's units that exist in data_dw.
        /// Names are already distinct, so Add meets no duplicate keys.
        /// </summary>
        private void Dw_JZ_Update()
        {
            var dws = GetDwList();
            this.Data_JZDW.Clear();
            foreach (var item in dws)
            {
                var dw = data_dw.Find(t => t.dw.Equals(item));
                if (dw != null)
                {
                    Data_JZDW.Add(dw.dw, dw.id);
                }
            }

            // The current selection is kept before the items are replaced and restored only if it
            // equals one of the new ids. Example: if selected id "7"'s unit no longer appears in
            // any row, the selection is not restored.
            var value = this.txt_dw_jz.Value == null ? "" : this.txt_dw_jz.Value.ToString();

            this.txt_dw_jz.Items = Data_JZDW;

            if (Data_JZDW.Values.Contains(value))
            {
                this.txt_dw_jz.Value = value;
            }
        }
        #endregion

        #region NumericEx全选方法
        /// <summary>
        /// Hooks every NumericEx inner box, searched recursively, so entering or clicking it
        /// selects its text.
        /// </summary>
        private void NumericExFocusSelectALL()
        {

            this.Controls.Find<NumericEx>(true).ForEach(t =>
           {
               t.txtText.Enter += new EventHandler(NumericEx_Enter);
               t.txtText.Click += new EventHandler(NumericEx_Click);
           });
        }
        /// <summary>
        /// Selects the value's characters plus Global.dj_digit plus one for the decimal point, then
        /// unhooks itself so later clicks place the caret normally. Example: value printing as "12"
        /// with dj_digit 2 selects 5 characters, enough for "12.00".
        /// </summary>
        private void NumericEx_Click(object sender, EventArgs e)
        {
            NumericUpDown numric = sender as NumericUpDown;
            if (numric != null)
            {
                numric.Focus();
                var selectCount = numric.Value.ToString().Length + Global.dj_digit + 1;
                numric.Select(0, selectCount);
                numric.Click -= new EventHandler(NumericEx_Click);
            }
        }
        /// <summary>
        /// Each Enter re-arms the one-shot Click selection; removing before adding keeps one
        /// handler at most.
        /// </summary>
        private void NumericEx_Enter(object sender, EventArgs e)
        {
            NumericUpDown numric = sender as NumericUpDown;
            if (numric != null)
            {
                numric.Focus();
                var selectCount = numric.Value.ToString().Length + Global.dj_digit + 1;
                numric.Select(0, selectCount);
                numric.Click -= new EventHandler(NumericEx_Click);
                numric.Click += new EventHandler(NumericEx_Click);
            }
        }
        #endregion

        /// <summary>
        /// Sets up the form in a fixed order: numeric selection hooks, the price-control parameter,
        /// grids and combo sources, then the Init* routines, then FrmEditStatu, which runs after
        /// them.
        /// </summary>
        private void FrmSPAddNew_Load(object sender, EventArgs e)
        {
            NumericExFocusSelectALL();

            // pricectl "1" turns on the remark field's price-control path in the constructor's
            // handler.
            this.pricectl = IpubSyncServBLL.GetParmValue("isnoallow_editspdj");

            this.headPanel1.Value = operType + "商品";

            // EditOnEnter opens package cells for editing as soon as they become current, which
            // JumpToVisibleColumn relies on.
            DgvMultPkg.dgv.EditMode = DataGridViewEditMode.EditOnEnter;

            this.DgvMultBM.Fill(MultiBarcodeList, false,null,null,null,null);
            DgvMultPkg.dgv.EditingControlShowing += DgvMultPkg_EditingControlShowing;


            this.txt_flag_czfs_cbx.DataSource = GetData_flag_czfs();
            this.txt_flag_czfs_cbx.ValueMember = "code";
            this.txt_flag_czfs_cbx.DisplayMember = "mc";

            this.txtStatus_cbx.DataSource = GetData_flag_Status();
            this.txtStatus_cbx.ValueMember = "code";
            this.txtStatus_cbx.DisplayMember = "mc";

            this.txtSPLX_cbx.DataSource = GetData_flag_SPLX();
            this.txtSPLX_cbx.ValueMember = "code";
            this.txtSPLX_cbx.DisplayMember = "mc";

            this.txt_lykd.txtText.Enabled = false;
            this.txt_lykd_cx.txtText.Enabled = false;

            // Deleting a package row is delegated to DeleteDBZShopsp; the empty return string is
            // what the grid receives back.
            DgvMultPkg.DeleteAction = delegate (int delRowIndex)
            {
                DeleteDBZShopsp(delRowIndex);
                return "";
            };

            // Once the production date changes, the picker shows yyyy-MM-dd.
            this.txt_scrq.DatePickerEx.ValueChanged += delegate (object o, EventArgs ev)
            {
                this.txt_scrq.DatePickerEx.CustomFormat = "yyyy-MM-dd";
            };

            this.txt_lykd.Value = "0";
            this.txt_lykd_cx.Value = "0";
            // The production date starts at the picker's minimum, 1900-01-01.
            this.txt_scrq.DatePicker.MinDate = new DateTime(1900, 1, 1);
            this.txt_scrq.DatePicker.Value = this.txt_scrq.DatePicker.MinDate;

            InitDw();
            InitGYS();
            InitSPFL();
            InitPP();
            InitSelfDefinedAction();
            InitName();
            InitDBZ_DW();
            FrmEditStatu();

            // Focus starts on the barcode when it is empty; otherwise, as when a barcode is
            // already filled in, it starts on the name.
            if (string.IsNullOrEmpty(this.txtBarcode.Value))
            {
                this.txtBarcode.BringToFront();
                this.txtBarcode.txtText.Focus();
            }
            else
            {
                this.txtName.txtText.Focus();
            }

            #region Tips提示
            // Each balloon tip gets its own ToolTip instance with the same black style.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.BackColor = System.Drawing.Color.Black;
            toolTip1.ForeColor = System.Drawing.Color.White;
            toolTip1.IsBalloon = true;
            toolTip1.ToolTipTitle = "提示:";
            toolTip1.SetToolTip(this.lbl_czfs, "称重/计件只适用于生鲜;");
            ToolTip toolTip2 = new ToolTip();
            toolTip2.BackColor = System.Drawing.Color.Black;
            toolTip2.ForeColor = System.Drawing.Color.White;
            toolTip2.IsBalloon = true;
            toolTip2.ToolTipTitle = "提示:";
            toolTip2.SetToolTip(this.lbl_type, "1、服务商品不管理库存;\r\n2、普通商品在没库存时才可以修改成服务商品;\r\n3、服务商品可以直接修改为普通商品;\r\n4、多包装商品不能修改商品类型;");
            ToolTip toolTip3 = new ToolTip();
            toolTip3.BackColor = System.Drawing.Color.Black;
            toolTip3.ForeColor = System.Drawing.Color.White;
            toolTip3.IsBalloon = true;
            toolTip3.ToolTipTitle = "提示:";
            toolTip3.SetToolTip(this.lbl_weight, "此重量用于微商城计算运费;");

            ToolTip toolTip4 = new ToolTip();
            toolTip4.BackColor = System.Drawing.Color.Black;
            toolTip4.ForeColor = System.Drawing.Color.White;
            toolTip4.IsBalloon = true;
            toolTip4.ToolTipTitle = "提示:";
            toolTip4.SetToolTip(this.lbl_pic, "(建议图片尺寸 200*117，大小≤200KB，支持JPG、PNG）;");

            ToolTip toolTip5 = new ToolTip();
            toolTip5.BackColor = System.Drawing.Color.Black;
            toolTip5.ForeColor = System.Drawing.Color.White;
            toolTip5.IsBalloon = true;
            toolTip5.ToolTipTitle = "提示:";
            toolTip5.SetToolTip(this.label3, "日清商品时在日结的时候产生报损单");
            #endregion

            // Queues a Tab keystroke, which is processed after the focus set above.
            SendKeys.Send("{Tab}");
        }

        #region 键盘事件
        /// <summary>
        /// On Enter in add mode ("新增"), other dropdowns are closed and the category tree is
        /// reopened unfiltered and fully expanded. The node matching id_spfl and the current text
        /// is then selected.
        /// </summary>
        private void DropDownMenu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && operType=="新增")
            {
                this.CloseOtherDropDown();
                this.txtSPFL.OpenMenu("");
                this.txtSPFL.TreeView.ExpandAll();
                this.txtSPFL.Focus();
                this.txtSPFL.DropDownMenu.AutoSelectNode(id_spfl, this.txtSPFL.Value);
            }
        }
        #endregion
    }
}
