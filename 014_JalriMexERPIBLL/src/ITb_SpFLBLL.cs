using JalriMex.ERP.Model;
using System.Collections.Generic;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// 商品分类接口
    /// </summary>
    public interface ITb_SpFLBLL : IBaseBLL
    {
        /// <summary>
        /// 全部分类
        /// </summary>
        BaseResult GetList();

        /// <summary>
        /// 指定分类及其下级分类
        /// </summary>
        BaseResult GetListById(string id);

        /// <summary>
        /// 按名称取分类
        /// </summary>
        Tb_Spfl GetModel(string mc);

        /// <summary>
        /// 保存分类（新增或修改）
        /// </summary>
        BaseResult SaveData(List<Tb_Spfl> list);

        /// <summary>
        /// 删除分类
        /// </summary>
        BaseResult DeleteData(Tb_Spfl model);
    }
}
