/*
 * Records goods a member leaves with the store and submits them as one document. On load the form
 * checks the member deposit and pickup permission, and if it is missing it requires an authorising
 * dialog before the form stays open. Each product found from the search box is merged into _list,
 * and the grid is rebuilt from it after every add or delete. Confirm checks the member and the
 * quantities, serializes the lines, and posts them with the member id through Td_Ls_Jc_2BLL.Add
 * off the UI thread. On success it offers to print a slip and closes with OK.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 会员寄货：录入会员寄存的商品和数量，提交到后台并打印寄货单（取货在 FrmMemberQh）
    /// </summary>
    public partial class FrmMemberJh : FormBase
    {
        /// <summary>
        /// May be null when the form opens without a member; btnConfirm refuses to submit until one
        /// is chosen through btn_hy.
        /// </summary>
        private Member _member;
        /// <summary>
        /// Holds the entered lines. The grid binds to a copied list holding these same objects, so
        /// quantity and remark edits in the grid write straight into these items.
        /// </summary>
        private List<Td_Ls_Jc_2_Query> _list = new List<Td_Ls_Jc_2_Query>();
        private Td_Ls_Jc_2BLL td_Ls_Jc_2BLL = new Td_Ls_Jc_2BLL();

        public FrmMemberJh(Member member)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _member = member;
            lbl_hy_name.Text = _member?.baseinfo?.name;
            // Must run after InitializeComponent, because dgvProducts is created there.
            InitData();
        }

        private void InitData()
        {
            // Keeps the grid to the six columns below instead of one column for every property of
            // Td_Ls_Jc_2_Query.
            dgvProducts.AutoGenerateColumns = false;
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "barcode", HeaderText = "编码", Width = 170, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "shopspName", HeaderText = "商品名称", Width = 230, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "dw", HeaderText = "单位", Width = 80, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "sl", HeaderText = "寄存数量", Width = 110, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "bz", HeaderText = "备注", Width = 190, SortMode = DataGridViewColumnSortMode.NotSortable });
            dgvProducts.Columns.Add(new DataGridViewButtonColumn() { Name = "del", HeaderText = "操作", Text = "删除", UseColumnTextForButtonValue = true, Width = 80 });
            foreach (DataGridViewColumn col in dgvProducts.Columns)
            {
                if (col.Name != "del")
                {
                    // Each column binds to the property named like the column, so renaming a
                    // column breaks its binding; the delete button column stays unbound.
                    col.DataPropertyName = col.Name;
                }
            }
            dgvProducts.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // 数量列输入非数字时不弹默认错误框
            dgvProducts.DataError += delegate (object _o, DataGridViewDataErrorEventArgs _e) { };
        }

        private void BindData()
        {
            // Clearing DataSource first forces a full rebuild; since the grid holds a copy, every
            // change to _list needs another BindData call.
            dgvProducts.DataSource = null;
            dgvProducts.DataSource = _list.ToList();
            // Sums quantities over all lines, e.g. lines of 1 and 2.5 show 3.5, formatted with
            // _sl_digit.
            lblTotal.Text = LangUtil.GetLanguageText("总数量") + "：" + _list.Sum(a => a.sl).Digit(_sl_digit);
        }

        private void FrmMemberJh_Load(object sender, EventArgs e)
        {
            BaseResult br = new GrantBLL().IsGrant(BmFunction.会员寄存取货_67);
            if (!br.Success)
            {
                using (FrmGrant frm = new FrmGrant(BmFunction.会员寄存取货_67))
                {
                    // Anything but OK from the grant dialog closes the form before the user can
                    // enter goods.
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        Close();
                        return;
                    }
                }
            }
            txtSearch.Focus();
        }

        private void btn_hy_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmMember(_member, "-1"))
            {
                // The picker reports the chosen member through this event; the label is refreshed
                // to match.
                frm.TransfEvent += delegate (Member member)
                {
                    _member = member;
                    lbl_hy_name.Text = _member?.baseinfo?.name;
                };
                frm.ShowDialog(this);
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // Stops the Enter key from also reaching the text box.
            e.SuppressKeyPress = true;
            string str = txtSearch.Text.Trim();
            if (string.IsNullOrEmpty(str)) return;
            Tb_Shopsp model = null;
            // The result is either a list of products or a single product; both cases are handled
            // below.
            var br = new SearchGoodsBLL().Search(str, false, true, false, false);
            if (br.Success && br.Data is List<Tb_Shopsp> models_list)
            {
                // Lines whose id_sp is "0" are dropped before counting, so they never reach the
                // grid.
                models_list = models_list.Where(a => a.id_sp != "0").ToList();
                if (models_list.Count == 1)
                {
                    model = models_list[0];
                }
                else if (models_list.Count > 1)
                {
                    // With several matches the user picks one; closing the picker without a choice
                    // leaves model null.
                    using (FrmSearchFood frm = new FrmSearchFood(models_list))
                    {
                        frm.TransfEvent += (r) => { model = r; };
                        frm.ShowDialog(this);
                    }
                }
            }
            else if (br.Success && br.Data is Tb_Shopsp sp)
            {
                model = sp;
            }
            if (model == null)
            {
                // Checks the unfiltered result, so no "not found" message appears when it held
                // more than one product.
                if (!(br.Data is List<Tb_Shopsp> l && l.Count > 1))
                {
                    using (Messages frm = new Messages("没找到相关商品", true)) { frm.ShowDialog(this); }
                }
                return;
            }
            AddLine(model);
            txtSearch.Text = string.Empty;
            txtSearch.Focus();
        }

        /// <summary>
        /// 同一商品再次录入时数量加一
        /// </summary>
        private void AddLine(Tb_Shopsp model)
        {
            // Matching on the product id means scanning the same product twice gives one line with
            // quantity 2, not two lines.
            var line = _list.FirstOrDefault(a => a.id_shopsp == model.id);
            if (line != null)
            {
                line.sl += 1;
            }
            else
            {
                // Null unit and spec become empty strings so the grid and JSON carry no nulls.
                _list.Add(new Td_Ls_Jc_2_Query()
                {
                    id_shopsp = model.id,
                    id_kcsp = model.id_kcsp,
                    id_sp = model.id_sp,
                    zhl = model.zhl,
                    sl = 1,
                    barcode = model.barcode,
                    dw = model.dw ?? "",
                    dj_jh = model.dj_jh,
                    dj_ls = model.dj_ls,
                    shopspName = model.mc,
                    gg = model.gg ?? "",
                    bz = ""
                });
            }
            BindData();
        }

        private void dgvProducts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) and clicks outside the delete column are ignored.
            if (e.RowIndex < 0 || dgvProducts.Columns[e.ColumnIndex].Name != "del") return;
            // The bound item is the same object held in _list, so Remove by reference finds it.
            var line = dgvProducts.Rows[e.RowIndex].DataBoundItem as Td_Ls_Jc_2_Query;
            _list.Remove(line);
            BindData();
        }

        private void dgvProducts_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes only the total without rebinding, so the grid keeps the current cell
            // position.
            lblTotal.Text = LangUtil.GetLanguageText("总数量") + "：" + _list.Sum(a => a.sl).Digit(_sl_digit);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so its quantity is in _list before the checks
            // below.
            dgvProducts.EndEdit();
            if (_member == null)
            {
                using (Messages frm = new Messages("请选择会员", true)) { frm.ShowDialog(this); }
                return;
            }
            if (_list.Count == 0)
            {
                using (Messages frm = new Messages("请录入寄存商品", true)) { frm.ShowDialog(this); }
                return;
            }
            // Zero or negative quantities block the whole submit rather than being skipped.
            if (_list.Any(a => a.sl <= 0))
            {
                using (Messages frm = new Messages("寄存数量必须大于0", true)) { frm.ShowDialog(this); }
                return;
            }
            foreach (var item in _list)
            {
                // Line amount is retail price times quantity, e.g. 12.5 × 2 = 25; it is stored on
                // the item so the printed slip can use it too.
                item.sl_total = item.dj_ls * item.sl;
            }
            // Sends a projection of each line: gg is not included and a null remark goes out as an
            // empty string.
            string towebstr = Utility.JsonConvert.SerializeObject(_list.Select(a => new Td_Ls_Jc_2_Query()
            {
                id_shopsp = a.id_shopsp,
                id_kcsp = a.id_kcsp,
                id_sp = a.id_sp,
                zhl = a.zhl,
                sl = a.sl,
                sl_total = a.sl_total,
                barcode = a.barcode,
                dw = a.dw,
                dj_jh = a.dj_jh,
                dj_ls = a.dj_ls,
                shopspName = a.shopspName,
                bz = a.bz ?? ""
            }).ToList(), "");
            // The first delegate makes the remote call off the UI thread; the second handles its
            // result on the form.
            this.DoWorkAsync(br =>
            {
                br = td_Ls_Jc_2BLL.Add(_member.baseinfo.id, towebstr);
                return br;
            }, br =>
            {
                if (!br.Success)
                {
                    string msg = br.Message.FirstOrDefault();
                    // Uses the server's first message, or a connection-failure text when that
                    // message is empty.
                    msg = string.IsNullOrEmpty(msg) ? "商品寄存失败，无法连接远程服务器" : msg;
                    Log.Info(msg);
                    using (Messages frm = new Messages(msg, true)) { frm.ShowDialog(this); }
                    return;
                }
                // A null payload yields an empty Jcresult, so the prompt and slip show a blank
                // document number instead of failing.
                var resul = br.Data == null ? new Jcresult() : Utility.JsonConvert.DeserializeObject<Jcresult>(br.Data.ToString());
                using (Messages msg = new Messages("寄存成功\r\n是否需要打印单据？\r\n单号：" + resul?.dh, false, false, "打印", "不打印", 5, true))
                {
                    if (msg.ShowDialog(this) == DialogResult.OK)
                    {
                        Hashtable ht = new Hashtable();
                        ht.Add("dh", resul?.dh ?? "");
                        ht.Add("title", "寄货单");
                        ht.Add("name", _member.baseinfo.name ?? "");
                        ht.Add("phone", _member.baseinfo.phone ?? "");
                        ht.Add("date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        // The slip prints the form's own lines, including the sl_total values
                        // computed above.
                        ht.Add("item", _list);
                        new PrinterBLL().Print_JC(ht);
                    }
                }
                // The form closes with OK whether or not a slip was printed.
                DialogResult = DialogResult.OK;
                Close();
            }, true, 0, null, true);
        }
    }
}
