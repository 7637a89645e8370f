/*
 * Reads local tb_dzc rows and replaces the whole set for one zh value inside a single transaction.
 */
using DAL;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    public class Tb_DzcBLL : BaseBLL
    {
        private Tb_DzcDAL DAL = new Tb_DzcDAL(dbType);
        public List<Tb_Dzc> Get(object param = null)
        {
            return DAL.Get(param);
        }

        public BaseResult Save(List<Tb_Dzc> list, string zh)
        {
            return Transaction((conn, tran) =>
            {
                var br = new BaseResult();
                br.Success = true;
                using (var cmd = conn.CreateCommand())
                {
                    cmd.Transaction = tran;
                    // All rows for zh go before the batch insert, so Save acts as a replace. An
                    // empty list clears the group, and a null zh targets rows whose zh is empty.
                    cmd.CommandText = "delete from tb_dzc where zh=@zh";
                    var p = cmd.CreateParameter();
                    p.ParameterName = "@zh";
                    p.Value = zh ?? string.Empty;
                    cmd.Parameters.Add(p);
                    cmd.ExecuteNonQuery();
                }
                conn.BatchInsert(list, tran: tran);
                return br;
            });
        }
    }
}
