using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.ERP.BLL
{
    /// <summary>
    /// 商品单位：读本地 tb_dw，新增与删除经后台
    /// </summary>
    public class Tb_ShopSpDwBLL : BaseBLL, ITb_ShopSpDwBLL
    {
        public IDataSyncBLL ServiceBLL { get; set; }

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
        /// 新增单位：保存到后台，成功后下载单位表
        /// </summary>
        public BaseResult Save_dw(Tb_Spdw model)
        {
            var parameters = new Dictionary<string, string>
            {
                { "id_masteruser", Id_masteruser }, { "id_shop", Id_shop }, { "id_user", Id_user }, { "id", model.id }, { "dw", model.dw }
            };
            return PostAndDownload(ApiUrl.ShopspService_SaveDw, parameters, "保存失败");
        }

        /// <summary>
        /// 删除单位：后台置删除标志（已被商品引用的不能删除），成功后下载单位表
        /// </summary>
        public BaseResult Delete_dw(Tb_Spdw model)
        {
            var parameters = new Dictionary<string, string>
            {
                { "id_masteruser", Id_masteruser }, { "id_shop", Id_shop }, { "id_user", Id_user }, { "id", model.id }
            };
            return PostAndDownload(ApiUrl.ShopspService_DelDw, parameters, "删除失败");
        }

        private BaseResult PostAndDownload(string url, Dictionary<string, string> parameters, string failMessage)
        {
            BaseResult result = DoPost(url, parameters);
            if (result.Success)
            {
                ServiceBLL.Get(null, null, "tb_dw");
            }
            else if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
            {
                result.Message.Clear();
                result.Message.Add(failMessage);
            }
            return result;
        }
    }
}
