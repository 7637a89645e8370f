/*
 * Forwards delete, list and bulk-insert calls unchanged to one data-access object and returns what
 * it returns.
 */
using Model;
using System.Collections.Generic;

namespace BLL
{
    public class Tb_HotshopspBLL : BaseBLL
    {
        /// <summary>
        /// dbType must be static, since a field initializer can use no instance member.
        /// </summary>
        private readonly DAL.Tb_HotshopspDAL DAL = new DAL.Tb_HotshopspDAL(dbType);
        public bool Delete(string param)
        {
            return DAL.DeleteHotShopsp(param);
        }
        public List<Tb_Shopsp_Query> GetList()
        {
            return DAL.GetList();
        }
        public int InsertHotShopsp(List<Tb_Hotshopsp> list)
        {
            return DAL.InsertHotShopsp(list);
        }
    }
}
