using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 保存并新增返回结果
    /// </summary>
    public class AddSpResult
    {
        /// <summary>
        /// kcsp中的ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 消息源
        /// </summary>
        public string id_shop_create { get; set; }

        /// <summary>
        /// 库存商品ID
        /// </summary>
        public string id_kcsp { get; set; }

        /// <summary>
        /// 系统商品ID
        /// </summary>
        public string id_sp { get; set; }

        /// <summary>
        /// 商品助记码
        /// </summary>
        public string zjm { get; set; }

        /// <summary>
        /// 商品条码
        /// </summary>
        public string id_barcode { get; set; }

        /// <summary>
        /// 商品列表，用于新增返回之用
        /// </summary>
        public List<Tb_Shopsp_add> splist { get; set; }
    }

    /// <summary>
    /// 新增商品返回的商品
    /// </summary>
    [Table("tb_shopsp"), Serializable]
    [System.Diagnostics.DebuggerDisplay("id = {id}")]
    public class Tb_Shopsp_add : Tb_Shopsp
    {
        /// <summary>
        /// This is the only member this type adds to Tb_Shopsp. The type differs from tb_shopsp_add
        /// only in letter case, and AddSpResult.splist holds this one.
        /// </summary>
        public string nlast { get; set; }
    }
}
