/*
 * Keeps the application's forms in static fields, so every MainController instance hands out the
 * same form objects. Most getters create their form on first read and keep it. FrmSettingLayout
 * builds a new one on every read, and FrmFace and FrmPicture are rebuilt once the cached form is
 * disposed. FrmLabelPrint_dtk and FrmCCGJ come from a JalriMex FrmInit SSOLogin call. Its account
 * is filled from locally stored settings and the logged-on user, so Utility.LogonModel.user must
 * be set before either is first read.
 */
using System.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.Control;

namespace UI
{
    public partial class MainController
    {
        /// <summary>
        /// Static backing field, so a form assigned through one controller instance is seen by
        /// every other instance.
        /// </summary>
        private static FrmMain _FrmMain;
        public FrmMain FrmMain
        {
            get { return _FrmMain; }
            set { _FrmMain = value; }
        }
        /// <summary>
        /// Public static field beside the property; setting it to null, directly or through the
        /// setter, makes the next read of FrmLs build a fresh FrmLs.
        /// </summary>
        public static FormBase _FrmLs;
        public FormBase FrmLs
        {
            get
            {
                if (_FrmLs == null)
                {
                    _FrmLs = new FrmLs();
                }
                return _FrmLs;
            }
            set { _FrmLs = value; }
        }
        private static FormBase _FrmOrderList;
        public FormBase FrmOrderList
        {
            get
            {
                if (_FrmOrderList == null)
                {
                    _FrmOrderList = new FrmOrderList();
                }
                return _FrmOrderList;
            }
        }
        private static FormBase _FrmPrintTicket;
        public FormBase FrmPrintTicket
        {
            get
            {
                if (_FrmPrintTicket == null)
                {
                    // The "re_refund" argument is fixed at first creation, because later reads
                    // return this same instance.
                    _FrmPrintTicket = new FrmPrintTicket("re_refund");
                }
                return _FrmPrintTicket;
            }
        }
        private static FormBase _FrmTj;
        public FormBase FrmTj
        {
            get
            {
                if (_FrmTj == null)
                {
                    _FrmTj = new FrmTj();
                }
                return _FrmTj;
            }
        }
        public static FormBase _FrmKC;
        public FormBase FrmKC
        {
            get
            {
                // Same create-once pattern written on one line; the four KC forms below follow it
                // too.
                if (_FrmKC == null) _FrmKC = new FrmKC();
                return _FrmKC;
            }
        }
        /// <summary>
        /// Typed as the concrete FrmKCSH rather than FormBase, so callers reach its own members
        /// without a cast.
        /// </summary>
        private static FrmKCSH _FrmKCSH;
        public FrmKCSH FrmKCSH
        {
            get
            {
                if (_FrmKCSH == null) _FrmKCSH = new FrmKCSH();
                return _FrmKCSH;
            }
        }
        private static FrmKCTH _FrmKCTH;
        public FrmKCTH FrmKCTH
        {
            get
            {
                if (_FrmKCTH == null) _FrmKCTH = new FrmKCTH();
                return _FrmKCTH;
            }
        }
        private static FrmKCKSPD _FrmKCKSPD;
        public FrmKCKSPD FrmKCKSPD
        {
            get
            {
                if (_FrmKCKSPD == null) _FrmKCKSPD = new FrmKCKSPD();
                return _FrmKCKSPD;
            }
        }
        private static FrmKCPD _FrmKCPD;
        public FrmKCPD FrmKCPD
        {
            get
            {
                if (_FrmKCPD == null) _FrmKCPD = new FrmKCPD();
                return _FrmKCPD;
            }
        }
        private static FormBase _FrmMemberList;
        public FormBase FrmMemberlist
        {
            get
            {
                if (_FrmMemberList == null)
                {
                    _FrmMemberList = new FrmMemberList();
                }
                return _FrmMemberList;
            }
        }
        private static FormBase _FrmReport;
        public FormBase FrmReport
        {
            get
            {
                if (_FrmReport == null)
                {
                    _FrmReport = new FrmReport();
                }
                return _FrmReport;
            }
        }
        public static FormBase _FrmSetting;
        public FormBase FrmSetting
        {
            get
            {
                if (_FrmSetting == null)
                {
                    _FrmSetting = new FrmSetting();
                }
                return _FrmSetting;
            }
        }

