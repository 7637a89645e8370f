/*
 * Forwards shop lookups to Tb_ShopDAL, matching on anonymous objects: by the current id_shop when
 * no id is given, by an explicit id, or by flag_type.
 */
using System.Collections.Generic;
using DAL;
using Model;

namespace BLL
{
    public class Tb_ShopBLL : BaseBLL
    {
        private readonly Tb_ShopDAL shopDAL = new Tb_ShopDAL(dbType);

        public List<Tb_Shop> GetList()
        {
            return shopDAL.GetList();
        }

        public Tb_Shop GetItem()
        {
            return shopDAL.GetItem(new { id = id_shop });
        }
        public Tb_Shop GetItem(string idShop)
        {
            return shopDAL.GetItem(new { id = idShop });
        }
        public Tb_Shop GetItem_flag_type(string flag_type)
        {
            return shopDAL.GetItem(new { flag_type });
        }
    }
}
