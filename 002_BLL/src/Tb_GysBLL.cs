/*
 * Looks up suppliers. GetList and Getitem read the local table, while GetGysList queries the
 * service by keyword and copies its reply into a BaseResult.
 */
using DAL;
using Model;
using System.Collections.Generic;
using Utility;

namespace BLL
{
	public class Tb_GysBLL : BaseBLL
	{
		private readonly Tb_GysDAL DAL = new Tb_GysDAL(dbType);
        public List<Tb_Gys> GetList()
        {
            return DAL.Get();
        }

        public Tb_Gys Getitem(string id)
        {
            return DAL.Get(id);
        }
        public BaseResult GetGysList(string keyword)
        {
            var br = new BaseResult() { Success = true };
            // Page 0 with size 9999 asks for all matches in one page, limited to suppliers with
            // flag_state 1.
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_masteruser", id_masteruser },
                { "id_shop_master", id_shop_master},
                { "keyword", keyword },
                { "page", "0" },
                { "pageSize", "9999" },
                { "flag_state", "1" },
				 { "id_shop_sel", "" }
			};
            var serviceResult = DoPost(ApiUrl.GetGysList, data);
            br.Success = serviceResult.State == ServiceState.Done;
            br.Message.Add(serviceResult.Message);
            br.Data = serviceResult.Data;
            br.Level = serviceResult.Level;
            return br;
        }
    }
}
