/*
 * Drives a price-adjustment sheet screen with two views inside one SplitContainer: a list of saved
 * sheets filtered by number and date range, and an editor whose detail rows live in _querys. Every
 * change to those rows goes through BindData, which renumbers xh from 1 and refills grid M2_4, so
 * xh minus one is the grid row index that selection, deletion and the duplicate check rely on. The
 * type chosen in the flag_tjlx radios drives priceShowCtl, which decides which new-price columns
 * are visible and editable, and also limits which fields FrmModify may set. Typing in the barcode
 * column opens a floating FrmItem search popup whose pick flows into SelectTable. Save checks
 * every barcode, asks for a sheet number and submits the rows with the checked shops and options.
 */
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using JalriMex.ERP.IBLL;
using System.Drawing;
using WinAPI = JalriMex.ERP.Utility.WINAPI;
using System.Text;
namespace JalriMex.ERP.UI
{
    public partial class FrmSPTJ : FrmBase
    {
        /// <summary>
        /// Service objects for sheets, shop lists, shop products and user shops. They are assigned
        /// from outside after construction and are called only from handlers, never from the
        /// constructor.
        /// </summary>
        public ITd_SpTjBLL Td_SpTjBLL { get; set; }
        public ITb_ShopBLL Tb_ShopBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public ITb_User_ShopBLL Tb_User_ShopBLL { get; set; }
        public IDataSyncBLL ServiceBLL { get; set; }
        /// <summary>
        /// Floating product-search popup for the barcode column. It is disposed when the form
        /// deactivates or loses focus, on toolbar and body-menu clicks, after a pick and on Return.
        /// SearchShopspFormInit recreates it when it is null or disposed.
        /// </summary>
        private FrmItem frmItem;
        /// <summary>
        /// Selected adjustment type as a string from "0" to "4". It is set from the Tag of the
        /// clicked type radio ("all" gives "0", "ls" "1", "jh" "2", "ps" "3", "pf" "4") and reset
        /// to "0" by HeadReset. priceShowCtl, BodyModify and Save all read it.
        /// </summary>
        private string flag_tjlx = "0";
        /// <summary>
        /// Detail rows of the editor. This list, not the grid, is what BindData renumbers and
        /// binds. It is replaced outright when a saved sheet is opened or a spreadsheet is
        /// imported.
        /// </summary>
        private List<Td_SpTj_Body> _querys = new List<Td_SpTj_Body>();

