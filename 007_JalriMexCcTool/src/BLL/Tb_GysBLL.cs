/*
 * Passes the hashtable to the data layer's list query and returns the supplier rows as a list.
 */
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.CcTool.BLL
{
    public class Tb_GysBLL : BaseBLL, IBLL.ITb_GysBLL
    {
        public List<Model.Tb_Gys> GetList(System.Collections.Hashtable ht)
        {
            return DAL.QueryList<Model.Tb_Gys>(ht).ToList();
        }
    }
}