        private static FrmScale _FrmScale;
        public FrmScale FrmScale
        {
            get
            {
                if (_FrmScale == null)
                {
                    _FrmScale = new FrmScale();
                }
                return _FrmScale;
            }
        }
        private static FrmSettingLayout _FrmSettingLayout;
        public FrmSettingLayout FrmSettingLayout
        {
            get
            {
                // There is no null check, so each read replaces the static field with a new
                // FrmSettingLayout and two reads return different forms.
                _FrmSettingLayout = new FrmSettingLayout();
                return _FrmSettingLayout;
            }
        }
        public static FrmSettingLayoutLs _FrmSettingLayoutLs;
        public FrmSettingLayoutLs FrmSettingLayoutLs
        {
            get
            {
                if (_FrmSettingLayoutLs == null)
                {
                    // Built once with an empty string argument, like the table variant below.
                    _FrmSettingLayoutLs = new FrmSettingLayoutLs("");
                }
                return _FrmSettingLayoutLs;
            }
        }
        public static FrmSettingLayoutLsTable _FrmSettingLayoutLsTable;
        public FrmSettingLayoutLsTable FrmSettingLayoutLsTable
        {
            get
            {
                if (_FrmSettingLayoutLsTable == null)
                {
                    _FrmSettingLayoutLsTable = new FrmSettingLayoutLsTable("");
                }
                return _FrmSettingLayoutLsTable;
            }
        }
        /// <summary>
        /// Keeps its own FrmSetting in _FrmSetting_Child, so it is a separate object from the one
        /// FrmSetting returns.
        /// </summary>
        public FormBase FrmSetting_Child
        {
            get
            {
                if (_FrmSetting_Child == null)
                {
                    _FrmSetting_Child = new FrmSetting();
                }
                return _FrmSetting_Child;
            }
        }
        public static FormBase _FrmSetting_Child;

        public static FrmMemberFaceVerifyParent _FrmFace;
        public FrmMemberFaceVerifyParent FrmFace
        {
            get
            {
                // A disposed form is replaced as well as a null one, because a disposed WinForms
                // form cannot be shown again.
                if (_FrmFace == null || _FrmFace.IsDisposed)
                {
                    _FrmFace = new FrmMemberFaceVerifyParent();
                }
                return _FrmFace;
            }
        }

        public static FrmMemberPicture _FrmPicture;
        public FrmMemberPicture FrmPicture
        {
            get
            {
                if (_FrmPicture == null || _FrmPicture.IsDisposed)
                {
                    _FrmPicture = new FrmMemberPicture();
                }
                return _FrmPicture;
            }
        }


        public static FormBase _FrmLabelPrint;
        /// <summary>
        /// This static property is reached through the class rather than an instance, and its
        /// setter lets callers drop or swap the cached label form.
        /// </summary>
        public static FormBase FrmLabelPrint
        {
            get
            {
                if (_FrmLabelPrint == null)
                {
                    _FrmLabelPrint = new FrmLablePrintNew("ls");
                }
                return _FrmLabelPrint;
            }
            set
            {
                _FrmLabelPrint = value;
            }
        }

