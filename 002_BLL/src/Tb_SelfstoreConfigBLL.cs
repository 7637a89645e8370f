/*
 * Copies the data layer's config rows into a list, creating a new data-access object on each call.
 */
using DAL;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    public class Tb_SelfstoreConfigBLL : BaseBLL
    {
        public List<Tb_SelfstoreConfig> Get()
        {
            return new Tb_SelfstoreConfigDAL(dbType).Get().ToList();
        }
    }
}