        #region 窗体构造
        public FrmSPTJ()
        {
            InitializeComponent();

            // Both ends of the range start at today, so the first search covers only the current
            // day from 00:00:00 to 23:59:59.
            headKDRQ1.Value = DateTime.Now;
            headKDRQ2.Value = DateTime.Now;
            //默认加载列
            M1_4.Fill(new List<Td_SpTj_Head>(), false);
            M2_4.Fill(new List<Td_SpTj_Body>(), false);

            // M2_4 needs its named columns (barcode, new_dj_ls and the rest) before priceShowCtl
            // or SelectTable index them by name, so empty lists are bound before any data exists.
            M1_4.Fill(new List<Td_SpTj_Head>(), false);
            M2_4.Fill(new List<Td_SpTj_Body>(), false);
            // The toolbar raises FunctionClick with the clicked button as sender, and
            // FunctionBar_FunctionClick dispatches on that button's Name.
            H0.FunctionClick += new Menu.FunctionClickHandle(FunctionBar_FunctionClick);

            // TextBoxChange fires while a grid cell is being typed in and is what opens or
            // refreshes the search popup. A click in the list grid's content opens a saved sheet.
            M2_4.TextBoxChange += M2_4_TextBoxChange;
            M1_4.dgv.CellContentClick += new DataGridViewCellEventHandler(DataGridView_CellContentClick);

            // The form starts in list mode, where only Add is offered; Save and Return appear once
            // the editor is shown.
            H0.btnAdd.Visible = true;
            H0.btnCopy.Visible = false;
            H0.btnEdit.Visible = false;
            H0.btnSave.Visible = false;
            H0.btnReturn.Visible = false;

            // Collapsing Panel2 makes SplitContainer show Panel1 again, because the two collapse
            // flags exclude each other. This undoes the designer's Panel1Collapsed, so the form
            // opens on the sheet list.
            M1.Panel2Collapsed = true;

            // CellEndEdit checks prices after an edit. ProcessCmdKeyHandleCall lets the popup take
            // the arrow and Return keys. Deactivate closes the popup when the form loses
            // activation.
            M2_4.CellEndEdit += M2_4_CellEndEdit;
            M2_4.ProcessCmdKeyHandleCall += M2_4_ProcessCmdKeyHandleCall;
            radioButtonEx2.CheckedChanged += RadioButtonEx2_CheckedChanged;
            Deactivate += FrmCGSH_Deactivate;
        }
        /// <summary>
        /// Toolbar dispatcher for Add, Save and Return, which F1, F2 and F3 in ProcessCmdKey also
        /// reach. Any open popup is disposed first so it cannot outlive the mode switch.
        /// </summary>
        private async void FunctionBar_FunctionClick(object sender, EventArgs e)
        {
            if (sender is Control ctr)
            {
                if (frmItem != null)
                {
                    frmItem.Dispose();
                }
                switch (ctr.Name)
                {
                    case "btnAdd":
                        // In Add mode the rows are cleared, the editor is shown, and Add is
                        // swapped for Save and Return. The header inputs that an opened sheet had
                        // disabled are enabled again, and the body menu is shown.
                        _querys.Clear();
                        M1.Panel1Collapsed = true;
                        H0.btnAdd.Visible = false;
                        H0.btnSave.Visible = true;
                        H0.btnReturn.Visible = true;
                        BindData(true);
                        foreach (var item in M2_2.Controls)
                        {
                            ((Control)item).Enabled = true;
                        }
                        M2_3.Visible = true;
                        // HeadReset rebuilds the shop and type radios and puts flag_tjlx back to
                        // "0".
                        HeadReset();
                        // _querys was cleared above, so this seeds one blank row that is ready for
                        // a barcode.
                        if (_querys.Count <= 0)
                        {
                            BodyAdd(true);
                        }
                        if (frmItem != null)
                        {
                            frmItem.Dispose();
                        }

                        break;
                    case "btnSave":
                        // Save returns the service result. Only on success does the form go back
                        // to the list and reload it; otherwise the editor stays open with its rows
                        // intact.
                        var rs = await Save();
                        if (rs.Success)
                        {
                            M1.Panel2Collapsed = true;
                            H0.btnAdd.Visible = true;
                            H0.btnSave.Visible = false;
                            H0.btnReturn.Visible = false;
                            LoadHeadData(true);
                        }

                        break;
                    case "btnReturn":
                        // Return leaves the editor without saving and reloads the list with the
                        // current filters.
                        M1.Panel2Collapsed = true;
                        H0.btnAdd.Visible = true;
                        H0.btnSave.Visible = false;
                        H0.btnReturn.Visible = false;
                        LoadHeadData(true);
                        if (frmItem != null && frmItem.Visible)
                        {
                            frmItem.Dispose();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Handles each type radio built in HeadReset. The effective-date checkbox and picker are
        /// hidden first and shown again only for "ls", where the picker is enabled only while the
        /// checkbox is ticked.
        /// </summary>
        private void Radio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton ckbtn = sender as RadioButton;
            radioButtonEx2.Visible = false;
            dateTimeEx1.Visible = false;
            if (ckbtn.Tag.ToString() == "all")
                flag_tjlx = "0";
            if (ckbtn.Tag.ToString() == "ls")
            {
                radioButtonEx2.Visible = true;
                dateTimeEx1.Visible = true;
                dateTimeEx1.Enabled = radioButtonEx2.Checked;
                flag_tjlx = "1";
            }
            if (ckbtn.Tag.ToString() == "jh")
                flag_tjlx = "2";
            if (ckbtn.Tag.ToString() == "ps")
                flag_tjlx = "3";
            if (ckbtn.Tag.ToString() == "pf")
                flag_tjlx = "4";
            //当用户切换了调价类型后，当前商品所属的调价类型就改变了，其相应价格应清空等待用户输入
            priceShowCtl(flag_tjlx, "view");
            // Running both passes makes the visible new-price columns the only editable ones.
            priceShowCtl(flag_tjlx, "edit");
        }

        /// <summary>
        /// Ticking or clearing the effective-date checkbox enables or disables its date picker.
        /// </summary>
        private void RadioButtonEx2_CheckedChanged(object sender, EventArgs e)
        {
            var handler = sender as RadioButtonEx;
            dateTimeEx1.Enabled = handler.Checked;
        }
        #endregion

        #region 窗体初始化
        /// <summary>
        /// 刷新界面，初始化相应数据
        /// </summary>
        private async void HeadReset()
        {
            txtDH.Value = "".ToString();
            txtBZ.Value = string.Empty;
            flowLayoutPanel2.Controls.Clear();
            flowLayoutPanel1.Controls.Clear();
            radioButtonEx1.Checked = false;
            radioButtonEx2.Checked = false;
            // Setting MinDate to now keeps a new effective date from going earlier than the
            // current moment. Opening a saved sheet may lower it again.
            dateTimeEx1.Value = DateTime.Now;
            dateTimeEx1.Visible = false;
            dateTimeEx1.MinDate = DateTime.Now;
            flag_tjlx = "0";
            //初始化开单机构
            var br02 = await Task.Run(() =>
            {
                return Tb_User_ShopBLL.GetListBySql();
            });
            // Each shop linked to the user becomes a radio item whose Tag is the shop id, and only
            // the item matching the login shop starts checked. An empty list falls back to one
            // checked item for the login shop itself.
            if (br02.Success)
            {
                var l = br02.Data as List<Tb_Shop>;
                if (l != null)
                {
                    foreach (var item in l)
                    {
                        RadioButtonEx rbtn = new RadioButtonEx()
                        {
                            Checked = Global.LoginInfo.id_shop == item.id,
                            Margin = new Padding(0),
                            Value = item.mc,
                            Tag = item.id
                        };
                        flowLayoutPanel1.Controls.Add(rbtn);
                    }
                    //初始化开单机构为空的场合
                    if (l.Count == 0)
                    {
                        RadioButtonEx rbtn = new RadioButtonEx()
                        {
                            Checked = true,
                            Margin = new Padding(0),
                            Value = Global.LoginInfo.mc_shop,
                            Tag = Global.LoginInfo.id_shop
                        };
                        flowLayoutPanel1.Controls.Add(rbtn);
                    }
                    // The sheet list is reloaded once the shop items are in place.
                    LoadHeadData(true);
                }
            }
            // When the call succeeds but returns no data, every shop from Tb_ShopBLL is listed
            // instead, with the same checked-if-login-shop rule. A failed call adds no shop items
            // at all.
            if (br02.Success && br02.Data == null)
            {
                var br03 = await Task.Run(() =>
                {
                    return Tb_ShopBLL.GetList(null);
                });
                if (br03.Success)
                {
                    var l = br03.Data as List<Tb_Shop>;
                    if (l != null)
                    {
                        foreach (var item in l)
                        {
                            RadioButtonEx rbtn = new RadioButtonEx()
                            {
                                Checked = Global.LoginInfo.id_shop == item.id,
                                Margin = new Padding(0),
                                Value = item.mc,
                                Tag = item.id
                            };
                            flowLayoutPanel1.Controls.Add(rbtn);
                        }
                        LoadHeadData(true);
                    }
                }
            }
            //tj_type
            var tj_type = (Dictionary<string, object>)Global.Tj_type;
            // One radio is created per entry in Global.Tj_type and named "ck" plus its key, so
            // DataGridView_CellContentClick can find it by name later. The "all" entry starts
            // checked.
            foreach (var tt in tj_type.Keys)
            {
                var rbtn = new RadioButton() { Checked = tt == "all", Margin = new Padding(0), Text = tj_type[tt].ToString(), Tag = tt, Name = "ck" + tt };
                // The handler is attached after Checked is set in the initializer, so creating the
                // "all" radio does not fire it. flag_tjlx was already reset to "0" above.
                rbtn.CheckedChanged += Radio_CheckedChanged;
                flowLayoutPanel2.Controls.Add(rbtn);
            }
        }
        #endregion

        #region 加载事件
        /// <summary>
        /// On load, HeadReset builds the editor's radios and loads the sheet list.
        /// </summary>
        private void FrmSPTJ_Load(object sender, EventArgs e)
        {
            HeadReset();
            this.Focus();
        }
        #endregion

        #region 离开窗体事件
        protected override void OnLeave(EventArgs e)
        {
            // The search popup is disposed when focus leaves this control, as it is on
            // deactivation.
            if (frmItem != null)
            {
                frmItem.Dispose();
            }
            base.OnLeave(e);
        }
        #endregion

        #region 窗体停用释放子窗口
        private void FrmCGSH_Deactivate(object sender, EventArgs e)
        {
            // Deactivation disposes the popup so it does not stay shown over another window.
            if (frmItem != null)
            {
                frmItem.Dispose();
            }
        }
        #endregion

        #region 初始化加载页面
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            // The search button reloads the list with the current number text and date range.
            LoadHeadData(true);
        }
        /// <summary>
        /// Queries sheet heads only when reset is true; with false nothing happens. The start date
        /// is sent as "yyyy-MM-dd 00:00:00" and the end date as "yyyy-MM-dd 23:59:59", so choosing
        /// the same day for both covers that whole day.
        /// </summary>
        private async void LoadHeadData(bool reset = false)
        {
            var txtKeyword1 = headDH.Value;
            var txtKeyword2 = headKDRQ1.Value;
            var txtKeyword3 = headKDRQ2.Value;

            //创建表单筛选参数
            Hashtable ht = new Hashtable();

            //加载列表
            if (reset)
            {
                // The mask covers the form during the service call and is disposed as soon as the
                // call returns, before its result is checked.
                MaskPanel mask = new MaskPanel(this, 30);
                var br = await Task.Run(() =>
                {
                    ht.Add("rq_b", txtKeyword2.ToString(headKDRQ1.Format) + " 00:00:00");
                    ht.Add("rq_e", txtKeyword3.ToString(headKDRQ2.Format) + " 23:59:59");
                    ht.Add("dh", txtKeyword1);
                    return Td_SpTjBLL.GetHead(ht);
                });
                mask.Dispose();
                if (br.Success)
                {
                    var data = br.Data as List<Td_SpTj_Head>;
                    if (data != null)
                    {
                        // A button column bound to the "view" property is added at display
                        // position 2. DataGridView_CellContentClick recognises clicks on it by its
                        // Name btnView.
                        var btnCols = new List<DataGridViewButtonColumn>
                        {
                            new DataGridViewButtonColumn()
                            {
                                Name = "btnView",
                                DataPropertyName = "view",
                                HeaderText = "操作",
                                FlatStyle = FlatStyle.Standard,
                                DefaultCellStyle = new DataGridViewCellStyle(){ Padding = new Padding(5), Alignment = DataGridViewContentAlignment.MiddleCenter },
                                Width = 50,
                                DisplayIndex = 2
                            }
                        };
                        // A failed call or null data leaves the grid's previous rows in place.
                        M1_4.Fill(data, false, null, btnCols);//绑定主表
                    }
                }
            }
        }

        /// <summary>
        /// Opens a saved sheet read-only. Only clicks in the btnView column count, and RowIndex -1
        /// (the header) is skipped. The sheet is fetched by the row's id cell, and its header,
        /// type, shops, options and rows are loaded into the editor. Finally every header control
        /// is disabled and the body menu is hidden.
        /// </summary>
        private async void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = (DataGridView)sender;
            if (dgv.Columns[e.ColumnIndex].Name == "btnView" && e.RowIndex >= 0)
            {
                // Save stays hidden while a sheet is open, so the only way out is Return.
                M1.Panel1Collapsed = true;
                H0.btnAdd.Visible = false;
                H0.btnSave.Visible = false;
                H0.btnReturn.Visible = true;

                MaskPanel mask = new MaskPanel(this, 30);
                Hashtable ht = new Hashtable();
                var id = dgv.Rows[e.RowIndex].Cells["id"].Value;
                var dh = dgv.Rows[e.RowIndex].Cells["dh"].Value;
                var bz = dgv.Rows[e.RowIndex].Cells["bz"].Value;
                var br = await Task.Run(() =>
                {
                    ht.Add("id", id);
                    return Td_SpTjBLL.GetBodyForWsc(ht);
                });
                mask.Dispose();
                if (br.Success)
                {
                    var data = br.Data as Td_SpTjOneSheet;
                    if (data != null)
                    {
                        var tmphead = data.head;
                        txtDH.Value = tmphead.dh;
                        txtBZ.Value = tmphead.bz;

                        // Checking the radio named "ck" plus the type runs Radio_CheckedChanged,
                        // which sets flag_tjlx and the column states. A type with no matching
                        // radio leaves the previous selection as it was.
                        if (tmphead.flag_tjlx == 0)
                        {
                            var ct_all = flowLayoutPanel2.Controls.Find("ckall", true).FirstOrDefault();
                            if (ct_all != null)
                            {
                                (ct_all as RadioButton).Checked = true;
                            }
                        }
                        if (tmphead.flag_tjlx == 1)
                        {
                            var ct_all = flowLayoutPanel2.Controls.Find("ckls", true).FirstOrDefault();
                            if (ct_all != null)
                            {
                                (ct_all as RadioButton).Checked = true;
                            }
                        }
                        if (tmphead.flag_tjlx == 2)
                        {
                            var ct_all = flowLayoutPanel2.Controls.Find("ckjh", true).FirstOrDefault();
                            if (ct_all != null)
                            {
                                (ct_all as RadioButton).Checked = true;
                            }
                        }
                        if (tmphead.flag_tjlx == 3)
                        {
                            var ct_all = flowLayoutPanel2.Controls.Find("ckps", true).FirstOrDefault();
                            if (ct_all != null)
                            {
                                (ct_all as RadioButton).Checked = true;
                            }
                        }
                        if (tmphead.flag_tjlx == 4)
                        {
                            var ct_all = flowLayoutPanel2.Controls.Find("ckpf", true).FirstOrDefault();
                            if (ct_all != null)
                            {
                                (ct_all as RadioButton).Checked = true;
                            }
                        }
                        // Each shop radio is cleared, then checked again only when its Tag id
                        // appears in data.shops.
                        foreach (var item in flowLayoutPanel1.Controls)
                        {
                            var _item = item as RadioButtonEx;
                            _item.Checked = false;
                            var _shop = data.shops.Find(t => t.id_shop == _item.Tag.ToString());
                            if (_shop != null)
                            {
                                _item.Checked = true;
                            }
                        }
                        radioButtonEx1.Checked = tmphead.auto_updatedwdj == 1;
                        radioButtonEx2.Checked = tmphead.flag_rqxs == 1;
                        // MinDate is lowered first when the stored date is earlier than it, so the
                        // picker can hold a date from before today.
                        var rqxs = Convert.ToDateTime(tmphead.rq_xs);
                        if (rqxs < dateTimeEx1.MinDate)
                        {
                            dateTimeEx1.MinDate = rqxs;
                        }
                        dateTimeEx1.Value = rqxs;

                        // Old prices come from the *_old fields and new prices from the current
                        // ones, each passed through Digit(Global.dj_digit). j starts at 0, but
                        // BindData renumbers xh from 1 anyway.
                        int j = 0;
                        List<Td_SpTj_Body> tmpbody = new List<Td_SpTj_Body>();
                        foreach (var model in data.body)
                        {
                            tmpbody.Add(new Td_SpTj_Body
                            {
                                xh = (j++).ToString(),
                                barcode = model.barcode,
                                bm = model.bm,
                                dw = model.dw,
                                mc = model.mc,
                                dj_jh = model.dj_jh_old.Digit(Global.dj_digit),
                                new_dj_jh = model.dj_jh.Digit(Global.dj_digit),
                                dj_ls = model.dj_ls_old.Digit(Global.dj_digit),
                                new_dj_ls = model.dj_ls.Digit(Global.dj_digit),
                                dj_hy = model.dj_hy_old.Digit(Global.dj_digit),
                                new_dj_hy = model.dj_hy.Digit(Global.dj_digit),
                                dj_ps = model.dj_ps_old.Digit(Global.dj_digit),
                                new_dj_ps = model.dj_ps.Digit(Global.dj_digit),
                                dj_pf = model.dj_pf_old.Digit(Global.dj_digit),
                                new_dj_pf = model.dj_pf.Digit(Global.dj_digit),
                                id_shopsp = model.id_shopsp
                            });
                        }
                        _querys.Clear();
                        _querys = tmpbody;
                        BindData(true);
                        // Only the view pass runs here, so the price columns are not made editable
                        // for a sheet that is already saved.
                        priceShowCtl(tmphead.flag_tjlx.ToString(), "view");
                    }
                }
                // Disabling every header control and hiding the body menu leaves the shop, type
                // and option choices fixed while the sheet is open.
                foreach (var item in M2_2.Controls)
                {
                    ((Control)item).Enabled = false;
                }
                M2_3.Visible = false;
            }
        }
        #endregion

        #region 获取表头数据
        private Td_SpTj_Head GetHeadData()
        {
            // Copies the number and remark inputs into a new head object.
            var _head = new Td_SpTj_Head();
            //转换类型
            _head.dh = txtDH.Value;
            _head.bz = txtBZ.Value;
            return _head;
        }
        #endregion

        #region 输入框值变化事件
        /// <summary>
        /// 查询成本调价商品数据库，当查询出商品时，将商品信息绑定到调价明细中
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="index"></param>
        /// <param name="e"></param>
        private void M2_4_TextBoxChange(object obj, int index, Rectangle e)
        {
            // Only typing in the barcode column matters. The first keystroke creates and shows the
            // popup, and later ones just pass the new text to it as its keyword. A null value is
            // sent as an empty string.
            var currentCell = M2_4.dgv.CurrentCell;
            if (currentCell != null && currentCell.OwningColumn.Name == "barcode")
            {
                if (frmItem == null || frmItem.IsDisposed)
                {
                    SearchShopspFormInit(currentCell, obj?.ToString() ?? "");
                }
                else
                {
                    SearchShopspFormSetKeyWord(currentCell, obj?.ToString() ?? "");
                }
            }
        }

        /// <summary>
        /// Looks up products by barcode and hands the first match to SelectTable for the given row.
        /// When there is no match, SelectTable gets null and only rebinds.
        /// </summary>
        private async void GetItemModelByInput(string inputbarcode, int index)
        {
            var Htable = new Hashtable();
            Htable.Add("barcode", inputbarcode);
            var br = await Task.Run(() =>
            {
                return Tb_ShopspBLL.GetList(Htable);
            });
            if (br.Success)
            {
                var data = br.Data as List<Tb_Shopsp>;
                if (data != null)
                {
                    var m = data.FirstOrDefault();
                    SelectTable(m, index);
                }

            }
        }

        private void M2_4_CellEndEdit(object obj)
        {
            // After a cell edit, a negative dj_hy, dj_ls, new_dj_hy or new_dj_ls raises a message
            // naming the row by its xh, and the entered value stays in the row. Otherwise the grid
            // is just repainted.
            var data = (Td_SpTj_Body)((DataGridViewRow)obj).DataBoundItem;
            if (data.dj_hy < 0 || data.dj_ls < 0 || data.new_dj_hy < 0 || data.new_dj_ls < 0)
            {
                using (var msg = new Messages($"明细中第{data.xh}行的价格不能为负数，请核实！", true))
                {
                    msg.ShowDialog(this);
                }
            }
            else
            {
                M2_4.dgv.Refresh();
            }
        }

        private void Dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (M2_4.dgv.CurrentCell.OwningColumn.ValueType.Name == "Decimal")
            {
                M2_4.dgv.CurrentCell.Value = ((decimal)M2_4.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).Digit(Global.dj_digit);
            }
        }

