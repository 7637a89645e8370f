/*
 * A shift-handover form: it loads the current shift's summary, shows its counts and amounts and
 * builds a cash breakdown, then submits the handover. The load handler fills the shared fields
 * `lsjb`, `_head`, `_body` and `ExceptionPos`. `SubmitHandover` later maps, uploads, saves and
 * prints those same objects, so the load must finish before a submit is useful. `showje` controls
 * how many amounts are masked with "***". `is_execing` blocks a second submit while one is
 * running. On success the form either returns OK to its caller (init mode) or flags the next login
 * in the settings file and restarts the application.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using System.Drawing.Drawing2D;

namespace UI
{
    public partial class FrmNextshift : FormBase
    {
        /// <summary>
        /// Shift header; the load handler stamps its `rq_create` with the current time, and submit
        /// uploads and saves it.
        /// </summary>
        private Td_Ls_Jb_1 _head;
        /// <summary>
        /// Shift detail rows, uploaded and saved together with `_head`.
        /// </summary>
        private List<Td_Ls_Jb_2> _body;
        private Ts_ParmBLL ts_ParmBLL = new Ts_ParmBLL();
        /// <summary>
        /// Gates the deposit panel and the deposit rows of the cash breakdown; only "1" shows them,
        /// and the field starts at "0".
        /// </summary>
        private string yj_qx = "0";
        /// <summary>
        /// Gates the member-repayment row of the cash breakdown the same way as `yj_qx`.
        /// </summary>
        private string hygz_qx = "0";
        /// <summary>
        /// Masking level read at load: 0 shows every amount, any positive value masks the key
        /// totals, and 1 also masks the secondary amounts.
        /// </summary>
        private int showje;
        /// <summary>
        /// Whole query result for the shift; it stays null if loading threw, and then the summary
        /// labels are not filled.
        /// </summary>
        private Lsjb_Query lsjb;
        /// <summary>
        /// Exception sales within the shift period; they drive the `panel_dhx` count and total and
        /// are passed to printing.
        /// </summary>
        private List<Td_Pos_1> ExceptionPos;
        /// <summary>
        /// Payment types, loaded at form load and handed to the cash-entry dialog `FrmJK`.
        /// </summary>
        private List<Tb_Pay> _list;
        /// <summary>
        /// In init mode the pending-bill and held-order checks are skipped, and success returns
        /// DialogResult.OK instead of restarting.
        /// </summary>
        private bool _isInit = false;

        /// <summary>
        /// Set before any confirmation dialog, and cleared on each cancel path and in the
        /// completion callback, so repeated clicks cannot start two handovers.
        /// </summary>
        private bool is_execing;

        private System.ComponentModel.IContainer components;
        private Label btnClose;
        private Label lblTitle;
        private Label rq;
        private Label mc_user;
        private XLabel btnSumbitPrint;
        private XLabel btnSumbit;
        private XPanel xPanel1;
        private Label je_ys;
        private Label label11;
        private Label je_th;
        private Label label2;
        private Label je_ss;
        private Label label57;
        private Label label41;
        private XPanel xPanel2;
        private Label je_cz;
        private Label label15;
        private Label label21;
        private XPanel xPanel_yj;
        private Label yj_ss;
        private Label label6;
        private Label label7;
        private XPanel xPanel4;
        private Label je_cl;
        private Label label22;
        private Label label23;
        private XPanel xPanel5;
        private Label je_xj_total;
        private Label label29;
        private Label label30;
        private XPanel xPanel6;
        private Label sl_ys;
        private Label sl_ck;
        private Label label45;
        private Label sl_cz;
        private Label label47;
        private Label label49;
        private Label sl_total;
        private Label label51;
        private Label label52;
        private Panel panel1;
        private Panel canvaspanel;
        private FlowLayoutPanel canvas;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private XPanel xPanel3;
        private Label je_ck;
        private Label label3;
        private Label label4;
        private Label sl_hyuplevel;
        private Label label5;
        private XLabel btn_buda;
        private XPanel xPanel7;
        private Label je_hyuplevel;
        private Label label8;
        private Label label9;
        private XPanel panel_dhx;
        private Label label13;
        private Label sl_dhx;
        private Label je_dhx;
        private Label label10;
        private Label label12;
        private Label sl_hx;
        private Label lbl_hxbs;
        private XLabel xLabel1;
        private XPanel xPanel8;
        private Label je_yhtotal;
        private Label label14;
        private Label label16;

        public FrmNextshift(bool isInit = false)
        {
            InitializeComponent();
            _Radius = 15;
            _isInit = isInit;
        }
        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmNextShift_Load(object sender, EventArgs e)
        {
            // Every amount label shows the bare currency symbol first, so it still shows that if
            // loading fails and the fill step returns early.
            this.je_cz.Text = ParamController._money_symbol;
            this.yj_ss.Text = ParamController._money_symbol;
            this.je_cl.Text = ParamController._money_symbol;
            this.je_ck.Text = ParamController._money_symbol;
            this.je_xj_total.Text = ParamController._money_symbol;
            this.je_ys.Text = ParamController._money_symbol;
            this.je_th.Text = ParamController._money_symbol;
            this.je_ss.Text = ParamController._money_symbol;
            this.je_hyuplevel.Text = ParamController._money_symbol;
            this.je_dhx.Text = ParamController._money_symbol;
            this.je_yhtotal.Text = ParamController._money_symbol;
            // Loaded here, outside the async work, so the list is ready whenever submit opens
            // `FrmJK`.
            this._list = new BLL.Tb_PayBLL().GetAllList();
            if (this.yj_qx != "1")
                this.xPanel_yj.Visible = false;
            Td_Ls_Jb_1BLL ls_Jb_1_Bll = new Td_Ls_Jb_1BLL();
            showje = ls_Jb_1_Bll.GetShowJe();
            // The first lambda loads the data and the second fills the controls. A load exception
            // is only logged, and the same result object is returned either way.
            this.DoWorkAsync((b =>
                             {
                                 try
                                 {
                                     lsjb = ls_Jb_1_Bll.GetList();
                                     _head = lsjb.jb_1;
                                     _body = lsjb.jb_2;
                                     string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                     // The current time becomes the end of the shift. It is used
                                     // for the period text, as the end of the exception query, and
                                     // later as `rq_jb_end` on upload.
                                     _head.rq_create = now;
                                     ExceptionPos = new Ts_ExceptionBLL().GetExceptionPos(lsjb.head.rq, _head.rq_create, true, _head.id_user);
                                 }
                                 catch (Exception ex)
                                 {
                                     Log.Info(ex.Message);
                                     return b;
                                 }
                                 return b;
                             }), (result =>
                             {
                                 // Either field is null when `GetList` threw, so nothing can be
                                 // shown.
                                 if (lsjb == null || _head == null)
                                     return;
                                 this.rq.Text = stringext.Tolang("当班时段") + "： " + lsjb.head.rq + "  ~  " + _head.rq_create;
                                 this.mc_user.Text = stringext.Tolang("收银员") + "：" + lsjb.head.mc_user;
                                 // Total transactions: sales, recharges, refunds, count-card
                                 // purchases, returns, level-ups and `hx` entries. For example, 10
                                 // sales, 2 returns, 1 recharge and 3 count cards give 16.
                                 this.sl_total.Text = (lsjb.head.sl_ys + lsjb.body_cz.bs + lsjb.body_tk.bs + lsjb.body_ck.bs + lsjb.head.sl_th + lsjb.body_hyuplevel.bs + lsjb.body_hx.bs).ToString();
                                 // Returns are counted together with sales in the sales row.
                                 this.sl_ys.Text = (lsjb.head.sl_ys + lsjb.head.sl_th).ToString();
                                 // Recharges and refunds share one row, and `je_cz` likewise adds
                                 // their amounts.
                                 this.sl_cz.Text = (lsjb.body_cz.bs + lsjb.body_tk.bs).ToString();
                                 this.sl_ck.Text = lsjb.body_ck.bs.ToString();
                                 this.sl_hyuplevel.Text = lsjb.body_hyuplevel.bs.ToString();
                                 // When there are no `hx` entries, both the count and its caption
                                 // are hidden instead of showing 0.
                                 if (lsjb.body_hx.bs > 0)
                                 {
                                     this.sl_hx.Text = lsjb.body_hx.bs.ToString();
                                 }
                                 else {
                                     sl_hx.Visible = lbl_hxbs.Visible = false;
                                 }

                                 this.je_ss.Text = ParamController._money_symbol + lsjb.head.je_ss.Digit(_je_digit);
                                 this.je_ys.Text = ParamController._money_symbol + lsjb.head.je_ys.Digit(_je_digit);
                                 this.je_th.Text = ParamController._money_symbol + lsjb.head.je_th.Digit(_je_digit);
                                 this.je_cz.Text = ParamController._money_symbol + (lsjb.body_cz.je + lsjb.body_tk.je).Digit(_je_digit);
                                 this.je_cl.Text = ParamController._money_symbol + lsjb.head.je_cl.Digit(_je_digit);
                                 this.je_ck.Text = ParamController._money_symbol + lsjb.head.je_ck.Digit(_je_digit);
                                 this.je_hyuplevel.Text = ParamController._money_symbol + lsjb.head.je_hyuplevel.Digit(_je_digit);
                                 this.je_yhtotal.Text = ParamController._money_symbol + lsjb.head.je_yhtotal.Digit(_je_digit);
                                 // Cash on hand is register cash, plus float, count-card cash,
                                 // level-up cash, stored change and `hx` cash. For example, 100 +
                                 // 50 + 20 + 0 + 5 + 0 = 175.
                                 this.je_xj_total.Text = ParamController._money_symbol + (lsjb.head.je_xj_total + lsjb.jb_1.je_backup + lsjb.body_ck.je_xj + lsjb.body_hyuplevel.je_xj + lsjb.head.je_cl + lsjb.body_hx.je_xj).Digit(_je_digit);
                                 // The panel appears only when exception sales exist; it shows
                                 // their count and the sum of their `je_ys`.
                                 if (ExceptionPos != null && ExceptionPos.Count > 0)
                                 {
                                     this.panel_dhx.Visible = true;
                                     je_dhx.Text = ParamController._money_symbol + ExceptionPos.Sum(a => { return a.je_ys; }).Digit(_je_digit);
                                     sl_dhx.Text = ExceptionPos.Count().ToString();
                                 }
                                 // Breakdown rows are keyed by localized caption, and
                                 // `Dictionary.Add` throws on a duplicate key, so the captions
                                 // must stay distinct.
                                 Dictionary<string, string> dictionary2 = new Dictionary<string, string>();
                                 dictionary2.Add(LangUtil.GetLanguageText("收银现金"), lsjb.body_ls.je_xj.Digit(_je_digit).ToString());
                                 dictionary2.Add(LangUtil.GetLanguageText("充值现金"), (lsjb.body_cz.je_xj + lsjb.body_tk.je_xj).Digit(_je_digit).ToString());
                                 dictionary2.Add(LangUtil.GetLanguageText("次卡购买现金"), lsjb.body_ck.je_xj.Digit(_je_digit).ToString());
                                 dictionary2.Add(LangUtil.GetLanguageText("会员还款"), lsjb.body_hygz.je_xj.Digit(_je_digit).ToString());
                                 dictionary2.Add(LangUtil.GetLanguageText("备用金"), lsjb.jb_1.je_backup.Digit(_je_digit).ToString());
                                 dictionary2.Add(LangUtil.GetLanguageText("存零"), lsjb.head.je_cl.Digit(_je_digit).ToString());
                                 dictionary2.Add(LangUtil.GetLanguageText("会员等级购买现金"), lsjb.body_hyuplevel.je_xj.Digit(_je_digit).ToString());
                                 // The `hx` row is added only for a nonzero cash amount.
                                 if (lsjb.body_hx.je_xj != 0)
                                 {
                                     dictionary2.Add(LangUtil.GetLanguageText("换现"), lsjb.body_hx.je_xj.Digit(_je_digit).ToString());

                                 }
                                 foreach (KeyValuePair<string, string> keyValuePair in dictionary2)
                                 {
                                     // A row is drawn unless it is a deposit row while `yj_qx` is
                                     // not "1", or the member-repayment row while `hygz_qx` is not
                                     // "1".
                                     if ((!(keyValuePair.Key == "押金抵扣") && !(keyValuePair.Key == "剩余押金") || !(this.yj_qx != "1")) && (!(keyValuePair.Key == LangUtil.GetLanguageText("会员还款")) || !(this.hygz_qx != "1")))
                                         this.BuilderPayInfo(this.flowLayoutPanel2, keyValuePair.Key, keyValuePair.Value);
                                 }
                                 this.BuildControls(lsjb, showje);
                                 // Masking runs after the labels are filled and overwrites them.
                                 // With `showje` 2 only the four key totals are masked; with 1 the
                                 // five secondary amounts are masked as well.
                                 if (showje <= 0)
                                     return;
                                 string str = "***";
                                 this.je_ss.Text = str;
                                 this.je_ys.Text = str;
                                 this.je_th.Text = str;
                                 this.je_xj_total.Text = str;
                                 if (showje != 1)
                                     return;
                                 this.je_cz.Text = str;
                                 this.je_cl.Text = str;
                                 this.je_ck.Text = str;
                                 this.je_hyuplevel.Text = str;
                                 this.je_yhtotal.Text = str;
                             }));
        }

        /// <summary>
        /// Adds one breakdown row of 215×25 px to `panle`. The caption sits left-aligned at x 0,
        /// and the value label spans x 135–215 right-aligned, so values line up at the row's right
        /// edge.
        /// </summary>
        private void BuilderPayInfo(Panel panle, string paytype, string value)
        {
            Panel panel = new Panel();
            panel.Width = 215;
            panel.Height = 25;
            Label label1 = new Label();
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            label1.ForeColor = Color.FromArgb(102, 102, 102);
            label1.Name = "lbl";
            label1.Size = new Size(65, 20);
            label1.Location = new Point(0, 0);
            label1.TabIndex = 0;
            label1.Text = paytype;
            label1.TextAlign = ContentAlignment.MiddleLeft;
            Label label2 = new Label();
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            label2.ForeColor = Color.FromArgb(102, 102, 102);
            label2.Location = new Point(135, 0);
            label2.Name = "je_xj";
            label2.Size = new Size(80, 20);
            label2.TabIndex = 0;
            // Any positive `showje` masks breakdown values, even at levels where some header
            // amounts remain visible.
            label2.Text = this.showje > 0 ? "***" : ParamController._money_symbol + value;
            label2.TextAlign = ContentAlignment.MiddleRight;
            panel.Controls.Add(label1);
            panel.Controls.Add(label2);
            panle.Controls.Add(panel);
        }

        private void btnSumbitPrint_Click(object sender, EventArgs e)
        {
            SubmitHandover(true);
        }

        private void btnSumbit_Click(object sender, EventArgs e)
        {
            SubmitHandover();
        }

        /// <summary>
        /// Runs the checks, the optional cash entry and the confirmation on the UI side. Then it
        /// uploads, saves and prints, and finally reports and restarts or closes. `print` only
        /// decides whether the printer call runs after a successful save.
        /// </summary>
        private void SubmitHandover(bool print = false)
        {
            // In practice mode the handover is refused and the form closes without any upload.
            if (ParamController.test_model)
            {
                using (Utility.Messages messages2 = new Utility.Messages("练习模式,不能使用此功能", true, false))
                {
                    messages2.ShowDialog(this);
                }
                Close();
                return;
            } 

            // If the shop setting is "1", bills still waiting for upload block the handover
            // outside init mode.
            if (new Ts_Parm_ShopBLL().Get("is_pos_notupload_nojb") == "1" && !_isInit &&  new Td_Ls_1BLL().GetCount() > 0)
            {
                using (Utility.Messages messages = new Utility.Messages("单据未上传，不能交班", true, false))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            // If the shop setting is "1", held orders block the handover outside init mode.
            if (new Ts_Parm_ShopBLL().Get("havegdnojb") == "1" && !_isInit && new Td_Ls_Gd_1BLL().GetCount() > 0)
            {
                using (Utility.Messages messages = new Utility.Messages("前台有挂单，不能交班", true, false))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            if (is_execing)
            {
                return;
            }
            is_execing = true;
            string msg = "请确认是否交班?";

            decimal xj_je = 0;
            List<jk> _jk_list = null;
            string _bz = string.Empty;
            // When this setting is "1", the cashier must enter the handed-over payments in `FrmJK`
            // before confirming.
            string pos_jbinputje = new Ts_Parm_ShopBLL().Get("pos_jbinputje");
            if (pos_jbinputje == "1")
            {
                using (FrmJK frmjk = new FrmJK(lsjb,_list))
                {
                    // The callback copies the entered total, payment list and note into locals for
                    // the async step. A zero cash total switches the confirmation text to a
                    // warning.
                    frmjk.TransfEvent += new FrmJK.TransfDelegate((je, list_jk,bz) =>
                    {
                        xj_je = je;
                        _jk_list = list_jk;
                        _bz = bz;

                        if (xj_je == 0)
                        {
                            msg = "现金交款金额为0\r\n请确认是否交班？";
                        }
                    });
                    // Cancelling the entry dialog clears the guard and abandons the handover.
                    if (frmjk.ShowDialog(this) != DialogResult.OK)
                    {
                        is_execing = false;
                        return;
                    }
                }
            }
            // A two-button confirmation; anything but OK clears the guard and stops.
            using (Utility.Messages message = new Utility.Messages(msg, false, false, "是", "否"))
            {
                if (message.ShowDialog(this) != DialogResult.OK)
                {
                    is_execing = false;
                    return;
                }
            }

            this.DoWorkAsync((b =>
                   {
             // Starts as success, so the flow continues when no payment receipt is required.
             b.Success = true;
                       // The receipt is sent only if the entry dialog actually supplied a list.
                       // The list is serialized as JSON together with the note and the shift id.
                       if (pos_jbinputje == "1" && _jk_list != null)
                       {
                           Hashtable requestlist = new Hashtable();
                           requestlist.Add("payList", Utility.JsonConvert.SerializeObject(_jk_list));
                           requestlist.Add("bz", _bz);
                           requestlist.Add("id_lsjb", _head.id);
                           b = new Td_Ls_Jb_1BLL().PaymentReceipt(requestlist);
                           if (!b.Success)
                           {
                               // A failed receipt stops before the shift data is uploaded, so
                               // neither the server nor the local record marks the shift closed.
                               is_execing = false;
                               return b;
                           }
                           Log.Info("交班上传交款单");
                       }



                       // Header and rows are mapped to service types, then their ids and times are
                       // copied into the fields the upload expects. The period runs from `rq` to
                       // the `rq_create` stamped at load.
                       Td_Ls_Jb_1_Service jb1_service = EntityUtil.Mapper<Td_Ls_Jb_1_Service, Td_Ls_Jb_1>(_head);
                       List<Td_Ls_Jb_2_Service> list = EntityUtil.Mapper<Td_Ls_Jb_2_Service, Td_Ls_Jb_2>(_body);
                       jb1_service.body = list;
                       jb1_service.id_jb = jb1_service.id;
                       jb1_service.rq_jb_start = jb1_service.rq;
                       jb1_service.rq_jb_end = jb1_service.rq_create;
                       foreach (Td_Ls_Jb_2_Service jb_2_Service in list)
                       {
                           jb_2_Service.id_jbmx = jb_2_Service.id_bill;
                           jb_2_Service.id_jb = jb_2_Service.id;
                       }
                       Hashtable requestObj = new Hashtable()
                       {{"jb_data",Utility.JsonConvert.SerializeObject(jb1_service)}};
                       // The upload goes first; the local `Update` runs only after it succeeds, so
                       // a failed upload leaves the local shift open.
                       b = new Td_Ls_Jb_1BLL().UploadShopPayment(requestObj);
                       if (!b.Success)
                           return b;
                       b = new Td_Ls_Jb_1BLL().Update(_head, _body);
                       if (!b.Success)
                           return b;
                       // Printing follows a successful save, and its outcome does not change the
                       // result.
                       if (print)
                       {
                           Hashtable requestHt = new Hashtable();
                           requestHt.Add("_head", _head);
                           requestHt.Add("_body", _body);
                           requestHt.Add("_lsjb", lsjb);
                           requestHt.Add("_exceptionpos", ExceptionPos);

                           new PrinterBLL().Print_Jb(requestHt);
                       }
                       List<Ts_Local> localList = new Ts_LocalBLL().Get();
                       // The saved queue number is cleared only when both local settings are "1";
                       // a missing setting counts as off.
                       if (localList.FirstOrDefault(t => t.bm == "jb_init_paihao")?.value == "1" && localList.FirstOrDefault(t => t.bm == "autopaihao")?.value == "1")
                           new Ts_LocalBLL().Add(new Ts_Local() { bm = "last_paihao", value = "" });
                       return b;
                   }), (result =>
                   {
                       // Cleared first, so that both the failure and the success paths allow a new
                       // submit.
                       is_execing = false;
                       if (!result.Success)
                       {
                           string msgbox = "交班失败";
                           // The first server or BLL message replaces the generic failure text
                           // when one exists.
                           if (result.Message.FirstOrDefault() != null)
                           {
                               msgbox = result.Message.FirstOrDefault();
                           }
                           using (Utility.Messages message = 
                               new Utility.Messages(msgbox, true, false))
                           {
                               message.ShowDialog(this);
                           }
                           return;
                       }
                       using (Utility.Messages message = new Utility.Messages("交班成功", true, false))
                       {
                           message.ShowDialog(this);
                       }
                       Log.Info("交班并退出系统\r\n");

                       // The report layout is saved, or else the list table is closed. Any
                       // exception is logged and does not stop the exit.
                       try
                       {
                           var mainController = new MainController();
                           if (mainController.FrmReport is FrmReport report)
                           {
                               report.savereportlayout();
                           }
                           else if (mainController.FrmLs is FrmLsTable lsTable)
                           {
                               lsTable.Close();
                           }
                       }
                       catch (Exception ex)
                       {
                           Log.Info(ex.Message);
                       }

                       // The cash drawer is opened, and any message it returns is shown before
                       // leaving.
                       string resultmsg = new Hardware().OpenCashBox(true).Message.FirstOrDefault();
                       if (!string.IsNullOrEmpty(resultmsg))
                       {
                           using (Utility.Messages ms = new Utility.Messages(resultmsg, false))
                           {
                               ms.ShowDialog();
                           }
                       }

                       // In init mode the caller receives OK and handles what happens next.
                       // Otherwise the restart runs with a flag in the settings file for the next
                       // login.
                       if (_isInit)
                       {
                           this.DialogResult = DialogResult.OK;
                           return;
                       }
                       else
                       {
                           var ini = new Utility.IniUtil(Utility.PublicUtil.SettingIni);
                           ini.SetValue("Remember", "jb_login", "1");
                           Utility.SystemUtil.Restart();

                       }
                   }));
        }
    }
}
