namespace JalriMex.ERP.Utility
{
    /// <summary>
    /// 接口地址（相对地址，SSO 的以 SSOURL 为前缀，其余以登录返回的 busin_url 为前缀）
    /// </summary>
    public static class ApiUrl
    {
        /// <summary>
        /// 新增销售订单
        /// </summary>
        public static readonly string BusinessService_AddSaleOrder = "/BusinessService/AddSaleOrder";

        /// <summary>
        /// 门店商品调价列表
        /// </summary>
        public static readonly string BusinessService_GetShopSpTjList = "/BusinessService/GetShopSpTjList";

        /// <summary>
        /// 商品库存及销售数据
        /// </summary>
        public static readonly string BusinessService_GetSpKc_SaleData = "/BusinessService/GetSpKc_SaleData";

        /// <summary>
        /// 商品调价单列表
        /// </summary>
        public static readonly string BusinessService_GetSptjList = "/BusinessService/GetSptjList";

        /// <summary>
        /// 存储过程查询
        /// </summary>
        public static readonly string BusinessService_ProcedureQuery = "/BusinessService/ProcedureQuery";

        /// <summary>
        /// 采购收货
        /// </summary>
        public static readonly string BusinessService_PurchaseReceipt = "/BusinessService/PurchaseReceipt";

        /// <summary>
        /// 生成条码和编码
        /// </summary>
        public static readonly string CreateBarcodeAndBm = "/ShopspService/CreateBarcodeAndBm";

        /// <summary>
        /// 生成条码
        /// </summary>
        public static readonly string CreateBarcodeFromMirco = "/MircoSpService/CreateBarcode";

        /// <summary>
        /// 数据交换下载
        /// </summary>
        public static readonly string ExchangeService_Get = "/ExchangeService/Get";

        /// <summary>
        /// 获取零售终端
        /// </summary>
        public static readonly string GetPosLszd = "/SystemService/GetPosLszd";

        /// <summary>
        /// 按条码取商品
        /// </summary>
        public static readonly string GetShopspByBarcode = "/ShopspService/GetShopspByBarcode";

        /// <summary>
        /// 供应商商品报价
        /// </summary>
        public static readonly string GysShopspDJ = "/GysService/GysShopspDJ";

        /// <summary>
        /// 零售终端注册
        /// </summary>
        public static readonly string LszdRegister = "/SystemService/LszdRegister";

        /// <summary>
        /// 订货单新增
        /// </summary>
        public static readonly string MircoDhService_AddDh = "/MircoDhService/AddDh";

        /// <summary>
        /// 订货单生成单号
        /// </summary>
        public static readonly string MircoDhService_CreateDh = "/MircoDhService/CreateDh";

        /// <summary>
        /// 订货单删除
        /// </summary>
        public static readonly string MircoDhService_DelDh = "/MircoDhService/DelDh";

        /// <summary>
        /// 订货单修改
        /// </summary>
        public static readonly string MircoDhService_EditDh = "/MircoDhService/EditDh";

        /// <summary>
        /// 订货单明细
        /// </summary>
        public static readonly string MircoDhService_GetDhDetailData = "/MircoDhService/GetDhDetailData";

        /// <summary>
        /// 订货单列表
        /// </summary>
        public static readonly string MircoDhService_GetDhListData = "/MircoDhService/GetDhListData";

        /// <summary>
        /// 订货单审核
        /// </summary>
        public static readonly string MircoDhService_ShDh = "/MircoDhService/ShDh";

        /// <summary>
        /// 订货单作废
        /// </summary>
        public static readonly string MircoDhService_StopDh = "/MircoDhService/StopDh";

        /// <summary>
        /// 供应商新增
        /// </summary>
        public static readonly string MircoGysService_AddGys = "/MircoGysService/AddGys";

        /// <summary>
        /// 供应商删除
        /// </summary>
        public static readonly string MircoGysService_DelGys = "/MircoGysService/DelGys";

        /// <summary>
        /// 供应商修改
        /// </summary>
        public static readonly string MircoGysService_EditGys = "/MircoGysService/EditGys";

        /// <summary>
        /// 供应商分类列表
        /// </summary>
        public static readonly string MircoGysService_GetGysflListData = "/MircoGysService/GetGysflListData";

        /// <summary>
        /// 采购订单明细
        /// </summary>
        public static readonly string MircoJhService_CgOrderDetail = "/MircoJhService/CgOrderDetail";

        /// <summary>
        /// 采购订单查询
        /// </summary>
        public static readonly string MircoJhService_CgOrderSearch = "/MircoJhService/CgOrderSearch";

        /// <summary>
        /// 采购单生成单号
        /// </summary>
        public static readonly string MircoJhService_CreateDH = "/MircoJhService/CreateDH";

        /// <summary>
        /// 采购收货修改
        /// </summary>
        public static readonly string MircoJhService_ModifyPurchaseReceipt = "/MircoJhService/ModifyPurchaseReceipt";

        /// <summary>
        /// 采购收货审核
        /// </summary>
        public static readonly string MircoJhService_ShJhPurchaseReceipt = "/MircoJhService/ShJhPurchaseReceipt";

