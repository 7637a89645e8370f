/*
 * Assembles the line items of a bill from two sibling tables, Td_Ls_2c and Td_Ls_2, by mapping
 * Td_Ls_2 rows into Td_Ls_2c and merging the two lists. GetList then fills in name, spec, unit and
 * bm for each row from Tb_Shopsp. GetListby_id_sp uses the same merge to collect bill ids, then
 * fetches the matching Td_Ls_1c records through Td_Ls_1cBLL. The raw-SQL queries run inside the
 * base class's Transaction helper against SQLite and pass their results out through a captured
 * local.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utility;
using Model;
using DAL;
namespace BLL
{
    public class Td_Ls_2cBLL : BaseBLL
    {
        /// <summary>
        /// Each merged row costs one extra Tb_Shopsp query, so the number of queries grows with the
        /// number of lines on the bill.
        /// </summary>
        public List<Td_Ls_2c> GetList(string id_bill)
        {

            Td_Ls_2cDAL td_Ls_2CDAL = new Td_Ls_2cDAL();
            List<Td_Ls_2c> list = td_Ls_2CDAL.GetList(new { id_bill = id_bill }).ToList();
            Td_Ls_2DAL td_Ls_2DAL = new Td_Ls_2DAL();
            var list2 = td_Ls_2DAL.GetList(new { id_bill = id_bill }).ToList();
            // Union drops items that compare equal under Td_Ls_2c's equality; all other rows from
            // both tables are kept.
            list = list.Union(EntityUtil.Mapper<Td_Ls_2c, Td_Ls_2>(list2)).ToList();
            Tb_ShopspDAL tb_ShopspDAL = new Tb_ShopspDAL();
            foreach (var item in list)
            {
                // A row whose id_sp and id_shopsp are both "0" has no goods record to look up, so
                // fixed placeholder text is written instead and bm is left as it was.
                if (item.id_sp == "0"&&item.id_shopsp=="0")
                {
                    item.mc = "无码商品";
                    item.gg = "个";
                    item.dw = "个";
                }
                else
                {
                    // If no Tb_Shopsp row matches, item_shop is null and the null-conditional
                    // reads set mc, gg, dw and bm to null instead of throwing.
                    var item_shop = tb_ShopspDAL.GetItem(new { id = item.id_shopsp });
                    item.mc = item_shop?.mc;
                    item.gg = item_shop?.gg;
                    item.dw = item_shop?.dw;
                    item.bm = item_shop?.bm;
                }

            }
            return list;
        }

        /// <summary>
        /// Unlike GetList, this reads Td_Ls_2 only when Td_Ls_2c has no rows for the bill, and it
        /// fills in no goods details.
        /// </summary>
        public List<Td_Ls_2c> GetList_buda(string id_bill)
        {

            Td_Ls_2cDAL td_Ls_2CDAL = new Td_Ls_2cDAL();
            List<Td_Ls_2c> list = td_Ls_2CDAL.GetList(new { id_bill = id_bill }).ToList();
            if (list.Count == 0)
            {
                Td_Ls_2DAL td_Ls_2DAL = new Td_Ls_2DAL();
                var list2 = td_Ls_2DAL.GetList(new { id_bill = id_bill }).ToList();
                list = list.Union(EntityUtil.Mapper<Td_Ls_2c, Td_Ls_2>(list2)).ToList();
            }
            return list;
        }



        public List<Td_Ls_2c> GetOrderList(string id_bill)
        {
            List<Td_Ls_2c> list = new List<Td_Ls_2c>();

            Transaction((conn, tran) =>
            {
                // UNION ALL keeps duplicate rows and needs both tables to yield the same column
                // count; every row is read as Td_Ls_2c.
                string sql = @"select * from Td_Ls_2 where id_bill = @id_bill union all select * from Td_Ls_2c where id_bill = @id_bill ";
                // The lambda assigns the captured list, which is returned after Transaction
                // finishes.
                list = conn.QueryList<Td_Ls_2c>(sql, param: new { id_bill = id_bill }, transaction: tran).ToList();

            }, Model.Enums.FlagDbType.SQLite);


            return list;
            
        }

        public List<Td_Ls_1c> GetListby_id_sp(object param = null)
        {
            Td_Ls_2cDAL td_Ls_2CDAL = new Td_Ls_2cDAL();
            var list1 = td_Ls_2CDAL.GetList(param).ToList();
            Td_Ls_2DAL td_Ls_2DAL = new Td_Ls_2DAL();
            var list2 = td_Ls_2DAL.GetList(param).ToList();
            // The same param filters both tables, and only the distinct bill ids are kept.
            List<string> list_id_bill = list1.Union(EntityUtil.Mapper<Td_Ls_2c, Td_Ls_2>(list2)).ToList().Select(t => t.id_bill).Distinct().ToList();
            StringBuilder sb = new StringBuilder();
            foreach (var item in list_id_bill)
            {
                sb.Append("'"+(item ?? "").Replace("'", "''")+"',");
            }
            // The closing empty literal absorbs the last comma and keeps the IN list non-empty,
            // e.g. bills A and B give 'A','B',''; a single quote inside an id is doubled and a
            // null id becomes ''.
            sb.Append("''");
            Hashtable ht = new Hashtable()
            {
                {"___", SCBuild.Text(string.Format("id in ({0})",sb),null) }
            };
            Td_Ls_1cBLL td_Ls_1cBLL = new Td_Ls_1cBLL();
            return td_Ls_1cBLL.GetList(ht);

        }

        public List<SaleHotSp> GetOrderListSalecount(int day,string type)
        {
            Td_Ls_2cDAL Td_Ls_2cDAL = new Td_Ls_2cDAL();
            // begindate uses DateTime's default ToString format, which depends on the current
            // culture.
            var nowdate = DateTime.Now.AddDays(-day);
            string begindate = nowdate.ToString();
            var list1 = Td_Ls_2cDAL.GetOrderListSalecount(begindate);
            if(type== "salecount_desc")
            {
               // For salecount_desc the timestamps start from a base one year ahead; begindate was
               // already taken, so only rq is affected.
               nowdate = DateTime.Now.AddYears(1);
            }
            var count = list1.Count();
            list1.ForEach(a =>
            {
                // count-- is read before it is decremented, so three rows get base+3s, base+2s and
                // base+1s: rq falls strictly in list order, and sorting by rq descending keeps the
                // order the DAL returned.
                a.rq = nowdate.AddSeconds(count--).ToString("yyyy-MM-dd HH:mm:ss");
            });
            
            return list1;

        }

        //临时
        public List<Td_Ls_2c> temp_ls_2c()
        {
            List<Td_Ls_2c> list = new List<Td_Ls_2c>();

            Transaction((conn, tran) =>
            {
                // The filter is fixed: eight literal id_sp values and dj of at most 2.
                string sql = @"SELECT * FROM td_ls_2c    
where id_sp in (
'c70ad433e10343dfb901936429d53e9d',
'e204642e42e640b08848c59e3a400349',
'f523d5535621444d886dd94a0bae3c8e',
'652113491278451c9dde5657ec083cff'	,
'f1500b56ff15417589d363582011c6c7'	,
'9543ab7b56f744d7bbec40601fb81f4e',	 
'21f974de2ba04918a1f000f43d954b0a' ,
'1b084520364e4c4ea457f629e8fe6e44'
)
and dj<=2 ";
                list = conn.QueryList<Td_Ls_2c>(sql, param: null, transaction: tran).ToList();

            }, Model.Enums.FlagDbType.SQLite);


            return list;

        }
    }
}
