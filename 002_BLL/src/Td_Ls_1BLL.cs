/*
 * Uploads locally stored retail sales to the server, and also answers small queries over the same
 * SQLite tables. Upload selects header rows by a time cutoff and loads each header's item and
 * payment rows. It posts a bill only when both row sets exist and their sums match the header
 * totals to seven decimal places. A bill the server accepts is moved and then deleted locally,
 * while skipped or rejected bills keep their rows.
 */
using DAL;
using log4net;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace BLL
{
    public class Td_Ls_1BLL : BaseBLL
    {
        /// <summary>
        /// Named logger shared by every instance: upload checks and results go here, while the SQL
        /// text returned by CheckLs goes to Log.
        /// </summary>
        protected static ILog EdiLog = log4net.LogManager.GetLogger("EDILOG");
        public Td_Ls_1BLL()
        {
        }

        /// <summary>
        /// Each instance creates its own SQLite-bound data access object, and every method here
        /// goes through it.
        /// </summary>
        Td_Ls_1DAL DAL = new Td_Ls_1DAL(Model.Enums.FlagDbType.SQLite);
        public int GetCount()
        {
            var model = new { };
            return DAL.GetCount(model);
        }

        public List<Td_Ls_1> GetLs1ListById_Bill(string id_bill)
        {
            return DAL.GetLs1ListById_Bill(id_bill);
        }
        public List<Td_Ls_1> GetLs1ListLast()
        {
            return DAL.GetLs1ListLast();
        }
        
        /// <summary>
        /// 临时数据上传
        /// </summary>
        /// <param name="isAuto">是否自动上传</param>
        /// <returns></returns>
        public void Upload(bool isAuto)
        {
            try
            {
                BaseResult BaseResult = new BaseResult();
                BaseResult.Success = true;
                string strSql = "";
                // Early exit: when there are no header rows at all, no cutoff is built and nothing
                // else is queried.
                if (DAL.GetLs1Count() == 0)
                {
                    return;
                }

                DateTime dt = DateTime.Now;
                // An automatic run passes now minus 30 seconds, so at 10:00:30 the cutoff is
                // "10:00:00"; a manual run passes the current second.
                string rq_start = dt.AddSeconds(-30).ToString("yyyy-MM-dd HH:mm:ss");
                if (!isAuto)
                    rq_start = dt.ToString("yyyy-MM-dd HH:mm:ss");
                var ls1_List = DAL.GetLs1(rq_start);
                decimal je_mxtotal;
                decimal je_skc;
                decimal je_ys;
                decimal je_ss;

                foreach (Td_Ls_1 ls_1 in ls1_List)
                {
                    //获取明细
                    var ls2_goods_list = DAL.GetLs2(ls_1.id);

                    //获取收款
                    var ls_sk_list = DAL.GetLsSk(ls_1.id);

                    je_mxtotal = 0;
                    je_skc = 0;
                    je_ys = 0;
                    je_ss = 0;

                    // A bill with no item rows or no payment rows is skipped and its rows are left
                    // in place; CheckLs is called and its returned SQL is logged.
                    if (ls2_goods_list.Count <= 0)
                    {
                        EdiLog.Info("上传单据 单号: " + ls_1.dh + "数据上传检验 2表为空" + ls_1.dh);
                        strSql = DAL.CheckLs();
                        Log.Info(strSql);
                        continue;
                    }

                    if (ls_sk_list.Count() <= 0)
                    {
                        EdiLog.Info("上传单据 单号: " + ls_1.dh + "数据上传检验 sk表为空" + ls_1.dh);
                        strSql = DAL.CheckLs();
                        Log.Info(strSql);
                        continue;
                    }

                    //获取表头金额之和

                    je_mxtotal = Convert.ToDecimal(ls_1.je_mxtotal);
                    je_ys = Convert.ToDecimal(ls_1.je_ys);

                    //获取明细表商品之和
                    je_skc = Convert.ToDecimal(ls2_goods_list.Sum(a => a.je));

                    // Both sides are rounded to seven decimals, so 10.00000001 and 10 count as
                    // equal but 10.0000001 and 10 do not; any mismatch skips the bill.
                    if (Math.Round(je_mxtotal, 7) != Math.Round(je_skc, 7))
                    {
                        EdiLog.Info("上传单据 单号:" + ls_1.dh + "     临时明细表总金额:" + je_skc + "不等于表头商品总金额:" + je_mxtotal);
                        strSql = DAL.CheckLs();
                        Log.Info(strSql);
                        continue;
                    }

                    //获取收款之和

                    je_ss = Convert.ToDecimal(ls_sk_list.Sum(a => a.je));

                    // Payments must add up to je_ys by the same rounding rule; unlike the item
                    // check, this skip does not call CheckLs.
                    if (Math.Round(je_ys, 7) != Math.Round(je_ss, 7))
                    {
                        EdiLog.Info("上传单据 单号:" + ls_1.dh + "     临时收款表金额汇总: " + je_ss + "不等于表头应收金额:" + je_ys);
                        continue;
                    }

                    EdiLog.Debug("     临时表传输数据记录验证完成");

                    Td_Ls_12Sk par = new Td_Ls_12Sk();

                    
                    par.ls_1_data = ls_1;
                    par.ls_2_data = ls2_goods_list;
                    par.ls_sk_data = ls_sk_list;

                    // Header, items and payments travel as one JSON document under "data", next to
                    // the shop and master-user ids from BaseBLL.
                    string json = Utility.JsonConvert.SerializeObject(par);

                    Dictionary<string, string> param = new Dictionary<string, string>();
                    param.Add("id_shop", id_shop);
                    param.Add("id_masteruser", id_masteruser);
                    param.Add("data", json);

                    ServiceResult ss = WebPost<ServiceResult>(ApiUrl.AddPosOrder, param);
                    if (ss != null)
                    {
                        // Only a Done state counts as accepted; a null reply or any other state
                        // leaves the local rows untouched.
                        BaseResult.Success = (ss.State == ServiceState.Done);
                        if (BaseResult.Success)
                        {
                            
                            // Cleanup runs in order: the delete is tried only after the move
                            // succeeds, so a failed move leaves the header in place and logs the
                            // bill number.
                            if (DAL.DeleteAddTmpTable(ls_1.id)==false)
                            {
                                EdiLog.Info("转移零售单C失败 单号:" + ls_1.dh);
                            }
                            else if (DAL.DeleteLs1ExistsTmp(ls_1.id) == false)
                            {
                                EdiLog.Info("删除零售单失败 单号:"+ ls_1.dh);
                            }
                            else
                            {
                                EdiLog.Info("上传零售单 单号:" + ls_1.dh);
                            }
                        }
                        
                    }
                }

            }
            catch (Exception ex)
            {
                // One catch covers the whole loop, so an exception on any bill ends the run and
                // stops all later bills in this call.
                EdiLog.Info("上传单据" + ex.Message);
            }
        }

        //获取当前会员之前购买的积分
        public decimal GetLsByHy_jf(string id_hy)
        {
            // Sums jf_yd_mxtotal over the member's rows from GetListByhy; an empty list gives 0.
            var list = DAL.GetListByhy(id_hy);
            decimal jf = 0;
            if (list.Count > 0)
            {
                jf = list.Sum(a => a.jf_yd_mxtotal);
            }
            return jf;

        }
        }
}
