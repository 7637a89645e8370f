/*
 * Builds a tab strip of report names across the top panel and shows the chosen report as a form
 * embedded in the lower panel. On load, each entry is mapped to a BmFunction permission, and
 * entries the user is not granted are left out. A click on a tab checks the permission again,
 * hides the previous report, highlights the new tab and shows that report's form, creating it on
 * first use and reusing it afterwards. _reportType and _reportType_last record which report is
 * current and which one to hide next. selectreport lets outside code open a tab and pass a
 * Hashtable, which only the member recharge report receives, and savereportlayout closes the
 * embedded forms.
 */
#region 命名空间
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Model.Enums;
using BLL;
using Model;
using Utility;
#endregion

namespace UI
{
    public partial class FrmReport : FormBase
    {
        #region 字段
        /// <summary>
        /// One field per report, each created on its first visit in Menu_Click and kept afterwards,
        /// so a report keeps its state when the user switches away and back; each stays null until
        /// then.
        /// </summary>
        private FrmSpSaleTotal _frmSpSaletotal;// 商品汇总报表
        private FrmSpSaleDetail _frmSpSaledetail;// 商品明细报表
        private FrmSy _frmsy;// 收银报表
        private FrmSaleBill _frmsalebill;// 零售单查询
        private FrmSaleBillDay _frmsalebillday;// 零售日报表
        private FrmSpKc _frmspkc;// 商品库存
        private FrmCx _frmcx;// 促销查询
        private FrmJb _frmjb;// 交班查询
        private FrmHxTotal _frmhx;// 换现查询
        private FrmHyCz _frmhycz;// 会员充值查询
        private FrmML _frmml; // 毛利查询
        private FrmCapCashDetail _frmcapcashdetail; // 兑奖查询
        private FrmSkhz_Adl _frmSkhz_Adl; // 收银汇总表

        /// <summary>
        /// Holds the most recently opened on-screen keyboard from keyboard_Click.
        /// </summary>
        private Utility.FrmKeyboardNew frmKeyboard;
        /// <summary>
        /// Name of the tab being opened; it is set before the permission check, so it can name a
        /// tab that was then refused.
        /// </summary>
        private string _reportType = string.Empty;
        /// <summary>
        /// Name of the tab whose report is on show, stored only after that report is shown; empty
        /// until the first report appears, so the first hide switch matches nothing.
        /// </summary>
        private string _reportType_last = string.Empty;
        /// <summary>
        /// Stays true until keyboard_Click first finds and closes an open keyboard; after that,
        /// finding one closes it without opening another.
        /// </summary>
        private bool first = true;
        /// <summary>
        /// Hashtable from selectreport, handed to the recharge report's bindhy when the menu10 tab
        /// is shown.
        /// </summary>
        private Hashtable _ht = null;
        #endregion

        #region 构造函数
        public FrmReport()
        {
            InitializeComponent();
        }
        #endregion

