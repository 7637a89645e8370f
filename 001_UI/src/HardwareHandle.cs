/*
 * Drives the customer-facing second screen of the point-of-sale UI: OpenViceSceeen reads local
 * settings, and if a second monitor exists and display is enabled it shows either a self-checkout
 * form or a bill-display form sized to that monitor. In self-checkout mode it also wires four
 * static events to the main sales form, which is either FrmLs or FrmLsTable. search, bindMember
 * and fppulszpline raise those events only when the caller identifies itself as the self-checkout
 * source. ViceSceeenFill pushes cart data to whichever form was opened. It depends on static state
 * set by OpenViceSceeen, so it does nothing until that has run.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 控制器参数类
    /// </summary>
    public class HardwareHandle : ParamController
    {
        protected static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");

        /// <summary>
        /// Bill-display form. It stays null until bill mode is opened, and ViceSceeenFill skips it
        /// while null.
        /// </summary>
        private static FrmViceScreen frmViceScreen = null;

        /// <summary>
        /// Self-checkout form. It is created once and reused on later OpenViceSceeen calls.
        /// </summary>
        private static FrmSelf frmSelf = null;

        /// <summary>
        /// "1" means second-screen output is enabled. It starts empty, so ViceSceeenFill returns
        /// early before OpenViceSceeen has run.
        /// </summary>
        private static string fp_enable = "";

        /// <summary>
        /// "1" selects self-checkout mode. It is only assigned when more than one screen is
        /// present.
        /// </summary>
        private static string self_set_fp_type = "";

        /// <summary>
        /// Shared builder the FrmLsTable handlers use to redraw ticket lines.
        /// </summary>
        public static RetailTableBuild _retailTableBuild =
             new RetailTableBuild();

        public delegate Task<BaseResult> TransfDelegateSearch(string str);

        public delegate BaseResult TransfDelegateFpPlusZpLine(List<Line> lines);

        public delegate BaseResult TransfDelegateFpPlusZpMember(Member member);

        public delegate void TransfDelegateLineFill(Member member, List<Line> lines, bool isbindmember);

        /// <summary>
        /// After OpenViceSceeen each event holds at most one handler, because the method clears the
        /// events before subscribing.
        /// </summary>
        public static event TransfDelegateSearch TransfEventSearch;

        /// <summary>
        /// Handlers bind the member only when the flag is true, then redraw the given lines.
        /// </summary>
        public static event TransfDelegateLineFill TransfEventLineFill;

        public static event TransfDelegateFpPlusZpLine TransfEventFpPlusZpLine;

        public static event TransfDelegateFpPlusZpMember TransfEventFpPlusZpMember;

        /// <summary>
        /// 现显示副屏
        /// </summary>
        public void OpenViceSceeen()
        {
            Log.Info("副屏显示");

            BLL.Ts_LocalBLL localbll = new BLL.Ts_LocalBLL();

            var localinfo = localbll.Get();

            // A missing fp_enable setting counts as "1", so the display is enabled by default.
            fp_enable = localinfo.FirstOrDefault(a=>a.bm== "fp_enable")?.value ?? "1";
            var screens = System.Windows.Forms.Screen.AllScreens;
            // screens[1] below is the second monitor, so at least two screens are required.
            if (screens.Count() > 1 && fp_enable == "1")
            {
                Log.Info("检查到副屏,启用副屏显示 " + screens.Count());
                int width = screens[1].Bounds.Width;
                int height = screens[1].Bounds.Height;
                int left = screens[1].Bounds.Left;
                int top = screens[1].Bounds.Top;
                // A missing setting defaults to "0", which selects bill display.
                self_set_fp_type = localinfo.FirstOrDefault(a => a.bm == "self_set_fp_type")?.value ?? "0";
                //如果是自助收银
                if (self_set_fp_type == "1")
                {
                    MainController controller = new MainController();
                      

                    Log.Info("启用副屏自助收银");

                    if (frmSelf == null)
                    {
                        frmSelf = new FrmSelf
                        {
                            StartPosition = FormStartPosition.Manual,
                            Location = new System.Drawing.Point(left, top),
                            Width = width,
                            Height = height,
                        };
                    }
                    frmSelf.Show();

                    // Clearing first keeps repeated calls from stacking handlers. Stacked handlers
                    // would redraw once per subscription, and search would return only the last
                    // handler's task.
                    TransfEventSearch = null;
                    TransfEventFpPlusZpLine = null;
                    TransfEventFpPlusZpMember = null;
                    TransfEventLineFill = null;

                    // The runtime type of the main sales form picks which handler set is wired. If
                    // it is neither type, the events stay null, so search returns null and the
                    // other calls do nothing.
                    FrmLs frmLs = controller.FrmLs as FrmLs;
                    if (frmLs != null)
                    {

                        //搜索
                        HardwareHandle.TransfEventSearch +=new HardwareHandle.TransfDelegateSearch (async (str) =>
                        {
                            // Each handler looks the form up again through a new MainController at
                            // call time instead of reusing the instance found during setup.
                            frmLs = (new MainController()).FrmLs as FrmLs;
                            return await frmLs.SearchValue(null,str, frmLs._cts.Token);

                        });
                        //小票
                        HardwareHandle.TransfEventFpPlusZpLine += new HardwareHandle.TransfDelegateFpPlusZpLine(
                            (lines) =>
                            {
                                frmLs = (new MainController()).FrmLs as FrmLs;
                                frmLs._lines = lines;
                                // The first FlowLayoutPanel that Find returns from the ticket area
                                // becomes the redraw target. It is null if there is none.
                                var panel = frmLs.panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
                                frmLs.LineHandle(panel,lines, frmLs._line,true, true);
                                return null;
                            });
                        //会员
                        HardwareHandle.TransfEventFpPlusZpMember += new HardwareHandle.TransfDelegateFpPlusZpMember(
                            (member) =>
                            {
                                frmLs = (new MainController()).FrmLs as FrmLs;
                                frmLs._member = member;
                                frmLs.BindMember(false);
                                return null;
                            });
                        //整单挪过来实时刷新
                        HardwareHandle.TransfEventLineFill += new HardwareHandle.TransfDelegateLineFill(
                            (member, lines, isbindmember) =>
                            {
                                frmLs = (new MainController()).FrmLs as FrmLs;

                                if (isbindmember)
                                {

                                    frmLs._member = member;

                                    frmLs.BindMember(false);
                                }
                                    

                                // When both the incoming and current lists are empty the redraw is
                                // skipped. Member binding above has already happened by then. For
                                // example, sending an empty cart to an empty ticket changes
                                // nothing.
                                if (lines.Count == 0 && frmLs._lines.Count == 0)
                                    return;

                                frmLs._lines = lines;

                                
                                var panel = frmLs.panel_ticket_area.Controls.Find<FlowLayoutPanel>(false).FirstOrDefault();
                                frmLs.LineHandle(panel,lines, frmLs._line, true, true);


                            });
                    }
                    else
                    {
                        FrmLsTable lstable = controller.FrmLs as FrmLsTable;
                        if (lstable != null)
                        {
                            //搜索
                            HardwareHandle.TransfEventSearch += new HardwareHandle.TransfDelegateSearch(async (str) =>
                            {
                                lstable = (new MainController()).FrmLs as FrmLsTable;
                                // The table form's search result is returned directly, and the
                                // async lambda wraps it in a Task.
                                return lstable.SearchValue(null, str);

                            });
                            //小票
                            HardwareHandle.TransfEventFpPlusZpLine += new HardwareHandle.TransfDelegateFpPlusZpLine(
                                (lines) =>
                                {
                                    lstable = (new MainController()).FrmLs as FrmLsTable;
                                    lstable._lines = lines;
                                    // The lines are stored on the form first, then the shared
                                    // builder redraws them with the form's _line.
                                    _retailTableBuild.Fill(lines, lstable._line, false);
                                    return null;
                                });
                            //会员
                            HardwareHandle.TransfEventFpPlusZpMember += new HardwareHandle.TransfDelegateFpPlusZpMember(
                                (member) =>
                                {
                                    lstable = (new MainController()).FrmLs as FrmLsTable;
                                    lstable._member = member;
                                    lstable.BindMember(false);
                                    return null;
                                });
                            //整单挪过来实时刷新
                            HardwareHandle.TransfEventLineFill += new HardwareHandle.TransfDelegateLineFill(
                                (member, lines, isbindmember) =>
                                {
                                    lstable = (new MainController()).FrmLs as FrmLsTable;

                                    if (isbindmember)
                                    {
                                        lstable._member = member;

                                        lstable.BindMember(false);
                                    }

                                    // Same empty-to-empty skip as the FrmLs handler, applied to
                                    // the table form's current lines.
                                    if (lines.Count == 0 && lstable._lines.Count == 0)
                                        return;

                                    lstable._lines = lines;

                                    _retailTableBuild.Fill(lines, lstable._line, false);

                                });
                        }
                    }
                }
                else if (fp_enable == "1")
                {
                    Log.Info("启用副屏账单显示");
                    // Closes and disposes the first existing bill-display form, then breaks out so
                    // enumeration of OpenForms does not continue after it changes.
                    foreach (Form item in Application.OpenForms)
                    {
                        var a = item as FrmViceScreen;
                        if (a != null)
                        {
                            a.Close();
                            a.Dispose();
                            break;
                        }


                    }
                    // A fresh bill-display form is placed at the second screen's top-left corner
                    // and sized to its bounds.
                    frmViceScreen = new FrmViceScreen
                    {
                        StartPosition = FormStartPosition.Manual,
                        Location = new System.Drawing.Point(left, top),
                        Width = width,
                        Height = height,
                    };
                    frmViceScreen.Show();
                }

            }
        }

        /// <summary>
        /// 副屏填充
        /// </summary>
        /// <param name="td_pos_1"></param>
        public void ViceSceeenFill(List<Line> lines, decimal je_ys, Member member, decimal estimate_yh, Td_Pos_1 td_pos_1 = null)
        {
            try
            {
                // Returns early both before OpenViceSceeen has run and when display is disabled.
                if (fp_enable != "1")
                    return;

                // Self-checkout takes priority when its form exists. Otherwise the bill form is
                // filled if present, and with neither form nothing happens.
                if (self_set_fp_type == "1" && frmSelf != null)
                {
                    // Any line or a bound member switches the form to the shopping view. An empty
                    // list with a null member returns it to the idle view.
                    if (lines.Count > 0 || member != null)
                        frmSelf.GoShopping_Click(null, null);
                    else
                        frmSelf.LeaveShopping_Click(null, null);
                    frmSelf.member = member;
                    frmSelf.lines = lines;
                    frmSelf.bindMember(false);
                    // The countdown restarts only after member and lines have been assigned and
                    // bound.
                    frmSelf.setcountdown();
                }
                else if(frmViceScreen != null)
                    frmViceScreen.Fill(lines, je_ys, member, estimate_yh, td_pos_1);

               
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a display error never reaches the sales
                // flow.
                Log.Error("发送副屏异常 " + ex.Message);
            }
        }

        /// <summary>
        /// 订单搜索
        /// </summary>
        /// <returns></returns>
        public async Task<BaseResult> search(string str, string type)
        {
            Log.Info("search");
            if (type == "self")
                return await (TransfEventSearch?.Invoke(str) ?? Task.FromResult<BaseResult>(null));
            return null;
        }

        /// <summary>
        /// 会员绑定
        /// </summary>
        /// <param name="member"></param>
        /// <param name="type"></param>
        public  void bindMember(Member member, frmSource type)
        {
            Log.Info("bindMember");

            // Only calls from the self-checkout source forward the member to the main sales form.
            if (type == frmSource.self)
                TransfEventFpPlusZpMember?.Invoke(member);
        }

        /// <summary>
        /// 小票明细
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public BaseResult fppulszpline(List<Line> lines, frmSource type)
        {
            Log.Info("fppulszp");

            // The handler's result is discarded, and the method returns null in every case.
            if (type == frmSource.self)
                TransfEventFpPlusZpLine?.Invoke(lines);
            return null;
        }
    }
}
