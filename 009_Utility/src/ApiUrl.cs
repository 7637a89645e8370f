/*
 * Holds the service endpoint addresses the client calls, one public static readonly string per
 * operation, loosely grouped by the service segment that starts each path. All but two values are
 * paths relative to a host, mostly shaped /Service/Operation, so whatever sends the request must
 * supply the base address; WechatAuthInfo and WechatUploadTicke are complete absolute URLs.
 * Service segments recur in scattered places, so find an endpoint by its path text as well as its
 * field name. Being static readonly rather than const, each value is read from this class at run
 * time instead of being copied into callers' compiled code.
 */
namespace Utility
{
    /// <summary>
    /// api访问地址
    /// </summary>
    public static class ApiUrl
    {
        /// <summary>
        /// The lowercase /account segment differs from the /AccountService segment used by
        /// UserLogin below, so these two login entries address different paths. This field name
        /// keeps the snake-case form of the path rather than the PascalCase used by most fields.
        /// </summary>
        public static readonly string account_login = "/account/login";
        /// <summary>
        /// These registration and lookup entries are only the first SystemService group.
        /// GetMemberSysInfo, GetCouponSysInfo and the parameter, shortcut, time and notification
        /// entries further down use the same service segment.
        /// </summary>
        public static readonly string ShopRegister = "/SystemService/ShopRegister";
        public static readonly string LszdRegister = "/SystemService/LszdRegister";
        public static readonly string GetPosLszd = "/SystemService/GetPosLszd";
        public static readonly string UpdateLszdForApi = "/SystemService/UpdateLszdForApi";

        /// <summary>
        /// ChangePwd here targets /AccountService, while MemberChangePwd further down ends in the
        /// same ChangePwd operation under /MemberService. Only the field name, not the last path
        /// segment, tells the two apart.
        /// </summary>
        public static readonly string UserLogin = "/AccountService/UserLogin";
        public static readonly string ChangePwd = "/AccountService/ChangePwd";
        public static readonly string GetMemberSysInfo = "/SystemService/GetMemberSysInfo";
        public static readonly string GetCouponSysInfo = "/SystemService/GetCouponSysInfo";
        /// <summary>
        /// Uses the same /Coupon service segment as the coupon block further down, although it is
        /// listed among the account and system entries.
        /// </summary>
        public static readonly string ResumeCouponByLsdd = "/Coupon/ResumeCouponByLsdd";
        
        /// <summary>
        /// BusinessService entries from here on are spread across several groups, mixed with
        /// ShopspService and PrintTemplateService paths. The field name mostly equals the final
        /// path segment.
        /// </summary>
        public static readonly string ProcedureQuery = "/BusinessService/ProcedureQuery";
        public static readonly string GetShopspByBarcode = "/ShopspService/GetShopspByBarcode";
        public static readonly string PurchaseReceipt = "/BusinessService/PurchaseReceipt";
        public static readonly string JhddNoFinish = "/BusinessService/JhddNoFinish";
        public static readonly string GetSupplierGoodsLastPrice = "/BusinessService/GetSupplierGoodsLastPrice";
        /// <summary>
        /// The three PrintTemplate fields put the service name before the operation, since the bare
        /// operation names Print, GetList and List would not identify the service. PrintTplService
        /// further down is a separate service segment; its field is named after the service, and
        /// its path ends in GetList.
        /// </summary>
        public static readonly string PrintTemplatePrint = "/PrintTemplateService/Print";
        public static readonly string PrintTemplateGetList = "/PrintTemplateService/GetList";
        public static readonly string PrintTemplateList = "/PrintTemplateService/List";

        /// <summary>
        /// QuickInventory, QueryPdBatch and PdEntry share /BusinessService, while QuerySpKcForPOS
        /// in the same group goes to /ShopspService.
        /// </summary>
        public static readonly string QuickInventory = "/BusinessService/QuickInventory";
        public static readonly string QueryPdBatch = "/BusinessService/QueryPdBatch";
        public static readonly string PdEntry = "/BusinessService/PdEntry";
        public static readonly string QuerySpKcForPOS = "/ShopspService/QuerySpKcForPOS";

        public static readonly string AddPsck = "/PsService/AddPsck";

