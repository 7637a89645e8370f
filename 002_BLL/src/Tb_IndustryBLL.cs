/*
 * Returns the industry list through a DAL that each instance creates once with the shared database
 * type.
 */
using DAL;
using Model;
using System.Collections.Generic;
using Utility;

namespace BLL
{
    public class Tb_IndustryBLL : BaseBLL
    {
        readonly Tb_IndustryDAL industryDAL = new Tb_IndustryDAL(dbType);
        /// <summary>
        /// 获取所有
        /// </summary>
        public List<Model.Tb_Industry> Get()
        {
            return industryDAL.Get();
        }

        public string GetName()
        {
            return "";
        }
    }
}