        // 窗体加载
        private void FrmReport_Load(object sender, EventArgs e)
        {
            // Key is the tab text and value is the tab key, which becomes the label's Name;
            // Menu_Click and Controls.Find look labels up by that Name.
            Dictionary<string, string> menus = new Dictionary<string, string>();
            menus.Add("商品零售汇总", "menu01");
            menus.Add("商品零售明细", "menu02");
            menus.Add("收银报表", "menu03");
            menus.Add("合作商户收银报表", "menu0301");
            menus.Add("毛利报表","menu0101");
            menus.Add("零售单查询", "menu04");
            menus.Add("零售日报表", "menu05");
            menus.Add("商品库存查询", "menu08");
            menus.Add("当前促销查询", "menu07");
            menus.Add("交班查询", "menu06");
            menus.Add("换现查询", "menu09");
            menus.Add("会员充值查询", "menu10");
            menus.Add("兑奖查询","menu11");

            // The partner-merchant cash report tab is kept only when BaseBLL._is_mellelio is
            // exactly "1".
            if ( BaseBLL._is_mellelio != "1") {
                menus.Remove("合作商户收银报表");
            }

            // Declared outside the loop and never reset, so it holds the previous item's value
            // until the switch assigns a new one.
            BmFunction power = BmFunction.None;
            int startX = 15;
            // Splits the title width, less 15 px margin on each side, among the entries, then
            // clamps to 110–150 px. Example: the designed width of 954 with 12 entries gives 924 /
            // 12 = 77, which is raised to 110; the labels then overflow and the AutoScroll title
            // panel scrolls.
            int width = (title.Width - 30) / menus.Count;
            if (width > 150) { width = 150; }
            if (width < 110) { width = 110; }

            foreach (KeyValuePair<string, string> item in menus)
            {
                // Maps each tab key to the permission it needs; menu09 maps to None, so the
                // exchange tab is never checked.
                switch (item.Value)
                {
                    case "menu01":
                        power = BmFunction.SpHz;
                        break;
                    case "menu02":
                        power = BmFunction.SpLs;
                        break;
                    case "menu03":
                        power = BmFunction.Sy;
                        break;
                    case "menu0301":
                        power = BmFunction.Sy;
                        break;
                    case "menu04":
                        power = BmFunction.LsMx;
                        break;
                    case "menu05":
                        power = BmFunction.LsRb;
                        break;
                    case "menu08":
                        power = BmFunction.SpKcChaXun;
                        break;
                    case "menu07":
                        power = BmFunction.CxXsChaXun;
                        break;
                    case "menu06":
                        power = BmFunction.JbChaXun;
                        break;
                    case "menu10":
                        power = BmFunction.HyCzMxCx;
                        break;
                    case "menu09":
                        power = BmFunction.None;
                        break;

                    case "menu11":
                        power = BmFunction.JbCapCashDetail;
                        break;
                    default:
                        break;
                }
                //权限管理
                if (power != BmFunction.None && !new GrantBLL().IsGrant(power).Success) { continue; }
                // Labels sit at y = 5 with height 40, which ends at y = 45 where the underline bar
                // starts.
                Label label = new Label()
                {
                    Name = item.Value,
                    BackColor = Color.FromArgb(240, 245, 253),
                    Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(81, 81, 81),
                    Location = new Point(startX, 5),
                    Margin = new Padding(1, 18, 1, 0),
                    Size = new Size(width, 40),
                    Text = item.Key,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                // Each label is followed by a 1 px gap. Example: 12 labels of 110 px move startX
                // from 15 to 15 + 12 × 111 = 1347.
                startX += label.Width + 1;
                title.Controls.Add(label);
                label.Click += new EventHandler(Menu_Click);
            }

            // Coloured line under the whole strip; its width startX − 15 covers every label and
            // gap, 1332 px in the example above.
            Panel panel = new Panel()
            {
                BackColor = Color.FromArgb(30, 180, 152),
                Location = new Point(15, 45),
                Size = new Size(startX - 15, 2)
            };
            title.Controls.Add(panel);

            //默认报表为商品汇总报表
            Control lbl1 = title.Controls.Find("menu01", false).FirstOrDefault();
            // Opens the goods summary report by default; if the user lacks that permission its
            // label was never created and nothing opens.
            if (lbl1 != null)
            {
                lbl1.BackColor = Color.FromArgb(30, 180, 152);
                lbl1.ForeColor = Color.White;
                Menu_Click(lbl1, null);
            }
        }

        // 菜单按钮Click事件
        private void Menu_Click(object sender, EventArgs e)
        {
            // Callers pass either a clicked label or one found by Name; any sender that is not a
            // Label is ignored.
            Label lbl = sender as Label;
            if (lbl != null)
            {
                _reportType = lbl.Name;
                // Clicking the tab already on show does nothing, except menu10, which runs again
                // so a new _ht from selectreport can be bound.
                if (_reportType_last == _reportType && _reportType != "menu10")
                {
                    return;
                }
                // Same tab-to-permission mapping as in the load routine; here menu0101 is checked
                // against MlCx.
                BmFunction power = BmFunction.None;
                switch (_reportType)
                {
                    case "menu01":
                        power = BmFunction.SpHz;
                        break;
                    case "menu02":
                        power = BmFunction.SpLs;
                        break;
                    case "menu03":
                        power = BmFunction.Sy;
                        break;
                    case "menu0301":
                        power = BmFunction.Sy;
                        break;
                    case "menu04":
                        power = BmFunction.LsMx;
                        break;
                    case "menu05":
                        power = BmFunction.LsRb;
                        break;
                    case "menu08":
                        power = BmFunction.SpKcChaXun;
                        break;
                    case "menu07":
                        power = BmFunction.CxXsChaXun;
                        break;
                    case "menu06":
                        power = BmFunction.JbChaXun;
                        break;
                    case "menu10":
                        power = BmFunction.HyCzMxCx;
                        break;
                    case "menu0101":
                        power = BmFunction.MlCx;
                        break;
                    case "menu11":
                        power = BmFunction.JbCapCashDetail;
                        break;
                    default:
                        break;
                }
                //权限管理
                if (power != BmFunction.None)
                {
                    // This runs again on every click, even though the load routine already dropped
                    // tabs that failed, so the grant result at click time decides.
                    GrantBLL grantBLL = new GrantBLL();
                    BaseResult result = grantBLL.IsGrant(power);
                    // A Hint-level refusal opens FrmGrant; only a DialogResult.OK lets the report
                    // open, and any other result leaves the current report showing.
                    if (!result.Success && result.Level == ErrorLevel.Hint)
                    {
                        using (FrmGrant f = new FrmGrant(power))
                        {
                            if (f.ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                    else if (!result.Success)
                    {
                        // Any other refusal shows the first message of the result and stops,
                        // leaving _reportType_last and the visible report as they were.
                        new Messages(result.Message.FirstOrDefault(), false).ShowDialog();
                        return;
                    }
                }

                // 隐藏上次的菜单
                switch (_reportType_last)
                {
                    // Only a report that was shown can be named by _reportType_last, so the field
                    // hidden here has already been created.
                    case "menu01":
                        _frmSpSaletotal.Hide();
                        break;
                    case "menu02":
                        _frmSpSaledetail.Hide();
                        break;
                    case "menu03":
                        _frmsy.Hide();
                        break;
                    case "menu0301":
                        _frmSkhz_Adl.Hide();
                        break;
                    case "menu04":
                        _frmsalebill.Hide();
                        break;
                    case "menu05":
                        _frmsalebillday.Hide();
                        break;
                    case "menu08":
                        _frmspkc.Hide();
                        break;
                    case "menu07":
                        _frmcx.Hide();
                        break;
                    case "menu06":
                        _frmjb.Hide();
                        break;
                    case "menu09":
                        _frmhx.Hide();
                        break;
                    case "menu10":
                        _frmhycz.Hide();
                        break;
                    case "menu0101":
                        _frmml.Hide();
                        break;
                    case "menu11":
                        _frmcapcashdetail.Hide();
                        break;
                    default:
                        break;
                }

                // Resets every Label in the strip to the inactive colours; the underline Panel is
                // not a Label, so it is skipped. The chosen label is then coloured as active.
                foreach (var item in title.Controls)
                {
                    Label em = item as Label;
                    if (em != null)
                    {
                        em.BackColor = Color.FromArgb(240, 245, 253);
                        em.ForeColor = Color.FromArgb(81, 81, 81);
                    }
                }
                lbl.BackColor = Color.FromArgb(30, 180, 152);
                lbl.ForeColor = Color.White;

                // The power values set in this switch are not read after it; the check above has
                // already been done.
                switch (_reportType)
                {
                    case "menu01":
                        power = BmFunction.SpHz;
                        // First visit only: TopLevel = false allows the form to be a child
                        // control, Parent places it inside panel1, and Dock = Fill makes it follow
                        // panel1's size. Every other case repeats this pattern with its own field.
                        if (_frmSpSaletotal == null)
                        {
                            _frmSpSaletotal = new FrmSpSaleTotal();
                            _frmSpSaletotal.Dock = DockStyle.Fill;
                            _frmSpSaletotal.TopLevel = false;
                            _frmSpSaletotal.Size = this.panel1.Size;
                            _frmSpSaletotal.Parent = this.panel1;
                        }
                        // Later visits skip creation and just show and focus the kept instance.
                        _frmSpSaletotal.Show();
                        _frmSpSaletotal.Focus();
                        break;
                    case "menu02":
                        power = BmFunction.SpLs;
                        if (_frmSpSaledetail == null)
                        {
                            _frmSpSaledetail = new FrmSpSaleDetail();
                            _frmSpSaledetail.Dock = DockStyle.Fill;
                            _frmSpSaledetail.TopLevel = false;
                            _frmSpSaledetail.Size = this.panel1.Size;
                            _frmSpSaledetail.Parent = this.panel1;
                        }
                        _frmSpSaledetail.Show();
                        _frmSpSaledetail.Focus();
                        break;
                    case "menu03":
                        power = BmFunction.Sy;
                        if (_frmsy == null)
                        {
                            _frmsy = new FrmSy();
                            _frmsy.Dock = DockStyle.Fill;
                            _frmsy.TopLevel = false;
                            _frmsy.Size = this.panel1.Size;
                            _frmsy.Parent = this.panel1;
                        }
                        _frmsy.Show();
                        _frmsy.Focus();
                        break;
                    case "menu0301":
                        power = BmFunction.Sy;
                        if (_frmSkhz_Adl == null)
                        {
                            _frmSkhz_Adl = new FrmSkhz_Adl();
                            _frmSkhz_Adl.Dock = DockStyle.Fill;
                            _frmSkhz_Adl.TopLevel = false;
                            _frmSkhz_Adl.Size = this.panel1.Size;
                            _frmSkhz_Adl.Parent = this.panel1;
                        }
                        _frmSkhz_Adl.Show();
                        _frmSkhz_Adl.Focus();
                        break;
                    case "menu04":
                        power = BmFunction.LsMx;
                        if (_frmsalebill == null)
                        {
                            _frmsalebill = new FrmSaleBill();
                            _frmsalebill.Dock = DockStyle.Fill;
                            _frmsalebill.TopLevel = false;
                            _frmsalebill.Size = this.panel1.Size;
                            _frmsalebill.Parent = this.panel1;
                        }
                        _frmsalebill.Show();
                        _frmsalebill.Focus();
                        break;
                    case "menu05":
                        power = BmFunction.LsRb;
                        if (_frmsalebillday == null)
                        {
                            _frmsalebillday = new FrmSaleBillDay();
                            _frmsalebillday.Dock = DockStyle.Fill;
                            _frmsalebillday.TopLevel = false;
                            _frmsalebillday.Size = this.panel1.Size;
                            _frmsalebillday.Parent = this.panel1;
                        }
                        _frmsalebillday.Show();
                        _frmsalebillday.Focus();
                        break;
                    case "menu08":
                        power = BmFunction.SpKcChaXun;
                        if (_frmspkc == null)
                        {
                            _frmspkc = new FrmSpKc();
                            _frmspkc.Dock = DockStyle.Fill;
                            _frmspkc.TopLevel = false;
                            _frmspkc.Size = this.panel1.Size;
                            _frmspkc.Parent = this.panel1;
                        }
                        _frmspkc.Show();
                        _frmspkc.Focus();
                        break;
                    case "menu07":
                        power = BmFunction.CxXsChaXun;
                        if (_frmcx == null)
                        {
                            _frmcx = new FrmCx();
                            _frmcx.Dock = DockStyle.Fill;
                            _frmcx.TopLevel = false;
                            _frmcx.Size = this.panel1.Size;
                            _frmcx.Parent = this.panel1;
                        }
                        _frmcx.Show();
                        _frmcx.Focus();
                        break;
                    case "menu06":
                        power = BmFunction.JbChaXun;
                        if (_frmjb == null)
                        {
                            _frmjb = new FrmJb();
                            _frmjb.Dock = DockStyle.Fill;
                            _frmjb.TopLevel = false;
                            _frmjb.Size = this.panel1.Size;
                            _frmjb.Parent = this.panel1;
                        }
                        _frmjb.Show();
                        _frmjb.Focus();
                        break;
                    case "menu09":
                        // The exchange report needs no permission here, in line with the None
                        // mapping above.
                        power = BmFunction.None;
                        if (_frmhx == null)
                        {
                            _frmhx = new FrmHxTotal();
                            _frmhx.Dock = DockStyle.Fill;
                            _frmhx.TopLevel = false;
                            _frmhx.Size = this.panel1.Size;
                            _frmhx.Parent = this.panel1;
                        }
                        _frmhx.Show();
                        _frmhx.Focus();
                        break;
                    case "menu10":
                        power = BmFunction.None;
                        if (_frmhycz == null)
                        {
                            _frmhycz = new FrmHyCz();
                            _frmhycz.Dock = DockStyle.Fill;
                            _frmhycz.TopLevel = false;
                            _frmhycz.Size = this.panel1.Size;
                            _frmhycz.Parent = this.panel1;
                        }
                        _frmhycz.Show();
                        // _ht is null until selectreport first runs; after that it is at least an
                        // empty Hashtable, so later menu10 visits also call bindhy.
                        if (_ht != null)
                        {
                            _frmhycz.bindhy(_ht);
                        }
                        _frmhycz.Focus();
                        break;
                    case "menu0101":
                        power = BmFunction.MlCx;
                        if (_frmml == null)
                        {
                            _frmml = new FrmML();
                            _frmml.Dock = DockStyle.Fill;
                            _frmml.TopLevel = false;
                            _frmml.Size = this.panel1.Size;
                            _frmml.Parent = this.panel1;
                        }
                        _frmml.Show();
                        _frmml.Focus();
                        break;
                    case "menu11":
                        power = BmFunction.JbCapCashDetail;
                        if (_frmcapcashdetail == null)
                        {
                            _frmcapcashdetail = new FrmCapCashDetail();
                            _frmcapcashdetail.Dock = DockStyle.Fill;
                            _frmcapcashdetail.TopLevel = false;
                            _frmcapcashdetail.Size = this.panel1.Size;
                            _frmcapcashdetail.Parent = this.panel1;
                        }
                        _frmcapcashdetail.Show();
                        _frmcapcashdetail.Focus();
                        break;
                    default:
                        break;
                }
                // Reached only when the permission check passed, so a refused tab never becomes
                // the one hidden next time.
                _reportType_last = _reportType;
            }
        }

        // 键盘
        private void keyboard_Click(object sender, EventArgs e)
        {
            // Acts as a toggle. If a keyboard form is open it is closed; on the very first time
            // this happens a new one is still opened, and on later times the method returns with
            // the keyboard closed. The break stops the scan at the first keyboard found.
            foreach (Form temp in Application.OpenForms)
            {
                if (temp is FrmKeyboardNew)
                {
                    temp.Close();
                    if (first == false)
                    {
                        return;
                    }
                    else
                    {
                        first = false;
                    }
                    break;
                }
            }

            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // Centres the keyboard horizontally over this form and lines its bottom edge up with
            // this form's bottom edge, in screen coordinates taken from Location.
            int x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // Gives up this form's TopMost so the keyboard can stay above it; Focus then returns
            // input to this form.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        /// <summary>
        /// Opens a tab by its key, menu08 (stock query) by default, as if it had been clicked. The
        /// search covers nested controls, but labels are only added straight to the title panel. If
        /// that tab does not exist, because of permissions or the merchant flag, nothing happens
        /// and _ht is left unchanged.
        /// </summary>
        public void selectreport(string val = "menu08", Hashtable ht = null)
        {
            Control control = title.Controls.Find(val, true).FirstOrDefault();
            if (control != null)
            {
                // _ht must be set before Menu_Click, because the menu10 case reads it while
                // showing the report.
                _ht = ht;
                Menu_Click(control, null);
                // Replaced with an empty table instead of null; a later menu10 click therefore
                // calls bindhy with no entries.
                _ht = new Hashtable();
            }
        }

        /// <summary>
        /// Closes the embedded report forms listed below that have been created; the null checks
        /// are needed because each one exists only after its first visit.
        /// </summary>
        public void savereportlayout()
        {
            if (_frmSpSaletotal != null)
                _frmSpSaletotal.Close();
            if (_frmSpSaledetail != null)
                _frmSpSaledetail.Close();
            if (_frmsy != null)
                _frmsy.Close();
            if (_frmsalebill != null)
                _frmsalebill.Close();
            if (_frmsalebillday != null)
                _frmsalebillday.Close();
            if (_frmspkc != null)
                _frmspkc.Close();
            if (_frmcx != null)
                _frmcx.Close();
            if (_frmjb != null) 
                _frmjb.Close();
            if (_frmhx != null)
                _frmhx.Close();
            if (_frmhycz != null) 
                _frmhycz.Close();
            if (_frmcapcashdetail != null)
                _frmcapcashdetail.Close();
        }
    }
}
