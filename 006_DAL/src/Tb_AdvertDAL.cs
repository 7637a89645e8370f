/*
 * Reads Tb_Advert rows through the generic query helper of BaseDAL.
 */
using Model;
using static Model.Enums;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_AdvertDAL : BaseDAL<Tb_Advert>
    {
        public Tb_AdvertDAL(FlagDbType type) : base(type) { }

        /// <summary>
        /// 获取实例列表
        /// </summary>
        /// <param name="param">获取条件 使用匿名对象</param>
        /// <returns></returns>
        public List<Tb_Advert> GetList(object param = null)
        {
            // param is an anonymous object of conditions handed to the base QueryList; it defaults
            // to null.
            return QueryList<Tb_Advert>(param).ToList();
        }
    }
}
