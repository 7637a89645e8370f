/*
 * Reads every Tb_Kh_Sp row from the DAL. When the hashtable has an id_kh key, it filters them in
 * memory to rows whose id_kh equals that value as a string; otherwise it returns all rows.
 */
using DAL;
using Model;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    public class Tb_Kh_SpBLL : BaseBLL
    {
        private readonly Tb_Kh_SpDAL DAL = new Tb_Kh_SpDAL(dbType);

        public List<Tb_Kh_Sp> Get(Hashtable ht)
        {
            var list = DAL.Get();
            if (ht.ContainsKey("id_kh"))
            {
                var id_kh = ht["id_kh"].ToString();
                return list.Where(t => t.id_kh == id_kh).ToList();
            }
            else
            { return list; }
        }
    }
}
