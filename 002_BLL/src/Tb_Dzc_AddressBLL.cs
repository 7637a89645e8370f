/*
 * Maintains local tb_dzc_address rows by id. Add deletes rows sharing the incoming ids and then
 * batch-inserts the list, so existing ids are overwritten. Delete only removes. Both run in one
 * transaction through the shared DeleteByIds helper.
 */
using DAL;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BLL
{
    public class Tb_Dzc_AddressBLL : BaseBLL
    {
        private Tb_Dzc_AddressDAL DAL = new Tb_Dzc_AddressDAL(dbType);
        public List<Tb_Dzc_Address> Get()
        {
            return DAL.Get();
        }

        public BaseResult Add(List<Tb_Dzc_Address> list)
        {
            return Transaction((conn, tran) =>
            {
                var br = new BaseResult() { Success = true };
                DeleteByIds(conn, tran, list);
                conn.BatchInsert(list, tran: tran);
                return br;
            });
        }

        public BaseResult Delete(List<Tb_Dzc_Address> list)
        {
            return Transaction((conn, tran) =>
            {
                var br = new BaseResult() { Success = true };
                DeleteByIds(conn, tran, list);
                return br;
            });
        }

        /// <summary>
        /// Runs one parameterised delete per item, with the id passed as a string; an empty list
        /// deletes nothing.
        /// </summary>
        private static void DeleteByIds(IDbConnection conn, IDbTransaction tran, List<Tb_Dzc_Address> list)
        {
            foreach (var item in list)
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.Transaction = tran;
                    cmd.CommandText = "delete from tb_dzc_address where id=@id";
                    var p = cmd.CreateParameter();
                    p.ParameterName = "@id";
                    p.Value = Convert.ToString((object)item.id);
                    cmd.Parameters.Add(p);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
