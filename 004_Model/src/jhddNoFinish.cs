using Model;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// Unfinished purchase order header; id is the value passed when deleting.
    /// </summary>
    public class jhddNoFinish_head
    {
        /// <summary>
        /// ID，删除时传的值
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 采购订单：单据日期
        /// </summary>
        public string rq { get; set; }
        /// <summary>
        /// 采购订单：单据单号
        /// </summary>
        public string dh { get; set; }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public string id_gys { get; set; }
        /// <summary>
        /// 单据合计金额
        /// </summary>
        public decimal je_mxtotal { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; }
    }

    /// <summary>
    /// Order line that points to its header through id_bill. sort_id is a string here but an int in
    /// the receipt types.
    /// </summary>
    public class jhddNoFinish_body
    {
        /// <summary>
        /// ID，删除时传的值
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 头表ID
        /// </summary>
        public string id_bill { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public string sort_id { get; set; }

        /// <summary>
        /// 门店商品ID
        /// </summary>
        public string id_shopsp { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public decimal dj { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal je { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal sl { get; set; }

        /// <summary>
        /// 生产日期
        /// </summary>
        public string scrq { get; set; }


    }

    /// <summary>
    /// Headers and lines come as two flat lists; join them on body.id_bill = head.id. Either list
    /// may be null.
    /// </summary>
    public class jhddNoFinish
    {
        public List<jhddNoFinish_head> head { get; set; }
        public List<jhddNoFinish_body> body { get; set; }
    }
}
