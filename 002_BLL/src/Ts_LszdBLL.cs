/*
 * Forwards single get, add and list calls for Ts_Lszd records to Ts_LszdDAL without further logic.
 */
using DAL;
using Model;
using System.Collections.Generic;

namespace BLL
{
    public class Ts_LszdBLL : BaseBLL
    {
        private readonly Ts_LszdDAL DAL = new Ts_LszdDAL(dbType);

        public Ts_Lszd Get(string id)
        {
            return DAL.Get(id);
        }
        public int Add(Ts_Lszd model)
        {
            return DAL.Add(model);
        }

        public List<Ts_Lszd> GetList()
        {
            return DAL.GetList();
        }

    }
}
