/*
 * Passes query parameters straight to Tb_HyflDAL for one row or many.
 */
using DAL;
using System.Collections.Generic;

namespace BLL
{
	public class Tb_HyflBLL : BaseBLL
	{
		private Tb_HyflDAL DAL = new Tb_HyflDAL(dbType);
		public Model.Tb_Hyfl GetItem(object param)
		{
			return DAL.GetItem(param);
		}

		public List<Model.Tb_Hyfl> GetList(object param)
		{
			return DAL.GetList(param);
		}
	}
}