        public static readonly string AddSaleOrder = "/BusinessService/AddSaleOrder";
        public static readonly string SalesPurchase = "/BusinessService/SalesPurchase";

        /// <summary>
        /// From here most entries use /MemberService. The field usually repeats the last path
        /// segment, but MemberAdd, MemberEdit, MemberJftz, MemberJeCz and MemberChangePwd add a
        /// Member prefix that the path lacks, so searching for the path ending will not find these
        /// fields by name.
        /// </summary>
        public static readonly string JeConsume = "/MemberService/JeConsume";
        public static readonly string BaseQuery = "/MemberService/BaseQuery";
        public static readonly string CheckHY = "/MemberService/CheckHY";
        public static readonly string MemberAdd = "/MemberService/Add";
        public static readonly string MemberEdit = "/MemberService/Edit";
        public static readonly string MemberJftz = "/MemberService/Jftz";
        public static readonly string MemberJeCz = "/MemberService/JeCz";
        public static readonly string MemberCzQuery = "/MemberService/MemberCzQuery";
        public static readonly string PhoneVerify = "/MemberService/PhoneVerify";
        public static readonly string MemberChangePwd = "/MemberService/ChangePwd";

        public static readonly string CZZSJeQuery = "/MemberService/CZZSJeQuery";
        public static readonly string GetMemberCzRuleData = "/MemberService/GetMemberCzRuleData";
        public static readonly string GetParmByCode = "/MemberService/GetParmByCode";
        public static readonly string JeCL = "/MemberService/JeCL";
        public static readonly string JfdxQuery = "/MemberService/JfdxQuery";
        public static readonly string JfQuery = "/MemberService/JfQuery";
        public static readonly string Jfdx = "/MemberService/Jfdx";
        public static readonly string JfdxRefund = "/MemberService/JfdxRefund";
        /// <summary>
        /// The path differs from the JeConsumeAndJfdx entry further down only by the _Refund
        /// suffix, which appears in both the field name and the path.
        /// </summary>
        public static readonly string JeConsumeAndJfdx_Refund = "/MemberService/JeConsumeAndJfdx_Refund";
        /// <summary>
        /// AddPosLs, GetPosLsById and GetLsDataByTh share /LsService, a segment that recurs in many
        /// later groups.
        /// </summary>
        public static readonly string AddPosLs = "/LsService/AddPosLs";
        public static readonly string GetPosLsById = "/LsService/GetPosLsById";
        /// <summary>
        /// Named after its service segment rather than its operation; the path ends in the generic
        /// Get.
        /// </summary>
        public static readonly string ExchangeService = "/ExchangeService/Get";
        public static readonly string GetLsDataByTh = "/LsService/GetLsDataByTh";

        //2020/03/02新增优惠券
        public static readonly string GetAllByOrderInfo = "/Coupon/GetAllByOrderInfo";
        /// <summary>
        /// These coupon operations share the /Coupon segment, and their field names repeat the
        /// final path segment unchanged.
        /// </summary>
        public static readonly string GetCouponUserById = "/Coupon/GetCouponUserById";
        public static readonly string LockCoupon = "/Coupon/LockCoupon";
        public static readonly string UnLockCoupon = "/Coupon/UnLockCoupon";
        public static readonly string ConsumeById = "/Coupon/ConsumeById";
        /// <summary>
        /// The coupon segment is written in lowercase here while its neighbours use /Coupon, so a
        /// case-sensitive comparison of paths would treat them as different segments.
        /// </summary>
        public static readonly string UserCouponList = "/coupon/UserCouponList";
        public static readonly string NotAutomaticSendCoupon = "/Coupon/NotAutomaticSendCoupon";

        //代销
        public static readonly string AddMTdLs = "/lsservice/AddMTdLs";



