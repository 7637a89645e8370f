/*
 * Collects Tb_Shopsp_Kc lines into _list, shows them in ucDataGridView1 and submits them through
 * KcBLL.PurchaseReceipt, together with the Tb_Gys held in lbl_select_gys.Tag, the remark and the
 * cb_ck value. Lines come from the search box (Enter or the search icon, through SearchValue), the
 * FrmShopspList picker, an FrmOrderImport import or an order picked in FrmOrderSelect; the first
 * three run CheckKc to reject unusable items and fill sl_kc. Every source then hands its lines to
 * ViewLine. ViewLine drops items whose flag_cgstate is 1 or 3 after a prompt, fills dj_last,
 * merges lines by id and calls BuildBody, which rounds values, rebinds the grid and refreshes the
 * footer built once by BindHead. Checkbox choices are written with Ts_LocalBLL.SaveUIIni and read
 * back in FrmKCSH_Load, and the local_lableprint setting chooses which of two routes prints
 * labels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Reflection;
using AForge.Controls;
using BLL;
using Model;
using Utility;
using Autofac;
using AForge;

namespace UI
{
    public partial class FrmKCSH : FormBase
    {
        #region members

        BLL.Tb_ShopspBLL tb_ShopspBLL = new Tb_ShopspBLL();
        private Ts_LabelFormat _labelformat;
        /// <summary>
        /// Holds every line on screen. BuildBody binds this same instance as the grid DataSource,
        /// and ViewLine, the delete handler, clearing and submit all work on it.
        /// </summary>
        private List<Tb_Shopsp_Kc> _list = new List<Tb_Shopsp_Kc>();
        /// <summary>
        /// Loaded in Load from the authority_dj_jh data authority. When it exists and its
        /// flag_delete is "0", the dj_jh and je columns and the jefoot total are hidden, and Enter
        /// skips those columns.
        /// </summary>
        private Tb_Role_Dataauthority _role_Dataauthoritie;
        private Tb_Role_Dataauthority _role_Dataauthoritie_dj_xs;
        /// <summary>
        /// Holds the last line handled by ViewLine. BuildBody and the delete handler use its xh to
        /// choose which grid row gets the current cell.
        /// </summary>
        private Tb_Shopsp_Kc _line = new Tb_Shopsp_Kc();
        private List<Tb_Shopsp_Query> _listCheckSp = new List<Tb_Shopsp_Query>();
        private List<Tb_Spfl> spflList;

        private string _id_spfl = string.Empty;
        private ParameterModel local = new ParameterModel();
        private BLL.Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
        private KcBLL _kcBll = new KcBLL();
        /// <summary>
        /// Upper bound for sl and dj_jh when submitting. Load replaces it with the sz_max parameter
        /// when that parses as a decimal.
        /// </summary>
        private decimal _sz_max = 1000000;
        /// <summary>
        /// Loaded once in Load. printlable's background route reads it to fill the promotion price,
        /// dates and times on each label.
        /// </summary>
        private List<Tb_Promote> _tb_Promotes;
        /// <summary>
        /// Loaded once in Load. printlable looks up the Tb_Gys name here by the line's id_gys.
        /// </summary>
        private List<Tb_Gys> _tb_gyss;

        /// <summary>
        /// Set only by btn_select_jhd_Click. While _head is non-null, submit adds the origin fields
        /// for that order. Clearing the list, importing and a successful submit reset both _head
        /// and _body to null.
        /// </summary>
        private jhddNoFinish_head _head;
        private List<jhddNoFinish_body> _body;

        /// <summary>
        /// Style passed to PrintTemplateGetList wherever print templates are checked or listed.
        /// </summary>
        private string _print_style = "2";
        /// <summary>
        /// 打印报表编码
        /// </summary>
        private string _bm_djlx = "JH020";
        /// <summary>
        /// 打印报表编码 表体
        /// </summary>
        private string _bm_djlx_body = "JH020";


        /// <summary>
        /// Taken from MainController by ShowScale, and only when a scale or identification is
        /// enabled. SearchValue reads its price, name, weight and Tag fields.
        /// </summary>
        public FrmScale _frmScale;
        /// <summary>
        /// 电子秤是否开启
        /// </summary>
        public string _dzc_is_link;
        /// <summary>
        /// 上次称重重量
        /// </summary>
        private decimal result_last_weight = 0;
        /// <summary>
        /// 价格实时刷新
        /// </summary>
        public string _dzc_realtime_show_zl;
        /// <summary>
        /// 出售方式展现类型
        /// </summary>
        private string _dzc_show_type;
        /// <summary>
        /// 重量稳定才可以操作
        /// </summary>
        private int _dzc_is_read_wdzl;

        /// <summary>
        /// 显示采购价格及上次进价
        /// </summary>
        private string _jh_showscdj = "0";
        /// <summary>
        /// Read from the UI ini in Load. When non-empty, printing after submit sends one summary
        /// label under this name instead of listing print templates.
        /// </summary>
        private string cgshprintlabel_mc = string.Empty;
        /// <summary>
        /// Set by ShowScale from PublicUtil.AiSettingIni. A value of "1" forces _dzc_is_link to
        /// "1".
        /// </summary>
        public string _enable_identify = "0";
        private MainController nav = new MainController();
        private List<LsTableLine> headList;
        /// <summary>
        /// ViewLine sets this to the index of the last page of _pagesize lines.
        /// </summary>
        private int _pageindex;
        private int _pagesize = 8;
        private FrmKeyboardNew frmKeyboard;
        /// <summary>
        /// Lets keyboard_Click open a new keyboard once even when an FrmKeyboardNew is already
        /// open. After that first time, a click while one is open only closes it.
        /// </summary>
        private bool first = true;
        #endregion

        #region 初始化

        public FrmKCSH()
        {
            InitializeComponent();
        }

        private void FrmKCSH_Load(object sender, EventArgs e)
        {
            // Each setting below is read from the UI ini (GettUIIni) first. When that is empty,
            // the matching Ts_Local row in list is used. An empty result leaves the designer
            // default in place.
            _role_Dataauthoritie = new GrantBLL().Dataauthority("authority_dj_jh").FirstOrDefault();
            List<Ts_Local> list = ts_LocalBLL.Get();
            string shop_mc = LogonModel.shop?.mc ?? new Tb_ShopBLL().GetItem()?.mc;
            string user_mc = LogonModel.user?.name;
            cgshprintlabel_mc = new Ts_LocalBLL().GettUIIni("cgshprintlabel_mc");
            // A single try covers all five settings. A failure, such as decimal.Parse rejecting
            // the stored count, silently skips every setting after it.
            try
            {
                var kcsh_gys = ts_LocalBLL.GettUIIni("kcsh_gys");
                if (string.IsNullOrEmpty(kcsh_gys))
                {
                    kcsh_gys = list.FirstOrDefault(t => t.bm == "kcsh_gys")?.value;
                }
                if (!string.IsNullOrEmpty(kcsh_gys))
                {
                    // The Tag only gets a value when Getitem returns a Tb_Gys. btn_submit_Click
                    // and GetSupplierGoodsLastPrice test the Tag for that type.
                    var model = new Tb_GysBLL().Getitem(kcsh_gys);
                    if (model != null)
                    {
                        lbl_select_gys.Tag = model;
                        lbl_select_gys.Text = model.mc;
                    }
                }

                var kcsh_scan_print_lable = ts_LocalBLL.GettUIIni("kcsh_scan_print_lable");
                if (string.IsNullOrEmpty(kcsh_scan_print_lable))
                {
                    kcsh_scan_print_lable = list.FirstOrDefault(t => t.bm == "kcsh_scan_print_lable")?.value;
                }
                if (!string.IsNullOrEmpty(kcsh_scan_print_lable))
                {
                    // Changing Checked fires ck_check_all_CheckedChanged, which writes the value
                    // back to the UI ini and swaps the checkbox image.
                    ck_scan_print_lable.Checked = kcsh_scan_print_lable == "1";
                }

                var kcsh_scan_print_lable_count = ts_LocalBLL.GettUIIni("kcsh_scan_print_lable_count");
                if (string.IsNullOrEmpty(kcsh_scan_print_lable_count))
                {
                    kcsh_scan_print_lable_count = list.FirstOrDefault(t => t.bm == "kcsh_scan_print_lable_count")?.value;
                }
                if (!string.IsNullOrEmpty(kcsh_scan_print_lable_count))
                {
                    // decimal.Parse throws on a non-numeric stored value. The catch below swallows
                    // it, and the remaining settings are then skipped.
                    num_kcsh_scan_print_lable_count.Value = decimal.Parse(kcsh_scan_print_lable_count);
                }

                var kcsh_submit_print = ts_LocalBLL.GettUIIni("kcsh_submit_print");
                if (string.IsNullOrEmpty(kcsh_submit_print))
                {
                    kcsh_submit_print = list.FirstOrDefault(t => t.bm == "kcsh_submit_print")?.value;
                }
                if (!string.IsNullOrEmpty(kcsh_submit_print))
                {
                    // The designer leaves this box checked. Setting it to false fires
                    // cb_submit_print_CheckedChanged, which stores "0". Setting it to true changes
                    // nothing and fires nothing.
                    cb_submit_print.Checked = kcsh_submit_print == "1";
                }
                else
                {
                    // With no stored choice, isOpenPrint makes the checkbox follow whether
                    // PrintTemplateGetList succeeds.
                    isOpenPrint();
                }

                var scan_model = ts_LocalBLL.GettUIIni("scan_model");
                if (string.IsNullOrEmpty(scan_model))
                {
                    scan_model = list.FirstOrDefault(t => t.bm == "scan_model")?.value;
                }
                if (!string.IsNullOrEmpty(scan_model))
                {
                    // BuildBody reads cb_scan_model to decide whether focus stays in the grid or
                    // returns to the search box after lines are added.
                    cb_scan_model.Checked = scan_model == "1";
                }
            }
            catch (Exception)
            {
            }


            // Sorted by sort_id, with a placeholder entry of id "0" inserted first.
            spflList = new Tb_SpflBLL().GetList().OrderBy(t => t.sort_id).ToList();
            spflList.Insert(0, new Tb_Spfl() { mc = "全部", sort_id = 0, id = "0", id_father = "0" });
            var spfl = spflList.Where(a => a.id_father == "0").ToList();

            _jh_showscdj = new Ts_ParmBLL().Get("jh_showscdj");
            string flag_ckmanage = new Ts_ParmBLL().Get("flag_ckmanage");
            // Must be set before initck runs, because initck returns at once unless this is "1".
            // When it is not "1", panel_ck is hidden and cb_ck stays unbound, so its SelectedValue
            // is null and CheckKc and submit both send an empty id_ck.
            _flag_ckmanage = flag_ckmanage;
            if (flag_ckmanage != "1")
            {
                panel_ck.Visible = false;
            }
            initck();
            // Defines the grid columns in display order. val is the bound property, width_rate is
            // the relative width (the rates add up to 91), align 0, 1 or 2 means left, centre or
            // right, and only sl, dj_jh and je are editable. Other code refers to columns by
            // position (3 is sl, 4 is dj_jh, 5 is je), so reordering these entries changes what
            // ProcessCmdKey, BuildBody and the cell handlers act on.
            headList = new List<LsTableLine>() {
                new LsTableLine()
                {
                    xh = "1",
                    key = "序",
                    val = "xh",
                    width_rate = 4,
                    align = 1,
                    isshow = true,
                    isedit  = false
                },
                new LsTableLine()
                {
                    xh = "2",
                    key = "品名/条码",
                    val = "bz",
                    width_rate = 26,
                    align = 0,
                    isshow = true,
                    isedit = false
                },
                new LsTableLine()
                {
                    xh = "3",
                    key = "单位",
                    val = "dw",
                    width_rate = 10,
                    align = 1,
                    isshow = true,
                    isedit = false
                },
                new LsTableLine()
                {
                    xh = "4",
                    key = "收货数量",
                    val = "sl",
                    width_rate = 10,
                    align = 2,
                    isshow = true,
                    isedit = true
                },
                new LsTableLine()
                {
                    xh = "5",
                    key = "单价",
                    val = "dj_jh",
                    width_rate = 10,
                    align = 2,
                    isshow = true,
                    isedit = true
                },
                new LsTableLine()
                {
                    xh = "6",
                    key = "金额",
                    val = "je",
                    width_rate = 10,
                    align = 2,
                    isshow = true,
                    isedit = true
                },
                new LsTableLine()
                {
                    xh = "7",
                    key = "售价",
                    val = "dj_ls",
                    width_rate = 10,
                    align = 2,
                    isshow = true,
                    isedit = false
                },
                new LsTableLine()
                {
                    xh = "8",
                    key = "上次进价",
                    val = "dj_last",
                    width_rate = 10,
                    align = 2,
                    isshow = true,
                    isedit = false
                },
                new LsTableLine()
                {
                    xh = "9",
                    key = "",
                    val = "delete_row",
                    width_rate = 1,
                    align = 1,
                    isshow = true,
                    isedit = false
                }
            };
            // Columns are looked up by their header text, so a header renamed above must be
            // renamed here too, or FirstOrDefault returns null and the assignment throws.
            if (_role_Dataauthoritie != null && _role_Dataauthoritie.flag_delete == "0")
            {
                headList.FirstOrDefault(a => a.key == "单价").isshow = false;
                headList.FirstOrDefault(a => a.key == "金额").isshow = false;
            }
            if (_jh_showscdj != "1")
            {
                headList.FirstOrDefault(a => a.key == "上次进价").isshow = false;
            }

            // InitData builds the columns from headList and BindHead builds the footer labels from
            // the same list. The three subscriptions route cell clicks, finished edits and header
            // painting to the handlers below.
            ucDataGridView1.InitData(headList, true);
            ucDataGridView1.TransfEvent_CellClick += UcDataGridView1_TransfEvent_CellClick;
            ucDataGridView1.TransfEvent_CellEndEdit += UcDataGridView1_TransfEvent_CellEndEdit;
            ucDataGridView1.TransfEvent_CellPainting += UcDataGridView1_TransfEvent_CellPainting;
            BindHead();

            decimal sz_max;
            // A missing or non-numeric sz_max leaves the 1000000 default.
            if (decimal.TryParse(new ParamController().GetParam("sz_max"), out sz_max))
            {
                _sz_max = sz_max;
            }
            _tb_Promotes = new Tb_PromoteBLL().Get();

            _tb_gyss = new Tb_GysBLL().GetList();

            txtSearch.Focus();
            ShowScale();
        }

        public void ShowScale()
        {
            // A value of "1" in PublicUtil.AiSettingIni makes _dzc_is_link "1" whatever the local
            // setting. Otherwise the dzc_is_link row of Ts_Local decides.
            IniUtil iniUtil = new IniUtil(PublicUtil.AiSettingIni);
            _enable_identify = iniUtil.GetValue("parameter", "enable_identify");

            if (_enable_identify == "1")
            {
                _dzc_is_link = "1";
            }
            else
            {
                _dzc_is_link = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_is_link")?.value;//看商品设置是否开启电子称
            }

            if (_dzc_is_link == "1" || _enable_identify == "1")
            {
                // The scale form is fetched only when one of the two flags is on; otherwise
                // _frmScale stays null. SearchValue uses it only when _dzc_is_link is "1", which
                // is always the case when identification is on.
                _frmScale = nav.FrmScale;
                _frmScale.lblWeight.TextChanged += (_o, _e) =>
                {
                    // TryParse leaves 0 when the weight text is not a number, so unreadable text
                    // also resets result_last_weight.
                    decimal result_weight;
                    decimal.TryParse(_frmScale.lblWeight.Text, out result_weight);
                    if (result_weight <= 0)
                    {
                        result_last_weight = 0;
                    }
                };

                // A missing dzc_is_read_wdzl row parses to 0, which turns the stable-weight check
                // off. A dzc_show_type of "1" selects the dialog flow in SearchValue; any other
                // value reads the weight label directly.
                int.TryParse(new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_is_read_wdzl")?.value, out _dzc_is_read_wdzl);//是否读取稳定重量
                _dzc_realtime_show_zl = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_realtime_show_zl")?.value;//实时计算总价
                _dzc_show_type = new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "dzc_show_type")?.value;//出售商品选择方式 列表or弹窗
            }
        }
        private void isOpenPrint()
        {
            // The request runs through DoWorkAsync, and the second callback sets the checkbox from
            // br.Success. A change fires cb_submit_print_CheckedChanged, which queries the
            // templates again before storing the choice.
            this.DoWorkAsync(br =>
            {
                br = _kcBll.PrintTemplateGetList(_print_style);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    cb_submit_print.Checked = true;
                }
                else
                {
                    cb_submit_print.Checked = false;
                }
            });
        }

        #endregion

        #region EventHandler

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // The hint label sits over the empty text box and hides as soon as one character
                // is typed.
                searchTips1.Visible = txtSearch.Text.Length < 1;
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchTips1))
            {
                txtSearch.Focus();
            }
        }

        private void Clean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchClean1))
            {
                txtSearch.Text = string.Empty;
            }
        }
        /// <summary>
        /// Starts as "0". Load overwrites it with the flag_ckmanage parameter before calling
        /// initck.
        /// </summary>
        string _flag_ckmanage = "0";
        private void initck()
        {
            if (_flag_ckmanage != "1")
            {
                return;
            }
            this.DoWorkAsync(br =>
            {
                // The shop id, or an empty string, is passed to the p_rep_shopck procedure. An
                // empty JSON array in the reply leaves cb_ck without a data source.
                string str = JsonConvert.SerializeObject(new { procedure = "p_rep_shopck", parameter = LogonModel.shop.id ?? "" });
                br = _kcBll.ProcedureQuery(str);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    if (br.Data.ToString() == "[]")
                    {
                        return;
                    }
                    var all_cks = JsonConvert.DeserializeObject<List<Ck>>(br.Data.ToString());
                    // Binding through a BindingSource with DisplayMember mc and ValueMember id
                    // makes SelectedValue the Ck id. CheckKc and the submit Hashtable read that
                    // id.
                    cb_ck.DataSource = new BindingSource(all_cks, null);
                    cb_ck.DisplayMember = "mc";
                    cb_ck.ValueMember = "id";
                    // Without a row whose flag_default is "1", the combo keeps the first item that
                    // binding selects.
                    var default_ck = all_cks.FirstOrDefault(a => a.flag_default == "1");
                    if (default_ck != null)
                    {
                        cb_ck.SelectedValue = default_ck.id;
                    }
                }
            });
        }

        private void label4_Click(object sender, EventArgs e)
        {
            // Does the same as Enter in ProcessCmdKey: searches the trimmed text, then clears the
            // box.
            SearchValue(null, txtSearch.Text.Trim());
            txtSearch.Text = "";
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            // Navigation goes through a new MainController, whose FrmMain.Redirect switches to
            // FrmKC.
            MainController nav = new MainController();
            nav.FrmMain.Redirect(nav.FrmKC);
        }

        private async void lbl_selectsp_Click(object sender, EventArgs e)
        {
            using (var frmShopspList = new FrmShopspList(null, false, true, false, true, false))
            {
                frmShopspList.ShowDialog(this);
                if (frmShopspList.DialogResult == DialogResult.OK)
                {
                    // The picker returns its choices in _listsptj2. An empty choice ends here with
                    // nothing changed.
                    if (frmShopspList._listsptj2.Count <= 0)
                    {
                        return;
                    }
                    List<Tb_Shopsp_Kc> temp = frmShopspList._listsptj2.Mapper<Tb_Shopsp_Kc, Tb_Shopsp_Query>();
                    BaseResult br = new BaseResult();
                    using (var mask = new MaskPanel(this, 10, true))
                    {
                        // cb_ck.SelectedValue is read on the UI thread before Task.Run. CheckKc
                        // then runs on a worker while the MaskPanel covers the form, and the mask
                        // is disposed once the await returns.
                        var id_ck = cb_ck.SelectedValue?.ToString();
                        br = await Task.Run(() =>
                         {
                             br = CheckKc(temp, id_ck);
                             return br;
                         });
                    }
                    if (!br.Success)
                    {
                        // CheckKc returns no message for an empty list, hence the fallback text.
                        using (Messages frm = new Messages(br.Message.FirstOrDefault() ?? "检查商品失败", true, false, null, null, 5, true))
                        {
                            frm.ShowDialog();
                        }
                        return;
                    }

                    ViewLine(temp);
                }
            }
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            txtSearch.Focus();
            // Batch printing needs at least one line in _list; otherwise a message is shown and
            // nothing prints.
            if (_list == null || _list.Count <= 0)
            {
                using (Messages frm = new Messages("请选商品", false))
                {
                    frm.ShowDialog();
                    return;
                }
            }
            var local_lableprint = new Ts_LocalBLL().GettUIIni("local_lableprint");
            // When local_lableprint is empty or "0", each line gets exactly one label through
            // printlable, whatever its sl.
            if (string.IsNullOrEmpty(local_lableprint) || local_lableprint == "0")
            {
                Form _frmLablePrint = MainController.FrmLabelPrint_dtk;
                JalriMex.UI.FrmInit bLL = MainController.FrmLabelBLL;
                foreach (Tb_Shopsp_Kc item in _list)
                {
                    printlable(item);
                }
            }
            else
            {
                // Otherwise a preview list is built on a worker, with each line repeated according
                // to its quantity, and FrmLabelPreview shows it on the UI thread.
                this.DoWorkAsync(br =>
                {
                    try
                    {
                        List<Tb_Shopsp_Kc> listqueryprint = new List<Tb_Shopsp_Kc>();

                        foreach (var item in _list)
                        {
                            // The do-while adds the line once before testing i++ < sl, so the copy
                            // count is sl rounded up, with a minimum of one. sl 3 gives 3 copies.
                            // sl 2.5 also gives 3, because the tests 1<2.5 and 2<2.5 pass and
                            // 3<2.5 fails. sl 0 gives 1.
                            int i = 1;
                            var id = item.id;
                            // fs is the first line in _list with the same id. ViewLine merges
                            // lines by id, so fs is the item itself, and the same object is added
                            // several times.
                            var fs = _list.FirstOrDefault(t => t.id == id);
                            do
                            {
                                listqueryprint.Add(fs);
                            }
                            while (i++ < item.sl);
                        }
                        br.Data = listqueryprint;
                        Log.Info("标签预览 " + br.Message.FirstOrDefault());
                    }
                    catch (Exception ex)
                    {
                        // An error while building the list is only logged. The callback below
                        // still runs with whatever br holds.
                        Log.Error("FrmLablePrint.LablePrint" + ex.Message + ex.StackTrace);
                    }
                    return br;
                }, br =>
                {
                    // Clone turns the repeated references into distinct objects, so setting sl to
                    // 0 below changes only the preview copies and not the lines in _list.
                    List<Tb_Shopsp_Query> print_list = Clone(((List<Tb_Shopsp_Kc>)br.Data).Mapper<Tb_Shopsp_Query, Tb_Shopsp_Kc>());
                    print_list.ForEach(a => a.sl = 0);
                    new FrmLabelPreview(_labelformat, print_list, "标签打印", true).ShowDialog(this);
                });
            }
        }

        /// <summary>
        /// 深拷贝一个List
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<T> Clone<T>(List<T> list) where T : new()
        {
            //创建一个新的List
            List<T> result = new List<T>();
            // For each source item, a new T is made with the parameterless constructor, and each
            // property whose name matches is copied with GetValue and SetValue. Values of
            // reference-typed properties are shared, not duplicated.
            foreach (var item in list)
            {
                //创建一个新的T
                T newItem = new T();
                //获取所有属性
                PropertyInfo[] properties = newItem.GetType().GetProperties();
                //循环赋值
                foreach (PropertyInfo p in item.GetType().GetProperties())
                {
                    // Properties are matched by name in nested loops. When an item's runtime type
                    // is a subclass of T, its extra properties find no match and are skipped.
                    foreach (PropertyInfo p2 in properties)
                    {
                        if (p2.Name == p.Name)
                        {
                            p2.SetValue(newItem, p.GetValue(item));
                        }
                    }
                }

                //添加到新的List里
                result.Add(newItem);
            }
            return result;
        }

        private void txbFoodName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="str"></param>
        private async void SearchValue(Tb_Shopsp model, string str)
        {

            // Only the path with model equal to null does anything. An empty search string returns
            // at once.
            if (model == null)
            {
                if (string.IsNullOrEmpty(str))
                {
                    return;
                }
                // br.Data comes back as either a List<Tb_Shopsp> of candidates or a single
                // Tb_Shopsp_Query. Each case is handled below, and any other result counts as not
                // found.
                var br = new SearchGoodsBLL().Search(str, false, true, false, false);
                if (br.Success)
                {
                    //判断是否多个
                    if (br.Data is List<Tb_Shopsp> models_list)
                    {
                        // Entries with id_sp "0" are discarded before counting. One remaining
                        // candidate is taken directly. Several candidates open FrmSearchFood,
                        // whose TransfEvent sets model; closing that dialog without a choice
                        // leaves model null, and nothing is added.
                        models_list = models_list.Where(a => a.id_sp != "0").ToList();
                        if (models_list.Count == 0)
                        {
                            using (Messages frm = new Messages("没找到相关商品", false))
                            {
                                frm.ShowDialog();
                            }
                            return;
                        }
                        else if (models_list.Count == 1 && models_list[0].id_sp != "0")
                        {
                            model = models_list.FirstOrDefault();
                        }
                        else
                        {
                            using (FrmSearchFood frm = new FrmSearchFood(models_list))
                            {
                                frm.TransfEvent += (r) =>
                                {
                                    model = r;
                                };
                                frm.ShowDialog(this);
                                frm.Dispose();
                            }
                        }
                        if (model != null)
                        {
                            var line = model.Mapper<Tb_Shopsp_Kc, Tb_Shopsp>();

                            var temp = new List<Tb_Shopsp_Kc>() { line };

                            var id_ck = cb_ck.SelectedValue?.ToString();
                            // Here CheckKc runs synchronously on the UI thread, unlike in the
                            // picker path.
                            br = CheckKc(temp, id_ck);
                            if (!br.Success)
                            {
                                using (Messages frm = new Messages(br.Message.FirstOrDefault(), true, false, null, null, 5, true))
                                {
                                    frm.ShowDialog();
                                }
                                return;
                            }
                            decimal weight = 0;
                            // Weighing applies only when the scale is linked and the item's
                            // flag_czfs is 1. The line's quantity then becomes the weight.
                            if (_dzc_is_link == "1" && line.flag_czfs == 1)
                            {
                                _frmScale.lblPrice.Text = line.dj.Digit(_dj_digit).ToString();
                                // In the dialog flow the scale form must return OK, the weight
                                // must be above zero, and when _dzc_is_read_wdzl is 1
                                // txtWeight.Tag must read true. Each failure shows a message and
                                // adds nothing.
                                if (_dzc_show_type == "1")//弹窗
                                {
                                    _frmScale.txtName.Text = line.mc;
                                    if (_frmScale.ShowDialog(this) != DialogResult.OK)
                                    {
                                        return;
                                    }
                                    decimal.TryParse(_frmScale.txtWeight.Text, out weight);

                                    bool _stopRead;
                                    bool.TryParse(_frmScale.txtWeight.Tag.ToString(), out _stopRead);
                                    if (weight <= 0)
                                    {
                                        using (Messages frm = new Messages("重量不能为零", false))
                                        {
                                            frm.ShowDialog();
                                        }
                                        return;
                                    }
                                    if (_dzc_is_read_wdzl == 1 && !_stopRead)//稳定才可以进行取值
                                    {
                                        using (Messages frm = new Messages("重量不稳定", false))
                                        {
                                            frm.ShowDialog();
                                        }
                                        return;
                                    }
                                }
                                else//列表
                                {
                                    // The list flow reads the live weight label. A reading of zero
                                    // or less reaches the check below, which shows a message and
                                    // returns without adding the line.
                                    decimal.TryParse(_frmScale.lblWeight.Text, out weight);
                                    bool _stopRead;
                                    bool.TryParse(_frmScale.lblWeight.Tag.ToString(), out _stopRead);
                                    if (weight <= 0)
                                    {
                                        line.sl = 1;
                                    }
                                    else if (_dzc_is_read_wdzl == 1 && !_stopRead)//稳定才可以进行取值
                                    {
                                        using (Messages frm = new Messages("重量不稳定", false))
                                        {
                                            frm.ShowDialog();
                                        }
                                        return;
                                    }
                                }

                                if (weight <= 0)
                                {
                                    using (Messages frm = new Messages("请放商品后再操作", false))
                                    {
                                        frm.ShowDialog();
                                    }
                                    return;
                                }
                                // A reading of 1.235 becomes sl 1.235 here. BuildBody later passes
                                // it through Digit with _sl_digit.
                                line.sl = weight;

                            }

                            // ViewLine is async void and returns at its first await, so the labels
                            // below start printing before the line is merged into _list. They
                            // print even when the line is left out at ViewLine's flag_cgstate
                            // prompt.
                            ViewLine(temp);
                            if (ck_scan_print_lable.Checked)
                            {
                                // Prints the label num_kcsh_scan_print_lable_count.Value times. A
                                // value of 0 or less prints none.
                                for (int i = 0; i < num_kcsh_scan_print_lable_count.Value; i++)
                                {
                                    printlable(model);
                                }
                            }
                        }
                    }
                    else if (br.Data is Tb_Shopsp_Query)
                    {
                        var model_query = br.Data as Tb_Shopsp_Query;
                        // A single Tb_Shopsp_Query result carries its own sl, which is rounded
                        // with _sl_digit before the line is built. No weighing happens on this
                        // path.
                        model_query.sl = model_query.sl.Digit(_sl_digit);

                        Tb_Shopsp_Kc line = model_query.Mapper<Tb_Shopsp_Kc, Tb_Shopsp_Query>();
                        var temp = new List<Tb_Shopsp_Kc>() { line };
                        var id_ck = cb_ck.SelectedValue?.ToString();
                        br = CheckKc(temp, id_ck);
                        if (!br.Success)
                        {
                            using (Messages frm = new Messages(br.Message.FirstOrDefault(), true, false, null, null, 5, true))
                            {
                                frm.ShowDialog();
                            }
                            return;
                        }
                        ViewLine(temp);
                        if (ck_scan_print_lable.Checked)
                        {
                            for (int i = 0; i < num_kcsh_scan_print_lable_count.Value; i++)
                            {
                                printlable(line);
                            }
                        }
                    }
                    else
                    {
                        using (Messages frm = new Messages("没找到相关商品", false))
                        {
                            frm.ShowDialog();
                        }
                    }
                }
                else
                {
                    using (Messages frm = new Messages("没找到相关商品", false))
                    {
                        frm.ShowDialog();
                    }
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves through the editable grid cells when the search box is empty and rows
            // exist. Otherwise it searches the typed text and clears the box.
            if (keyData == Keys.Enter)
            {
                if (txtSearch.Text == "" && ucDataGridView1.flpLines.RowCount > 0)
                {
                    // colIndex is read from RowIndex and rowIndex from ColumnIndex. Below,
                    // rowIndex is compared with the column positions 3, 4 and 5 (sl, dj_jh, je),
                    // and colIndex picks the row.
                    var colIndex = ucDataGridView1.flpLines.SelectedCells[0].RowIndex;
                    var rowIndex = ucDataGridView1.flpLines.SelectedCells[0].ColumnIndex;
                    int lastrow = ucDataGridView1.flpLines.RowCount;

                    // With the price columns hidden, Enter moves from sl straight to the next
                    // row's sl. On the last row it returns focus to the search box.
                    if (_role_Dataauthoritie != null && _role_Dataauthoritie.flag_delete == "0")
                    {
                        if (rowIndex == 3)//数量
                        {
                            if (colIndex >= lastrow - 1)
                            {
                                txtSearch.Focus();
                            }
                            else
                            {
                                ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[colIndex + 1].Cells[3];
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the order is sl, then dj_jh, then je, then the next row's sl;
                        // on the last row, je returns focus to the search box. Enter in any other
                        // column leaves the current cell unchanged.
                        if (rowIndex == 3)//数量
                        {
                            ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[colIndex].Cells[4];
                        }
                        else if (rowIndex == 4)//单价
                        {
                            ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[colIndex].Cells[5];
                        }
                        else if (rowIndex == 5)//金额
                        {
                            if (colIndex >= lastrow - 1)
                            {
                                txtSearch.Focus();
                            }
                            else
                            {
                                ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[colIndex + 1].Cells[3];
                            }
                        }
                    }
                    // After the move, the key still goes to the base implementation.
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                // With no rows to move through, Enter searches even when the box is empty.
                // SearchValue returns at once for an empty string.
                SearchValue(null, txtSearch.Text.Trim());
                txtSearch.Text = "";
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void label5_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lbl_select_gys))
            {
                Tb_Gys_Query gys = null;
                if (lbl_select_gys.Tag != null)
                {
                    if (lbl_select_gys.Tag is Tb_Gys_Query temp)
                    {
                        gys = temp;
                    }
                }
                using (FrmGysList frm = new FrmGysList(gys))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        lbl_select_gys.Text = frm._tb_Gys_Query.mc;
                        lbl_select_gys.Tag = frm._tb_Gys_Query;
                        // Saved with ts_LocalBLL.Add under kcsh_gys, the Ts_Local value that Load
                        // falls back to when the UI ini has none.
                        ts_LocalBLL.Add(new Ts_Local() { bm = "kcsh_gys", value = frm._tb_Gys_Query.id });
                    }
                }
            }
        }

        private void lbl_clean_bz_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lbl_clean_bz))
            {
                txt_bz.Text = string.Empty;
            }
        }

        private void lbl_bz_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lbl_bz))
            {
                txt_bz.Focus();
            }
        }

        private void txt_bz_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txt_bz))
            {
                lbl_bz.Visible = txt_bz.Text.Length < 1;
            }
        }

        private void btn_clean_sp_Click(object sender, EventArgs e)
        {
            using (Messages frm = new Messages("确定要清空列表数据吗？", false, false, "确定", "取消", 5, true))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Clearing also forgets a selected order and shows the picker button and the
                    // search box again; btn_select_jhd_Click hides both.
                    _head = null;
                    _body = null;
                    btn_selectsp.Visible = searchBox.Visible = true;
                    _list.Clear();
                    BindData();
                }
            }
        }

        private void btn_submit_Click(object sender, EventArgs e)
        {
            try
            {
                txtSearch.Focus();
                string error = string.Empty;
                // Validation stops at the first problem. lbl_select_gys.Tag must hold a Tb_Gys,
                // and then _list must be non-empty.
                if (lbl_select_gys.Tag == null || !(lbl_select_gys.Tag is Tb_Gys))
                {
                    error = "请选择供应商";
                }
                else if (_list == null || _list.Count <= 0)
                {
                    error = "请选择商品";
                }
                if (!string.IsNullOrEmpty(error))
                {
                    using (Messages frm = new Messages(error, true, false, null, null, 5, true))
                    {
                        frm.ShowDialog();
                        return;
                    }
                }
                // Submitting is refused while ServerMigrationBLL reports a migration in progress.
                if (new ServerMigrationBLL().isserver_migration())
                {
                    using (Messages frm = new Messages("正在迁移数据,不允许进行操作", false))
                    {
                        frm.ShowDialog();
                    }
                    return;
                }
                using (Messages frm_message = new Messages("确定要把数据提交到服务器？", false, false, "确定", "取消", 5, true))
                {
                    if (frm_message.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                List<cgsh_sp> cgshsps = new List<cgsh_sp>();
                // Lines are checked in order, and the first failure shows its message and aborts
                // the whole submit. sl and dj_jh must each lie between 0 and _sz_max, both ends
                // included.
                foreach (Tb_Shopsp_Kc item in _list)
                {
                    if (item.sl > _sz_max)
                    {
                        using (Messages frm = new Messages(item.mc + "数量输入有误", true, false, null, null, 5, true))
                        {
                            frm.ShowDialog();
                            return;
                        }
                    }
                    if (item.sl < 0)
                    {
                        using (Messages frm = new Messages(item.mc + "数量不能小于0", true, false, null, null, 5, true))
                        {
                            frm.ShowDialog();
                            return;
                        }
                    }
                    if (item.dj_jh > _sz_max)
                    {
                        using (Messages frm = new Messages(item.mc + "单价输入有误", true, false, null, null, 5, true))
                        {
                            frm.ShowDialog();
                            return;
                        }
                    }
                    if (item.dj_jh < 0)
                    {
                        using (Messages frm = new Messages(item.mc + "数量不能小于0", true, false, null, null, 5, true))
                        {
                            frm.ShowDialog();
                            return;
                        }
                    }
                    // A zhl of 0 is written back on the line as 1. So sl 3 with zhl 0 gives
                    // sl_total 3, while zhl 12 gives 36.
                    if (item.zhl == 0)
                    {
                        item.zhl = 1;
                    }
                    cgshsps.Add(new cgsh_sp()
                    {
                        id_shopsp = item.id,
                        id_kcsp = item.id_kcsp,
                        id_sp = item.id_sp,
                        zhl = item.zhl,
                        sl = item.sl,
                        barcode = item.barcode,
                        dw = item.dw,
                        dj = item.dj_jh,
                        je = item.je,
                        sl_total = item.sl * item.zhl,
                        sl_kc = item.sl_kc
                    });
                }
                // Carries the Tb_Gys id, a fixed je_sf of 0, the remark, the lines serialized as
                // JSON, and the cb_ck value or an empty string when cb_ck is unbound.
                System.Collections.Hashtable ht = new System.Collections.Hashtable()
                {
                    { "id_gys", (lbl_select_gys.Tag as Tb_Gys).id},
                    { "je_sf", 0},
                    { "remark", txt_bz.Text},
                    { "shopspList",JsonConvert.SerializeObject(cgshsps)},
                    { "id_ck", cb_ck.SelectedValue??"" }
                };
                // When the lines came from an order picked in btn_select_jhd_Click, that order's
                // dh and id are added as origin fields, with bm_djlx_origin JH010.
                if (_head != null)
                {
                    ht.Add("bm_djlx_origin", "JH010");
                    ht.Add("dh_origin", _head.dh);
                    ht.Add("id_bill_origin", _head.id);
                }

                // The form is reset only on success, so after a failed submit the lines stay on
                // screen and can be submitted again.
                this.DoWorkAsync(br =>
                {
                    br = _kcBll.PurchaseReceipt(ht);
                    return br;
                }, br =>
                {
                    if (!br.Success)
                    {
                        using (Messages frm2 = new Messages(br.Message.FirstOrDefault() ?? "提交失败", true, false, null, null, 5, true))
                        {
                            frm2.ShowDialog();
                        }
                    }
                    else if (br.Success)
                    {
                        using (Messages frm2 = new Messages("提交成功", true, false, null, null, 5, true))
                        {
                            frm2.ShowDialog();
                        }
                        #region 打印
                        if (cb_submit_print.Checked)
                        {
                            // br.Data is parsed as cgsh_result only when printing is on. Its dh
                            // feeds the summary label, and its id feeds the template dialog.
                            var submit_result = JsonConvert.DeserializeObject<cgsh_result>(br.Data.ToString());
                            if (!string.IsNullOrEmpty(cgshprintlabel_mc))
                            {
                                // Totals come from cgshsps built above, rounded with _sl_digit and
                                // _je_digit, not from the grid footer.
                                decimal total_sl = cgshsps.Sum(a => a.sl).Digit(_sl_digit);
                                decimal total_je = cgshsps.Sum(a => a.je).Digit(_je_digit);
                                printlable_xm(submit_result.dh, total_sl, total_je, txt_bz.Text, cgshprintlabel_mc);
                            }
                            else
                            {
                                // Without a summary label name, the template list is fetched in a
                                // second DoWorkAsync. FrmPrintTemplateSelect is shown only when
                                // flag_enable_newversion_print is not "1".
                                this.DoWorkAsync(br1 =>
                                {
                                    br1 = _kcBll.PrintTemplateGetList(_print_style);
                                    return br1;
                                }, br1 =>
                                {
                                    if (br1.Success)
                                    {
                                        List<yunPrintTemplate> models = JsonConvert.DeserializeObject<List<yunPrintTemplate>>(br1.Data.ToString());
                                        if (new Ts_ParmBLL().Get("flag_enable_newversion_print") != "1")
                                        {
                                            using (FrmPrintTemplateSelect frm = new FrmPrintTemplateSelect(models, submit_result.id, _bm_djlx))
                                            {
                                                frm.ShowDialog(this);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        using (Messages frmmsg = new Messages("暂未启用云打印功能\n\r请前往[后台-应用中心-云打印]进行打印机配置", true, false, null, null, 5, true))
                                        {
                                            frmmsg.ShowDialog(this);
                                        }
                                    }
                                });
                            }
                            // Reset after success: the lines, the selected Tb_Gys, its stored
                            // kcsh_gys value, the remark and any selected order are cleared, and
                            // the picker button and search box become visible again.
                            _list.Clear();
                            BindData();
                            lbl_select_gys.Text = "请选择供应商";
                            lbl_select_gys.Tag = null;
                            txt_bz.Text = "";
                            ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_gys", value = "" });
                            btn_selectsp.Visible = searchBox.Visible = true;
                            _head = null;
                            _body = null;
                        }
                        #endregion
                        else
                        {
                            // The same reset applies when printing is off.
                            _list.Clear();
                            BindData();
                            lbl_select_gys.Text = "请选择供应商";
                            lbl_select_gys.Text = "";
                            lbl_select_gys.Tag = null;
                            txt_bz.Text = "";
                            ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_gys", value = "" });
                            btn_selectsp.Visible = searchBox.Visible = true;
                            _head = null;
                            _body = null;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // Exceptions from the checks and setup above are logged here, and the user sees no
                // message.
                Log.Info(ex.Message);
            }
        }

        private void keyboard_Click(object sender, EventArgs e)
        {
            // The button works as a toggle. An open FrmKeyboardNew is closed, and after the first
            // such close the method returns without opening another.
            foreach (var form in Application.OpenForms)
                if (form.GetType() == typeof(FrmKeyboardNew))
                {
                    ((FrmKeyboardNew)form).Close();
                    if (!first)
                    {
                        return;
                    }
                    first = false;

                    break;
                }
            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // The keyboard is centred along the bottom edge of this form. With a form width of
            // 1160 and a keyboard width of 800, x is 180 plus the form's left position, and y
            // lines the keyboard's bottom up with the form's bottom.
            int x = (Width - frmKeyboard.Width) / 2;
            x = x + Location.X;
            int y = Height - frmKeyboard.Height + Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // TopMost moves from this form to the keyboard so the keyboard stays above it, and
            // focus is handed back to this form.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        private void ck_check_all_CheckedChanged(object sender, EventArgs e)
        {
            var ck_check_all = sender as CheckBox;
            if (ck_check_all.Checked)
            {
                // Stored as "1" or "0" under kcsh_scan_print_lable, which Load reads back to
                // restore the checkbox.
                ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_scan_print_lable", value = "1" });
                ck_check_all.Image = UI.Properties.Resources.check_on;
            }
            else
            {
                ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_scan_print_lable", value = "0" });
                ck_check_all.Image = UI.Properties.Resources.check_off;
            }
        }

        private void cb_submit_print_CheckedChanged(object sender, EventArgs e)
        {
            var cb_submit_print = sender as CheckBox;
            // A checked state is kept only when PrintTemplateGetList succeeds. On failure the box
            // is unchecked again, which reruns this handler through the else branch and stores
            // "0", and the server message, or a default text, is shown.
            if (cb_submit_print.Checked)
            {
                this.DoWorkAsync(br =>
                {
                    br = _kcBll.PrintTemplateGetList(_print_style);
                    return br;
                }, br =>
                {
                    if (br.Success)
                    {
                        cb_submit_print.Image = UI.Properties.Resources.check_on;
                        ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_submit_print", value = "1" });
                    }
                    else
                    {
                        cb_submit_print.Checked = false;
                        cb_submit_print.Image = UI.Properties.Resources.check_off;
                        string mes = "暂未启用云打印功能";
                        if (!string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                        {
                            mes = br.Message.FirstOrDefault();
                        }
                        using (Messages frm = new Messages(mes, true, false, null, null, 5, true))
                        {
                            frm.ShowDialog();
                        }
                    }
                }, true);
            }
            else
            {
                ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_submit_print", value = "0" });
                cb_submit_print.Image = UI.Properties.Resources.check_off;
            }
        }

        /// <summary>
        /// 订单照片导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_input_Click(object sender, EventArgs e)
        {
            // FrmOrderImport reports its rows through TransfEvent as Ts_LabelPrint items with
            // barcode, sl and dj. An item becomes a line only if a Tb_Shopsp_Query with that
            // barcode exists.
            using (FrmOrderImport frm = new FrmOrderImport(_bm_djlx))
            {
                frm.TransfEvent += (list) =>
                {
                    var id_ck = cb_ck.SelectedValue?.ToString();
                    this.DoWorkAsync(br =>
                    {
                        // Keeps the first occurrence of each barcode. For barcodes A, B, A,
                        // FindIndex gives 0, 1, 0, so only positions 0 and 1 survive.
                        var sps = list.Where((x, i) => list.FindIndex(s => s.barcode == x.barcode) == i).ToList();//去重
                        //构造查询条件
                        StringBuilder sb = new StringBuilder();
                        foreach (var item in sps)//['123','456','']
                        {
                            // Quotes inside a barcode are doubled. The closing empty literal keeps
                            // the IN list valid even with no barcodes: A and B give 'A','B',''.
                            sb.Append("'" + item.barcode?.Replace("'", "''") + "',");
                        }
                        sb.Append("''");
                        Hashtable htWhere = new Hashtable()
                        {
                            { "___", SCBuild.Text($"a.barcode in ({sb})") },
                        };
                        var sp_querys = new Tb_ShopspBLL().Search(htWhere);
                        List<Tb_Shopsp_Kc> sp_kc = new List<Tb_Shopsp_Kc>();
                        // Walks the full imported list, not the deduplicated one, so a repeated
                        // barcode produces several lines. ViewLine later merges them by id and
                        // adds up their quantities.
                        foreach (Ts_LabelPrint item in list)
                        {
                            var sp_query = sp_querys.Where(a => a.barcode == item.barcode).FirstOrDefault();
                            if (sp_query != null)
                            {
                                sp_query.sl = item.sl;
                                sp_query.dj_jh = item.dj;
                                var line = sp_query.Mapper<Tb_Shopsp_Kc, Tb_Shopsp_Query>();
                                sp_kc.Add(line);
                            }
                        }
                        // CheckKc fills sl_kc on these lines. A failure is passed back with its
                        // message and nothing is added; when no barcode matched, the list is empty
                        // and the fallback text is shown.
                        br = CheckKc(sp_kc, id_ck);
                        if (!br.Success)
                        {
                            return br;
                        }
                        br.Data = sp_kc;
                        return br;
                    }, br =>
                    {
                        List<Tb_Shopsp_Kc> sp_kc = (List<Tb_Shopsp_Kc>)br.Data;
                        if (!br.Success)
                        {
                            using (Messages frm = new Messages(br.Message.FirstOrDefault() ?? "检查商品失败", true, false, null, null, 5, true))
                            {
                                frm.ShowDialog();
                            }
                        }
                        else
                        {
                            // An import replaces lines that came from a selected order: _list and
                            // the order are dropped first. Lines added by other means are kept,
                            // and the imported lines merge into them.
                            if (_head != null)
                            {
                                _list.Clear();
                                BindData();
                                _head = null;
                                _body = null;
                            }
                            ViewLine(sp_kc);
                        }
                    });
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 进货单选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_select_jhd_Click(object sender, EventArgs e)
        {
            using (FrmOrderSelect frm = new FrmOrderSelect())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // Picking an order discards the current lines and takes _head and _body from
                    // the dialog. When Getitem finds it, the order's Tb_Gys is put into
                    // lbl_select_gys.
                    _list.Clear();
                    BindData();
                    _head = frm._head;
                    _body = frm._body;

                    var gys = new Tb_GysBLL().Getitem(_head.id_gys);
                    if (gys != null)
                    {
                        lbl_select_gys.Tag = gys;
                        lbl_select_gys.Text = gys.mc;
                    }

                    // Removes duplicate id_shopsp values, keeping each first occurrence, the same
                    // way as the barcode list in btn_input_Click.
                    List<jhddNoFinish_body> temp_bodys = _body.Where((x, i) => _body.FindIndex(s => s.id_shopsp == x.id_shopsp) == i).ToList();//去重
                    StringBuilder sb = new StringBuilder();
                    foreach (jhddNoFinish_body item in temp_bodys)//['123','456','']
                    {
                        sb.Append("'" + item.id_shopsp?.Replace("'", "''") + "',");
                    }
                    sb.Append("''");
                    Hashtable htWhere = new Hashtable()
                    {
                        { "___", SCBuild.Text($"a.id in ({sb})") },
                    };
                    //构造查询条件
                    var sp_querys = new Tb_ShopspBLL().Search(htWhere);
                    List<Tb_Shopsp_Kc> sp_kc = new List<Tb_Shopsp_Kc>();
                    // Each body row copies its sl, dj and je onto the matching query, and dj also
                    // becomes dj_jh. Rows whose id_shopsp matched nothing are skipped, and no
                    // CheckKc call is made on this path.
                    foreach (jhddNoFinish_body item in _body)
                    {
                        Tb_Shopsp_Query sp_query = sp_querys.FirstOrDefault(a => a.id == item.id_shopsp);
                        if (sp_query == null) continue;
                        sp_query.sl = item.sl;
                        sp_query.dj = item.dj;
                        sp_query.je = item.je;
                        sp_query.dj_jh = item.dj;
                        var line = sp_query.Mapper<Tb_Shopsp_Kc, Tb_Shopsp_Query>();
                        sp_kc.Add(line);
                    }

                    ViewLine(sp_kc);
                    // While an order is loaded, the picker button and search box stay hidden, so
                    // lines come only from the order until the list is cleared or submitted.
                    btn_selectsp.Visible = searchBox.Visible = false;
                }
            }
        }

        private void btn_quert_dj_Click(object sender, EventArgs e)
        {
            MainController nav = new MainController();
            // FrmOrderQuery receives the document codes, the print style and this form, and
            // Redirect shows it in place of this screen.
            FrmOrderQuery frm = new FrmOrderQuery("采购收货单", _bm_djlx, _bm_djlx_body, _print_style, this);
            nav.FrmMain.Redirect(frm);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fails the whole batch at the first item that has flag_type 2, flag_delete 1 or
        /// flag_state 2 or 9, returning Success false with one message. Otherwise it asks
        /// p_query_spkc for stock and copies each sl_qm into sl_kc on the line whose id_kcsp
        /// matches.
        /// </summary>
        private BaseResult CheckKc(List<Tb_Shopsp_Kc> sps, string id_ck)
        {
            BaseResult br = new BaseResult();
            try
            {
                br.Success = true;
                // A null or empty list fails with no message, so callers supply their own fallback
                // text.
                if (sps == null || sps.Count <= 0)
                {
                    br.Success = false;
                    return br;
                }

                // Builds the procedure parameter from the first line's id_shop. Shop S1 with
                // id_kcsp A and B, and id_ck C1, gives S1|A,B|||C1.
                var id_shop = sps[0].id_shop + "|";
                foreach (Tb_Shopsp_Kc item in sps)
                {
                    if (item.flag_type == 2)
                    {
                        br.Success = false;
                        br.Message.Add("商品" + item.bm + "-" + item.mc + "是服务商品,不能开单!");
                        return br;
                    }
                    if (item.flag_delete == 1)
                    {
                        br.Success = false;
                        br.Message.Add("商品" + item.bm + "-" + item.mc + "状态为删除,不能开单!");
                        return br;
                    }
                    if (item.flag_state == 2 || item.flag_state == 9)
                    {
                        br.Success = false;
                        br.Message.Add("商品" + item.bm + "-" + item.mc + "状态为停用,不能开单!");
                        return br;
                    }
                    id_shop = id_shop + item.id_kcsp + ",";
                }
                // Drops the trailing comma left by the loop.
                id_shop = id_shop.Substring(0, id_shop.Length - 1);
                string str = JsonConvert.SerializeObject(new { procedure = "p_query_spkc", parameter = id_shop + "|||" + id_ck });
                br = _kcBll.ProcedureQuery(str);
                // An empty JSON array leaves sl_kc untouched. The caller receives the procedure's
                // BaseResult, so its Success decides whether the lines are added.
                if (br.Success && br.Data.ToString() != "[]")
                {
                    var kc_items = JsonConvert.DeserializeObject<List<sp_kc_result>>(br.Data.ToString());
                    foreach (sp_kc_result item in kc_items)
                    {
                        sps.FirstOrDefault(a => a.id_kcsp == item.id_shopsp).sl_kc = item.sl_qm;
                    }
                }
                return br;
            }
            catch (Exception ex)
            {
                // The error is logged, and br is returned in whatever state it had reached.
                Log.Info(ex.Message);
                return br;
            }
        }

        private void BindHead()
        {
            // The footer row lives in ucDataGridView1.panel_foot. Each label is 4 pixels shorter
            // than one less than the panel height, and 20 pixels of the panel width are left
            // unused.
            int _head_height = ucDataGridView1.panel_foot.Height, _body_height = _head_height - 1, _total_width = ucDataGridView1.panel_foot.Width - 20;
            int _flpLines_pandingX = 0;
            // Rates are summed over all entries, hidden ones included. With panel_foot 1105 wide,
            // the total width is 1085, and integer division by 91 gives 11, so the bz label is 286
            // wide and the sl label 110.
            int headwidth_rate = headList.Sum(a => a.width_rate);

            FlowLayoutPanel flpLines = new FlowLayoutPanel()
            {
                Name = "head",
                BackColor = Color.Transparent,

                Margin = new Padding(0),
                Location = new System.Drawing.Point(_flpLines_pandingX, 1),
                Size = new System.Drawing.Size(_total_width, _head_height)
            };
            int width = 0;
            foreach (var item in headList)
            {
                Label label = new Label
                {
                    Margin = new Padding(0, 1, 0, 1),
                    BackColor = Color.Transparent,
                    Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size((_total_width / headwidth_rate) * item.width_rate, _body_height - 4),
                    Name = item.val + "foot",
                    TextAlign = item.align == 0 ? ContentAlignment.MiddleLeft : item.align == 1 ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight
                };
                if (label.Name == "mcfoot")
                {
                    label.Text = LangUtil.GetLanguageText("合计");
                }
                if (label.Name == "foot" || label.Name == "sh_slfoot")
                {
                    label.TextAlign = ContentAlignment.MiddleRight;
                }
                if (label.Name == "jefoot")
                {
                    // jefoot is hidden under the same role condition that hides the dj_jh and je
                    // columns in Load.
                    if (_role_Dataauthoritie != null && _role_Dataauthoritie.flag_delete == "0")
                    {
                        label.Visible = false;
                    }
                }
                width += label.Width;
                flpLines.Controls.Add(label);
            }
            ucDataGridView1.panel_foot.Controls.Add(flpLines);
        }

        public void BuildBody(List<Tb_Shopsp_Kc> lines)
        {
            int i = 1;
            lines.OrderBy(t => t.xh).ToList().ForEach(a =>
            {
                a.xh = i++;
                a.sl = a.sl.Digit(_sl_digit);
                a.je = (a.sl * a.dj_jh).Digit(_je_digit);
                a.dj_jh = a.dj_jh.Digit(_dj_digit);
                a.dj_ls = a.dj_ls.Digit(_dj_digit);
                // bz is overwritten with mc, a line break and barcode for the second column,
                // replacing any earlier bz on the line.
                a.bz = a.mc + Environment.NewLine + a.barcode;
            });
            // The DataSource is cleared first so that rebinding the same list instance makes the
            // grid show added or removed items.
            ucDataGridView1.flpLines.DataSource = null;
            if (lines != null && lines.Count > 0)
            {
                ucDataGridView1.flpLines.DataSource = lines;
                // Outside scan mode the grid takes focus, and the current cell goes to the sl
                // column of row _line.xh - 1, or of the last row when fewer rows exist. For
                // example, _line.xh 3 with 5 rows selects row index 2.
                if (!cb_scan_model.Checked)
                {
                    ucDataGridView1.flpLines.Focus();
                    if (ucDataGridView1.flpLines.Rows.Count > _line.xh - 1)
                    {
                        int col = Convert.ToInt32(_line.xh - 1);
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[col].Cells[3];
                    }
                    else if (ucDataGridView1.flpLines.Rows.Count > 0)
                    {
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[3];
                    }
                }
                else
                {
                    // In scan mode the current cell goes to column 0 of the same row, and focus
                    // returns to the search box for the next scan.
                    if (ucDataGridView1.flpLines.Rows.Count > _line.xh - 1)
                    {
                        int col = Convert.ToInt32(_line.xh - 1);
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[col].Cells[0];
                    }
                    else if (ucDataGridView1.flpLines.Rows.Count > 0)
                    {
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[0];
                    }
                    txtSearch.Focus();
                }
            }
            else
            {
                txtSearch.Focus();
            }

            totalFoot();
        }

        private async void ViewLine(List<Tb_Shopsp_Kc> list_sp)
        {
            // Items with flag_cgstate 1 or 3 trigger a prompt listing their bm values. Declining
            // abandons the whole batch, and accepting removes only those items.
            var check_cgstate = list_sp.Where(a => a.flag_cgstate == 1 || a.flag_cgstate == 3);
            if (check_cgstate.Count() > 0)
            {
                StringBuilder sb = new StringBuilder();
                check_cgstate.Foreach(a => sb.Append(a.bm + ","));
                using (Messages frm = new Messages("商品编号[" + sb + "]不允许采购进货，是否继续引入其他商品？点击确定将排除以上商品", false, false, "是", "否", 5, true))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
                list_sp = list_sp.Where(a => !(a.flag_cgstate == 1 || a.flag_cgstate == 3)).ToList();
            }
            using (MaskPanel mask = new MaskPanel(this, 10, true))
            {
                // Last prices are fetched on a worker while the MaskPanel covers the form.
                await Task.Run(() =>
                {
                    GetSupplierGoodsLastPrice(list_sp);
                });
            }
            //构建商品采购信息

            if (list_sp.Count == 0)//及时上面取消了，list_sp为空时，也return
            {
                // Nothing is merged or rebound when every line was excluded.
                return;
            }

            foreach (Tb_Shopsp_Kc sp in list_sp)
            {
                // _line is reassigned to each incoming line in turn, so after the loop it is the
                // last one, whose xh BuildBody uses to pick the current row.
                _line = sp;
                _line.xh = 1;
                // A quantity of 0 becomes 1, so an item picked or searched without a quantity
                // counts as one.
                _line.sl = _line.sl == 0 ? 1 : _line.sl;
                _line.dj_ls = sp.dj_ls.Digit(_dj_digit);
                if (_list == null)
                {
                    _list = new List<Tb_Shopsp_Kc>();
                }
                var item = _list.FirstOrDefault(t => t.id == _line.id);
                if (item != null)
                {
                    // Lines merge by id. If _list already holds id X with sl 2 and X arrives with
                    // sl 1, the existing line becomes sl 3, and the incoming object is not added.
                    item.sl = item.sl + _line.sl;
                    _line.xh = item.xh;
                }
                else
                {
                    if (_list != null && _list.Count > 0)
                    {
                        // A new line takes the highest existing xh plus one, or keeps 1 when _list
                        // is empty.
                        _line.xh = _list.Max(t => t.xh) + 1;
                    }
                    _list.Add(_line);
                }
            }

            // Rounds the page count up: 17 lines with _pagesize 8 give (17 + 7) / 8 = 3 pages, so
            // _pageindex is 2.
            var num = (_list.Count + _pagesize - 1) / _pagesize;
            _pageindex = num - 1;
            // xh is rewritten as 1 to n in list order, closing gaps left by deletions.
            int xh = 1;
            foreach (Tb_Shopsp_Kc item in _list)
            {
                item.xh = xh++;
            }

            BuildBody(_list);
        }

        private void BindData()
        {
            BuildBody(_list);
        }

        private void totalFoot()
        {
            // Find searches the footer by name, including child controls. A label that is not
            // found is skipped.
            Control sl_footlab = ucDataGridView1.panel_foot.Controls.Find("slfoot", true).FirstOrDefault();
            Control je_footlab = ucDataGridView1.panel_foot.Controls.Find("jefoot", true).FirstOrDefault();
            if (sl_footlab != null)
            {
                // The sums read _list, so after a cell edit the total shows the values the grid
                // wrote back to the bound lines.
                sl_footlab.Text = _list.Sum(a => Convert.ToDecimal(a.sl)).Digit(_sl_digit).ToString();
            }
            if (je_footlab != null)
            {
                je_footlab.Text = _list.Sum(a => Convert.ToDecimal(a.je)).Digit(_je_digit).ToString();
            }
        }

        public void printlable(Tb_Shopsp line)
        {
            // The local_lableprint UI ini value picks the route. Empty or "0" sends a one-item
            // JSON list, including the remark from txt_bz, to MainController.FrmLabelBLL.Print
            // with an empty template name, then returns.
            var local_lableprint = new Ts_LocalBLL().GettUIIni("local_lableprint");
            if (string.IsNullOrEmpty(local_lableprint) || local_lableprint == "0")
            {
                Form _frmLablePrint = MainController.FrmLabelPrint_dtk;
                JalriMex.UI.FrmInit bll = MainController.FrmLabelBLL;
                List<Tb_Shopsp_Print> _listPrint = new List<Tb_Shopsp_Print>();

                _listPrint.Add(new Tb_Shopsp_Print()
                {
                    barcode = line.barcode,
                    bz = txt_bz.Text,
                    mc = line.mc,
                    gg = line.gg,
                    bm = line.bm,
                    dj_ls = line.dj_ls.ToString(),
                    dj_jh = line.dj_jh.ToString()
                });
                bll.Print(JsonConvert.SerializeObject(_listPrint), "");
                return;
            }
            // Otherwise the label is built and printed on a thread-pool task, so the caller is not
            // held up, and repeated calls can print concurrently.
            Task.Run(() =>
            {
                List<Tb_Shopsp_Query> _lsPL = new List<Tb_Shopsp_Query>();

                // The label's id_gys field carries the Tb_Gys name found in _tb_gyss, not the id.
                string gys_mc = _tb_gyss.FirstOrDefault(a => a.id == line.id_gys)?.mc;

                // The last promotion whose id_object equals the line's id_sp supplies dj_tj and
                // its dates and times. Without one, dj_tj is 0 and the date and time fields are
                // empty.
                var promote = _tb_Promotes.LastOrDefault(a => a.id_object == line.id_sp);
                // sl is 0, and je is one unit at dj_ls. Promotion dates keep their first 10
                // characters, and times get a colon at index 2, so 0830 becomes 08:30.
                _lsPL.Add(new Tb_Shopsp_Query()
                {
                    barcode = line.barcode,
                    bm = line.bm,
                    dj_ls = line.dj_ls,
                    dj = line.dj_ls,
                    sl = 0,
                    dw = line.dw,
                    je = 1 * line.dj_ls,
                    mc = line.mc,
                    dj_hy = line.dj_hy,

                    dj_tj = promote != null ? promote.dj : 0,
                    day_b = promote == null || promote.day_b == "" ? "" : promote.day_b.Substring(0, 10),
                    day_e = promote == null || promote.day_e == "" ? "" : promote.day_e.Substring(0, 10),
                    time_b = promote == null || promote.time_b == "" ? "" : promote.time_b.Insert(2, ":"),
                    time_e = promote == null || promote.time_e == "" ? "" : promote.time_e.Insert(2, ":"),

                    flag_czfs = Convert.ToByte(line.flag_czfs),
                    yxq = line.yxq,
                    cd = line.cd,
                    bz = line.bz,
                    gg = line.gg,
                    dj_pf = line.dj_pf,
                    id_gys = gys_mc
                });
                // PrinterLableBLL receives the single entry together with _labelformat.
                BLL.PrinterLableBLL _printerLablePLBLL = new BLL.PrinterLableBLL(_lsPL,_labelformat);
                _printerLablePLBLL.print();
            });
        }
        public void printlable_xm(string dh, decimal total_sl, decimal total_je, string bz, string cgshprintlabel_mc)
        {
            // Prints one summary label. The document number dh goes in as barcode, together with
            // the total quantity, the total amount, the remark, a count of 6 and the template name
            // passed in.
            Form _frmLablePrint = MainController.FrmLabelPrint_dtk;
            JalriMex.UI.FrmInit bll = MainController.FrmLabelBLL;
            List<Tb_Shopsp_Print> _listPrint = new List<Tb_Shopsp_Print>();

            _listPrint.Add(new Tb_Shopsp_Print()
            {
                barcode = dh,
                bz = bz,
                sl = total_sl,
                je = total_je,
                count = 6,
            });
            bll.Print(JsonConvert.SerializeObject(_listPrint), cgshprintlabel_mc);
        }
        private void num_kcsh_scan_print_lable_count_NumericValueChanged(object sender, TextChangeEventArgs e)
        {
            // Each change is written to the UI ini under kcsh_scan_print_lable_count, which Load
            // reads back.
            ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "kcsh_scan_print_lable_count", value = num_kcsh_scan_print_lable_count.Value.ToString() });
        }

        private void UcDataGridView1_TransfEvent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The row's xh cell identifies the line in _list, which is removed before the grid
                // is rebuilt. BuildBody renumbers the remaining lines, so the lines after the
                // removed one each move down by one.
                var item = _list.FirstOrDefault(t => t.xh == Convert.ToInt32(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["xh"].Value));
                if (item != null)
                {
                    _list.Remove(item);
                    BindData();
                    if (item != null)
                    {
                        // The new current cell is column 1 of row item.xh - 1 when the row count
                        // exceeds _line.xh - 1; otherwise it is column 1 of the last row.
                        if (ucDataGridView1.flpLines.Rows.Count > _line.xh - 1)
                        {
                            int col = Convert.ToInt32(item.xh - 1);
                            ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[col].Cells[1];
                        }
                        else if (ucDataGridView1.flpLines.Rows.Count > 0)
                        {
                            ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[1];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the lookup or from selecting the cell are logged and otherwise
                // ignored.
                Log.Info(ex.Message);
            }
        }

        private void UcDataGridView1_TransfEvent_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only header cells (RowIndex -1) of columns 3 and 4, the sl and dj_jh headers, are
            // painted here.
            if (e.RowIndex == -1)
            {
                if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                {
                    Brush brush = new SolidBrush(Color.Red);
                    Brush brush_normal = new SolidBrush(Color.FromArgb(51, 51, 51));
                    using (Pen pen = new Pen(brush))
                    {

                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(242, 242, 242)), e.CellBounds);
                        Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                        RectangleF rectangleF = new RectangleF();
                        Font cell_font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel);
                        SizeF strSize = e.Graphics.MeasureString("*" + e.Value.ToString(), cell_font);
                        SizeF star_strSize = e.Graphics.MeasureString("*", cell_font);
                        SizeF value_strSize = e.Graphics.MeasureString(e.Value.ToString(), cell_font);//绘制标题文字的大小


                        RectangleF star = new RectangleF();
                        // The star and the text are centred together. In a 100-wide cell with a
                        // star 8 wide and text 60 wide, the pair is 68 wide, so the star starts at
                        // 16 and the text at (100 - 60 + 8) / 2 = 24.
                        star.Location = new PointF(rect.X + (rect.Width - strSize.Width) / 2, rect.Y + (rect.Height - strSize.Height) / 2);
                        rectangleF.Location = new PointF(rect.X + (rect.Width - value_strSize.Width + star_strSize.Width) / 2, rect.Y + (rect.Height - strSize.Height) / 2);

                        e.Graphics.DrawString("*", cell_font, brush, star);
                        e.Graphics.DrawString(e.Value.ToString(), cell_font, brush_normal, rectangleF);
                    }
                    // Marking the event handled suppresses the default painting of these two
                    // headers, so the fill and strings above are all that is drawn.
                    e.Handled = true;
                }
            }
        }

        private void UcDataGridView1_TransfEvent_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    // After an edit to sl or dj_jh, je is recomputed as dj_jh times sl and rounded
                    // with _je_digit: sl 4 and dj_jh 2.5 give je 10.
                    if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                    {
                        decimal sl;
                        // A cell whose Value is null throws on ToString, and the catch logs it. A
                        // non-numeric sl is ignored without a message, while a non-numeric dj_jh
                        // shows an error.
                        if (decimal.TryParse(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl"].Value.ToString(), out sl))
                        {
                            decimal dj;
                            if (decimal.TryParse(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value.ToString(), out dj))
                            {
                                ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["je"].Value = (dj * sl).Digit(_je_digit);
                                ucDataGridView1.check_input = true;
                                totalFoot();
                            }
                            else
                            {
                                using (Messages frm = new Messages("输入有误", true, false, null, null, 5, true))
                                {
                                    frm.ShowDialog();
                                    return;
                                }
                            }

                        }
                    }
                    else if (e.ColumnIndex == 5)
                    {
                        decimal sl;
                        if (decimal.TryParse(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl"].Value.ToString(), out sl))
                        {
                            decimal je;
                            if (decimal.TryParse(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["je"].Value.ToString(), out je))
                            {
                                if (sl != 0)
                                {
                                    // After an edit to je, dj_jh is recomputed as je divided by
                                    // sl: je 10 and sl 4 give 2.5. An sl of 0 sets dj_jh to 0
                                    // instead of dividing.
                                    ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value = (je / sl).Digit(_dj_digit);
                                }
                                else
                                {
                                    ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value = (0m).Digit(_dj_digit);
                                }
                                ucDataGridView1.check_input = true;
                                totalFoot();
                            }
                            else
                            {
                                using (Messages frm = new Messages("输入有误", true, false, null, null, 5, true))
                                {
                                    frm.ShowDialog();
                                    return;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        private void cb_scan_model_CheckedChanged(object sender, EventArgs e)
        {
            var cb_scan_model = sender as CheckBox;
            if (cb_scan_model.Checked)
            {
                cb_scan_model.Image = UI.Properties.Resources.check_on;
            }
            else
            {
                cb_scan_model.Image = UI.Properties.Resources.check_off;
            }
            // Stored as "1" or "0" under scan_model, which Load reads back to restore the
            // checkbox.
            ts_LocalBLL.SaveUIIni(new Ts_Local() { bm = "scan_model", value = cb_scan_model.Checked ? "1" : "0" });
        }

        public void setFocus()
        {
            txtSearch.Focus();
        }
        private void GetSupplierGoodsLastPrice(List<Tb_Shopsp_Kc> model)
        {
            // Does nothing unless _jh_showscdj is "1" and lbl_select_gys.Tag holds a Tb_Gys;
            // otherwise dj_last stays as the lines brought it.
            if (_jh_showscdj != "1" || lbl_select_gys.Tag == null || !(lbl_select_gys.Tag is Tb_Gys))
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            model.ForEach(a => sb.Append(a.id_sp + ","));
            string ids = sb.ToString();
            Hashtable ht = new Hashtable();
            ht.Add("id_gys", (lbl_select_gys.Tag as Tb_Gys).id);
            // id_sp values are joined with commas and the trailing comma is dropped, so A and B
            // become A,B.
            ht.Add("s_id_sp", ids.Substring(0, ids.Length - 1));
            var br = _kcBll.GetSupplierGoodsLastPrice(ht);
            if (br.Success)
            {
                var data = JsonConvert.DeserializeObject<List<CgshLastdj>>(br.Data.ToString());
                if (data != null && data.Count > 0)
                {
                    foreach (var item in data)
                    {
                        // Server rows are matched to lines by id_sp, and dj_last is written
                        // rounded with _dj_digit. When lines share an id_sp, only the first of
                        // them gets the value.
                        var shopsp = model.FirstOrDefault(a => a.id_sp == item.id_sp);
                        if (shopsp != null)
                        {
                            shopsp.dj_last = item.dj_last.Digit(_dj_digit);
                        }
                    }

                }

            }
        }
        #endregion

    }
}
