/*
 * Reads and writes print templates through the BaseDAL insert, count, query and partial-update
 * helpers. It also works out the highest nlast for a template type and reads a single row from a
 * backup table. GetChild, despite its return type, queries tb_user.
 */
using Dapper;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Print_TemplateDAL : BaseDAL<Model.Tb_Print_Template>
    {
        public Tb_Print_TemplateDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        public long Add(Tb_Print_Template user)
        {
            return this.Insert(user);
        }

        public int GetCount()
        {
            return this.Count(null);
        }

        public Tb_Print_Template GetItem(object param = null)
        {
            // Reads the template table; the caller's param supplies any filter.
            string sql = string.Format("select * from Tb_Print_Template");
            return this.QueryModel(sql, param);
        }
        public bool Update(Tb_Print_Template model)
        {
            return this.UpdatePart(model);
        }
        public Tb_Print_Template GetChild(string username, string parentname)
        {
            // Returns the tb_user row for username only if some tb_user row has username
            // parentname. The exists test does not relate the two rows to each other, and the row
            // is mapped into Tb_Print_Template.
            string sql = string.Format("select * from tb_user where username='" + SqlText.Escape(username) + "' and exists(select 1 from tb_user where username='" + SqlText.Escape(parentname) + "')");
            return this.QueryModel(sql, null);
        }

        public List<Model.Tb_Print_Template> GetList()
        {
            string sql = string.Format("select * from Tb_Print_Template");
            return this.QueryList<Model.Tb_Print_Template>(sql).ToList();
        }

        public long GetNlast(int type)
        {
            // Counting first lets a type with no templates return 0 straight away, before
            // max(nlast) is asked for.
            var sql = string.Format("select count(1) from Tb_Print_Template where type ={0}", type);
            long count = 0;
            // The scalar is turned into text and parsed. A null or unparsable result leaves count
            // at 0.
            long.TryParse($"{ExecuteScalar(sql)}", out count);
            if (count == 0)
            {
                return 0;
            }
            sql = string.Format("select max(nlast) from Tb_Print_Template where type ={0}", type);
            long result = 0;
            // For type 3 with nlast values 1, 4 and 7 this returns 7. A null max, such as when all
            // nlast values are null, leaves result at 0.
            long.TryParse($"{ExecuteScalar(sql)}", out result);
            return result;
        }
        public Tb_Print_Template Get_bak(object param = null)
        {
            // Same shape as GetItem, but the row comes from tb_print_template_bak.
            string sql = string.Format("select * from tb_print_template_bak");
            return this.QueryModel(sql, param);
        }
    }
}
