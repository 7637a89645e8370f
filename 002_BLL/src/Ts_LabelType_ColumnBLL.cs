/*
 * Reads label-type column definitions through a DAL built with the base dbType and returns the
 * list unchanged.
 */
using System.Collections.Generic;
using DAL;
using Model;
namespace BLL
{
    public class Ts_LabelType_ColumnBLL : BaseBLL
    {
        private readonly Ts_LabelType_ColumnDAL DAL = new Ts_LabelType_ColumnDAL(dbType);
        public List<Ts_LabelTypeColumn> Get()
        {
            var list = DAL.Get();
            return list;
        }
    }
}
