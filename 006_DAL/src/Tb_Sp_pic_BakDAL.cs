/*
 * Handles product pictures in tb_sp_pic and their copies in tb_sp_pic_bak. It lists a product's
 * pictures, raises a picture's flag_delete by one, replaces the backup row for a product, and
 * reports whether the backup is missing or differs from the current picture path.
 * InsertOrUpdate_Sp_pic_bak and get work together around the backup row held per id_sp.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Sp_pic_BakDAL : BaseDAL<Tb_Sp_Pic_Bak>
    {
        public Tb_Sp_pic_BakDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        public List<Model.Tb_Sp_Pic> GetSpPicByid_sp(string id_sp)
        {
            // Because UpdateSp_pic increments flag_delete, a row that starts at 0 leaves this list
            // after five calls.
            string sql = string.Format("select * from tb_sp_pic where id_sp='{0}' and flag_delete<5 order by nlast asc", SqlText.Escape(id_sp));
            return this.QueryList<Model.Tb_Sp_Pic>(sql).ToList();
        }
        public int UpdateSp_pic(string id)
        {
            // Adds one instead of setting a value, so repeated calls accumulate.
            string sql = "update tb_sp_pic set flag_delete= flag_delete+1 where id='" + SqlText.Escape(id) + "'";
            return this.ExecTransaction(sql);
        }

        public int InsertOrUpdate_Sp_pic_bak(Tb_Sp_Pic_Bak entity)
        {
            int res = 0;
            ExecTransaction((conn, tran) =>
            {
                // Existing backup rows for entity.id_sp are deleted first, so the insert that
                // follows replaces them.
                var sql = @"delete from tb_sp_pic_bak where id_sp ='" + SqlText.Escape(entity.id_sp) + "'";
                conn.Delete(sql, tran);
                // res holds what Insert returns for entity.
                res = conn.Insert(entity);
            });
            return res;
        }
        public bool get(string id_sp)
        {
            string sql = @" SELECT * FROM tb_sp_pic_bak as a
                                 where a.id_sp = '" + SqlText.Escape(id_sp) + "' ";
            var model = this.QueryModel(sql);
            // With no backup row at all, the result is true.
            if (model == null)
            {
                return true;
            }
            else
            {
                // A backup exists: the result is true only if a joined tb_sp_pic row has a
                // different pic_path. Equal paths, or no tb_sp_pic row (a null path makes != not
                // true), give false.
                sql = @" SELECT* FROM tb_sp_pic_bak as a
                                 left join tb_sp_pic as b on a.id_sp = b.id_sp
                                 where a.id_sp = '" + SqlText.Escape(id_sp) + "'  and a.pic_path != b.pic_path";
                var model1 = this.QueryModel(sql);
                if (model1 == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }
}
