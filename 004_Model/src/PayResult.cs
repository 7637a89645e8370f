namespace Model
{
    /// <summary>
    /// Payment center reply. state "0" means success; check it before trade_state. total_fee is an
    /// int, unlike PayResultQuery where it is a string.
    /// </summary>
    public class PayResult
    {
        /// <summary>
        /// 微信appid
        /// </summary>
        public string appid { get; set; }

        /// <summary>
        /// 返回0表示成功，其它失败
        /// </summary>
        public string state { get; set; }

        /// <summary>
        /// 返回码【值参考支付中心】
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// SUCCESS/FAIL
        /// </summary>
        public string trade_state { get; set; }

        /// <summary>
        /// 商户号
        /// </summary>
        public string mch_id { get; set; }

        /// <summary>
        /// 服务端单号
        /// </summary>
        public string out_trade_no { get; set; }

        /// <summary>
        /// 附属信息[交易状态=PAYERROR 不返回]
        /// </summary>
        public string pay_info { get; set; }

        /// <summary>
        /// 拉起支付控件地址
        /// </summary>
        public string pay_url { get; set; }

        /// <summary>
        /// 微信用户扫码：二维码图片; 支付宝，银联扫码：二维码url
        /// </summary>
        public string code_img_url { get; set; }

        /// <summary>
        /// PAYING时该字段有值，刷卡支付交易中需要查询交易状态或者撤销,该值传入后台查询
        /// </summary>
        public string code_url { get; set; }

        /// <summary>
        /// 随机字符串
        /// </summary>
        public string nonce_str { get; set; }

        /// <summary>
        /// 总金额
        /// </summary>
        public int total_fee { get; set; }

        /// <summary>
        /// 支付宝认证授权信息
        /// </summary>
        public string authinfo { get; set; }

        /// <summary>
        /// 有效时间[单位：秒]
        /// </summary>
        public int expires_in { get; set; }

        /// <summary>
        /// 微信子商户号
        /// </summary>
        public string sub_mch_id { get; set; }
    }

    /// <summary>
    /// Query reply. trade_state PAYING means not final: query again or cancel, do not treat it as
    /// failed.
    /// </summary>
    public class PayResultQuery
    {
        /// <summary>
        /// 返回0表示成功 1表示失败 2表示撤销
        /// </summary>
        public string state { get; set; }

        /// <summary>
        /// 返回码【值参考支付中心】
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// SUCCESS/REFUND/NOTPAY/CLOSED/PAYERROR/REVOKED/PAYING
        /// </summary>
        public string trade_state { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 通讯ID
        /// </summary>
        public string ReqId { get; set; }

        /// <summary>
        /// 商户号[二级商户可忽略]
        /// </summary>
        public string mch_id { get; set; }

        /// <summary>
        /// 服务商模式下的子商户公众账号ID
        /// </summary>
        public string sub_appid { get; set; }

        /// <summary>
        /// 终端用户的openid[汇付]
        /// </summary>
        public string sub_openid { get; set; }

        /// <summary>
        /// 交易流水号
        /// </summary>
        public string transaction_id { get; set; }

        /// <summary>
        /// 渠道交易流水号
        /// </summary>
        public string out_transaction_id { get; set; }

        /// <summary>
        /// 自定义的商户单号
        /// </summary>
        public string out_trade_no { get; set; }

        /// <summary>
        /// 原始交易支付金额
        /// </summary>
        public string base_fee { get; set; }

        /// <summary>
        /// 交易支付金额
        /// </summary>
        public string total_fee { get; set; }

        /// <summary>
        /// 代金券金额
        /// </summary>
        public string coupon_fee { get; set; }

        /// <summary>
        /// 交易时间
        /// </summary>
        public string time_end { get; set; }

        /// <summary>
        /// 随机字符串
        /// </summary>
        public string nonce_str { get; set; }

        /// <summary>
        /// 客户标识，直连商户默认传入空值
        /// </summary>
        public string buyer_user_id { get; set; }

        /// <summary>
        /// 交易类型
        /// </summary>
        public string trade_type { get; set; }

        /// <summary>
        /// 支付类型
        /// </summary>
        public string paytype { get; set; }

        /// <summary>
        /// 支付年月限(格式如：201710)
        /// </summary>
        public string ymd { get; set; }

        /// <summary>
        /// 微信支付商户号
        /// </summary>
        public string wx_mch_id { get; set; }

        /// <summary>
        /// 微信支付子商户号
        /// </summary>
        public string wx_sub_mch_id { get; set; }

        /// <summary>
        /// 签名
        /// </summary>
        public string sign { get; set; }
    }

    /// <summary>
    /// state "2" means the reply arrived but could not be parsed, which is different from a failed
    /// request.
    /// </summary>
    public class WechatV3Model
    {
        /// <summary>
        /// 返回0表示成功，返回1表示查询失败/接口响应失败，返回2表示解析失败
        /// </summary>
        public string state { get; set; }

        /// <summary>
        /// 返回码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 通讯Id
        /// </summary>
        public string ReqId { get; set; }

        /// <summary>
        /// 授权信息
        /// </summary>
        public AuthInfoentity AuthInfo { get; set; }
    }

    /// <summary>
    /// The pieces used to build a WeChat Pay v3 signed request; body and timestamp must match what
    /// was signed.
    /// </summary>
    public class AuthInfoentity
    {
        public string sign_data { get; set; }

        /// <summary>
        /// 微信支付商户号
        /// </summary>
        public string mchid { get; set; }
        /// <summary>
        /// Request path and method that the signature covers.
        /// </summary>
        public string path { get; set; }
        public string wechat_serial_no { get; set; }
        public string method { get; set; }
        public string authorization { get; set; }
        public string nonce { get; set; }
        public string serial_no { get; set; }
        public string body { get; set; }
        public string timestamp { get; set; }

        /// <summary>
        /// 微信特约商户号
        /// </summary>
        public string transaction_sub_mchid { get; set; }
    }

    /// <summary>
    /// 缓存微信返回的信息
    /// </summary>
    public class WxPayResult
    {
        /// <summary>
        /// 交易流水
        /// </summary>
        public string dh { get; set; }
        /// <summary>
        /// 第三方交易号【微信交易号】
        /// </summary>
        public string out_transaction_id { get; set; }
        /// <summary>
        /// 微信sub_openid
        /// </summary>
        public string sub_openid { get; set; }
        /// <summary>
        /// 微信子商户号
        /// </summary>
        public string wx_sub_mch_id { get; set; }
        /// <summary>
        /// 微信支付商户号，如果请求没返回mch_id，则此字段和wx_sub_mch_id字段一样
        /// </summary>
        public string wx_mch_id { get; set; }

        /// <summary>
        /// Raw mch_id next to wx_mch_id; wx_mch_id falls back to wx_sub_mch_id when the reply has
        /// no mch_id.
        /// </summary>
        public string mch_id { get; set; }
    }

    /// <summary>
    /// 商品列表传的参数
    /// </summary>
    public class PayGoods
    {
        /// <summary>
        /// 商品编号
        /// </summary>
        public string goods_id { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        public int quantity { get; set; }
        /// <summary>
        /// 商品价格（单位：分）
        /// </summary>
        public int price { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string goods_name { get; set; }
    }
}
