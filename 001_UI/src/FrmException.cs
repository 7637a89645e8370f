/*
 * Shows bills held in the exception table for a chosen date range and lets the cashier settle,
 * void or mark them. BindData loads retail and refund heads from Ts_ExceptionBLL and appends
 * recharge and time-card heads built by getexception. It sorts them newest first and hands them to
 * FillHead, which pages them into fixed rows made once by BuildHead and selects the first.
 * Selecting a row runs Head_MouseClick, which loads _body and _sks, or the matching cz_infos
 * entry, and draws the right-hand panes. Buttons and F-keys act on _head; autoexec runs the same
 * payment check unattended, and the static is_exec flag keeps a load and that pass from
 * overlapping.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utility;
using System.Drawing;
using static Model.Enums;
using UI.Properties;
using IBLL;
using MiniExcelLibs.Attributes;
using MiniExcelLibs.OpenXml;
using System.Xml.Linq;
using System.Threading.Tasks;

namespace UI
{
    public partial class FrmException : FormBase
    {

        /// <summary>
        /// The bill selected in the list; every action button and F-key works on it. FillHead sets
        /// it to the first row of the page, or to null when the page is empty, and Head_MouseClick
        /// replaces it on each click.
        /// </summary>
        Model.Td_Pos_1 _head;
        /// <summary>
        /// Shop products for the lines on the current body page. FillBody reloads it with one id_sp
        /// IN query so each drawn row can look up its name.
        /// </summary>
        List<Model.Tb_Shopsp_Query> _tb_shopsps;
        /// <summary>
        /// Today's date as yyyy-MM-dd, set in the constructor; the range queries use datebegin and
        /// dateend instead.
        /// </summary>
        string datetime = string.Empty;

        /// <summary>
        /// Heads shown in the list. BindData replaces it on each load, autoexec resets it for each
        /// bill, and checkpay removes a head from it when it marks that bill with exception type 1.
        /// </summary>
        public List<Model.Td_Pos_1> headList = new List<Model.Td_Pos_1>();
        /// <summary>
        /// Lines of the selected retail or refund bill. FillBody stores the full list here, so the
        /// body paging handlers and the footer total work on every line, not only the shown page.
        /// </summary>
        List<Model.Td_Pos_2> _body = new List<Model.Td_Pos_2>();
        /// <summary>
        /// Payment rows of the selected retail or refund bill as loaded in Head_MouseClick; settle,
        /// void, cash and transfer paths all pass this list on.
        /// </summary>
        List<Model.Td_Pos_Sk> _sks = new List<Model.Td_Pos_Sk>();

        /// <summary>
        /// Busy flag shared by every instance of the form. BindData and autoexec set it while they
        /// run so a load and an automatic pass never overlap; BindData meets a set flag by showing
        /// a message and closing the form, autoexec by returning quietly.
        /// </summary>
        static bool is_exec = false;

        /// <summary>
        /// Paging state for the list (head), the line grid (body) and the payment pane (sk). Being
        /// static, the values are shared by all instances and outlive the form. Sizes are row
        /// counts derived from panel heights in BuildHead, BuildBody, BuildSk and BuildBz; indexes
        /// are zero-based page numbers.
        /// </summary>
        public static int _headtotal;
        public static int _headindex;
        public static int _headsize;
        public static int _bodytotal;
        public static int _bodyindex;
        public static int _bodysize;
        public static int _sktotal;
        public static int _skindex;
        public static int _sksize;

        /// <summary>
        /// Query range as text, defaulting to today from 00:00:00 to 23:59:59. DateTab_Click
        /// rewrites both before calling BindData, and autoexec reads whatever range is current.
        /// </summary>
        string datebegin = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
        string dateend = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";

        /// <summary>
        /// Business objects reused across queries and updates; other BLL objects are created where
        /// they are needed.
        /// </summary>
        BLL.PaymentBLL _paymentBLL = new PaymentBLL();
        BLL.Td_Pos_SkBLL _td_Pos_SkBLL = new Td_Pos_SkBLL();

        BLL.Td_Pos_1BLL _td_pos_1BLL = new BLL.Td_Pos_1BLL();

        /// <summary>
        /// Heads fetched for the automatic pass, kept apart from headList, which autoexec clears
        /// for each bill.
        /// </summary>
        List<Td_Pos_1> headList_tmp = new List<Td_Pos_1>();

        BLL.Ts_ExceptionBLL _ts_ExceptionBLL = new Ts_ExceptionBLL();
        BLL.tz_hy_cz_ck_infoBLL _tz_Hy_Cz_InfoBLL = new tz_hy_cz_ck_infoBLL();
        /// <summary>
        /// Stored recharge and time-card records loaded by getexception. The detail panes, checkpay
        /// and the settle and void paths find one by id_bill equal to the head id.
        /// </summary>
        List<tz_hy_cz_ck_info> cz_infos = new List<tz_hy_cz_ck_info>();
        /// <summary>
        /// Builds the list rows and wires the paging clicks before Load fires, so FillHead always
        /// finds rows to fill.
        /// </summary>
        public FrmException()
        {
            InitializeComponent();

            this.datetime = DateTime.Now.ToString("yyyy-MM-dd");

            //绘制列头
            this.BuildHead(this.head);

            // Each previous handler stops at page 0 and each next handler at the last page. Page
            // count rounds up: 12 heads with 5 per page give (12 + 4) / 5 = 3 pages, indexes 0 to
            // 2, and index 2 draws Skip(10).Take(5), which is two heads.
            headPrevious.Click += (o, e) =>
            {
                if (_headindex < 1) return;
                _headindex--;
                this.FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
            };

            headNext.Click += (o, e) =>
            {
                int totalpage = (headList.Count + _headsize - 1) / _headsize;
                if (_headindex == (totalpage - 1)) return;
                _headindex++;
                this.FillHead(head, headList, headList.Skip(_headindex * _headsize).Take(_headsize).ToList());
            };

            // Line paging works the same way over _body with _bodysize rows; FillBody rebuilds the
            // grid and draws only the slice it is given.
            bodyPrevious.Click += (o, e) =>
            {
                if (_bodyindex < 1) return;
                _bodyindex--;
                this.FillBody(body, _body, _body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };

            bodyNext.Click += (o, e) =>
            {
                int totalpage = (_body.Count + _bodysize - 1) / _bodysize;
                if (_bodyindex == (totalpage - 1)) return;
                _bodyindex++;
                this.FillBody(body, _body, _body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
            // Payment methods and users are loaded once here. Every lookup by id_pay or id_user in
            // the form reads these lists, so the form sees them as they were when it opened.
            this.tb_pays = new BLL.Tb_PayBLL().GetAllList();
            this.tb_users = new BLL.Tb_UserBLL().GetAll();
        }
        /// <summary>
        /// Field initializers run before the constructor body, so these empty lists are replaced by
        /// the ones loaded above.
        /// </summary>
        List<Model.Tb_Pay> tb_pays = new List<Model.Tb_Pay>();
        List<Model.Tb_User> tb_users = new List<Model.Tb_User>();
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The first load uses the default range, today.
        /// </summary>
        private void FrmPreorder_Load(object sender, EventArgs e)
        {
            this.BindData(false);

        }
        /// <summary>
        /// Loads and redraws the list. When another load or the automatic pass holds is_exec, it
        /// shows a busy message and closes the form rather than waiting.
        /// </summary>
        void BindData(bool isauto = false)
        {
            if (FrmException.is_exec)
            {
                using (Messages ms = new Messages("后台正在处理单据,请稍后重试"))
                {
                    ms.ShowDialog();
                    this.Close();
                }
                return;
            }
            FrmException.is_exec = true;
            // Manual loads pass false as the third argument; autoexec passes true.
            this.headList = _ts_ExceptionBLL.GetExceptionPos(this.datebegin, this.dateend, false, "");
            // getexception appends recharge and time-card heads to the list just loaded, so it has
            // to run after the assignment above and before sorting.
            getexception();

            // Sorting parses the rq text as a date, newest first, so recharge and retail heads mix
            // by time.
            this.headList = this.headList.OrderByDescending(t => Convert.ToDateTime(t.rq)).ToList();
            // FillHead is given the whole list and slices it with the current _headindex.
            FillHead(head, this.headList);
            // The caption shows the count of all heads in the range, so 12 heads show 12 even when
            // a page holds 5.
            this.label1.Text = string.Format("{0}（{1}）", LangUtil.GetLanguageText("单据列表"), this.headList.Count());

            FrmException.is_exec = false;
        }
        /// <summary>
        /// Settles retail exception bills without a cashier. For each unsolved bill it runs
        /// checkpay in automatic mode; when that passes, buLS transfers the bill, otherwise the
        /// head, lines and payments are mapped into Td_Pos_Hx_* objects and uploaded through
        /// ExceptionOrderBLL. Bills of other types are left for the cashier.
        /// </summary>
        public void autoexec()
        {
            if (FrmException.is_exec)
            {
                return;
            }
            FrmException.is_exec = true;
            try
            {
                // Cleared at the start, so a pass leaves headList empty until BindData reloads it.
                this.headList = new List<Td_Pos_1>();

                // Loads the range currently held in datebegin and dateend, with the automatic flag
                // set.
                headList_tmp = _ts_ExceptionBLL.GetExceptionPos(this.datebegin, this.dateend, true, "");

                BaseResult baseResult = new BaseResult();
                baseResult.Success = true;
                // Nothing to settle: the flag is cleared and the method leaves; the finally block
                // would clear it too.
                if (headList_tmp.Count <= 0)
                {
                    FrmException.is_exec = false;
                    return;
                }
                Log.Info("异常单据 - 开始调用支付订单结果确认接口");
                var dateNow = DateTime.Now;
                foreach (var item in this.headList_tmp)
                {
                    // A bill is skipped when its exception record exists and flag_solved is
                    // nonzero; a missing record does not stop it.
                    var oldOne = _ts_ExceptionBLL.Get(item.id);
                    if (oldOne != null && oldOne.flag_solved != 0)
                    {
                        continue;
                    }
                    // Bills dated more than two minutes after now are skipped: at 10:00 a bill
                    // dated 10:01 goes on, while one dated 10:03 waits for a later pass.
                    var dateRes = Convert.ToDateTime(item.rq);
                    if (dateNow.AddMinutes(2) < dateRes)
                    {
                        continue;
                    }
                    // A fresh list per bill gives checkpay's Remove a list of its own to act on.
                    this.headList = new List<Td_Pos_1>();

                    // Only LS010 bills are handled here; other types are neither settled nor
                    // uploaded by this pass.
                    if (item.bm_djlx == "LS010")
                    {
                        var sks = _td_Pos_SkBLL.GetList(new { id_bill = item.id });
                        // Bills holding any payment whose method has flag_type 3, 7 or 44 are not
                        // settled or uploaded here. When no method of a type exists, its id is
                        // null and the comparison matches any payment whose id_pay is null.
                        var pay_czk = this.tb_pays.Where(a => a.flag_type == 3).FirstOrDefault();
                        var pay_jfdx = this.tb_pays.Where(a => a.flag_type == 7).FirstOrDefault();
                        var pay_douyin = this.tb_pays.Where(a => a.flag_type == 44).FirstOrDefault();
                        if (!sks.Any(a => a.id_pay == pay_czk?.id || a.id_pay == pay_jfdx?.id || a.id_pay == pay_douyin?.id))
                        {
                            // In automatic mode checkpay returns true only when the amounts match,
                            // no queried payment fails and at least one is confirmed; bills paid
                            // only by unqueried methods return false and go to the upload branch.
                            if (checkpay(item, sks, true))
                            {
                                var res = buLS(item, sks);
                                {
                                    // BuildBillDhNumber is assigned the bill's dh whether or not
                                    // the transfer succeeded; the log line records which it was.
                                    new BLL.Td_Pos_1BLL().BuildBillDhNumber = item.dh;
                                    Log.Info("自动补单" + (res.Success ? "成功" : "失败") + " " + item.dh);
                                }
                            }
                            else
                            {
                                //发异常数据到线上
                                var _td_Pos_2BLL = new Td_Pos_2BLL();
                                // The upload packet uses the stored lines and the payment rows
                                // read above, which checkpay may already have updated with
                                // returned transaction ids.
                                var bodys = _td_Pos_2BLL.GetList(new { id_bill = item.id });

                                var headHx = EntityUtil.Mapper<Td_Pos_Hx_1, Td_Pos_1>(item);
                                var bodyHx = EntityUtil.Mapper<Td_Pos_Hx_2, Td_Pos_2>(bodys);
                                var sksHx = EntityUtil.Mapper<Td_Pos_Hx_Sk, Td_Pos_Sk>(sks);
                                var dataPack = new Td_Pos_Hx_Packet()
                                {
                                    td_Pos_Hx_1 = headHx,
                                    td_Pos_Hx_2 = bodyHx,
                                    td_Pos_Hx_Sk = sksHx
                                };

                                List<Td_Pos_Hx_Packet> headdata = new List<Td_Pos_Hx_Packet>();
                                headdata.Add(dataPack);
                                new ExceptionOrderBLL().UploadHxData(headdata);
                            }
                        }
                    }
                }
            }
            finally
            {
                // Cleared on every exit, exceptions included, so a failed pass does not block
                // later loads.
                FrmException.is_exec = false;
            }
        }
        /// <summary>
        /// Confirms a bill's online payments and returns true when the bill is confirmed at least
        /// once and not removed again. For LS010 it first compares the payment total with je_ys,
        /// then queries each payment by method; returned ids are written back into the passed rows.
        /// For hy and HY030 it reads the payments from the stored cz_infos record, and pos_sk is
        /// not read. A confirmed unpaid result marks the exception with type 1; an unknown result
        /// returns false without marking.
        /// </summary>
        private bool checkpay(Model.Td_Pos_1 item, List<Model.Td_Pos_Sk> pos_sk, bool isauto = false)
        {
            Model.BaseResult baseResult = new Model.BaseResult();

            // Collects the bill once it is confirmed; the result is only whether this list is
            // non-empty.
            List<Model.Td_Pos_1> list = new List<Model.Td_Pos_1>();
            if (item.bm_djlx == "LS010")
            {
                // Both sides are rounded to _je_digit and compared without sign, so a refund with
                // je_ys -20.00 and payments summing 20.00 passes, while 20.00 against 19.99 is
                // marked type 1, removed from headList and returns false.
                var sksum = DecimalExtension.Digit(pos_sk.Sum(t => t.je), _je_digit);

                var baseSum = DecimalExtension.Digit(item.je_ys, _je_digit);
                if (Math.Abs(baseSum) != Math.Abs(sksum))
                {
                    Log.Info("零售单据" + item.dh + " " + "POS收款表金额汇总：" + sksum + "\r" + "不等于表头商品应收：" + baseSum);
                    _ts_ExceptionBLL.updatets_exception_type(item.id, 1);
                    this.headList.Remove(item);
                    return false;
                }
                foreach (var sk_item in pos_sk)
                {
                    var pay = tb_pays.Where(a => a.id == sk_item.id_pay).FirstOrDefault();
                    if (pay != null)
                    {
                        // These method types are queried through the payment service, first with
                        // dh_pay as transaction_id, or an empty string when dh_pay is null.
                        if (pay.flag_type == 4 || pay.flag_type == 5 || pay.flag_type == 10 || pay.flag_type == 12 || pay.flag_type == 66 || pay.flag_type == 11)
                        {
                            Hashtable ht0 = new Hashtable()
                            {
                                { "mch_id","" },
                                { "pay_type",pay.flag_type },
                                { "transaction_id",sk_item.dh_pay==null?"":sk_item.dh_pay},
                                { "bm_shop","" }
                            };
                            baseResult = _paymentBLL.QueryPayResult(ht0);
                            Model.PayResultQuery queryres = baseResult.Data as Model.PayResultQuery;
                            // On success the returned transaction and out-transaction ids
                            // overwrite dh_pay and dh_pay_msf on the payment row, the same object
                            // the callers later pass to buLS.
                            if (baseResult.Success)
                            {
                                sk_item.dh_pay = queryres.transaction_id;
                                sk_item.dh_pay_msf = queryres.out_transaction_id;
                                if (!list.Any(a => a.id == item.id))
                                {
                                    list.Add(item);
                                }
                            }
                            else
                            {
                                if (!baseResult.Success)
                                {
                                    // When the service reports that the order does not exist, the
                                    // same dh_pay is tried again as out_trade_no; queryres may be
                                    // null, hence the ?. access.
                                    if (queryres?.msg == "订单不存在")
                                    {
                                        Hashtable ht1 = new Hashtable()
                                            {
                                                { "mch_id","" },
                                                { "pay_type",pay.flag_type },
                                                { "out_trade_no",sk_item.dh_pay==null?"":sk_item.dh_pay},
                                                { "bm_shop","" }
                                            };
                                        baseResult = _paymentBLL.QueryPayResult(ht1);
                                        queryres = baseResult.Data as Model.PayResultQuery;
                                        if (baseResult.Success)
                                        {
                                            sk_item.dh_pay = queryres.transaction_id;
                                            sk_item.dh_pay_msf = queryres.out_transaction_id;
                                            if (!list.Any(a => a.id == item.id))
                                            {
                                                list.Add(item);
                                            }

                                        }
                                    }
                                }
                                // Still failing: a FAIL state in either field marks the exception
                                // type 1, anything else counts as unknown. Both remove the bill
                                // from list and stop checking further payments, so the method
                                // returns false.
                                if (!baseResult.Success)
                                {
                                    if (queryres?.trade_state == "FAIL" || queryres?.state == "FAIL")
                                    {
                                        Log.Info("零售单据" + item.dh + "检查支付结果为-未支付,标记为作废");
                                        _ts_ExceptionBLL.updatets_exception_type(item.id, 1);
                                        list.Remove(item);
                                        break;
                                    }
                                    else
                                    {
                                        Log.Info("零售单据" + item.dh + "检查支付结果为-未知");
                                        list.Remove(item);
                                        break;
                                    }
                                }

                            }
                        }
                        else if (pay.flag_type == 44)
                        {
                            // Coupon payments are refreshed through DouyinBLL with the row's
                            // id_yhq and bm_yhq; a failure only stops the loop, and the result
                            // then rests on payments confirmed before it.
                            Hashtable ht1 = new Hashtable();
                            ht1.Add("app_type", "0");
                            ht1.Add("object_id", sk_item.id_yhq);
                            ht1.Add("verify_id", sk_item.bm_yhq);
                            ht1.Add("flag_freshType", "1");

                            baseResult = new DouyinBLL().RefreshCoupon(ht1);
                            if (!baseResult.Success)
                            {
                                Log.Info("抖音使用优惠券消费失败");
                                break;
                            }
                        }
                        else if (!isauto)
                        {

                            // Any other method counts as paid only in a manual check; in automatic
                            // mode it neither confirms nor fails the bill.
                            if (!list.Any(a => a.id == item.id))
                            {
                                list.Add(item);
                            }
                        }
                    }
                }
            }
            else if (item.bm_djlx == "hy" || item.bm_djlx == "HY030")
            {
                // The payment list is the JSON payinfo of the matching cz_infos record, which
                // getexception loaded.
                var sks = JsonConvert.DeserializeObject<List<pay_info>>(this.cz_infos.FirstOrDefault(a => a.id_bill == item.id).payinfo);
                foreach (var sk_item in sks)
                {
                    var pay = this.tb_pays.Where(a => a.id == sk_item.id_pay).FirstOrDefault();
                    if (pay != null)
                    {
                        // Here the query uses the bill's own dh as out_trade_no, and flag_type 11
                        // is not in the queried set, unlike the retail branch.
                        if (pay.flag_type == 4 || pay.flag_type == 5 || pay.flag_type == 10 || pay.flag_type == 12 || pay.flag_type == 66)
                        {
                            Hashtable ht = new Hashtable()
                            {
                                { "mch_id","" },
                                { "pay_type",pay.flag_type },
                                { "out_trade_no",item.dh},
                                { "bm_shop","" }
                            };
                            baseResult = _paymentBLL.QueryPayResult(ht);
                            Model.PayResultQuery queryres = baseResult.Data as Model.PayResultQuery;
                            // A confirmed result writes the transaction id into item.bz and into
                            // the deserialized payment. list may receive the bill more than once,
                            // which only affects the count.
                            if (baseResult.Success)
                            {
                                item.bz = queryres.transaction_id;
                                sk_item.dh_pay = queryres.transaction_id;

                                list.Add(item);
                            }
                            else
                            {
                                if (!baseResult.Success)
                                {
                                    // queryres may be null when the query returns no data, as in
                                    // the retail branch.
                                    if (queryres?.trade_state == "FAIL" || queryres?.state == "FAIL")
                                    {
                                        if (item.bm_djlx == "hy")
                                        {
                                            Log.Info("充值单据" + item.dh + "检查支付结果为-未支付,标记为作废");
                                        }
                                        else if (item.bm_djlx == "HY030")
                                        {
                                            Log.Info("次卡购买单" + item.dh + "检查支付结果为-未支付,标记为作废");
                                        }
                                        // Only a confirmed FAIL marks the record here; other
                                        // failures leave list as it is and the loop goes on to the
                                        // next payment.
                                        _ts_ExceptionBLL.updatets_exception_type(item.id, 1);
                                        list.Remove(item);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Unqueried methods take the bill's dh as their pay number and count
                            // as confirmed, in manual and automatic mode alike.
                            sk_item.dh_pay = item.dh;
                            list.Add(item);
                        }
                    }
                }
            }
            return list.Count() > 0 ? true : false;
        }
        /// <summary>
        /// Creates the fixed list rows once; later calls return at once because the container
        /// already has children. Each row is a panel named content holding labels named rq, hy, dh,
        /// type, je and user, which FillHead finds by name. The row count is the height divided by
        /// 90: the designer height 504 gives 5 rows with 54 pixels to spare.
        /// </summary>
        public void BuildHead(FlowLayoutPanel container)
        {
            if (container.Controls.Count > 0) return;
            container.Controls.Clear();

            _headsize = container.Height / 90;
            for (int i = 1; i <= _headsize; i++)
            {
                // Every row panel carries the name content, which Head_MouseClick searches for to
                // find the highlighted row.
                Panel p = new Panel() { Name = "content", BackColor = Color.Transparent, Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(container.Width, 90) };
                container.Controls.Add(p);

                Label rq = new Label() { Name = "rq", Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(27, 27, 27), Location = new Point(10, 10), Size = new Size(150, 21), TextAlign = ContentAlignment.BottomLeft };
                p.Controls.Add(rq);

                Label hy = new Label() { Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), Name = "hy", Size = new Size(120, 21), Image = Resources.icon_hy_gd, ImageAlign = ContentAlignment.MiddleLeft, Location = new Point(10, 60), Visible = false };
                p.Controls.Add(hy);

                Label dh = new Label() { Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), Name = "dh", Size = new Size(200, 21), ForeColor = Color.FromArgb(27, 27, 27), Location = new Point(10, 35) };
                p.Controls.Add(dh);

                XLabel type = new XLabel() { AutoSize = true, _Radius = 15, _BackColor = Color.FromArgb(241, 250, 245), Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel), Name = "type", Size = new Size(70, 21), _ForeColor = Color.FromArgb(80, 189, 131), Location = new Point(165, 15) };
                p.Controls.Add(type);

                Label je = new Label() { Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel), Name = "je", Size = new Size(100, 21), Location = new Point(p.Width - 10 - 100, 10), TextAlign = ContentAlignment.MiddleRight };
                p.Controls.Add(je);

                Label user = new Label() { Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel), Name = "user", Size = new Size(120, 21), ForeColor = Color.FromArgb(27, 27, 27), Location = new Point(p.Width - 10 - 120, 60), TextAlign = ContentAlignment.MiddleRight };
                p.Controls.Add(user);

                // Clicks on the panel or any of its labels reach Head_MouseClick, which walks up
                // to the row panel.
                rq.MouseDown += Head_MouseClick;
                je.MouseDown += Head_MouseClick;
                user.MouseDown += Head_MouseClick;
                hy.MouseDown += Head_MouseClick;

                rq.MouseDown += Head_MouseClick;
                dh.MouseDown += Head_MouseClick;
                type.MouseDown += Head_MouseClick;
                p.MouseDown += Head_MouseClick;
            }
        }
        /// <summary>
        /// Draws one page of heads into the fixed rows and selects the page's first row.
        /// filterlist, when given, replaces list as the source; a source longer than a page is
        /// sliced with _headindex, and one already sliced is used as it is. Rows past the end of
        /// the page are hidden.
        /// </summary>
        public void FillHead(FlowLayoutPanel container, List<Model.Td_Pos_1> list, List<Model.Td_Pos_1> filterlist = null)
        {
            // The paging bar hides only when the heads number fewer than a page; exactly one full
            // page still shows it, with both arrows gray.
            if (_headsize > list.Count())
            {
                xPanel1.Visible = false;
            }
            else
            {
                xPanel1.Visible = true;
                if (_headindex <= 0)
                {
                    headPrevious.Image = Resources.btn_gray_up;
                }
                else
                {
                    headPrevious.Image = Resources.btn_green_up;
                }
                // Next stays green while heads remain after this page: with 12 heads and 5 per
                // page, index 1 gives 10 < 12 (green), index 2 gives 15 (gray).
                if ((_headindex + 1) * _headsize < list.Count)
                {
                    headNext.Image = Resources.btn_green_down;
                }
                else
                {
                    headNext.Image = Resources.btn_gray_down;
                }
            }

            List<Model.Td_Pos_1> filter = list ?? new List<Model.Td_Pos_1>();
            if (filterlist != null) { filter = filterlist; }

            if (filter.Count > _headsize)
            {
                filter = filter.Skip(_headindex * _headsize).Take(_headsize).ToList();
            }
            // An empty page clears _head and draws empty line, payment and note panes, so the
            // buttons then see no selection.
            if (filter.Count == 0)
            {
                _head = null;
                FillBody(body, new List<Model.Td_Pos_2>());
                FillSk(flp_sks, new List<Model.Td_Pos_Sk>());
                FillBz(flp_bz, new Model.Td_Pos_1());
            }

            for (int i = 0; i < container.Controls.Count; i++)
            {
                Model.Td_Pos_1 item = null;
                if (filter.Count > i)
                {
                    item = filter[i];
                }

                Control box = container.Controls[i];
                if (item == null)
                {
                    box.Visible = false;
                    continue;
                }

                box.Tag = item;
                box.Visible = true;

                Control rq = box.Controls.Find("rq", true).FirstOrDefault();
                Control hy = box.Controls.Find("hy", true).FirstOrDefault();
                Control je = box.Controls.Find("je", true).FirstOrDefault();
                Control user = box.Controls.Find("user", true).FirstOrDefault();
                Control dh = box.Controls.Find("dh", true).FirstOrDefault();
                Control type = box.Controls.Find("type", true).FirstOrDefault();

                // rq is parsed as a date and reformatted; je shows the money symbol with je_ys
                // rounded to _je_digit.
                if (rq != null) { rq.Text = Convert.ToDateTime(item.rq).ToString("yyyy-MM-dd HH:mm:ss"); }
                if (je != null) { je.Text = ParamController._money_symbol + DecimalExtension.Digit(item.je_ys, _je_digit).ToString(); }
                if (dh != null) { dh.Text = (item.dh ?? ""); }

                if (user != null)
                {
                    // The cashier label prefers the user's name and falls back to username; an
                    // unknown id_user, such as the empty one on recharge heads, leaves it blank.
                    Model.Tb_User _tb_User = this.tb_users.FirstOrDefault(a => a.id == item.id_user);
                    user.Text = _tb_User == null ? "" : "收银员:" + (string.IsNullOrEmpty(_tb_User.name) ? _tb_User.username : _tb_User.name);
                }
                // A member lookup runs for each visible row; the phone follows four spaces that
                // leave room for the label's icon, and the label shows only when id_hy is set.
                Model.Baseinfo member = new BLL.MemberBLL().GetItem(item.id_hy);
                if (hy != null && member != null)
                {
                    hy.Text = "    " + member?.phone;
                }
                if (string.IsNullOrEmpty(item.id_hy))
                {
                    hy.Visible = false;
                }
                else
                {
                    hy.Visible = true;
                }
                if (type != null)
                {
                    // Bill type codes become text tags; an unknown code, including a head
                    // getexception left without bm_djlx, shows no tag.
                    switch (item.bm_djlx)
                    {
                        case "LS010":
                            type.Text = "零售单"; break;
                        case "hy":
                            type.Text = "充值单"; break;
                        case "HY030":
                            type.Text = "次卡购买"; break;
                        case "LS020":
                            type.Text = "退货单"; break;
                        default:
                            type.Text = ""; break;
                    }
                }
                // The first row on the page becomes the selection and its details load at once, as
                // if it had been clicked.
                if (i == 0)
                {
                    this._head = item;
                    this.Head_MouseClick(box, null);
                }
            }
        }
        /// <summary>
        /// Highlights the clicked row and loads that bill's details. The sender may be the row
        /// panel or one of its labels. The selection is recorded only by background color, so the
        /// old highlight is found by that color. Buttons are set by bill kind; retail and refund
        /// bills then load lines and payments from the database, while recharge and card bills draw
        /// from their cz_infos record.
        /// </summary>
        private void Head_MouseClick(object sender, MouseEventArgs e)
        {
            Panel box = null;
            if (sender is Panel panel)
            {
                box = panel;
            }
            else if (sender is Control ctl)
            {
                if (ctl.Parent is Panel p)
                {
                    box = p;
                }
            }
            // Searches the sibling row panels named content for the highlight color and resets the
            // match to white before highlighting this row.
            Control select_box = box.Parent.Controls.Find("content", true).Where(t => t.BackColor == Color.FromArgb(233, 248, 242)).FirstOrDefault();
            if (select_box != null)
            {
                select_box.BackColor = Color.White;
            }

            box.BackColor = Color.FromArgb(233, 248, 242);

            if (box.Tag is Model.Td_Pos_1 _item)
            {
                _head = _item;
                // Line paging restarts at the first page for each new selection.
                _bodyindex = 0;
                // btn_budan is offered only when the exception record has is_new_version 1 and the
                // bill is not hy, ck or HY030; otherwise btnGet shows instead. btnPayment stays
                // visible either way.
                if (_ts_ExceptionBLL.Get(_head.id).is_new_version != 1 || _head.bm_djlx == "hy" || _head.bm_djlx == "ck" || _head.bm_djlx == "HY030")
                {
                    btn_budan.Visible = false;
                    btnGet.Visible = true;
                    btnPayment.Visible = true;
                }
                else
                {
                    btn_budan.Visible = true;
                    btnGet.Visible = false;
                    btnPayment.Visible = true;
                }
                if (_head.bm_djlx == "LS010" || _head.bm_djlx == "LS020" )
                {
                    // _body and _sks are replaced with fresh database reads, so settle, void and
                    // transfer work on stored data.
                    _body = new Td_Pos_2BLL().GetList(new { id_bill = _item.id });
                    FillBody(body, _body);

                    _sks = new Td_Pos_SkBLL().GetList(new { id_bill = _item.id });
                    FillSk(flp_sks, _sks);
                    FillBz(flp_bz, _head);
                }
                else if(_head.bm_djlx == "hy")
                {
                    // Recharge and card heads have no stored lines; their details come from the
                    // cz_infos record whose id_bill is the head id.
                    var cz_Infos = cz_infos.FirstOrDefault(a => a.id_bill == _head.id);
                    BuildBody_CZ(body, cz_Infos);
                }else if (_head.bm_djlx == "ck" || _head.bm_djlx == "HY030")
                {
                    var cz_Infos = cz_infos.FirstOrDefault(a => a.id_bill == _head.id);
                    BuildBody_CKBuy(body, cz_Infos);
                }
            }
        }

        /// <summary>
        /// Rebuilds the line grid from scratch: a header row, _bodysize hidden data rows and a
        /// footer row, in that order. FillBody depends on this order, reading data rows at indexes
        /// 1 to Controls.Count - 2. _bodysize is the height over 55 less 2 for header and footer,
        /// so the designer height 367 gives 6 - 2 = 4 rows.
        /// </summary>
        public void BuildBody(FlowLayoutPanel body)
        {
            //重绘列信息
            body.Controls.Clear();

            //重设行格式
            var h = 56;    //标题行高
            var h2 = 55;    //普通行高
            var total_width = body.Width;
            _bodysize = body.Height / h2 - 2;


            //标题行
            var cols = new
            [] {
                new{  key=LangUtil.GetLanguageText("商品"),val="body01",width=total_width/2 },
                new{  key=LangUtil.GetLanguageText("数量"),val="body02",width=total_width/10 },
                new{  key=LangUtil.GetLanguageText("单价"),val="body04",width=total_width/5 },
                new{  key=LangUtil.GetLanguageText("小计"),val="body03",width=total_width/5 },
            };
            // Column widths are a half, a tenth, a fifth and a fifth of the width; at 785 pixels
            // that is 392, 78, 157 and 157. Each val becomes a label name that FillBody looks up.
            FlowLayoutPanel row1 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(total_width, h) };
            foreach (var item in cols)
            {
                Label col = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.FromArgb(233, 248, 242), Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Width = item.width, Text = item.key, TextAlign = ContentAlignment.MiddleCenter, AutoEllipsis = true };
                if (item.val == "body01") { col.TextAlign = ContentAlignment.MiddleLeft; }
                row1.Controls.Add(col);
            }
            body.Controls.Add(row1);

            //循环绘制行
            for (int a = 1; a <= _bodysize; a++)
            {
                // Data rows start hidden; FillBody shows only the rows it fills.
                var row = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(body.Width, h), Visible = false };

                foreach (var item in cols)
                {
                    Label col = new Label() { Name = item.val, Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = item.width, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleCenter, AutoEllipsis = true };
                    if (item.val == "body01") { col.TextAlign = ContentAlignment.MiddleLeft; }
                    row.Controls.Add(col);
                }
                // A second band of labels, named with a bz suffix, sits under the main ones at 27
                // pixels, with the subtotal one struck through. FillBody shows this band only when
                // body01bz has text.
                foreach (var item in cols)
                {
                    Label col = new Label() { Name = item.val + "bz", Margin = new Padding(0, 0, 0, 1), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 12f, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(255, 102, 0), Padding = new Padding(0), Height = 27, Width = item.width, TextAlign = ContentAlignment.MiddleRight, AutoEllipsis = true };
                    if (item == cols.First())
                    {
                        col.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    else if (item.val == "body03")
                    {
                        col.Font = new Font(PublicUtil.DefaultFontName, 12f, FontStyle.Strikeout, GraphicsUnit.Pixel);
                    }
                    row.Controls.Add(col);
                }
                body.Controls.Add(row);
            }

            //底部行
            var row2 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(total_width, h) };
            foreach (var item in cols)
            {
                // Footer labels are named with a footer suffix; FillBody writes the total into
                // body03footer.
                Label col = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(94, 94, 94), Padding = new Padding(0, 10, 0, 10), Height = h2, Width = item.width, Name = item.val + "footer", TextAlign = ContentAlignment.MiddleCenter, AutoEllipsis = true };
                if (item.val == "body01")
                {
                    col.Text = LangUtil.GetLanguageText("合计");
                    col.TextAlign = ContentAlignment.MiddleLeft;
                }
                row2.Controls.Add(col);
            }
            body.Controls.Add(row2);
        }


        /// <summary>
        /// Fills the line grid with one page of lines. It rebuilds the grid every call but builds
        /// the payment and note panes only while they are empty. list is stored into _body;
        /// filterlist, when given, is the page to draw, and rows beyond it are hidden. Product
        /// names come from one query over the page's distinct id_sp values.
        /// </summary>
        public void FillBody(FlowLayoutPanel container, List<Model.Td_Pos_2> list, List<Model.Td_Pos_2> filterlist = null)
        {
            BuildBody(container);
            BuildSk(flp_sks);
            BuildBz(flp_bz);
            // Same rule as the list pager: hidden below one full page, arrows green or gray by
            // whether lines lie before or after the current page.
            if (_bodysize > list.Count())
            {
                page.Visible = false;
            }
            else
            {
                page.Visible = true;
                if (_bodyindex <= 0)
                {
                    bodyPrevious.Image = Resources.btn_gray_left;
                }
                else
                {
                    bodyPrevious.Image = Resources.btn_green_left;
                }
                if ((_bodyindex + 1) * _bodysize < list.Count)
                {
                    bodyNext.Image = Resources.btn_green_right;
                }
                else
                {
                    bodyNext.Image = Resources.btn_gray_right;
                }
            }

            var filter = list ?? new List<Model.Td_Pos_2>();
            // _body always holds the whole list, so paging clicks slice the same source that the
            // footer sums.
            _body = list;
            if (filterlist != null) { filter = filterlist; }

            // Builds a quoted IN list with single quotes doubled, and a trailing '' keeps it valid
            // when there are no lines: ids A and B'C give 'A','B''C',''.
            var shopsp_ids = filter.Select(t => t.id_sp).Distinct().ToList();
            var sb = new StringBuilder();
            foreach (var item in shopsp_ids)
            {
                sb.Append("'" + item?.Replace("'", "''") + "',");
            }
            sb.Append("''");

            Hashtable qh = new Hashtable { { "___", Model.SCBuild.Text($"a.id_sp in ({sb.ToString()})", null) } };
            _tb_shopsps = new Tb_ShopspBLL().Search(qh);

            // Control 0 is the header and the last is the footer, so data row i sits at index i +
            // 1.
            for (int i = 0; i < container.Controls.Count - 2; i++)
            {
                Model.Td_Pos_2 item = null;
                if (filter.Count > i)
                {
                    item = filter[i];
                }

                Model.Tb_Shopsp_Query shopsp = null;

                Control row = container.Controls[i + 1];
                if (item == null)
                {
                    row.Visible = false;
                    continue;
                }
                shopsp = _tb_shopsps.Where(a => a.id_sp == item.id_sp).FirstOrDefault();
                row.Visible = true;

                Control body01 = row.Controls.Find("body01", true).FirstOrDefault();
                Control body02 = row.Controls.Find("body02", true).FirstOrDefault();
                Control body03 = row.Controls.Find("body03", true).FirstOrDefault();
                Control body04 = row.Controls.Find("body04", true).FirstOrDefault();


                Control body05 = row.Controls.Find("body01bz", true).FirstOrDefault();
                Control body06 = row.Controls.Find("body02bz", true).FirstOrDefault();
                Control body07 = row.Controls.Find("body03bz", true).FirstOrDefault();
                Control body08 = row.Controls.Find("body04bz", true).FirstOrDefault();

                if (body01 != null)
                {
                    // The product name comes from the lookup by id_sp, so a line with no matching
                    // product shows an empty name.
                    body01.Text = $"{item.xh}.{item.id_sp}" == "0" && item.id_shopsp == "0" ? "无码商品" : shopsp?.mc;
                }
                if (body02 != null) { body02.Text = DecimalExtension.Digit(item.sl, _sl_digit).ToString(); }
                if (body03 != null) { body03.Text = ParamController._money_symbol + DecimalExtension.Digit(item.je, _je_digit).ToString(); }
                // Quantity rounds to _sl_digit and amount to _je_digit; the unit price dj is shown
                // unrounded.
                if (body04 != null) { body04.Text = item.dj.ToString(); }

                if (body05 != null)
                {
                    // With an empty body01bz the four main labels keep the full 55 pixels and the
                    // note band stays hidden; with text they shrink to 27 and the band shows.
                    body05.Visible = body06.Visible = body07.Visible = body08.Visible = string.IsNullOrEmpty(body05.Text) ? false : true;
                    body01.Height = body02.Height = body03.Height = body04.Height = string.IsNullOrEmpty(body05.Text) ? 55 : 27;
                }
            }
            Control footer03 = container.Controls.Find("body03footer", true).FirstOrDefault();
            if (footer03 != null)
            {
                // The footer sums je_ys over all of _body, rounded to _je_digit, while the rows
                // show je.
                footer03.Text = ParamController._money_symbol + DecimalExtension.Digit(_body.Sum(t => t.je_ys), _je_digit);
            }
            // The grid's Tag keeps the full list passed in.
            container.Tag = list;
        }
        /// <summary>
        /// Creates only the payment pane's header, once; FillSk later clears the pane and draws its
        /// own header with the rows. Three columns of 30% each leave room beside the scroll bar.
        /// </summary>
        public void BuildSk(FlowLayoutPanel body)
        {
            if (body.Controls.Count > 0) return;

            //重绘列信息
            body.Controls.Clear();

            //重设行格式
            var h = 45;    //标题行高
            var h2 = 44;   //普通行高
            var total_width = body.Width - SystemInformation.VerticalScrollBarWidth;
            // The height over 44 less 2; the designer height 158 gives 3 - 2 = 1.
            _sksize = body.Height / h2 - 2;


            //标题行
            var cols = new
            [] {
                new{  key="付款方式",val="body01"},
                new{  key="支付单号",val="body03" },
                new{  key="金额",val="body02" }
            };
            FlowLayoutPanel row1 = new FlowLayoutPanel() { BackColor = Color.FromArgb(255, 247, 234), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(total_width, h) };
            foreach (var item in cols)
            {
                Label col = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Text = item.key, TextAlign = ContentAlignment.MiddleLeft };
                col.Width = (int)(total_width * 0.3);
                if (item.val == "body02") { col.TextAlign = ContentAlignment.MiddleLeft; }
                row1.Controls.Add(col);
            }
            body.Controls.Add(row1);
        }
        /// <summary>
        /// Draws the selected bill's payments: a header, then one row per payment whose method is
        /// in tb_pays, each followed by a one-pixel divider unless its id is "0". Rows with an
        /// unknown method are skipped. flag_sk 2 rows are labeled 找零 and skipped when zero, flag_sk
        /// 3 rows are labeled 存零, and others show the method name.
        /// </summary>
        public void FillSk(FlowLayoutPanel container, List<Model.Td_Pos_Sk> list, List<Model.Td_Pos_Sk> filterlist = null)
        {
            // The pane is emptied first, so with no selection it stays blank.
            container.RemoveControls();
            if (_head == null) { return; }
            if (list == null) { list = new List<Model.Td_Pos_Sk>(); }
            // filter is a copy of list, so rows added or replaced below stay out of the
            // caller's list (normally _sks).
            var filter = new List<Model.Td_Pos_Sk>(list);

            //重设行格式
            var h = 45;    //标题行高
            var h2 = 44;   //普通行高
            var total_width = container.Width - SystemInformation.VerticalScrollBarWidth;
            _sksize = container.Height / h2 - 2;


            //标题行
            var cols = new
            [] {
                new{  key="付款方式",val="body01" },
                new{  key="支付单号",val="body03"},
                new{  key="付款金额",val="body02" }
            };
            // This header is redrawn on every call, which is why BuildSk's own header does not
            // stay.
            FlowLayoutPanel row1 = new FlowLayoutPanel() { BackColor = Color.FromArgb(233, 248, 242), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(total_width, h) };
            foreach (var item in cols)
            {
                Label col = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Text = item.key, TextAlign = ContentAlignment.MiddleLeft };
                col.Width = (int)(total_width * 0.3);
                if (item.val == "body02") { col.TextAlign = ContentAlignment.MiddleRight; }
                row1.Controls.Add(col);
            }
            container.Controls.Add(row1);

            //循环绘制行

            Tb_ShopspBLL _tb_ShopspBLL = new BLL.Tb_ShopspBLL();

            Model.Td_Pos_1 head = _head;
            h = 30;  //普通行高
            #region 找零处理
            // When the bill has change (je_cl > 0) and a flag_sk 2 row, that row is drawn as its
            // absolute amount less je_cl, and a new flag_sk 3 row of -je_cl is added. For example,
            // a change row of 10 and je_cl of 0.50 become 9.50 and -0.50. Only the drawn copy
            // changes; the stored objects are left as they are.
            var flag2_item = list.FirstOrDefault(a => a.flag_sk == 2);
            if (head.je_cl > 0 && flag2_item != null)
            {
                filter[list.IndexOf(flag2_item)] = new Td_Pos_Sk()
                {
                    id = flag2_item.id,
                    id_pay = flag2_item.id_pay,
                    dh_pay = flag2_item.dh_pay,
                    flag_sk = flag2_item.flag_sk,
                    je = Math.Abs(flag2_item.je) - head.je_cl,
                };
                filter.Add(new Td_Pos_Sk()
                {
                    id_pay = flag2_item.id_pay,
                    je = -head.je_cl,
                    flag_sk = 3,
                });
            }
            #endregion
            foreach (var item in filter)
            {
                string name = "";
                var pay = this.tb_pays.FirstOrDefault(a => a.id == item.id_pay);
                if (pay != null)
                {
                    if (item.flag_sk == 2)
                    {
                        if (item.je == 0)
                        {
                            continue;
                        }
                        else
                        {
                            name = "找零";
                        }

                    }
                    else if (item.flag_sk == 3)
                    {
                        name = "存零";
                    }
                    else
                    {
                        name = pay.mc;
                    }
                    var row = new FlowLayoutPanel() { BackColor = Color.White, Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(total_width, h), Visible = true };
                    var row4 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(total_width, 1), Visible = true };
                    int index = 0;
                    var row0 = new FlowLayoutPanel() { BackColor = Color.White, Margin = new Padding(0), Location = new Point(0, 1), Size = new Size((int)(total_width * 0.3), h), Visible = true, FlowDirection = FlowDirection.TopDown };
                    // A payment with id "0" gets a bold 16-pixel name and a 40-pixel height;
                    // others are regular at 30.
                    var pay_name = new Label() { Name = "lab_productName", Margin = new Padding(0), BackColor = Color.White, Font = item.id == "0" ? new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = item.id == "0" ? 40 : 30, AutoSize = false, Width = row0.Width, Text = name, TextAlign = ContentAlignment.MiddleLeft };
                    index += pay_name.Height;
                    row0.Controls.Add(pay_name);
                    row.Controls.Add(row0);

                    var row3 = new FlowLayoutPanel() { BackColor = Color.White, Margin = new Padding(0), Location = new Point(0, 1), Size = new Size((int)(total_width * 0.3), h), Visible = true, FlowDirection = FlowDirection.TopDown };
                    var xj = new Label() { Name = "lab_xj", Margin = new Padding(0), BackColor = Color.White, AutoSize = false, Width = row3.Width, Font = item.id == "0" ? new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 40, Text = item.dh_pay, TextAlign = ContentAlignment.MiddleLeft };
                    // The pay-number and amount cells take the name cell's height so the three
                    // columns line up.
                    row3.Height = row0.Height;
                    row3.Controls.Add(xj);
                    row.Controls.Add(row3);


                    var row2 = new FlowLayoutPanel() { BackColor = Color.White, Margin = new Padding(0), Location = new Point(0, 1), Size = new Size((int)(total_width * 0.3), h), Visible = true, FlowDirection = FlowDirection.TopDown };
                    var xj2 = new Label() { Name = "lab_xj", Margin = new Padding(0), BackColor = Color.White, AutoSize = false, Width = row2.Width, Font = item.id == "0" ? new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel) : new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 40, Text = DecimalExtension.Digit(item.je, _je_digit).ToString(), TextAlign = ContentAlignment.MiddleRight };
                    row2.Height = row0.Height;
                    row2.Controls.Add(xj2);
                    row.Controls.Add(row2);

                    container.Controls.Add(row);
                    // No divider follows rows with id "0"; the added flag_sk 3 row has no id and
                    // so gets one.
                    if (item.id != "0")
                    {
                        container.Controls.Add(row4);
                    }
                }
            }
        }
        /// <summary>
        /// Creates the note pane's header once; FillBz clears it and draws the note itself.
        /// </summary>
        public void BuildBz(FlowLayoutPanel body)
        {
            if (body.Controls.Count > 0) return;

            //重绘列信息
            body.Controls.Clear();

            //重设行格式
            var h = 45;    //标题行高
            var h2 = 44;   //普通行高
            var total_width = body.Width - SystemInformation.VerticalScrollBarWidth;
            // This writes the same _sksize field as the payment pane, using the note pane's
            // height.
            _sksize = body.Height / h2 - 2;


            //标题行
            var cols = new
            [] {
                new{  key="备注",val="body01"},
            };
            FlowLayoutPanel row1 = new FlowLayoutPanel() { BackColor = Color.FromArgb(255, 247, 234), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(total_width, h) };
            foreach (var item in cols)
            {
                Label col = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Text = item.key, TextAlign = ContentAlignment.MiddleLeft };
                col.Width = (int)(total_width * 0.3);
                if (item.val == "body02") { col.TextAlign = ContentAlignment.MiddleLeft; }
                row1.Controls.Add(col);
            }
            body.Controls.Add(row1);
        }
        /// <summary>
        /// Clears the note pane and, when a bill is selected, shows one full-width row with the
        /// label 备注 followed by pos1.bz. FillHead passes an empty Td_Pos_1 only after clearing
        /// _head, so that call just clears.
        /// </summary>
        public void FillBz(FlowLayoutPanel container, Td_Pos_1 pos1)
        {
            container.RemoveControls();
            if (_head == null) { return; }

            //重设行格式
            var h = 45;    //标题行高
            var h2 = 44;   //普通行高
            var total_width = container.Width - SystemInformation.VerticalScrollBarWidth;
            _sksize = container.Height / h2 - 2;



            var cols = new
            [] {
                new{  key="备注",val="body01"}
            };
            FlowLayoutPanel row1 = new FlowLayoutPanel() { BackColor = Color.FromArgb(233, 248, 242), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(total_width, h) };
            foreach (var item in cols)
            {
                // The label spans the full width, unlike the 30% header cell that BuildBz draws.
                Label col = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.Transparent, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Text = item.key + ": " + pos1.bz, TextAlign = ContentAlignment.MiddleLeft };
                col.Width = total_width;
                if (item.val == "body02") { col.TextAlign = ContentAlignment.MiddleRight; }
                row1.Controls.Add(col);
            }
            container.Controls.Add(row1);

            Tb_ShopspBLL _tb_ShopspBLL = new BLL.Tb_ShopspBLL();

            Model.Td_Pos_1 head = _head;
            h = 30;  //普通行高
        }

        /// <summary>
        /// Draws a recharge bill inside the line grid: a caption row, the masked member name, the
        /// masked phone, the recharge amount, then a payment header and one row per payment from
        /// the JSON payinfo. The payment and note panes are emptied, since this kind shows
        /// everything in the grid.
        /// </summary>
        public void BuildBody_CZ(FlowLayoutPanel body, Model.tz_hy_cz_ck_info cz_Infos)
        {
            flp_sks.Controls.Clear();
            //重绘列信息
            body.Controls.Clear();
            flp_bz.Controls.Clear();
            //重设行格式
            var h = 56;    //标题行高
            var h2 = 55;    //普通行高
            var total_width = body.Width;
            _bodysize = body.Height / h2 - 2;


            //标题行
            var cols = new
            [] {
                new{  key="充值信息",val="body01",width=total_width}
            };
            FlowLayoutPanel row1 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(total_width, h) };
            foreach (var item in cols)
            {
                Label col = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.FromArgb(233, 248, 242), Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Width = item.width, Text = item.key, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
                row1.Controls.Add(col);
            }
            body.Controls.Add(row1);
            // hyinfo and payinfo are JSON stored with the record; hyinfo is read as a Member whose
            // baseinfo supplies name and phone.
            var srcMember = JsonConvert.DeserializeObject<Model.Member>(cz_Infos.hyinfo);
            var pays = JsonConvert.DeserializeObject<List<pay_info>>(cz_Infos.payinfo);
            string name = srcMember.baseinfo.name;

            // A two-character name keeps its first character and adds *, so AB becomes A*; longer
            // names hide only the second, so ABCD becomes A*CD. One-character names are unchanged.
            if (name.Length == 2)
            {
                name = name.Substring(0, 1) + "*";
            }
            else if (name.Length > 2)
            {
                name = name.Substring(0, 1) + "*" + name.Substring(2);
            }
            string phone = srcMember.baseinfo.phone;
            // Only an 11-character phone is masked, keeping the first three and last four:
            // abcdefghijk becomes abc****hijk; other lengths show in full.
            if (phone.Length == 11)
            {
                phone = phone.Substring(0, 3) + "****" + phone.Substring(7);
            }
            var cz_je = cz_Infos.cz_je;

            var row2 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(body.Width, h), Visible = true };
            var label1 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 2, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, Text = "会员姓名" };
            row2.Controls.Add(label1);
            var label2 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 2, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleRight, AutoEllipsis = true, Text = name };
            row2.Controls.Add(label2);
            body.Controls.Add(row2);

            var row3 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(body.Width, h), Visible = true };
            var label3 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 2, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, Text = "会员手机" };
            row3.Controls.Add(label3);
            var label4 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 2, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleRight, AutoEllipsis = true, Text = phone };
            row3.Controls.Add(label4);
            body.Controls.Add(row3);
            var row4 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(body.Width, h), Visible = true };
            var label5 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 2, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, Text = "充值金额" };
            row4.Controls.Add(label5);
            var label6 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 2, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleRight, AutoEllipsis = true, Text = cz_je.ToString() };
            row4.Controls.Add(label6);
            body.Controls.Add(row4);

            var row5 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(total_width, h) };
            //label7
            var label7 = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.FromArgb(233, 248, 242), Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Width = total_width / 3, Text = "付款方式", TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            row5.Controls.Add(label7);
            //label8

            var label8 = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.FromArgb(233, 248, 242), Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Width = total_width / 3, Text = "支付单号", TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            row5.Controls.Add(label8);
            Label label9 = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.FromArgb(233, 248, 242), Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Width = total_width / 3, Text = "金额", TextAlign = ContentAlignment.MiddleRight, AutoEllipsis = true };
            row5.Controls.Add(label9);
            body.Controls.Add(row5);

            int index = 1;
            // Each payment row shows the method name from tb_pays, the pay number and the amount
            // rounded to _je_digit.
            foreach (var item in pays)
            {
                var pay = this.tb_pays.FirstOrDefault(a => a.id == item.id_pay);
                var row6 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(body.Width, h), Visible = true };
                var c1 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 3, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, Text = $"{index}.{pay.mc}" };
                row6.Controls.Add(c1);
                var c2 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 3, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, Text = item.dh_pay };
                row6.Controls.Add(c2);
                var c3 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 3, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleRight, AutoEllipsis = true, Text = DecimalExtension.Digit(item.je, _je_digit).ToString() };
                row6.Controls.Add(c3);
                body.Controls.Add(row6);
            }
        }
        /// <summary>
        /// Draws a time-card purchase the way BuildBody_CZ draws a recharge, except that the third
        /// row lists the cards bought and the payment header and rows go to the payment pane
        /// instead of the grid.
        /// </summary>
        public void BuildBody_CKBuy(FlowLayoutPanel body, Model.tz_hy_cz_ck_info cz_Infos)
        {
            flp_sks.Controls.Clear();
            //重绘列信息
            body.Controls.Clear();
            flp_bz.Controls.Clear();

            //重设行格式
            var h = 56;    //标题行高
            var h2 = 55;    //普通行高
            var total_width = body.Width;
            _bodysize = body.Height / h2 - 2;


            //标题行
            var cols = new
            [] {
                new{  key="次卡信息",val="body01",width=total_width}
            };
            FlowLayoutPanel row1 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(total_width, h) };
            foreach (var item in cols)
            {
                Label col = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.FromArgb(233, 248, 242), Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Width = item.width, Text = item.key, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
                row1.Controls.Add(col);
            }
            body.Controls.Add(row1);
            var srcMember = JsonConvert.DeserializeObject<Model.Member>(cz_Infos.hyinfo);
            var pays = JsonConvert.DeserializeObject<List<pay_info>>(cz_Infos.payinfo);
            string name = srcMember.baseinfo.name;

            if (name.Length == 2)
            {
                name = name.Substring(0, 1) + "*";
            }
            else if (name.Length > 2)
            {
                name = name.Substring(0, 1) + "*" + name.Substring(2);
            }
            string phone = srcMember.baseinfo.phone;
            if (phone.Length == 11)
            {
                phone = phone.Substring(0, 3) + "****" + phone.Substring(7);
            }
            var cz_je = cz_Infos.cz_je;

            var row2 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(body.Width, h), Visible = true };
            var label1 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 2, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, Text = "会员姓名" };
            row2.Controls.Add(label1);
            var label2 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 2, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleRight, AutoEllipsis = true, Text = name };
            row2.Controls.Add(label2);
            body.Controls.Add(row2);

            var row3 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(body.Width, h), Visible = true };
            var label3 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 2, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, Text = "会员手机" };
            row3.Controls.Add(label3);
            var label4 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 2, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleRight, AutoEllipsis = true, Text = phone };
            row3.Controls.Add(label4);
            body.Controls.Add(row3);
            var row4 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(body.Width, h), Visible = true };
            var label5 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 2, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, Text = "次卡名称" };

            // ckinfo is JSON whose data entry holds the purchased cards; each is matched by
            // id_timecard and appended as name*count, so cards A x2 and B x1 give "A*2 ,B*1 ,".
            // Cards not found in the card list are left out.
            Hashtable ckInfo = JsonConvert.DeserializeObject<Hashtable>(cz_Infos.ckinfo);
            List<Tb_Hy_TimeCard_Buy> buyTimeCard = JsonConvert.DeserializeObject<List<Tb_Hy_TimeCard_Buy>>(ckInfo["data"].ToString());
            string ckdatas = string.Empty;
            var timecardList = new Tb_Hy_TimeCardBLL().GetAll();
            foreach (var item in buyTimeCard)
            {
                Tb_Hy_TimeCard tmp = timecardList.FirstOrDefault(a => a.id == item.id_timecard);
                if (tmp != null)
                {
                    ckdatas = ckdatas + tmp.mc + "*"  + item.sl + " ,";
                }

            }
            var label6 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 2, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleRight, AutoEllipsis = true, Text = ckdatas };
            row4.Controls.Add(label5);
            row4.Controls.Add(label6);
            body.Controls.Add(row4);

            var row5 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(total_width, h) };
            //label7
            var label7 = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.FromArgb(233, 248, 242), Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Width = total_width / 3, Text = "付款方式", TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            row5.Controls.Add(label7);
            //label8

            var label8 = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.FromArgb(233, 248, 242), Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Width = total_width / 3, Text = "支付单号", TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            row5.Controls.Add(label8);
            Label label9 = new Label() { Margin = new Padding(0, 0, 0, 1), BackColor = Color.FromArgb(233, 248, 242), Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51), Height = h2, Width = total_width / 3, Text = "金额", TextAlign = ContentAlignment.MiddleRight, AutoEllipsis = true };
            row5.Controls.Add(label9);
            this.flp_sks.Controls.Add(row5);

            int index = 1;
            foreach (var item in pays)
            {
                var pay = this.tb_pays.FirstOrDefault(a => a.id == item.id_pay);
                var row6 = new FlowLayoutPanel() { BackColor = Color.FromArgb(228, 228, 228), Margin = new Padding(0), Location = new Point(0, 1), Size = new Size(body.Width, h), Visible = true };
                var c1 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 3, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, Text = $"{index}.{pay.mc}" };
                row6.Controls.Add(c1);
                var c2 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 3, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, Text = item.dh_pay };
                row6.Controls.Add(c2);
                var c3 = new Label() { Margin = new Padding(0), BackColor = Color.White, Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(67, 67, 67), Height = 55, Width = total_width / 3, Padding = new Padding(0), TextAlign = ContentAlignment.MiddleRight, AutoEllipsis = true, Text = DecimalExtension.Digit(item.je, _je_digit).ToString() };
                row6.Controls.Add(c3);
                flp_sks.Controls.Add(row6);
            }
        }
        /// <summary>
        /// Settles the selected bill by kind. LS010, hy and HY030 first run checkpay on a worker
        /// thread behind a mask and stop when it fails; LS020 goes straight to confirmation. After
        /// the cashier confirms, retail bills go through buLS, recharges and card purchases are
        /// replayed through the member services with their stored records deleted, and refunds are
        /// posted with BillRefund before buLS. Each success reloads the list.
        /// </summary>
        private async void btnPayment_Click(object sender, EventArgs e)
        {
            // F1 calls this with null sender and arguments, so the selection is checked here.
            if (_head == null || _sks == null)
            {
                using (Messages ms = new Messages("请选择单据"))
                {
                    ms.ShowDialog();
                }
                return;
            }
            if (_head.bm_djlx == "LS010")
            {
                var mask = new MaskPanel(this);
                // checkpay may rewrite dh_pay on the _sks rows, and those same rows are what buLS
                // transfers next.
                bool b = await Task.Run(() => checkpay(_head, _sks));
                mask.Dispose();
                if (!b)
                {
                    using (Messages ms = new Messages("该订单未支付,不能操作", true))
                    {
                        ms.ShowDialog(this);
                    }
                    return;
                }

                using (var ms = new Messages("确认前一定要核实此单据已经支付成功,是否要产生零售单？", false, false, "确定", "取消"))
                {
                    if (ms.ShowDialog(this) == DialogResult.OK)
                    {
                        var b2 = buLS(_head, _sks);
                        if (b2.Success)
                        {
                            using (var msg = new Messages("核销成功"))
                            {
                                msg.ShowDialog();
                            }
                            // BuildBillDhNumber receives the settled bill's dh before the list
                            // reloads.
                            new BLL.Td_Pos_1BLL().BuildBillDhNumber = _head.dh;
                            this.BindData();
                            Log.Info("异常订单-核销 零售补单 ID:" + _head.id + " 单号:" + _head.dh);
                        }
                        else
                        {
                            using (var ms1 = new Messages(b2.Message.FirstOrDefault(), true))
                            {
                                ms1.ShowDialog(this);
                                return;
                            }
                        }
                    }
                }

            }
            else if(_head.bm_djlx == "hy")
            {
                var mask = new MaskPanel(this);

                bool b = await Task.Run(() => checkpay(_head, null));
                mask.Dispose();
                if (!b)
                {
                    using (Messages ms = new Messages("该订单未支付,不能操作", true))
                    {
                        ms.ShowDialog(this);
                    }
                    return;
                }



                using (var ms = new Messages("确认前一定要核实此单据已经支付成功,是否要产生充值单？", false, false, "确定", "取消"))
                {
                    if (ms.ShowDialog(this) == DialogResult.OK)
                    {
                        // The recharge is replayed from the stored record: member id from hyinfo,
                        // amounts cz_je and zs_je, and the method and pay number of the first
                        // payment only.
                        var cz_info = this.cz_infos.FirstOrDefault(a => a.id_bill == _head.id);
                        var member = JsonConvert.DeserializeObject<Member>(cz_info.hyinfo);
                        var pays = JsonConvert.DeserializeObject<List<pay_info>>(cz_info.payinfo);
                        Hashtable ht = new Hashtable();
                        ht.Add("id_hy", member.baseinfo.id);
                        ht.Add("je", cz_info.cz_je);
                        ht.Add("je_zs", cz_info.zs_je);
                        ht.Add("id_pay", pays[0].id_pay);
                        ht.Add("flag_alloweditzsje", 0);
                        ht.Add("dh", pays[0].dh_pay);
                        // The first lambda calls MemberJeCz; the second checks the result's
                        // Success and only then adds the Tz_Hy_Czflow row, deletes the exception
                        // and stored records and shows the message.
                        this.DoWorkAsync(
                         br =>
                         {
                             br = new MemberBLL().MemberJeCz(ht);
                             return br;
                         },
                          br =>
                          {
                              if (br.Success)
                              {
                                  Tz_Hy_Czflow czflow = new Tz_Hy_Czflow()
                                  {
                                      bz = "POS端充值",
                                      flag_pay_type = 1/*充值*/,
                                      id_hy = member.baseinfo.id,
                                      id_pay = pays[0].id_pay,
                                      je = cz_info.cz_je,
                                      je_zs = cz_info.zs_je,
                                      dh = pays[0].dh_pay,
                                      rq = cz_info.rq_create,
                                      id_lsjb = cz_info.id_lsjb
                                  };
                                  new Tz_Hy_CzflowBLL().Add(czflow);
                                  // The exception row is deleted first; the success message and
                                  // BindData depend only on the stored record's delete returning
                                  // true.
                                  this._ts_ExceptionBLL.Delete_byid(_head.id);
                                  if (this._tz_Hy_Cz_InfoBLL.Delete(_head.id))
                                  {
                                      using (var ms1 = new Messages("充值成功"))
                                      {
                                          ms1.ShowDialog(this);
                                      }
                                      BindData();
                                  }
                                  Log.Info("异常订单-会员充值补单 ID:" + member.baseinfo.id + " 手机" + member.baseinfo.phone + " 单号" + pays[0].dh_pay);
                              }
                              else
                              {
                                  using (var ms1 = new Messages(string.IsNullOrEmpty(br.Message.FirstOrDefault()) ? "充值失败" : br.Message.FirstOrDefault(), true))
                                  {
                                      ms1.ShowDialog(this);
                                  }
                              }


                          }
                                  );


                    }
                }
            }else if(_head.bm_djlx == "LS020")
            {
                Member member = null;
                List<Timescard_Query> timescards = new List<Timescard_Query>();
                // dh_origin is the dh of the Td_Pos_1 that IsAlreadyRefund returns for the
                // original bill id, or empty when it returns anything else.
                string dh_origin = new BLL.Td_Pos_1BLL().IsAlreadyRefund(_head.id_bill_origin) is Model.Td_Pos_1 origin ? origin.dh : "";
                if (!string.IsNullOrEmpty(_head.id_hy))
                {
                    // The member is fetched by id_hy through the phone lookup with an empty phone;
                    // on any failure member stays null.
                    var memberResult = new MemberBLL().GetMemberByPhone("", _head.id_hy);
                    if (memberResult.Success)
                    {
                        if (memberResult.Data is Member retMember)
                        {
                            member = retMember;
                        }
                    }
                }

                using (var ms = new Messages("确认前一定要核实此单据已经支付成功,是否要产生零售单？", false, false, "确定", "取消"))
                {
                    if (ms.ShowDialog(this) == DialogResult.OK)
                    {
                        var mask = new MaskPanel(this);

                        // BillRefund runs on a worker thread behind the mask with the stored lines
                        // and payments, passing timescards by ref. Only when it succeeds is the
                        // bill transferred with buLS.
                        BaseResult br = await Task.Run(() => new Td_Ls_1cBLL().BillRefund(_head, _body, _sks, tb_pays, member, dh_origin, true, ref timescards));
                        mask.Dispose();
                        if (br.Success)
                        {
                            br = buLS(_head, _sks);
                        }
                        if (br.Success)
                        {
                            using(var ms1 = new Messages("核销成功"))
                            {
                                ms1.ShowDialog();
                            }
                            new BLL.Td_Pos_1BLL().BuildBillDhNumber = _head.dh;
                            this.BindData();
                            Log.Info("异常订单-零售退货补单 ID:" + _head.id + " 单号:" + _head.dh);
                        }
                        else
                        {
                            using (var ms1 = new Messages(br.Message.FirstOrDefault(), true))
                            {
                                ms1.ShowDialog(this);
                            }
                        }
                        
                        
                    }
                }
            } else if(_head.bm_djlx == "HY030")
            {
                var mask = new MaskPanel(this);

                bool b = await Task.Run(() => checkpay(_head, null));
                mask.Dispose();
                if (!b)
                {
                    using (Messages ms = new Messages("该订单未支付,不能操作", true))
                    {
                        ms.ShowDialog(this);
                    }
                    return;
                }

                using (Messages ms = new Messages("确认前一定要核实此单据已经支付成功,是否要购买次卡？", false, false, "确定", "取消"))
                {
                    if (ms.ShowDialog(this) == DialogResult.OK)
                    {
                        var cz_info = this.cz_infos.FirstOrDefault(a => a.id_bill == _head.id);
                        var member = JsonConvert.DeserializeObject<Member>(cz_info.hyinfo);
                        var pays = JsonConvert.DeserializeObject<List<pay_info>>(cz_info.payinfo);
                        // The purchase is replayed with the stored ckinfo as parsed; on success
                        // one Tz_Hy_Timecardflow row is added per stored payment with its pay
                        // number, method and amount.
                        Hashtable ck_Info = JsonConvert.DeserializeObject<Hashtable>(cz_info.ckinfo);
                        this.DoWorkAsync(
                         br =>
                         {
                             br = new Tb_Hy_TimeCardBLL().TimeCardBuy(ck_Info);
                             return br;
                         },
                          br =>
                          {
                              if (br.Success)
                              {
                                  foreach (var pay in pays)
                                  {
                                      var czflow = new Model.Tz_Hy_Timecardflow()
                                      {
                                          id_hy = member.baseinfo.id,
                                          dh = pay.dh_pay,
                                          id_pay = pay.id_pay,
                                          flag_pay_type = "",
                                          je = pay.je,
                                          bz = "POS端购买次卡",
                                          bm_djlx = "HY030"
                                      };
                                      new BLL.Tz_Hy_TimecardflowBLL().Add(czflow);
                                  }
                                  this._ts_ExceptionBLL.Delete_byid(_head.id);
                                  if (this._tz_Hy_Cz_InfoBLL.Delete(_head.id))
                                  {
                                      using (var ms1 = new Messages("次卡购买成功"))
                                      {
                                          ms1.ShowDialog(this);
                                      }
                                      BindData();
                                  }
                                  Log.Info("异常订单-次卡购买补单 ID:" + member.baseinfo.id + " 手机" + member.baseinfo.phone + " 单号" + pays[0].dh_pay);
                              }
                              else
                              {
                                  using (var ms1 = new Messages(string.IsNullOrEmpty(br.Message.FirstOrDefault()) ? "次卡购买失败" : br.Message.FirstOrDefault(), true))
                                  {
                                      ms1.ShowDialog(this);
                                  }
                              }


                          }
                                  );


                    }
                }
            }
        }
        /// <summary>
        /// Removes a bill the cashier confirms was already re-entered. For LS010 only the exception
        /// record is deleted; for hy the stored recharge record is deleted too, and the reload
        /// depends on that second delete. Other kinds do nothing.
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            if (_head == null)
            {
                using (var ms = new Messages("请选择单据"))
                {
                    ms.ShowDialog();
                }
                return;
            }
            if (_head.bm_djlx == "LS010")
            {
                using (Messages mg = new Messages("请确认这张零售单是否已补单？", false, false, "确定", "取消"))
                {
                    if (mg.ShowDialog(this) == DialogResult.OK)
                    {
                        if (this._ts_ExceptionBLL.Delete(_head.id))
                        {
                            BindData();
                        }
                    }
                }
            }
            else if (_head.bm_djlx == "hy")
            {
                using (Messages mg = new Messages("请确认这张充值单是否已补单？", false, false, "确定", "取消"))
                {
                    if (mg.ShowDialog(this) == DialogResult.OK)
                    {
                        this._ts_ExceptionBLL.Delete(_head.id);
                        if (this._tz_Hy_Cz_InfoBLL.Delete(_head.id))
                        {
                            BindData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches the date range and reloads. 今日 covers today; 近7天 covers the seven days before
        /// today without today, so if today is day 10 it spans day 3 00:00:00 to day 9 23:59:59; 历史
        /// runs from a fixed start to the end of today. The chosen tab gets the green background
        /// and the others turn gray text on a clear background.
        /// </summary>
        private void DateTab_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            if (sender.Equals(Today))
            {
                Today.ForeColor = Color.Transparent;
                Today.BackColor = Color.FromArgb(30, 180, 152);
                Yesterday.ForeColor = Color.FromArgb(94, 94, 94);
                Yesterday.BackColor = Color.Transparent;
                History.ForeColor = Color.FromArgb(94, 94, 94);
                History.BackColor = Color.Transparent;
                datebegin = dt.ToString("yyyy-MM-dd") + " 00:00:00";
                dateend = dt.ToString("yyyy-MM-dd") + " 23:59:59";
            }
            else if (sender.Equals(Yesterday))
            {
                Yesterday.ForeColor = Color.Transparent;
                Yesterday.BackColor = Color.FromArgb(30, 180, 152);
                Today.ForeColor = Color.FromArgb(94, 94, 94);
                Today.BackColor = Color.Transparent;
                History.ForeColor = Color.FromArgb(94, 94, 94);
                History.BackColor = Color.Transparent;
                datebegin = dt.AddDays(-7).ToString("yyyy-MM-dd") + " 00:00:00";
                dateend = dt.AddDays(-1).ToString("yyyy-MM-dd") + " 23:59:59";
            }
            else
            {
                History.ForeColor = Color.Transparent;
                History.BackColor = Color.FromArgb(30, 180, 152);
                Today.ForeColor = Color.FromArgb(94, 94, 94);
                Today.BackColor = Color.Transparent;
                Yesterday.ForeColor = Color.FromArgb(94, 94, 94);
                Yesterday.BackColor = Color.Transparent;
                datebegin = "2022-01-01 23:59:59";
                dateend = dt.ToString("yyyy-MM-dd") + " 23:59:59";
            }
            this.BindData();

        }
        /// <summary>
        /// Maps Escape to close, F1 to settle, F3 to void and F4 to btn_budan, calling each handler
        /// with null sender and arguments. Every key is then passed to the base method, whose
        /// result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            else if (keyData == Keys.F1)
            {
                this.btnPayment_Click(null, null);
            } else if (keyData == Keys.F4)
            {
                this.btn_budan_Click(null, null);
            } else if (keyData == Keys.F3)
            {
                this.xLabel1_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Turns stored recharge and time-card records into list heads. Each exception in the range
        /// with a cz_infos record of the same id becomes a head with dh_trade_no as dh, je_pay as
        /// amount, the record's creation time as date and an empty user. flag_type 1 gives hy, 2
        /// gives HY030, and other values leave bm_djlx unset.
        /// </summary>
        void getexception()
        {
            var exceptions = _ts_ExceptionBLL.Get(this.datebegin, this.dateend);
            // With no exceptions in the range, cz_infos is not reloaded and keeps whatever an
            // earlier load put there.
            if (exceptions.Count <= 0) return;
            this.cz_infos = _tz_Hy_Cz_InfoBLL.Get();
            if (cz_infos.Count <= 0) return;
            foreach (var item in exceptions)
            {
                var cz_info = this.cz_infos.FirstOrDefault(a => a.id_bill == item.id);
                if (cz_info != null)
                {
                    Model.Td_Pos_1 head = new Td_Pos_1()
                    {
                        id = item.id,
                        dh = item.dh_trade_no,
                        je_ys = cz_info.je_pay,
                        rq = cz_info.rq_create,
                        id_user = ""
                    };
                    if (item.flag_type == 1)
                    {
                        head.bm_djlx = "hy";
                    }
                    else if (item.flag_type == 2)
                    {
                        head.bm_djlx = "HY030";
                    }
                    headList.Add(head);
                }
            }

        }
        /// <summary>
        /// Re-enters the selected retail bill as cash in three steps: Td_Pos_SkBLL.Update with the
        /// first flag_type 1 method and the full je_ys, Save_Xj with the rows placed in tlist, then
        /// Transfer with the stored lines and original payments. Each failure message carries its
        /// step number, 1 to 3, and stops before the next step. Only the cashier who owns the bill
        /// may do this.
        /// </summary>
        private void btn_buxianjin_Click(object sender, EventArgs e)
        {
            if (_head.id_user != LogonModel.user.id)
            {
                using (var ms = new Messages("非当前收银员的单据不允许操作！"))
                {
                    ms.ShowDialog();
                }
                return;
            }

            using (Messages mg = new Messages("是否要使用现金补单？", false, false, "确定", "取消"))
            {
                if (mg.ShowDialog(this) == DialogResult.OK)
                {
                    // The first method with flag_type 1; null when none exists, and it is passed
                    // on to Update as it is.
                    var pay = this.tb_pays.Where(a => a.flag_type == 1).FirstOrDefault();
                    string dhPay = "";
                    decimal yishou = 0;
                    List<Model.Td_Pos_Sk> tlist = new List<Td_Pos_Sk>();
                    var result = new Td_Pos_SkBLL().Update(tlist, _head, pay, _head.je_ys, ref dhPay, ref yishou, 0, "", "", "", _head.id_hy);
                    StringBuilder sb = new StringBuilder();
                    // The original payments are written into bz as method name, amount and pay
                    // number per row, before any result is checked, so bz changes even if a later
                    // step fails.
                    foreach (var item in _sks)
                    {
                        Tb_Pay pay1 = this.tb_pays.FirstOrDefault(a => a.id == item.id_pay);
                        sb.Append(string.Format("{0} : {1}.单号:{2}", pay1?.mc, item.je, item.dh_pay));
                    }
                    _head.bz = "现金补单,原单支付为" + sb.ToString();
                    if (!result.Success)
                    {
                        using (var ms = new Messages("补现金单失败1" + result.Message.FirstOrDefault(), false))
                        {
                            Log.Info(result.Message.FirstOrDefault());
                            ms.ShowDialog();
                        }
                        return;
                    }
                    result = new SaveBillBLL().Save_Xj(_head, tlist);
                    if (!result.Success)
                    {
                        using (var ms = new Messages("补现金单失败2" + result.Message.FirstOrDefault(), false))
                        {
                            Log.Info(result.Message.FirstOrDefault());
                            ms.ShowDialog();
                        }
                        return;
                    }
                    result = new SaveBillBLL().Transfer(_head.id, _head, _body, _sks);
                    if (!result.Success)
                    {
                        using (var ms = new Messages("补现金单失败3" + result.Message.FirstOrDefault(), false))
                        {
                            Log.Info(result.Message.FirstOrDefault());
                            ms.ShowDialog();
                        }
                        return;
                    }
                    using (var ms = new Messages("现金补单成功", false))
                    {
                        ms.ShowDialog();
                    }
                    // The dh is recorded and the log keeps the original payment rows as JSON
                    // before the list reloads.
                    new BLL.Td_Pos_1BLL().BuildBillDhNumber = _head.dh;
                    Log.Info("异常订单-现金补单 ID:" + _head.id + " 单号:" + _head.dh + " 原支付数据 " + JsonConvert.SerializeObject(_sks));
                    this.BindData();
                }
            }
        }
        /// <summary>
        /// Transfers a retail bill to the sales tables. It refuses (Success = false) when any
        /// Douyin coupon payment (flag_type 44) has no coupon code. The transfer uses the head and
        /// sks arguments, with the head's stored lines.
        /// </summary>
        Model.BaseResult buLS(Model.Td_Pos_1 head, List<Model.Td_Pos_Sk> sks)
        {
            // Starts as a failure, so a coupon payment without bm_yhq returns Success = false with
            // no message.
            Model.BaseResult br = new Model.BaseResult();
            br.Success = false;
            foreach (var sk_item in sks)
            {
                Tb_Pay pay = this.tb_pays.Where(a => a.id == sk_item.id_pay).FirstOrDefault();
                if (pay != null)
                {
                    if (string.IsNullOrEmpty(sk_item.bm_yhq) && pay.flag_type == 44)
                    {
                        br.Success = false;

                        return br;
                    }
                }
            }
            // The lines are reread from the database by head id rather than taken from _body.
            br = new SaveBillBLL().Transfer(head.id, head, new Td_Pos_2BLL().GetList(new { id_bill = head.id }), sks);
            Log.Info("零售单 " + head.dh + "自动补单成功");
            return br;
        }

        private void xLabel1_Click(object sender, EventArgs e)
        {
            if (_head == null || _sks == null)
            {
                return;
            }
            // GrantBLL decides whether the current user may void: an Error-level refusal opens
            // FrmGrant and continues only on OK; any other refusal shows its message and stops.
            var grant = new BLL.GrantBLL().IsGrant(Model.Enums.BmFunction.异常处理作废);
            if (!grant.Success && grant.Level == Model.Enums.ErrorLevel.Error)
            {
                using (FrmGrant frm = new FrmGrant(Model.Enums.BmFunction.异常处理作废))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK) return;
                }
            }
            else if (!grant.Success)
            {
                using (var ms = new Messages(grant.Message.FirstOrDefault(), false))
                {
                    ms.ShowDialog();
                    return;
                }
            }

            using (var ms = new Messages("确定要作废单据吗？", false, false, "确定", "取消"))
            {
                if (ms.ShowDialog(this) != DialogResult.OK) return;
            }
            // Voiding deletes the exception record; recharge and card bills also delete their
            // stored record, and in that case the reload depends on the second delete.
            if (_head.bm_djlx == "LS010")
            {
                bool b = _ts_ExceptionBLL.Delete(this._head.id);
                Log.Info("用户点击了【作废】按钮 dh:" + _head.dh);
                if (b)
                {
                    BindData();
                }
            }
            else if (_head.bm_djlx == "hy" || _head.bm_djlx == "ck" || _head.bm_djlx == "HY030")
            {
                _ts_ExceptionBLL.Delete(this._head.id);
                Log.Info("用户点击了【作废】按钮 作废充值单 dh:" + _head.dh);

                if (this._tz_Hy_Cz_InfoBLL.Delete(this._head.id))
                {
                    BindData();
                }

            }
            else
            {
                bool b = _ts_ExceptionBLL.Delete(this._head.id);
                Log.Info("用户点击了【作废】按钮. dh:" + _head.dh);
                if (b)
                {
                    BindData();
                }
            }
        }

        /// <summary>
        /// Lets the bill's own cashier take payment again for an LS010 bill. FrmPaymentNew opens
        /// for je_ys rounded to _je_digit, offering only methods of flag_type 1, 4, 5, 9, 10, 12
        /// and 66. When the form raises TransfEventSks, Execute saves and transfers the bill with
        /// the new payments.
        /// </summary>
        private void btn_budan_Click(object sender, EventArgs e)
        {
            if (_head == null || _head.bm_djlx != "LS010") return;
            if (_head.id_user != LogonModel.user.id)
            {
                using (var ms = new Messages("非当前收银员的单据不允许操作！"))
                {
                    ms.ShowDialog();
                }
                return;
            }

            // Member lookup as in the refund path; member stays null when id_hy is empty or the
            // lookup fails.
            Member member = null;
            List<Timescard_Query> timescards = new List<Timescard_Query>();
            if (!string.IsNullOrEmpty(_head.id_hy))
            {
                var memberResult = new MemberBLL().GetMemberByPhone("", _head.id_hy);
                if (memberResult.Success)
                {
                    if (memberResult.Data is Member retMember)
                    {
                        member = retMember;
                    }
                }
            }
            var pay = this.tb_pays.Where(a => a.flag_type == 1 || a.flag_type == 4 || a.flag_type == 5 || a.flag_type == 12 || a.flag_type == 66 || a.flag_type == 10 || a.flag_type == 9).ToList();
            // _head gets the current time as rq and rq_create and a fixed note, and each line gets
            // the current rq_create, all in memory before the payment form opens.
            _head.rq = _head.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            _head.bz = "人工补单";
            foreach (var item in _body)
            {
                item.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            using (FrmPaymentNew frmPayment = new FrmPaymentNew(_head, member, null, DecimalExtension.Digit(_head.je_ys, _je_digit), false, false, true))
            {
                frmPayment._list = pay;
                // The callback ignores the password, free-pay and count arguments and uses only
                // the new payment rows.
                frmPayment.TransfEventSks += (sks, pay_pwd_czk, hy_isallow_freepay, count) =>
                {
                    Execute(DecimalExtension.Digit(_head.je_ys, _je_digit), sks);
                };
                frmPayment.ShowDialog(this);
            }


        }

        /// <summary>
        /// Saves the bill with the payment rows from the payment form, transfers it, opens the cash
        /// box when a method asks for it, and reloads. A failed step shows its message and stops;
        /// an exception is only logged.
        /// </summary>
        private void Execute(decimal je, List<Model.Td_Pos_Sk> sks)
        {
            try
            {


                Log.Info("保存单据");
                var ret = new SaveBillBLL().Save(_head, _body, sks, true, true, true);
                if (!ret.Success)
                {
                    Log.Info("补单失败" + ret.Message.FirstOrDefault());
                    using (Messages ms = new Messages("补单失败!" + ret.Message.FirstOrDefault(), false))
                    {
                        Log.Info(ret.Message.FirstOrDefault());
                        ms.ShowDialog();
                        return;
                    }
                }
                Log.Info("转移单据到零售表");
                // Transfer receives the _sks loaded when the bill was selected, while Save above
                // received the sks from the payment form.
                ret = new SaveBillBLL().Transfer(_head.id, _head, _body, _sks);
                if (!ret.Success)
                {
                    Log.Info("补单失败1!" + ret.Message.FirstOrDefault());
                    using (Messages ms = new Messages("补单失败1!" + ret.Message.FirstOrDefault(), false))
                    {
                        Log.Info(ret.Message.FirstOrDefault());
                        ms.ShowDialog();
                        return;
                    }
                }

                // The cash box opens once when any new payment's method has flag_tqx set; a method
                // missing from tb_pays yields null, which converts to false.
                foreach (var sk in sks)
                {
                    if (Convert.ToBoolean(this.tb_pays.FirstOrDefault(a => a.id == sk.id_pay)?.flag_tqx))
                    {
                        new Hardware().OpenCashBox(true);
                        break;
                    }
                }
                // Both failures returned above, so ret is successful by this point.
                if (ret.Success)
                {
                    Log.Info("异常订单-零售补单 ID:" + _head.id + " 单号:" + _head.dh + " 原单收款数据sk:" + JsonConvert.SerializeObject(_sks));

                    using (Messages ms = new Messages("补单成功", false))
                    {
                        ms.ShowDialog();
                    }
                }
                this.BindData();
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }
    }
}
