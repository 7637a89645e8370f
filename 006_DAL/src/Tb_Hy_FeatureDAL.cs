/*
 * Stores and reads Tb_Hy_Feature rows tied to members by id_hy. It uses base insert, partial
 * update and count, plus SQL that reads one member's row or the rows of members whose membership
 * is still current.
 */
using Dapper;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Hy_FeatureDAL : BaseDAL<Model.Tb_Hy_Feature>
    {
        public Tb_Hy_FeatureDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        public long Add(Tb_Hy_Feature user)
        {
            return this.Insert(user);
        }
        public bool Update(Tb_Hy_Feature member)
        {
            return UpdatePart(member);
        }
        public int GetCount()
        {
            return this.Count(null);
        }
        public List<Tb_Hy_Feature> GetList()
        {
            // Members must be neither stopped nor deleted, with rq_e at or after the current local
            // time. The time is formatted as yyyy-MM-dd HH:mm:ss text for the comparison.
            var sql = string.Format(@"select * from tb_hy_feature where id_hy in (SELECT id from tb_hy where flag_stop=0 and flag_delete =0 and rq_e>='{0}')", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return this.QueryList<Model.Tb_Hy_Feature>(sql).ToList();
        }

        public Tb_Hy_Feature GetItem(string id_hy)
        {
            var sql = @"select * from Tb_Hy_Feature where id_hy='" + SqlText.Escape(id_hy) + "'";
            // FirstOrDefault gives null when the member has no feature row.
            return this.QueryList<Tb_Hy_Feature>(sql).FirstOrDefault();
        }
    }
}