        /// <summary>
        /// 更新当前选中行商品信息
        /// </summary>
        /// <param name="model">商品</param>
        /// <param name="index">待更新</param>
        private void AddTable(Tb_Shopsp model, int index)
        {
            M2_4.dgv.EndEdit();
            //判断列表中是否存在此商品
            if (_querys.FirstOrDefault(t => t.barcode == model.barcode && !String.IsNullOrEmpty(t.bm)) == null)
            {
                foreach (var _body in _querys)
                {
                    if (_body.xh == (index + 1).ToString())
                    {
                        _body.barcode = model.barcode;
                        _body.bm = model.bm;
                        _body.mc = model.mc;
                        _body.dw = model.dw;
                        _body.dj_jh = model.dj_jh.Digit(Global.dj_digit);
                        _body.dj_ls = model.dj_ls.Digit(Global.dj_digit);
                        _body.dj_hy = model.dj_hy.Digit(Global.dj_digit);
                        _body.dj_ps = model.dj_ps.Digit(Global.dj_digit);
                        _body.dj_pf = model.dj_pf.Digit(Global.dj_digit);
                        _body.new_dj_ls = model.dj_ls.Digit(Global.dj_digit);
                        _body.new_dj_hy = model.dj_hy.Digit(Global.dj_digit);
                        _body.new_dj_jh = model.dj_jh.Digit(Global.dj_digit);
                        _body.new_dj_ps = model.dj_ps.Digit(Global.dj_digit);
                        _body.new_dj_pf = model.dj_pf.Digit(Global.dj_digit);
                        _body.id_shopsp = model.id_sp;
                        _body.id_sp = model.id_sp;
                    }
                }
            }
            //去除空值条目
            _querys = _querys.Where(t => !String.IsNullOrEmpty(t.bm)).ToList();
            BindData(false);
            //增加输入条目「新增」
            BodyAdd();
            //还原行货显示
            M2_4.dgv.RefreshEdit();
        }

