/*
 * Groups three levels of parameter lists and one function query; every field starts as an empty
 * instance, so callers can add items without a null check.
 */
using System.Collections.Generic;

namespace Model
{
    public class Parm_Query {
        public List<Ts_Parm> PosParm = new List<Ts_Parm>();
        public List<Ts_Parm_Pos> PosUserParm = new List<Ts_Parm_Pos>();
        public List<Ts_Parm_Shop> PosShopParm = new List<Ts_Parm_Shop>();
        public Pos_Function_query PosUserFunction = new Pos_Function_query();
    }
}
