/*
 * Implements the Best channel on top of BasePayBLL: Pay and Refund run the same configuration
 * checks, write the shop's merchant settings into the request Hashtable, and then hand it to
 * IntegrationPayment or IntegrationRefund. Configuration comes from GetPayConfig, so a POS-level
 * merchant id can satisfy the partner check even without a stored partner row, but the channel
 * must still be enabled by a pay_bestpay_is_use row whose value is "1".
 */
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    public class BestPayBLL : BasePayBLL
    {
        /// <summary>
        /// The checks run in order: any Best row, then the enabled flag, then a non-empty partner
        /// id. The first check that fails returns Success false with a message asking the user to
        /// choose another payment method.
        /// </summary>
        public override BaseResult Pay(Hashtable ht)
        {
            BaseResult baseResult = new BaseResult() { Success = true };
            PayLog.Info("开始读取支付配置");
            List<Tb_Pay_Config> payConfigs = GetPayConfig((int)PayType.Best);
            // With no stored rows but a POS merchant id, the list holds only the injected partner
            // row, which passes this check and then fails the enabled check.
            if (payConfigs == null || payConfigs.Where(d => d.flag_type == (int)PayType.Best).Count() <= 0)
            {
                baseResult.Success = false;
                baseResult.Message.Add(string.Format("商家未设置翼支付，请使用其他支付方式"));
                PayLog.Info("     " + baseResult.Message.FirstOrDefault());
                return baseResult;
            }
            if (payConfigs.Where(d => d.flag_type == (int)PayType.Best && d.parmcode == "pay_bestpay_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                baseResult.Success = false;
                baseResult.Message.Add(string.Format("商家未启用翼支付，请使用其他支付方式"));
                PayLog.Info("     " + baseResult.Message.FirstOrDefault());
                return baseResult;
            }
            Tb_Pay_Config parmMch_id = payConfigs.FirstOrDefault(d => d.flag_type == (int)PayType.Best && d.parmcode == "pay_bestpay_partner" && !string.IsNullOrEmpty(d.parmvalue));
            if (parmMch_id == null)
            {
                baseResult.Success = false;
                baseResult.Message.Add(string.Format("商家未设置翼支付商户身份编号，请使用其他支付"));
                PayLog.Info("     " + baseResult.Message.FirstOrDefault());
                return baseResult;
            }
            string mch_id = parmMch_id.parmvalue;
            // Any mch_id the caller supplied is dropped, so the configured partner id is always
            // the one sent.
            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");
            }
            ht.Add("mch_id", mch_id);
            // A non-empty pay_bestpay_store_id becomes the shop code; otherwise the inherited
            // bm_shop is used, and IntegrationPayment may still replace it with the registry
            // value.
            Tb_Pay_Config nbParm = payConfigs.FirstOrDefault(d => d.flag_type == (int)PayType.Best && d.parmcode == "pay_bestpay_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            if (nbParm != null)
            {
                ht.Add("bm_shop", nbParm.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", bm_shop);
            }
            // mc_shop becomes the payment body, and paytype BESTPAY is forwarded by
            // IntegrationPayment as an extension parameter.
            ht.Add("mc_shop", mc_shop);
            ht.Add("paytype", "BESTPAY");
            baseResult = IntegrationPayment(ht);
            return baseResult;
        }

        /// <summary>
        /// Same three configuration checks as Pay, with the partner id and shop code placed in ht
        /// the same way.
        /// </summary>
        public override BaseResult Refund(Hashtable ht)
        {
            BaseResult baseResult = new BaseResult() { Success = true };
            PayLog.Info("开始读取支付配置");
            List<Tb_Pay_Config> payConfigs = GetPayConfig((int)PayType.Best);
            if (payConfigs == null || payConfigs.Where(d => d.flag_type == (int)PayType.Best).Count() <= 0)
            {
                baseResult.Success = false;
                baseResult.Message.Add(string.Format("商家未设置翼支付，请使用其他支付方式"));
                PayLog.Info(baseResult.Message.FirstOrDefault());
                return baseResult;
            }
            if (payConfigs.Where(d => d.flag_type == (int)PayType.Best && d.parmcode == "pay_bestpay_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                baseResult.Success = false;
                baseResult.Message.Add(string.Format("商家未启用翼支付，请使用其他支付方式"));
                PayLog.Info(baseResult.Message.FirstOrDefault());
                return baseResult;
            }
            Tb_Pay_Config parmMch_id = payConfigs.FirstOrDefault(d => d.flag_type == (int)PayType.Best && d.parmcode == "pay_bestpay_partner" && !string.IsNullOrEmpty(d.parmvalue));
            if (parmMch_id == null)
            {
                baseResult.Success = false;
                baseResult.Message.Add(string.Format("商家未设置翼支付子商户号，请使用其他支付"));
                PayLog.Info(baseResult.Message.FirstOrDefault());
                return baseResult;
            }
            string mch_id = parmMch_id.parmvalue;
            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");
            }
            ht.Add("mch_id", mch_id);

            Tb_Pay_Config nbParm = payConfigs.FirstOrDefault(d => d.flag_type == (int)PayType.Best && d.parmcode == "pay_bestpay_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            if (nbParm != null)
            {
                ht.Add("bm_shop", nbParm.parmvalue);
            }
            else
            {
                ht.Add("bm_shop", bm_shop);
            }
            // IntegrationRefund sends pay_type verbatim as the gateway's paytype, so the channel
            // name is given here rather than a numeric pay type.
            ht.Add("pay_type", "BESTPAY");
            baseResult = IntegrationRefund(ht);
            return baseResult;
        }
    }
}
