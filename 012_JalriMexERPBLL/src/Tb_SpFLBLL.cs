using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.ERP.BLL
{
    /// <summary>
    /// 商品分类（本地 tb_spfl）
    /// </summary>
    public class Tb_SpFLBLL : BaseBLL, ITb_SpFLBLL
    {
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
        /// 保存分类：没有 id 的新增，已有的修改
        /// </summary>
        public BaseResult SaveData(List<Tb_Spfl> list)
        {
            BaseResult result = new BaseResult { Success = true };
            try
            {
                foreach (var item in list)
                {
                    if (string.IsNullOrEmpty(item.id_father))
                    {
                        item.id_father = "0";
                    }
                    var father = item.id_father == "0" ? null : DAL.GetItem<Tb_Spfl>(new { id = item.id_father });
                    if (string.IsNullOrEmpty(item.id) || DAL.GetItem<Tb_Spfl>(new { id = item.id }) == null)
                    {
                        if (string.IsNullOrEmpty(item.id))
                        {
                            item.id = Guid.NewGuid().ToString();
                        }
                        item.path = (father?.path ?? "0") + "," + item.id;
                        DAL.Insert(item);
                    }
                    else
                    {
                        item.path = (father?.path ?? "0") + "," + item.id;
                        DAL.Update(item);
                    }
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
        /// 删除分类（置删除标志）
        /// </summary>
        public BaseResult DeleteData(Tb_Spfl model)
        {
            BaseResult result = new BaseResult();
            result.Success = DAL.Execute("update tb_spfl set flag_delete = 1 where id = @id", new { id = model.id }) > 0;
            if (!result.Success)
            {
                result.Message.Add("删除失败");
            }
            return result;
        }
    }
}