        private static Form _FrmLabelPrint_dtk;
        public static Form FrmLabelPrint_dtk
        {
            get
            {
                // Only a null field triggers the rebuild below, so assigning null through the
                // setter forces a new sign-in on the next read.
                if (_FrmLabelPrint_dtk != null)
                    return _FrmLabelPrint_dtk;

                // All locally stored settings are loaded once and searched by bm, and a missing
                // key gives null for that account field rather than an error.
                var local = new BLL.Ts_LocalBLL().Get();

                // busin_url and appserviceadress both come from the appserviceadress setting. The
                // user fields read Utility.LogonModel.user directly, while the shop fields
                // tolerate a missing shop.
                var account = new JalriMex.Model.Account
                {
                    id_user_master = local.FirstOrDefault(a => a.bm == "id_masteruser")?.value,
                    id_shop = local.FirstOrDefault(a => a.bm == "id_shop")?.value,
                    id_user = Utility.LogonModel.user.id,
                    mc_user = Utility.LogonModel.user.name,
                    mc_shop = Utility.LogonModel.shop?.mc,
                    bm_shop = Utility.LogonModel.shop?.bm,
                    id_shop_master = local.FirstOrDefault(a => a.bm == "id_shop_master")?.value,
                    busin_url = local.FirstOrDefault(a => a.bm == "appserviceadress")?.value,
                    ticket = local.FirstOrDefault(a => a.bm == "ticket")?.value,
                    flag_industry = Utility.LogonModel.user.flag_industry,
                    appserviceadress = local.FirstOrDefault(a => a.bm == "appserviceadress")?.value,
                    username = Utility.LogonModel.user.username,
                    password = Utility.LogonModel.user.password,
                    id_cyuser = local.FirstOrDefault(a => a.bm == "id_cyuser")?.value
                };

                // The form returned by SSOLogin on the shared FrmLabelBLL initializer is cached,
                // and its caption is set once here.
                _FrmLabelPrint_dtk = FrmLabelBLL.SSOLogin(account, 1, 0);
                _FrmLabelPrint_dtk.Text = "标签打印";

                return _FrmLabelPrint_dtk;
            }
            set
            {
                _FrmLabelPrint_dtk = value;
            }
        }

        private static JalriMex.UI.FrmInit _FrmLabelBLL;
        /// <summary>
        /// Lazily created initializer whose SSOLogin produces the label-print form above.
        /// </summary>
        public static JalriMex.UI.FrmInit FrmLabelBLL
        {
            get
            {
                if (_FrmLabelBLL is null)
                {
                    _FrmLabelBLL = new JalriMex.UI.FrmInit();
                }
                return _FrmLabelBLL;
            }
        }

        public static FormBase _FrmTransferNew;

        public static FormBase FrmTransferNew
        {
            get
            {
                if (_FrmTransferNew == null)
                {
                    _FrmTransferNew = new FrmTransferNew("ls");
                }
                return _FrmTransferNew;
            }
            set
            {
                _FrmTransferNew = value;
            }
        }

        private static Form _FrmCCGJ;
        /// <summary>
        /// Instance property over a static field, so the form is built once and shared by all
        /// controller instances. Its account holds only the master user, shop, user id, service
        /// address and ticket.
        /// </summary>
        public Form FrmCCGJ
        {
            get
            {
                if (_FrmCCGJ == null)
                {
                    var local = new BLL.Ts_LocalBLL().Get();

                    var account = new JalriMex.CcTool.Model.Account
                    {
                        id_masteruser = local.FirstOrDefault(a => a.bm == "id_masteruser")?.value,
                        id_shop = local.FirstOrDefault(a => a.bm == "id_shop")?.value,
                        id_user = Utility.LogonModel.user.id,
                        busin_url = local.FirstOrDefault(a => a.bm == "appserviceadress")?.value,
                        ticket = local.FirstOrDefault(a => a.bm == "ticket")?.value
                    };
                    // No setter exists, so once built this form stays cached for the rest of the
                    // run.
                    _FrmCCGJ = FrmCCGJBLL.SSOLogin(account, 1, 0);
                    _FrmCCGJ.Text = "传秤";
                }
                return _FrmCCGJ;
            }
        }

        private static JalriMex.CcTool.UI.FrmInit _FrmCCGJBLL;
        /// <summary>
        /// Lazily created initializer that FrmCCGJ uses for its SSOLogin.
        /// </summary>
        public JalriMex.CcTool.UI.FrmInit FrmCCGJBLL
        {
            get
            {
                if (_FrmCCGJBLL is null)
                {
                    _FrmCCGJBLL = new JalriMex.CcTool.UI.FrmInit();
                }
                return _FrmCCGJBLL;
            }
        }

    }
}
