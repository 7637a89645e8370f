/*
 * Gathers shared code tables used across the program: two static Hashtables that map string codes
 * to display names or to other setting names, many nested enums for function, payment, bill,
 * print, device and status codes, and one enum-like class of bill-type codes. Many enums give
 * several names to one number, so values compare equal whichever alias produced them, while
 * converting a number back to a name yields only one of those names. Nothing here keeps per-call
 * state. The two Hashtables are static and shared by every caller for the life of the process.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Model
{
	/// <summary>
	/// 以Flag开头
	/// </summary>
	public class Enums
	{
		/// <summary>
		/// Every member of Enums is static or nested, so an instance carries no state and callers
		/// reach everything through the type name.
		/// </summary>
		public Enums()
		{
		}

		/// <summary>
		/// 收银小票单据格式标记
		/// </summary>
		public static Hashtable ht_FlagDjlx = new Hashtable(){ {"LS010","零售单"},{"LS020","零售退货"},{"LS030","积分兑换"},{"LS040","换货"},{"JH020","采购收货单"},
			{"XS020","销售出库"},{"PS120","配送出库单"},{"HY030","次卡购买"},{"HY060","次卡退卡"},{"HY020","充值赠送"},
			{ "WD001", "订货易" },
			{ "WD002", "有赞" },
			{ "WD003", "饿了么" },
			{ "WD004", "美团" },
			{ "WD005", "口碑" },
			{ "WD006", "百度" },
			{ "WD007", "微商城" },
			{ "WD020", "微商城退货" },
			{ "WD008", "微商城线上订单" },
			{ "WD009", "自助点餐" },


			{ "WD030", "积分商城" } };
			

		//Parm_Pos中条目名称换成Parm_pos中条目名称
		public static Hashtable Parm_Pos_Code = new Hashtable {{"member_cl","is_start_cl"},{"pos_sxspjemgz","barcode_13_tj"},{"pos_dzc_dj_digit","barcode_dj_digit"},{"pos_isxtspautolj","mergextsp"},
			{"pos_ml","orderzdml"},{"pos_dzc_je_digit","barcode_je_digit"},{"must_jbr","need_yyy"},{"pos_sp_ml","spzdml"},{"member_cl_maxje","cl_je"},{"pos_pay_cssptm","pos_pay_cssptm"},{"dzc_fs","barcode_type"},{"dzc_fs2","barcode_type2"},{"is_jfdx_calculationjf","base_jfdx_canjf"},
			{"dzc_bs","dzc_bs"},{"pos_dzc_cctj","base_tj_scale"},{"dhlsgz","billnumberrule"},{"is_notcash_billml","noxjzdml"},{"pos_dzc_jg_sl_digit","barcode_sl_digit"},
			{"is_auto_wlddjd","is_auto_wlddjd"},{"pos_dzc_sl_digit","barcode_zl_digit"},{"autodeletehistorydata","delete_fordays"},{"pos_notallow_czfuje","pos_notallow_czfuje"},{ "pos_gd_maxcount", "pos_gd_maxcount"},{"is_dzc_gjzj","unit_type"},{"is_use_multipleyhq","is_use_multipleyhq"},{"wmsp_nozk","wmsp_nozk"},
			{"pos_zh_maxje","pos_zh_maxje"},{"is_czknoje_auto_cash","is_czknoje_auto_cash"},{"promotefindmode","promotefindmode"},{"pos_allow_xssldecimal","pos_allow_xssldecimal"},{"pos_nothyzf_ye","pos_nothyzf_ye"},{ "pos_fixed_cash", "pos_fixed_cash"},{"pos_xp_scfs","pos_xp_scfs"},{"pos_spinput_queryhy","pos_spinput_queryhy"},{"not_original_refund","not_original_refund"},{"pos_notprint_xp","pos_notprint_xp"},{"pos_allow_more_th","pos_allow_more_th"},{"pos_currency_symbol","money_symbol"},{"pos_print_currency_symbol","pos_print_currency_symbol"},{"pos_czsp_gjzj","pos_czsp_gjzj"}
		};

		/// <summary>
		/// 系统功能编码
		/// </summary>
		public enum BmFunction
		{
			/// <summary>
			/// Default is 0, so an unset BmFunction field reads as Default and its alias None. The
			/// other numbers are fixed codes and do not follow declaration order.
			/// </summary>
			Default = 0,
			删除挂单=36,
			赠送 = 90,
			挂取单=35,
			录入会员期初积分=261,
			补打小票=45,
			录入会员期初金额=260,
			允许修改充值赠送金额 = 310,//新增POS权限
			完整下载=290,
			交易异常 = 110, //特权操作异常
			积分调整=300,
			删除历史单据 = 270,//main
			修改用户密码 = 100, 
			改价 = 1, 
			/// <summary>
			/// 整单折扣 and 整单打折 share 25, and 单笔折扣 shares 55 with 单品打折, so each pair is one code. A
			/// switch cannot list both names of a pair as separate cases, and turning 25 back into
			/// a name yields only one of them.
			/// </summary>
			整单折扣=25,
			会员充值 = 130, 
			单笔优惠=65,
			整单优惠=66,
			单品打折 = 55, 
			整单打折 = 25, 
			交班 = 10, 
			初始化数据=520,//新增POS权限
			销售日报表=450,//新增POS权限
			商品零售汇总=350,//新增POS权限
			会员卡 = 50, 
			单笔折扣=55,
			查询会员=295,
			商品销售明细=380,//新增POS权限
			新增会员 = 195, 
			销售单查询 = 440, 
			商品调价=240,//新增POS权限
			退货 = 20, 
			换货 = 28,
			整单取消 = 40, 
			结账 = 15, 
			弹钱箱 = 5,
			数量由多变少 = 175,//main
			商品库存查询=340,//新增POS权限
			当前促销查询=460,//新增POS权限
			交班查询=470,//新增POS权限
			收银报表=330,//新增POS权限
			商品零售明细=430,//新增POS权限
			寄货=30,//新增POS权限
			取货=31,//新增POS权限
			会员充值报表=475,
			新增商品=230,//新增pos权限
			新增商品分类=250,//新增pos权限
			积分兑换=135,
			商品盘点=105,//main
			快速盘点=106,//main
			采购收货=220,//新增pos权限
			查库存=510,//新增POS权限
			不允许导出资料 =253,//main
			单行删除=75,
			允许门店写卡=320,//新增POS权限
			允许设置商品不参与促销=280,//main
			POS配置=120,//main
			修改会员密码=600,
			会员退卡=630,
			查看次卡=650,
			付费升级=620,//设备付费升级
			编辑会员=610,
			购买次卡=640,
			练习模式 = 500,//新增POS权限
			作废待核销单据 = 540,
			网上订单 = 530,
			语言包 = 665,
			兑奖=29,
			毛利查询=700,//新增POS权限
			瓶盖兑奖=705,//main

			/// <summary>
			/// From here most names are aliases of earlier members and compare equal to their
			/// target; for example Zddz, FRM_ZDDZ and 整单打折 all equal 25. Names given a fresh
			/// number, such as 订单打折 = 775, add new codes instead.
			/// </summary>
			None = Default,
			修改价格 = 改价,
			修改单品价格 = 改价,
			单品折扣 = 单品打折,
			订单打折 = 775,
			FRM_ZDDZ = 整单打折,
			Zddz = 整单打折,
			FRM_ZDYH = 整单优惠,
			Zdyh = 整单优惠,
			修改单品优惠 = 单笔优惠,
			挂单 = 挂取单,
			Gd = 挂取单,
			删除商品 = 单行删除,
			商品删除 = 单行删除,
			收银_删除 = 单行删除,
			减少数量 = 数量由多变少,
			DECREASE_COUNT = 数量由多变少,
			商品调减 = 数量由多变少,
			商品赠送 = 赠送,
			单品赠送 = 赠送,
			退货功能 = 退货,
			单品退货 = 退货,
			/// <summary>
			/// 取消整单 takes its own value 776 and does not alias 整单取消 (40), so the two are different
			/// codes.
			/// </summary>
			取消整单 = 776,
			系统设置 = POS配置,
			修改密码 = 修改用户密码,
			Nextshift = 交班,
			会员付费升级 = 付费升级,
			语言包设置 = 语言包,
			FuncMemberAdd = 新增会员,
			BB_CXFXSPMLB_EXPORT = 不允许导出资料,
			Crm_MemberEdit = 编辑会员,
			CxXsChaXun = 当前促销查询,
			DJGL = 商品调价,
			Export = 不允许导出资料,
			Find = 查询会员,
			FunFaceRefreeratio = 录入会员期初积分,
			FunchangeFaceRefreeratio = 录入会员期初金额,
			HY_DH = 积分兑换,
			HY_FDXQDK = 查询会员,
			HY_JFTZ = 积分调整,
			HY_T = 会员退卡,
			HxReportExport = 不允许导出资料,
			HyCzMxCx = 会员充值报表,
			JbCapCashDetail = 瓶盖兑奖,
			JbChaXun = 交班查询,
			LSKey = 弹钱箱,
			LsMx = 销售单查询,
			LsRb = 销售日报表,
			MlCx = 毛利查询,
			NEWFL = 新增商品分类,
			OnlineOrderAccept = 网上订单,
			PENDING_ORDER = 挂取单,
			POS230 = 新增商品,
			POSAPP006 = 查询会员,
			Report_Agent_Export = 不允许导出资料,
			SpHz = 商品零售汇总,
			SpKcChaXun = 商品库存查询,
			SpLs = 商品零售明细,
			Sy = 收银报表,
			Sys_saas_HyLevelUpgrade = 付费升级,
			Virement = 交班,
			XJXF = 单笔优惠,
			ZX_HYRZ = 会员卡,
			jdOrder = 网上订单,
			ls_jyth = 换货,
			ls_off = 整单取消,
			临时调价 = 743,
			付款金额控制 = 单品打折,
			会员寄存取货_67 = 取货,
			会员提现申请 = 746,
			会员次卡次卡 = 查看次卡,
			会员资料导出 = 748,
			会员赠送 = 749,
			会员选择次卡 = 购买次卡,
			修改单品允许最低折扣价 = 751,
			单品减菜 = 752,
			单品补打 = 753,
			取消会员储值支付 = 754,
			取消充值 = 755,
			取消积分兑换 = 756,
			后台_365_会员 = 查询会员,
			商品销售报表明细导出 = 不允许导出资料,
			导出 = 不允许导出资料,
			导出报表 = 不允许导出资料,
			导出资料 = 不允许导出资料,
			小像素切换行 = 单行删除,
			异常处理作废 = 作废待核销单据,
			报表导出 = 不允许导出资料,
			报表打印 = 不允许导出资料,
			抹零 = 766,
			数据_导出快捷键 = 767,
			整单退货 = 768,
			碧玉掌柜充值 = 769,
			碧玉掌柜最大赠送次数 = 770,
			碧玉掌柜最大赠送金额 = 771,
			自由结账 = 772,
			退菜 = 773,
			折扣 = 774,
			/// <summary>
			/// unkown aliases 兑奖, so it equals 29 rather than Default.
			/// </summary>
			unkown = 兑奖,
			退卡 = 会员退卡,
			ExportData = 不允许导出资料,
			会员兑换 = 积分兑换,
		}

		/// <summary>
		/// 桌台状态
		/// </summary>
		public enum FlagTableState
		{
			/// <summary>
			/// ALL is 0, so an uninitialized FlagTableState reads as ALL.
			/// </summary>
			ALL=0,
			Normal=1,
			Used=2,
			Clean=3
		}

		/// <summary>
		/// 错误级别
		/// </summary>
		public enum ErrorLevel
		{
			/// <summary>
			/// NotLogin is 0 and is therefore the value of an unset ErrorLevel.
			/// </summary>
			NotLogin = 0,
			Alert = 1,
			Question = 2,
			Warning = 3,
			Error = 4,
			Drump = 5,
			NetworkException=6,
			FatalError = 7,
			
			// Confirm, DataError, Hidden, Hint, NoGrant, WARNING, Grant, NotGrant, UserGrant, ViceAdminLogin, Warn, 丢弃请求, 授权, 警告 and 权限提示 are the names the forms read for GrantBLL's "no right" (Warning)
			ClosePage = 8,
			Confirm = Warning,
			ERROR = 10,
			ErrorButFlagSuccessToTrue = 11,
			FAIL = 12,
			Grant = Warning,
			Hidden = Warning,
			Hint = Warning,
			INFORMATION = 16,
			NEED_QUERY = 17,
			NeedNotTip = 18,
			NoGrant = Warning,
			NoNeed = 20,
			Nomial = 21,
			None = 22,
			Normal = 23,
			NotGrant = Warning,
			ProgramError = 25,
			Prohibit = 26,
			RequestError = 27,
			/// <summary>
			/// Because SUCCESS equals Warning (3), testing for SUCCESS also matches Grant, Hint,
			/// NoGrant and every other alias of Warning.
			/// </summary>
			SUCCESS = Warning, // 会员查询查到多个会员(MemberBLL.Search)时的级别, 调用方另称 Suc、提示信息
			Secondary = 29,
			Serious = 30,
			Stop = 31,
			System = 32,
			TicketError = 33,
			TicketExpired = 34,
			Timeout = 35,
			TishiError = 36,
			UserGrant = Warning,
			ViceAdminLogin = Warning,
			WARNING = Warning,
			Warn = Warning,
			WriteFailed = 41,
			WrongUserOrPassword = 42,
			cancel = 43,
			丢弃请求 = Warning,
			人工确认支付 = 45,
			反复失败 = 46,
			异常 = 47,
			授权 = Warning,
			提示 = 49,
			禁止并提示升权 = 50,
			系统提示 = 51,
			网络中断 = 52,
			网络问题 = 53,
			警告 = Warning,
			退款 = 55,
			重新登录 = 56,
			错误 = 57,
			DataError = Warning,
			会员短期异常 = 59,
			权限提示 = Warning,
			NetWorkOrSystemError = 61,
			CBB_PAYFAIL = 62,
			UserOperation = 63,
			业务提示 = 64,
			Error_8 = 65,
			/// <summary>
			/// Suc aliases SUCCESS, which itself aliases Warning, so Suc is also 3. Chained aliases
			/// resolve to the final number at compile time.
			/// </summary>
			Suc = SUCCESS,
			提示信息 = Warning,
			/// <summary>
			/// 警告信息 resolves through 警告 to Warning, giving 3 like the other aliases.
			/// </summary>
			警告信息 = 警告,
		};

		/// <summary>
		/// FlagBillState has no member for 0, so default(FlagBillState) is an unnamed value rather
		/// than Add, Edit or View.
		/// </summary>
		public enum FlagBillState
		{
			Add=1,
			Edit=2,
			View=3
		}

		/// <summary>
		/// 桌台操作类型
		/// </summary>
		public enum FlagTableType
		{
			/// <summary>
			/// Default 0 is the value of an unset FlagTableType; the named operations start at 1.
			/// </summary>
			Default=0,
			/// <summary>
			/// 转台
			/// </summary>
			Turn=1,
			/// <summary>
			/// 移台
			/// </summary>
			Take=2,
			/// <summary>
			/// 拼台
			/// </summary>
			union=3,
			/// <summary>
			/// 并台
			/// </summary>
			Merge=4,
			/// <summary>
			/// 开台
			/// </summary>
			Open=5,
			/// <summary>
			/// 清台
			/// </summary>
			Clean=6,
			/// <summary>
			/// 取消台
			/// </summary>
			Cancel=7,
			/// <summary>
			/// 收款
			/// </summary>
			Pay=8
		}
	
		/// <summary>
		/// 系统数据库类型，默认为SQLITE
		/// </summary>
		public enum FlagDbType
		{
			/// <summary>
			/// Default is 0 and has no alias. SQLITE to SQLITE_BAK (1 to 5) are the only other
			/// distinct values, and every later name maps onto one of them.
			/// </summary>
			Default=0,
			SQLITE=1,
			SQLITE_BILL=2,
			SQLITE_TEMP=3,
			SQLITE_BASE=4,
			SQLITE_BAK=5, //备份库
			/// <summary>
			/// These lower-case names alias the five distinct databases one to one.
			/// </summary>
			sqlite = SQLITE,
			sqliteyposbill = SQLITE_BILL,
			tempbase = SQLITE_TEMP,
			sqlitebase = SQLITE_BASE,
			yposbillbak = SQLITE_BAK,
			// 业务层按所用的表取库：单据表在小票库（SQLITE_BILL），资料表在主库（SQLITE），数据交换表在基础库（SQLITE_BASE）
			SQLite = SQLITE_BILL,
			Sqlite = SQLITE_BILL,
			SqlLite = SQLITE_BILL,
			Local = SQLITE_BILL,
			Pos = SQLITE_BILL,
			Main = SQLITE_BILL,
			/// <summary>
			/// Despite their names, MySql, Mssql, Local_Sqlite and All resolve to SQLITE (1), and
			/// Server resolves to SQLITE_BASE (4).
			/// </summary>
			MySql = SQLITE,
			YUN = SQLITE_BILL,
			Online = SQLITE_BILL,
			PosManager = SQLITE_BILL,
			DbFrontMainTable = SQLITE_BILL,
			Local_Sqlite_Ls = SQLITE_BILL,
			小票数据库 = SQLITE_BILL,
			Mssql = SQLITE,
			Local_Sqlite = SQLITE,
			All = SQLITE,
			Server = SQLITE_BASE,
		}

		/// <summary>
		/// 支付类型编码类型
		/// </summary>
		public enum PayType
		{
			/// <summary>
			/// unknown 0 is the default of an unset PayType, and NONE and None alias it.
			/// </summary>
			unknown = 0,//未知
			cash = 1,//现金
			bank = 2,//银行卡
			czkpay = 3,//充值卡
			alipay = 4,//支付宝
			wxpay = 5,//微信支付
			coupon = 6,//优惠券
			jfdxpay = 7,//积分抵现
			ckpay = 8,//云仓
			bestpay = 9,//翼支付
			ysfpay=10,//银收付支付
			wxfacepay=11,//微信刷脸支付
			jdpay = 12,//京东支付
			/// <summary>
			/// onlinepay and otherpay sit at 88 and 99. other2pay to other12pay run 100 to 110 in
			/// step, so otherNpay equals 98 + N; for example, other7pay is 105.
			/// </summary>
			onlinepay = 88,//线上支付
			otherpay = 99,//其他支付
			other2pay = 100,//其他支付_方式2(3方支付都可以写在这里)
			other3pay = 101,//其他支付_方式3
			other4pay = 102,//其他支付_方式4
			other5pay = 103,//其他支付_方式5
			other6pay = 104,//其他支付_方式6
			other7pay = 105,//其他支付_方式7
			other8pay = 106,//其他支付_方式8
			other9pay = 107,//其他支付_方式9
			other10pay = 108,//其他支付_方式10
			other11pay = 109,//其他支付_方式11
			other12pay = 110,//其他支付_方式12
			spcode = 200,//其他支付_商品码_方式1(自定义标识编码，不影响正常流程，一般是固定编码方式不能随意改变编码方式，对编号无任何要求，所以特意放在200以后的)
			czspcode = 201,//系统内置商品码方式2(自定义标识编码，不影响正常流程，一般是固定编码方式不能随意改变编码方式，对编号无任何要求，所以特意放在200以后的)

			/// <summary>
			/// yjpay and hygzpay reuse 105 and 106, the values of other7pay and other8pay, so each
			/// pair is the same payment code. Converting 105 to a name may give either name, and a
			/// switch cannot list both.
			/// </summary>
			yjpay = 105,     //福建编码
			hygzpay = 106,   //福建编码
			szrmbpay = 66,   //深圳福建编码
			/// <summary>
			/// dycoupon 44 and szrmbpay 66 are distinct values below the 88 block; ECNY and 数字人民币
			/// later alias szrmbpay.
			/// </summary>
			dycoupon = 44,  //按面额的优惠券
			NONE = unknown,
			None = unknown,
			现金 = cash,
			现金支付 = cash,
			rmb = cash,
			bankcard = bank,
			储值卡 = czkpay,
			储值卡支付 = czkpay,
			会员储值卡 = czkpay,
			会员储值卡支付 = czkpay,
			会员卡消费 = czkpay,
			membercard = czkpay,
			会员余额 = czkpay,
			YE = czkpay,
			Aliypay = alipay,
			支付宝 = alipay,
			支付宝扫码 = alipay,
			支付宝支付 = alipay,
			Wx = wxpay,
			wx = wxpay,
			wepay = wxpay,
			微信 = wxpay,
			微信支付 = wxpay,
			微信扫码 = wxpay,
			WeChatQrPay = wxpay,
			优惠抵扣券 = coupon,
			优惠金额 = coupon,
			积分支付 = jfdxpay,
			CCK = ckpay,
			Best = bestpay,
			YUNSHANGFU = ysfpay,
			UNIONPAY = ysfpay,
			Union = ysfpay,
			unionPay = ysfpay,
			WXFACE = wxfacepay,
			JD = jdpay,
			线上支付 = onlinepay,
			其他类型 = otherpay,
			第三方 = otherpay,
			ECNY = szrmbpay,
			数字人民币 = szrmbpay,
			new2 = other2pay,
			new3 = other3pay,
			new4 = other4pay,
			new5 = other5pay,
			new6 = other6pay,
			new7 = other7pay,
			new8 = other8pay,
			new9 = other9pay,
			new10 = other10pay,
			new11 = other11pay,
			new12 = other12pay,
			/// <summary>
			/// CustomPay onward take fresh numbers after czspcode 201. No member is 214, because
			/// 满天星储值卡 aliases czkpay (3) instead. A new code must avoid every value already taken.
			/// </summary>
			CustomPay = 202,
			HyMemberPay = 203,
			S2B_MemberPay = 204,
			SPONWALLET = 205,
			WXWALLET = 206,
			WeChatPay10 = 207,
			adisconto_alipay = 208,
			adisconto_wx = 209,
			unionPayJH = 210,
			得仕 = 211,
			抖音 = 212,
			抖音会员 = 213,
			满天星储值卡 = czkpay,
			现金贷 = 215,
			移动微信 = 216,
			移动支付宝 = 217,
			HYQR = 218,
			vip = 219,
			Czk = czkpay,
			储值卡付款 = czkpay,
		}

		/// <summary>
		/// 系统语言类型
		/// </summary>
		public enum MultiLang
		{   
			//不区分客户端缓存文件取值与服务端统一取自机子配置文件
			[Description("简体中文")]
			zh_cn = 1,
			/// <summary>
			/// Member values are 1, 3 and 4, with no 2. The Description text is read through
			/// DescriptionAttribute by reflection. ToString returns the member name, such as en_us.
			/// </summary>
			[Description("English")]
			en_us = 3,
			[Description("自定义")]
			custom = 4
		}

		/// <summary>
		/// 表单类型
		/// </summary>
		public enum FlagForm
		{
			/// <summary>
			/// FlagForm starts at 1, so 0 has no name and is the default.
			/// </summary>
			SHOPSP=1,
			KH=2,
			IMPORT=3,
			WHOLESALE=4,
			ELECTRONIC=5
		}


		/// <summary>
		/// 通用操作类型
		/// </summary>
		public enum FlagAction
		{
			/// <summary>
			/// 新增
			/// </summary>
			Add=1,
			/// <summary>
			/// 保存
			/// </summary>
			Save=2,
			/// <summary>
			/// 保存并新增
			/// </summary>
			SaveAdd=3,
			/// <summary>
			/// 保存并打印
			/// </summary>
			SaveAddPrint=4,
			/// <summary>
			/// 保存并打印
			/// </summary>
			SavePrint=5,
			/// <summary>
			/// 复制
			/// </summary>
			Copy=6,
			/// <summary>
			/// 退出
			/// </summary>
			Out=7
		}

		/// <summary>
		/// FlagBill numbers are fixed codes: documents use 1 to 26, 30 and 31, reports use 61 to
		/// 66, and 67 to 69 follow. DataSource.qtrk reuses QTRKD, so renumbering QTRKD changes it
		/// too.
		/// </summary>
		public enum FlagBill
		{
			/// <summary>
			/// 小票单打印
			/// </summary>
			XGDD=1,
			/// <summary>
			/// 采购收货
			/// </summary>
			CGSH=2,
			/// <summary>
			/// 采购退货
			/// </summary>
			CGTH =3,
			/// <summary>
			/// 小票点菜单
			/// </summary>
			XSDD=4,
			/// <summary>
			/// 小票与出库单,与服务端ManagerBll/printmsg.cs文件的类型一致
			/// </summary>
			XSCK = 5, //小票
			XSTH =6,
			BHSQ=7,
			PSCK=8,
			PSRK=9,
			DBCK=10,
			DBRK=11,
			FPSQ=12,
			FPTZ=13,
			FPCK=14,
			FPRK=15,
			FKD=16,
			SKD=17,
			FKDFY=18,
			SKDFY=19,
			GYSFY=20,
			KHFY=21,
			KCBS=22,
			TJCX=23,
			LYJS=24,
			QTSRD=25,
			FYZCD=26,
			QTRKD=30,
			QTCKD=31,


			  
			//以下报表
			SPLSHZ=61,
			/// <summary>
			/// Report codes continue from 61 and are independent of the document codes above.
			/// </summary>
			SPLSMX=62,
			XSRBB=63,
			XSDBB=64,
			SYBB=65,
			KCBB=66,
			//报表结束

			商品库存报表 = 67,
			商品零售明细 = 68,
			零售单 = 69,
		}

		/// <summary>
		/// en_US is 0, so an unset FlagDataSourseLang defaults to en_US rather than zh_CN.
		/// </summary>
		public enum FlagDataSourseLang
		{
			en_US=0,
			zh_CN=1,
			zh_TW=2,
			ja_JP=3,
			ko_KR=4,
			fr_FR=5,
			de_DE=6,
			es_ES=7,
			it_IT=8,
			ru_RU=9
		}

		/// <summary>
		/// 数据来源枚举
		/// </summary>
		public enum FlagDataSourse
		{
			/// <summary>
			/// 未知=0
			/// </summary>
			未知=0,
			/// <summary>
			/// 默认=1
			/// </summary>
			默认接口=1,
			/// <summary>
			/// 后台电脑操作=2
			/// </summary>
			后台=2,
			/// <summary>
			/// 電腦POS=3
			/// </summary>
			PBPOS=3,
			/// <summary>
			/// 手机=4
			/// </summary>
			安卓手机POS=4,
			/// <summary>
			/// 平板=5
			/// </summary>
			安卓平板POS=5,
			/// <summary>
			/// DotNETPOS=6
			/// </summary>
			DotNETPOS=6,
			/// <summary>
			/// C8同步=7
			/// </summary>
			C8同步=7,
			/// <summary>
			/// 第三方API=8
			/// </summary>
			第三方API = 8,

			
			/// <summary>
			/// 饿了么=25
			/// </summary>
			饿了么 = 25,
			/// <summary>
			/// 美团=26
			/// </summary>
			美团 = 26,
			/// <summary>
			/// 百度=28
			/// </summary>
			百度 = 28,
			


			/// <summary>
			/// 微商城=30
			/// </summary>
			微商城 = 30,
			/// <summary>
			/// 自助点餐=31
			/// </summary>
			自助点餐 = 31,
			/// <summary>
			/// 自助售货机=32
			/// </summary>
			自助售货机 = 32,
			/// <summary>
			/// 自助收银机=33
			/// </summary>
			自助收银机 = 33,

			/// <summary>
			/// 超赢后台管理=40
			/// </summary>
			超赢后台管理 =40,

			/// <summary>
			/// 店务通=41
			/// </summary>
			店务通 = 41,
		}

		/// <summary>
		/// PTYPE is marked Flags with bits 1 and 2, so the two can be combined. The value 3 has no
		/// name of its own, and ToString lists both names separated by a comma.
		/// </summary>
		[Flags]
		public enum PTYPE{
			[Description("obvavia®自助收银")]
			YPOSSelf = 1,
			[Description("selrania®自助收银")]
			SHYJPOSSelf = 2,
		}

		/// <summary>
		/// 特权操作事件类型
		/// </summary>
		public enum SpecialLogType
		{
			/// <summary>
			/// SpecialLogType values run 1 to 22 with no gaps or aliases, one code per kind of
			/// logged operation.
			/// </summary>
			修改单价=1,
			赠送=2,
			打折=3,
			优惠=4,
			清空购物车=5,
			挂单=6,
			取单=7,
			单品删除=8,
			退货=9,
			不促销=10,
			弹钱箱=11,
			取单单品删除=12,
			整单退货=13,
			退货修改单价=14,
			退货修改金额=15,
			删除挂单=16,
			DelGDSpgoods = 17,
			DelSpgoods = 18,
			删除单品 = 19,
			删除赠送单品 = 20,
			原路退款 = 21,
			退货改单价 = 22,
		}

		/// <summary>
		/// 单据类别枚举
		/// </summary>
		public sealed class FlagDjlx
		{
			/// <summary>
			/// 单据类型编码：ToString 给出编码文本（LS010 …），同一单据类型的别名（Sale、销售 …）给出同一编码
			/// </summary>
			private readonly string code;
			/// <summary>
			/// The constructor is private, so the static fields below are the only instances. With
			/// Equals and == not overridden, comparisons between them are by reference.
			/// </summary>
			private FlagDjlx(string code) { this.code = code; }
			public override string ToString() { return code; }

			/// <summary>
			/// Static field initializers run in textual order, so each alias further down must stay
			/// after the field it copies; placed above it, the alias would capture null.
			/// </summary>
			public static readonly FlagDjlx LS010 = new FlagDjlx("LS010");//零售单
			public static readonly FlagDjlx LS020 = new FlagDjlx("LS020");//零售退单
			public static readonly FlagDjlx LS040 = new FlagDjlx("LS040");//换货
			public static readonly FlagDjlx JH020 = new FlagDjlx("JH020");//收货单
			public static readonly FlagDjlx XS020 = new FlagDjlx("XS020");//销售出货单
			public static readonly FlagDjlx PS120 = new FlagDjlx("PS120");//配送出货单
			public static readonly FlagDjlx HY030 = new FlagDjlx("HY030");//次卡卖出去
			public static readonly FlagDjlx HY060 = new FlagDjlx("HY060");//次卡退回来
			public static readonly FlagDjlx WD001 = new FlagDjlx("WD001");//订货易
			public static readonly FlagDjlx WD002 = new FlagDjlx("WD002");//有赞
			public static readonly FlagDjlx WD003 = new FlagDjlx("WD003");//饿了么
			public static readonly FlagDjlx WD004 = new FlagDjlx("WD004");//美团
			public static readonly FlagDjlx WD005 = new FlagDjlx("WD005");//口碑
			public static readonly FlagDjlx WD006 = new FlagDjlx("WD006");//百度
			public static readonly FlagDjlx WD020 = new FlagDjlx("WD020");//微商城退货
			public static readonly FlagDjlx WD007 = new FlagDjlx("WD007");//微商城
			public static readonly FlagDjlx WD008 = new FlagDjlx("WD008");//微商城线上订单
			public static readonly FlagDjlx WD009 = new FlagDjlx("WD009");//自助点餐
			public static readonly FlagDjlx WD030 = new FlagDjlx("WD030");//积分商城
			public static readonly FlagDjlx HY100 = new FlagDjlx("HY100");//充值赠送
			public static readonly FlagDjlx LS030 = new FlagDjlx("LS030");//积分兑换
			public static readonly FlagDjlx WD050 = new FlagDjlx("WD050");//惠有赞
			/// <summary>
			/// These codes fall outside the LS, JH, HY and WD pattern; ToString returns the string
			/// exactly as written.
			/// </summary>
			public static readonly FlagDjlx Fl = new FlagDjlx("Fl");
			public static readonly FlagDjlx HYLEVEL = new FlagDjlx("HYLEVEL");
			public static readonly FlagDjlx MFU = new FlagDjlx("MFU");
			public static readonly FlagDjlx WD021 = new FlagDjlx("WD021");
			public static readonly FlagDjlx 已接单 = new FlagDjlx("已接单");
			public static readonly FlagDjlx 混合消费 = new FlagDjlx("混合消费");
			public static readonly FlagDjlx 结算 = new FlagDjlx("结算");
			public static readonly FlagDjlx 订单整单退货 = new FlagDjlx("订单整单退货");
			/// <summary>
			/// Sale, 销售, 销售单 and 销售结算 hold the same instance as LS010, so Sale == LS010 is true and
			/// Sale.ToString() gives "LS010".
			/// </summary>
			public static readonly FlagDjlx Sale = LS010;
			public static readonly FlagDjlx 销售 = LS010;
			public static readonly FlagDjlx 销售单 = LS010;
			public static readonly FlagDjlx 销售结算 = LS010;
			public static readonly FlagDjlx Refund = LS020;
			public static readonly FlagDjlx 退货 = LS020;
			public static readonly FlagDjlx 退单 = LS020;
			public static readonly FlagDjlx 购买次卡 = HY030;
			public static readonly FlagDjlx JJH = LS030;
			public static readonly FlagDjlx 会员付费升级 = HYLEVEL;
			public static readonly FlagDjlx 会员付费升级单 = HYLEVEL;
		}
		/// <summary>
		/// 商品类型
		/// </summary>
		public enum FlagType
		{
			//1,普通商品,2服务类商品
			普通商品=1,
			/// <summary>
			/// FlagType mixes unrelated groups in one enum, so the number 1 is at once 普通商品, 称重, 男,
			/// 是 and 批发价. Compare only within one group, and expect ToString of such a number to
			/// give just one of those names.
			/// </summary>
			服务商品=2,

			//0普通,1称重,2计件
			普通 = 0,
			/// <summary>
			/// 普通 0 is also the default value of any unset FlagType.
			/// </summary>
			称重 = 1,
			计件 = 2,

			//1为男,2为女
			男 = 1,
			女 = 2,

			//1为是,2为否
			是 = 1,
			否 = 2,
			//价格类型
			批发价=1,
			批发价2=2,
			批发价3=3,
			批发价4=4,
			配送价=9,

		
			/// <summary>
			/// 外卖 10 and 零售 11 are the only numbers in this enum not shared with another group.
			/// </summary>
			外卖 = 10,
			零售 = 11,
		}

		/// <summary>
		/// frmSource is marked Flags, yet lstable 3 equals self | ls. ToString of 3 returns
		/// lstable, and lstable.HasFlag(self) returns true.
		/// </summary>
		[Flags]
		public enum frmSource
		{
			[Description("自助")]
			self = 1,
			[Description("触屏零售")]
			ls = 2,
			[Description("表格零售")]
			lstable = 3,

			/// <summary>
			/// 自助收银 aliases self, so it is 1.
			/// </summary>
			自助收银 = self,
		}

		/// <summary>
		/// 打印单据类型，往往是一类；PrintOrderStyle，往往是几类;PrintOrderBm
		/// </summary>
		public enum PrintOrderStyle
		{
			采购订单=1,
			采购收货=2,
			采购退货=3,
			快速盘点单=37,
			盘点录入单=38,

		}

		/// <summary>
		/// 打印类型
		/// </summary>
		public enum Printtype
		{
			/// <summary>
			/// Printtype values are fixed codes, not positions: 会员充值 sits at 500, 3 to 8 are
			/// unused, and 501 to 512 follow.
			/// </summary>
			小票=1,
			预结单=2,
			会员充值=500,
			积分兑换=9,
			次卡购买=10,
			次卡消费=11,
			次卡退卡=12,
			积分调整=13,
			会员退卡=14,
			订单小票=15,
			t流水打印热敏 = 501,
			会员卡消费 = 502,
			会员开卡 = 503,
			充值 = 504,
			卡退卡 = 505,
			标签 = 506,
			现金充值 = 507,
			积分 = 508,
			结算小票 = 509,
			计次 = 510,
			购卡 = 511,
			退卡 = 512,
		}

		/// <summary>
		/// XS010 is 0 and therefore the default of an unset PrintOrderBm. Values run 0 to 16
		/// without gaps.
		/// </summary>
		public enum PrintOrderBm
		{
			XS010=0,//小票单
			XS020=1,//零售单
			XS030=2,//挂单
			PS010=3,
			PS120=4,//配送出货单
			PS130=5,
			PS310=6,
			PS320=7,
			PS210=8,
			PS220=9,
			PS230=10,
			PS240=11,
			JH010=12,
			JH020=13,
			JH030=14,
			KC010=15,//快速盘点单
			KC110=16,//盘点录入单

		}

		/// <summary>
		/// 条码类型枚举
		/// </summary>
		public enum NType
		{
			/// <summary>
			/// Default 0 is the unset value. QRCODE, QRCode and Qrcode alias QR_CODE (15), so
			/// parsing any of these spellings yields the same value.
			/// </summary>
			Default = 0,// Ean13,
			CODE39 = 1,
			EAN13 = 2,
			CODE128 = 3,
			CODE25 =4,
			ITF25 = 5,
			UPCA = 6,
			EAN8 = 7,
			UPCE = 8,
			MATRIX25 = 9,
			EAN128 = 10,
			CODEBAR = 11,
			CODE93 = 12,
			FULLASCII39 = 13, //增加的枚举
			PDF417 = 14,
			QR_CODE = 15,
			QRCODE = QR_CODE,
			QRCode = QR_CODE,
			Qrcode = QR_CODE,
		}
		/// <summary>
		/// Dygroupon_type is marked Flags but numbered 0 to 3, so 次卡 (3) equals 团购券 | 代金券 and
		/// 次卡.HasFlag(团购券) returns true. Testing a single type needs ==.
		/// </summary>
		[Flags]
		public enum Dygroupon_type	// 团购类型
		{
			其他 = 0,
			团购券= 1,
			代金券=2 ,
			次卡=3 ,
		}

		/// <summary>
		/// 数据来源
		/// </summary>
		public enum LszdSource
		{
			/// <summary>
			/// LszdSource starts at 1; 0 has no name.
			/// </summary>
			PB = 1,
			NET = 2,
			Windows_Auto = 3,
			Android =4,
			Pad = 5,
			Android_Auto = 6,
		}

		/// <summary>
		/// 订单来源
		/// </summary>
		public enum OrderSource
		{
			Pos = 1,
			TakeOut = 2,
			Scan = 3,
		}

		/// <summary>
		/// 支付结果类型
		/// </summary>
		public enum PayResultType
		{
			/// <summary>
			/// With no 0 member, an unset PayResultType is neither 成功, 失败 nor 超时.
			/// </summary>
			成功 = 1,
			失败 = 2,
			超时 = 3,
		}


		/// <summary>
		/// 接口类型
		/// </summary>
		[Flags]
		public enum apitype
		{
			/// <summary>
			/// apitype is marked Flags but numbered 0 to 27 in sequence, so values overlap as bits.
			/// ConsumeById is 0, and HasFlag reports a zero flag as present in every value.
			/// </summary>
			ConsumeById=0,
			ResumeCouponByLsdd=1,
			AddPromoteShopUsage=2,
			Consumezkm=3,
			AddSPCapCash=4,
			PaymentReceipt=5,
			UploadShopPayment=6,
			AddGoodsPay=7,
			CancelCoupon=8,
			BatchAddSPCapCash = 9,
			Douyin = 10,
			POS = 11,
			PosService = 12,
			Tb_ShopInfoPush = 13,
			上传限量特价 = 14,
			交班数据上传 = 15,
			会员消费送券 = 16,
			会员消费送券退回 = 17,
			发券 = 18,
			抖音取消券 = 19,
			方法 = 20,
			核销兑奖 = 21,
			核销折扣码 = 22,
			生鲜条码商品 = 23,
			缴款单上传 = 24,
			订单 = 25,
			退款撤销优惠券 = 26,
			posnet = 27,
		}

		/// <summary>
		/// 语音播报类型
		/// </summary>
		public enum VoiceType
		{
			/// <summary>
			/// The first eighteen names take implicit values 0 to 17 (smspok 0, jiedan 17), and
			/// BalanceNotEnough continues explicitly at 18. Inserting a member before jiedan would
			/// shift every implicit value after it.
			/// </summary>
			smspok, //啦啦啦,联机付款结果成功
			smspfail,//噢噢噢，联机支付失败
			payok,//啦啦啦，终端支付结果成功
			payfail,//噢噢噢，终端支付失败
			paycancel,//手动取消
			smpayfail,//结账异常
			smpayok,//结账成功，感谢你的选择，欢迎再次来到超赢
			smspnotfind,//商品条码不存在
			inputhy,//请刷卡或输入卡号,没有整单优惠时语音播报
			inputczk,//请刷卡或输入卡号
			delspall,//购物车清空
			/// <summary>
			/// Names are case-sensitive, so delsp (11) and DelSp (20) are separate members, as are
			/// passworderror (16) and passwordError (40). Enum.Parse with ignoreCase set may return
			/// either member of such a pair.
			/// </summary>
			delsp,//已删除
			czkyebz,//储值卡余额不足,请买单
			ewmexit,//二维码已失效
			czknotfind,//储值卡不存在
			hynotfind,//会员卡不存在
			passworderror,//密码错误
			jiedan,//《一定要快速结单，否则无法快速出单》

			BalanceNotEnough = 18,
			CzkNotFind = 19,
			DelSp = 20,
			DelSpAll = 21,
			DeleteCode = 22,
			DeleteSuccess = 23,
			EwmExist = 24,
			Failure = 25,
			HyNotFind = 26,
			InputCzk = 27,
			InputHy = 28,
			OnlineOrder = 29,
			PayCancel = 30,
			PayFailure = 31,
			PaySuccess = 32,
			PayType = 33,
			SMNotSupport = 34,
			SMPayNotReady = 35,
			SMPayReady = 36,
			ShuaMao = 37,
			SmsPayOrder = 38,
			XSDJ = 39,
			passwordError = 40,
			使用扣款失败 = 41,
			支付异常 = 42,
			结算 = 43,
		}

		/// <summary>
		/// 终端来源（source_pos）
		/// </summary>
		public enum AppFlag
		{
			PosMain = 1,
		}
		/// <summary>
		/// 电子秤条码类型（dzc_type 的取值，取名称字符串用 Values()）
		/// </summary>
		public enum EnumStr
		{
			/// <summary>
			/// Implicit values are je 0, zl_je 1, zl_dj 2, je_zl 3 and dj_zl 4. ToString gives the
			/// member name itself, for example "zl_je".
			/// </summary>
			je,
			zl_je,
			zl_dj,
			je_zl,
			dj_zl,
		}
		/// <summary>
		/// 收款标记（flag_sk）
		/// </summary>
		public enum FlagSk
		{
			收款 = 1,
			找零 = 2,
		}
		/// <summary>
		/// 收款标记（flag_sk）
		/// </summary>
		public enum sktype
		{
			/// <summary>
			/// sktype repeats FlagSk's two codes as a separate type, so moving a value between them
			/// needs a cast.
			/// </summary>
			收款 = 1,
			找零 = 2,
		}
		/// <summary>
		/// 称重方式（flag_czfs）
		/// </summary>
		public enum FlagCzfs
		{
			按重量 = 1,
		}
		/// <summary>
		/// 称重方式（flag_czfs）
		/// </summary>
		public enum FlagWeighing
		{
			非称重商品 = 0,
			称重商品 = 1,
		}
		/// <summary>
		/// 改价标记（flag_dj）
		/// </summary>
		public enum Flag_Dj
		{
			手工改价 = 1,
		}
		/// <summary>
		/// 改价标记（flag_dj），零售价为未改价
		/// </summary>
		public enum FlagComboPrice
		{
			零售 = 0,
		}
		/// <summary>
		/// 折扣标记（flag_zk）
		/// </summary>
		public enum Flag_Zk
		{
			手工折扣 = 1,
		}
		/// <summary>
		/// 语言包类型
		/// </summary>
		public enum EnumLangType
		{
			默认 = 0,
			自定义 = 1,
		}
		/// <summary>
		/// 付款方式类型（tb_pay.flag_type）
		/// </summary>
		public class EnumNew
		{
			public enum EnumPayType
			{
				/// <summary>
				/// The value comes from PayType.czkpay, so it is 3 and follows any change to
				/// czkpay.
				/// </summary>
				储值卡 = PayType.czkpay,
			}
		}
		/// <summary>
		/// 付款方式类型（tb_pay.flag_type）
		/// </summary>
		public enum paystyle
		{
			/// <summary>
			/// Like EnumNew.EnumPayType.储值卡, this is PayType.czkpay, which is 3.
			/// </summary>
			储值卡 = PayType.czkpay,
		}
		/// <summary>
		/// 付款种类（tb_pay.pay_kind）
		/// </summary>
		public enum PayKind
		{
			CardCash = 19,
			HYQ = 21,
		}
		/// <summary>
		/// 在线小票模板模块
		/// </summary>
		public class EnumPrintModeleCode
		{
			public enum 模板类型
			{
				订单信息 = 2,
				促销信息 = 5,
			}
		}
		/// <summary>
		/// 在线小票模板模块（moduleId）
		/// </summary>
		public enum PrintTemplateModuleEnum
		{
			Head = 1,
			Detail = 3,
			Total = 4,
			Bottom = 6,
		}
		/// <summary>
		/// 小票模板宽度（毫米）
		/// </summary>
		public enum TemplateSizeEnum
		{
			/// <summary>
			/// Each member's value is the width itself, so casting to int gives the millimetres
			/// directly; for example, Line80 gives 80.
			/// </summary>
			Line58 = 58,
			Line76 = 76,
			Line80 = 80,
		}
		/// <summary>
		/// 订单类型（flag_type）
		/// </summary>
		public enum TableType
		{
			/// <summary>
			/// Take_Out takes OrderSource.TakeOut, so it is 2, while Take_Out_Confirmed is a fixed
			/// 4.
			/// </summary>
			Take_Out = OrderSource.TakeOut,
			Take_Out_Confirmed = 4,
		}
		/// <summary>
		/// 行业（flag_industry）
		/// </summary>
		public enum FlagIndustry
		{
			服装 = 90,
		}
		/// <summary>
		/// 行业（flag_industry）
		/// </summary>
		public enum IndustryEnum
		{
			行业版 = 90,
		}
		/// <summary>
		/// 异常单处理状态（ts_exception.flag_solved）
		/// </summary>
		public enum ExceptionType
		{
			PAYFAIL = 2,
		}
		/// <summary>
		/// 提示框自动关闭秒数
		/// </summary>
		public enum SecondsEnum
		{
			FIVE = 5,
		}
		/// <summary>
		/// 积分兑换券类型（flag_type_coupon）
		/// </summary>
		public enum JfDhQTypeChoose
		{
			现金券 = 1,
			折扣券 = 2,
			商品券 = 3,
		}
		/// <summary>
		/// 单据来源（datasource）
		/// </summary>
		public enum DataSource
		{
			/// <summary>
			/// qtrk equals FlagBill.QTRKD, which is 30.
			/// </summary>
			qtrk = FlagBill.QTRKD,
		}
		/// <summary>
		/// YesOrNo names only Yes = 1, so 0 is unnamed and is the default.
		/// </summary>
		public enum YesOrNo
		{
			Yes = 1,
		}
		/// <summary>
		/// 付款方式类型（tb_pay.flag_type）
		/// </summary>
		public enum flag_PayType
		{
			/// <summary>
			/// ye goes through PayType.YE, itself an alias of czkpay, so ye and czk are both 3 and
			/// converting 3 back gives only one of those names.
			/// </summary>
			xj = PayType.cash,
			czk = PayType.czkpay,
			ye = PayType.YE,
			qt = PayType.otherpay,
		}
		/// <summary>
		/// 称重方式（flag_czfs）：普通、称重、计件
		/// </summary>
		public enum flag_czfs
		{
			/// <summary>
			/// pt 0 is the default of an unset flag_czfs. The values match FlagType's 普通, 称重 and 计件
			/// as numbers but belong to a different type.
			/// </summary>
			pt = 0,
			zz = 1,
			fz = 2,
		}
	}
}
