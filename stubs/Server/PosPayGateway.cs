// 支付网关替身 (billing stand-in of the unified scan-pay gateway the POS posts to: Alipay, WeChat, UnionPay, Bestpay,
// JD, digital RMB; method pay / orderquery / refund / refundquery / authcodetoopenid / facepay / getfaceauth, signed
// with the unified pay key like Utility.SignUtil.SignRequestNew). It answers UNPAID: a payment is recorded with
// trade_state NOTPAY and every query of it answers PROCESSING ("用户支付中") — the POS's own not-paid path — until a
// test's own call marks it paid:
//     GET or POST /UnifiedPay/Test/SetPaid?out_trade_no=...   TEST ONLY: marks that recorded payment paid
//     GET /UnifiedPay/Test/Orders                            TEST ONLY: the recorded payments (to find out_trade_no)
// No setting, seed or start makes a payment paid. Refunds are accepted only for paid payments.
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;

namespace StandInServer
{
    public static class PosPayGateway
    {
        static Reply Answer(string state, string trade_state, string msg, object extra = null)
        {
            var reply = new Dictionary<string, object>
            {
                ["state"] = state, ["code"] = state == "SUCCESS" && trade_state == "SUCCESS" ? "10000" : "40004", ["trade_state"] = trade_state, ["msg"] = msg,
                ["ReqId"] = Guid.NewGuid().ToString("N"), ["nonce_str"] = Guid.NewGuid().ToString("N").Substring(0, 16),
            };
            if (extra != null)
                foreach (var p in extra.GetType().GetProperties())
                    reply[p.Name] = p.GetValue(extra);
            return Reply.Json(reply);
        }

        static object Paid(dynamic o) => new
        {
            mch_id = Pos.Str(o.mch_id), out_trade_no = (string)o.out_trade_no, transaction_id = Pos.Str(o.transaction_id), total_fee = Pos.Str(o.total_fee),
            base_fee = Pos.Str(o.total_fee), coupon_fee = "0", time_end = Pos.Str(o.rq_paid).Replace("-", "").Replace(":", "").Replace(" ", ""), paytype = Pos.Str(o.paytype),
            trade_type = "MICROPAY", ymd = Pos.Str(o.rq_create).Length >= 10 ? Pos.Str(o.rq_create).Substring(0, 10).Replace("-", "") : "",
        };

