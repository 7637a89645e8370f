/*
 * Fetches the single tb_pos_pay_config row, not deleted, for a payment type, shop and terminal id.
 */
using Dapper;
using Model;

namespace DAL
{
    public class Tb_Pos_Pay_ConfigDAL : BaseDAL<Model.Tb_Pos_Pay_Config>
    {
        public Tb_Pos_Pay_ConfigDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        public Tb_Pos_Pay_Config Get(int flag_type, string id_lszd, string id_shosp)
        {
            // The outer string.Format gets no arguments and returns the inner result unchanged.
            // id_shosp fills {1} (id_shop) and id_lszd fills {2}.
            string sql = string.Format(string.Format(@"SELECT * FROM tb_pos_pay_config where flag_type ='{0}' and id_shop ='{1}' and id_lszd='{2}' and flag_delete =0", flag_type, SqlText.Escape(id_shosp), SqlText.Escape(id_lszd)));
            return this.QueryModel(sql);
        }
    }
}