        //损益
        public static readonly string AddSpTj = "/SpTjService/AddSpTj";
        /// <summary>
        /// 销售日报查询
        /// </summary>
        public static readonly string GetZBShopspLsTj = "/BusinessService/GetZBShopspLsTj";
        /// <summary>
        /// Placed after the sales report entry but routed to /ShopspService, not /BusinessService.
        /// </summary>
        public static readonly string UpdateShopSpPrice = "/ShopspService/UpdateShopSpPrice";
        //日志下载
        public static readonly string GetAll = "/LogDownloadService/GetAll";
        /// <summary>
        /// The log-download group spans two service segments. GetAll and UpdateLogDownload go to
        /// /LogDownloadService, while UploadFilesByLog goes to /Utility, the same segment as
        /// UploadFilesWithTokenAPI further down. The field GetAll has no service prefix, so its
        /// name alone does not show which service it targets.
        /// </summary>
        public static readonly string UploadFilesByLog = "/Utility/UploadFilesByLog";
        public static readonly string UpdateLogDownload = "/LogDownloadService/UpdateLogDownload";
        //会员门店积分线上抵现消费
        public static readonly string HyCreditConsume = "/MemberService/HyCreditConsume";

        //会员门店积分线上（积分抵现+消费）
        public static readonly string JeConsumeAndJfdx = "/MemberService/JeConsumeAndJfdx";

        //微信刷卡(会员多卡+多次卡)统一接口
        public static readonly string MoreCardsConsume = "/MemberService/MoreCardsConsume";
        /// <summary>
        /// Sits with the card-consume entry under /MemberService.
        /// </summary>
        public static readonly string GetHyIdByOpenId = "/MemberService/GetHyIdByOpenId";

        #region 盘亏
        /// <summary>
        /// 盘亏调整 单头保存
        /// </summary>
        public static readonly string AddLsjc = "/BusinessService/AddLsjc";
        /// <summary>
        /// 判断是否黑白红名单
        /// </summary>
        public static readonly string AddLsqh = "/BusinessService/AddLsqh";
        /// <summary>
        /// 盘亏调整 单据获取
        /// </summary>
        public static readonly string GetLsjcZb = "/BusinessService/GetLsjcZb";
        #endregion

        /// <summary>
        /// 小票中打印条码
        /// </summary>
        public static readonly string CreateBarcode = "/ShopspService/CreateBarcode";
        /// <summary>
        /// Shares /ShopspService with CreateBarcode; its path adds an AndBm suffix to that
        /// operation name.
        /// </summary>
        public static readonly string CreateBarcodeAndBm = "/ShopspService/CreateBarcodeAndBm";
        /// <summary>
        /// 新增商品档案卡
        /// </summary>
        public static readonly string ShopspAdd = "/ShopspService/Add";
        /// <summary>
        /// ShopspAdd above maps to the bare Add operation of /ShopspService, while AddSpfl keeps
        /// its own operation name as the field name.
        /// </summary>
        public static readonly string AddSpfl = "/ShopspService/AddSpfl";

        /// <summary>
        /// 获取供应商列表
        /// </summary>
        public static readonly string GetGysList = "/GysService/GetGysList";

        /// <summary>
        /// Pairs by name with ProcedureQuery near the top; both use /BusinessService.
        /// </summary>
        public static readonly string ProcedureOutQuery = "/BusinessService/ProcedureOutQuery";
        /// <summary>
        /// The four FaceService fields all route to /FaceService. FaceServiceIsOpen puts the
        /// service name first because its operation segment is only IsOpen.
        /// </summary>
        public static readonly string FaceServiceIsOpen = "/FaceService/IsOpen";
        public static readonly string GetFaceServiceNumber = "/FaceService/GetFaceServiceNumber";
        public static readonly string SubtractFaceServiceNumber = "/FaceService/SubtractFaceServiceNumber";
        public static readonly string AddLszdActiveRecord = "/FaceService/AddLszdActiveRecord";

        //声纹
        //会员声纹特征值注册
        public static readonly string HyFeatureRegister = "/HyFeatureService/Register";

        //获取声纹特征值信息
        public static readonly string HyFeatureGetData = "/HyFeatureService/GetData";

        /// <summary>
        /// 门店购计次卡接口
        /// </summary>
        public static readonly string TimesCardBuy = "/MemberService/TimesCardBuy";

        /// <summary>
        /// 门店计次卡退本金
        /// </summary>
        public static readonly string TimesCardTh = "/MemberService/TimesCardTh";

        /// <summary>
        /// 门店消费计次卡次数
        /// </summary>
        public static readonly string TimesCardConsume = "/MemberService/TimesCardConsume";