        /// <summary>
        /// 采购收货作废
        /// </summary>
        public static readonly string MircoJhService_StopJhPurchaseReceipt = "/MircoJhService/StopJhPurchaseReceipt";

        /// <summary>
        /// 配送申请复制
        /// </summary>
        public static readonly string MircoPssqService_CopyPssq = "/MircoPssqService/CopyPssq";

        /// <summary>
        /// 配送申请删除
        /// </summary>
        public static readonly string MircoPssqService_DelPssq = "/MircoPssqService/DelPssq";

        /// <summary>
        /// 配送申请修改
        /// </summary>
        public static readonly string MircoPssqService_EditPssq = "/MircoPssqService/EditPssq";

        /// <summary>
        /// 配送申请明细
        /// </summary>
        public static readonly string MircoPssqService_GetPssqDetailData = "/MircoPssqService/GetPssqDetailData";

        /// <summary>
        /// 配送申请列表
        /// </summary>
        public static readonly string MircoPssqService_GetPssqListData = "/MircoPssqService/GetPssqListData";

        /// <summary>
        /// 配送申请审核
        /// </summary>
        public static readonly string MircoPssqService_ShPssq = "/MircoPssqService/ShPssq";

        /// <summary>
        /// 配送申请作废
        /// </summary>
        public static readonly string MircoPssqService_StopPssq = "/MircoPssqService/StopPssq";

        /// <summary>
        /// 调价单生成单号
        /// </summary>
        public static readonly string MircoSpService_CreateDH = "/MircoSpService/CreateDH";

        /// <summary>
        /// 调价单明细
        /// </summary>
        public static readonly string MircoSpService_GetOneSptjData = "/MircoSpService/GetOneSptjData";

        /// <summary>
        /// 商品调价
        /// </summary>
        public static readonly string MircoSpService_Sptj = "/MircoSpService/Sptj";

        /// <summary>
        /// 采购退货新增
        /// </summary>
        public static readonly string MircoThService_AddTh = "/MircoThService/AddTh";

        /// <summary>
        /// 采购退货生成单号
        /// </summary>
        public static readonly string MircoThService_CreateDh = "/MircoThService/CreateDh";

        /// <summary>
        /// 采购退货删除
        /// </summary>
        public static readonly string MircoThService_DelTh = "/MircoThService/DelTh";

        /// <summary>
        /// 采购退货修改
        /// </summary>
        public static readonly string MircoThService_EditTh = "/MircoThService/EditTh";

        /// <summary>
        /// 采购退货明细
        /// </summary>
        public static readonly string MircoThService_GetThDetailData = "/MircoThService/GetThDetailData";

        /// <summary>
        /// 采购退货列表
        /// </summary>
        public static readonly string MircoThService_GetThListData = "/MircoThService/GetThListData";

        /// <summary>
        /// 采购退货审核
        /// </summary>
        public static readonly string MircoThService_ShTh = "/MircoThService/ShTh";

        /// <summary>
        /// 商品批量新增
        /// </summary>
        public static readonly string MultAddShopsp = "/ShopspService/MultAddShopsp";

        /// <summary>
        /// 单点登录
        /// </summary>
        public static readonly string SSOLogin = "/AccountService/SSOLogin";

        /// <summary>
        /// 门店注册
        /// </summary>
        public static readonly string ShopRegister = "/SystemService/ShopRegister";

        /// <summary>
        /// 商品新增（微商城）
        /// </summary>
        public static readonly string ShopspAdd = "/MircoSpService/AddSp";

        /// <summary>
        /// 商品删除（微商城）
        /// </summary>
        public static readonly string ShopspDelete = "/MircoSpService/DelSp";

        /// <summary>
        /// 商品修改（微商城）
        /// </summary>
        public static readonly string ShopspModify = "/MircoSpService/EditSp";

        /// <summary>
        /// 商品改价
        /// </summary>
        public static readonly string ShopspService_UpdateShopSpPrice = "/ShopspService/UpdateShopSpPrice";

        /// <summary>
        /// 上传文件
        /// </summary>
        public static readonly string UploadFilesWithTokenAPI = "/Utility/UploadFilesWithTokenAPI";

        /// <summary>
        /// 销售订单修改
        /// </summary>
        public static readonly string MircoXsService_EditXs = "/MircoXsService/EditXs";

        /// <summary>
        /// 销售订单审核
        /// </summary>
        public static readonly string MircoXsService_ShXs = "/MircoXsService/ShXs";

        /// <summary>
        /// 销售订单作废
        /// </summary>
        public static readonly string MircoXsService_StopXs = "/MircoXsService/StopXs";

        /// <summary>
        /// 商品分类保存
        /// </summary>
        public static readonly string ShopspService_SaveSpfl = "/ShopspService/SaveSpfl";

        /// <summary>
        /// 商品分类删除
        /// </summary>
        public static readonly string ShopspService_DelSpfl = "/ShopspService/DelSpfl";

        /// <summary>
        /// 商品单位新增
        /// </summary>
        public static readonly string ShopspService_SaveDw = "/ShopspService/SaveDw";

        /// <summary>
        /// 商品单位删除
        /// </summary>
        public static readonly string ShopspService_DelDw = "/ShopspService/DelDw";
    }
}
