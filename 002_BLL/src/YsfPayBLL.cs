/*
 * Sends UnionPay (UNIONPAY) payments and refunds through BasePayBLL's integration calls after
 * checking the merchant configuration for flag type 10. Pay and Refund run the same three checks
 * in order: configuration rows exist, pay_union_is_use equals "1", and a non-empty
 * pay_union_mch_id exists. The first failing check returns an unsuccessful result with one logged
 * message. On success the caller's Hashtable is modified in place with merchant id, store id and a
 * pay-type marker before it is passed on.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Utility;
using Model;
using DAL;
using static Model.Enums;

namespace BLL
{
    /// <summary>
    /// 云闪付BLL
    /// </summary>
    public class YsfPayBLL : BasePayBLL
    {
        /// <summary>
        /// 扫码支付
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override Model.BaseResult Pay(Hashtable ht)
        {
            BaseResult sendRq = new BaseResult { Success = true };

            #region 读取支付配置
            PayLog.Info("开始读取支付配置");
            PayLog.Info("开始云闪付扫码支付");
            // The literal 10 is the UnionPay flag type; results are filtered by it again, so other
            // flag types never satisfy the checks.
            List<Tb_Pay_Config> payconfiglist = GetPayConfig(10);
            // A null list and a list without flag-10 rows are both refused before any request is
            // built.
            if (payconfiglist == null || payconfiglist.Where(d => d.flag_type == 10).Count() <= 0)
            {
                sendRq.Success = false;
                sendRq.Message.Add("商家未设置云闪付，请使用其他支付方式");
                PayLog.Info(sendRq.Message.FirstOrDefault());
                return sendRq;
            }

            // 是否启用云闪付
            if (payconfiglist.Where(d => d.flag_type == 10 && d.parmcode == "pay_union_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                sendRq.Success = false;
                sendRq.Message.Add("商家未启用云闪付，请使用其他支付方式");
                PayLog.Info(sendRq.Message.FirstOrDefault());
                return sendRq;
            }

            // 读取云闪付支付子商户ID
            Tb_Pay_Config config = payconfiglist.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_mch_id" && !string.IsNullOrEmpty(d.parmvalue));
            // A mch_id row with an empty value counts as missing, so a blank setting refuses the
            // payment too.
            if (config == null)
            {
                sendRq.Success = false;
                sendRq.Message.Add("商家未设置云闪付子商户号，请使用其他支付");
                PayLog.Info(sendRq.Message.FirstOrDefault());
                return sendRq;
            }

            string mch_id = config.parmvalue;
            // The caller's mch_id is removed first because Hashtable.Add throws ArgumentException
            // on a duplicate key; the configured id always replaces it.
            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");
            }
            ht.Add("mch_id", mch_id);
            // 读取云闪付支付门店ID
            config = payconfiglist.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            // A non-empty configured store id wins, otherwise the inherited bm_shop is used;
            // bm_shop, mc_shop and paytype are added without removal, so a Hashtable already
            // holding any of them makes Add throw.
            if (config != null)
            {
                ht.Add("bm_shop", config.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", bm_shop);
            }
            #endregion

            ht.Add("mc_shop", mc_shop);
            // Payments use the key "paytype"; Refund below uses "pay_type".
            ht.Add("paytype", "UNIONPAY");
            sendRq = IntegrationPayment(ht);
            return sendRq;
        }

        /// <summary>
        /// 扫码退款
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override Model.BaseResult Refund(Hashtable ht)
        {
            BaseResult sendRq = new BaseResult { Success = true };
            #region 读取支付配置
            PayLog.Info("开始读取支付配置");
            PayLog.Info("开始使用云闪付退款");
            // Refund repeats Pay's checks with the same codes, so disabling UnionPay blocks
            // refunds as well as payments.
            List<Tb_Pay_Config> payconfiglist = GetPayConfig(10);
            if (payconfiglist == null || payconfiglist.Where(d => d.flag_type == 10).Count() <= 0)
            {
                sendRq.Success = false;
                sendRq.Message.Add(string.Format("商家未设置云闪付支付，请使用其他支付方式"));
                PayLog.Info(sendRq.Message.FirstOrDefault());
                return sendRq;
            }

            if (payconfiglist.Where(d => d.flag_type == 10 && d.parmcode == "pay_union_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                sendRq.Success = false;
                sendRq.Message.Add(string.Format("商家未启用云闪付支付，请使用其他支付方式"));
                PayLog.Info(sendRq.Message.FirstOrDefault());
                return sendRq;
            }

            Tb_Pay_Config config = payconfiglist.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_mch_id" && !string.IsNullOrEmpty(d.parmvalue));
            if (config == null)
            {
                sendRq.Success = false;
                sendRq.Message.Add(string.Format("商家未设置云闪付支付子商户号，请使用其他支付"));
                PayLog.Info(sendRq.Message.FirstOrDefault());
                return sendRq;
            }

            string mch_id = config.parmvalue;
            // Same replace-then-add as in Pay, so whatever mch_id the caller put in is overwritten
            // by the configured one.
            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");
            }
            ht.Add("mch_id", mch_id);
            // 读取云闪付支付门店ID
            config = payconfiglist.FirstOrDefault(d => d.flag_type == 10 && d.parmcode == "pay_union_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            if (config != null)
            {
                ht.Add("bm_shop", config.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", bm_shop);
            }
            #endregion

            // Refunds add no mc_shop; the request goes to IntegrationRefund marked UNIONPAY under
            // "pay_type".
            ht.Add("pay_type", "UNIONPAY");
            sendRq = IntegrationRefund(ht);
            return sendRq;
        }
    }
}
