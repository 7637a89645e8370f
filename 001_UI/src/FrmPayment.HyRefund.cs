/*
 * Reverses a member's payments for the current refund bill, covering stored-value card and
 * time-card amounts. hy_refund filters the form's shared receipt list _sks by payment id. When the
 * one-card API is enabled, it sends the stored-value amount to that API's refund call. Otherwise
 * it posts a negative stored-value payment through SaveBillBLL, refreshes the cached member
 * balance and then reverses any time-card usage. A failed stored-value refund adds its payment id
 * to rollback_sks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Model;
using static Model.Enums;
using BLL;
using Utility;
using Member = Model.Member;

namespace UI
{
    /// <summary>
    /// 往来账支付
    /// </summary>
    public partial class FrmPayment : FormBase
    {
        #region 委托/事件

        /// <summary>
        /// 转账委托
        /// </summary>
        /// <param name="member"></param>
        public delegate void TransfDelegate(Member member);
        /// <summary>
        /// 转销售委托
        /// </summary>
        /// <param name="sks"></param>
        public delegate void TransfDelegateSks(List<Td_Pos_Sk> sks);

        /// <summary>
        /// 付款成功后回调委托
        /// </summary>
        /// <param name="je_ys">实付金额</param>
        public delegate void TransfDelegateYsJe(decimal je_ys);
        #endregion

        #region 会员超额退款
        /// <summary>
        /// 会员退款
        /// </summary>
        /// <returns></returns>
        private BaseResult  hy_refund()
        {
            BaseResult br = new BaseResult();
            try
            {
                #region 会员退款
                // In test mode a fresh BaseResult is returned without touching any payment.
                if (ParamController.test_model)
                {
                    return br;
                }
                List<Td_Pos_Sk> sk_czk = this._sks.Where(t => t.id_pay == this._id_pay_czk).ToList();
                // When the one-card API is selected, only this branch runs and the method returns
                // from it, so the local stored-value and time-card refunds below are skipped.
                if (BLL.YktBLLFactory.param.ykt_enable == "1" && BLL.YktBLLFactory.param.ykt_pp == "ykt_api")
                {
                    
                    if (sk_czk != null && sk_czk.Count > 0)
                    {
                        #region 一卡通储值支付方式退款
                        // The refund amount here is the sum of zl rather than je; if that sum is
                        // zero no call is made and br is returned as created.
                        if (sk_czk.Sum(t => t.zl) != 0)
                        {
                            List<Td_Ls_1c> dtls = new Td_Ls_1cBLL().GetList(new { dh = this._head.id_bill_origin});//原单
                       
                            // Exactly one original bill whose dh equals id_bill_origin must exist;
                            // zero or several matches stop the refund.
                            if (dtls.Count != 1)
                            {
                                br.Success = false;
                                br.Message.Add("未找到原单信息");
                                return br;
                            }
                            Hashtable ht = new Hashtable();
                            ht.Add("sno", this._member.baseinfo.id);
                            ht.Add("cardNo", this._member.baseinfo.membercard);
                            ht.Add("orderNo", dtls.FirstOrDefault().dh);
                            ht.Add("je_ys", sk_czk.Sum(t => t.zl));

                            //这里用退款
                            br = new YmYkt().exec_refund(ht);
                            // Recording the stored-value payment id in rollback_sks lets the
                            // caller know which receipt line was not refunded.
                            if (!br.Success)
                            {
                                this.rollback_sks.Add(this._id_pay_czk);
                            }
                        }
                        #endregion
                    }
                    return br;
                }
                if (sk_czk != null && sk_czk.Count > 0)
                {
                    #region 会员储值支付方式退款
                    if (sk_czk.Sum(t => t.je) != 0M)
                    {
                        // The amount is forced negative whatever the sign of the sum, so a sum of
                        // 50 or of -50 both give -50 and Pay posts it as a refund.
                        decimal je = -Math.Abs(sk_czk.Sum(t => t.je));
                        
                        br = new SaveBillBLL().Pay(this._head, this._body, this._lines, je,
                            PayType.储值卡, this._pay_pwd_czk, this._head.dh, this.hy_isallow_freepay, null, null, "");
                        if (br.Success)
                        {
                            //会员刷新数据
                            hyPayResult pr = Utility.JsonConvert.DeserializeObject<hyPayResult>(br.Data.ToString());
                            // The returned closing balances are copied onto the cached member so
                            // later steps and the form see the post-refund balance.
                            if (pr != null)
                            {
                                this._member.je.je_qm = pr.je_qm;
                                this._member.je.je_qm_zs = pr.je_qm_zs;
                            }
                        }
                        if (!br.Success)
                        {
                            string msg = "储值卡退款失败";
                            // The generic failure text is added only when the service left no
                            // message, or an empty first one.
                            if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                            {
                                br.Message.Add(msg);
                            }
                            this.rollback_sks.Add(this._id_pay_czk);
                            return br;
                        }
                    }
                    #endregion
                }
                // This step is reached only if the stored-value refund succeeded or was not
                // needed. ckxf receives _timescard by ref and may replace it.
                if (this._ckPay != null)
                {
                    #region 按区间计次退款
                    List<Td_Pos_Sk> sk_ckfs = this._sks.Where(t => t.id_pay == this._ckPay.id).ToList();
                    if (sk_ckfs != null && sk_ckfs.Count > 0)
                    {
                        br = new Tb_Hy_TimeCardBLL().ckxf(this._member, this._head, this._body, ref this._timescard);
                        if (!br.Success)
                        {
                            string msg = "次卡退卡失败";
                            if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
                            {
                                br.Message.Add(msg);
                            }
                            // A time-card failure does not add anything to rollback_sks, unlike
                            // the stored-value failure above.
                            return br;
                        }
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception e)
            {
                // Exceptions are logged and the caller gets br marked as failed.
                Log.Info("FrmPayment.hy_refund" + e.Message + e.StackTrace);
                br.Success = false;
                br.Message.Add("会员退款失败");
            }
            return br;
        }
#endregion
    }
}
