/*
 * Collects the relative request paths of server endpoints, one static readonly string per action.
 * Every path begins with a slash and has two segments, service then action. None includes a scheme
 * or host, so a caller has to join it to a base address. Most paths use PascalCase, but the
 * scalemanagerservice ones are lowercase. Some member names differ from their action:
 * ScaleManagerService_AddOrEdit points at batchsave, and GetFileList points at
 * /DbConnFileService/GetList. Because these are static readonly fields rather than const, other
 * assemblies read the value at run time instead of compiling it in.
 */
namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// A static class with only fixed strings and no other state. A new endpoint is added as
    /// another public static readonly field in the same two-segment form.
    /// </summary>
    public static class ApiUrl
    {
        /// <summary>
        /// 账户服务登陆
        /// </summary>
        public static readonly string AccountService_Login = "/AccountService/Login";

        /// <summary>
        /// 模板服务GetPageList
        /// </summary>
        public static readonly string TemplateService_GetPageList = "/TemplateService/GetPageList";

        /// <summary>
        /// 模板服务保存
        /// </summary>
        public static readonly string TemplateService_Save = "/TemplateService/Save";

        /// <summary>
        /// 模板服务删除
        /// </summary>
        public static readonly string TemplateService_Delete = "/TemplateService/Delete";

        /// <summary>
        /// 资源服务GetPageList
        /// </summary>
        public static readonly string ResourceService_GetPageList = "/ResourceService/GetPageList";

        /// <summary>
        /// 获取唯一识别码
        /// </summary>
        public static readonly string Home_GetUniqueID = "/Home/GetUniqueID";

        /// <summary>
        /// 同城代购读取系统参数
        /// </summary>
        public static readonly string ThirdService_GetAppSetting = "/ThirdService/GetAppSetting";

        /// <summary>
        /// 注册服务
        /// </summary>
        public static readonly string MQTTService_Register = "/MQTTService/Register";

        /// <summary>
        /// 同步门店服务
        /// </summary>
        public static readonly string ThirdService_SyncShop = "/ThirdService/SyncShop";

        /// <summary>
        /// 同步门店商品服务
        /// </summary>
        public static readonly string ThirdService_SyncShopSp = "/ThirdService/SyncShopSp";

        /// <summary>
        /// 同步门店商品服务V2
        /// </summary>
        public static readonly string ThirdService_SyncShopSpV2 = "/ThirdService/SyncShopSpV2";

        /// <summary>
        /// 检查mqtt连接
        /// </summary>
        public static readonly string MQTTService_CheckService = "/MQTTService/CheckService";

        /// <summary>
        /// 本地服务接口上报服务地址
        /// </summary>
        public static readonly string LocalSvcService_Register = "/LocalSvcService/Register";

        /// <summary>
        /// 上报本地接口已经启动
        /// </summary>
        public static readonly string LocalSvcService_Check = "/LocalSvcService/Check";

        /// <summary>
        /// 获取服务器当前时间
        /// </summary>
        public static readonly string SystemService_GetSystemtime = "/SystemService/GetSystemtime";

        /// <summary>
        /// Path of the Query action on ClientVersionService. Like its neighbours, it is relative
        /// and needs a base address in front of it.
        /// </summary>
        public static readonly string ClientVersionService_Query = "/ClientVersionService/Query";

        /// <summary>
        /// 合作方获取用户商铺信息
        /// </summary>
        public static readonly string GetUserInfo = "/CyTP/GetUserInfo";

        /// <summary>
        /// 获取商品(只下载状态正常的商品，包含称重商品信息)
        /// </summary>
        public static readonly string GetGoodList = "/CyTPService/GetGoodList";

        #region 第三方硬件服务
        /// <summary>
        /// 秤设备管理服务
        /// </summary>
        public static readonly string ScaleManagerService_List = "/scalemanagerservice/list";

        /// <summary>
        /// 批量保存第三方硬件
        /// </summary>
        public static readonly string ScaleManagerService_AddOrEdit = "/scalemanagerservice/batchsave";

        /// <summary>
        /// 获取第三方硬件品牌类型
        /// </summary>
        public static readonly string ScaleManagerService_GetBrandTypeList = "/scalemanagerservice/getbrandtypelist";
        #endregion

        /// <summary>
        /// 查询商品销售统计
        /// </summary>
        public static readonly string BusinessService_GetSptjList = "/BusinessService/GetSptjList";

        /// <summary>
        /// 第三方登陆
        /// </summary>
        public static readonly string AccountService_ThirdLogin = "/AccountService/ThirdLogin";
        /// <summary>
        /// 获取一段时间的商品列表
        /// </summary>
        public static readonly string ShopspService_GetShopspBynlast = "/ShopspService/GetShopspBynlast";

        /// <summary>
        /// 获取文件列表
        /// </summary>
        public static readonly string GetFileList = "/DbConnFileService/GetList";

        /// <summary>
        /// 外部会员登陆
        /// </summary>
        public static readonly string ExternalService_GetUserInfo = "/ExternalService/GetUserInfo";
        /// <summary>
        /// 3.10.7商品详情接口(最新)
        /// </summary>
        public static readonly string ExternalService_GetItemData = "/ExternalService/GetItemData";
        /// <summary>
        /// 3.10.6总部商品分类(最新)
        /// </summary>
        public static readonly string ExternalService_GetCategoryData = "/ExternalService/GetCategoryData";
    }
}
