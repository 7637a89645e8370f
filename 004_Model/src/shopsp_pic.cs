using System.Drawing;
using System.Xml.Serialization;

namespace Model
{
    /// <summary>
    /// ai专用
    /// </summary>
    public class shopsp_ai_setting
    {

        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 商品单价
        /// </summary>
        public decimal dj { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; }
        /// <summary>
        /// barcode
        /// </summary>
        public string barcode { get; set; }

        /// <summary>
        /// picname
        /// </summary>
        public string picname { get; set; }
    }
    /// <summary>
    /// ai专用
    /// </summary>
    public class ai_account
    {

        /// <summary>
        /// 用户名
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string password { get; set; }


        /// <summary>
        /// id_cyuser
        /// </summary>
        public string id_cyuser { get; set; }

        /// <summary>
        /// id_masteruser
        /// </summary>
        public string id_masteruser { get; set; }

        /// <summary>
        /// id_shop
        /// </summary>
        public string id_shop { get; set; }

        /// <summary>
        /// id_lszd
        /// </summary>
        public string id_lszd { get; set; }
    }

    /// <summary>
    /// ai专用
    /// </summary>
    public class shopsp_ai
    {
        /// <summary>
        /// 商品名称(命名方法:id.jpg)，是商品ID
        /// key='traindata'
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 相似度
        /// </summary>
        public decimal sim { get; set; }
        /// <summary>
        /// 特征值
        /// key='occur'
        /// sim_value=0.91
        /// com_feats	特征值
        /// ref_feats	特征值
        /// sim_feats	特征值
        /// com_mask	特征值
        /// ref_mask	特征值
        /// sim_mask	特征值
        /// </summary>
        [XmlIgnore]
        public string feature { get; set; }
    }

        /// <summary>
        /// 保存图片的类
        /// </summary>
        public class shopsp_pic
        {
            /// <summary>
            /// 商品ID
            /// </summary>
            public string id { get; set; }

            /// <summary>
            /// 商品名称
            /// </summary>
            public string mc { get; set; }

            /// <summary>
            /// 商品图片
            /// </summary>
            public Bitmap pic { get; set; }
        }
}
