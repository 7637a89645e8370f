using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 登入后下发信息
    /// </summary>
  public  class WscLoginEntity
    {
        /// <summary>
        /// 手机
        /// </summary>
        public string phone { get; set; }

        /// <summary>
        /// 收银员ID
        /// </summary>
        public string id_cyuser { get; set; }

        /// <summary>
        /// 主账户ID
        /// </summary>
        public string id_user { get; set; }

        /// <summary>
        /// 是否系统管理员
        /// </summary>
        public string is_sysmanager { get; set; }

        /// <summary>
        /// 工作店铺ID
        /// </summary>
        public string id_shop_master { get; set; }

        /// <summary>
        /// 管理模式 0 单店 1 连锁
        /// </summary>
        public int flag_type_shop { get; set; }

        /// <summary>
        /// 是否为帐号管理员
        /// </summary>
        public int flag_master { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// 产品版本
        /// </summary>
        public string version { get; set; }

        /// <summary>
        /// PC端显示版本
        /// </summary>
        public string bm_shop { get; set; }

        /// <summary>
        /// 行业项，00通用版，01批发，02超市，03便利店/小超市，04快消（飘柔），05母婴店，06个体零售，07中小零售，08女装
        /// </summary>
        public int flag_industry { get; set; }

        /// <summary>
        /// Uncommented login field; it is kept as the server sends it.
        /// </summary>
        public int size { get; set; }

        /// <summary>
        /// Null if the login response has no shop block, so check before reading mc.
        /// </summary>
        public Id_shop_info id_shop_info { get; set; }
    }

    public class Id_shop_info 
    {
        /// <summary>
        /// 店铺全称
        /// </summary>
        public string mc { get; set; }
    }

    /// <summary>
    /// Delayed receipt printing after POS payment. The pay type list has a default at construction
    /// and is a public field, not a property, so serializers that handle only properties will skip
    /// it.
    /// </summary>
    public class PosPrintDelay
    {
        /// <summary>
        /// POS支付延时打印
        /// </summary>
        public bool is_open_pos_ysdy { get; set; }
        /// <summary>
        /// POS支付延时打印 uncode
        /// </summary>
        public string pos_ysdy_unmc { get; set; }
        /// <summary>
        /// POS支付延时打印 times
        /// </summary>
        public int pos_ysdy_seconds { get; set; }
        /// <summary>
        /// POS支付延时打印shoot
        /// </summary>
        public int pos_ysdy_zb { get; set; }
        /// <summary>
        /// POS支付延时打印paytype
        /// </summary>
        public List<int> pos_ysdy_paytype = new List<int>() { 1, 3, 4, 5, 6, 7, 8, 9, 11, 12, 44, 66, 77, 88 };
    }

    /// <summary>
    /// 一卡通参数模型
    /// </summary>
    public class YktParamModel
    {
        /// <summary>
        /// 是否启用一卡通
        /// </summary>
        public string ykt_enable { get; set; }
        /// <summary>
        /// 设备号
        /// </summary>
        public string ykt_deviceno { get; set; }
        /// <summary>
        /// 通讯协议类型
        /// </summary>
        public string ykt_prot { get; set; }
        /// <summary>
        /// 通讯参数
        /// </summary>
        public string ykt_parm { get; set; }
        /// <summary>
        /// 接口平台地址
        /// </summary>
        public string ykt_url { get; set; }
        /// <summary>
        /// 接口平台密钥
        /// </summary>
        public string ykt_secret { get; set; }
        /// <summary>
        /// 签名字段顺序
        /// </summary>
        public string ykt_pp { get; set; }
    }
}
