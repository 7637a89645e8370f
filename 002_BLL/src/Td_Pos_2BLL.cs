/*
 * Reads Td_Pos_2 rows from SQLite, passing any filter object straight to the data layer.
 */
using DAL;
using Model;
using System.Collections.Generic;

namespace BLL
{
    public class Td_Pos_2BLL:BaseBLL
    {
        Td_Pos_2DAL DAL = new Td_Pos_2DAL(Model.Enums.FlagDbType.SQLite);
        public List<Td_Pos_2> GetList(object param=null)
        {
            return DAL.GetList(param);
        }
    }
}
