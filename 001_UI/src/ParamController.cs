/*
 * Supplies cached configuration values. The currency symbol, payment screen type and ckzpayml are
 * read once into static fields. Each construction loads digit counts and per-instance order
 * settings from the parameter and local-setting stores.
 */
using BLL;
using Model;
using System.Linq;
using Utility;

namespace UI
{
    public class ParamController
    {
        public static bool test_model { get; set; } = false;

        private static string money_symbol { get; set; }
        protected static int _je_digit = 0;
        protected static int _sl_digit = 0;
        protected static int _dj_digit = 0;
        protected static int _zk_digit = 0;
        protected decimal _nocodesale_maxdj = 0;

        public static string _money_symbol
        {
            get
            {
                // An empty cache counts as not loaded, so a symbol resolved to an empty string is
                // looked up again on each access.
                if (string.IsNullOrEmpty(money_symbol))
                {
                    var money_sys = new BLL.Ts_LocalBLL().GetItem("money_symbol");
                    string money_symbol2;
                    if (money_sys == null || string.IsNullOrEmpty(money_sys.value))
                    {
                        // With the language unset or "1" the symbol is ¥ and nothing is stored;
                        // any other language gets an empty symbol, which is also written to local
                        // settings.
                        if (string.IsNullOrEmpty(Utility.LangUtil.Lang) || Utility.LangUtil.Lang == "1")
                        {
                            money_symbol2 = "¥";
                        }
                        else
                        {
                            money_symbol2 = "";
                            new BLL.Ts_LocalBLL().Add(new Ts_Local { bm = "money_symbol", value = money_symbol2 });
                        }
                    }
                    else
                    {
                        money_symbol2 = money_sys.value;
                    }
                    money_symbol = money_symbol2;
                }
                return money_symbol;
            }
        }

        private static string _payment_ui_type = "";
        public static string payment_ui_type
        {
            get
            {
                // Empty means not loaded, so the parameter store is queried until it returns a
                // value.
                if (_payment_ui_type == "")
                {
                    _payment_ui_type = new Ts_ParmBLL().Get("payment_ui_type");
                    if (_payment_ui_type == "")
                    {
                        _payment_ui_type = "0";//默认旧界面
                    }
                }
                return _payment_ui_type;
            }
        }


        private static string _ckzpayml = "";
        public static string ckzpayml
        {
            get
            {
                // An empty ini value is read again on the next access.
                if (_ckzpayml == "")
                {
                    IniUtil iniutil = new IniUtil(PublicUtil.SettingIni);//实例化IniUtil类，把路径带进去
                    _ckzpayml = iniutil.GetValue("config", "ckzpayml");//读取配置文件
                }
                return _ckzpayml;
            }
        }


        public ParamController()
        {
            // Amount precision is fixed at two places on every construction.
            _je_digit = 2;
            // Digit counts are static and load only while zero: "3" is kept for all later
            // instances, while an unparsable value leaves 0 and is retried next construction.
            if (_sl_digit == 0)
            {
                int.TryParse(GetParam("sl_digit"), out _sl_digit);
            }
            if (_dj_digit == 0)
            {
                int.TryParse(GetParam("dj_digit"), out _dj_digit);
            }
            if (_zk_digit == 0)
            {
                int.TryParse(GetParam("zk_digit"), out _zk_digit);
            }
            // This maximum is instance state, reparsed on every construction and 0 when it does
            // not parse.
            decimal.TryParse(GetParam("nocodesale_maxdj"), out _nocodesale_maxdj);
            var localbll = new Ts_LocalBLL();
            var list = localbll.Get();
            // These overwrite the "0" field initializers, which run before this body, so a missing
            // orderzdml or noxjzdml setting leaves null.
            _moling = list.Where(a => a.bm == "orderzdml").FirstOrDefault()?.value;
            _noxjzdml = list.Where(a => a.bm == "noxjzdml").FirstOrDefault()?.value;
        }

        protected string _moling = "0";

        protected string _noxjzdml = "0";

        public string GetParam(string parmcode)
        {
            // sz_max never reaches the parameter store and is always reported as 1000000.
            if (parmcode == "sz_max")
            {
                return "1000000";
            }
            return new Ts_ParmBLL().Get(parmcode);
        }

        public string GetParamShop(string parmcode)
        {
            return new Ts_Parm_ShopBLL().Get(parmcode);
        }
    }
}
