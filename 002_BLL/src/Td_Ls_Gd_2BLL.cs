/*
 * Reads held-bill detail lines from SQLite and fills each line's display name from the shop goods
 * table in SQL Server. It also posts a goods list with the shop and user ids to the remote AddSpTj
 * service.
 */
using DAL;
using Model;
using Utility;
using static Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    public class Td_Ls_Gd_2BLL : BaseBLL
    {
        public List<Td_Ls_Gd_2> GetList(string id_bill)
        {
            var DAL = new Td_Ls_Gd_2DAL(FlagDbType.SQLite);
            var DAL2 = new Tb_ShopspDAL(FlagDbType.Mssql);
            var list = DAL.GetList(new { id_bill = id_bill }).ToList();
            foreach (var item in list)
            {
                // Lines whose id_sp and id_shopsp are both "0" have no goods record, so they get
                // the fixed no-code name. Every other line costs one lookup by id_shopsp, and a
                // missing record leaves mc null.
                if(item.id_sp=="0" && item.id_shopsp == "0")
                {
                    item.mc = "无码商品";
                }
                else
                {
                    var shopsp = DAL2.GetItem(new { id = item.id_shopsp });
                    item.mc = shopsp?.mc;
                }
            }
            return list;            
        }
    }

    public class Td_Sp_TjBLL : BaseBLL
    {
        public BaseResult Add(string shopspList)
        {
            var br= new BaseResult() { Success = true };
            var reqParams = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_masteruser", id_masteruser },
                { "id_user", id_user },
                { "shopspList", shopspList },
            };
            var result = this.WebPost<ServiceResult>(ApiUrl.AddSpTj, reqParams, true, 30000, true);
            // Success is true only for State Done; the service message and data are passed through
            // unchanged.
            br.Success = result.State == ServiceState.Done ? true : false;
            br.Message.Add(result.Message);
            br.Data = result.Data;
            return br;
        }
    }
}
