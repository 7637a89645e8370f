/*
 * Adds, deletes by bill id and lists tz_hy_cz_ck_info records through the DAL; Add replaces
 * id_lsjb with the current shift id.
 */
using DAL;
using Model;
using System.Collections.Generic;
using Utility;

namespace BLL
{
    public class tz_hy_cz_ck_infoBLL : BaseBLL
    {
        tz_hy_cz_ck_infoDAL DAL = new tz_hy_cz_ck_infoDAL(dbType);

        public int Add(tz_hy_cz_ck_info model)
        {
            model.id_lsjb = id_lsjb;
            return DAL.Add(model);
        }

        public bool Delete(string id_bill)
        {
            return DAL.Delete(id_bill);
        }

        public List<tz_hy_cz_ck_info> Get()
        {
            return DAL.Get();
        }
    }
}
