/*
 * Checks the merchant's JD Pay settings in config group 12 and, if they are present and enabled,
 * adds merchant and store fields to the caller's Hashtable before passing it to IntegrationPayment
 * or IntegrationRefund. Pay and Refund run the same three checks in the same order: any rows for
 * the group, an enabled flag, then a non-empty merchant id. The first check that fails returns
 * Success false with one message, and the table is not passed on. The Hashtable is changed in
 * place, so the caller sees the added keys afterwards.
 */
using Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using Utility;

namespace BLL
{
    public class JdPayBLL : BasePayBLL
    {
        public override Model.BaseResult Pay(Hashtable ht)
        {
            Model.BaseResult _result = new Model.BaseResult();
            _result.Success = true;
            int _flag_type = 12;
            BaseBLL.PayLog.Info("开始读取支付配置");
            List<Tb_Pay_Config> payconfigList = GetPayConfig(_flag_type);
            // A null list and a list with no group-12 rows give the same "not set up" failure.
            if (payconfigList == null || payconfigList.Where(d => d.flag_type == _flag_type).Count() <= 0)
            {
                _result.Success = false;
                _result.Message.Add($"商家未设置京东支付，请使用其他支付方式");
                BaseBLL.PayLog.Info($"     " + _result.Message.FirstOrDefault());
                return _result;
            }
            // Only the exact string "1" counts as enabled, so "true", " 1" or a missing row all
            // fail here.
            if (payconfigList.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_jd_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                _result.Success = false;
                _result.Message.Add($"商家未启用京东支付，请使用其他支付方式");
                BaseBLL.PayLog.Info($"     " + _result.Message.FirstOrDefault());
                return _result;
            }
            // A row with a null or empty value counts the same as no row, and if several rows
            // match, the first in list order is used.
            Tb_Pay_Config mch_id_m = payconfigList.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_jd_mch_id" && !string.IsNullOrEmpty(d.parmvalue)).FirstOrDefault();
            if (mch_id_m == null)
            {
                _result.Success = false;
                _result.Message.Add($"商家未设置京东商户身份编号，请使用其他支付");
                BaseBLL.PayLog.Info($"     " + _result.Message.FirstOrDefault());
                return _result;
            }
            string _mch_id = mch_id_m.parmvalue;
            // Removing the key first lets the configured id replace any mch_id the caller passed,
            // because Hashtable.Add throws ArgumentException on a key that already exists.
            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");//京东商户号id
            }
            ht.Add("mch_id", _mch_id);//京东商户号id
            // A non-empty store id from config takes priority; otherwise the bm_shop member value
            // is used. Unlike mch_id, the keys bm_shop, mc_shop and paytype are added without
            // removing them first, so if the caller already supplied one of them, Add throws.
            Tb_Pay_Config bm_shopConfig = payconfigList.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_jd_store_id" && !string.IsNullOrEmpty(d.parmvalue)).FirstOrDefault();
            if (bm_shopConfig != null)
            {
                ht.Add("bm_shop", bm_shopConfig.parmvalue); //京东门店Id
            }
            else
            {
                ht.Add("bm_shop", bm_shop); //京东门店Id
            }
            ht.Add("mc_shop", mc_shop); //门店名称
            // Pay records the payment method under the key "paytype".
            ht.Add("paytype", "JDPAY");//京东支付
            _result = IntegrationPayment(ht);
            return _result;
        }

        /// <summary>
        /// Follows Pay with the same checks and the same mch_id and bm_shop handling. It differs in
        /// the message for a missing merchant id, logs messages without the leading spaces, does
        /// not add mc_shop, and ends by calling IntegrationRefund.
        /// </summary>
        public override Model.BaseResult Refund(Hashtable ht)
        {
            Model.BaseResult _result = new Model.BaseResult();
            _result.Success = true;
            int _flag_type = 12;
            BaseBLL.PayLog.Info("开始读取支付配置");
            List<Tb_Pay_Config> payconfigList = GetPayConfig(_flag_type);
            if (payconfigList == null || payconfigList.Where(d => d.flag_type == _flag_type).Count() <= 0)
            {
                _result.Success = false;
                _result.Message.Add($"商家未设置京东支付，请使用其他支付方式");
                BaseBLL.PayLog.Info(_result.Message.FirstOrDefault());
                return _result;
            }
            if (payconfigList.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_jd_is_use" && d.parmvalue == "1").Count() <= 0)
            {
                _result.Success = false;
                _result.Message.Add($"商家未启用京东支付，请使用其他支付方式");
                BaseBLL.PayLog.Info(_result.Message.FirstOrDefault());
                return _result;
            }
            Tb_Pay_Config mch_id_m = payconfigList.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_jd_mch_id" && !string.IsNullOrEmpty(d.parmvalue)).FirstOrDefault();
            if (mch_id_m == null)
            {
                _result.Success = false;
                _result.Message.Add($"商家未设置京东支付子商户号，请使用其他支付");
                BaseBLL.PayLog.Info(_result.Message.FirstOrDefault());
                return _result;
            }
            string _mch_id = mch_id_m.parmvalue;
            if (ht.ContainsKey("mch_id"))
            {
                ht.Remove("mch_id");//京东商户号id
            }
            ht.Add("mch_id", _mch_id);//京东商户号id
            Tb_Pay_Config bm_shopConfig = payconfigList.Where(d => d.flag_type == _flag_type && d.parmcode == "pay_jd_store_id" && !string.IsNullOrEmpty(d.parmvalue)).FirstOrDefault();
            if (bm_shopConfig != null)
            {
                ht.Add("bm_shop", bm_shopConfig.parmvalue); //京东门店Id
            }
            else
            {
                ht.Add("bm_shop", bm_shop); //京东门店Id
            }
            // Refund records the method under the key "pay_type", not the "paytype" key that Pay
            // sets.
            ht.Add("pay_type", "JDPAY");//京东支付
            _result = IntegrationRefund(ht);
            return _result;
        }
    }
}
