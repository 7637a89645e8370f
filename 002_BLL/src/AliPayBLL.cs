/*
 * Validates the merchant's Alipay settings for flag_type 4 and then hands payments and refunds to
 * the shared integration calls of BasePayBLL. Pay and Refund both load the configuration rows and
 * stop with a failed BaseResult at the first missing or disabled setting. Otherwise they write
 * mch_id and bm_shop into the caller's Hashtable and pass it on. Pay also adds the store name,
 * Refund adds pay_type, and whatever IntegrationPayment or IntegrationRefund returns goes back
 * unchanged.
 */
using System.Linq;
using Model;
using Utility;

namespace BLL
{
    public class AliPayBLL : BasePayBLL
    {
        /// <summary>
        /// 支付宝支付
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override BaseResult Pay(System.Collections.Hashtable ht)
        {
            // 创建返回类
            BaseResult res = new BaseResult { Success = true };

            // 指定支付类型
            const int _flag_type = 4;

            PayLog.Info("开始读取支付配置");
            var payConfigs = GetPayConfig(_flag_type); // 获取支付配置参数

            // The checks run in a fixed order (any row for type 4, then the enable switch, then
            // the partner id), so the merchant sees the first missing step; a null list and an
            // empty list get the same message.
            if (payConfigs == null || payConfigs.Where(d => d.flag_type == _flag_type).Count() <= 0)
            {
                res.Success = false;
                res.Message.Add(string.Format("商家未设置支付宝支付，请使用其他支付方式"));
                PayLog.Info("     " + res.Message.FirstOrDefault());

                return res;
            }
            // Only the exact string "1" enables Alipay, so values such as "true" or " 1" count as
            // disabled.
            if (payConfigs.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_alipay_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                res.Success = false;
                res.Message.Add(string.Format("商家未启用支付宝支付，请使用其他支付方式"));
                PayLog.Info("     " + res.Message.FirstOrDefault());

                return res;
            }

            // A partner row whose value is empty counts as absent, so only a non-empty value can
            // reach mch_id.
            var pConsumerId = payConfigs.FirstOrDefault(d => d.flag_type == _flag_type && d.parmcode == "pay_alipay_partner" && !string.IsNullOrEmpty(d.parmvalue));
            if (pConsumerId == null)
            {
                res.Success = false;
                res.Message.Add(string.Format("商家未设置支付宝商户身份编号，请使用其他支付"));
                PayLog.Info("     " + res.Message.FirstOrDefault());

                return res;
            }

            string mch_id = pConsumerId.parmvalue;
            // Any mch_id the caller passed is removed first, so the configured partner always wins
            // and the Add below cannot hit a duplicate key.
            if (ht.ContainsKey("mch_id")) ht.Remove("mch_id");
            ht.Add("mch_id", mch_id);

            var pStoreId = payConfigs.FirstOrDefault(d => d.flag_type == _flag_type && d.parmcode == "pay_alipay_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            // The caller's Hashtable must not already hold bm_shop or mc_shop, because
            // Hashtable.Add throws ArgumentException on a duplicate key; a configured store id
            // takes precedence over the inherited bm_shop.
            if (pStoreId != null)
            {
                ht.Add("bm_shop", pStoreId.parmvalue); // 门店编号
            }
            else
            {
                ht.Add("bm_shop", bm_shop); // 门店编号
            }

            ht.Add("mc_shop", mc_shop); // 门店名称

            // The failure results above are never merged in, so on this path the caller gets
            // exactly what IntegrationPayment returns for the prepared table.
            res = IntegrationPayment(ht);
            return res;
        }

        /// <summary>
        /// 支付宝退款
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public override BaseResult Refund(System.Collections.Hashtable ht)
        {
            // 创建返回类
            BaseResult res = new BaseResult { Success = true };

            // 指定支付类型
            const int _flag_type = 4;

            PayLog.Info("开始读取支付配置");
            var payConfigs = GetPayConfig(_flag_type); // 获取支付配置参数

            if (payConfigs == null || payConfigs.Where(d => d.flag_type == _flag_type).Count() <= 0)
            {
                res.Success = false;
                res.Message.Add(string.Format("商家未设置支付宝支付，请使用其他支付方式"));
                PayLog.Info(res.Message.FirstOrDefault());

                return res;
            }
            if (payConfigs.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_alipay_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                res.Success = false;
                res.Message.Add(string.Format("商家未启用支付宝支付，请使用其他支付方式"));
                PayLog.Info(res.Message.FirstOrDefault());

                return res;
            }

            var pConsumerId = payConfigs.FirstOrDefault(d => d.flag_type == _flag_type && d.parmcode == "pay_alipay_partner" && !string.IsNullOrEmpty(d.parmvalue));
            if (pConsumerId == null)
            {
                res.Success = false;
                res.Message.Add(string.Format("商家未设置支付宝商户身份编号，请使用其他支付"));
                PayLog.Info(res.Message.FirstOrDefault());

                return res;
            }

            string mch_id = pConsumerId.parmvalue;
            if (ht.ContainsKey("mch_id")) ht.Remove("mch_id");
            ht.Add("mch_id", mch_id);

            var pStoreId = payConfigs.FirstOrDefault(d => d.flag_type == _flag_type && d.parmcode == "pay_alipay_store_id" && !string.IsNullOrEmpty(d.parmvalue));
            if (pStoreId != null)
            {
                ht.Add("bm_shop", pStoreId.parmvalue); // 门店编号
            }
            else
            {
                ht.Add("bm_shop", bm_shop); // 门店编号
            }

            // Refund tells the shared refund call the channel through pay_type and, unlike Pay,
            // does not add mc_shop.
            ht.Add("pay_type", "ALIPAY");

            res = IntegrationRefund(ht);
            return res;
        }
    }
}
