/*
 * Lists every row of Ts_LabelType_Column without filtering.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using static Model.Enums;
using Model;
namespace DAL
{
    public class Ts_LabelType_ColumnDAL : BaseDAL<Model.Ts_LabelTypeColumn>
    {

        public Ts_LabelType_ColumnDAL(FlagDbType type) : base(type) { }

        public List<Ts_LabelTypeColumn> Get()
        {
            string sql = string.Format("select * from Ts_LabelType_Column");
            return QueryList<Ts_LabelTypeColumn>(sql).ToList();
        }
    }
}
