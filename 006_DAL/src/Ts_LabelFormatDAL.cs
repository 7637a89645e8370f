/*
 * Provides insert, read, update, delete and count operations for ts_LabelFormat rows on top of the
 * BaseDAL helpers. Save runs its single insert inside a ReadCommitted transaction and returns the
 * Insert result.
 */
using Dapper;
using IDAL;
using Model;
using static Model.Enums;
using System; 
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DAL
{
    public class Ts_LabelFormatDAL : BaseDAL<Model.Ts_LabelFormat>
    {
        public Ts_LabelFormatDAL(FlagDbType type)
            : base(type)
        { }

        public int Save(Ts_LabelFormat model)
        {
            int res = 0;
            base.ExecTransaction((conn, tran) =>
            {

                res = conn.Insert<Ts_LabelFormat>(model, tran);

            }, System.Data.IsolationLevel.ReadCommitted);
            return res;

        }

        public List<Ts_LabelFormat> Get( )
        {
            string sql = string.Format("select * from ts_LabelFormat");
            return QueryList<Ts_LabelFormat>(sql, null).ToList(); ;
        }
	     
		/// <summary>
		/// The SQL selects from the whole table with no where clause. param defaults to null and is
		/// handed to QueryModel unchanged.
		/// </summary>
		public Ts_LabelFormat GetItem(object param = null)
        {
            string sql = string.Format("select * from Ts_LabelFormat");
            return QueryModel(sql, param);
        }


        public bool Update(Model.Ts_LabelFormat model)
        {
            return base.UpdatePart(model);
        }

        public bool delete(Ts_LabelFormat model)
        {
            return base.Delete(model);
        }


		
		/// <summary>
		/// Passes param straight through to the base Count and returns its result.
		/// </summary>
		public int GetCount(object param)
        { 
		 return base.Count(param);
        }
    }
}