        /// <summary>
        /// Puts a product picked in the popup or the scanner into grid row index. A null model only
        /// rebinds. If a row with the same barcode and a non-empty bm already exists, nothing is
        /// written and the cursor moves to that row instead. Otherwise the product's fields go
        /// straight into the row's cells, with old and new prices both set to the product's current
        /// prices, so each new price starts equal to the old one.
        /// </summary>
        private void SelectTable(Tb_Shopsp model, int index)
        {
            M2_4.dgv.EndEdit();
            if (model == null)
            {
                BindData(false);
                //还原行货显示
                M2_4.dgv.RefreshEdit();
                BindData(true);
                return;
            }

            DataGridView DataGridView1 = M2_4.dgv;
            //判断列表中是否存在此商品
            var listItem = _querys.FirstOrDefault(t => t.barcode == model.barcode && !String.IsNullOrEmpty(t.bm));//先记录，赋值时修改，绑定后定义滚动条和光标
            if (listItem == null)
            {
                DataGridView1.Rows[index].Cells["barcode"].Value = model.barcode;
                DataGridView1.Rows[index].Cells["bm"].Value = model.bm;
                DataGridView1.Rows[index].Cells["mc"].Value = model.mc;
                DataGridView1.Rows[index].Cells["dw"].Value = model.dw;
                DataGridView1.Rows[index].Cells["dj_ls"].Value = model.dj_ls.Digit(Global.dj_digit);
                DataGridView1.Rows[index].Cells["dj_hy"].Value = model.dj_hy.Digit(Global.dj_digit);
                DataGridView1.Rows[index].Cells["dj_pf"].Value = model.dj_pf.Digit(Global.dj_digit);
                DataGridView1.Rows[index].Cells["dj_jh"].Value = model.dj_jh.Digit(Global.dj_digit);
                DataGridView1.Rows[index].Cells["dj_ps"].Value = model.dj_ps.Digit(Global.dj_digit);
                DataGridView1.Rows[index].Cells["new_dj_ls"].Value = model.dj_ls.Digit(Global.dj_digit);
                DataGridView1.Rows[index].Cells["new_dj_hy"].Value = model.dj_hy.Digit(Global.dj_digit);
                DataGridView1.Rows[index].Cells["new_dj_pf"].Value = model.dj_pf.Digit(Global.dj_digit);
                DataGridView1.Rows[index].Cells["new_dj_jh"].Value = model.dj_jh.Digit(Global.dj_digit);
                DataGridView1.Rows[index].Cells["new_dj_ps"].Value = model.dj_ps.Digit(Global.dj_digit);
                // id_sp takes the product's id_sp, while id_shopsp takes the product row's own id.
                DataGridView1.Rows[index].Cells["id_sp"].Value = model.id_sp;
                DataGridView1.Rows[index].Cells["id_shopsp"].Value = model.id;
            }
            //重新绑定列表数据
            BindData(false);
            //还原行货显示
            M2_4.dgv.RefreshEdit();
            if (listItem == null)
            {
                // The scroll position and current cell are set after rebinding, because BindData
                // replaces the grid's rows.
                DataGridView1.FirstDisplayedScrollingRowIndex = index;//移动到选中行
                DataGridView1.CurrentCell = DataGridView1.Rows[index].Cells["barcode"];
            }
            else
            {
                // The existing row is found through its xh: xh "3" is row index 2. This depends on
                // BindData having numbered the rows from 1.
                DataGridView1.FirstDisplayedScrollingRowIndex = int.Parse(listItem.xh) - 1;//移动到已存在行
                DataGridView1.CurrentCell = DataGridView1.Rows[int.Parse(listItem.xh) - 1].Cells["barcode"];
            }
            M2_4.dgv.Focus();
            //光标定位单号列
            JumpToVisibleColumn(DataGridView1, 1);

            //搜索框释放关闭
            if (frmItem != null)
            {
                // The popup is closed once a product has been placed.
                frmItem.Dispose();
            }
        }


        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Delete removes the current row's bound item from _querys. Every key, handled here or
            // not, is still passed to the base method, so normal key processing continues.
            if (keyData == Keys.Delete)
            {
                if (M2_4.dgv.CurrentRow != null)
                {
                    var row = M2_4.dgv.CurrentRow;
                    if (row != null)
                    {
                        var m = row.DataBoundItem as Td_SpTj_Body;
                        if (m != null)
                        {
                            _querys.Remove(m);
                        }
                    }
                }

            }
            else if (keyData == Keys.F1 && H0.btnAdd.Visible)
            {
                // F1 and F3 act only while their toolbar buttons are visible, so they follow the
                // same list and editor modes as the mouse.
                FunctionBar_FunctionClick(H0.btnAdd, null);
            }
            else if (keyData == Keys.F2)
            {
                // F2 passes btnEdit, which matches no case in FunctionBar_FunctionClick, so only
                // the popup disposal there takes effect.
                FunctionBar_FunctionClick(H0.btnEdit, null);
            }
            else if (keyData == Keys.F3 && H0.btnSave.Visible)
            {
                FunctionBar_FunctionClick(H0.btnSave, null);
            }
            else if (keyData == Keys.Return && M2_4.dgv.RowCount > 0)
            {
                // Return, when the grid has rows, moves to the next editable cell (or the next
                // row) and closes the popup.
                JumpToVisibleColumn(M2_4.dgv, 1);
                if (frmItem != null)
                {
                    frmItem.Dispose();
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 判断表单必须要有的值
        /// <summary>
        /// Checks and submits the editor. Each row's barcode is looked up with GetItemList. Rows
        /// whose lookup returns an empty list are collected by xh and reported together, and then
        /// nothing is submitted. If the grid's DataSource is not a SortableBindingList, an
        /// untouched BaseResult is returned.
        /// </summary>
        private async Task<BaseResult> Save()
        {
            var br = new BaseResult();
            // The two checkboxes are sent as "1" or "0". The effective date is always sent as
            // yyyy-MM-dd, even when its checkbox is not ticked.
            string auto_updatedwdj = radioButtonEx1.Checked ? "1" : "0";
            string flag_rqxs = radioButtonEx2.Checked ? "1" : "0";
            string rq_xs = dateTimeEx1.Value.ToString("yyyy-MM-dd");
            var dataGridViewEx = M2_4.dgv.DataSource as SortableBindingList<Td_SpTj_Body>;
            if (dataGridViewEx != null)
            {
                var sb = new StringBuilder();
                foreach (var m in dataGridViewEx)
                {
                    var tmp = Tb_ShopspBLL.GetItemList(new Hashtable() { { "barcode", m.barcode } });
                    if (tmp != null)
                    {
                        var tmpList = tmp.Data as List<Tb_ShopSPList>;
                        if (tmpList != null)
                        {
                            if (tmpList.Count <= 0)
                            {
                                sb.Append(m.xh + ",");
                            }
                        }
                    }

                }
                if (sb.Length > 0)
                {
                    // With rows 2 and 5 missing, sb holds "2,5,", and removing the last character
                    // puts "2,5" into the message.
                    using (var msg = new Messages($"明细中第{sb.Remove(sb.Length - 1, 1)}行的商品不存在！", true))
                    {
                        msg.ShowDialog(this);
                        return br;
                    }
                }
                else
                {
                    // The grid's bound list itself is sent as shopspList, so the submitted rows
                    // are the ones the grid shows.
                    Hashtable ht = new Hashtable
                {
                    { "auto_updatedwdj", auto_updatedwdj },
                    { "flag_tjlx", flag_tjlx },
                    { "flag_rqxs", flag_rqxs },
                    { "rq_xs", rq_xs },
                    { "remark", txtBZ.Value },
                    { "shopspList", dataGridViewEx }
                };
                    var shopsp = new StringBuilder();
                    // Each checked shop radio adds ",id". For shops A and B that gives ",A,B", and
                    // dropping the first character leaves "A,B". With no shop checked, id_shops is
                    // an empty string.
                    foreach (var item in flowLayoutPanel1.Controls)
                    {
                        if (item is RadioButtonEx rbtn)
                        {
                            if (rbtn.Checked)
                            {
                                shopsp.Append($",{rbtn.Tag}");
                            }
                        }
                    }
                    if (shopsp.Length > 0)
                    {
                        shopsp.Remove(0, 1);
                    }
                    ht.Add("id_shops", shopsp.ToString());
                    MaskPanel mask = new MaskPanel(this, 30, true, "正在提交订单...");
                    // The sheet number comes from CreateDH. If that call fails, dh is not added
                    // and AddForWsc is called without it.
                    var br01 = await Task.Run(() =>
                    {
                        return Td_SpTjBLL.CreateDH();
                    });
                    if (br01.Success)
                    {
                        ht.Add("dh", br01.Data);
                    }
                    br = await Task.Run(() =>
                    {
                        return Td_SpTjBLL.AddForWsc(ht);
                    });
                    mask.Dispose();
                    // The first message of the result is shown whether or not the add succeeded.
                    // The caller decides from br.Success whether to leave the editor.
                    using (var msg = new Messages(br.Message.FirstOrDefault(), true))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }
            return br;
        }
        #endregion

        #region 表身菜单事件
        /// <summary>
        /// Body-menu dispatcher for add, scan, import, export, bulk modify and delete. The popup is
        /// disposed before any action runs.
        /// </summary>
        private void M2_3_FunctionClick(object sender, EventArgs e)
        {
            if (frmItem != null)
            {
                frmItem.Dispose();
            }
            var ctr = sender as Control;
            if (ctr != null)
            {
                switch (ctr.Name)
                {
                    #region 新增
                    case "btnAdd":
                        // Add appends a blank row and opens its barcode cell for editing.
                        BodyAdd(true);
                        if (frmItem != null)
                        {
                            frmItem.Dispose();
                        }
                        break;
                    #endregion
                    #region 扫描
                    case "btnScan":
                        using (var frm = AutoFac.Resolve<FrmScan>())
                        {
                            // Each scanned product fills the first row that has an empty barcode,
                            // or a row appended for it when none is empty. Another blank row is
                            // then appended, and the scan box is cleared and refocused so the next
                            // code can be scanned at once. The dialog stays open until the user
                            // closes it.
                            frm.SelectChanged += new FrmScan.SelectChangedHandle(model =>
                            {
                                var find = _querys.Find(t => String.IsNullOrEmpty(t.barcode) || t.barcode == null);
                                if (find == null)
                                {
                                    BodyAdd();
                                    SelectTable(model, _querys.Count - 1);
                                }
                                else
                                {

                                    // find.xh minus one is the grid row of the empty row, because
                                    // BindData numbers xh from 1.
                                    SelectTable(model, Convert.ToInt32(find.xh) - 1);
                                }

                                BodyAdd(true);

                                frm.txtText.Value = string.Empty;

                                //搜索框释放关闭
                                if (frmItem != null && !frmItem.IsDisposed)
                                {
                                    frmItem.Dispose();
                                }
                                frm.txtText.Focus();
                            });
                            frm.StartPosition = FormStartPosition.Manual;
                            // The scan dialog is placed relative to the parent form, shifted right
                            // by the list panel's width and the splitter width.
                            frm.Left = this.ParentForm.Left + 240 + M1.Panel1.Width + M1.SplitterWidth;
                            frm.Top = this.ParentForm.Top + 160;
                            frm.ShowDialog(this);
                        }
                        break;
                    #endregion
                    #region 导入
                    case "btnImport":
                        BodyImport();
                        break;
                    #endregion
                    #region 导出
                    case "btnExport":
                        BodyExport();
                        break;
                    #endregion
                    #region 修改
                    case "btnEdit":
                        BodyModify();
                        break;
                    #endregion
                    #region 删除
                    case "btnDelete":
                        BodyDelete();
                        break;
                        #endregion
                }
            }
        }

        #endregion

        #region 删除订单明细
        /// <summary>
        /// Removes the rows whose ids from GetSelectIds match xh as strings, then rebinds, which
        /// renumbers the rows that remain. Deleting row 2 of 4 turns the old rows 3 and 4 into rows
        /// 2 and 3. With nothing selected it only shows a message.
        /// </summary>
        private void BodyDelete()
        {
            var checkList = M2_4.GetSelectIds();
            if (checkList.Count == 0)
            {
                using (var msg = new Messages("请选择删除行", true, true))
                {
                    msg.ShowDialog(this);
                }
            }
            else
            {
                foreach (var item in checkList)
                {
                    var find = _querys.FirstOrDefault(t => t.xh == item.ToString());
                    _querys.Remove(find);
                }
                BindData(true);
            }
        }
        #endregion

        #region 添加表身明细
        /// <summary>
        /// Moves the cursor to the next row, or appends a blank row, and opens that row's barcode
        /// cell for editing. With isAdd false and a row below the current one, it rebinds and moves
        /// to that row without adding anything. In every other case a new Td_SpTj_Body is appended
        /// and the last row is selected.
        /// </summary>
        private void BodyAdd(bool isAdd = true)
        {
            // Nothing happens while the grid is disabled.
            if (!M2_4.dgv.Enabled) return;

            if (!isAdd)
            {
                DataGridView dgv1 = M2_4.dgv;
                if (dgv1.CurrentCell != null && dgv1.CurrentCell.RowIndex + 1 < dgv1.Rows.Count)
                {
                    var rowindex = dgv1.CurrentCell.RowIndex;
                    BindData(true);

                    //选中最新行
                    dgv1.FirstDisplayedScrollingRowIndex = rowindex + 1;
                    dgv1.CurrentCell = dgv1.Rows[rowindex + 1].Cells["barcode"];
                    dgv1.BeginEdit(true);
                    return;
                }
            }
            Td_SpTj_Body tmpbody = new Td_SpTj_Body();
            // BindData renumbers xh right after this, so the value set here is replaced by the
            // row's position.
            tmpbody.xh = (Convert.ToInt32(tmpbody.xh) + 1).ToString();
            _querys.Add(tmpbody);
            BindData(true);
            //选中最新行
            DataGridView dgv = M2_4.dgv;
            // After rebinding, the last grid row is the one just appended, so scrolling there and
            // starting edit on its barcode cell makes it ready for input.
            dgv.FirstDisplayedScrollingRowIndex = dgv.Rows.Count - 1;
            dgv.CurrentCell = dgv.Rows[dgv.Rows.Count - 1].Cells["barcode"];

            dgv.BeginEdit(true);
        }

        #endregion

        #region 绑定表身列表
        /// <summary>
        /// 表身绑定
        /// </summary>
        private void BindData(bool edit = false)
        {
            // Numbers xh 1, 2, 3 and so on in list order. A new list holding the same row objects
            // is then bound to M2_4, with edit passed on to Fill.
            for (int i = 0; i < _querys.Count; i++)
            {
                _querys[i].xh = (i + 1).ToString();
            }
            var l = _querys.ToList();
            M2_4.Fill(l, edit);
            GetHeadData();
        }
        #endregion

        #region 修改调价单列表
        /// <summary>
        /// 修改商品列表
        /// </summary>
        private void BodyModify()
        {
            // Sets one new price on every selected row through FrmModify. The dictionary it
            // receives maps a label to a field name and holds only the fields flag_tjlx allows:
            // all five for "0", new_dj_ls and new_dj_hy for "1", and one field each for "2", "3"
            // and "4". The dialog returns the chosen field and value as Item1 and Item2.
            var checkList = M2_4.GetSelectIds();
            if (checkList.Count == 0)
            {
                using (var msg = new Messages("请选择修改行", true, true))
                {
                    msg.ShowDialog(this);
                }
            }
            else
            {
                using (var msg = AutoFac.Resolve<FrmModify>())
                {
                    Dictionary<string, object> dic = new Dictionary<string, object>();
                    if (flag_tjlx == "0")
                    {
                        dic.Add("新售价", "new_dj_ls");
                        dic.Add("新进价", "new_dj_jh");
                        dic.Add("新会员价", "new_dj_hy");
                        dic.Add("新配送价", "new_dj_ps");
                        dic.Add("新批发价", "new_dj_pf");
                    }
                    if (flag_tjlx == "1")
                    {
                        dic.Add("新售价", "new_dj_ls");
                        dic.Add("新会员价", "new_dj_hy");
                    }
                    if (flag_tjlx == "2")
                    {
                        dic.Add("新进价", "new_dj_jh");
                    }
                    if (flag_tjlx == "3")
                    {
                        dic.Add("新配送价", "new_dj_ps");
                    }
                    if (flag_tjlx == "4")
                    {
                        dic.Add("新批发价", "new_dj_pf");
                    }
                    msg.ModifModel = dic;
                    msg.ReturnResult += new FrmModify.ReturnResultHandle(res =>
                    {
                        //特定行数据
                        foreach (var item in checkList)
                        {
                            // Rows are found by xh. The value goes through Convert.ToDecimal and
                            // Digit(Global.dj_digit) before it is stored in the single field named
                            // by Item1.
                            var find = _querys.FirstOrDefault(t => t.xh == item.ToString());
                            if (res.Item1 == "new_dj_jh")
                            {
                                find.new_dj_jh = Convert.ToDecimal(res.Item2).Digit(Global.dj_digit);
                            }
                            if (res.Item1 == "new_dj_ls")
                            {
                                find.new_dj_ls = Convert.ToDecimal(res.Item2).Digit(Global.dj_digit);
                            }
                            if (res.Item1 == "new_dj_hy")
                            {
                                find.new_dj_hy = Convert.ToDecimal(res.Item2).Digit(Global.dj_digit);
                            }
                            if (res.Item1 == "new_dj_ps")
                            {
                                find.new_dj_ps = Convert.ToDecimal(res.Item2).Digit(Global.dj_digit);
                            }
                            if (res.Item1 == "new_dj_pf")
                            {
                                find.new_dj_pf = Convert.ToDecimal(res.Item2).Digit(Global.dj_digit);
                            }
                        }
                        // Rebinding is followed by both priceShowCtl passes, so the column states
                        // match flag_tjlx again.
                        BindData(true);
                        priceShowCtl(flag_tjlx, "view");
                        priceShowCtl(flag_tjlx, "edit");
                    });
                    msg.ShowDialog(this);
                }
            }
        }
        #endregion

        #region 导入商品列表
        /// <summary>
        /// 导入
        /// </summary>
        private void BodyImport()
        {
            // Imports rows from a spreadsheet through FrmExcel. Each imported row takes id_sp and
            // id_shopsp from the first product matching its barcode and keeps its own ids when
            // there is no match; every price goes through Digit(Global.dj_digit). The imported
            // list replaces _querys entirely and is bound with the current column rules.
            using (var frm = new FrmExcel<Td_SpTj_Body>())
            {
                frm.TransfEvent += new FrmExcel<Td_SpTj_Body>.TransfDelegate(res =>
                {
                    res.ForEach(async item =>
                    {
                        var Htable = new Hashtable();
                        Htable.Add("barcode", item.barcode);
                        MaskPanel mask = new MaskPanel(this, 30, true, "正在查询...");
                        var br = await Task.Run(() =>
                        {
                            return Tb_ShopspBLL.GetItemList(Htable);
                        });
                        mask.Dispose();
                        var data = br.Data as List<Tb_ShopSPList>;
                        if (data != null && data.Count > 0)
                        {
                            item.id_sp = data.FirstOrDefault().id_sp;
                            item.id_shopsp = data.FirstOrDefault().id;
                        }

                        item.dj_hy = item.dj_hy.Digit(Global.dj_digit);
                        item.dj_ls = item.dj_ls.Digit(Global.dj_digit);
                        item.dj_jh = item.dj_jh.Digit(Global.dj_digit);
                        item.dj_ps = item.dj_ps.Digit(Global.dj_digit);
                        item.dj_pf = item.dj_pf.Digit(Global.dj_digit);
                        item.new_dj_hy = item.new_dj_hy.Digit(Global.dj_digit);
                        item.new_dj_ls = item.new_dj_ls.Digit(Global.dj_digit);
                        item.new_dj_jh = item.new_dj_jh.Digit(Global.dj_digit);
                        item.new_dj_ps = item.new_dj_ps.Digit(Global.dj_digit);
                        item.new_dj_pf = item.new_dj_pf.Digit(Global.dj_digit);
                    });
                    _querys = res;
                    BindData(true);
                    priceShowCtl(flag_tjlx, "view");
                    priceShowCtl(flag_tjlx, "edit");
                });
                frm.ShowDialog(this);
            }
        }

        #endregion

        #region 导出商品列表
        /// <summary>
        /// Writes _querys to an .xlsx file whose default name is the current time. Each row is
        /// turned into a dictionary through ReflectUtil.GetData, and a file with the same name is
        /// overwritten. Cancelling the dialog writes nothing.
        /// </summary>
        private void BodyExport()
        {
            var dlg = new SaveFileDialog
            {
                Filter = "Execl Files (*.xlsx)|*.xlsx",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = DateTime.Now.ToString("yyyyMMddHHmmss"),
            };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                List<Dictionary<string, object>> data = ReflectUtil.GetData(_querys);
                MiniExcelLibs.MiniExcel.SaveAs(dlg.FileName, data, overwriteFile: true);
                using (var msg = new Messages("导出成功"))
                {
                    msg.ShowDialog();
                }
            }
        }
        #endregion


        /// <summary>
        /// 跳转到可见列的值
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="step"></param>
        private void JumpToVisibleColumn(DataGridView dgv, int step = 1)
        {
            //当跳转到下一个编辑单元格时，根据调价类型过滤不同单元格
            priceShowCtl(flag_tjlx, "view");
            priceShowCtl(flag_tjlx, "edit");
            if (dgv.CurrentCell.RowIndex == -1 || dgv.CurrentCell.ColumnIndex == -1)
            {
                return;
            }
            // Searches right of the current cell for the first cell that is visible and not
            // read-only, and starts editing it, with step growing by one for each cell skipped. If
            // the search runs past the last column, BodyAdd moves to the next row, or appends one
            // when on the last row. If the cursor is already in the last column, it returns
            // without moving. Example: with ten columns, the cursor in column 7, column 8
            // read-only and column 9 editable, it lands on column 9.
            bool flag = false;
            int j = 0;
            while (!flag && j < dgv.ColumnCount)
            {
                if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)//判断索引是否越界
                {
                    flag = true;
                    return;
                }
                else
                {
                    var nextCel = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                    if (nextCel.Visible && !nextCel.ReadOnly)
                    {
                        dgv.CurrentCell = nextCel;
                        dgv.BeginEdit(true);
                        flag = true;
                    }
                    else
                    {
                        step++;
                        //列表最后一列判断
                        if (dgv.CurrentCell.ColumnIndex + step > dgv.Rows[dgv.CurrentCell.RowIndex].Cells.Count - 1)//判断索引是否越界
                        {
                            flag = true;
                            dgv.BeginEdit(true);
                        }
                        if (dgv.Columns.Count <= dgv.CurrentCell.ColumnIndex + step)//处理最后一列,并且新开单据
                        {
                            flag = true;
                            // Running past the last column moves to the row below when there is
                            // one; otherwise a new row is appended.
                            if (dgv.CurrentRow.Index < dgv.Rows.Count - 1)
                            {
                                BodyAdd(false);
                            }
                            else
                            {
                                BodyAdd(true);
                            }
                            return;
                        }
                        var nextCel1 = dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex + step];
                        if (nextCel1.Visible && !nextCel1.ReadOnly)
                        {
                            dgv.CurrentCell = nextCel1;
                            dgv.BeginEdit(true);
                            flag = true;
                        }

                    }
                }
                // j caps the loop at one pass per column, so it ends even when no editable cell is
                // found.
                j++;
            }
        }

