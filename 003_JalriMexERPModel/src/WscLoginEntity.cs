namespace JalriMex.ERP.Model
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
}