        [Route("/UnifiedPay/Gateway")]
        static Reply Gateway(Request req, Store db)
        {
            if (!Sign.VerifyKey(req, db, "unifiedpay")) return Answer("FAIL", "FAIL", "签名错误");
            switch (req["method"])
            {
                case "pay":
                    {
                        string no = req["out_trade_no"];
                        if (no == "" || req["auth_code"] == "") return Answer("FAIL", "FAIL", "缺少订单号或付款码");
                        if (Pos.Int(req["total_fee"]) <= 0) return Answer("FAIL", "FAIL", "支付金额必须大于0");
                        var o = db.First<dynamic>("SELECT * FROM pos_pay_order WHERE out_trade_no = @no", new { no });
                        if (o == null)
                        {
                            db.Insert("pos_pay_order", new Dictionary<string, object>
                            {
                                ["out_trade_no"] = no, ["mch_id"] = req["mch_id"], ["paytype"] = req["paytype"], ["total_fee"] = Pos.Int(req["total_fee"]),
                                ["auth_code"] = req["auth_code"], ["body"] = req["body"], ["op_shop_id"] = req["op_shop_id"], ["op_device_id"] = req["op_device_id"],
                                ["op_user_id"] = req["op_user_id"], ["trade_state"] = "NOTPAY", ["rq_create"] = Pos.Now,
                            });
                            return Answer("SUCCESS", "PROCESSING", "用户支付中,需要输入密码", new { out_trade_no = no, total_fee = req["total_fee"] });
                        }
                        if (Pos.Int(Pos.Str(o.total_fee)) != Pos.Int(req["total_fee"])) return Answer("FAIL", "FAIL", "订单号重复,金额不一致");
                        return (string)o.trade_state == "SUCCESS" ? Answer("SUCCESS", "SUCCESS", "支付成功", Paid(o)) : Answer("SUCCESS", "PROCESSING", "用户支付中,需要输入密码", new { out_trade_no = no });
                    }
                case "orderquery":
                    {
                        var o = db.First<dynamic>("SELECT * FROM pos_pay_order WHERE (out_trade_no = @no AND @no <> '') OR (transaction_id = @tid AND @tid <> '')",
                            new { no = req["out_trade_no"], tid = req["transaction_id"] });
                        // 按网关流水号(transaction_id)查不到时只答 "订单不存在"(带应答数据), 收银端据此再按商户单号(out_trade_no)查
                        if (o == null) return req["out_trade_no"] == "" ? Answer("SUCCESS", "NEED_QUERY", "订单不存在") : Answer("SUCCESS", "NEED_QUERY", "ORDERNOTEXIST 订单不存在");
                        return (string)o.trade_state == "SUCCESS" ? Answer("SUCCESS", "SUCCESS", "支付成功", Paid(o)) : Answer("SUCCESS", "PROCESSING", "用户支付中,需要输入密码", new { out_trade_no = (string)o.out_trade_no });
                    }
                case "refund":
                    {
                        var o = db.First<dynamic>("SELECT * FROM pos_pay_order WHERE (out_trade_no = @no AND @no <> '') OR (transaction_id = @tid AND @tid <> '')",
                            new { no = req["out_trade_no"], tid = req["transaction_id"] });
                        if (o == null) return Answer("FAIL", "FAIL", "原支付订单不存在");
                        if ((string)o.trade_state != "SUCCESS") return Answer("FAIL", "FAIL", "订单未支付,不能退款");
                        int fee = Pos.Int(req["refund_fee"]);
                        if (req["out_refund_no"] == "") return Answer("FAIL", "FAIL", "缺少退款单号");
                        var done = db.First<dynamic>("SELECT * FROM pos_pay_refund WHERE out_refund_no = @no", new { no = req["out_refund_no"] });
                        if (done != null) fee = (int)(long)done.refund_fee;
                        else if (fee <= 0 || fee + (int)(long)o.refund_fee > (int)(long)o.total_fee) return Answer("FAIL", "FAIL", "退款金额超出可退金额");
                        if (done == null)
                            db.Run(conn =>
                            {
                                conn.Execute("INSERT INTO pos_pay_refund (out_refund_no, out_trade_no, refund_fee, state, rq) VALUES (@r, @t, @fee, 'SUCCESS', @now)",
                                    new { r = req["out_refund_no"], t = (string)o.out_trade_no, fee, now = Pos.Now });
                                return conn.Execute("UPDATE pos_pay_order SET refund_fee = refund_fee + @fee WHERE out_trade_no = @t", new { fee, t = (string)o.out_trade_no });
                            });
                        return Answer("SUCCESS", "SUCCESS", "退款成功", new { out_trade_no = (string)o.out_trade_no, out_refund_no = req["out_refund_no"], refund_fee = fee.ToString(), transaction_id = Pos.Str(o.transaction_id) });
                    }
                case "refundquery":
                    {
                        var r = db.First<dynamic>("SELECT * FROM pos_pay_refund WHERE out_refund_no = @no", new { no = req["out_refund_no"] });
                        if (r == null) return Answer("SUCCESS", "NEED_QUERY", "ORDERNOTEXIST 退款单不存在");
                        return Answer("SUCCESS", "SUCCESS", "退款成功", new { out_refund_no = (string)r.out_refund_no, out_trade_no = (string)r.out_trade_no, refund_fee = Pos.Str(r.refund_fee) });
                    }
                case "authcodetoopenid":
                    return Answer("FAIL", "FAIL", "付款码无法识别用户");
                case "facepay":
                case "getfaceauth":
                    return Answer("FAIL", "FAIL", "商户未开通刷脸支付");
                default:
                    return Answer("FAIL", "FAIL", "不支持的接口: " + req["method"]);
            }
        }

        /// <summary>仅供测试: 把一笔已记下的支付设为已支付</summary>
        [Route("/UnifiedPay/Test/SetPaid")]
        static Reply SetPaid(Request req, Store db)
        {
            string no = req["out_trade_no"];
            int n = db.Execute("UPDATE pos_pay_order SET trade_state = 'SUCCESS', transaction_id = @tid, rq_paid = @now WHERE out_trade_no = @no AND trade_state = 'NOTPAY'",
                new { no, tid = "T" + DateTime.Now.ToString("yyyyMMddHHmmss") + Math.Abs(no.GetHashCode() % 100000).ToString("00000"), now = Pos.Now });
            return n > 0 ? Reply.Result(no, "已设为已支付(测试)") : Reply.Fail("没有该未支付订单: " + no);
        }

        /// <summary>仅供测试: 已记下的支付</summary>
        [Route("/UnifiedPay/Test/Orders")]
        static Reply Orders(Request req, Store db)
            => Reply.Result(db.Rows("SELECT out_trade_no, mch_id, paytype, total_fee, trade_state, transaction_id, refund_fee, rq_create, rq_paid FROM pos_pay_order ORDER BY rq_create DESC"));
    }
}