        #region 定义价格展示列，区分调价相关单元格是否可见，在运行时动态改变调价相关单元格是否可见状态
        /// <summary>
        /// 运行时动态改变Col visible ReadOnly 属性进而判断字段是否在运行时显示，值编辑并向数据库提交
        /// </summary>
        /// <param name="tjlx">调价类型0-4</param>
        /// <param name="oper_type">operate type 对已定义的单元格是否可访问-可见可编辑</param>
        private void priceShowCtl(string tjlx, string oper_type)
        {
            switch (oper_type)
            {
                // The view pass always shows all five old-price columns. Of the new-price columns
                // it shows all five for "0", new_dj_ls and new_dj_hy for "1", new_dj_jh for "2",
                // new_dj_ps for "3" and new_dj_pf for "4". Any other tjlx changes nothing.
                case "view":
                    {
                        if (tjlx == "0")
                        {
                            M2_4.dgv.Columns["dj_jh"].Visible = true;
                            M2_4.dgv.Columns["dj_ls"].Visible = true;
                            M2_4.dgv.Columns["dj_hy"].Visible = true;
                            M2_4.dgv.Columns["dj_ps"].Visible = true;
                            M2_4.dgv.Columns["dj_pf"].Visible = true;
                            M2_4.dgv.Columns["new_dj_jh"].Visible = true;
                            M2_4.dgv.Columns["new_dj_ls"].Visible = true;
                            M2_4.dgv.Columns["new_dj_hy"].Visible = true;
                            M2_4.dgv.Columns["new_dj_ps"].Visible = true;
                            M2_4.dgv.Columns["new_dj_pf"].Visible = true;
                        }
                        if (tjlx == "1")
                        {
                            M2_4.dgv.Columns["dj_jh"].Visible = true;
                            M2_4.dgv.Columns["dj_ls"].Visible = true;
                            M2_4.dgv.Columns["dj_hy"].Visible = true;
                            M2_4.dgv.Columns["dj_ps"].Visible = true;
                            M2_4.dgv.Columns["dj_pf"].Visible = true;
                            M2_4.dgv.Columns["new_dj_jh"].Visible = false;
                            M2_4.dgv.Columns["new_dj_ls"].Visible = true;
                            M2_4.dgv.Columns["new_dj_hy"].Visible = true;
                            M2_4.dgv.Columns["new_dj_ps"].Visible = false;
                            M2_4.dgv.Columns["new_dj_pf"].Visible = false;
                        }
                        if (tjlx == "2")
                        {
                            M2_4.dgv.Columns["dj_jh"].Visible = true;
                            M2_4.dgv.Columns["dj_ls"].Visible = true;
                            M2_4.dgv.Columns["dj_hy"].Visible = true;
                            M2_4.dgv.Columns["dj_ps"].Visible = true;
                            M2_4.dgv.Columns["dj_pf"].Visible = true;
                            M2_4.dgv.Columns["new_dj_jh"].Visible = true;
                            M2_4.dgv.Columns["new_dj_ls"].Visible = false;
                            M2_4.dgv.Columns["new_dj_hy"].Visible = false;
                            M2_4.dgv.Columns["new_dj_ps"].Visible = false;
                            M2_4.dgv.Columns["new_dj_pf"].Visible = false;
                        }
                        if (tjlx == "3")
                        {
                            M2_4.dgv.Columns["dj_jh"].Visible = true;
                            M2_4.dgv.Columns["dj_ls"].Visible = true;
                            M2_4.dgv.Columns["dj_hy"].Visible = true;
                            M2_4.dgv.Columns["dj_ps"].Visible = true;
                            M2_4.dgv.Columns["dj_pf"].Visible = true;
                            M2_4.dgv.Columns["new_dj_jh"].Visible = false;
                            M2_4.dgv.Columns["new_dj_ls"].Visible = false;
                            M2_4.dgv.Columns["new_dj_hy"].Visible = false;
                            M2_4.dgv.Columns["new_dj_ps"].Visible = true;
                            M2_4.dgv.Columns["new_dj_pf"].Visible = false;
                        }
                        if (tjlx == "4")
                        {
                            M2_4.dgv.Columns["dj_jh"].Visible = true;
                            M2_4.dgv.Columns["dj_ls"].Visible = true;
                            M2_4.dgv.Columns["dj_hy"].Visible = true;
                            M2_4.dgv.Columns["dj_ps"].Visible = true;
                            M2_4.dgv.Columns["dj_pf"].Visible = true;
                            M2_4.dgv.Columns["new_dj_jh"].Visible = false;
                            M2_4.dgv.Columns["new_dj_ls"].Visible = false;
                            M2_4.dgv.Columns["new_dj_hy"].Visible = false;
                            M2_4.dgv.Columns["new_dj_ps"].Visible = false;
                            M2_4.dgv.Columns["new_dj_pf"].Visible = true;
                        }
                        break;
                    }
                // The edit pass makes exactly the new-price columns shown by the view pass
                // writable and sets the others read-only. Columns are looked up by name, so M2_4
                // must already have them.
                case "edit":
                    {
                        if (tjlx == "0")
                        {
                            M2_4.dgv.Columns["new_dj_jh"].ReadOnly = false;
                            M2_4.dgv.Columns["new_dj_ls"].ReadOnly = false;
                            M2_4.dgv.Columns["new_dj_hy"].ReadOnly = false;
                            M2_4.dgv.Columns["new_dj_ps"].ReadOnly = false;
                            M2_4.dgv.Columns["new_dj_pf"].ReadOnly = false;
                        }
                        if (tjlx == "1")
                        {
                            M2_4.dgv.Columns["new_dj_jh"].ReadOnly = true;
                            M2_4.dgv.Columns["new_dj_ls"].ReadOnly = false;
                            M2_4.dgv.Columns["new_dj_hy"].ReadOnly = false;
                            M2_4.dgv.Columns["new_dj_ps"].ReadOnly = true;
                            M2_4.dgv.Columns["new_dj_pf"].ReadOnly = true;
                        }
                        if (tjlx == "2")
                        {
                            M2_4.dgv.Columns["new_dj_jh"].ReadOnly = false;
                            M2_4.dgv.Columns["new_dj_ls"].ReadOnly = true;
                            M2_4.dgv.Columns["new_dj_hy"].ReadOnly = true;
                            M2_4.dgv.Columns["new_dj_ps"].ReadOnly = true;
                            M2_4.dgv.Columns["new_dj_pf"].ReadOnly = true;
                        }
                        if (tjlx == "3")
                        {
                            M2_4.dgv.Columns["new_dj_jh"].ReadOnly = true;
                            M2_4.dgv.Columns["new_dj_ls"].ReadOnly = true;
                            M2_4.dgv.Columns["new_dj_hy"].ReadOnly = true;
                            M2_4.dgv.Columns["new_dj_ps"].ReadOnly = false;
                            M2_4.dgv.Columns["new_dj_pf"].ReadOnly = true;
                        }
                        if (tjlx == "4")
                        {
                            M2_4.dgv.Columns["new_dj_jh"].ReadOnly = true;
                            M2_4.dgv.Columns["new_dj_ls"].ReadOnly = true;
                            M2_4.dgv.Columns["new_dj_hy"].ReadOnly = true;
                            M2_4.dgv.Columns["new_dj_ps"].ReadOnly = true;
                            M2_4.dgv.Columns["new_dj_pf"].ReadOnly = false;
                        }
                        break;
                    }

            }
        }
        #endregion

