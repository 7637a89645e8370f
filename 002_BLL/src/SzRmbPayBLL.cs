/*
 * Sends digital-yuan (ECNY) payments and refunds through BasePayBLL's integration calls after
 * checking the merchant configuration for flag type 66. Pay and Refund run the same three checks
 * in order: configuration rows exist, pay_ecny_is_use equals "1", and a non-empty pay_ecny_mch_id
 * exists. The first failing check returns an unsuccessful result with one logged message. On
 * success the caller's Hashtable is modified in place with merchant id, store id and a pay-type
 * marker before it is passed on.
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
    /// 数字人民币BLL
    /// </summary>
    public class SzRmbPayBLL : BasePayBLL
    {
        /// <summary>
        /// 扫码支付
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override Model.BaseResult Pay(Hashtable ht)
        {
            BaseResult sendRq = new BaseResult { Success = true };
            // Rows returned by GetPayConfig are filtered again by this value, so configuration of
            // other flag types never satisfies the checks below.
            int _flag_type = 66;  // 商家设置数字人民币支付

            #region 读取支付配置
            PayLog.Info("开始读取支付配置");
            PayLog.Info("开始数字人民币扫码支付");
            List<Tb_Pay_Config> payconfiglist = GetPayConfig(_flag_type);
            // A null list and a list with no flag-66 rows are treated alike: the payment is
            // refused before any request is built.
            if (payconfiglist == null || payconfiglist.Where(d => d.flag_type == _flag_type).Count() <= 0)
            {
                sendRq.Success = false;
                sendRq.Message.Add("商家未设置数字人民币，请使用其他支付方式");
                PayLog.Info(sendRq.Message.FirstOrDefault());
                return sendRq;
            }

            // 是否启用数字人民币
            if (payconfiglist.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_ecny_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                sendRq.Success = false;
                sendRq.Message.Add("商家未启用数字人民币，请使用其他支付方式");
                PayLog.Info(sendRq.Message.FirstOrDefault());
                return sendRq;
            }

            // 读取数字人民币支付子商户ID
            Tb_Pay_Config config = payconfiglist.FirstOrDefault(d => d.flag_type == _flag_type && d.parmcode == "pay_ecny_mch_id" && !string.IsNullOrEmpty(d.parmvalue));
            // A mch_id row with an empty value counts as missing, so a blank setting also refuses
            // the payment.
            if (config == null)
            {
                sendRq.Success = false;
                sendRq.Message.Add("商家未设置数字人民币子商户号，请使用其他支付");
                PayLog.Info(sendRq.Message.FirstOrDefault());
                return sendRq;
            }

            string mch_id = config.parmvalue;
            // Any caller-supplied mch_id is removed first because Hashtable.Add throws
            // ArgumentException on a duplicate key; the configured id always replaces it.
            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");
            }
            ht.Add("mch_id", mch_id);
            // 读取数字人民币支付门店ID
            config = payconfiglist.FirstOrDefault(d => d.flag_type == _flag_type && d.parmcode == "pay_ecny_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            // A non-empty configured store id wins, otherwise the inherited bm_shop is used;
            // unlike mch_id, bm_shop, mc_shop and paytype are added without removal, so a
            // Hashtable already holding one of them makes Add throw.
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
            // Payments mark the type under the key "paytype", while Refund below uses "pay_type".
            ht.Add("paytype", "ECNY");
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
            // Refund repeats Pay's checks with the same flag type and codes, so a merchant who
            // disables digital yuan can neither pay nor refund with it.
            int _flag_type = 66;  // 商家设置数字人民币支付

            #region 读取支付配置
            PayLog.Info("开始读取支付配置");
            PayLog.Info("开始使用数字人民币退款");
            List<Tb_Pay_Config> payconfiglist = GetPayConfig(_flag_type);
            if (payconfiglist == null || payconfiglist.Where(d => d.flag_type == _flag_type).Count() <= 0)
            {
                sendRq.Success = false;
                sendRq.Message.Add(string.Format("商家未设置数字人民币支付，请使用其他支付方式"));
                PayLog.Info(sendRq.Message.FirstOrDefault());
                return sendRq;
            }

            if (payconfiglist.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_ecny_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                sendRq.Success = false;
                sendRq.Message.Add(string.Format("商家未启用数字人民币支付，请使用其他支付方式"));
                PayLog.Info(sendRq.Message.FirstOrDefault());
                return sendRq;
            }

            Tb_Pay_Config config = payconfiglist.FirstOrDefault(d => d.flag_type == _flag_type && d.parmcode == "pay_ecny_mch_id" && !string.IsNullOrEmpty(d.parmvalue));
            if (config == null)
            {
                sendRq.Success = false;
                sendRq.Message.Add(string.Format("商家未设置数字人民币支付子商户号，请使用其他支付"));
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
            // 读取数字人民币支付门店ID
            config = payconfiglist.FirstOrDefault(d => d.flag_type == _flag_type && d.parmcode == "pay_ecny_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            if (config != null)
            {
                ht.Add("bm_shop", config.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", bm_shop);
            }
            #endregion

            // No mc_shop is added for refunds; the request goes to IntegrationRefund marked ECNY
            // under "pay_type".
            ht.Add("pay_type", "ECNY");
            sendRq = IntegrationRefund(ht);
            return sendRq;
        }
    }
}
