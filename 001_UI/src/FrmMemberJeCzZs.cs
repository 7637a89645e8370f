/*
 * Shows the gift products attached to a member top-up and, on confirm, records them as a
 * zero-priced sale bill. The constructor stores the rules and member, adds the grid columns, then
 * joins the rules' product ids against shop products into _list and shows one page of it. The
 * previous and next labels move _pageIndex and rebuild the page from the rules each time. Confirm
 * needs a non-empty _list: background work fills head, body and sk, saves and then transfers the
 * bill. The completion callback reads those same fields to print or email the ticket and close the
 * form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Model;
using BLL;
using Utility;
namespace UI
{
    public partial class FrmMemberJeCzZs : FormBase
    {
        /// <summary>
        /// Rows per grid page; for example 23 gift rows give 3 pages.
        /// </summary>
        private int _pageSize = 10;
        /// <summary>
        /// One-based page number used by BindData's Skip.
        /// </summary>
        private int _pageIndex = 1;
        /// <summary>
        /// Stays 0 until BindData finds at least one matching product.
        /// </summary>
        private int _totalPage = 0;

        /// <summary>
        /// 上传数据
        /// </summary>
        private Model.Td_Pos_1 head = new Model.Td_Pos_1();
        /// <summary>
        /// Filled by the confirm work delegate and read again by its completion callback to build
        /// the printed lines.
        /// </summary>
        private List<Td_Pos_2> body = new List<Td_Pos_2>();
        private List<Td_Pos_Sk> sk = new List<Td_Pos_Sk>();

        /// <summary>
        /// 充值赠送
        /// </summary>
        private List<RuleCzZs> _ruleCzZs = null;
        /// <summary>
        /// Its baseinfo id becomes the bill's member id, and it is passed to the ticket-type
        /// dialog.
        /// </summary>
        private Member _VipId = null;
        private Tb_ShopspBLL shopspBLL = new Tb_ShopspBLL();
        /// <summary>
        /// Null when no rules were given; otherwise the joined rows that both the grid and the
        /// confirm step use.
        /// </summary>
        private List<Tb_HyCzzsSp> _list = null;
        private decimal _je_cz = 0;
        /// <summary>
        /// Becomes id_bill_origin of the gift bill.
        /// </summary>
        private string _id = "";
        public FrmMemberJeCzZs(string id, List<RuleCzZs> ruleCzZs, Member VipId, decimal je_cz)
        {
            // Must run first, because InitData adds columns to the grid this call creates.
            InitializeComponent();

            _ruleCzZs = ruleCzZs;
            _VipId = VipId;
            _je_cz = je_cz;
            _id = id;

            // Columns must exist before BindData assigns a DataSource, so their DataPropertyName
            // mapping applies.
            InitData();
            BindData();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitData()
        {
            // Keeps the grid to the five columns below instead of one per property of the bound
            // type.
            this.dgvProducts.AutoGenerateColumns = false;


            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "mc",
                HeaderText = "商品名称",
                Width = 180,
                MinimumWidth = 180,
            });
            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "barcode",
                HeaderText = "商品编码",
                Width = 200,
                MinimumWidth = 200,
            });
            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "gg",
                HeaderText = "规格",
                Width = 100,
                MinimumWidth = 100,
            });
            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "dj_ls",
                HeaderText = "零售价",
                Width = 100,
                MinimumWidth = 100,
            });
            this.dgvProducts.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "sl",
                HeaderText = "赠品数量",
                Width = 100,
                MinimumWidth = 100,
            });

            // Each column binds to the Tb_HyCzzsSp property with the same name. The price and
            // quantity columns are right-aligned.
            foreach (DataGridViewColumn col in this.dgvProducts.Columns)
            {

                if (!string.IsNullOrEmpty(col.Name))
                {

                    this.dgvProducts.Columns[col.Name].DataPropertyName = col.Name;

                    if (col.Name == "dj_ls")
                    {
                        this.dgvProducts.Columns[col.Name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    else if (col.Name == "sl")
                    {
                        this.dgvProducts.Columns[col.Name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
            }
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // With no rules, nothing is queried and the grid stays empty.
            if (_ruleCzZs == null) return;
            // Duplicate product ids are removed before the query. A product id used by two rules
            // still yields two rows in the join below.
            List<string> _ids = _ruleCzZs.Select(t => t.id_sp).Distinct().ToList();
            StringBuilder ids = new StringBuilder();
            foreach (string id in _ids)
            {
                // Each id is single-quoted, with embedded quotes doubled. For ids A and O'K this
                // builds 'A','O''K', and the closing '' below absorbs the trailing comma.
                ids.Append("'" + (id ?? "").Replace("'", "''") + "',");
            }
            ids.Append("''");
            // The IN condition is passed to shopspBLL.Search under the key "___".
            Hashtable ht = new Hashtable
                             {
                                 {"___",SCBuild.Text(string.Format("a.id_sp in ({0})",ids),null)}
                             };
            var _shopspList = shopspBLL.Search(ht);

            // Inner join on id_sp. A rule whose product is not found is dropped, and each row
            // takes its quantity from the rule. Both id and id_shop take the shop product's id.
            _list = _shopspList.Join(_ruleCzZs, a => a.id_sp, b => b.id_sp, (a, b) => new Tb_HyCzzsSp()
            {
                id = a.id,
                id_shop = a.id,
                mc = a.mc,
                barcode = a.barcode,
                gg = a.gg,
                dj_ls = a.dj_ls,
                id_sp = b.id_sp,
                sl = b.sl
            }).ToList();

            // Returns before the page label and grid are touched.
            if (_list.Count <= 0) return;


            // Ceiling division. For example, 23 rows at 10 per page gives 2.3, which rounds up to
            // 3.
            _totalPage = Convert.ToInt32(Math.Ceiling((_list.Count() * 1.0)
                 / _pageSize));
            // Page 3 of 23 rows skips 20 and takes the last 3.
            var array = _list.Skip((_pageIndex - 1) * _pageSize)
                  .Take(_pageSize).ToList();

            lblPage.Text = string.Format("{0}/{1}", _pageIndex, _totalPage);
            // Clearing the source first makes the grid rebind even when the new list replaces an
            // earlier one.
            dgvProducts.DataSource = null;
            dgvProducts.DataSource = array;

            panelNoData.Visible = _list.Count() <= 0;

        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            // Clamped so page 1 is the lowest page.
            _pageIndex--;
            if (_pageIndex <= 1)
                _pageIndex = 1;
            BindData();
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bodyNext_Click(object sender, EventArgs e)
        {
            // Clamped at the last page; from 3/3 a click rebinds page 3 again.
            _pageIndex++;
            if (_pageIndex >= _totalPage)
                _pageIndex = _totalPage;
            BindData();
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            _pageIndex = 1;
            BindData();
        }

        /// <summary>
        /// 确认充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Without products, no bill is built or saved.
            if (_list == null || _list.Count() <= 0) return;

            // The first delegate builds and saves the bill and returns its result. The second
            // delegate receives that result and handles printing or the error message.
            this.DoWorkAsync((br) =>
            {
                // Shop id comes from the local setting with bm "id_shop". It is null if that
                // setting is absent.
                var id_shop = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "id_shop")?.value;

                // The bill number is read here and written back through the same property only
                // after success.
                head = new Td_Pos_1()
                {
                    id = Guid.NewGuid().ToString(),
                    dh = new Td_Pos_1BLL().BuildBillDhNumber,
                    id_bill_origin = _id,
                    flag_type = 1,
                    bm_djlx = "LS010",
                    bm_djlx_origin = "HY020",
                    id_shop = id_shop,
                    id_hy = _VipId.baseinfo?.id,
                    bz = "会员充值赠送",
                    rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                };


                body = new List<Td_Pos_2>();
                // Line numbers start at 1 and follow the order of _list.
                int xh = 1;
                foreach (Tb_HyCzzsSp item in _list)
                {
                    // Each gift line carries the retail price for display, but every charged
                    // amount, price and discount is zero. The quantity comes from the rule.
                    body.Add(
                        new Td_Pos_2()
                        {
                            dw = "",//单位
                            zk = 1,//折前（折扣的倍数）
                            bz = "会员充值赠送",//备注
                            dj = 0,//单价
                            dj_hy = 0,//会员价
                            dj_ls = item.dj_ls,//零售价
                            dj_tj = 0,//特价
                            id = Guid.NewGuid().ToString(),
                            id_bill = head.id,
                            id_shop = head.id_shop,//商店id
                            id_shopsp = item.id,//商品id
                            id_sp = item.id_sp,//
                            id_timecard = "",//
                            je = 0,//金额
                            je_yh = 0,//优惠金额
                            je_yh_cx = 0,//促销优惠金额
                            je_yh_cx_zsz = 0,//折上折优惠金额
                            je_yh_fp = 0,//整单优惠金额
                            je_yh_total = 0,
                            je_ys = 0,
                            je_zk = 0,//折扣金额
                            jf_sp = 0,//商品积分
                            jf_yd = 0,//移动积分
                            rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            sl = item.sl,
                            xh = xh++
                        });
                }

                // Takes the first payment type with flag_type 1. The bill gets a single payment
                // row with amount 0.
                var pay = new Tb_PayBLL().Get().Where(a => a.flag_type == 1).FirstOrDefault();
                sk = new List<Td_Pos_Sk>(){new Td_Pos_Sk(){
                            bm_yhq = "",
                            dh_pay = "",
                            flag_sk = 1,
                            id = Guid.NewGuid().ToString(),
                            id_bill = head.id,
                            id_hy = head.id_hy,
                            id_pay = pay.id,
                            id_shop = head.id_shop,
                            id_yhq = "",
                            je = 0,
                            je_ye = 0,
                            membercard = "",
                            rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            xh = 1
                        }};

                body.Mapper<Td_Pos_2_Query, Td_Pos_2>();

                var saveBillBLL = new SaveBillBLL();
                // Transfer runs only after a successful save, and its result is what the callback
                // receives.
                br = saveBillBLL.Save(head, body, sk, true, true, true);
                if (!br.Success)
                {
                    return br;
                }

                br = saveBillBLL.Transfer(head.id, null, null, null);
                return br;
            }, (br) =>
            {
                if (br.Success)
                {
                    // Writes the used bill number back through the BuildBillDhNumber setter.
                    new Td_Pos_1BLL().BuildBillDhNumber = head.dh;

                    //替换成可显示的数据
                    Log.Info("充值赠送商品");
                    var _shopspBLL = new Tb_ShopspBLL();
                    // The saved lines are copied to Line objects, and each copy gets its name,
                    // category and spec from its shop product. A product that is not found leaves
                    // these null.
                    var newlist = body.Mapper<Line, Td_Pos_2>();
                    foreach (Td_Pos_2 item in body)
                    {
                        var line = newlist.FirstOrDefault(t => t.id == item.id);
                        if (line != null)
                        {
                            var sp = _shopspBLL.GetItem(new { id = line.id_shopsp });
                            line.mc = sp?.mc;
                            line.id_spfl = sp?.id_spfl;
                            line.gg = sp?.gg;
                        }
                    }

                    // Defaults to "0", a paper print. The dialog is offered only when the local
                    // setting pos_xp_scfs is "2", and it may change both the type and the mail
                    // address.
                    var select_type = "0";
                    var tomail = "";
                    if (new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "pos_xp_scfs")?.value == "2")
                    {
                        var show_mail = true;
                        using (FrmSlectPrintTicketType frm = new FrmSlectPrintTicketType(_VipId, show_mail))
                        {
                            frm.TransfEvent += (type, tomail_tmp) =>
                            {
                                select_type = type;
                                tomail = tomail_tmp;
                            };
                            frm.ShowDialog(this);
                        }
                    }

                    Hashtable hash = new Hashtable();

                    hash.Add("_title", "会员充值赠品单".Tolang());
                    hash.Add("_head", head);
                    hash.Add("_lines", newlist);
                    hash.Add("_sks", sk);

                    // "0" prints only, "1" produces an image and emails it, and "2" does both in
                    // that order.
                    if (select_type == "0" || select_type == "2")
                    {
                        new PrinterBLL().Print_HyczZs(hash);
                    }
                    if (select_type == "1" || select_type == "2")
                    {
                        // Added after the paper print, so in case "2" only the second call gets
                        // output_image.
                        hash.Add("output_image", "1");
                        br = new PrinterBLL().Print_HyczZs(
                            hash);
                        new EmailBLL().SendTicket(tomail, head.dh);
                    }

                    // Setting OK closes the form and reports success to whoever showed it.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Shows the first message from the result, or a default text when that is
                    // empty.
                    string msg = string.IsNullOrEmpty(br.Message.FirstOrDefault()) ? "充值赠品操作失败" : br.Message.FirstOrDefault();
                    Log.Info(msg);
                    using (Messages frmalert = new Messages(msg, true, false, null, null))
                    {
                        frmalert.ShowDialog(this);
                    }
                }
            },
            true);
        }

        /// <summary>
        /// Enter runs the same confirm as the button and Escape closes. The key is still passed to
        /// the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Enter:
                    btnConfirm_Click(null, null);
                    break;
                case Keys.Escape:
                    Close();
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