        #region 表身备用快捷键处理
        private void M2_4_ProcessCmdKeyHandleCall(ref Message msg, Keys keyData, ref bool result)
        {
            // Lets the popup take Up, Down and Return while the barcode column is current and the
            // popup is open. result becomes true only in those cases and stays false for every
            // other key or when no popup is open.
            result = false;
            var currentCell = M2_4.dgv.CurrentCell;
            if (currentCell != null && currentCell.OwningColumn.Name == "barcode")
            {
                if (keyData == Keys.Up)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.UpOrDown(-1);

                        // Ending the edit and starting it again on the same cell keeps the caret
                        // in the barcode cell, while the arrow key moves the popup's selection
                        // instead of the grid row.
                        M2_4.dgv.EndEdit();
                        M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                        M2_4.dgv.BeginEdit(true);

                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else if (keyData == Keys.Down)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.UpOrDown(1);

                        M2_4.dgv.EndEdit();
                        M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                        M2_4.dgv.BeginEdit(true);

                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else if (keyData == Keys.Return)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        // frmItem.Enter() is called before the popup is disposed and the field is
                        // set to null, so the next keystroke in the barcode cell creates a new
                        // popup through SearchShopspFormInit.
                        frmItem.Enter();
                        frmItem.Dispose();
                        frmItem = null;
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
        }
        #endregion

        #region 完善低速商品输入框（手输条码）文本框加载数据窗体-弹出窗体
        /// <summary>
        /// 表身的KeyEvent
        /// </summary>
        /// <param name="e"></param>
        private void TextBoxKeyUpKeyForSP(Keys e)
        {
            // Handles the same keys as M2_4_ProcessCmdKeyHandleCall, but reports no result and
            // keeps the popup open after Enter. The barcode cell is made current and edited again
            // after each key.
            var currentCell = M2_4.dgv.CurrentCell;
            if (currentCell != null && currentCell.OwningColumn.Name == "barcode")
            {
                if (e == Keys.Up)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.UpOrDown(-1);
                    }

                    M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                    M2_4.dgv.BeginEdit(true);
                }
                else if (e == Keys.Down)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.UpOrDown(1);
                    }

