/*
 * Loads customers from Tb_KhDAL: either all rows, or the active, non-deleted ones related to a
 * given shop.
 */
using System.Collections;
using System.Collections.Generic;
using DAL;

namespace BLL
{
	public class Tb_KhBLL : BaseBLL
	{
		private readonly Tb_KhDAL customerDAL = new Tb_KhDAL(dbType);
        public List<Model.Tb_Kh> Get()
        {
            return customerDAL.Get();
        }

		public List<Model.Tb_Kh> Get(string id_shop_relate)
		{
			Hashtable ht = new Hashtable();
			ht.Add("flag_delete", "0");
			ht.Add("flag_state", "1");
			ht.Add("id_shop_relate", id_shop_relate);
			return customerDAL.Get(ht);
		}
	}
}
