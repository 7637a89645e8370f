/*
 * Returns active, non-deleted adverts, keeping those whose id_shop is "0" or the current shop.
 */
using System.Collections.Generic;
using System.Linq;
using DAL;
using Model;
using Utility;

namespace BLL
{
	public class Tb_AdvertBLL : BaseBLL
	{

        public List<Tb_Advert> GetList()
        {
            var dal = new Tb_AdvertDAL(dbType);
            var param = new { flag_state = 1,flag_delete=0};
            return dal.GetList(param).ToList().Where(t=>t.id_shop=="0"|| t.id_shop == id_shop).ToList();
        }
    }
}