                    M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                    M2_4.dgv.BeginEdit(true);
                }
                else if (e == Keys.Enter)
                {
                    if (frmItem != null && !frmItem.IsDisposed)
                    {
                        frmItem.Enter();

                        M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                        M2_4.dgv.BeginEdit(true);
                    }
                }
            }
        }

        /// <summary>
        /// 初试化弹出窗体
        /// </summary>
        /// <param name="currentCell"></param>
        /// <param name="inputstr"></param>
        private void SearchShopspFormInit(DataGridViewCell currentCell, string inputstr)
        {
            try
            {
                // The row index is captured here, so a pick fills the row that opened the popup
                // even if the cursor has moved since.
                var row = currentCell.RowIndex;
                var col = currentCell.ColumnIndex;

                var rect = M2_4.dgv.GetCellDisplayRectangle(col, row, false);
                frmItem = null;
                frmItem = AutoFac.Resolve<FrmItem>();
                // SelectChanged is how a pick in the popup reaches SelectTable.
                frmItem.SelectChanged += new FrmItem.SelectChangedHandle((model) =>
                {
                    SelectTable(model, row);
                });

                frmItem.TextBoxChanged += new FrmItem.TextBoxChangedHandle((text) =>
                {
                });
                frmItem.BringToFront();
                SearchShopspFormSetKeyWord(currentCell, inputstr);
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// 设置关键字并定位窗体
        /// </summary>
        /// <param name="currentCell"></param>
        /// <param name="inputstr"></param>
        private void SearchShopspFormSetKeyWord(DataGridViewCell currentCell, string inputstr)
        {
            try
            {
                // Passes the typed text to the popup as its keyword and places the popup just
                // below the cell. The cell's display rectangle is offset by the parent form's
                // position, the list panel and splitter widths, and the tops of M1 and M2_4.
                M2_4.dgv.EndEdit();//将当前单元格置为只读，然后输入框才能上浮

                var row = currentCell.RowIndex;
                var col = currentCell.ColumnIndex;
                var rect = M2_4.dgv.GetCellDisplayRectangle(col, row, false);
                frmItem.keyword = inputstr;
                frmItem.StartPosition = FormStartPosition.Manual;
                frmItem.Left = this.ParentForm.Left + 74 + rect.Left + M1.Panel1.Width + M1.SplitterWidth;
                frmItem.Top = this.ParentForm.Top + 44 + M1.Top + M2_4.Top + rect.Top + rect.Height;

                if (!frmItem.IsDisposed)
                {
                    frmItem.Show();

                    // After Show, the barcode cell is made current and put back into edit mode,
                    // and the top-level window is brought to the foreground, so typing continues
                    // in the grid while the popup stays visible.
                    M2_4.dgv.CurrentCell = M2_4.dgv.Rows[currentCell.RowIndex].Cells[currentCell.ColumnIndex];
                    M2_4.dgv.BeginEdit(true);

                    WinAPI.ChildWindowInfo win = WinAPI.GetFirstParent(this.Handle);
                    if (win.Hwnd != IntPtr.Zero)
                    {
                        WinAPI.SetForegroundWindow(win.Hwnd);
                    }
                }
            }
            catch (Exception)
            {

            }
        }


        #endregion
    }
}
