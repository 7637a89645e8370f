using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.ERP.BLL
{
    /// <summary>
    /// 商品分类：读本地 tb_spfl，保存与删除经后台
    /// </summary>
    public class Tb_SpFLBLL : BaseBLL, ITb_SpFLBLL
    {
        public IDataSyncBLL ServiceBLL { get; set; }

        /// <summary>
        /// 全部分类（含已删除，按排序号）
        /// </summary>
        public BaseResult GetList()
        {
            BaseResult result = new BaseResult();
            try
            {
                result.Data = DAL.QueryList<Tb_Spfl>("select * from tb_spfl order by sort_id, bm", null).ToList();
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
        /// 指定分类下的分类（"0" 为顶级）
        /// </summary>
        public BaseResult GetListById(string id)
        {
            BaseResult result = new BaseResult();
            try
            {
                result.Data = DAL.QueryList<Tb_Spfl>("select * from tb_spfl where flag_delete = 0 and id_father = @id order by sort_id, bm", new { id }).ToList();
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
        /// 按名称取分类，没有时返回 null
        /// </summary>
        public Tb_Spfl GetModel(string mc)
        {
            return DAL.QueryList<Tb_Spfl>("select * from tb_spfl where flag_delete = 0 and mc = @mc", new { mc }).FirstOrDefault();
        }

        /// <summary>
        /// 保存分类到后台：没有 id 的新增，已有的修改；成功后下载分类表
        /// </summary>
        public BaseResult SaveData(List<Tb_Spfl> list)
        {
            var parameters = new Dictionary<string, string>
            {
                { "id_masteruser", Id_masteruser }, { "id_shop", Id_shop }, { "id_user", Id_user }, { "json_param", JsonConvert.SerializeObject(list, "") }
            };
            return PostAndDownload(ApiUrl.ShopspService_SaveSpfl, parameters, "保存失败");
        }

        /// <summary>
        /// 删除分类：后台置删除标志（有下级或被商品引用的不能删除），成功后下载分类表
        /// </summary>
        public BaseResult DeleteData(Tb_Spfl model)
        {
            var parameters = new Dictionary<string, string>
            {
                { "id_masteruser", Id_masteruser }, { "id_shop", Id_shop }, { "id_user", Id_user }, { "id", model.id }
            };
            return PostAndDownload(ApiUrl.ShopspService_DelSpfl, parameters, "删除失败");
        }

        private BaseResult PostAndDownload(string url, Dictionary<string, string> parameters, string failMessage)
        {
            BaseResult result = DoPost(url, parameters);
            if (result.Success)
            {
                ServiceBLL.Get(null, null, "tb_spfl");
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
