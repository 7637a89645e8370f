/*
 * Reads a dish's taste groups and the tastes inside one group for the current shop, using raw SQL
 * run through BaseBLL's Transaction helper for the shared database type.
 */
using DAL;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    public class Tb_Sp_Taste_GroupBLL : BaseBLL
    {
        /// <summary>
        /// 获取菜式组
        /// </summary>
        /// <param name="id_kcsp"></param>
        /// <returns></returns>
        public List<Tb_Taste_Group_V2> GetGroupList(string id_kcsp, int flag_type = 0)
        {
            // The result is assigned inside the lambda, so the method returns whatever list that
            // lambda produced.
            List<Tb_Taste_Group_V2> dataTable = null;
            Transaction((conn, tran) => {
                string sQL = string.Empty;
                if (flag_type != 0)
                {
                    // A flag_type of 0 adds no filter. Any other value is written into the SQL as
                    // a number to restrict the group type.
                    sQL = $"and b.flag_type={flag_type}";
                }
                // Grouping by id_taste_group gives one row per group, even when a dish has several
                // taste rows in it.
                string str = "select a.id_taste_group id,b.mc,b.flag_multiple,a.flag_must from tb_sp_taste_group_V2 a inner join tb_taste_group_V2 b on a.id_taste_group =b.id where a.flag_delete=0 and a.id_kcsp =@id_kcsp " + sQL + " and a.id_shop=@id_shop group by id_taste_group";

                dataTable = conn.QueryList<Tb_Taste_Group_V2>(str, new { id_kcsp = id_kcsp, id_shop = id_shop }, tran).ToList();

            }, dbType);

            return dataTable;
        }

        public List<Tb_Taste_Query> GetTasteList(string id_kcsp, string id_taste_group, int flag_type)
        {
            List<Tb_Taste_Query> list = null;
            Transaction((conn, tran) => {
                // Unlike GetGroupList, the flag_type filter is always applied, 0 included. The
                // "b.id is NOT NULL" test drops links whose taste row is missing.
                string str = string.Format("select b.mc,a.price,c.mc group_mc from tb_sp_taste_group_V2 a left join tb_taste_v2 b on a.id_taste =b.id left join tb_taste_group_V2 c on a.id_taste_group =c.id" +
                "  where a.id_taste_group =@id_taste_group " +
                "and a.id_kcsp =@id_kcsp and b.id is NOT NULL and a.id_shop=@id_shop and b.flag_type={0} and a.flag_delete=0 group by a.id_taste,b.mc,a.price,c.mc", new object[]
                {
                        flag_type
                });
                list = conn.QueryList<Tb_Taste_Query>(str, new { id_taste_group = id_taste_group, id_kcsp = id_kcsp, id_shop = id_shop }, tran).ToList<Tb_Taste_Query>();
            }, dbType);

            return list;

        }
    }
}
