/*
 * Returns every Tb_Hy_Feature row by handing the call straight to a DAL built for the shared
 * database type.
 */
using DAL;
using Model;
using System.Collections.Generic;

namespace BLL
{
    public  class Tb_Hy_FeatureBLL : BaseBLL
    {

        readonly Tb_Hy_FeatureDAL DAL =new Tb_Hy_FeatureDAL(dbType);
        public List<Tb_Hy_Feature> GetAll()
        {
            return DAL.GetList();
        }


    }
}