        /// <summary>
        /// 门店会员计时卡延期
        /// </summary>
        public static readonly string TimeCardDelay = "/MemberService/TimeCardDelay";

        /// <summary>
        /// 门店会员计时卡购买支付账期
        /// </summary>
        public static readonly string TimecardBuyPayInfo = "/MemberService/TimecardBuyPayInfo";

        /// <summary>
        /// 积分兑换查询对应的料品
        /// </summary>
        public static readonly string JfConvertSpQuery = "/MemberService/JfConvertSpQuery";
        /// <summary>
        /// 会员积分兑换
        /// </summary>
        public static readonly string JfEdit = "/MemberService/JfEdit";
        /// <summary>
        /// 上传积分兑换的商品流水
        /// </summary>
        public static readonly string UploadJfdhSpFlow = "/LsService/UploadJfdhSpFlow";
        
        /// <summary>
        /// 梳理积分兑现的列表
        /// </summary>
        public static readonly string GetJfDhList = "/LsService/GetJfDhList";

        /// <summary>
        /// 获取兑分数据信息
        /// </summary>
        public static readonly string GetJfDhOneData = "/LsService/GetJfDhOneData";


        /// <summary>
        /// 扣减会员积分余额 - 兑换礼品
        /// </summary>
        public static readonly string ExecuteJfdh = "/LsService/ExecuteJfdh";

        /// <summary>
        /// 获取单据对应的兑换的积分台账信息
        /// </summary>
        public static readonly string GetJfDhHyFlow = "/LsService/GetJfDhHyFlow";


        /// <summary>
        /// 会员门店等级升级
        /// </summary>
        public static readonly string GetHyUpgradeLevelForPos = "/MemberService/GetHyUpgradeLevelForPos";

        /// <summary>
        /// 会员升级判断阀值（老接口，5.6后不再使用）
        /// </summary>
        public static readonly string HyUpgradeLevelBeforeCheckForPos = "/MemberService/HyUpgradeLevelBeforeCheckForPos";

        /// <summary>
        /// 会员升级判断阀值
        /// </summary>
        public static readonly string NewHyUpgradeLevelForPos = "/MemberService/NewHyUpgradeLevelForPos";

        /// <summary>
        /// 会员升级推存
        /// </summary>
        public static readonly string HyUpgradeLevelForPos = "/MemberService/HyUpgradeLevelForPos";

        /// <summary>
        /// 会员门店月度核查
        /// </summary>
        public static readonly string MonthCanPayToCheck = "/MemberService/MonthCanPayToCheck";

        /// <summary>
        /// 获取门店参数
        /// </summary>
        public static readonly string GetShopParm = "/ShopService/GetShopParm";

        /// <summary>
        /// 获取租户配置
        /// </summary>
        public static readonly string GetMasterUserParm = "/SystemService/GetMasterUserParm";

        /// <summary>
        /// 获取pos配置
        /// </summary>
        public static readonly string GetPosParm = "/SystemService/GetPosParm";

        /// <summary>
        /// 获取授权功能
        /// </summary>
        public static readonly string GetPosUserFunction = "/SystemService/GetPosUserFunction";

        /// <summary>
        /// Shares the /SystemService segment with the parameter and function lookup entries above
        /// it.
        /// </summary>
        public static readonly string GetLoginedSystemData = "/SystemService/GetLoginedSystemData";

        /// <summary>
        /// 逐笔单据 - 定版
        /// </summary>
        public static readonly string PaymentReceipt = "/BusinessService/PaymentReceipt";

        //贵金属调价相关接口
        public static readonly string UploadShopPayment = "/BusinessService/UploadShopPayment";

        //大赢家小票排版
        public static readonly string PrintTplService = "/PrintTplService/GetList";


        /// <summary>
        /// 身份证识别,使用云端标签
        /// </summary>
        public static readonly string UploadFilesWithTokenAPI = "/Utility/UploadFilesWithTokenAPI";

        //库存查询
        public static readonly string GetShopspBynlast = "/ShopspService/GetShopspBynlast";

        //特殊日志上传
        public static readonly string UploadSpecialLog = "/LogService/AddPosSpeciallog";

