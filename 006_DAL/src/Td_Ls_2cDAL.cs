/*
 * Reads and deletes Td_Ls_2c rows, sqliteyposbill by default, and ranks products by the quantity
 * sold since a given date.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Ls_2cDAL : BaseDAL<Model.Td_Ls_2c>
    {
        public Td_Ls_2cDAL(Model.Enums.FlagDbType type = Model.Enums.FlagDbType.sqliteyposbill) : base(type)
        {

        }
        public List<Td_Ls_2c> GetList(object param)
        {
            return this.QueryList<Model.Td_Ls_2c>(param, fileds: "*").ToList();
        }

        public bool DeleteItem(string param)
        {
            var sql = "delete from Td_Ls_2c where id_bill ='" + SqlText.Escape(param) + "'";
            return this.Delete(sql);
        }

        public List<SaleHotSp> GetOrderListSalecount(string dates)
        {
            // Sums sl per id_shopsp from dates onward, largest first, and keeps at most 300
            // products. CAST to int drops fractions, so totals of 2.5 and 1 give 3.
            var sql = @"SELECT id_shopsp, CAST(sum(sl) as int)  as salecount FROM td_Ls_2c where rq_create>='" + SqlText.Escape(dates) + "' GROUP BY id_shopsp ORDER BY sum(sl) DESC LIMIT 0,300";
            return this.QueryList<SaleHotSp>(sql).ToList();
        }



    }
}
