/*
 * Reads a bill's payment rows from the local SQLite store, where they may sit in td_ls_skc,
 * td_ls_sk or both. It then picks or labels those rows using pay types from Tb_PayBLL or tb_pay.
 * The query methods run inside Transaction from BaseBLL and copy their result out of the delegate
 * into a local list.
 */
using DAL;
using Model;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using static Model.Enums;
using System;

namespace BLL
{
    public class Td_Ls_SkcBLL : BaseBLL
    {
        public List<Td_Ls_Skc> GetList(string id_bill)
        {
            var cList= new Td_Ls_SkcDAL(FlagDbType.SQLite).GetList(new { id_bill });
            // td_ls_sk rows are read only when td_ls_skc has none, then mapped to Td_Ls_Skc;
            // because the first list is empty, the Union result is just the mapped rows.
            if (cList.Count()==0)
            {
                var Tdls1List = new Td_Ls_SkDAL(FlagDbType.SQLite).GetList1(new { id_bill });
                cList = cList.Union(Utility.EntityUtil.Mapper<Td_Ls_Skc, Td_Ls_Sk>(Tdls1List)).ToList();
            }
            return cList;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public List<Td_Ls_Skc> GetListBeforeNotUpload(string id_bill)
        {
            List<Td_Ls_Skc> skcList = new List<Td_Ls_Skc>();
            Transaction(delegate (IDbConnection conn, IDbTransaction tran)
            {
                // union all returns rows from both tables without removing duplicates; select * on
                // both sides needs the two tables to have matching columns.
                string strSql = "select * from td_ls_skc where id_bill=@id_bill union all select * from td_ls_sk where id_bill=@id_bill ";
                skcList = conn.QueryList<Td_Ls_Skc>(strSql, new { id_bill }, tran: tran).ToList();
            }, Model.Enums.FlagDbType.SQLite);

            return skcList;
        }
        /// <summary>
        /// 获取退款方式
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public Td_Ls_Skc GetRefundItem(string id_bill)
        {
            List<Tb_Pay> payTypeList = new Tb_PayBLL().Get();
            List<Td_Ls_Skc> skcList = new List<Td_Ls_Skc>();

            Transaction(delegate (IDbConnection conn, IDbTransaction tran)
            {
                // Rows with a non-empty id_yhq are excluded from the refund candidates.
                string strSql = "select * from td_ls_skc where id_bill=@id_bill and id_yhq='' union all select * from td_ls_sk where id_bill=@id_bill and id_yhq=''";
                skcList = conn.QueryList<Td_Ls_Skc>(strSql, new { id_bill }, tran: tran).ToList();
            }, Model.Enums.FlagDbType.SQLite);
            var skc = new Td_Ls_Skc();
            //优先使用现金和微信以外的支付方式
            if (skcList.Any(s=> payTypeList.Where(p=> p.flag_type!=((byte) PayType.现金).GetHashCode() && p.flag_type != ((byte)PayType.微信).GetHashCode()).Any( a=>a.id==s.id_pay)))
            {
                skc = skcList.FirstOrDefault(s => s.id_pay != payTypeList.FirstOrDefault(p => p.flag_type == ((byte)PayType.现金).GetHashCode()).id && s.id_pay != payTypeList.FirstOrDefault(p => p.flag_type == ((byte)PayType.微信).GetHashCode()).id);
            }
            else //否则取第一条
            {
                // Otherwise the first row in query order is returned, or null if the bill has no
                // rows.
                skc = skcList.FirstOrDefault();
            }
            return skc;
        }
        /// <summary>
        /// 会员卡支付
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public Td_Ls_Skc GetMemberCardPay(string id_bill)
        {
            List<Tb_Pay> payTypeList = new Tb_PayBLL().Get();
            List<Td_Ls_Skc> skcList = new List<Td_Ls_Skc>();

            Transaction(delegate (IDbConnection conn, IDbTransaction tran)
            {
                string strSql = "select * from td_ls_skc where id_bill=@id_bill union all select * from td_ls_sk where id_bill=@id_bill";
                skcList = conn.QueryList<Td_Ls_Skc>(strSql, new { id_bill }, tran: tran).ToList();
            }, Model.Enums.FlagDbType.SQLite);
           // Returns the first row paid with the first PayType.会员卡消费 pay type, or null if no row
           // matches.
           return skcList.FirstOrDefault(s => s.id_pay == payTypeList.FirstOrDefault(p => p.flag_type == ((byte)PayType.会员卡消费).GetHashCode()).id);
          
        }

        /// <summary>
        /// 获取销售记录支付方式
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public List<Td_Ls_Skc_Query> GetPayTypesByBillId(string id_bill)
        {
            List<Td_Ls_Skc_Query> skcList = new List<Td_Ls_Skc_Query>();
            Transaction(delegate (IDbConnection conn, IDbTransaction tran)
            {
                string strSql = "select * from td_ls_skc where id_bill=@id_bill union all select * from td_ls_sk where id_bill=@id_bill";
                skcList = conn.QueryList<Td_Ls_Skc_Query>(strSql, new { id_bill }, tran: tran).ToList();
            }, Model.Enums.FlagDbType.SQLite);
            List<Tb_Pay> payList = new List<Tb_Pay>();
            // Pay names come from tb_pay in the MySql database, read in a separate transaction
            // from the SQLite rows.
            Transaction(delegate (IDbConnection conn, IDbTransaction tran)
            {
                string strSql = "select *  from tb_pay";
                payList = conn.QueryList<Tb_Pay>(strSql, tran: tran).ToList();
            }, Model.Enums.FlagDbType.MySql);
            foreach (var item in skcList)
            {
                // A row whose id_pay has no match in tb_pay keeps a null pay_type_name.
                var pay = payList.FirstOrDefault(s => s.id == item.id_pay);
                item.pay_type_name = pay?.mc;
                
            }
            return skcList;
        }

    }
}