        /// <summary>
        /// 线上下单上传POS_20230522新增
        /// </summary>
        public static readonly string AddPosOrder = "/PosMQService/AddPosOrder";

        /// <summary>
        /// 获取当前系统时间
        /// </summary>
        public static readonly string GetSystemTime = "/SystemService/GetSystemTime";

        /// <summary>
        /// 新增或保存快捷方式
        /// </summary>
        public static readonly string AddShortkeys = "/SystemService/AddShortkeys";

        /// <summary>
        /// 获取快捷方式
        /// </summary>
        public static readonly string GetShortkeys = "/SystemService/GetShortkeys";

        /// <summary>
        /// 保存商品快捷方式列表
        /// </summary>
        public static readonly string SaveSpShortKeyList = "/SystemService/SaveSpShortKeyList";

        /// <summary>
        /// 获取商品快捷方式列表
        /// </summary>
        public static readonly string GetSpShortKeyList = "/SystemService/GetSpShortKeyList";

        //20230925新增抖音团购
        /// <summary>
        /// 抖音券核销判断
        /// </summary>
        public static readonly string CheckCoupon = "/DouYinClientService/CheckCoupon";
        /// <summary>
        /// 抖音券核销通知
        /// </summary>
        public static readonly string AuditCoupon = "/DouYinClientService/AuditCoupon";
        /// <summary>
        /// 抖音券核销刷新
        /// </summary>
        public static readonly string RefreshCoupon = "/DouYinClientService/RefreshCoupon";
        /// <summary>
        /// 抖音券核销取消
        /// </summary>
        public static readonly string CancelCoupon = "/DouYinClientService/CancelCoupon";

        /// <summary>
        /// 获取微信销售小票开通认证信息
        /// </summary>
        public static readonly string WechatAuthInfo = "http://im.pos-vendor.example/Open/GetWechatV3AuthInfo";
        /// <summary>
        /// Like WechatAuthInfo above, this is a complete URL rather than a relative path. It is an
        /// HTTPS address on the WeChat Pay v3 merchant API, so putting a base address in front of
        /// it would not give a working address.
        /// </summary>
        public static readonly string WechatUploadTicke = "https://api.mch.weixin.qq.com/v3/marketing/shopping-receipt/shoppingreceipts";

        /// <summary>
        /// Returns to the relative /LsService form used by most entries.
        /// </summary>
        public static readonly string GetDictData = "/LsService/GetDictData";

        //迈活-统一业务模式-
        public static readonly string MsfMerchantCheck = "/SystemService/MsfMerchantCheck";

        /// <summary>
        /// 促销价格维度核销统计报表
        /// </summary>
        public static readonly string AddPromoteShopUsage = "/PromoteService/AddPromoteShopUsage";

        //2025-02-25优惠券
        public static readonly string QueryHadSendedCouponForLsdd = "/Coupon/QueryHadSendedCouponForLsdd";
        /// <summary>
        /// Listed with the coupon query but routed to /LsService, not /Coupon.
        /// </summary>
        public static readonly string GetPageLsDataList = "/LsService/GetPageLsDataList";

        //自助核销-2025-04-23
        /// <summary>
        /// 商品核销锁单
        /// </summary>
        public static readonly string Lockzkm = "/PromoteService/Lockzkm";
        /// <summary>
        /// 商品核销解锁
        /// </summary>
        public static readonly string UnLockzkm = "/PromoteService/UnLockzkm";
        /// <summary>
        /// 商品核销消费
        /// </summary>
        public static readonly string Consumezkm = "/PromoteService/Consumezkm";

        //2025-05-12 is平台账户的接口
        public static readonly string IsPlatform = "/Manager/IsPlatform";

        //语言包维护接口2025-06-3
        public static readonly string LangGetPageList = "/LangPackService/GetPageList";
        /// <summary>
        /// The language-pack fields put Lang before the operation names of /LangPackService.
        /// LangGet and LangGetV2 point at two separate operations, Get and GetV2, that exist side
        /// by side.
        /// </summary>
        public static readonly string LangGetSystemList = "/LangPackService/GetSystemList";
        public static readonly string LangGet = "/LangPackService/Get";
        public static readonly string LangGetV2 = "/LangPackService/GetV2";
        public static readonly string LangSave = "/LangPackService/Save";
        public static readonly string LangDel = "/LangPackService/Del";
        public static readonly string LangModifyName = "/LangPackService/ModifyName";
        public static readonly string LangGetListDataByIds = "/LangPackService/GetListDataByIds";

