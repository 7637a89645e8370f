/*
 * Reads and writes print templates kept in ts_print_template, and merges them with templates from
 * tb_print_template for selection lists. In each merge, rows from ts_print_template or
 * tb_print_template_bak come back with flag_online 0 or a fixed 1, and tb_print_template rows are
 * appended after them in the same list. Update, Insert and delete wrap BaseDAL helpers, while
 * UpdateNew and UpdateNewAll run hand-written update statements with explicit column lists.
 */
using Dapper;
using IDAL;
using Model;
using static Model.Enums;
using System; 
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
	public class Ts_Print_TemplateDAL : BaseDAL<Model.Ts_Print_Template>
    {
		   public Ts_Print_TemplateDAL(FlagDbType type)
            : base(type)
        { }
 
        /// <summary>
        /// Turns the boolean from UpdatePart into 1 or 0, so callers receive a count-style int.
        /// </summary>
        public int Update(Ts_Print_Template model)
        {
            if (base.UpdatePart(model))
            {
                return 1;
            }
            return 0;
        }
        public bool delete(Ts_Print_Template model)
        {
            return base.Delete(model);
        }


		
		/// <summary>
		/// The base. qualifier is required: this method has the same name, and an unqualified call
		/// would resolve back to it and recurse.
		/// </summary>
		public int Insert(Ts_Print_Template model)
        { 		
				return base. Insert(model);			  
        }
		
		public List<Ts_Print_Template > Get(object param)
        {
            return base.QueryList<Ts_Print_Template>(param, null, "*").ToList();
        }

        public int UpdateNew(object param)
        {
            string sql = @"update Ts_Print_Template set sleep = @Sleep, blank = @Blank,style = @Style,size = @Size,type = @Type,param = @Param,count = @Count,printName = @PrintName,port = @Port ,id_online = @id_online,flag_online = @flag_online,FontFamily = @FontFamily,id_lang = @id_lang where  id =@Id  ";
            return base .ExecTransaction(sql, param);
        }

        /// <summary>
        /// Same as UpdateNew, but it also writes name and attribute, so param must also carry Name
        /// and Attribute.
        /// </summary>
        public int UpdateNewAll(object param)
        {
            string sql = @"update Ts_Print_Template set sleep = @Sleep,name = @Name,blank = @Blank,style = @Style,size = @Size,type = @Type,param = @Param,count = @Count,printName = @PrintName,port = @Port,
            attribute=@Attribute ,id_online = @id_online,flag_online = @flag_online,FontFamily = @FontFamily,id_lang = @id_lang where  id =@Id  ";
            return base.ExecTransaction(sql, param);
        }
        public List<Ts_Print_Template> QueryJzdList(object param)
        {
            string sql = @"select [id]
                      ,[name]
                      ,[size]
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,0 as  flag_online 
                      ,[id_online]
                     ,[FontFamily]
                        ,[id_lang]
                      from  ts_print_template
                      where type=@type
                        ";
            var list = base.QueryList<Ts_Print_Template>(sql, param).ToList();

            // The online rows get empty strings for id_online, FontFamily and id_lang instead of
            // stored values. Only rows with flag_delete = 0 are taken.
            sql = @"select [id]
                      ,[name] 
                      ,[size]
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,1 as  flag_online   
                      ,''  as id_online
                      ,'' as FontFamily
                      ,'' as id_lang
        from tb_print_template where flag_delete=0 and type = @type_online";
            var listOnline = base.QueryList<Ts_Print_Template>(sql, param).ToList();
            list.AddRange(listOnline);
            return list;
        }

        /// <summary>
        /// Collects one id from tb_print_template_bak and from tb_print_template. The backup query
        /// pads every column except id and attribute with fixed placeholders, so only those two
        /// fields of that row carry stored data.
        /// </summary>
        public List<Ts_Print_Template> QueryJzdListById(object param)
        {
            string sql = @"select  [id]
                      ,'' as [name]
                      ,1 as [size]
                      , [attribute]
                      ,'' as [style]
                      ,'' as [port]
                      ,'' as [param]
                      ,'' as [printname]
                      ,1 as [count]
                      ,1 as [blank]
                      ,1 as [sleep]
                      ,1 as [width]
                      ,1 as [height]
                      ,1 as [type]
                      ,1 as flag_online
                      from  tb_print_template_bak
                      where id=@id
                        ";
            var list = base.QueryList<Ts_Print_Template>(sql, param).ToList();

            // Rows from tb_print_template are appended after the backup row, so when both exist
            // the first entry is the backup version.
            sql = @"select [id]
                      ,[name] 
                      ,[size]
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,1 as  flag_online
        from tb_print_template where flag_delete=0 and id=@id";
            var listOnline = base.QueryList<Ts_Print_Template>(sql, param).ToList();
            list.AddRange(listOnline);
            return list;
        }

        public List<Ts_Print_Template> QueryKitchenList(object param)
        {
            string sql = @"select [id]
                       ,name
                      ,[size]
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,0 as  flag_online 
                      from  ts_print_template
                      where type = @type and size=@size
                        ";
            var list = base.QueryList<Ts_Print_Template>(sql, param).ToList();

            // This select does not read size, so the online rows do not get a size filled in from
            // the table.
            sql = @"select [id]
                      ,[name]
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,1 as  flag_online   
        from tb_print_template where flag_delete=0 and type = @type";
            var listOnline = base.QueryList<Ts_Print_Template>(sql, param).ToList();
            list.AddRange(listOnline);
            return list;
        }

        public List<Ts_Print_Template> GetListByTypes(List<int> templateTypeList)
        {
            string sql = @"select [id]
                       ,name
                      ,[size]
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,0 as  flag_online 
                      from  ts_print_template
                      where type in @types
                        ";
            var list = base.QueryList<Ts_Print_Template>(sql, new {types= templateTypeList }).ToList();

            // This online query has no flag_delete condition, so it returns tb_print_template rows
            // whatever their flag_delete value, and it does not select size.
            sql = @"select [id]
                      ,[name]
                      ,[attribute]
                      ,[style]
                      ,[port]
                      ,[param]
                      ,[printname]
                      ,[count]
                      ,[blank]
                      ,[sleep]
                      ,[width]
                      ,[height]
                      ,[type]
                      ,1 as  flag_online   
        from tb_print_template where  type in @types";
            var listOnline = base.QueryList<Ts_Print_Template>(sql, new { types = templateTypeList } ).ToList();
            list.AddRange(listOnline);
            return list;
        }
    }
}
