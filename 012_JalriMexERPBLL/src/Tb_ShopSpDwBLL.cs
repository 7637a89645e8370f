using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using System;
using System.Linq;

namespace JalriMex.ERP.BLL
{
    /// <summary>
    /// 商品单位（本地 tb_dw）
    /// </summary>
    public class Tb_ShopSpDwBLL : BaseBLL, ITb_ShopSpDwBLL
    {
        /// <summary>
        /// 全部有效单位
        /// </summary>
        public BaseResult Get_dw()
        {
            BaseResult result = new BaseResult();
            try
            {
                result.Data = DAL.QueryList<tb_dw>("select id, dw, flag_delete from tb_dw where flag_delete = 0 order by sort_id, dw", null).ToList();
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Add("Exception=>" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 新增单位
        /// </summary>
        public BaseResult Save_dw(Tb_Spdw model)
        {
            BaseResult result = new BaseResult();
            try
            {
                model.id_create = Id_user;
                model.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                result.Success = DAL.Insert(model) > 0;
                if (!result.Success)
                {
                    result.Message.Add("保存失败");
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Add("Exception=>" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 删除单位（置删除标志）
        /// </summary>
        public BaseResult Delete_dw(Tb_Spdw model)
        {
            BaseResult result = new BaseResult();
            result.Success = DAL.Execute("update tb_dw set flag_delete = 1, id_edit = @id_edit, rq_edit = @rq_edit where id = @id",
                new { id = model.id, id_edit = Id_user, rq_edit = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }) > 0;
            if (!result.Success)
            {
                result.Message.Add("删除失败");
            }
            return result;
        }
    }
}