        /// <summary>
        /// 获取称金折金比
        /// </summary>
        public static readonly string GetSPCashRule = "/ShopspService/GetSPCashRule";
        /// <summary>
        /// POS批量折金称金
        /// </summary>
        public static readonly string BatchAddSPCapCash = "/BusinessService/BatchAddSPCapCash";


        /// <summary>
        /// 商品消售汇总表数据
        /// </summary>
        public static readonly string GetSpxshzReportData = "/MircoLsReportService/SpxshzReportApi";

        /// <summary>
        /// 商品消售汇总表数据
        /// </summary>
        public static readonly string GetSkhzReportAdlApi = "/MircoLsReportService/SkhzReportAdlApi";

        /// <summary>
        /// AlipaySnService 添加支付宝SN码参数
        /// </summary>
        public static readonly string AlipaySnService_Add = "/AlipaySnService/Add";

        //api转业马
        public static readonly string ym_personCardInfo = "/yemaapi/card/personCardInfo";
        /// <summary>
        /// The ym_ fields have three path segments under /yemaapi/card instead of the usual two,
        /// and keep snake-case field names. The zw_ fields below are likewise deeper, under
        /// /consume/cashierMachine.
        /// </summary>
        public static readonly string ym_smartPay = "/yemaapi/card/smartPay";
        public static readonly string ym_backAccount = "/yemaapi/card/backAccount";

        /// <summary>
        /// 智网
        /// </summary>
        public static readonly string zw_deduction = "/consume/cashierMachine/deduction";
        /// <summary>
        /// 智网
        /// </summary>
        public static readonly string zw_refund = "/consume/cashierMachine/refund";

        /// <summary>
        /// 保存支付宝-黄金回收押金支付回调信息接口
        /// </summary>
        public static readonly string AddGoodsPay = "/GoodsPayService/AddGoodsPay";

        /// <summary>
        /// 云喇叭      
        /// </summary>
        /// 获取公告通知列表
        public static readonly string GetNotification = "/SystemService/GetNotification";
        // 设置公告通知已读状态
        public static readonly string SetNotifyStateWithRead = "/SystemService/SetNotifyStateWithRead";
        // 云喇叭 获取未读公告通知条数
        public static readonly string GetUnReadNotifyCountNew = "/SystemService/GetUnReadNotifyCountNew";

        //私域临时单据详情地址
        public static readonly string spsy_detail = "/spsy/detail";


        /// <summary>
        /// Has no group comment of its own and uses /LsService like the delivery-order entries that
        /// follow.
        /// </summary>
        public static readonly string UploadHxData = "/LsService/UploadHxData";


        //外送单
        public static readonly string QueryLsddCountNew = "/LsService/QueryLsddCountNew";
        /// <summary>
        /// These order-list entries share /LsService with QueryLsddCountNew above them.
        /// </summary>
        public static readonly string QueryLsddList = "/LsService/QueryLsddList";
        public static readonly string ChangeLsddStateOperat = "/LsService/ChangeLsddStateOperat";

        /// <summary>
        /// The Wsc entries all sit under /LsService. Tuikuan has Do and Refuse operations, and
        /// Tuihuo has Begin, Refuse and Completed operations.
        /// </summary>
        public static readonly string GetWscLsPageList = "/LsService/GetWscLsPageList";
        public static readonly string GetWscLsInfo = "/LsService/GetWscLsInfo";
        public static readonly string QueryWscddPsyfState = "/LsService/QueryWscddPsyfState";
        public static readonly string DoWscTuikuan = "/LsService/DoWscTuikuan";
        public static readonly string RefuseWscTuikuan = "/LsService/RefuseWscTuikuan";
        public static readonly string BeginWscTuihuo = "/LsService/BeginWscTuihuo";
        public static readonly string RefuseWscTuihuo = "/LsService/RefuseWscTuihuo";
        public static readonly string CompletedWscTuihuo = "/LsService/CompletedWscTuihuo";
    }
}
