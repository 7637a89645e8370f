/*
 * Reads and writes users in tb_user. Every read lists the same columns and formats rq_create with
 * SQLite's strftime as yyyy-MM-dd HH:mm:ss text. The list queries return only active users
 * (flag_state 1) whose shop in tb_shop is active and has flag_delete other than 1.
 */
using Dapper;
using Model;
using static Model.Enums;
using System.Collections.Generic;
using System.Linq;


namespace DAL
{
    /// <summary>
    /// 用户表
    /// </summary>
    public class Tb_UserDAL : BaseDAL<Model.Tb_User>
    {
        public Tb_UserDAL(FlagDbType type) : base(type) { }

        public long Add(Tb_User user)
        {
            // BaseDAL's Insert result is returned as a long.
            return base.Insert(user);
        }

        public bool Delete(Tb_User user)
        {
            return base.Delete(user);
        }

        public int GetCount()
        {
            return Count();
        }

        public Tb_User GetItem(object param = null)
        {
            // rq_create reaches the model as the formatted text, not as the stored column value.
            var sql = string.Format("select id_shop, id, username, password, name, companyname, flag_sex, job, qq, email, phone, tel, fax, flag_state, flag_master, bz, strftime('%Y-%m-%d %H:%M:%S',rq_create) as rq_create, nlast, version, flag_industry, bm  from tb_user");
            return QueryModel(sql, param);
        }

        public bool Update(Model.Tb_User model)
        {
            return UpdatePart(model);
        }

        public Tb_User GetChild(string username, string parentname)
        {
            // The exists test is not tied to the returned row. It only checks that some user is
            // named parentname, and then the first user named username is returned, or null.
            var sql = string.Format("select id_shop, id, username, password, name, companyname, flag_sex, job, qq, email, phone, tel, fax, flag_state, flag_master, bz, strftime('%Y-%m-%d %H:%M:%S',rq_create) as rq_create, nlast, version, flag_industry, bm  from tb_user where username=@username and exists(select 1 from tb_user where username=@parentname)");
            return QueryList<Model.Tb_User>(sql, new { username, parentname }).FirstOrDefault();
        }
        public List<Tb_User> GetList()
        {
            var sql =string.Format(@"select id_shop, id, username, password, name, companyname, flag_sex, job, qq, email, phone, tel, fax, flag_state, flag_master, bz, strftime('%Y-%m-%d %H:%M:%S',rq_create) as rq_create, nlast, version, flag_industry, bm from tb_user db where db.flag_state = 1 and exists ( select id from tb_shop where id = db.id_shop and flag_delete !=1 and flag_state = 1)");
            return QueryList<Model.Tb_User>(sql, null).ToList();
        }
        public List<Tb_User> GetList(string id_shop)
        {
            // Same query as GetList, with an extra id_shop filter.
            var sql = string.Format(@"select id_shop, id, username, password, name, companyname, flag_sex, job, qq, email, phone, tel, fax, flag_state, flag_master, bz, strftime('%Y-%m-%d %H:%M:%S',rq_create) as rq_create, nlast, version, flag_industry, bm from tb_user db where db.flag_state = 1 and exists ( select id from tb_shop where id = db.id_shop and flag_delete !=1 and flag_state = 1)  and id_shop =@id_shop");
            return QueryList<Model.Tb_User>(sql, new { id_shop }).ToList();
        }
    }
}
