/*
 * Reads, checks and refunds local retail sale bills kept in two SQLite table sets:
 * td_ls_1/td_ls_2/td_ls_sk and td_ls_1c/td_ls_2c/td_ls_skc. Most lookups query td_ls_1c through
 * DAL first and td_ls_1 through Ls1DAL second, mapping Td_Ls_1 rows into Td_Ls_1c so callers get
 * one element type. OrderBack writes a negated copy of a sale's header, lines and payments into
 * td_ls_1/2/sk inside one transaction, then refunds a stored-value payment. BillRefund reverses a
 * refund bill's external payments in a fixed order: scan-code payments, stored-value and points,
 * times card, then coupon restore. GetLsDataByTh, GetPageLsDataList and BillReUploadByAPI post to
 * remote ApiUrl endpoints and wrap the reply in a BaseResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utility;
using DAL;
using Model;
using System.Data.SqlClient;
using static Model.Enums;
namespace BLL
{
    public class Td_Ls_1cBLL : BaseBLL
    {
        /// <summary>
        /// Reads the td_ls_1c header table in the local SQLite database; every method of this
        /// instance shares it.
        /// </summary>
        private Td_Ls_1cDAL DAL = new Td_Ls_1cDAL(Model.Enums.FlagDbType.Sqlite);
        /// <summary>
        /// Reads the td_ls_1 header table, also in SQLite; most lookups below query it only after
        /// DAL or merge it after DAL's rows.
        /// </summary>
        private Td_Ls_1DAL Ls1DAL = new Td_Ls_1DAL(Model.Enums.FlagDbType.Sqlite);
        public int GetCount()
        {
           
            // The anonymous object has no properties, so no filter property is passed, and only
            // the td_ls_1c source is counted, unlike GetList which merges both tables.
            var param = new 
            {
                
            };
            return DAL.GetCount(param);

        }
        /// <summary>
        /// The same param object goes to both DALs, so its property names must be valid filters for
        /// td_ls_1c and td_ls_1 alike.
        /// </summary>
        public List<Td_Ls_1c> GetList(object param = null)
        {
            List<Td_Ls_1c> DALList = DAL.GetList(param);
            List<Td_Ls_1> Ls1List = Ls1DAL.GetList(param);
            // Union yields the distinct td_ls_1c rows first and then the mapped td_ls_1 rows;
            // items that Td_Ls_1c's equality treats as equal appear once.
            return DALList.Union(Utility.EntityUtil.Mapper<Td_Ls_1c, Td_Ls_1>(Ls1List)).ToList();
        }


        public List<Td_Ls_1c> GetList1(string dh)
        {
            // Same merge as GetList, but each DAL filters by the bill number dh through its
            // GetList1.
            List<Td_Ls_1c> DALList = DAL.GetList1(dh);
            List<Td_Ls_1> Ls1List = Ls1DAL.GetList1(dh);


           return DALList.Union(Utility.EntityUtil.Mapper<Td_Ls_1c, Td_Ls_1>(Ls1List)).ToList();
        }


        public int Getlscount(string id,string dh)
        {
            // Counts only through the td_ls_1c DAL; td_ls_1 rows are not included.
            int DALCount = DAL.GetlsCount(id,dh);
            return DALCount ;
        }


        /// <summary>
        /// 是否已退款
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public bool IsAlreadyRefund(string id_bill)
        {
            // A refund bill is one whose id_bill_origin points at the sale; td_ls_1c is checked
            // first and td_ls_1 only when td_ls_1c has none, so true means at least one such bill
            // exists in either table.
            int count = DAL.GetCount(new { id_bill_origin = id_bill });
            if (count <= 0)
            {
                count = Ls1DAL.GetCount(new { id_bill_origin = id_bill });
            }

            return count > 0;
        }


        /// <summary>
        /// 获取退款小票ID（判断是否已经退过）
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns>返回退款小票ID（为空说明没退款）</returns>
        public string AlreadyRefund(string id_bill)
        {
            // Only the first table that has any matches decides: exactly one match returns its id,
            // and two or more return "" just like none; e.g. two td_ls_1c refunds give "" without
            // td_ls_1 being queried.
            var ls1cList = DAL.GetList(new { id_bill_origin = id_bill });
            if (ls1cList.Count == 0)
            {
                var ls1List = Ls1DAL.GetList(new { id_bill_origin = id_bill });
                if (ls1List.Count == 1)
                {
                    return ls1List[0].id;
                }
                else
                {
                    return "";
                }
            }
            else if(ls1cList.Count == 1)
            {
                return ls1cList[0].id;
            }
            else
            {
                return "";
            }
           
        }
        /// <summary>
        /// 获取退款明细
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public List<Td_Ls_2c> Refund_body(string id_bill)
        {
            // A null or empty id returns an empty list without querying.
            if (string.IsNullOrEmpty(id_bill))
            {
                return new List<Td_Ls_2c>();
            }
            // Only td_ls_1c is searched, and only the first returned refund bill's lines are read
            // from td_ls_2c; refunds stored in td_ls_1 yield an empty list.
            List<Td_Ls_1c> ls1cList = DAL.GetList(new { id_bill_origin = id_bill });
            Td_Ls_2cDAL r2DAL = new Td_Ls_2cDAL(Model.Enums.FlagDbType.Sqlite);
            if (ls1cList.Count() > 0)
            {
                return r2DAL.GetList(new { id_bill = ls1cList[0].id }).ToList();
            }
            else
            {
                return new List<Td_Ls_2c>();
            }
        }
        /// <summary>
        /// 已退款
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns>false表示已退过</returns>
        public bool IsAlreadyRefund1(string id_bill)
        {
            // Returns false when one LS020 refund bill's quantity, negated, equals the sale's
            // total quantity. Example: sale lines sl 2 and 1 give totalCount 3; a refund with
            // lines -2 and -1 adds 3 and returns false, while a refund of -1 adds 1 and returns
            // true. Two partial refunds of -1 and -2 add 1 and 2, and neither equals 3.
            List<OrderRefund> allList = new List<OrderRefund>();
            List<int> conRuslt = new List<int>();
            // The lambda assigns allList through the closure, so the list is filled once
            // Transaction has run the query on SQLite.
            Transaction((conn, tran) => 
            {  
                // "union all" keeps every row from both tables, so identical line rows from
                // td_ls_1 and td_ls_1c are all kept.
                string sql = "select * from (select a.id,a.id_bill_origin,a.bm_djlx,b.id_shopsp,b.id_bill,b.sl,b.je " +
                    "from td_ls_1 a left join td_ls_2 b on a.id = b.id_bill) where id_bill=@id_bill or id_bill_origin=@id_bill union all " +
                    " select * from (select a.id,a.id_bill_origin,a.bm_djlx,b.id_shopsp,b.id_bill,b.sl,b.je from td_ls_1c a left join td_ls_2c b on a.id = b.id_bill) " +
                    "where id_bill=@id_bill or id_bill_origin=@id_bill ";
                  allList = conn.QueryList<OrderRefund>(sql, new { id_bill = id_bill }, transaction:tran).ToList();

            },Model.Enums.FlagDbType.Sqlite, IsolationLevel.ReadCommitted) ;

            // Sums sl over the sale's own LS010 lines, matched by id_bill; if sl is fractional,
            // Convert.ToInt32 rounds the total.
            int totalCount = Convert.ToInt32(allList.Where(s => s.id_bill == id_bill && s.bm_djlx == "LS010").ToList().Sum(s => s.sl));
            // Rows linked to the sale through id_bill_origin with type LS020 are grouped by their
            // refund bill id, so each refund bill is totalled on its own.
            var total = allList.Where(s => s.id_bill_origin == id_bill && s.bm_djlx == "LS020").ToList().GroupBy(s => s.id_bill);
            foreach (var item in total)
            {
                // The total uses every row whose id_bill is the refund bill; negating it turns a
                // refund's negative quantity into a positive count comparable with totalCount.
                int t = Convert.ToInt32(allList.Where(s => s.id_bill == item.Key).ToList().Sum(s => s.sl));
                conRuslt.Add(-t);
            }

            // With no matching refunds conRuslt is empty, so the method returns true even when
            // totalCount is 0.
            if (conRuslt.Contains(totalCount))
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// 是否已退过，LS090的情况
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns>false表示已退过</returns>
        public bool IsAlreadyLS090(string id_bill)
        {
            List<OrderRefund> allList = new List<OrderRefund>();
            List<int> conRuslt = new List<int>();
            Transaction((conn, tran) =>
            {
                // This query uses "union all", so like IsAlreadyRefund1, rows found in both
                // tables are kept twice.
                string sql = "select * from (select a.id,a.id_bill_origin,a.bm_djlx,b.id_shopsp,b.id_bill,b.sl,b.je " +
                    "from td_ls_1 a left join td_ls_2 b on a.id = b.id_bill) where id_bill=@id_bill or id_bill_origin=@id_bill union all" +
                    " select * from (select a.id,a.id_bill_origin,a.bm_djlx,b.id_shopsp,b.id_bill,b.sl,b.je from td_ls_1c a left join td_ls_2c b on a.id = b.id_bill) " +
                    "where id_bill=@id_bill or id_bill_origin=@id_bill ";

                // Same query and reading as IsAlreadyRefund1; only the refund type differs below.
                allList = conn.QueryList<OrderRefund>(sql, new { id_bill = id_bill }, transaction: tran).ToList();

            }, Model.Enums.FlagDbType.Sqlite, IsolationLevel.ReadCommitted);

            int totalCount = Convert.ToInt32(allList.Where(s => s.id_bill == id_bill && s.bm_djlx == "LS010").ToList().Sum(s => s.sl));
            // Refund bills are selected by type LS090 instead of LS020; the quantity comparison is
            // unchanged.
            var total = allList.Where(s => s.id_bill_origin == id_bill && s.bm_djlx == "LS090").ToList().GroupBy(s => s.id_bill);
            foreach (var item in total)
            {
                int t = Convert.ToInt32(allList.Where(s => s.id_bill == item.Key).ToList().Sum(s => s.sl));
                conRuslt.Add(-t);
            }

            if (conRuslt.Contains(totalCount))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取null或最新（区分td_ls_1c或td_ls_1）
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public Model.Td_Ls_1c GetItem(string id_bill)
        {
            // The newest td_ls_1c row by rq wins; td_ls_1 is consulted only when td_ls_1c has
            // none, even if td_ls_1 holds a newer row. Null is returned when neither table has a
            // match.
            Model.Td_Ls_1c item = DAL.GetList(new { id_bill_origin = id_bill }).OrderByDescending(s => s.rq).FirstOrDefault();
            if (item == null)
            {
                Model.Td_Ls_1 item2 = Ls1DAL.GetList(new { id_bill_origin = id_bill }).OrderByDescending(s => s.rq).FirstOrDefault();
                if(item2 != null)
                {
                    // Converts the td_ls_1 row to Td_Ls_1c so both branches return one type.
                    item = Utility.EntityUtil.Mapper<Td_Ls_1c, Td_Ls_1>(item2);
                }
            }
            return item;
        }

        /// <summary>
        /// 挂单退款
        /// </summary>
        /// <param name="order"></param>
        /// <param name="sk"></param>
        /// <param name="remark"></param>
        /// <param name="password">如果储值卡支付了有流水，并且返回401的时候会发送密码操作</param>
        public Model.BaseResult OrderBack(Model.Td_Ls_1c order, Model.Td_Ls_Skc sk, string remark, int payType, string password = "",string refundBillId="",string djlx="LS020")
        {
            // The sale being refunded is identified by the payment row's id_bill, not by order.id;
            // order is used only for the stored-value call after the transaction.
            string id_bill = sk.id_bill;
            // The bill number comes from a new Td_Pos_1BLL; each branch that inserts rows assigns
            // the same value back to a new Td_Pos_1BLL after its inserts, and early returns skip
            // that step.
            string _dh = new Td_Pos_1BLL().BuildBillDhNumber;
            if(string.IsNullOrEmpty(refundBillId))
            {
                // A caller may pass its own refundBillId so it knows the new bill id in advance;
                // otherwise a new GUID string is used.
                refundBillId = Guid.NewGuid().ToString();
            }
            // This number comes from BuildBillDhNumber here and is written as dh_pay on every
            // copied payment row.
            string dh_refund = BuildBillDhNumber;
            
            // The already-refunded check and all three inserts run in one SQLite transaction;
            // returning result1 with Success false leaves the lambda before any insert.
            Model.BaseResult result = Transaction((conn, tran) =>
            {
                Model.BaseResult result1 = new Model.BaseResult() { Success = true };
                // Picks the source tables: a sale found in td_ls_1 is copied from td_ls_1/2/sk,
                // otherwise from td_ls_1c/2c/skc. Both branches write the refund into
                // td_ls_1/2/sk.
                if (conn.Count("select count(1) from td_ls_1 where id =@id ", new { id=id_bill},tran) > 0)
                {
					// Any bill already pointing at this sale through id_bill_origin blocks a
					// second refund. Only td_ls_1 is checked in this branch.
					if (conn.Count("select count(1) from td_ls_1 where id_bill_origin =@id ", new { id=id_bill},tran) > 0)
					{
						// No rows are written on this path and the stored-value step below is
						// skipped because Success is false.
						result1.Success = false;
						result1.Message.Add("该订单已退款");
						return result1;
					}

					Log.Info("     开始保存本地LS单据,dh:" + _dh + ",refundBillId:" + refundBillId + ",id_bill:" + id_bill);
					// Copies the sale header under the new id and number: money totals and
					// jf_yd_mxtotal are negated, e.g. je_ss 50 becomes -50, while zk,
					// jf_sp_mxtotal and je_cl are copied unchanged. bm_djlx becomes djlx and the
					// old type moves to bm_djlx_origin; a source row already of type djlx is not
					// copied.
					string sqlLs1 = @"insert into td_ls_1(dh,id,id_shop, rq, id_bill_origin, zk,id_lszd,id_lsjb,id_hy, je_yhzd, je_ys, je_ss, je_zh, id_user, je_yh_mxtotal, je_yh_total,je_mxtotal,je_ys_mxtotal,bm_djlx,bm_djlx_origin,bz,jf_sp_mxtotal,jf_yd_mxtotal,paihao,flag_type,je_cl,id_jbr,softversion,id_table,rs_table,flag_channel)
                select @dh,@id,id_shop, @rq, @id_bill, zk,id_lszd,id_lsjb,id_hy, -je_yhzd, -je_ys, -je_ss, -je_zh, id_user, -je_yh_mxtotal, -je_yh_total, -je_mxtotal,-je_ys_mxtotal,@djlx,bm_djlx,@remark,jf_sp_mxtotal,-jf_yd_mxtotal,paihao,flag_type,je_cl,id_jbr,softversion,id_table,rs_table,flag_channel
                from td_ls_1 
                where id =@id_bill and bm_djlx!=@djlx;";
					// rq is the local time formatted as text, not the sale's date.
					conn.Execute(sqlLs1, new { dh = _dh, id = refundBillId, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), id_bill = id_bill, djlx = djlx, remark = remark }, tran);
					// Each line gets a fresh id from hex(randomblob(16)), a 32-character hex
					// string. Quantity and amounts are negated, e.g. sl 2 and je 20 become -2 and
					// -20, and the tuicai columns are reset to 0, 0 and NULL.
					string sqlLs2 = @"insert into td_ls_2(id_shop, id,id_bill,xh, id_shopsp,id_sp,sl,dj,dj_ls,dj_hy,zk,je, je_zk,je_yh,je_yh_total, je_yh_fp, je_ys, jf_sp,jf_yd,bz,dw,sl_cx,  
                id_billcx, rulename_cx, je_yh_cx, sl_cx_zsz, id_billcx_zsz, je_yh_cx_zsz, rulename_cx_zsz,dj_tj,sl_tuicai, je_tuicai, cause_tuicai, dj_jl, taste, dj_dabao, je_dabao, je_payyh_fp, taocan)		
                select id_shop, hex(randomblob(16)) ,@id,xh, id_shopsp,id_sp,-sl,dj,dj_ls,dj_hy,zk,-je, -je_zk,-je_yh, -je_yh_total,-je_yh_fp, -je_ys,jf_sp,-jf_yd, bz, dw, sl_cx,  
                id_billcx,rulename_cx, -je_yh_cx, sl_cx_zsz,id_billcx_zsz,-je_yh_cx_zsz,rulename_cx_zsz, dj_tj,0, 0, NULL, dj_jl, taste, dj_dabao, je_dabao, je_payyh_fp, taocan
                from td_ls_2 
                where id_bill =@id_bill;";
					conn.Execute(sqlLs2, new { id = refundBillId, id_bill = id_bill }, tran);
					// Payment rows keep their pay type and card, with je and je_ye negated and
					// dh_pay replaced by dh_refund.
					string sqlLs3 = @"insert into td_ls_sk(id_shop, id,id_bill,xh, id_pay,je, flag_sk,id_hy,membercard,je_ye,dh_pay,id_yhq,bm_yhq)
                select id_shop, hex(randomblob(16)),@id,xh,id_pay,-je,flag_sk,id_hy,membercard,-je_ye,@dh_refund,id_yhq,bm_yhq
                from td_ls_sk
                where id_bill =@id_bill;";
					conn.Execute(sqlLs3, new { id = refundBillId, dh_refund = dh_refund, id_bill = id_bill }, tran);
					Log.Info("     保存本地LS单据成功");
					(new Td_Pos_1BLL()).BuildBillDhNumber = _dh;
				}
                else
                {
					// For a sale stored in td_ls_1c, refund bills in either table block a second
					// refund.
					if (conn.Count("select count(1) from (select id from td_ls_1 where id_bill_origin =@id union all select id from td_ls_1c where id_bill_origin =@id) ", new { id=id_bill},tran) > 0)
					{
						result1.Success = false;
						result1.Message.Add("该订单已退款");
						return result1;
					}
                    Log.Info("     开始保存本地LS单据,dh:" + _dh + ",refundBillId:" + refundBillId + ",id_bill:" + id_bill);
                    // Same negated header copy as the td_ls_1 branch, read from td_ls_1c.
                    string sqlLs1 = @"insert into td_ls_1(dh,id,id_shop, rq, id_bill_origin, zk,id_lszd,id_lsjb,id_hy, je_yhzd, je_ys, je_ss, je_zh, id_user, je_yh_mxtotal, je_yh_total,je_mxtotal,je_ys_mxtotal,bm_djlx,bm_djlx_origin,bz,jf_sp_mxtotal,jf_yd_mxtotal,paihao,flag_type,je_cl,id_jbr,softversion,id_table,rs_table,flag_channel)
                select @dh,@id,id_shop, @rq, @id_bill, zk,id_lszd,id_lsjb,id_hy, -je_yhzd, -je_ys, -je_ss, -je_zh, id_user, -je_yh_mxtotal, -je_yh_total, -je_mxtotal,-je_ys_mxtotal,@djlx,bm_djlx,@remark,jf_sp_mxtotal,-jf_yd_mxtotal,paihao,flag_type,je_cl,id_jbr,softversion,id_table,rs_table,flag_channel
                from td_ls_1c 
                where id =@id_bill and bm_djlx!=@djlx;";
                    conn.Execute(sqlLs1, new { dh = _dh, id = refundBillId, rq = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), id_bill = id_bill, djlx = djlx, remark = remark }, tran);
                    // Same negated line copy as the td_ls_1 branch, read from td_ls_2c.
                    string sqlLs2 = @"insert into td_ls_2(id_shop, id,id_bill,xh, id_shopsp,id_sp,sl,dj,dj_ls,dj_hy,zk,je, je_zk,je_yh,je_yh_total, je_yh_fp, je_ys, jf_sp,jf_yd,bz,dw,sl_cx,  
                id_billcx, rulename_cx, je_yh_cx, sl_cx_zsz, id_billcx_zsz, je_yh_cx_zsz, rulename_cx_zsz,dj_tj,sl_tuicai, je_tuicai, cause_tuicai, dj_jl, taste, dj_dabao, je_dabao, je_payyh_fp, taocan)		
                select id_shop, hex(randomblob(16)) ,@id,xh, id_shopsp,id_sp,-sl,dj,dj_ls,dj_hy,zk,-je, -je_zk,-je_yh, -je_yh_total,-je_yh_fp, -je_ys,jf_sp,-jf_yd, bz, dw, sl_cx,  
                id_billcx,rulename_cx, -je_yh_cx, sl_cx_zsz,id_billcx_zsz,-je_yh_cx_zsz,rulename_cx_zsz, dj_tj,0,0, NULL, dj_jl, taste, dj_dabao, je_dabao, je_payyh_fp, taocan
                from td_ls_2c  
                where id_bill =@id_bill;";
                    conn.Execute(sqlLs2, new { id = refundBillId, id_bill = id_bill }, tran);
                    // Same payment copy as the td_ls_1 branch, read from td_ls_skc.
                    string sqlLs3 = @"insert into td_ls_sk(id_shop, id,id_bill,xh, id_pay,je, flag_sk,id_hy,membercard,je_ye,dh_pay,id_yhq,bm_yhq)
                select id_shop, hex(randomblob(16)),@id,xh,id_pay,-je,flag_sk,id_hy,membercard,-je_ye,@dh_refund,id_yhq,bm_yhq
                from td_ls_skc
                where id_bill =@id_bill;";
                    conn.Execute(sqlLs3, new { id = refundBillId, dh_refund = dh_refund, id_bill = id_bill }, tran);
                    Log.Info("     保存LS单据成功");
                    (new Td_Pos_1BLL()).BuildBillDhNumber = _dh;
                }
                



                return result1;
            }, FlagDbType.Sqlite, IsolationLevel.ReadCommitted);

            //储值卡退款
            if (result.Success)
            {
                // Runs only after the local rows were written, and only when payType equals the
                // int value of PayType.YE. je_pay is the payment negated, e.g. 30 paid gives -30.
                if(payType == PayType.YE.GetHashCode())
                {
                    Hashtable rht = new Hashtable();
                    rht.Add("flag_type", order.flag_type);
                    rht.Add("dh", order.dh);
                    rht.Add("id_hy", order.id_hy);
                    rht.Add("pay_pwd", password);
                    rht.Add("bm_djlx", djlx ?? "");
                    rht.Add("id_bill", order.id);
                    rht.Add("je_pay", -sk.je);
                    Model.BaseResult czkresult = new CzkPayBLL().Pay(rht);
                    // A failed stored-value call returns its own result; the refund rows written
                    // above are not removed here.
                    if (!czkresult.Success)
                        return czkresult;
                }
            }
            return result;
             
        }


        /// <summary>
        /// 根据小票单号获取小票退货明细信息
        /// </summary>
        /// <param name="dh">单号</param>
        /// <param name="flag_all">是否按照所有商品退货</param>
        /// <returns></returns>
        public Model.BaseResult GetLsDataByTh(string dh,  string flag_all)
        {
            Model.BaseResult result = new Model.BaseResult() { Success = true };

            Dictionary<string, string> dic = new Dictionary<string, string>()
            {
                {"id_shop",id_shop},
                {"id_masteruser",id_masteruser},
                {"dh",dh},
                {"flag_all", flag_all}//是否按照所有商品退货   0是 1否
            };

            // On success Message is replaced so it holds only the service message; on failure the
            // message appended at the next line is kept.
            Model.ServiceResult sResult = DoPost(Utility.ApiUrl.GetLsDataByTh, dic);
            result.Message.Add(sResult.Message);
            if (sResult.State == Model.ServiceState.Done)
            {
                // sResult.Data is turned into text and parsed as Td_Ls_Th_Packet; the call
                // requires Data to be non-null.
                Model.Td_Ls_Th_Packet package = Utility.JsonConvert.DeserializeObject<Model.Td_Ls_Th_Packet>(sResult.Data.ToString());
                result.Success = true;
                result.Data = package;
                result.Message = new List<string>() { sResult.Message };
            }
            else
            {
                result.Success = false;
            }
            return result;
        }


        /// <summary>
        /// 获取分组的ls单
        /// </summary>
        /// <returns></returns>
        public Model.BaseResult GetPageLsDataList(Hashtable ht)
        {
            Model.BaseResult result = new Model.BaseResult() { Success = true };

            Dictionary<string, string> dic = new Dictionary<string, string>()
            {
                {"id_shop",id_shop},
                {"id_masteruser",id_masteruser},
                {"dh",ht["dh"].ToString()},
                {"id_lszd",ht["id_lszd"].ToString()},
                {"rq_begin",ht["rq_begin"].ToString()},
                {"rq_end",ht["rq_end"].ToString()},
                {"page",ht["page"].ToString()},
                {"pageSize",ht["pageSize"].ToString()}
            };

            // Same reply handling as GetLsDataByTh: Data becomes a Td_Ls_Th_Packet on success,
            // Success is false otherwise.
            Model.ServiceResult sResult = DoPost(Utility.ApiUrl.GetPageLsDataList, dic);
            result.Message.Add(sResult.Message);
            if (sResult.State == Model.ServiceState.Done)
            {
                Model.Td_Ls_Th_Packet package = Utility.JsonConvert.DeserializeObject<Model.Td_Ls_Th_Packet>(sResult.Data.ToString());
                result.Success = true;
                result.Data = package;
                result.Message = new List<string>() { sResult.Message };
            }
            else
            {
                result.Success = false;
            }
            return result;
        }


        /// <summary>
        /// 小票补传管理(td_ls_1c)
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public List<Model.Td_Ls_1c_Query> GetBillReloadList(DateTime begin, DateTime end) 
        {
            List<Model.Td_Ls_1c_Query> queryList = new List<Td_Ls_1c_Query>();
            var param = new
            {
                rq_b = begin,
                rq_e = end
            };
            Transaction((conn, tran) =>
            {
                string sql = @"select *  from td_ls_1c where rq>=@rq_b and rq<=@rq_e";
                queryList = (conn.QueryList<Model.Td_Ls_1c_Query>(sql, param, transaction: tran)).ToList();
            }, Model.Enums.FlagDbType.Sqlite, IsolationLevel.ReadCommitted);

            List<Model.Tb_User> userList = new List<Model.Tb_User>();
            // Users are read in a separate transaction on dbType, which may be a different
            // database from the SQLite one holding td_ls_1c.
            Transaction((conn, tran) =>
            {
                string sql = @"select * from tb_user";
                userList = (conn.QueryList<Model.Tb_User>(sql, transaction: tran)).ToList();
            }, dbType, IsolationLevel.ReadCommitted);

            // cashier stays null when no user's id matches the bill's id_user.
            queryList.ForEach(s => {
                s.cashier = userList.FirstOrDefault(f => f.id == s.id_user)?.name;
            });


            return queryList;
        }

        /// <summary>
        /// Moves the chosen bills from the c tables to the main ones in one transaction: each
        /// insert skips ids already present, and the deletes run only after all three copies.
        /// </summary>
        [Obsolete("已作废")]
        /// <summary>
        /// 根据select的id去tb_100018重传
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public Model.BaseResult ReUploadBill(List<string> idList) 
        {
            // idList is bound as the list for every "in @ids" clause, for headers by id and for
            // lines and payments by id_bill.
            Model.BaseResult result = Transaction((conn, tran) =>
            {
                Model.BaseResult result1 = new Model.BaseResult();
                result1.Success = true;
                Log.Info("重传单据开始id="+string.Join(",", idList.ToArray()));
                conn.Execute(@"insert into td_ls_1( dh, id, id_shop, rq, id_bill_origin, zk, id_lszd, id_lsjb, id_hy, je_yhzd, je_ys, je_ss, je_zh, id_user, je_yh_mxtotal, je_yh_total, je_mxtotal, je_ys_mxtotal, bm_djlx, bm_djlx_origin, bz, jf_sp_mxtotal, jf_yd_mxtotal, paihao, flag_type, je_cl, id_jbr, softversion, id_table, rs_table, flag_channel ) select dh, id, id_shop, rq, id_bill_origin, zk, id_lszd, id_lsjb, id_hy, je_yhzd, je_ys, je_ss, je_zh, id_user, je_yh_mxtotal, je_yh_total, je_mxtotal, je_ys_mxtotal, bm_djlx, bm_djlx_origin, bz, jf_sp_mxtotal, jf_yd_mxtotal, paihao, flag_type, je_cl, id_jbr, softversion, id_table, rs_table, flag_channel from td_ls_1c where id in @ids and not exists (select 1 from td_ls_1 c where c.id=td_ls_1c.id);", new { ids = idList },tran);

                conn.Execute(@"insert into td_ls_2( id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, dj_hy, zk, je, je_zk, je_yh, je_yh_total, je_yh_fp, je_ys, jf_sp, jf_yd, bz, dw, sl_cx, id_billcx, rulename_cx, je_yh_cx, sl_cx_zsz, id_billcx_zsz, je_yh_cx_zsz, rulename_cx_zsz, dj_tj, sl_tuicai, je_tuicai, cause_tuicai, dj_jl, taste, dj_dabao, je_dabao, je_payyh_fp, taocan ) select id_shop, id, id_bill, xh, id_shopsp, id_sp, sl, dj, dj_ls, dj_hy, zk, je, je_zk, je_yh, je_yh_total, je_yh_fp, je_ys, jf_sp, jf_yd, bz, dw, sl_cx, id_billcx, rulename_cx, je_yh_cx, sl_cx_zsz, id_billcx_zsz, je_yh_cx_zsz, rulename_cx_zsz, dj_tj, sl_tuicai, je_tuicai, cause_tuicai, dj_jl, taste, dj_dabao, je_dabao, je_payyh_fp, taocan from td_ls_2c where id_bill in @ids and not exists (select 1 from td_ls_2 c where c.id=td_ls_2c.id);", new { ids = idList },tran);

                conn.Execute(@"insert into td_ls_sk( id_shop, id, id_bill, xh, id_pay, je, flag_sk, id_hy, membercard, je_ye, dh_pay, id_yhq, bm_yhq ) select id_shop, id, id_bill, xh, id_pay, je, flag_sk, id_hy, membercard, je_ye, dh_pay, id_yhq, bm_yhq from td_ls_skc where id_bill in @ids and not exists (select 1 from td_ls_sk c where c.id=td_ls_skc.id);", new { ids = idList },tran);

                // Removing the c rows after copying leaves each bill in only one table set.
                conn.Execute(@"delete from td_ls_1c where id in @ids", new { ids = idList },tran);
                conn.Execute(@"delete from td_ls_2c where id_bill in @ids", new { ids = idList },tran);
                conn.Execute(@"delete from td_ls_skc where id_bill in @ids", new { ids = idList },tran);

                Log.Info("重传单据结束");
                return result1;
            }, Model.Enums.FlagDbType.Sqlite, IsolationLevel.ReadCommitted);
            return result;
        }

        /// <summary>
        /// 小票补传管理(td_ls_1c)
        /// </summary>
        /// <param name="idList"></param>
        /// <returns></returns>
        public Model.BaseResult BillReUploadByAPI(List<string> idList)
        {
            Model.BaseResult result = new Model.BaseResult() { Success = true };
            // Passing the whole list as id or id_bill leaves the matching to the DALs; ids with no
            // td_ls_1c header are not sent.
            List<Model.Td_Ls_1c> list = this.DAL.GetList(new { id = idList });
            List<Model.Td_Ls_2c> detailList = new Td_Ls_2cDAL(Model.Enums.FlagDbType.Sqlite).GetList(new { id_bill = idList });
            List<Model.Td_Ls_Skc> payList = new Td_Ls_SkcDAL(Model.Enums.FlagDbType.Sqlite).GetList(new { id_bill = idList });

            List<Object> objList = new List<Object>();
            // Each header is paired with its own lines and payments, matched in memory by id_bill;
            // the Where queries are evaluated when the list is serialized.
            foreach (var item in list)
            {
                //构建模型
                objList.Add(new {
                    ls_1c = item,
                    ls_2c = detailList.Where(s=>s.id_bill == item.id),
                    ls_skc = payList.Where(s=>s.id_bill == item.id)
                });
            }

            // The whole batch travels as a single JSON string in the json_data form field.
            string json_data = Utility.JsonConvert.SerializeObject(objList);
            var ht = new Dictionary<string, string>() {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                { "json_data", json_data }
            };
            

            // Success depends only on the reply state being Done; Data and Message are copied from
            // the reply as they are.
            var r = WebPost<Model.ServiceResult>(Utility.ApiUrl.AddMTdLs, ht, true, 30000, true, null, null);
            result.Success = r.State == Model.ServiceState.Done;
            result.Data = r.Data;
            result.Message.Add(r.Message);
            return result;
        }


        /// <summary>
        /// Reverses a refund bill's payments step by step and returns at the first failing step;
        /// steps already done are not undone. When all steps pass, Data holds order.dh.
        /// </summary>
        public Model.BaseResult BillRefund(Model.Td_Pos_1 order,List<Model.Td_Pos_2> orderItems, List<Model.Td_Pos_Sk> sks,List<Model.Tb_Pay> payList,Model.Member member,string dh_origin, bool istry, ref List<Model.Timescard_Query> _timescard)
        {
            Model.BaseResult result = new Model.BaseResult() { Success = true };
            //第一步退款(储值卡支付为单储值卡支付,update member,WXZF的情况)
            Model.Tb_Pay pay_czk = payList.FirstOrDefault(a => a.flag_type == Model.Enums.PayType.YE.GetHashCode());
            var CzkPayItems = sks.Where(a => a.id_pay == pay_czk?.id);


            //积分抵现支付
            Model.Tb_Pay pay_CzkMore = payList.FirstOrDefault(a => a.flag_type == 7);
            // Rows paid with the pay type of flag_type 7; the list takes part in the combined and
            // points-only branches below.
            var CzkMorePayItems = sks.Where(a => a.id_pay == pay_CzkMore?.id).ToList();

            //会员券支付
            Model.Tb_Pay hyq_pay = payList.FirstOrDefault(t => t.flag_type == 6);
            var CouponItems = sks.Where(t => t.id_pay == hyq_pay?.id).ToList();


            //二维码消费
            foreach (var item in sks)
            {
                // Every payment row's id_pay must exist in payList, otherwise FirstOrDefault
                // returns null and reading flag_type throws.
                int flag_type = payList.FirstOrDefault(t=>t.id == item.id_pay).flag_type;
                string dh_pay = item.dh_pay;
                if (flag_type == -1 ||
                    flag_type == 4 ||
                    flag_type == 5 ||
                    flag_type == 10 ||
                    flag_type == 9 ||
                    flag_type == 12 ||
                    flag_type == 66 ||
                    flag_type == 11
                    )
                {
                    // Each listed pay type is refunded through ScanCodeRefund using the row's own
                    // dh_pay.
                    result = new RefundBLL().ScanCodeRefund(order, item, "",flag_type, dh_pay, Model.Enums.FlagDjlx.Refund.ToString());
                    // Polling runs when the refund failed or when istry is set, and only if the
                    // refund returned a Hashtable that QueryRefundResult can use.
                    if (!result.Success || istry)
                    {
                        //最多轮询8次
                        Hashtable ht;
                        if ((ht = (result.Data as Hashtable)) != null) //退款返回的hashtable结果
                        {
                            // Up to 8 result queries. With flag_payment_use_hyid "1" the first
                            // query runs at once and queries 2 to 8 wait 5 s each, at most 35 s;
                            // otherwise every query waits first, at most 40 s.
                            for (int i = 1; i <= 8; i++)
                            {
                                //hyzf模式第2次开始休眠5s查询
                                if (flag_payment_use_hyid != "1" || i > 1)
                                {
                                    System.Threading.Thread.Sleep(5 * 1000);
                                }
                                result = new PaymentBLL().QueryRefundResult(ht);
                                //轮询成功，退出
                                if (result.Success)
                                {
                                    break;
                                }
                                else
                                {
                                    // A missing trade_state or a FAIL in trade_state or state is
                                    // final and ends polling; any other failure is queried again.
                                    Model.PayResultQuery prQuery = result.Data as Model.PayResultQuery;
                                    //非可重试个过程直接退出
                                    if (!result.Success && 
                                        (prQuery?.trade_state == null || prQuery.trade_state == "FAIL" || prQuery.state == "FAIL"))
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // A payment still failed after polling stops the whole refund; later payment
                    // rows and steps are not attempted.
                    if (!result.Success)
                    {
                        return result;
                    }
                }
            }
            // Stored-value refunds are refused when the third-party member service zwykt_api is
            // enabled.
            if (CzkPayItems.Count() > 0 &&
                YktBLLFactory.param.ykt_enable == "1" &&
                YktBLLFactory.param.ykt_pp == "zwykt_api")
            {
                result.Success = false;
                result.Message.Add("客户已开启第三方会员业务,不支持储值卡退款");
                return result;
            }
            //统联易卡退款
            else if (CzkPayItems.Count() > 0 &&
                YktBLLFactory.param.ykt_enable == "1" &&
                YktBLLFactory.param.ykt_pp == "ykt_api")
            {
                // This branch requires member and member.baseinfo, and refunds the sum of all
                // stored-value payment rows against dh_origin.
                Hashtable ht = new Hashtable();
                ht.Add("sno", member.baseinfo.id);
                ht.Add("cardNo", member.baseinfo.membercard);
                ht.Add("orderNo", dh_origin);
                ht.Add("je_ys", CzkPayItems.Sum(t=>t.je));
                result = new YmYkt().exec_refund(ht);
            }
            else
            {
                //多储值卡+积分抵现退款
                if (CzkPayItems.Count() > 0 && CzkMorePayItems.Count() > 0)
                {
                    // Used when the bill was paid by stored value and flag_type 7 together; each
                    // stored-value row becomes one hy_data_refund entry with its member and
                    // amount.
                    decimal je = Utility.DecimalExtension.Digit(Convert.ToDecimal(CzkPayItems.Sum(t => t.je)), je_digit);
                    List<Model.hy_data_refund> hydata = new List<Model.hy_data_refund>();
                    foreach (var x in CzkPayItems)
                    {
                        hydata.Add(new Model.hy_data_refund() { id_hy = x.id_hy, je = x.je });
                    }
                    Hashtable ht = new Hashtable() {
                        { "bm_djlx", order.bm_djlx },
                        { "flag_type",order.flag_type },
                        { "dh",order.dh },
                        { "id_bill",order.id },
                        { "id_bill_origin",order.id_bill_origin },
                        { "data",Utility.JsonConvert.SerializeObject(hydata) },
                        { "flag_notcheck_hypwd","1"},
                        { "id_hy",member.baseinfo.id}
                    };
                    // flag_notcheck_hypwd "1" lets the refund go through without the member's
                    // password.
                    result = new CzkPayBLL().JeConsumeAndJfdx_Refund(ht);
                    if (result.Success)
                    {
                        // The reply's Data is parsed as hyPay_Jf_Result, so a successful call must
                        // carry Data.
                        Model.hyPay_Jf_Result baseResult = Utility.JsonConvert.DeserializeObject<Model.hyPay_Jf_Result>(result.Data.ToString());

                        // The passed-in member and the matching payment rows are updated in place,
                        // so callers see the new balances.
                        if (baseResult.BatchConsume != null)
                        {
                            var model = baseResult.BatchConsume.FirstOrDefault(a => a.id_hy == member.baseinfo.id);
                            if (model != null)
                            {
                                member.je.je_qm = model.je_qm;
                                member.je.je_qm_zs = model.je_qm_zs;
                                member.jf.jf_qm = Convert.ToDecimal(baseResult.jf_qm);
                            }
                            foreach (var item in baseResult.BatchConsume)
                            {
                                // je_ye is the card's new balance plus bonus balance, e.g. je_qm
                                // 80 and je_qm_zs 20 give 100.
                                Model.Td_Pos_Sk sk = CzkPayItems.FirstOrDefault(a => a.id_hy == item.id_hy);
                                if (sk != null)
                                    sk.je_ye = item.je_qm + item.je_qm_zs;
                            }

                        }

                    }
                    else
                    {
                        string error = "多储值卡+积分抵现退款失败";
                        // The default error text is added only when the service gave no first
                        // message.
                        if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                        {
                            result.Message.Add(error);
                        }
                        return result;
                    }
                }
                else if (CzkPayItems.Count() > 0)//储值卡
                {
                    // With the use_morecardxf setting at "1", every stored-value row is refunded
                    // per card in one call; otherwise one payment refund covers their sum.
                    if ((new Ts_ParmBLL()).Get("use_morecardxf") == "1")
                    {
                        List<Model.hy_data_refund> hydata = new List<Model.hy_data_refund>();
                        decimal je = Utility.DecimalExtension.Digit(Convert.ToDecimal(CzkPayItems.Sum(t => t.je)), je_digit);
                        foreach (var x in CzkPayItems)
                        {
                            hydata.Add(new Model.hy_data_refund { id_hy = x.id_hy, je = x.je });
                        }
                        Hashtable ht = new Hashtable() {
                            { "bm_djlx", order.bm_djlx },
                            { "dh",order.dh },
                            { "flag_type",order.flag_type },
                            { "id_bill",order.id },
                            { "data", Utility.JsonConvert.SerializeObject(hydata)},
                            { "flag_notcheck_hypwd","1"}
                        };
                        result = new CzkPayBLL().MoreCardsConsume(ht);
                        if(result.Success)
                        {
                            List<Model.hyPayResult> resList = Utility.JsonConvert.DeserializeObject<List<Model.hyPayResult>>(result.Data.ToString());
                            // member may be null here; its balances are then left alone, but the
                            // payment rows are still updated.
                            var model = resList.FirstOrDefault(a => a.id_hy == member?.baseinfo?.id);
                            if (model != null && member != null)
                            {
                                member.je.je_qm = model.je_qm;
                                member.je.je_qm_zs = model.je_qm_zs;
                            }
                            foreach (var item in resList)
                            {
                                Model.Td_Pos_Sk sk = CzkPayItems.FirstOrDefault(a => a.id_hy == item.id_hy);
                                if (sk != null)
                                    sk.je_ye = item.je_qm + item.je_qm_zs;
                            }
                        }
                        else
                        {
                            string error = "多储值卡退款失败";
                            if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                            {
                                result.Message.Add(error);
                            }
                            return result;
                        }
                    }
                    else
                    {
                        // Refunds the stored-value sum through SaveBillBLL.Pay as a YE payment,
                        // using order.dh as dh_pay.
                        result = new SaveBillBLL().Pay(order, orderItems, null,
                       CzkPayItems.Sum(t => t.je),
                       Model.Enums.PayType.YE,
                       auth_code: "",
                       dh_pay: order.dh);
                        if(result.Success)
                        {
                            // The reply's Data must parse as one hyPayResult; with a null member
                            // no balance or payment row is updated.
                            Model.hyPayResult hypayresult = Utility.JsonConvert.DeserializeObject<Model.hyPayResult>(result.Data.ToString());
                            if (hypayresult != null && member != null)
                            {
                                member.je.je_qm = hypayresult.je_qm;
                                member.je.je_qm_zs = hypayresult.je_qm_zs;
                                // The reply's id_hy is set to the member's id so that the payment
                                // row of that member is matched.
                                hypayresult.id_hy  = member.baseinfo?.id;
                                Model.Td_Pos_Sk sk = CzkPayItems.FirstOrDefault(a => a.id_hy == hypayresult.id_hy);

                                if (sk != null)
                                    sk.je_ye = hypayresult.je_qm + hypayresult.je_qm_zs;
                            }
                        }
                        else
                        {
                            string error = "储值卡退款失败";
                            if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                            {
                                result.Message.Add(error);
                            }
                            return result;
                        }
                    }
                }//积分抵现
                else if (CzkMorePayItems.Count() > 0 && CzkMorePayItems != null && CzkMorePayItems.Count() > 0)
                {
                    Hashtable hash = new Hashtable();

                    hash.Add("bm_djlx", order.bm_djlx);
                    hash.Add("dh", order.dh);
                    hash.Add("id_bill", order.id);
                    hash.Add("id_bill_origin", order.id_bill_origin);
                    hash.Add("id_hy", member.baseinfo.id);//退款只有一个会员操作
                    hash.Add("flag_notcheck_hypwd", "1");//退款取消校验会员密码
                    // Only the member's points balance is updated from the reply.
                    result = new MemberBLL().JfdxRefund(hash);
                    if (!result.Success)
                    {
                        string error = "积分抵现退款失败";
                        if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                        {
                            result.Message.Add(error);
                        }
                        return result;
                    }
                    else
                    {
                        Model.hyPay_Jf_dx jf_result = Utility.JsonConvert.DeserializeObject<Model.hyPay_Jf_dx>(result.Data.ToString());
                        member.jf.jf_qm = Convert.ToDecimal(jf_result.jf_qm);
                    }
                }
            }

            // The times card runs after stored value and points, so a failure here returns with
            // those refunds already done.
            Model.Tb_Pay pay_ck = payList.FirstOrDefault(a => a.flag_type == Model.Enums.PayType.CCK.GetHashCode());
            var ckPayItems = sks.Where(a => a.id_pay == pay_ck?.id);
            if (ckPayItems != null && ckPayItems != null && ckPayItems.Count() > 0)
            {
                // ckxf receives _timescard by ref and may change the caller's list.
                result = new Tb_Hy_TimeCardBLL().ckxf(member, order, orderItems, ref _timescard);
                if (!result.Success)
                {
                    string error = "次卡退卡失败";
                    if (string.IsNullOrEmpty(result.Message.FirstOrDefault()))
                    {
                        result.Message.Add(error);
                    }
                    return result;
                }

            }

            // Coupon restore never fails the refund: errors are logged, exceptions are caught, and
            // the method still returns the earlier result.
            try
            {
                // Runs when coupons were used or when any member is set, restoring coupons by the
                // original bill number dh_origin.
                if (CouponItems.Count() > 0 || member != null)
                {
                    var htpra = new Hashtable() { { "dh", dh_origin } };
                    Model.BaseResult bs = new CouponBLL().ResumeCouponByLsdd(htpra);
                    if (!bs.Success)
                    {
                        Log.Info("整单退款,退优惠券失败:" + bs.Message?.FirstOrDefault());
                        // Only System-level failures are stored through Tz_Fail_RequestBLL with
                        // the user id for a later retry; other failures are only logged.
                        if (bs.Level == ErrorLevel.System)
                        {
                            htpra.Add("id_user", LogonModel.user.id);
                            string json = Utility.JsonConvert.SerializeObject(htpra);
                            new Tz_Fail_RequestBLL().Add(apitype.POS.ToString(), dh_origin, member?.baseinfo?.id, Utility.ApiUrl.ResumeCouponByLsdd, json);
                            Log.Info("会员消费送券记录异常表,等待重试");
                        }
                    }
                    else
                    {
                        Log.Info("整单退款,退优惠券");
                    }
                }
            }
            catch (Exception e)
            {
                Log.Info(e.Message);
            }
            // Success and Message come from the last step that set result, including the ykt_api
            // branch, whose result is not checked before the later steps run.
            result.Data = order.dh;
            return result;
        }
    }
}
