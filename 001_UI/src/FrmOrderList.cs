/*
 * Shows online orders as fixed cards in a left column and the selected order's lines in a paged
 * grid on the right, and lets the operator accept, reprint, or answer refund and return requests.
 * Load fills the status combo, sets today's date range, builds the card and row controls once, and
 * calls BindData. BindData runs BindDataJd or BindDataTh, depending on the combo value, to fill
 * _heads. FillHead then pages the cards, selects the first one and calls FillBody for its lines.
 * The selected order (_td_1, _td_2), _heads, the static page counters and exec_binddata are shared
 * by every handler. Accepting, reprinting and each refund action all end in a rebind or a print.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Model;
using Utility;
using  BLL;
using System.Threading;
using System.Threading.Tasks;
using static Model.Enums;

namespace UI
{
    /// <summary>
    /// 订单界面
    /// </summary>
    public partial class FrmOrderList : FormBase
    {
        #region 订单                
        /// <summary>
        /// Last loaded result: head holds the order heads and body holds all their lines. FillHead
        /// and Head_MouseClick pull a selected order's lines out of body by id_bill. A search with
        /// ischeckserver false overwrites head with the filtered list, so a second search narrows
        /// the already narrowed list until the next server reload.
        /// </summary>
        Td_Ls_Dd_Query _heads;//当前头列表
        /// <summary>
        /// Currently selected order head. FillHead sets it for the first card of each fill and
        /// Head_MouseClick sets it on a click. FillBody, btnGet_Click, reprint, Print and every
        /// refund or return action read it.
        /// </summary>
        Td_Ls_Dd_1 _td_1;//选中或者上次选中的头部
        /// <summary>
        /// Lines of _td_1, taken from _heads.body in jd mode. In th mode FillBody replaces it with
        /// the lines fetched from the server for _td_1.
        /// </summary>
        List<Td_Ls_Dd_2> _td_2;//选中的订单明细        
        /// <summary>
        /// Member record looked up during accept. Print passes it as "member" when it is not null,
        /// and the coupon call uses its baseinfo.
        /// </summary>
        Model.Member _member = null;//会员资料

        /// <summary>
        /// Static, so all instances of this form share the page counters. Zero-based page of head
        /// cards, reset to 0 by search, date tabs and status changes.
        /// </summary>
        static int _headindex = 0;//头部列表当前页数
        /// <summary>
        /// Cards per page, set by BuildHead as head height divided by 120. With the designer height
        /// of 520 this is 4.
        /// </summary>
        static int _headsize = 0;//一页可显示数量
        /// <summary>
        /// In jd mode this is the number of heads left after the search filter. In th mode it is
        /// the total reported by the server.
        /// </summary>
        static int _headcount = 0;//列表总数

        /// <summary>
        /// Zero-based page of order lines. It is reset to 0 whenever a different order is selected.
        /// </summary>
        static int _bodyindex = 0;//明细当前页数
        /// <summary>
        /// Line rows per page, set by BuildBody as body height / 61 - 2. With the designer height
        /// of 562 this is 9 - 2 = 7.
        /// </summary>
        static int _bodysize = 0;//一页可显示数量        

        /// <summary>
        /// Product records for the distinct id_sp values of the lines last shown by FillBody.
        /// FillBody uses them for barcode and unit, and btnGet_Click maps them for the coupon call.
        /// </summary>
        List<Tb_Shopsp_Query> sps;

        /// <summary>
        /// Date range in "yyyy-MM-dd HH:mm:ss" form. Load sets it to today and DateTab_Click
        /// changes it. GetList and the refund list query both receive it.
        /// </summary>
        private string _rq_begin = "";
        private string _rq_end = "";
                
        /// <summary>
        /// Local record of accepted order ids. GetCount(id) &gt; 0 means this till already accepted
        /// the order. The load loops use that to push the status to the server again.
        /// </summary>
        Td_Ls_Dd_UpdateBLL _ddUpdateBLL = new Td_Ls_Dd_UpdateBLL();
                
        /// <summary>
        /// Product lookup used while loading heads, to put the product name on each line.
        /// </summary>
        Tb_ShopspBLL _spBLL = new Tb_ShopspBLL();
        /// <summary>
        /// Order service used for list queries, status updates, line queries and the refund and
        /// return calls.
        /// </summary>
        Td_Ls_Dd_1BLL _ddBLL = new Td_Ls_Dd_1BLL();
        /// <summary>
        /// Checks whether the operator may accept orders, via IsGrant(BmFunction.jdOrder).
        /// </summary>
        GrantBLL grantBLL = new GrantBLL();

        /// <summary>
        /// Second instance of the same local-record type. The accept handler uses it for its
        /// duplicate check and to record the accepted id.
        /// </summary>
        Td_Ls_Dd_UpdateBLL ddUpdateBLL = new Td_Ls_Dd_UpdateBLL();

        #endregion
        /// <summary>
        /// Used only by keyboard_Click to decide, the first time an open keyboard is found, whether
        /// a new one is still opened.
        /// </summary>
        bool first = true;
        /// <summary>
        /// Wires the four paging arrows. Head paging reloads through BindData. Body paging slices
        /// _td_2 in memory and calls FillBody directly.
        /// </summary>
        public FrmOrderList()
        {
            InitializeComponent();
                        
            headPrevious.Click += (o, e) =>
            {
                // Page 0 is the first page, so going back from it does nothing.
                if (_headindex < 1)
                {
                    return;
                }
                _headindex--;

                BindData();
            };
            headNext.Click += (o, e) =>
            {
                // Ceiling division for the page count. For example, 9 heads with 4 per page gives
                // (9 + 3) / 4 = 3 pages, so the last index is 2 and Next stops there.
                int allpages = (_headcount + _headsize - 1) / _headsize;
                if (_headindex == allpages - 1)
                {
                    return;
                }
                _headindex++;

                BindData();
            };

            bodyPrevious.Click += (o, e) =>
            {
                if (_bodyindex < 1)
                {
                    return;
                }
                _bodyindex--;

                FillBody(body, _td_2, _td_2.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
            bodyNext.Click += (o, e) =>
            {
                // Same ceiling as the head pager. For example, 15 lines with 7 per page gives (15
                // + 6) / 7 = 3 pages.
                var allpages = (_td_2.Count + _bodysize - 1) / _bodysize;
                if (_bodyindex == allpages - 1)
                {
                    return;
                }
                _bodyindex++;

                FillBody(body, _td_2, _td_2.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
                        
            // The footer total label gets the configured currency symbol instead of the designer's
            // fixed text.
            label10.Text = "合计："+ParamController._money_symbol;
        }

        #region 界面事件

        void Label_Click(object sender, EventArgs e)
        {
            // The hint label lies on top of the text box, so a click on the hint passes focus to
            // the box.
            if (sender.Equals(lblSearch))
            {
                txtSearch.Focus();
            }
        }
        void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // Hides the hint as soon as there is any text and shows it again when the box is
                // empty.
                lblSearch.Visible = txtSearch.Text.Length < 1;
            }
              
            // Typing does not search. Only clearing the box reloads, and it reloads from the
            // server (BindData defaults to true), which brings back the unfiltered list.
            if (txtSearch.Text.Length == 0)
            {
                BindData();
            }
        }
        void Clean_Click(object sender, EventArgs e)
        {
            // Setting Text to empty raises Text_TextChanged, which does the reload.
            txtSearch.Text = string.Empty;
        }

        /// <summary>
        /// Order matters here. The combo must have its values before BindData reads SelectedValue,
        /// and the cards and rows must exist before FillHead and FillBody fill them.
        /// </summary>
        private void FrmOrderList_Load(object sender, EventArgs e)
        {           
            #region 初始化控件

            // 将订单状态选择框，添加选项
            Dictionary<string, string> dic = new Dictionary<string, string>()
            {
                { LangUtil.GetLanguageText("全部"), "all" },
                { LangUtil.GetLanguageText("未接单"), "nojd" },
                { LangUtil.GetLanguageText("已接单"), "jd" },
                { LangUtil.GetLanguageText("退款/退货申请"), "th" },
            };

            // Binding a dictionary yields KeyValuePair items. DisplayMember "Key" shows the
            // translated text and SelectedValue returns the code ("all", "nojd", "jd", "th") that
            // the rest of the form compares against.
            cb_order_status.DataSource = new BindingSource(dic, null);
            cb_order_status.DisplayMember = "Key";
            cb_order_status.ValueMember = "Value";
            // Index 1 is the "nojd" entry, so the form opens on orders not yet accepted.
            cb_order_status.SelectedIndex = 1;
            // The handler is attached only after the initial selection, so that selection does not
            // trigger a load. The explicit BindData below does the first load instead.
            cb_order_status.SelectedValueChanged += cb_order_status_SelectedValueChanged;


            // Today's whole day, matching the "Today" tab that the designer shows as selected.
            _rq_begin = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            _rq_end = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";            
            #endregion

            //构造界面
            BuildHead(head);
            // BuildHead and BuildBody each return early if their container already has controls,
            // so the card and row controls are created only once.
            BuildBody(body);

            // First load, always from the server because ischeckserver defaults to true.
            BindData();

            

            // The "add remark on accept" preference is read from the UI ini first. When that is
            // empty, it falls back to the local settings row with bm "jd_add_bz".
            Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
            string value=ts_LocalBLL.GettUIIni("jd_add_bz");
            if (string.IsNullOrEmpty(value))
            {
                value =  ts_LocalBLL.Get().FirstOrDefault(t => t.bm == "jd_add_bz")?.value;
            }
                

            // "1" checks the box and any other non-empty value unchecks it. An empty value leaves
            // the designer state. Changing Checked runs ck_add_bz_CheckedChanged, which writes the
            // value back with SaveUIIni.
            if (!string.IsNullOrEmpty(value))
            {
                ck_add_bz.Checked = value == "1" ? true : false;
            }
        }

        #endregion

        #region 界面绑定

        /// <summary>
        /// Single entry point for refreshing the list. With ischeckserver false, the cached _heads
        /// are reused instead of queried again.
        /// </summary>
        public void BindData(bool ischeckserver = true)
        {
            Log.Info("开始读取网上订单列表");
            // The refund/return view ("th") has its own query and fields, so it loads through a
            // separate method.
            if (cb_order_status.SelectedValue.ToString() == "th")
            {
                BindDataTh(ischeckserver);
            }
            else
            {
                BindDataJd(ischeckserver);
            }
        }
        //接单页面绑定
        private void BindDataJd(bool ischeckserver = true)
        {
            Log.Info("开始读取网上订单列表");
            long dataCount = 0;
            bool loadFailed = false;
            // Status and search text are read here, before the work delegate runs, so the delegate
            // uses these copies instead of reading the controls.
            string orderstutas = cb_order_status.SelectedValue.ToString();
            string search_word = txtSearch.Text;
            // 异步加载数据
            AsyncExtension.DoWorkAsync(this, br =>
            {
                try
                {
                    // While this flag is set, btnGet_Click refuses to accept. The completion
                    // delegate clears it, or the catch clears it on failure.
                    exec_binddata = true;
                    //数据请求获取
                    if (ischeckserver)
                    {
                        // The response data is JSON that is deserialized into the head and body
                        // lists. br is handed on to the completion delegate.
                        br = _ddBLL.GetList(_rq_begin, _rq_end, orderstutas);
                        _heads = JsonConvert.DeserializeObject<Td_Ls_Dd_Query>(br.Data + "");
                    }

                    //数据搜索筛选
                    if (search_word.Length > 0)
                    {
                        // Local filter on receiver name, order number or receiver phone.
                        // string.Contains is ordinal, so matching is case-sensitive. For example,
                        // "138" keeps every order whose phone or number contains that digit run.
                        _heads.head = _heads.head.Where(a => a.shr.Contains(search_word) || a.dh.Contains(search_word) || a.shr_phone.Contains(search_word)).ToList();
                    }

                    //更新列表参数                     
                    _headcount = _heads.head.Count();
                    
                    // Copied into a local so the completion delegate can choose between filled
                    // cards and the empty-list hints.
                    dataCount = _headcount;

                    //绑定相关数据
                    foreach (var itemhead in _heads.head)
                    {

                        // The order was recorded locally as accepted but the server still reports
                        // "nojd", so the server status is updated again. Only the enrichment below
                        // is skipped; the head stays in the list for this load.
                        if (_ddUpdateBLL.GetCount(itemhead.id) > 0 && itemhead.jdtype == "nojd")
                        {
                            Log.Info("订单已经接单,订单状态未更新，单号id_bill=" + itemhead.id);
                            Log.Info("开始更新此订单状态，单号id_bill=" + itemhead.id);

                            // WD001 and WD002 map to "completed", and WD003 to WD005 map to
                            // "confirmok". Any other type keeps the default "completed".
                            // btnGet_Click uses the same mapping.
                            string flag = "completed";
                            if (itemhead.bm_djlx == FlagDjlx.WD001.ToString() || itemhead.bm_djlx == FlagDjlx.WD002.ToString())
                            {
                                flag = "completed";
                            }
                            else if (itemhead.bm_djlx == FlagDjlx.WD003.ToString() || itemhead.bm_djlx == FlagDjlx.WD004.ToString() || itemhead.bm_djlx == FlagDjlx.WD005.ToString())
                            {
                                flag = "confirmok";
                            }
                            _ddBLL.Update(itemhead.id, itemhead.pay_type, flag);

                            continue;
                        }
                        // When the head has an empty receiver name or phone, the member's name or
                        // phone is filled in, looked up by id_hy.
                        Model.Baseinfo baseinfo = new BLL.MemberBLL().GetItem(itemhead?.id_hy);
                        if (baseinfo != null)
                        {
                            if (itemhead.shr == null || itemhead.shr == "")
                            {
                                itemhead.shr = baseinfo?.name;
                            }

                            if (itemhead.shr_phone == null || itemhead.shr_phone == "")
                            {
                                itemhead.shr_phone = baseinfo?.phone;
                            }
                        }

                            // Lines of this head, pulled from the full body list by id_bill.
                            List<Td_Ls_Dd_2> _items = _heads.body.Where(a => a.id_bill == itemhead.id).ToList();
                        // 列表加载相关所有子单据明细
                        if (_items != null)
                        {
                            // Each line gets its product name from the local product table. A
                            // remark containing {" is treated as a JSON payload and blanked, so it
                            // is not shown as a note.
                            foreach (var item in _items)
                            {
                                // 获取此明细单品名称
                                Tb_Shopsp sp = _spBLL.GetItem(new { id_sp = item.id_sp });
                                item.mc_sp = sp?.mc;
                                if (!string.IsNullOrEmpty(item.bz) && item.bz.Contains("{\""))
                                {
                                    item.bz = "";
                                }
                            }

                            if (itemhead.je_dabao_total > 0)
                            {
                                _items.Add(new Td_Ls_Dd_2()
                                {
                                    id_bill = itemhead.id,
                                    mc_sp = "打包费",
                                    je = itemhead.je_dabao_total
                                });
                            }
                            if (itemhead.je_fy_ps > 0)
                            {
                                _items.Add(new Td_Ls_Dd_2()
                                {
                                    id_bill = itemhead.id,
                                    mc_sp = "配送费",
                                    je = itemhead.je_fy_ps
                                });
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On failure the flag is cleared so actions are not blocked. The completion
                    // step below then shows a message instead of reading _heads.
                    exec_binddata = false;
                    loadFailed = true;
                    Log.Error("FrmOrderList.BindDataJd " + ex.Message);
                }

                return br;
            }, br =>
            {
                #region 界面填充

                // The catch already cleared exec_binddata, so this only tells the operator and
                // stops before _heads is read.
                if (loadFailed)
                {
                    using (var msg = new Messages("读取网上订单列表失败", true, true, "确定", "取消", 5, true)) { msg.ShowDialog(this); }
                    return;
                }

                //界面摘要参数设置
                label11.Text = $"{LangUtil.GetLanguageText("共")} {_headcount} {LangUtil.GetLanguageText("单")}";

                // Sums je_ys over every loaded head after filtering, not only the visible page,
                // and formats it with _je_digit decimals.
                lbl_head_total.Text =
                    ParamController._money_symbol + _heads.head.Sum(a => a.je_ys).Digit(_je_digit);
                //头部列表界面填充
                if (dataCount > 0)
                {
                    // FillHead pages the list, fills the cards and selects the first one, which
                    // also fills the line grid.
                    FillHead(head, _heads.head);
                    //加载界面提示控件
                    tipsHead.Visible = tipsBody.Visible = false;
                }
                else
                {
                    //加载界面提示控件
                    tipsHead.Visible = tipsBody.Visible = true;
                }
                #endregion
                // Cleared last so that accepting stays blocked until the cards show the new data.
                exec_binddata = false;
            }, true, 0, null);
        }

        //退货页面绑定
        private void BindDataTh(bool ischeckserver = true)
        {
            // Refund and return list. It is queried from a separate paged service, and the search
            // word is sent to the server instead of being filtered locally.
            Log.Info("开始读取网上退货退款列表");
            long dataCount = 0;
            // TrimEnd drops trailing spaces before the word is sent as the keyword.
            string search_word = txtSearch.Text.TrimEnd();
            // 异步加载数据
            AsyncExtension.DoWorkAsync(this, br =>
            {
                try
                {
                    exec_binddata = true;
                    //数据请求获取
                    if (ischeckserver)
                    {
                        // refund_status "60,70,75" are the three states that th_model and the
                        // action buttons handle. pageSize 9999 with page 0 asks for everything in
                        // one page. bm_djlx limits the results to WD007.
                        Hashtable param = new Hashtable()
                        {
                            {"rq_begin",_rq_begin},
                            {"rq_end",_rq_end},
                            {"refund_status","60,70,75"},
                            {"pageSize",9999},
                            {"page",0},
                            {"process_status","99"},
                            {"keyword",search_word},
                            {"bm_djlx",FlagDjlx.WD007.ToString()},
                        };
                        br = _ddBLL.GetWscLsPageList(param);
                        var generalResult = JsonConvert.DeserializeObject<GeneralResult<Td_Ls_Dd_th_1>>(br.Data + "");
                        // Maps the refund heads onto the normal head type. je_total, rq_create and
                        // dd_hy_phone are then copied into je_ys, rq and phone_hy, so FillHead and
                        // the totals read the same fields as in jd mode.
                        var list = EntityUtil.Mapper<Td_Ls_Dd_1, Td_Ls_Dd_th_1>(generalResult.rList);
                        foreach (var item in list)
                        {
                            item.je_ys = item.je_total;
                            item.rq = item.rq_create.Value;
                            item.phone_hy = item.dd_hy_phone;
                        }
                        // Only heads are set here. The lines of the selected order are fetched
                        // later by FillBody, one order at a time.
                        _heads = new Td_Ls_Dd_Query()
                        {
                            head = list,
                        };                        

                        // The server's total is used as the count, not the length of the returned
                        // list.
                        _headcount = generalResult.total;

                        dataCount = _headcount;

                    }
                    else
                    {
                        //更新列表参数                     
                        _headcount = _heads.head.Count();
                        
                        dataCount = _headcount;
                    }
                    //绑定相关数据
                    foreach (var itemhead in _heads.head)
                    {
                        // Same local-versus-server acceptance check and status push as in
                        // BindDataJd.
                        if (_ddUpdateBLL.GetCount(itemhead.id) > 0 && itemhead.jdtype == "nojd")
                        {
                            Log.Info("订单已经接单,订单状态未更新，单号id_bill=" + itemhead.id);
                            Log.Info("开始更新此订单状态，单号id_bill=" + itemhead.id);

                            string flag = "completed";
                            if (itemhead.bm_djlx == FlagDjlx.WD001.ToString() || itemhead.bm_djlx == FlagDjlx.WD002.ToString())
                            {
                                flag = "completed";
                            }
                            else if (itemhead.bm_djlx == FlagDjlx.WD003.ToString() || itemhead.bm_djlx == FlagDjlx.WD004.ToString() || itemhead.bm_djlx == FlagDjlx.WD005.ToString())
                            {
                                flag = "confirmok";
                            }
                            _ddBLL.Update(itemhead.id, itemhead.pay_type, flag);

                            continue;
                        }
                    }
                }
                catch (Exception)
                {
                    // Clears the loading flag so that a failed load does not leave accept blocked.
                    exec_binddata = false;
                }

                return br;
            }, br =>
            {
                #region 界面填充

                //界面摘要参数设置
                label11.Text = $"{LangUtil.GetLanguageText("共")} {_headcount} {LangUtil.GetLanguageText("单")}";

                // Here je_ys was copied from je_total above, so this is the sum of the refund
                // order totals.
                lbl_head_total.Text =
                    ParamController._money_symbol + _heads.head.Sum(a => a.je_ys).Digit(_je_digit);
                //头部列表界面填充
                if (dataCount > 0)
                {
                    // Same card filling and first-card selection as in jd mode.
                    FillHead(head, _heads.head);
                    //加载界面提示控件
                    tipsHead.Visible = tipsBody.Visible = false;
                }
                else
                {
                    //加载界面提示控件
                    tipsHead.Visible = tipsBody.Visible = true;
                }
                #endregion
                // Unblocks accept once the cards are filled.
                exec_binddata = false;
            }, true, 0, null);
        }

        //左侧列表添加 (左侧订单列表项目 创建)
        void BuildHead(FlowLayoutPanel container)
        {
            // Cards are built once. Later calls keep the existing controls, which FillHead reuses
            // on every refresh.
            if (container.Controls.Count > 0)
            {
                return;
            }

            container.Controls.Clear();
            var height = 120;  //订单卡的高度
            // Integer division. A 520-pixel column with 120-pixel cards gives 4 cards, and the
            // leftover 40 pixels stay empty.
            _headsize = container.Height / height;
            int width = 420; //订单卡的宽度
            for (var i = 1; i <= _headsize; i++)
            {
                // Every card is a Panel named "content". FillHead and Head_MouseClick find cards
                // by that name and find the card's labels by the names set below, so these names
                // must match those lookups.
                Panel content = new Panel()
                {
                    Name = "content",
                    BackColor = Color.Transparent,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(width, height)
                };
                container.Controls.Add(content);
                // The design-time phone text is a placeholder; FillHead overwrites it with four
                // leading spaces so the text clears the icon.
                Label ctl1 = new Label()  //订单卡左上角手机号
                {
                    Name = "phone",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(3, 5),
                    Size = new Size(115, 20),
                    TextAlign = ContentAlignment.MiddleLeft,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    Text = "   150XXXX8686",
                    Image = Properties.Resources.online_order_phone
                };
                content.Controls.Add(ctl1);
                // ctlflag, ctljfsc and ctlscanorder all sit at x 120. FillHead makes at most one
                // of them visible on a card.
                Utility.XLabel ctl2 = new Utility.XLabel()   //订单卡右上角 flag_type 
                {
                    Name = "ctlflag",
                    Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Color.White,
                    Location = new Point(120, 5),
                    Size = new Size(40, 20),
                    TextAlign = ContentAlignment.MiddleCenter,
                    _BackColor = Color.FromArgb(255, 102, 0),
                    AutoEllipsis = true,
                    Text = "退货",
                    _Radius = 20
                };
                content.Controls.Add(ctl2);

                Utility.XLabel ctl3 = new Utility.XLabel()  //订单卡右上角分销商城标签
                {
                    Name = "ctljfsc",
                    Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Color.White,
                    Location = new Point(120, 5),
                    Size = new Size(60, 20),
                    TextAlign = ContentAlignment.MiddleCenter,
                    _BackColor = Color.FromArgb(77, 184, 255),
                    AutoEllipsis = true,
                    Text = "积分商城",
                    _Radius = 20
                };
                content.Controls.Add(ctl3);

                // Starts hidden at x 180. FillHead shows it only for WD007 refund orders with
                // flag_refund 70.
                Utility.XLabel ctl4 = new Utility.XLabel()  //订单卡右上角退款退货类型标签 
                {
                    Name = "ctlthtype",
                    Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                    _ForeColor = Color.FromArgb(243, 150, 26),
                    Location = new Point(180, 5),
                    Size = new Size(60, 20),
                    TextAlign = ContentAlignment.MiddleCenter,
                    _BackColor = Color.White,
                    _Border = 1,
                    _BorderColor = Color.FromArgb(243, 150, 26),
                    AutoEllipsis = true,
                    Text = "待退货",
                    _Radius = 20,
                    Visible = false
                };
                content.Controls.Add(ctl4);

                // The scan-order tag exists only when BaseBLL._ScanOrder is "1". FillHead
                // therefore null-checks it before use.
                if (BLL.BaseBLL._ScanOrder == "1")  //满足该控制变量，为扫码点餐
                {
                    Utility.XLabel ctl5 = new Utility.XLabel()  //订单卡右上角扫码点餐标签
                    {
                        Name = "ctlscanorder",
                        Font = new Font(PublicUtil.DefaultFontName, 12, FontStyle.Regular, GraphicsUnit.Pixel),
                        _ForeColor = Color.White,
                        Location = new Point(120, 5),
                        Size = new Size(60, 20),
                        TextAlign = ContentAlignment.MiddleCenter,
                        _BackColor = Color.FromArgb(30, 180, 152),
                        AutoEllipsis = true,
                        Text = "扫码点餐",
                        _Radius = 20,
                        Visible = false
                    };
                    content.Controls.Add(ctl5);
                }
                // Right-aligned at x = 420 - 240 - 3 = 177, so the amount text ends 3 pixels from
                // the card edge.
                Label ctl6 = new Label()   //订单卡右上角订单进入系统不同模式下计算出的订单价格
                {
                    Name = "je",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(width - 240 - 3, 5),
                    Size = new Size(240, 20),
                    TextAlign = ContentAlignment.MiddleRight,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    Text = "¥100.00"
                };
                content.Controls.Add(ctl6);

                // Placed under the phone label at y = 5 + 20 + 3 = 28.
                Label ctl7 = new Label()   //订单卡左下侧显示订单单号
                {
                    Name = "orderno",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(3, ctl1.Location.Y + ctl1.Height + 3),
                    Size = new Size(220, 20),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    Text = "单号：1002145645454564654",
                    AccessibleName = "nolang"
                };
                content.Controls.Add(ctl7);


                // x = 420 - 135 - 3 = 282, on the same row as the order number (y 28).
                Label ctl8 = new Label()    //订单卡右下侧显示订单时间
                {
                    Name = "date",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(width - 135 - 3, ctl6.Location.Y + ctl6.Height + 3),
                    Size = new Size(135, 20),
                    TextAlign = ContentAlignment.MiddleRight,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    Text = "2021-03-22 10:09"
                };
                content.Controls.Add(ctl8);

                // Named "adderss" exactly as FillHead searches for it. y = 28 + 20 + 3 = 51.
                Label ctl9 = new Label()    // 订单卡第三行地址/自提
                {
                    Name = "adderss",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(3, ctl7.Location.Y + ctl7.Height + 3),
                    Size = new Size(280, 20),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    Text = "地址：",
                    AccessibleName = "nolang"
                };
                content.Controls.Add(ctl9);

                //订单卡右下角未接单等状态
                Utility.XLabel ctl10 = new Utility.XLabel()
                {
                    Name = "order_status",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    Location = new Point(width - 50 - 3, ctl8.Location.Y + ctl8.Height + 3),
                    Size = new Size(50, 30),
                    TextAlign = ContentAlignment.MiddleRight,
                    _BackColor = Color.FromArgb(241, 250, 245),
                    _ForeColor = Color.FromArgb(80, 189, 161),
                    AutoEllipsis = true,
                    _Radius = 20,
                    Text = "未接单",
                };
                // Status pill at x = 420 - 50 - 3 = 367, y = 28 + 20 + 3 = 51. FillHead sets its
                // text and colors on every fill.
                content.Controls.Add(ctl10);
                // Named "ctl7" although the variable is ctl11. FillHead looks it up by that name
                // to write the remark or the takeout address. y = 51 + 23 = 74.
                Label ctl11 = new Label()    // 接单人/备注
                {
                    Name = "ctl7",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Location = new Point(3, ctl9.Location.Y + ctl9.Height + 3),
                    Size = new Size(400, 20),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    AccessibleName = "nolang",
                    Text = "备注："
                };
                content.Controls.Add(ctl11);

                // Named "ctl8". FillHead writes the accepting user here in th mode. y = 74 + 23 =
                // 97, so it ends at 117 inside the 120-pixel card.
                Label ctl12 = new Label()   //订单卡左下角接单人
                {
                    Name = "ctl8",
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size(300, 20),
                    Location = new Point(3, ctl11.Location.Y + ctl11.Height + 3),
                    TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = Color.Transparent,
                    AutoEllipsis = true,
                    AccessibleName = "nolang",
                    Text = "接单人："
                };
                content.Controls.Add(ctl12);


                //添加订单边框
                Label ctl = new Label()
                {
                    Location = new Point(0, height - 1),
                    Size = new Size(width, 1),
                    BackColor = Color.FromArgb(228, 228, 228),
                };
                // One-pixel divider on the last row of the card (y 119).
                content.Controls.Add(ctl);

                // Every child, and the card itself, routes MouseClick to Head_MouseClick, so a
                // click anywhere on a card selects that order.
                foreach (var item in content.Controls)
                {
                    var itemctrl = item as System.Windows.Forms.Control;
                    itemctrl.MouseClick += Head_MouseClick;
                }
                content.MouseClick += Head_MouseClick;
            }
        }
        /// <summary>
        /// 左侧单头界面填充
        /// </summary>
        /// <param name="container"></param>
        /// <param name="list"></param>
        /// <param name="filterlist"></param>
        void FillHead(FlowLayoutPanel container, List<Td_Ls_Dd_1> list, List<Td_Ls_Dd_1> filterlist = null)
        {
            // A null list is treated as empty. A filterlist, when given, replaces the list
            // entirely.
            var _list = list ?? new List<Td_Ls_Dd_1>();
            var _bll = new Tb_ShopspBLL();
            // 单据头列表分页处理
            if (filterlist != null)
            {
                _list = filterlist;
            }
            // Slices only when there are more items than cards. For example, 9 items with 4 cards
            // on page index 2 gives Skip(8).Take(4), which is 1 item. When the items fit on one
            // page, _headindex is ignored.
            if (_list.Count > _headsize)
            {
                _list = _list.Skip(_headindex * _headsize).Take(_headsize).ToList();
            }

            if (_list.Count == 0)
            {
                // With nothing to show, the line grid is filled from an empty list so it hides its
                // rows and zeroes its totals.
                FillBody(body, new List<Td_Ls_Dd_2>());
            }

            // 填充控件内容
            for (var i = 0; i < container.Controls.Count; i++)
            {
                Td_Ls_Dd_1 item = null;
                // Cards past the end of the page are hidden instead of removed, so BuildHead's
                // controls can be reused.
                if (_list.Count > i)
                {
                    item = _list[i];
                }

                var control = container.Controls[i];
                if (item == null)
                {
                    control.Visible = false;
                    continue;
                }
              
               

                control.Visible = true;
                // Controls.Find with true searches the card's children by the names given in
                // BuildHead.
                var ctl1 = control.Controls.Find("phone", true).FirstOrDefault() as Label;
                var ctl2 = control.Controls.Find("je", true).FirstOrDefault();
                var ctl3 = control.Controls.Find("orderno", true).FirstOrDefault();
                var ctl4 = control.Controls.Find("date", true).FirstOrDefault();
                var ctl5 = control.Controls.Find("adderss", true).FirstOrDefault();
                var ctl6 = control.Controls.Find("order_status", true).FirstOrDefault();
                var ctl7 = control.Controls.Find("ctl7", true).FirstOrDefault();
                var ctlflag = control.Controls.Find("ctlflag", true).FirstOrDefault() as Utility.XLabel;
                var ctlscanorder = control.Controls.Find("ctlscanorder", true).FirstOrDefault() as Utility.XLabel;
                var ctljfsc = control.Controls.Find("ctljfsc", true).FirstOrDefault() as Utility.XLabel;
                var ctlthtype = control.Controls.Find("ctlthtype", true).FirstOrDefault() as Utility.XLabel;
                var ctl8 = control.Controls.Find("ctl8", true).FirstOrDefault();

                // The receiver phone is used unless it is the empty string, in which case the
                // member phone is shown.
                ctl1.Text = "    " + (item.shr_phone == "" ? item.phone_hy : item.shr_phone);   // 订单卡左边手机号赋值

                // Amount text rules. A WD007 order in th mode shows 实付. An order with a discount
                // shows total, discount and paid, for example je_mxtotal 35, je_yh 5, je_ys 30.
                // je_pay 0 with a non-zero je_ys shows 未付 in red. The discount test comes first,
                // so an unpaid discounted order shows the three-part text.
                if (cb_order_status.SelectedValue.ToString() == "th"&& item.bm_djlx == Model.Enums.FlagDjlx.WD007.ToString())
                {
                    ctl2.Text = $"实付 {ParamController._money_symbol}{item.je_ys.Digit(_je_digit)}"; //订单卡右上角总计文本
                    ctl2.ForeColor = Color.FromArgb(51, 51, 51);
                }  
                else if (item.je_ys > 0 && item.je_yh > 0)        // 当优惠金额大于0
                {
                    ctl2.Text = $"合计{ParamController._money_symbol}{item.je_mxtotal.Digit(_je_digit)} 优惠{ParamController._money_symbol}{item.je_yh.Digit(_je_digit)} 实付¥{item.je_ys.Digit(_je_digit)}"; //订单卡右上角总计文本
                    ctl2.ForeColor = Color.FromArgb(51, 51, 51);
                }
                else if (item.je_pay == 0 && item.je_ys != 0)
                {
                    ctl2.Text = $"未付 {ParamController._money_symbol}{item.je_ys.Digit(_je_digit)}"; //订单卡右上角总计文本
                    ctl2.ForeColor = Color.FromArgb(244, 94, 69);  //此时字体为红色
                }         
                else
                {
                    ctl2.Text = $"实付 {ParamController._money_symbol}{item.je_ys.Digit(_je_digit)}"; //订单卡右上角总计文本
                    ctl2.ForeColor = Color.FromArgb(51, 51, 51);
                }
                ctl3.Text = "单号：" + item.dh;             //订单卡左下角文本赋值
                // The order time is cut to minutes so it fits the 135-pixel label.
                ctl4.Text = Convert.ToDateTime(item.rq).ToString("yyyy-MM-dd HH:mm");//订单卡右下角文本赋值

                // WD021 orders get no address line. A WD007 refund uses shr_xxaddress, flag_type 1
                // shows 自提, and otherwise shr_address is shown. Newlines become spaces so the
                // address stays on one line.
                if (item.bm_djlx != Model.Enums.FlagDjlx.WD021.ToString())
                {
                    if (cb_order_status.SelectedValue.ToString() == "th"&&item.bm_djlx== Model.Enums.FlagDjlx.WD007.ToString())
                    {
                        ctl5.Text = $"地址:{item.shr_xxaddress.Replace("\n", " ")}";
                    }
                    else if (item.flag_type == 1)
                    {
                        ctl5.Text = "自提";
                    }             
                    else
                    {
                        ctl5.Text = $"地址:{item.shr_address.Replace("\n", " ")}";
                    }                    
                }
                else
                {
                    ctl5.Text = "";
                }
                // WD020 shows the ctlflag tag and hides the other two tags.
                if (ctlflag != null && item.bm_djlx == Model.Enums.FlagDjlx.WD020.ToString())   // 订单卡右上角配送方式赋值
                {
                    ctlflag.Visible = true;
                    ctljfsc.Visible = false;
                    if (ctlscanorder != null)
                    {
                        ctlscanorder.Visible = false;
                    }
                }
                else if (item.bm_djlx == Model.Enums.FlagDjlx.WD021.ToString() && BLL.BaseBLL._ScanOrder == "1")
                {
                    if (ctlscanorder != null)
                    {
                        ctlscanorder.Visible = true;
                    }
                    ctlflag.Visible = false;
                    ctljfsc.Visible = false;
                }
                //临时处理退货
                else if (cb_order_status.SelectedValue.ToString() == "th" && item.bm_djlx == Model.Enums.FlagDjlx.WD007.ToString() && !string.IsNullOrEmpty(item.refund_state_txt))
                {
                    // ctljfsc is reused to show the refund state text. That is why the else branch
                    // sets its text back to 积分商城 instead of relying on the BuildHead text.
                    ctljfsc.Visible = true;   //标签显示退货退款状态文本
                    ctljfsc.Text = item.refund_state_txt;
                    ctlflag.Visible = false;
                    if (ctlscanorder!=null)
                    {
                        ctlscanorder.Visible = false;
                    }
                }
                else
                {
                    ctlflag.Visible = false;
                    // Outside the cases above, only WD030 shows a tag (积分商城); every other type
                    // shows none.
                    if (item.bm_djlx == FlagDjlx.WD030.ToString())
                    {
                        ctljfsc.Visible = true;
                        ctljfsc.Text = "积分商城";
                    }
                    else
                    {
                        ctljfsc.Visible = false;
                    }
                  
                    if (ctlscanorder != null)
                    {
                        ctlscanorder.Visible = false;
                    }
                }
                      
                if (ctl6 is Utility.XLabel)             // 订单卡右下角状态赋值
                {
                    var _stat = ctl6 as Utility.XLabel;       // 初始化订单卡右下角标签
                    // Either the jdtype code or the state text counts as "not accepted". ctl8 is
                    // cleared so the card shows no accepting user.
                    if (item.jdtype == "nojd" || item.dd_state_txt == "未接单")          // 更具订单状态给订单卡右下角标签赋值
                    {
                        _stat.Text = "未接单";                // 订单卡右下角标签赋值
                        _stat._BackColor = Color.FromArgb(241, 250, 245);
                        _stat._ForeColor = Color.FromArgb(80, 189, 161);
                        ctl8.Text = ""; //订单卡左下角标签先为空
                    }
                    else if (item.jdtype == "jd"|| item.dd_state_txt == "已接单")    
                    {
                        _stat.Text = "已接单";       // 订单卡右下角标签赋值
                        _stat._BackColor = Color.FromArgb(242, 242, 242); //完成后 右下角为灰色标签                      
                        _stat._ForeColor = Color.FromArgb(134, 134, 134);

                        // Only in th mode is the accepting user looked up, by id_user_jiedan, and
                        // shown. An empty id clears the label.
                        if (ctl8 != null && cb_order_status.SelectedValue.ToString() == "th")  //这行代码就是退款退货订单在卡左下角显示其接单人
                        {
                            if (item.id_user_jiedan != null && item.id_user_jiedan != "")
                            {
                                var _user = new Tb_UserBLL().GetItem(new { id = item.id_user_jiedan });
                                if (_user != null)
                                {
                                    ctl8.Text = $"接单人:{_user.name}";
                                }
                            }
                            else
                            {
                                ctl8.Text = "";
                            }
                        }
                    }
                    else if (cb_order_status.SelectedValue.ToString() == "th")
                    {
                        _stat.Text = item.dd_state_txt;
                        _stat._BackColor = Color.FromArgb(242, 242, 242);
                        _stat._ForeColor = Color.FromArgb(134, 134, 134);
                    }
                }
                if (ctlthtype != null)            // 订单卡右上角退款退货订单的特殊标签赋值  若为退货订单在左边有待退货标签
                {
                    // "待退货" marks only WD007 refunds whose flag_refund is 70. Every other card
                    // hides the tag and empties its text.
                    if (cb_order_status.SelectedValue.ToString() == "th" && item.bm_djlx == Model.Enums.FlagDjlx.WD007.ToString() && item.flag_refund == 70)
                    {
                        ctlthtype.Text = "待退货";
                        ctlthtype.Visible = true;
                    }
                    else
                    {
                        ctlthtype.Text = "";
                        ctlthtype.Visible = false;
                    }
                }
                // For takeout platform types, bz carries JSON with the delivery details. A failed
                // parse is logged and leaves wm null, so a non-empty bz then shows just "地址：".
                if (_bll.IsTakeoutPlatform(item.bm_djlx))
                {
                    Td_Ls_Dd_Wm wm = null;
                    try
                    {
                        wm = JsonConvert.DeserializeObject<Td_Ls_Dd_Wm>(item.bz);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("FrmOrderList.FillHead" + item.bz + " " + ex.Message);
                    }
                    ctl7.Text = string.IsNullOrEmpty(item.bz) ? "" : $"地址：{wm?.shr_address.Replace("\n", " ")}";
                }
                else
                {
                    // Other orders show bz as a remark, unless it is empty or looks like JSON
                    // ({").
                    ctl7.Text = string.IsNullOrEmpty(item.bz) ? "" : item.bz.Contains("{\"") ? "" : "备注：" + item.bz;
                }

                //第一个数据填充
                if (i == 0)
                {
                    // The pale green background marks the selected card, and Head_MouseClick uses
                    // the same color. The previous selection is found by that color and reset to
                    // white.
                    var ctl__ = container.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == Color.FromArgb(233, 248, 242));
                    if (ctl__ != null)
                    {
                        ctl__.BackColor = Color.White;
                    }
                    control.BackColor = Color.FromArgb(233, 248, 242);
                    _td_1 = item;
                    // A newly selected order always starts at its first line page.
                    _bodyindex = 0;

                    // Lines are pulled from the cached body list. In th mode FillBody replaces
                    // them with a server fetch.
                    _td_2 = _heads.body.Where(a => a.id_bill == _td_1.id).ToList();

                    // Shows the refund buttons that fit this order's flag_refund before its lines
                    // are drawn.
                    th_model(_td_1.flag_refund);
                    FillBody(body, _td_2);

                }

                // The card keeps its order in Tag. Head_MouseClick reads it back, and hidden or
                // never-filled cards keep whatever they held before.
                control.Tag = item;
            }
        }

        void Head_MouseClick(object sender, MouseEventArgs e)
        {
            // The sender is either the card Panel or one of its child labels. A child is resolved
            // to its parent card.
            var _ctl = sender as System.Windows.Forms.Control;
            if (_ctl != null)
            {
                Panel _panel = null;
                var __ctl_ = _ctl as System.Windows.Forms.Panel;
                if (__ctl_ != null)
                {
                    _panel = __ctl_;
                }
                else
                {
                    var _p1 = _ctl.Parent as System.Windows.Forms.Panel;
                    if (_p1 != null)
                    {
                        _panel = _p1;
                    }
                }

                // Searches the sibling cards for the highlight color, resets it, and then
                // highlights the clicked card.
                var ctl = _panel.Parent.Controls.Find("content", true).FirstOrDefault(t => t.BackColor == Color.FromArgb(233, 248, 242));
                if (ctl != null)
                {
                    ctl.BackColor = Color.White;
                }
                _panel.BackColor = Color.FromArgb(233, 248, 242);
                // A card with no Tag leaves the selection and the line grid unchanged.
                var _item = _panel.Tag as Td_Ls_Dd_1;
                if (_item != null)
                {
                    _td_1 = _item;
                    _td_2 = _heads.body.Where(a => a.id_bill == _td_1.id).ToList();
                    _bodyindex = 0;
                    FillBody(body, _td_2);
                }

                // Runs even when Tag was null, and then re-applies the button state of the
                // previously selected order.
                th_model(_td_1.flag_refund);
            }
        }

        void BuildBody(FlowLayoutPanel body)
        {
            // The grid is built once. FillBody later only fills and shows its rows.
            if (body.Controls.Count > 0)
            {
                return;
            }

            body.Controls.Clear();
            var height = 64;
            var lineheight = 61;
            var width = body.Width;
            // 562 / 61 = 9, and taking off 2 leaves 7 line rows below the header.
            _bodysize = body.Height / lineheight - 2;
            //明晰表头
            var width_cur = 0;
            // width_rate is in tenths of the width. width / 10 is integer division, so 775 gives
            // 77, and Convert.ToInt32 rounds half to even. The first eight columns come to
            // 192+116+38+54+54+77+38+77 = 646.
            var keys = new[]
            {
                new { key = "商品", val = "body_mc", width_rate = 2.5, align = 0 },
                new { key = "条码", val = "body_tm", width_rate = 1.5, align = 0 },
                new { key = "单位", val = "body_dw", width_rate = 0.5, align = 1 },
                new { key = "数量", val = "body_sl", width_rate = 0.7, align = 2 },
                new { key = "单价", val = "body_dj", width_rate = 0.7, align = 2 },
                new { key = "金额", val = "body_je", width_rate = 1.0, align = 2 },
                new { key = "优惠", val = "body_yh", width_rate = 0.5, align = 2 },
                new { key = "实付金额", val = "body_pay_je", width_rate = 1.0, align = 2 },
                new { key = "留言备注", val = "body_bz", width_rate = 1.0, align = 0 },
            };

            // The header row is the first child of body. FillBody therefore starts filling at
            // child index 1.
            var flow = new FlowLayoutPanel()
            {
                BackColor = Color.White,
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(width, height)
            };

            foreach (var item in keys)
            {
                var ctl = new Label()
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.White,
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = lineheight - 2,
                    Text = item.key,
                    TextAlign = item.align == 0
                    ? ContentAlignment.MiddleLeft
                    : item.align == 1
                    ? ContentAlignment.MiddleCenter
                    : ContentAlignment.MiddleRight,
                    Width = Convert.ToInt32(width / 10 * item.width_rate)
                };
                flow.Controls.Add(ctl);
                // The last column takes whatever width is left (775 - 646 = 129 at design width),
                // so the row fills the container exactly.
                if (item.key == "留言备注")
                {
                    ctl.Width = width - width_cur;
                }
                width_cur += ctl.Width;
            }
            var lineh = new Label()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Height = 2,
                Width = width
            };
            flow.Controls.Add(lineh);
            body.Controls.Add(flow);

            // Line rows start hidden and are shown by FillBody only when a line exists for them.
            for (var i = 1; i <= _bodysize; i++)
            {
                width_cur = 0;
                var flow1 = new FlowLayoutPanel()
                {
                    BackColor = Color.White,
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(body.Width, height),
                    Visible = false
                };


                foreach (var item in keys)
                {
                    // Cell Name is the column's val, such as "body_mc", which FillBody looks up to
                    // write each value.
                    var ctl1 = new Label()
                    {
                        AccessibleName = "nolang",
                        Name = item.val,
                        Margin = new Padding(0, 0, 0, 0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Height = height - 2,
                        TextAlign = item.align == 0
                        ? ContentAlignment.MiddleLeft
                        : item.align == 1
                        ? ContentAlignment.MiddleCenter
                        : ContentAlignment.MiddleRight,
                        Width = Convert.ToInt32(width / 10 * item.width_rate)
                    };
                    // In scan-order mode a small taste label sits at the bottom of the product
                    // cell, at y = 62 - 20 = 42, and FillBody fills it from the line's taste JSON.
                    if (BLL.BaseBLL._ScanOrder == "1" && item.val == "body_mc")   //满足条件为扫码点餐
                    {
                        var lbl_taste = new Label()    //添加菜名下角的口味标签
                        {
                            AccessibleName = "nolang",
                            Name = "lbl_taste",
                            Margin = new Padding(0, 0, 0, 0),
                            BackColor = Color.White,
                            Font = new Font(PublicUtil.DefaultFontName, 10, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(51, 51, 51),
                            Height = 20,
                            TextAlign = ContentAlignment.MiddleLeft,
                            Width = Convert.ToInt32(width / 10 * item.width_rate),
                            Location = new Point(0, ctl1.Height - 20),
                        };
                        ctl1.Controls.Add(lbl_taste);
                    }
                    flow1.Controls.Add(ctl1);
                    if (item.key == "留言备注")
                    {
                        ctl1.Width = width - width_cur;
                    }
                    width_cur += ctl1.Width;
                }

                var lineh1 = new Label()
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Height = 1,
                    Width = width
                };
                flow1.Controls.Add(lineh1);
                body.Controls.Add(flow1);
            }
        }

        /// <summary>
        /// In th mode the lines are refetched from the server for _td_1, which replaces list, _td_2
        /// and the page slice. Otherwise the given list is used. Then product records are fetched,
        /// the rows are filled and the footer totals are updated.
        /// </summary>
        async void FillBody(FlowLayoutPanel container, List<Td_Ls_Dd_2> list, List<Td_Ls_Dd_2> filterlist = null)
        {
            string orderstutas = cb_order_status.SelectedValue.ToString();
            if (orderstutas == "th")
            {
                BaseResult br = new BaseResult()
                {
                    Success = true
                };
                // Task.Run keeps the server call off the calling thread. The lambda also rewrites
                // list, _td_2 and filterlist, which the code after the await reads.
                br = await Task.Run(() =>
                {
                    Hashtable param = new Hashtable()
                    {
                        {"id",_td_1.id},
                    };
                    br = _ddBLL.GetWscLsInfo(param);
                    if (!br.Success)
                    {
                        return br;
                    }
                    var generalResult = JsonConvert.DeserializeObject<Td_Ls_Dd_th_2>(br.Data + "");
                    list = generalResult.sps;
                    foreach (var item in list)
                    {
                        item.je = item.je_total;
                    }
                    _td_2 = list;
                    // The page is cut with the current _bodyindex, so the body pager's arrows
                    // still work on the refetched lines.
                    filterlist = list.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList();
                    return br;
                });
                // A failed fetch shows the server's first message and returns, leaving the rows as
                // they were.
                if (!br.Success)
                {
                    using (var msg = new Messages(br.Message.FirstOrDefault(), true, true, "确定", "取消", 5, true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
            }
            // A line is kept only when the first index with its id_sp is its own index. For ids
            // [A, B, A] the first indices are 0, 1, 0 against positions 0, 1, 2, so A and B are
            // kept.
            var distinctLines = list.Where((x, i) => list.FindIndex(s => s.id_sp == x.id_sp) == i).ToList(); // 去除重复id_sp的数据
            var fd = new StringBuilder();
            foreach (var item in distinctLines)
            {
                // Each id is quoted with its single quotes doubled for SQL. For A and B this
                // builds 'A','B', and the '' appended next closes the list after the trailing
                // comma.
                fd.Append($"'{item.id_sp?.Replace("'", "''")}',");
            }

            fd.Append("''");
            var conds = new Hashtable
            {
                { "___", Model.SCBuild.Text($"a.id_sp in ({fd})") }
            };
            // Loads all matching products in one query, instead of one query per line.
            sps = new Tb_ShopspBLL().Search(conds);

            var _list = list ?? new List<Td_Ls_Dd_2>();
            // 单据头列表分页处理
            if (filterlist != null)
            {
                _list = filterlist;
            }

            // Child 0 is the header, so row i is Controls[i + 1]. The loop runs Count - 1 times,
            // once per line row.
            for (var i = 0; i <= container.Controls.Count - 2; i++)
            {
                Td_Ls_Dd_2 item = null;
                if (_list.Count > i)
                {
                    item = _list[i];
                }
                var control = container.Controls[i + 1];
                if (item == null)
                {
                    control.Visible = false;
                    continue;
                }
                // Product record for the barcode and the fallback unit.
                var __item = sps.FirstOrDefault(a => a.id_sp == item.id_sp);

                #region 订单详情绑定
                control.Visible = true;
                var body_mc = control.Controls.Find("body_mc", true).FirstOrDefault();//订单明晰左边商品
                var body_tm = control.Controls.Find("body_tm", true).FirstOrDefault();//订单明晰中间条码
                var body_dw = control.Controls.Find("body_dw", true).FirstOrDefault();
                var body_sl = control.Controls.Find("body_sl", true).FirstOrDefault();
                var body_dj = control.Controls.Find("body_dj", true).FirstOrDefault();
                var body_je = control.Controls.Find("body_je", true).FirstOrDefault();
                var body_yh = control.Controls.Find("body_yh", true).FirstOrDefault();
                var body_pay_je = control.Controls.Find("body_pay_je", true).FirstOrDefault();//订单明晰右边优惠后金额
                var body_bz = control.Controls.Find("body_bz", true).FirstOrDefault();
                if (body_mc != null)
                {
                    body_mc.Text = item.mc_sp;
                }

                if (body_tm != null)
                {
                    body_tm.Text = __item?.barcode.ToString();
                }
                if (body_dw != null)
                {
                    // The line's own unit takes priority. The product's unit is used only when the
                    // line has none.
                    body_dw.Text = string.IsNullOrEmpty(item.dw) ? __item?.dw : item.dw;
                }
                if (body_sl != null)
                {
                    body_sl.Text = item.sl.Digit(_sl_digit).ToString();
                }
                if (body_dj != null)
                {
                    body_dj.Text = item.dj.Digit(_dj_digit).ToString();
                }
                if (body_je != null)
                {
                    body_je.Text = item.je.Digit(_je_digit).ToString();
                }
                if (body_yh != null)
                {
                    // Per-line discount, shown without rounding.
                    body_yh.Text = item.je_yh_fp.ToString();
                }
                if (body_pay_je != null)
                {
                    // Paid amount is amount minus per-line discount. For example, je 20 and
                    // je_yh_fp 3 gives 17.
                    body_pay_je.Text = (item.je - item.je_yh_fp).Digit(_je_digit).ToString();
                }
                if (body_bz != null)
                {
                    if (orderstutas == "th")
                    {
                        // In the refund view, lines whose th_type is 1 get a "(申请退款)" prefix
                        // before their remark.
                        if (item.th_type == 1)
                        {
                            body_bz.Text = "(申请退款) " + item.bz;
                        }
                        else
                        {
                            body_bz.Text = item.bz;
                        }
                    }
                    else
                    {
                        body_bz.Text = item.bz;
                    }
                }
                if (BLL.BaseBLL._ScanOrder == "1")
                {
                    var lbl_taste = body_mc.Controls.Find("lbl_taste", true).FirstOrDefault();    //找到菜名下的口味标签
                    if (lbl_taste != null)
                    {
                        if (!string.IsNullOrEmpty(item.taste))
                        {
                            // Builds the taste text. A "/" comes first, then "/text" for each
                            // flavour and "/text*sl" for each extra, and the first character is
                            // then removed. One flavour 辣 and one extra 蛋 with quantity 2 gives
                            // "/辣/蛋*2"; with neither, the result is empty.
                            StringBuilder str_kw = new StringBuilder();
                            // 反序列化JSON字符串到Tastes对象
                            var taste = JsonConvert.DeserializeObject<Tastes>(item.taste);

                            // 如果taste为null，则初始化为一个新的Tastes对象
                            if (taste == null)
                            {
                                taste = new Tastes();
                            }
                            str_kw.Append("/");
                            foreach (var itemkw in taste.kw)
                            {
                                str_kw.Append("/");
                                str_kw.Append(itemkw.text);
                            }
                            foreach (var itemjl in taste.jl)
                            {
                                str_kw.Append("/");
                                str_kw.Append(itemjl.text);
                                str_kw.Append("*");
                                str_kw.Append(itemjl.sl.Digit(0));
                            }
                            if (str_kw.Length > 0)
                            {
                                str_kw.Remove(0, 1);
                            }
                            lbl_taste.Text = str_kw.ToString();
                        }
                        else
                        {
                            lbl_taste.Text = "";
                        }
                    }
                }
                #endregion
            }

            // Total count sums sl over the whole list, not the page, and takes the absolute value.
            // For example, sl 2 and 1 gives "共 3 份".
            label8.Text = $"{LangUtil.GetLanguageText("共")} {(list == null ? 0 : Math.Abs(list.Sum(t => t.sl)).Digit(0))} {LangUtil.GetLanguageText("份")}";

            // In th mode the total is the sum of the refetched line amounts. Otherwise it is the
            // head's receivable je_ys.
            if (orderstutas == "th")
            {
                label9.Text = $"{(_td_2 == null ? 0 : _td_2.Sum(a => a.je).Digit(_je_digit))}";
            }
            else
            {
                label9.Text = $"{(_td_1 == null ? 0 : _td_1.je_ys.Digit(_je_digit))}";
            }
            // The grid keeps the full list in its Tag.
            container.Tag = list;
        }

        void btnSearch_Click(object sender, EventArgs e)
        {
            // A search starts again from the first page.
            _headindex = 0;
            // ischeckserver false reuses the cached heads. In jd mode they are filtered locally by
            // the search text.
            BindData(false);
        }

        void btnGet_Click(object sender, EventArgs e)
        {
            // Accepting while a load is still running could act on a head or line list that is
            // about to be replaced, so it is refused until the load completes.
            if (exec_binddata)
            {
                Log.Info("请等待订单列表加载完成后再操作");
                using (var msg = new Messages("请等待订单列表加载完成后再操作.", true, true, "确定", "取消", 5, true)) { msg.ShowDialog(this); }
                return;
            }


            string remark = "";
            if (_td_1 == null)
            {
                return;
            }
            // An order is already taken if this till recorded it locally or the server reports
            // "jd".
            if (ddUpdateBLL.GetCount(_td_1.id) > 0 || _td_1.jdtype == "jd")   //判断此订单是否已接单
            {
                using (var msg = new Messages("此订单已接单，请勿重复接单", true, true, "确定", "取消", 5, true)) { msg.ShowDialog(this); }
                return;
            }

            //电商平台接单权限验证
            var brGrant = grantBLL.IsGrant(BmFunction.jdOrder);
            // A Warning-level refusal can be overridden through the authorization dialog. Any
            // other refusal shows the message and stops.
            if (!brGrant.Success && brGrant.Level == ErrorLevel.Warning)
            {
                using (FrmGrant frm = new FrmGrant(Model.Enums.BmFunction.jdOrder))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                        return;
                }
            }
            else if (!brGrant.Success)
            {
                new Utility.Messages(brGrant.Message.FirstOrDefault(), false).ShowDialog();
                return;
            }
            using (var msg = new Messages("确认要处理订单吗？", false, false, "确定", "取消", 5, true))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // Makes sure the cached lines belong to the selected head before anything is saved.
            if (_td_1.id != _td_2[0].id_bill)
            {
                using (var msg = new Messages("订单数据有误,请刷新列表重新操作", true, true, "确定", "取消", 5, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            // When the option is on, the remark dialog must be confirmed. The entered text is
            // appended to the head's bz before saving.
            if (ck_add_bz.Checked)
            {
                using (var msg = new FrmAllRemark(""))
                {
                    msg.TransfEvent += (val) =>
                    {
                        remark = val;
                        _td_1.bz += remark;
                    };
                    if (msg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            // Same type-to-status mapping as the load loop. WD003 to WD005 become "confirmok" and
            // everything else becomes "completed".
            string optype = "completed";

            //判断当前订单是自提还是订单，选择不同的状态进行保存。
                       
            if (_td_1.bm_djlx == FlagDjlx.WD001.ToString() || _td_1.bm_djlx == FlagDjlx.WD002.ToString())
            {
                optype = "completed";
            }
            else if (_td_1.bm_djlx == FlagDjlx.WD003.ToString() || _td_1.bm_djlx == FlagDjlx.WD004.ToString() || _td_1.bm_djlx == FlagDjlx.WD005.ToString())
            {
                optype = "confirmok";
            }

            // This new id names the saved bill. SaveOnline, Transfer and the exception-record
            // delete all use it.
            string _id = Guid.NewGuid().ToString();

            // The member found here is also passed to printing and coupons. It is cleared first,
            // so it stays empty if this lookup fails.
            _member = null;
            // Looks the member up by id_hy, with an empty phone.
            var retMember = new MemberBLL().GetMemberByPhone("", _td_1.id_hy);
            if (retMember.Success)
            {
                if (retMember.Data is Member)
                {
                    _member = retMember.Data as Member;
                }
            }   

            // Unpaid orders have to be paid during acceptance. Only orders with a member id reach
            // the payment form. An unpaid order without one returns here without doing anything.
            if (_td_1.je_pay == 0 && _td_1.je_ys != 0)     //判断此订单是否需要付款 若是未付款则接单需要付款
            {
                // 若会员ID不为空，则弹出付款界面
                if (_td_1.id_hy != "")
                {
                   // Waits one second and pulls the lines again from the cached body if they
                   // belong to another order.
                   if (_td_1.id != _td_2[0].id_bill)
                    {
                        Thread.Sleep(1000);
                        _td_2 = _heads.body.Where(a => a.id_bill == _td_1.id).ToList();
                    }
                    // Saves the bill and returns a print model whose lines feed the payment form.
                    Model.BaseResult br1 = new SaveBillBLL().SaveOnline(_td_1, _td_2, _id);
                    var retModel = br1.Data as Model.Td_Ls_Dd_1_Print;
                    if (retModel != null)
                    {
                        using (var frm = new FrmPayment(EntityUtil.Mapper<Model.Line, Model.Td_Pos_2>(retModel.body), null, null, "", "", true, 1, retModel.head))
                        {
                            if (frm.ShowDialog(this) == DialogResult.OK)
                            {
                                // The payment type chosen in the payment form becomes the order's
                                // pay_type for the status update.
                                _td_1.pay_type = frm._pay.flag_type.ToString();

                                // Recorded locally before the server update. If the update fails,
                                // the next load sees a local record with a "nojd" server status
                                // and pushes the status again.
                                ddUpdateBLL.Add(_td_1.id);
                                Model.BaseResult br = new Td_Ls_Dd_1BLL().Update(_td_1.id, _td_1.pay_type, optype);
                                if (!br.Success)
                                {
                                    using (Utility.Messages msg = new Utility.Messages("接单付款失败" + br.Message.FirstOrDefault(), true, false, null, null, 5, true))
                                    {
                                        msg.ShowDialog(this);
                                        return;
                                    }
                                }
                                using (Utility.Messages msg = new Utility.Messages("接单成功", true, false, null, null, 5, true))
                                {
                                    msg.ShowDialog(this);
                                }
                                
                                // Prints the receipt and then reloads, so the card moves out of
                                // the not-accepted list.
                                Print(retModel);
                                BindData();
                                Log.Info("接单付款后结账单打印  ");
                            }
                        }
                    }
                }
                return;
            }

            //打印结账的小票
            AsyncExtension.DoWorkAsync(this, br =>
            {
                try
                {
                    if (_td_1.id != _td_2[0].id_bill)
                    {
                        Thread.Sleep(1000);
                        _td_2 = _heads.body.Where(a => a.id_bill == _td_1.id).ToList();
                    }
                    // Saving with the fourth argument true produces the print model in br.Data
                    // that the completion delegate prints.
                    br = new SaveBillBLL().SaveOnline(_td_1, _td_2, _id, true);
                    if (!br.Success)
                    {
                        return br;
                    }

                    // If the lines no longer match the head after saving, the exception record
                    // under _id is deleted and the accept is reported as failed.
                    if (_td_1.id != _td_2[0].id_bill)
                    {
                        new Ts_ExceptionBLL().Delete(_id);
                        br.Success = false;
                        br.Message.Add("订单数据有误,请刷新列表重新操作!");
                        return br;
                    }

                    ddUpdateBLL.Add(_td_1.id);

                    // The status is pushed to the server, and only if that succeeds is the saved
                    // bill transferred under _id. A failure from either replaces br.
                    var ret = new Td_Ls_Dd_1BLL().Update(_td_1.id, _td_1.pay_type, optype);
                    if (ret.Success)
                    {
                        ret = new SaveBillBLL().Transfer(_id, null);
                    }

                    if (!ret.Success)
                    {
                        br = ret;
                    }
                }
                catch (Exception ex)
                {
                    Log.Info("接单异常: " + ex.Message);
                }
                try
                {
                    // Coupon handling runs even when the steps above failed, and its errors are
                    // logged without changing br.
                    List<Model.Tb_Shopsp> sps = EntityUtil.Mapper<Tb_Shopsp, Tb_Shopsp_Query>(this.sps);
                    new CouponBLL().ConsumeById_Give(_member?.baseinfo, sps, _td_1, _td_2);
                }
                catch (Exception ex)
                {
                    Log.Info(ex.Message);
                }

                return br;
            }, br =>
            {
                string msg = string.Empty;
                // On success the receipt is printed and the list reloads. In both cases the
                // outcome is shown in a message.
                if (br.Success)
                {
                    msg = "接单成功";
                    var retModel = br.Data as Model.Td_Ls_Dd_1_Print;
                    if (retModel != null)
                    {
                        Print(retModel);
                        Log.Info("接单时结账单打印 " + br.Message.FirstOrDefault());
                    }
                    BindData();

                }
                else
                {
                    msg = br.Message.FirstOrDefault();
                }

                using (Utility.Messages _msg = new Utility.Messages(msg, true, false, null, null, 5, true))
                {
                    _msg.ShowDialog(this);
                }
            }, true, 0, null);
        }

        void Print(Td_Ls_Dd_1_Print print,string type = "")
        {
            // 执行打印
            AsyncExtension.DoWorkAsync(this, br =>
            {
                // Print lines are mapped from the model body and then enriched with product name,
                // category, spec, barcode and unit from the local product table.
                Tb_ShopspBLL spBLL = new Tb_ShopspBLL();
                var lines = EntityUtil.Mapper<Line, Model.Td_Pos_2>(print.body);
                foreach (var item in print.body)
                {
                    // Lines are matched back to the model body by id, so lines without a match
                    // keep the mapped values.
                    var line = lines.FirstOrDefault(t => t.id == item.id);
                    if (line != null)
                    {
                        var sp = spBLL.GetItem(new { id_sp = line.id_sp });
                        line.mc = sp?.mc;
                        line.id_spfl = sp?.id_spfl;
                        line.gg = sp?.gg;
                        line.barcode = sp?.barcode;
                        line.dw = sp?.dw;
                    }
                }

                if (print.head.flag_type == 2)  //2为本店外送，商务修改之后多了一个3为第三方外送。此处判断会经Pos2改为3，不然配送方式会变成商超外配。
                {
                    print.head.flag_type = 3;
                }

                PrinterBLL printerBLL = new PrinterBLL();

                var oParammeters = new Hashtable
                        {
                            { "_head", print.head },
                            { "_lines", lines },
                            { "_sks", print.sks },
                            { "_dd_1", _td_1},
                        };
                // The member is added to the print parameters only when the accept path found one.
                if (_member != null)
                {
                    oParammeters.Add("member", _member);
                }
                //补打时使用
                if (type != "")
                {
                    // 补打时头部添加“补打”字样
                    oParammeters.Add("title", "补打".Tolang());
                    // A reprint also passes type "buda" along with the translated 补打 title, so the
                    // printed receipt is marked as a reprint.
                    oParammeters.Add("type", "buda");
                }
                //添加打单  并打印小票
                br = printerBLL.Print_Order(oParammeters);

                // In scan-order mode a kitchen ticket is printed after the receipt. br then holds
                // the kitchen result, which is only logged.
                if (BaseBLL._ScanOrder == "1")  //1为扫码点餐模式  扫码点餐为客户拿号后打印小票后进入厨房打印
                {
                    br = new PrinterBLL().Print_Cf(oParammeters);
                    Log.Info("接单时厨房打印 " + br.Message.FirstOrDefault());
                }

                return br;
            }, br =>
            {
            }, true, 0, null);
        }

        #endregion

        #region 搜索栏配置
        // 搜索栏按日期筛选
        void DateTab_Click(object sender, EventArgs e)
        {
            // The line totals are zeroed at once, because the reload may show a different first
            // order or no orders at all.
            label8.Text = $"{LangUtil.GetLanguageText("共")} {0} {LangUtil.GetLanguageText("份")}";
            label9.Text = $"{0}";

            var now = DateTime.Now;
            var _type = "Today";
            // All three tabs are reset to dark text, and the chosen one is then set to white on
            // green.
            Today.ForeColor = Toweek.ForeColor = Tomonth.ForeColor = Color.FromArgb(54, 54, 54);
            if (sender.Equals(Today))
            {
                Today.ForeColor = Color.White;
                Today.BackColor = Color.FromArgb(30, 180, 152);
                Toweek.ForeColor = Color.FromArgb(54, 54, 54);
                Toweek.BackColor = Color.White;
                Tomonth.ForeColor = Color.FromArgb(54, 54, 54);
                Tomonth.BackColor = Color.White;
                //当天
                _type = "Today";
            }
            else if (sender.Equals(Toweek))
            {
                Toweek.ForeColor = Color.White;
                Toweek.BackColor = Color.FromArgb(30, 180, 152);
                Today.ForeColor = Color.FromArgb(54, 54, 54);
                Today.BackColor = Color.White;
                Tomonth.ForeColor = Color.FromArgb(54, 54, 54);
                Tomonth.BackColor = Color.White;

                _type = "Week";
            }
            else if (sender.Equals(Tomonth))
            {
                Tomonth.ForeColor = Color.White;
                Tomonth.BackColor = Color.FromArgb(30, 180, 152);
                Toweek.ForeColor = Color.FromArgb(54, 54, 54);
                Toweek.BackColor = Color.White;
                Today.ForeColor = Color.FromArgb(54, 54, 54);
                Today.BackColor = Color.White;
                _type = "Month";
            }
            (sender as Label).ForeColor = Color.White;

            // Today covers today only. Week runs from now - 7 to now - 1 and Month from now - 30
            // to now - 1, so both exclude today. On day 10 of a month, Week gives day 3 00:00:00
            // through day 9 23:59:59.
            _rq_begin = GetTimeStartByType(_type, now).ToString("yyyy-MM-dd") + " 00:00:00";
            _rq_end = GetTimeEndByType(_type, now).ToString("yyyy-MM-dd") + " 23:59:59";

            // A new range always starts on the first page and reloads from the server.
            _headindex = 0;
            BindData();
        }

        /// <summary>
        /// 根据时间获取时间段起始
        /// </summary>
        /// <param name="TimeType"></param>
        /// <param name="now"></param>
        /// <returns></returns>
        public static DateTime GetTimeStartByType(string TimeType, DateTime now)
        {
            // Any type other than Week or Month gives the start of today.
            switch (TimeType)
            {
                case "Week":
                    return now.AddDays(-7);
                case "Month":
                    return now.AddDays(-30);
                default:
                    return now;
            }
        }

        /// <summary>
        /// 根据时间获取时间段结束
        /// </summary>
        /// <param name="TimeType"></param>
        /// <param name="now"></param>
        /// <returns></returns>
        public static DateTime GetTimeEndByType(string TimeType, DateTime now)
        {
            // Week and Month end yesterday. Any other type ends today.
            switch (TimeType)
            {
                case "Week":
                    return now.AddDays(-1);
                case "Month":
                    return now.AddDays(-1);
                default:
                    return now;
            }
        }


        private void ck_add_bz_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ck =  sender as CheckBox;
            if (ck.Checked)
            {
                // The box is drawn as a button, so the check state is shown by swapping the image.
                ck.Image = Properties.Resources.check_on;
            }
            else
            {
                ck.Image = Properties.Resources.check_off;
            }
            // Saves the choice as "1" or "0", which Load reads back the next time the form opens.
            new Ts_LocalBLL().SaveUIIni(new Ts_Local()
            {
                bm = "jd_add_bz",
                value = ck_add_bz.Checked == true ? "1" : "0"
            });

        }

        private void xLabel1_Click(object sender, EventArgs e)
        {

            // With no selection there is nothing to reprint.
            if (_td_1 == null)
            {
                return;
            }
            // Only orders that were already accepted can be reprinted.
            if (_td_1 != null && _td_1.jdtype == "nojd")
            {
                using (var msg = new Messages("未接单的订单不支持补打!", true, false, null, null, 5, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }
            // A fresh id, so the reprint's print model does not use the id of the saved bill.
            string _id = Guid.NewGuid().ToString();

            AsyncExtension.DoWorkAsync(this, br =>
            {
                // The print model is built under a new id without saving the order again. The
                // printed copy carries the reprint marking.
                br = new BLL.SaveBillBLL().SaveOnline(_td_1, _td_2, _id, false);
                return br;
            }, br =>
            {
                string msg = string.Empty;
                if (br.Success)
                {
                    var retModel = br.Data as Model.Td_Ls_Dd_1_Print;
                    if (retModel != null)
                    {
                        // "buda" makes Print add the reprint title and type.
                        Print(retModel, "buda"); // 补打小票添加参数
                        Log.Info($"网上订单补打小票,单号{retModel.head.dh}");
                    }
                }
                else
                {
                    msg = br.Message.FirstOrDefault();
                    using (Utility.Messages _msg = new Utility.Messages(msg, true, false, null, null, 5, true))
                    {
                        _msg.ShowDialog(this);
                    }
                }
            }, true, 0, null);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // These modifier-key combinations return false at once, so the base command-key
            // handling never sees them.
            if (keyData == (Keys.LButton | Keys.ShiftKey | Keys.Control))
            {
                return false;
            }

            if (keyData == (Keys.ShiftKey | Keys.Shift))
            {
                return false;
            }
            if (keyData == (Keys.ProcessKey | Keys.Shift))
            {
                return false;
            }
            if (keyData == (Keys.RButton | Keys.ShiftKey | Keys.Alt))
            {
                return false;
            }

            // Enter searches when there is search text. Otherwise it accepts the selected order.
            if (keyData.Equals(Keys.Return))
            {
                if (txtSearch.Text.Length > 0)
                {
                    btnSearch_Click(null,null);
                }
                else
                {
                    btnGet_Click(null, null);
                }
                // Returning false leaves the key unmarked as handled after the action runs.
                return false;
            }

            // Insert is the reprint shortcut shown on the 补打 button.
            if (keyData == Keys.Insert)
            {
                xLabel1_Click(null, null);
                return false;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void keyboard_Click(object sender, EventArgs e)
        {

            Utility.FrmKeyboardNew frm;
            FormCollection fn = Application.OpenForms;
            
            // The icon toggles the on-screen keyboard. The first time an open one is found it is
            // closed and a new one is still opened below. After that, finding one only closes it.
            foreach (Form form in fn)//如果已经打开了键盘则再点图标的时候关闭
            {
                if(form is Utility.FrmKeyboardNew)
                {
                    form.Close();
                    if (!first)
                    {
                        return;
                    }
                    first = false;
                    break;
                }
            }
            frm = new Utility.FrmKeyboardNew();
            frm.StartPosition = FormStartPosition.Manual;
            // TopLevel false lets the keyboard be hosted as a child control of this form.
            frm.TopLevel = false;
            //获取可用部分的宽度和高度，其中不包括底部Taskbar
            int _screenW = Screen.PrimaryScreen.WorkingArea.Width;
            int _screenH = Screen.PrimaryScreen.WorkingArea.Height;
            //计算窗体位置
            frm.TopMost = true;
            this.Controls.Add(frm);
            frm.BringToFront();
            // Centres it horizontally on the screen's working area and places it 110 pixels above
            // the bottom. These screen sizes are applied as a location inside the form.
            frm.Location = new System.Drawing.Point((_screenW - frm.Width)/2, _screenH - frm.Height-110);
            frm.Show();
            // Focus goes back to the search box so the keyboard types into it.
            txtSearch.Focus();
        }
        #endregion
        private void cb_order_status_SelectedValueChanged(object sender, EventArgs e)
        {
           
           
            // The refund view shows agree, reject and received, and hides the remark option,
            // accept and reprint. Every other status does the reverse.
            if (cb_order_status.SelectedValue.ToString()== "th")//如果订单状态选择的是退款        显示退款按钮
            {
                    btn_th_ok.Visible = btn_tkok.Visible = btn_th_Cancel.Visible = true;
                    ck_add_bz.Visible = btnGet.Visible = xLabel1.Visible = false;

            }
            else
            {
                    btn_th_ok.Visible = btn_tkok.Visible = btn_th_Cancel.Visible = false;
                    ck_add_bz.Visible = btnGet.Visible = xLabel1.Visible = true;

            }
           
            // A status change always starts on the first page and reloads from the server.
            _headindex = 0;
            BindData();
        }


        private void th_model(int flag_refund)
        {
            /*
              flag_refund == 60 退款状态
              flag_refund == 70 退货状态
              flag_refund == 75 退货已发货状态
            */
            //退款/退货操作
            if (flag_refund == 60 || flag_refund == 70)   //需要2个按键(拒绝/同意)
            {
                btn_th_Cancel.Visible = btn_th_ok.Visible = true; //拒绝和同意
                btn_tkok.Visible = false;//已收到退货
            }
            else if (flag_refund == 75)  //已发货时显示已收到退货按键
            {
                btn_th_Cancel.Visible = btn_th_ok.Visible = false; 
                btn_tkok.Visible = true;
            }
        }

        private void label2_DoubleClick(object sender, EventArgs e)
        {
            // Only writes a log entry.
            Log.Info("接单界面-双击标题栏");
        }

        #region 退款退货操作
        /// <summary>
        /// Set while a list load runs. btnGet_Click checks it.
        /// </summary>
        bool exec_binddata = false;//订单在获取中

        /// <summary>
        /// 同意退货操作
        /// </summary>
        private void exec_th()  
        {
            // Amounts are rounded to _je_digit before the message is built.
            var _je_fy = _td_1.je_fy_ps.Digit(_je_digit);
            var _je = _td_1.real_pay_je.Digit(_je_digit);

            string msg = string.Empty;
            // 同意换货后弹出不同窗口文本  并计算总计退货费用
            if (_td_1.is_ThPart)
            {
                _je = _td_2.Where(a => a.th_type == 1).Sum(b => b.je_total - b.je_ft);
                msg = $"确定同意用户的退货申请吗？\r\n实际退回金额为 {_je} 元";
            }
            else if (_td_1.is_returnFee == "1")
            {
                msg = $"确定同意用户的退货申请吗？\r\n运费金额 {_je_fy} 元将一并退回\r\n实际退回金额为 {_je} 元";
            }
            else
            {
                _je = (_je - _je_fy).Digit(_je_digit);
                msg = $"确定同意用户的退货申请吗？\r\n运费金额 {_je_fy} 元将不予退回\r\n实际退回金额为 {_je} 元";
            }

            using (var _msg = new Messages(msg, false, false, "确定", "取消", 5, true))
            {
                if (_msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            // 同意操作的相关后台发送
            AsyncExtension.DoWorkAsync(this, br =>
            {
                var param = new Hashtable
                {
                    {"id",_td_1.id},
                };
                // Sends the return approval for the selected order by its id.
                br = _ddBLL.BeginWscTuihuo(param);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    using (var _msg = new Messages("操作成功", true, true, null, null, 5, true))
                    {
                        _msg.ShowDialog(this);
                    }
                    // Reloads so the order's new refund state replaces the old card.
                    BindData();
                }
                else  //操作失误显示操作失败
                {
                    using (var _msg = new Messages("操作失败:" + br.Message.FirstOrDefault(), true, true, null, null, 5, true))
                    {
                        _msg.ShowDialog(this);
                    }
                }
            }, true, 0, null);
        }
        /// <summary>
        /// 同意退款操作
        /// </summary>
        private void exec_tk()   
        {
            var _je_fy = _td_1.je_fy_ps.Digit(_je_digit);
            var _je = _td_1.real_pay_je.Digit(_je_digit);

            string msg = string.Empty;
            // 同意换货后弹出不同窗口文本  并计算总计退货费用
            if (_td_1.is_ThPart)
            {
                // Same amount rules as exec_th, worded for a refund request.
                _je = _td_2.Where(a => a.th_type == 1).Sum(b => b.je_total - b.je_ft);
                msg = $"确定同意用户的退款申请吗？\r\n实际退回金额为 {_je} 元";
            }
            else if (_td_1.is_returnFee == "1")
            {
                msg = $"确定同意用户的退款申请吗？\r\n运费金额 {_je_fy} 元将一并退回\r\n实际退回金额为 {_je} 元";
            }
            else
            {
                _je = (_je - _je_fy).Digit(_je_digit);
                msg = $"确定同意用户的退款申请吗？\r\n运费金额 {_je_fy} 元将不予退回\r\n实际退回金额为 {_je} 元";
            }
            using (var _msg = new Messages(msg, false, false, "确定", "取消", 5, true))
            {
                if (_msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // 同意操作的相关后台发送
            AsyncExtension.DoWorkAsync(this, br =>
             {
                 var param = new Hashtable
                {
                    {"id",_td_1.id},
                };
                 // Sends the refund approval for the selected order by its id.
                 br = _ddBLL.DoWscTuikuan(param);
                 return br;
             }, br =>
             {
                 if (br.Success)
                 {
                     using (var _msg = new Messages("操作成功", true, true, null, null, 5, true))
                     {
                         _msg.ShowDialog(this);
                     }
                     BindData();
                 }
                 else 
                 {
                     using (var _msg = new Messages("操作失败:" + br.Message.FirstOrDefault(), true, true, null, null, 5, true))
                     {
                         _msg.ShowDialog(this);
                     }
                 }
             }, true, 0, null);
        }

        // 同意退货按键触发的逻辑
        private void btn_th_ok_Click(object sender, EventArgs e)
        {
            // flag_refund 70 is approved through the return call and 60 through the refund call.
            // 75 matches neither.
            if (_td_1.flag_refund == 70)
            {
                exec_th();
            }
            if (_td_1.flag_refund == 60)
            {
                exec_tk();
            }
        }

        // 拒绝退货退款按键触发的逻辑
        private void btn_th_Cancel_Click(object sender, EventArgs e)
        {
            // Rejection follows the same split: 70 goes to the return rejection and 60 to the
            // refund rejection.
            if (_td_1.flag_refund == 70)
            {
                exec_cancel_th();
            }
            if (_td_1.flag_refund == 60)
            {
                exec_cancel_tk();
            }
        }
        /// <summary>
        /// 拒绝退货操作
        /// </summary>
        private void exec_cancel_th()  
        {
            using (var _msg = new Messages("确定要拒绝用户的退货申请吗？", false, false, "确定", "取消", 5, true))
            {
                if (_msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            AsyncExtension.DoWorkAsync(this, br =>
            {
                var param = new Hashtable
                {
                    { "id", _td_1.id },
                };
                // Sends the return rejection for the selected order.
                br = _ddBLL.RefuseWscTuihuo(param);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    using (var _msg = new Messages("操作成功", true, true, null, null, 5, true))
                    {
                        _msg.ShowDialog(this);
                    }
                    BindData();
                }
                else
                {
                    using (var _msg = new Messages("操作失败:" + br.Message.FirstOrDefault(), true, true, null, null, 5, true))
                    {
                        _msg.ShowDialog(this);
                    }
                }
            }, true, 0, null);
        }
        /// <summary>
        /// 拒绝退款操作
        /// </summary>
        private void exec_cancel_tk()
        {
            using (var _msg = new Messages("确定要拒绝用户的退款申请吗？", false, false, "确定", "取消", 5, true))
            {
                if (_msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            AsyncExtension.DoWorkAsync(this, br =>
            {
                var param = new Hashtable
                {
                    { "id", _td_1.id },
                };
                // Sends the refund rejection for the selected order.
                br = _ddBLL.RefuseWscTuikuan(param);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    using (var _msg = new Messages("操作成功", true, true, null, null, 5, true))
                    {
                        _msg.ShowDialog(this);
                    }
                    BindData();
                }
                else
                {
                    using (var _msg = new Messages("操作失败:" + br.Message.FirstOrDefault(), true, true, null, null, 5, true))
                    {
                        _msg.ShowDialog(this);
                    }
                }
            }, true, 0, null);
        }
        /// <summary>
        /// 已收到退货操作
        /// </summary>

        private void btn_tkok_Click(object sender, EventArgs e)
        {
            // Confirms receipt of returned goods. th_model shows this button only for flag_refund
            // 75.
            using (var _msg = new Messages("确定已收到退货吗？", false, false, "确定", "取消", 5, true))
            {
                if (_msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            AsyncExtension.DoWorkAsync(this, br =>
            {
                var param = new Hashtable
                {
                    { "id", _td_1.id },
                };
                // Sends the "return received" call for the selected order and reloads on success.
                br = _ddBLL.CompletedWscTuihuo(param);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    using (var _msg = new Messages("操作成功", true, true, null, null, 5, true))
                    {
                        _msg.ShowDialog(this);
                    }
                    BindData();
                }
                else
                {
                    using (var _msg = new Messages("操作失败:" + br.Message.FirstOrDefault(), true, true, null, null, 5, true))
                    {
                        _msg.ShowDialog(this);
                    }
                }
            }, true, 0, null);
        }
        #endregion

    }
}
