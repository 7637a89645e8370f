/*
 * Refunds a scanned-code payment for a receipt. The receipt amount and order number become a
 * refund request. A payment lookup decides whether the scanned number is sent as the merchant
 * order number or as the transaction id. The request then goes to the payment class named by the
 * PayType enum. When a refund of document type LS020 succeeds, the provider ids are written back
 * to the receipt and saved.
 */
using System;
using System.Collections;
using System.Linq;
using static Model.Enums;

namespace BLL
{
    /// <summary>
    /// 退款BLL
    /// </summary>
    public class RefundBLL : BaseBLL
    {
        private static log4net.ILog Log = log4net.LogManager.GetLogger("PAYLOG");

        /// <summary>
        /// 扫码退款
        /// </summary>
        /// <param name="order">订单对象</param>
        /// <param name="sk">收款单对象</param>
        /// <param name="payType">支付类型</param>
        /// <param name="djlx">单据类型</param>
        /// <returns></returns>
        public Model.BaseResult ScanCodeRefund(Model.Td_Pos_1 order, Model.Td_Pos_Sk sk, string remark, int payType, string scanpayNo = "", string djlx = "LS020")
        {
            Model.BaseResult sendRq = new Model.BaseResult { Success = true };
            //单号
            string orderNo = order.dh;

            // Math.Abs sends a negative receipt amount such as -12.50 as 12.50 for both amounts,
            // and the device id is cut to its first 32 characters.
            Hashtable ht = new Hashtable();
            //实退金额
            ht.Add("je_pay", Math.Abs(sk.je));
            //退款金额
            ht.Add("je_refund", Math.Abs(sk.je));
            //退款单号
            ht.Add("out_refund_no", orderNo);
            //操作设备号
            ht.Add("op_device_id", id_lszd.Length > 32 ? id_lszd.Substring(0, 32) : id_lszd);

            // The first lookup treats scanpayNo as the merchant order number; its result only
            // picks which key carries scanpayNo in the refund request.
            Hashtable queryht = new Hashtable()
            {
                { "mch_id", "" },
                { "pay_type",  payType},
                { "out_trade_no",  scanpayNo},
                { "bm_shop",  ""}
            };
            sendRq = new PaymentBLL().QueryPayResult(queryht);
            if (sendRq.Success)
            {
                //交易单号
                ht.Add("out_trade_no", scanpayNo);
            }
            else
            {
                // If the order-number lookup fails, the number is retried as a transaction id, and
                // in both outcomes it is sent under transaction_id.
                queryht = new Hashtable()
                {
                    { "mch_id", "" },
                    { "pay_type",  payType},
                    { "transaction_id",  scanpayNo},
                    { "bm_shop",  ""}
                };
                sendRq = new PaymentBLL().QueryPayResult(queryht);
                if (sendRq.Success)
                {
                    //微信储值卡订单号（目前只用到储值卡）
                    ht.Add("transaction_id", scanpayNo);
                }
                else
                {
                    //微信储值卡订单号（目前只用到储值卡）
                    ht.Add("transaction_id", scanpayNo);
                }
            }
            // Finds the PayType constant whose value equals payType and passes its name to
            // ReflectUtil.Create to get a BasePayBLL; First throws InvalidOperationException when
            // no constant matches.
            sendRq = Utility.ReflectUtil.Create<BasePayBLL>(typeof(PayType).GetFields().First(f => f.IsLiteral && ((PayType)payType).Equals(f.GetValue(null))).Name).Refund(ht);
            // The write-back needs a successful result whose Data is a PayResultQuery and djlx
            // LS020; any other djlx returns without touching the receipt.
            if (sendRq.Success && sk != null && (sendRq.Data as Model.PayResultQuery) != null && djlx == "LS020")
            {
                var payResult = sendRq.Data as Model.PayResultQuery;

                // The receipt keeps the provider transaction id, the external id and the order
                // number used as refund number, then SaveBillBLL persists it.
                sk.dh_pay = payResult.transaction_id;
                sk.dh_pay_msf = payResult.out_transaction_id;
                sk.dh_msf = orderNo;
                new SaveBillBLL().Update(sk);
            }

            return sendRq;
        }

        /// <summary>
        /// 兼容CRM型
        /// </summary>
        /// <param name="payType"></param>
        /// <returns></returns>
        private string GetPayType(string payType)
        {
            // "5" gives WECHAT, "4" ALIPAY, "9" BESTPAY; any other code, null included, falls
            // through to the empty string.
            string payTypeName = string.Empty;
            switch (payType)
            {
                case "5":
                    payTypeName = "WECHAT";
                    break;
                case "4":
                    payTypeName = "ALIPAY";
                    break;
                case "9":
                    payTypeName = "BESTPAY";
                    break;
            }
            return payTypeName;
        }
    }
}
