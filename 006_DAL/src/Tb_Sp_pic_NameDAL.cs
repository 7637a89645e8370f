/*
 * Despite its entity type, reads from several tables: active shops, the rows and row count of
 * tb_sp_pic_init, products that have no picture or picture-name record, and single tb_sp_pic_name
 * rows by id.
 */
using Dapper;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Sp_pic_NameDAL : BaseDAL<Model.Tb_Sp_pic_Name>
    {
        public Tb_Sp_pic_NameDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }
        public List<Model.Tb_Shop> GetList()
        {
            // Only shops not deleted and with flag_state 1 are returned, ordered by mc.
            string sql = string.Format("select * from tb_shop where flag_delete=0 and flag_state=1 order by mc");
            return this.QueryList<Model.Tb_Shop>(sql).ToList();
        }

        public int Get_InitCount()
        {
            string sql = "select count(1) from tb_sp_pic_init";
            return this.Count(sql);
        }

        public List<Model.Tb_Sp_Pic_Init> Get_InitList()
        {
            string sql = "select * from tb_sp_pic_init";
            return this.QueryList<Model.Tb_Sp_Pic_Init>(sql).ToList();
        }

        public List<Model.Tb_Shopsp> Get_PicNameListbyShopsp()
        {
            // Products must have flag_state 1, not be deleted, and have flag_czfs 1 or 2. They
            // must also have no tb_sp_pic row for their id_sp and no tb_sp_pic_name row with the
            // same id.
            string sql = @"select * from tb_shopsp a where  a.flag_state=1 and a.flag_delete=0 and flag_czfs in (1,2) and not exists (select 1 from tb_sp_pic b where b.id_sp =a.id_sp) 
 and not exists (select 1 from tb_sp_pic_name b where b.id = a.id) ";
            return this.QueryList<Model.Tb_Shopsp>(sql).ToList();
        }

        public Model.Tb_Sp_pic_Name Get_PicName(string id)
        {
            string sql = "select * from tb_sp_pic_name where id='" + SqlText.Escape(id) + "'";
            return this.QueryModel(sql);
        }


    }
}
