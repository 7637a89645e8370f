using JalriMex.ERP.Model;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// 商品单位接口
    /// </summary>
    public interface ITb_ShopSpDwBLL : IBaseBLL
    {
        /// <summary>
        /// 全部单位
        /// </summary>
        BaseResult Get_dw();

        /// <summary>
        /// 保存单位
        /// </summary>
        BaseResult Save_dw(Tb_Spdw model);

        /// <summary>
        /// 删除单位
        /// </summary>
        BaseResult Delete_dw(Tb_Spdw model);
    }
}
