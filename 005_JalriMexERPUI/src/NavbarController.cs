/*
 * Supplies the forms the navigation opens, one property per form, and builds each form on first
 * access and then caches it. Every backing field is static while the properties are instance
 * members, so all NavbarController instances share the same form objects. Most forms are resolved
 * through AutoFac.Resolve and given a caption. FrmCCGJ and FrmDYBQ are instead created by SSOLogin
 * calls that get account data copied from Global.LoginInfo, which must be filled before either
 * property is first read.
 */
using JalriMex.ERP.Utility;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// Holds no instance state, so an instance only gives access to the shared static cache.
    /// </summary>
    public class NavbarController
    {

        /// <summary>
        /// Nothing in this class clears a cached field, so after the first read each getter returns
        /// the same instance for the life of the process.
        /// </summary>
        private static FrmBase _FrmHome;

        public FrmBase FrmHome
        {
            get
            {
                if (_FrmHome == null)
                {
                    // Resolves the concrete FrmHome type but stores it as FrmBase, so callers see
                    // only the base type; the properties below follow the same pattern.
                    _FrmHome = AutoFac.Resolve<FrmHome>();
                    _FrmHome.Text = "首页";
                }
                return _FrmHome;
            }
        }

        private static FrmBase _FrmSPZL;

        public FrmBase FrmSPZL
        {
            get
            {
                if (_FrmSPZL == null)
                {
                    // The property name and the resolved type differ here: FrmSPZL returns an
                    // FrmItemList.
                    _FrmSPZL = AutoFac.Resolve<FrmItemList>();
                    _FrmSPZL.Text = "商品资料";
                }
                return _FrmSPZL;
            }
        }



        private static FrmBase _FrmSPDW;

        public FrmBase FrmSPDW
        {
            get
            {
                if (_FrmSPDW == null)
                {
                    _FrmSPDW = AutoFac.Resolve<FrmSPDW>();
                    _FrmSPDW.Text = "商品单位";
                }
                return _FrmSPDW;
            }
        }



        private static FrmBase _FrmSPFL;

        public FrmBase FrmSPFL
        {
            get
            {
                if (_FrmSPFL == null)
                {
                    _FrmSPFL = AutoFac.Resolve<FrmSPFL>();
                    _FrmSPFL.Text = "商品分类";
                }
                return _FrmSPFL;
            }
        }


        private static FrmBase _FrmSpfl_New;

        public FrmBase FrmSpfl_New
        {
            get
            {
                if (_FrmSpfl_New == null)
                {
                    _FrmSpfl_New = AutoFac.Resolve<FrmSpfl_New>();
                    // Gets the same caption as FrmSPFL, although it is a separate type and a
                    // separate cached instance.
                    _FrmSpfl_New.Text = "商品分类";
                }
                return _FrmSpfl_New;
            }
        }


        private static FrmBase _FrmSPTJ;

        public FrmBase FrmSPTJ
        {
            get
            {
                if(_FrmSPTJ==null)
                {
                    _FrmSPTJ= AutoFac.Resolve<FrmSPTJ>();
                    _FrmSPTJ.Text = "商品调价";
                }
                return _FrmSPTJ;
            }
        }

        private static FrmBase _FrmShopspTJ;

        public FrmBase FrmShopspTJ
        {
            get
            {
                if (_FrmShopspTJ == null)
                {
                    _FrmShopspTJ = AutoFac.Resolve<FrmShopspTJ>();
                    // Gets the same caption as FrmSPTJ, although it is a different form type.
                    _FrmShopspTJ.Text = "商品调价";
                }
                return _FrmShopspTJ;
            }
        }

        private static FrmBase _FrmGYSLIST;

        public FrmBase FrmGYSLIST
        {
            get
            {
                if (_FrmGYSLIST == null)
                {
                    _FrmGYSLIST = AutoFac.Resolve<FrmGysList>();
                    _FrmGYSLIST.Text = "供应商管理";
                }
                return _FrmGYSLIST;
            }
        }

        private static FrmBase _FrmCGSH;

        public FrmBase FrmCGSH
        {
            get
            {
                if (_FrmCGSH == null)
                {
                    _FrmCGSH = AutoFac.Resolve<FrmCGSH>();
                    _FrmCGSH.Text = "采购收货";
                }
                return _FrmCGSH;
            }
        }

        private static FrmBase _FrmCgOrder;

        public FrmBase FrmCgOrder
        {
            get
            {
                if (_FrmCgOrder == null)
                {
                    _FrmCgOrder = AutoFac.Resolve<FrmCgOrder>();
                    _FrmCgOrder.Text = "采购订单";
                }
                return _FrmCgOrder;
            }
        }

        private static FrmBase _FrmCGRK;

        public FrmBase FrmCGRK
        {
            get
            {
                if (_FrmCGRK == null)
                {
                    // FrmCGRK resolves FrmCgInStock and uses the same caption as FrmCGSH.
                    _FrmCGRK = AutoFac.Resolve<FrmCgInStock>();
                    _FrmCGRK.Text = "采购收货";
                }
                return _FrmCGRK;
            }
        }


        private static FrmBase _FrmCgReturnStock;

        public FrmBase FrmCgReturnStock
        {
            get
            {
                if (_FrmCgReturnStock == null)
                {
                    _FrmCgReturnStock = AutoFac.Resolve<FrmCgReturnStock>();
                    _FrmCgReturnStock.Text = "采购退货";
                }
                return _FrmCgReturnStock;
            }
        }

        private static FrmBase _FrmXSDD;

        public FrmBase FrmXSDD
        {
            get
            {
                if (_FrmXSDD == null)
                {
                    _FrmXSDD = AutoFac.Resolve<FrmXSDD>();
                    _FrmXSDD.Text = "销售订单";
                }
                return _FrmXSDD;
            }
        }

        private static FrmBase _FrmXsDdNew;

        public FrmBase FrmXsDdNew
        {
            get
            {
                if (_FrmXsDdNew == null)
                {
                    _FrmXsDdNew = AutoFac.Resolve<FrmXsDdNew>();
                    // Gets the same caption as FrmXSDD, but the two are separate cached instances.
                    _FrmXsDdNew.Text = "销售订单";
                }
                return _FrmXsDdNew;
            }
        }



        private static FrmBase _FrmBhSq;

        public FrmBase FrmBhSq
        {
            get
            {
                if (_FrmBhSq == null)
                {
                    _FrmBhSq = AutoFac.Resolve<FrmBhSq>();
                    _FrmBhSq.Text = "补货申请";
                }
                return _FrmBhSq;
            }
        }

        private static FrmBase _FrmFpSq;

        public FrmBase FrmFpSq
        {
            get
            {
                if (_FrmFpSq == null)
                {
                    _FrmFpSq = AutoFac.Resolve<FrmFpSq>();
                    _FrmFpSq.Text = "反配申请";
                }
                return _FrmFpSq;
            }
        }



        private static FrmBase _FrmSetting;

        public FrmBase FrmSetting
        {
            get
            {
                if (_FrmSetting == null)
                {
                    _FrmSetting = AutoFac.Resolve<FrmSetting>();
                    // Text is set only when the form is created, so a caption change made later
                    // stays in place across later reads.
                    _FrmSetting.Text = "系统设置";
                }
                return _FrmSetting;
            }
        }



        /// <summary>
        /// Declared as Form rather than FrmBase, because the instance comes from SSOLogin and not
        /// from AutoFac.Resolve.
        /// </summary>
        private static Form _FrmCCGJ;

        public Form FrmCCGJ
        {
            get
            {
                if (_FrmCCGJ == null)
                {
                    // Only the shop id is passed to this login, and a null Global.LoginInfo would
                    // throw here.
                    CcTool.Model.Account acc = new CcTool.Model.Account
                    {
                        id_shop = Global.LoginInfo.id_shop
                    };
               
                    // The login call runs only on the first read, and every later read returns the
                    // cached form.
                    _FrmCCGJ = new CcTool.UI.FrmInit().SSOLogin(acc);
                    _FrmCCGJ.Text = "传秤";
                }
                return _FrmCCGJ;
            }
        }



        private static Form _FrmDYBQ;

        public Form FrmDYBQ
        {
            get
            {
                if (_FrmDYBQ == null)
                {
                    // Copies the login context into the account, with busin_url filling both
                    // busin_url and appserviceadress. int.Parse throws if flag_industry is not
                    // integer text; then no form is cached and the next read tries again.
                    JalriMex.Model.Account acc = new JalriMex.Model.Account
                    {
                        id_shop = Global.LoginInfo.id_shop,
                        id_user_master = Global.LoginInfo.id_user_master,
                        id_user = Global.LoginInfo.id_user,
                        busin_url = Global.LoginInfo.busin_url,
                        ticket = Global.LoginInfo.ticket,
                        mc_user = Global.LoginInfo.mc_user,
                        mc_shop = Global.LoginInfo.mc_shop,
                        flag_industry = int.Parse(Global.LoginInfo.flag_industry),
                        appserviceadress = Global.LoginInfo.busin_url,
                        bm_shop = Global.LoginInfo.bm_shop,
                        id_cyuser = Global.LoginInfo.id_cyuser,
                        id_shop_master = Global.LoginInfo.id_shop_master
                    };
                    _FrmDYBQ = new JalriMex.UI.FrmInit().SSOLogin(acc, 0);
                    _FrmDYBQ.Text = "标签打印";
                }
                return _FrmDYBQ;
            }
        }

    }
}
