/*
 * Carries one shop item's new retail and member price for submission.
 */
namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 门店商品改价（接口提交）
    /// </summary>
    public class Td_SpTj_Api
    {
        public string id_shopsp { get; set; }
        public decimal dj_ls { get; set; }
        public decimal dj_hy { get; set; }
    }
}
