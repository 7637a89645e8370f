/*
 * Returns every ts_project_receive row through BaseDAL's condition-object query, with a null
 * condition and all columns.
 */
using Dapper;
using Model;
using static Model.Enums;
using System.Collections.Generic;
using System.Linq;


namespace DAL
{
    /// <summary>
    /// 项目相关
    /// </summary>
    public class Ts_Project_ReceiveDAL : BaseDAL<Model.Ts_Project_Receive>
    {
        public Ts_Project_ReceiveDAL(FlagDbType type) : base(type) { }

        public List<Model.Ts_Project_Receive> GetList()
        {
            return QueryList<Model.Ts_Project_Receive>((object)null, null, "*").ToList();
        }
    }
}
