/*
 * Looks up tb_hy members joined to tb_hyfl, which supplies the category name mc_hyfl. The searches
 * match by exact phone or card, by name substring, or by the last four characters of card and
 * phone. Other methods read one member by id or openid, list and count with a Hashtable, insert,
 * partly update, and set openid or id_jbr.
 */
using Dapper;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_HyDAL : BaseDAL<Model.Tb_Hy>
    {
        public Tb_HyDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        public List<Baseinfo> Get(string keyword)
        {
            // Active means flag_delete=0 and flag_stop=0. The same keyword is compared with phone,
            // membercard and wxmembercard, so one input can find a member through any of the
            // three.
            var sql = @"select a.*,b.mc mc_hyfl from tb_hy a,tb_hyfl b on a.id_hyfl=b.id where a.flag_delete=0 and a.flag_stop=0 and (phone='" + SqlText.Escape(keyword) + "' or membercard='" + SqlText.Escape(keyword) + "' or wxmembercard='" + SqlText.Escape(keyword) + "')";
            return this.QueryList<Baseinfo>(sql).ToList();
        }

        public List<Baseinfo> GetForName(string keyword)
        {
            // keyword is wrapped in % for a substring match on name. An empty keyword matches
            // every active member, and % or _ inside keyword still act as wildcards.
            var sql = @"select a.*,b.mc mc_hyfl from tb_hy a,tb_hyfl b on a.id_hyfl=b.id where a.flag_delete=0 and a.flag_stop=0 and name like '%" + SqlText.Escape(keyword) + "%'";
            return this.QueryList<Baseinfo>(sql).ToList();
        }
        public List<Baseinfo> GetForLast(string keyword, bool hycard_search_rule)
        {
            var sql = "";
            // When true, only the last four characters of membercard must equal keyword. For
            // membercard 88001234 of length 8, substr(membercard, 5, 4) gives 1234. When false,
            // the whole card must match.
            if (hycard_search_rule)
            {
                sql = @"select a.*,b.mc mc_hyfl from tb_hy a,tb_hyfl b on a.id_hyfl=b.id  where a.flag_delete=0 and a.flag_stop=0 and (substr(membercard, length(membercard) - 4 + 1, 4)= '" + SqlText.Escape(keyword) + "')";
            }
            else
            {
                sql = @"select a.*,b.mc mc_hyfl from tb_hy a,tb_hyfl b on a.id_hyfl=b.id  where a.flag_delete=0 and a.flag_stop=0 and (membercard='" + SqlText.Escape(keyword) + "')";
            }
            // The phone-tail query is always appended with UNION ALL. A member whose card and
            // phone both match therefore comes back twice.
            sql += @" 
                            UNION ALL
            select a.*,b.mc mc_hyfl from tb_hy a,tb_hyfl b on a.id_hyfl = b.id  where a.flag_delete = 0 and a.flag_stop = 0 and (substr(phone, length(phone) - 4 + 1, 4) = '" + SqlText.Escape(keyword) + "')";
            return this.QueryList<Baseinfo>(sql).ToList();
        }



        public List<Baseinfo> GetList(Hashtable ht)
        {
            var sql = @"select a.*,b.mc mc_hyfl from tb_hy a,tb_hyfl b on a.id_hyfl=b.id ";
            // The SQL has no where clause, so any filtering or paging comes from how QueryList1
            // uses ht.
            return this.QueryList1<Baseinfo>(sql, ht).ToList();
        }
        public int GetList_Count(Hashtable ht)
        {
            // Uses the same from and join as GetList, with count(1) in place of the column list.
            var sql = @"select count(1) from tb_hy a,tb_hyfl b on a.id_hyfl=b.id ";
            return this.Count(sql, ht);
        }
        public Model.Baseinfo GetItem(string id_hy)
        {
            // The column list is explicit and adds tb_hyfl's mc and flag_yhlx plus a.id_jbr.
            // Stopped or deleted members are excluded, so FirstOrDefault then yields null.
            var sql = @"select  a.id,
               a.id_shop,
               a.name,
               a.membercard,
               a.qq,
               a.email,
               a.phone,
               a.tel,
               a.address,
               a.MMno,
               a.zipcode,
               a.birthday,
               a.flag_sex,
               a.hysr,
               a.flag_nl,
               a.id_hyfl,
               a.zk,
               a.rq_b,
               a.rq_e,
               a.flag_stop,
               a.rq_create,
               a.nlast,
               a.flag_delete,
               a.credentialno,
               a.phoneverify,
               a.flag_jf,
               a.flag_cz,
               a.id_shop_create,
               a.nickname,
               a.wxmembercard,b.mc mc_hyfl,b.flag_yhlx,a.id_jbr from tb_hy a,tb_hyfl b on a.id_hyfl=b.id where a.flag_delete=0 and a.flag_stop=0 and a.id='" + SqlText.Escape(id_hy) + "'";
            return this.QueryList<Baseinfo>(sql).FirstOrDefault();
        }
        public int Add(Tb_Hy member)
        {
            return this.Insert(member);
        }
        public bool Update(Tb_Hy member)
        {
            return UpdatePart(member);
        }



        public Baseinfo GetForOpenid(string keyword)
        {
            // Unlike GetItem, this lookup has no flag_delete or flag_stop filter, and it selects
            // neither nickname nor id_jbr.
            var sql = @"select  a.id,
               a.id_shop,
               a.name,
               a.membercard,
               a.qq,
               a.email,
               a.phone,
               a.tel,
               a.address,
               a.MMno,
               a.zipcode,
               a.birthday,
               a.flag_sex,
               a.hysr,
               a.flag_nl,
               a.id_hyfl,
               a.zk,
               a.rq_b,
               a.rq_e,
               a.flag_stop,
               a.rq_create,
               a.nlast,
               a.flag_delete,
               a.credentialno,
               a.phoneverify,
               a.flag_jf,
               a.flag_cz,
               a.id_shop_create,
               a.wxmembercard,b.mc mc_hyfl,b.flag_yhlx from tb_hy a,tb_hyfl b on a.id_hyfl=b.id where a.openid='" + SqlText.Escape(keyword) + "'";
            return this.QueryList<Baseinfo>(sql).FirstOrDefault();
        }

        public int UpdateNew(object param)
        {
            // Parameterised: param must provide openid and id values for the @openid and @id
            // placeholders.
            var sql = @"update tb_hy set openid = @openid where  id =@id  ";
            return ExecTransaction(sql, param);
        }
        public int Updatejbr(string id, string param)
        {
            // The row changes only while id_jbr is still empty or null, so an id_jbr that is
            // already set is kept.
            var sql = @"update tb_hy set id_jbr = '" + SqlText.Escape(param) + "' where  id ='" + SqlText.Escape(id) + "' and ( id_jbr=''or id_jbr is null) ";
            return ExecTransaction(sql, null);
        }
    }
}
