/*
 * Shows a member's stored items in a grid and takes the chosen ones out. Rows are checked one by
 * one, or all at once through a header check box, and the take-out quantity and remark are typed
 * into the two editable cells. BindData fetches the records in a background call only while the
 * cached list _listsp2s is null or empty. It binds that same list to the grid, so grid edits land
 * in the objects that the total label and btnConfirm_Click later read. Ids of checked rows live in
 * _listCheckSp and are reapplied after each rebind. Confirming checks the rows, may ask for phone
 * verification, posts them, and can print a slip whose data is saved as JSON for btn_bd_Click to
 * print again.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmMemberQh : FormBase
    {
        private int _pageSize = 10;
        /// <summary>
        /// Current page, kept at 1 or above by bodyPrevious_Click and at most _totalPage by
        /// bodyNext_Click.
        /// </summary>
        private int _pageIndex = 1;
        private int _totalPage;
        /// <summary>
        /// The list currently bound to the grid; BindData points it at the same instance as
        /// _listsp2s.
        /// </summary>
        private List<Td_Ls_Jc_Zb_Query> listsp2 = new List<Td_Ls_Jc_Zb_Query>();
        /// <summary>
        /// Cache of the member's deposit records; BindData only goes back to the server while this
        /// is null or empty, so set it to null to force a reload.
        /// </summary>
        private List<Td_Ls_Jc_Zb_Query> _listsp2s;
        /// <summary>
        /// Text editor of the quantity column, captured in dgvProducts_EditingControlShowing so key
        /// filtering can be attached to it.
        /// </summary>
        public DataGridViewTextBoxEditingControl CellEdit;
        private string sSearchid_sp = string.Empty;
        private Td_Ls_Jc_2BLL td_Ls_Jc_2BLL = new Td_Ls_Jc_2BLL();
        private CheckBoxEx checkBoxEx = new CheckBoxEx();
        /// <summary>
        /// id_shopsp values of checked rows; BindData uses it to restore check marks after the grid
        /// is rebound.
        /// </summary>
        private List<string> _listCheckSp = new List<string>();
        private FrmKeyboardNew frmKeyboard;
        Member _member;
        bool _isphoneverify = true;

        /// <summary>
        /// A null member is allowed: BindData then shows the "select a member" hint instead of
        /// loading records. Columns must exist (InitData) before BindData binds the list.
        /// </summary>
        public FrmMemberQh(Member member)
        {
            _member = member;
            InitializeComponent();
            InitData();
            BindData();
            lbl_hy_name.Text = _member?.baseinfo.name;
        }
        private void InitData()
        {
            dgvProducts.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvProducts.AutoGenerateColumns = false;
            // Hidden column that holds the real selection flag; the visible image column next to
            // it only shows a check-on or check-off picture.
            dgvProducts.Columns.Add(new DataGridViewCheckBoxColumn() { ReadOnly = false, Name = "select_check", HeaderText = "操作", TrueValue = true, FalseValue = false, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewImageColumn() { Name = "flag_select_checkImg", DataPropertyName = "flag_select_checkImg", HeaderText = "    ", SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "barcode", HeaderText = "编码", Width = 150, MinimumWidth = 150 , SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "mc", HeaderText = "商品名称", Width = 200, MinimumWidth = 200, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "dw", HeaderText = "规格", Width = 50, MinimumWidth = 50, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "sl_in", HeaderText = "寄存数量", Width = 100, MinimumWidth = 100, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "sl_qm", HeaderText = "当前剩余", Width = 100, MinimumWidth = 100, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "sl_qh", HeaderText = "取货数量", Width = 100, MinimumWidth = 100, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "bz", HeaderText = "备注", Width = 200, MinimumWidth = 200, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add("id_shopsp", "id_shopsp");
            // Each column's DataPropertyName is set to its Name, so the property names of
            // Td_Ls_Jc_Zb_Query must match these column names for binding to fill them.
            foreach (DataGridViewColumn col in dgvProducts.Columns)
            {
                if (!string.IsNullOrEmpty(col.Name))
                {
                    dgvProducts.Columns[col.Name].DataPropertyName = col.Name;
                }
                // Only the image column stays writable here; sl_qh and bz are unlocked later, per
                // cell in dgvProducts_CellClick or per column by the header check box.
                if (col.Name != "flag_select_checkImg")//指列除这一列都为只读
                {
                    dgvProducts.Columns[col.Name].ReadOnly = true;
                }
                if (col.Name == "select_check" || col.Name == "id_shopsp")
                {
                    dgvProducts.Columns[col.Name].Visible = false;
                }
            }
            // The header check box is a child of the grid, placed over the header of column 1 by
            // dgvProducts_CellPainting.
            checkBoxEx.BackColor = Color.Transparent;
            dgvProducts.Controls.Add(checkBoxEx);
            checkBoxEx.CheckedChangeEvent += new EventHandler(checkBoxEx1_CurrentCheckedChangeEvent);

            // Indexes 5, 6 and 7 are sl_in, sl_qm and sl_qh, in the order the columns are added
            // above.
            dgvProducts.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProducts.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProducts.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Empty handler, so the grid raises no error dialog for bad cell values such as
            // non-numeric quantity text; the old value is kept.
            dgvProducts.DataError += delegate (object _o, DataGridViewDataErrorEventArgs _e)
            {
            };
        }
        /// <summary>
        /// Header check box handler: checks or unchecks every row, keeps _listCheckSp in step, and
        /// locks or unlocks the sl_qh and bz columns as a whole.
        /// </summary>
        private void checkBoxEx1_CurrentCheckedChangeEvent(Object sender, EventArgs e)
        {
            if ((sender as CheckBoxEx).Checked)//全选操作
            {
                for (int i = 0; i < dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[i].Cells["select_check"].Value = true;
                    // Adds the id only when absent, so checking all twice leaves one entry per id.
                    if (!_listCheckSp.Any(a => a == dgvProducts.Rows[i].Cells["id_shopsp"].Value.ToString()))
                    {
                        _listCheckSp.Add(dgvProducts.Rows[i].Cells["id_shopsp"].Value.ToString());
                    }
                    // A blank or zero take-out quantity is filled with the remaining amount, e.g.
                    // sl_qm 3 and sl_qh 0 give sl_qh 3; a quantity already typed is kept.
                    if (dgvProducts.Rows[i].Cells["sl_qh"].Value.ToString() == "" || dgvProducts.Rows[i].Cells["sl_qh"].Value.ToString() == "0")
                    {
                        dgvProducts.Rows[i].Cells["sl_qh"].Value = dgvProducts.Rows[i].Cells["sl_qm"].Value;
                    }
                }
                foreach (DataGridViewColumn col in dgvProducts.Columns)
                {
                    if (col.Name == "sl_qh" || col.Name == "bz")
                    {
                        dgvProducts.Columns[col.Name].ReadOnly = false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[i].Cells["select_check"].Value = false;
                    _listCheckSp.Remove(dgvProducts.Rows[i].Cells["id_shopsp"].Value.ToString());
                }
                foreach (DataGridViewColumn col in dgvProducts.Columns)
                {
                    if (col.Name == "sl_qh" || col.Name == "bz")
                    {
                        dgvProducts.Columns[col.Name].ReadOnly = true;
                    }
                }
            }
            // Commits any open cell edit so the new values reach the bound objects.
            dgvProducts.EndEdit();
        }
        /// <summary>
        /// Loads, or reuses, the member's records and binds them. The first delegate runs in the
        /// background and fetches only on an empty cache; the second gets the result and fills in
        /// units and check state.
        /// </summary>
        private void BindData()
        {
            if (_member == null)
            {
                dgvProducts.DataSource = null;
                lab.Text = LangUtil.GetLanguageText("请选择会员");
                return;
            }
            lab.Text = "当前没有寄存记录";
            this.DoWorkAsync((br1) =>
            {
                // Paging and rebinding reuse the cached list; only a null or empty cache triggers
                // GetLsjcZb.
                if (_listsp2s == null || _listsp2s.Count == 0)
                {
                    br1 = td_Ls_Jc_2BLL.GetLsjcZb(_member.baseinfo.id);
                    // A failed call or empty data leaves an empty list, so the grid shows the "no
                    // records" panel instead of failing.
                    _listsp2s = br1.Success && br1.Data != null ? JsonConvert.DeserializeObject<List<Td_Ls_Jc_Zb_Query>>(br1.Data.ToString()) : new List<Td_Ls_Jc_Zb_Query>();
                }
                return br1;
            }, (br1) =>
            {
                // Keeps the first record of each id_shopsp: for ids [A, B, A] the third item's
                // FindIndex is 0, not 2, so the result is [A, B].
                List<Td_Ls_Jc_Zb_Query> list = _listsp2s.Where((x, i) => _listsp2s.FindIndex(m => m.id_shopsp == x.id_shopsp) == i).ToList();
                StringBuilder sb = new StringBuilder();
                foreach (var item in list)
                {
                    // Each id is quoted with inner single quotes doubled, then a trailing '' is
                    // appended so the IN list is never empty, e.g. A and B give 'A','B',''.
                    sb.Append("'" + item.id_shopsp?.Replace("'", "''") + "',");
                }
                sb.Append("''");
                Hashtable ht1 = new Hashtable { { "___", SCBuild.Text($"a.id in ({sb})", null) } };
                //还原单位
                List<Tb_Shopsp_Query> sps = new BLL.Tb_ShopspBLL().Search(ht1);
                foreach (var item in _listsp2s)
                {
                    // Only records with an empty unit get one, taken from the gg of the product
                    // whose id_sp equals the record's id_kcsp; with no match it becomes null.
                    if (item.dw == "")
                    {
                        string dwTemp = sps.Where(a => a.id_sp == item.id_kcsp).FirstOrDefault()?.gg;
                        item.dw = dwTemp;
                    }
                }
                listsp2 = _listsp2s;
                dgvProducts.DataSource = null;
                dgvProducts.DataSource = listsp2;
                // The "no records" panel is shown only when the list is empty.
                panelNoData.Visible = listsp2.Count() <= 0;
                // These updates go to the objects after DataSource is set, so they change what the
                // grid shows on its next read. Checks come only from _listCheckSp: select_check is
                // cleared first and set again for listed ids.
                foreach (var item in listsp2)
                {
                    item.sl_qm = item.sl_qm.Digit(_sl_digit);
                    item.sl_in = item.sl_in.Digit(_sl_digit);
                    item.flag_select_checkImg = item.select_check ? Properties.Resources.check_on : Properties.Resources.check_off;
                    item.select_check = false;
                    if (_listCheckSp.Any(a => a == item.id_shopsp))
                    {
                        item.flag_select_checkImg = Properties.Resources.check_on;
                        item.select_check = true;
                    }
                }
            }, true, 10, null, true);
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Moves back one page, stopping at 1, and rebinds from the cache.
        /// </summary>
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            this._pageIndex--;
            if (_pageIndex <= 1) _pageIndex = 1;
            BindData();
        }
        /// <summary>
        /// Moves forward one page, capped at _totalPage, and rebinds from the cache.
        /// </summary>
        private void bodyNext_Click(object sender, EventArgs e)
        {
            this._pageIndex++;
            if (_pageIndex >= _totalPage) _pageIndex = _totalPage;
            BindData();
        }
        /// <summary>
        /// Validates the checked rows, verifies the member if the parameters require it, posts the
        /// take-out, and offers to print. Any step that fails returns the result with a message
        /// that the completion delegate shows.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (_member == null)
            {
                using (Utility.Messages msgBox = new Utility.Messages("请选择会员", true, false, null, null, 5, true))
                {
                    msgBox.ShowDialog(this);
                }
                return;
            }
            // Commits a quantity still being typed, so the checks below see it.
            dgvProducts.EndEdit();
            if (dgvProducts != null)
            {
                this.DoWorkAsync((br) =>
                {
                    // Reads the cached objects, not the grid, so only rows with select_check true
                    // are sent.
                    List<Td_Ls_Jc_Zb_Query> entity = _listsp2s.Where(a => a.select_check == true).ToList();
                    if (entity.Where(a => a.sl_qh < 0).Count() > 0)
                    {
                        br.Message.Add("取货数量不能为空");
                        return br;
                    }
                    // Taking more than what remains is refused, e.g. sl_qm 3 and sl_qh 5 give -2.
                    if (entity.Where(a => a.sl_qm - a.sl_qh < 0).Count() > 0)
                    {
                        br.Message.Add("取货数量不能大于剩余数量");
                        return br;
                    }

                    //会员取货验证
                    var is_hyqhVerify = new Ts_ParmBLL().Get("hy_qh_isphoneverify");
                    var not_verify_hy_phone = new Ts_ParmBLL().Get("not_verify_hy_phone");
                    var phone = _member.baseinfo?.phone;
                    // Verification is turned off when not_verify_hy_phone is "1" and the phone
                    // number is not 11 characters long, including a null phone.
                    if (not_verify_hy_phone == "1" && phone?.Length != 11) is_hyqhVerify = "0";

                    if (is_hyqhVerify == "1")//验证取货
                    {
                        if (string.IsNullOrEmpty(phone))
                        {
                            br.Message.Add("该会员手机为空,无法发送验证码!");
                            return br;
                        }
                        using (FrmPhoneVerify frmhyVerify = new FrmPhoneVerify(phone))
                        {
                            // This code runs in the background delegate, so the dialog is shown
                            // through Invoke on the form's thread.
                            if ((DialogResult)this.Invoke(new Func<DialogResult>(() => frmhyVerify.ShowDialog(this))) == DialogResult.OK)
                            {
                                _isphoneverify = true;
                            }
                            else
                            {
                                _isphoneverify = false;
                                br.Message.Add("验证失败");
                                return br;
                            }
                        }
                    }

                    //列重复（相同的看做一个，因为有组合时，会有重复）
                    var list = entity.Where((x, i) => entity.FindIndex(s => s.id_shopsp == x.id_shopsp) == i).ToList();
                    var sb = new StringBuilder();
                    foreach (var item in list)
                    {
                        sb.Append("'" + item.id_shopsp?.Replace("'", "''") + "',");
                    }
                    sb.Append("''");
                    Hashtable ht2 = new Hashtable { { "___", SCBuild.Text($"a.id in ({sb})", null) } };
                    List<Tb_Shopsp_Query> sps = new BLL.Tb_ShopspBLL().Search(ht2);
                    // Joins checked rows with their products by id_shopsp; rows with no matching
                    // product are left out. Line value is retail price times quantity, e.g. dj_ls
                    // 2.5 and sl_qh 4 give sl_total 10.
                    var towebstr = JsonConvert.SerializeObject(entity.Join(sps, b => b.id_shopsp, c => c.id, (b, c) => new Td_Ls_Jc_2_Query()
                    {
                        id_shopsp = c.id,
                        id_kcsp = c.id_kcsp,
                        id_sp = c.id_sp,
                        zhl = c.zhl,
                        sl = b.sl_qh,
                        sl_total = c.dj_ls * b.sl_qh,
                        barcode = b.barcode,
                        dw = b.dw,
                        dj_jh = c.dj_jh,
                        dj_ls = c.dj_ls,
                        shopspName = b.mc,
                        bz = (b.bz == null ? "" : b.bz)
                    }).ToList(), "");
                    br = td_Ls_Jc_2BLL.AddLsqh(_member.baseinfo.id, towebstr);
                    if (!br.Success)
                    {
                        return br;
                    }
                    // On success the server data holds the slip number dh, shown in the prompt and
                    // printed.
                    var resul = JsonConvert.DeserializeObject<Jcresult>(br.Data.ToString());
                    using (Messages msg = new Messages("取货成功\r\n是否需要打印单据？\r\n单号：" + resul.dh, false, false, "打印", "不打印", 5, true))
                    {
                        // If printing is declined, the result is still a success and the form
                        // closes.
                        if ((DialogResult)this.Invoke(new Func<DialogResult>(() => msg.ShowDialog(this))) != DialogResult.OK) return br;
                        Hashtable ht = new Hashtable();
                        ht.Add("dh", resul.dh);
                        ht.Add("title", "取货单");
                        ht.Add("name", _member.baseinfo.name);
                        ht.Add("phone", _member.baseinfo.phone);
                        ht.Add("date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        ht.Add("item", entity);
                        PrinterBLL bll = new PrinterBLL();
                        bll.Print_JC(ht);
                        // Images are cleared before the table is serialized, so the saved JSON
                        // holds no bitmap data for these items.
                        entity.ForEach(a => a.flag_select_checkImg = null);
                        // Saved under BakOrder with the form's Text as file name; btn_bd_Click
                        // reads the same file to print this slip again.
                        JsonUtil.Writejson(@"BakOrder\", this.Text + ".json", JsonConvert.SerializeObject(ht, ""));
                        _isphoneverify = false;
                    }
                    return br;
                }, (br) =>
                {
                    // Runs after the background work: success closes the form, failure shows the
                    // first message, or a connection message when there is none.
                    if (br.Success)
                    {
                        dgvProducts.DataSource = null;
                        this.Close();
                    }
                    else
                    {
                        string msg = (br.Message.FirstOrDefault());
                        msg = (string.IsNullOrEmpty(msg) ? "商品取货失败，无法连接远程服务器" : msg);
                        Log.Info(string.Format(msg));
                        using (Utility.Messages msgBox = new Utility.Messages(msg, true, false, null, null, 5, true))
                        {
                            msgBox.ShowDialog(this);
                        }
                    }
                }, true, 0, null, true);
            }
        }

        /// <summary>
        /// Draws an inset green frame in data cells of columns 7 (sl_qh) and 8 (bz) to mark them as
        /// editable, and places the header check box over column 1.
        /// </summary>
        private void dgvProducts_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 7 || e.ColumnIndex == 8)
                {
                    //绘制框
                    using (Pen gridLinePen = new Pen(new SolidBrush(dgvProducts.GridColor)))
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.White), e.CellBounds);
                        // The four lines are drawn 3 px inside the cell edges, giving a rectangle
                        // smaller than the cell.
                        e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 180, 152), 1), e.CellBounds.Left + 3, e.CellBounds.Bottom - 3, e.CellBounds.Left + 3, e.CellBounds.Top + 3);
                        e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 180, 152), 1), e.CellBounds.Left + 3, e.CellBounds.Bottom - 3, e.CellBounds.Right - 3, e.CellBounds.Bottom - 3);
                        e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 180, 152), 1), e.CellBounds.Right - 3, e.CellBounds.Top + 3, e.CellBounds.Right - 3, e.CellBounds.Bottom - 3);
                        e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 180, 152), 1), e.CellBounds.Left + 3, e.CellBounds.Top + 3, e.CellBounds.Right - 3, e.CellBounds.Top + 3);

                        //绘制值
                        if (e.Value != null)
                        {
                            e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, new SolidBrush(Color.Black), e.CellBounds.X + 5, e.CellBounds.Y + 9, StringFormat.GenericDefault);
                        }
                    }
                    // Marks the cell as painted so the grid does not draw over the custom frame
                    // and text.
                    e.Handled = true;
                }
            }

            // Runs for the header of the image column only; it moves the check box each time that
            // header is repainted, so it follows scrolling and resizing.
            if ((e.RowIndex == -1 & e.ColumnIndex == 1))
            {
                Point _HeaderCellLocation = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                _HeaderCellLocation.Offset(dgvProducts.Left, dgvProducts.Top);
                int cellsize_width = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Width;
                int cellsize_height = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Height;
                // Centers using the header position offset by the grid's own position; e.g. cell
                // width 60, X 100 and box width 60 give (60 + 100 - 60) / 2 + 3 = 53.
                int locationX = ((cellsize_width + _HeaderCellLocation.X - checkBoxEx.Width) / 2) + 3;//3是单元格边框
                int locationY = ((cellsize_height + _HeaderCellLocation.Y - checkBoxEx.Height) / 2);
                checkBoxEx.Location = new Point(locationX, locationY);
                // The box takes the cell's size after being placed, so the next paint uses that
                // width in the formula above.
                checkBoxEx.Size = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size;
                checkBoxEx.Visible = true;
                checkBoxEx.BringToFront();
            }
        }
        /// <summary>
        /// Attaches key filtering each time the editor of the quantity column (index 7) opens, and
        /// selects its text so typing replaces it.
        /// </summary>
        private void dgvProducts_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.dgvProducts.CurrentCellAddress.X == 7)
            {
                this.CellEdit = (DataGridViewTextBoxEditingControl)e.Control;
                this.CellEdit.SelectAll();
                this.CellEdit.KeyPress += this.Cells_KeyPress;
            }
        }
        /// <summary>
        /// Only digits, the period (46) and backspace (8) get through: non-digits are first
        /// blocked, then these two are allowed again.
        /// </summary>
        private void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.dgvProducts.CurrentCellAddress.X == 7)//输入限制只能是数字和小数点
            {
                if ((e.KeyChar < '0' || e.KeyChar > '9'))
                {
                    e.Handled = true;
                }
                if (e.KeyChar == 46)
                {
                    e.Handled = false;
                }
                if (e.KeyChar == 0x8)
                {
                    e.Handled = false;
                }
            }
        }
        /// <summary>
        /// Clicking any data cell other than quantity or remark toggles the row's selection; every
        /// click, header clicks aside, then refreshes the total of checked quantities.
        /// </summary>
        private void dgvProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex != 7 && e.ColumnIndex != 8)
            {
                if (Convert.ToBoolean(dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value))//取消选中
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = false;
                    _listCheckSp.Remove(dgvProducts.Rows[e.RowIndex].Cells["id_shopsp"].Value.ToString());
                    dgvProducts.Rows[e.RowIndex].Cells["sl_qh"].ReadOnly = true;
                    dgvProducts.Rows[e.RowIndex].Cells["bz"].ReadOnly = true;
                    // Unchecking also clears the remark and locks both editable cells of this row.
                    dgvProducts.Rows[e.RowIndex].Cells["bz"].Value = "";
                }
                else//选中
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = true;
                    _listCheckSp.Add(dgvProducts.Rows[e.RowIndex].Cells["id_shopsp"].Value.ToString());
                    dgvProducts.Rows[e.RowIndex].Cells["sl_qh"].ReadOnly = false;
                    dgvProducts.Rows[e.RowIndex].Cells["bz"].ReadOnly = false;
                    // When checking, a blank or zero quantity is set to the remaining amount, the
                    // same rule as check-all.
                    if (dgvProducts.Rows[e.RowIndex].Cells["sl_qh"].Value.ToString() == "" || dgvProducts.Rows[e.RowIndex].Cells["sl_qh"].Value.ToString() == "0")
                    {
                        dgvProducts.Rows[e.RowIndex].Cells["sl_qh"].Value = dgvProducts.Rows[e.RowIndex].Cells["sl_qm"].Value;
                    }
                }
            }
            // Sums over the cached objects, which the grid writes to through binding, e.g. checked
            // rows with 2 and 1.5 give 3.5.
            decimal total = _listsp2s.Where(a => a.select_check == true).ToList().Sum(a => a.sl_qh);
            label4.Text = LangUtil.GetLanguageText("总数量") + "：" + total.Digit(_sl_digit);
        }
        private void dgvProducts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            decimal total = _listsp2s.Where(a => a.select_check == true).ToList().Sum(a => a.sl_qh);
            label4.Text = "总数量：" + total.Digit(_sl_digit);
        }
        /// <summary>
        /// Commits each change at once, so check-box and text edits reach the bound objects before
        /// focus leaves the cell.
        /// </summary>
        private void dgvProducts_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dgvProducts.IsCurrentCellDirty)
            {
                // The handler is detached while committing so the commit cannot call it again,
                // then attached back.
                dgvProducts.CurrentCellDirtyStateChanged -= new EventHandler(dgvProducts_CurrentCellDirtyStateChanged);
                this.dgvProducts.CommitEdit(DataGridViewDataErrorContexts.Commit);
                dgvProducts.CurrentCellDirtyStateChanged += new EventHandler(dgvProducts_CurrentCellDirtyStateChanged);
                if (this.dgvProducts.CurrentCell.ColumnIndex == 7)
                {
                    decimal total = _listsp2s.Where(a => a.select_check == true).ToList().Sum(a => a.sl_qh);
                    label4.Text = "总数量：" + total.Digit(_sl_digit);
                }
            }
        }
        /// <summary>
        /// Used by keyboard_Click: the first time an open keyboard is found it is replaced by a new
        /// one; after that, finding one only closes it.
        /// </summary>
        private bool first = true;
        /// <summary>
        /// Shows the on-screen keyboard, or closes an open one as a toggle once first is false.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is Utility.FrmKeyboardNew)
                {
                    item.Close();
                    if (!first)
                    {
                        return;
                    }
                    else
                    {
                        first = false;
                        break;
                    }
                }
            }
            frmKeyboard = new Utility.FrmKeyboardNew { StartPosition = FormStartPosition.Manual };
            // Centers the keyboard horizontally and aligns its bottom with the form's, e.g. form
            // width 1024 and keyboard width 800 give x = 112 plus the form's X.
            int x = (this.Width - frmKeyboard.Width) / 2 + Location.X;
            int y = (this.Height - frmKeyboard.Height) + Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            //窗口置顶
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }
        /// <summary>
        /// Escape closes the form; the key still goes on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Lets the user pick a member; the callback swaps the member and clears the cache so
        /// BindData fetches that member's records.
        /// </summary>
        private void btn_hy_Click(object sender, EventArgs e)
        {
            using (var Member = new FrmMember(_member, "-1"))
            {
                Member.TransfEvent += delegate (Member member)
                {
                    _member = member;
                    // _listCheckSp is not cleared here, so rows of the new member whose ids were
                    // checked before come back checked.
                    _listsp2s = null;
                    BindData();
                    lbl_hy_name.Text = _member?.baseinfo.name;
                };
                Member.ShowDialog(this);
                Member.Dispose();
            }
        }

        /// <summary>
        /// Checks the take-out permission; a failure with Hidden level asks for authorization and
        /// closes if it is not given, and any other failure shows the message and closes.
        /// </summary>
        private void FrmMemberQh_Load(object sender, EventArgs e)
        {
            BaseResult br = new GrantBLL().IsGrant(Model.Enums.BmFunction.会员寄存取货_67);
            if (!br.Success && br.Level == Model.Enums.ErrorLevel.Hidden)
            {
                using (FrmGrant _frmgrant = new FrmGrant(Model.Enums.BmFunction.会员寄存取货_67))
                {
                    if (_frmgrant.ShowDialog(this) != DialogResult.OK)
                    {
                        Close();
                    }
                }
            }
            else if (!br.Success)
            {
                new Utility.Messages(br.Message.FirstOrDefault(), false).ShowDialog();
                Close();
            }
        }

        /// <summary>
        /// Prints the last saved slip again from the JSON file written after a printed take-out. A
        /// missing or empty file shows a message, and any exception is only logged.
        /// </summary>
        private void btn_bd_Click(object sender, EventArgs e)
        {
            try
            {
                Hashtable ht = new Hashtable();
                string json = Utility.JsonUtil.Readjson_report(@"BakOrder\", this.Text + ".json");
                if (json != null && json != "")
                {
                    // Deserializing into a Hashtable leaves nested values as JSON objects, so
                    // member and item are parsed again into their real types before printing.
                    ht = JsonConvert.DeserializeObject<Hashtable>(json);
                    if (ht.ContainsKey("member"))
                    {
                        ht["member"] = JsonConvert.DeserializeObject<Member>(ht["member"].ToString());
                    }
                    if (ht.ContainsKey("item"))
                    {
                        ht["item"] = JsonConvert.DeserializeObject<List<Td_Ls_Jc_Zb_Query>>(ht["item"].ToString());
                    } 
                }
                else
                {
                    using (Messages msgBox = new Messages("未找到上单信息", true, false, null, null, 5, true))
                    {
                        msgBox.ShowDialog(this);
                    }
                    return;
                }
                PrinterBLL bll = new PrinterBLL();
                bll.Print_JC(ht);
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }
    }
}
