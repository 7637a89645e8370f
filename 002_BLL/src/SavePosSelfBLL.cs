/*
 * Saves a self-service POS sale and then charges it. The code validates the hashtable arguments,
 * resolves the payment method from the pay table and picks the bill number. It then works out
 * member points and saves head, body and a single payment row through SaveBillBLL before any
 * payment. Inside a ReadCommitted transaction on the online database, it creates the pay
 * implementation named by pay_type, checks that line amounts in cents add up to the total, pays,
 * and polls for a result when the failure carries query data. On success the payment row is
 * updated with the bill number and stored-value balance; failures inside the callback throw
 * JalriMexException.
 */
using DAL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Utility;

namespace BLL
{
    public class SavePosSelfBLL : BaseBLL
    {
        /// <summary>
        /// 保存POS自采单据
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult SavePos(Hashtable ht)
        {
            BaseResult br = new BaseResult() { Success = true };
            Log.Info("     开始执行保存POS单据业务");
            // All eight keys must be present, though their values may be null; if any key is
            // missing, the method returns a failure before anything is saved.
            if (!ht.ContainsKey("lines") || !ht.ContainsKey("member") || !ht.ContainsKey("pay_type")
                || !ht.ContainsKey("openid") || !ht.ContainsKey("auth_code") || !ht.ContainsKey("id_bill")
                || !ht.ContainsKey("_head") || !ht.ContainsKey("_body"))
            {
                br.Success = false;
                br.Message.Add("保存单据缺少必要参数！");
                Log.Info("     " + br.Message.FirstOrDefault());
                return br;
            }
            //明细
            List<Line> lines = (List<Line>)ht["lines"];
            // The casts here throw InvalidCastException if a value has another type; only a null
            // lines value is reported as a failure.
            if (lines == null)
            {
                br.Success = false;
                br.Message.Add("商品数据不合法！");
                Log.Info("     " + br.Message.FirstOrDefault());
                return br;
            }
            Member member = (Member)ht["member"];
            // A missing member becomes an empty one, so id_hy and membercard come out null and
            // later code can read member fields without null checks.
            if (member == null)
            {
                member = new Member() { baseinfo = new Baseinfo(), je = new Je(), jf = new Jf() };
            }
            Model.Enums.PayType pay_type = (Model.Enums.PayType)ht["pay_type"];
            string openid = (string)ht["openid"];
            string auth_code = (string)ht["auth_code"];
            string id_bill = (string)ht["id_bill"];
            string id_hy = member.baseinfo?.id;
            string membercard = member.baseinfo?.membercard;

            Td_Pos_1 head = (Td_Pos_1)ht["_head"];
            List<Td_Pos_2> body = (List<Td_Pos_2>)ht["_body"];

            Log.Info("     参数验证完成");
            //读取支付方式表，获取支付方式
            Log.Info("     开始读取支付表");
            Tb_PayDAL tb_PayDAL = new Tb_PayDAL(dbType);
            // The payment id is the first pay-table row whose flag_type equals the enum's integer
            // value.
            string id_pay = tb_PayDAL.GetList().FirstOrDefault(t => t.flag_type == (int)pay_type)?.id;
            if (string.IsNullOrEmpty(id_pay))
            {
                br.Success = false;
                br.Message.Add("商家暂未启用此支付方式，请使用其他支付方式！");
                Log.Info($"     {br.Message.FirstOrDefault()}flag_type：{(int)pay_type}");
                return br;
            }

            string rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Log.Info("     单据保存时间：" + rq_create);
            string dh = string.Empty;
            // A non-empty out_trade_no from the caller becomes the bill number; otherwise
            // BuildBillNumber supplies one.
            if (ht.ContainsKey("out_trade_no") && ht["out_trade_no"] != null && !string.IsNullOrEmpty(string.Format("{0}", ht["out_trade_no"])))
            {
                dh = ht["out_trade_no"].ToString();
            }
            else
            {
                dh = BuildBillNumber;
            }
            Log.Info("     产生零售单号：" + dh);
            Log.Info("     单头id：" + id_bill);
            // The total due is the sum of line receivables; it becomes the payment row amount.
            decimal je = lines.Sum(t => t.je_ys);
            Log.Info($"     应付总金额：{je}");

            #region 计算积分

            decimal jf_ye = 0;//积分余额
            // Points are computed with empty payment lists; the jf_sp values left on the lines,
            // plus jf_ye, fill the head's two point totals.
            new MemberBLL().CalculationIntegral(member, new List<Td_Pos_Sk>(), new List<Td_Pos_Sk>(), ref lines, ref jf_ye);
            head.jf_sp_mxtotal = lines.Sum(t => t.jf_sp);//会员积分
            head.jf_yd_mxtotal = lines.Sum(t => t.jf_sp) + jf_ye;//总积分 = 会员积分 + 余额积分

            #endregion

            #region 插入支付表

            Log.Info("     开始插入收款表");
            // There is exactly one payment row, with xh 1; dh_pay and je_ye stay empty or zero
            // until the payment succeeds.
            Td_Pos_Sk td_pos_sk = new Td_Pos_Sk
            {
                id = Guid.NewGuid().ToString(),
                bm_yhq = "",
                dh_pay = string.Empty,
                flag_sk = (byte)1,
                id_bill = head.id,
                id_hy = head.id_hy,
                id_pay = id_pay,
                id_shop = id_shop,
                id_yhq = "",
                je = je,
                je_ye = decimal.Zero,
                membercard = membercard,
                rq_create = rq_create,
                xh = 1
            };
            List<Td_Pos_Sk> td_pos_sk_List = new List<Td_Pos_Sk>();
            td_pos_sk_List.Add(td_pos_sk);

            // The bill is saved before and outside the payment transaction; a failed save is
            // returned as it stands and no payment is attempted.
            BaseResult tempBr = new SaveBillBLL().Save(head, body, td_pos_sk_List, false, true, true);
            if (!tempBr.Success)
            {
                return tempBr;
            }
            #endregion

            #region 事物执行售货数据
            decimal czk_je_ye = 0;
            var pay_dh = string.Empty;
            return Transaction((IDbConnection conn, IDbTransaction tran) =>
            {
                Log.Info("     开始执行支付业务");
                var openApiParam = new Hashtable();
                try
                {
                    //创建支付实例
                    var payBLL = ReflectUtil.Create<BasePayBLL>(pay_type.ToString());
                    // je_pay is the rounded total that is sent to the payment service.
                    decimal je_pay = lines.Sum(t => t.je_ys).Digit(je_digit);
                    // Each line becomes one goods item of quantity 1, with the barcode as id and
                    // name and the price in cents truncated by the int cast.
                    IEnumerable<PayGoods> payGoods = lines.Select(t => new PayGoods
                    {
                        goods_id = t.barcode.DelQuota(),
                        goods_name = t.barcode.DelQuota(),
                        quantity = 1,
                        price = (int)(t.je_ys * 100),
                    });
                    //计算整单支付金额长度
                    int head_je_ys = (int)(je_pay * 100);
                    //计算明细支付金额长度
                    int body_je_ys = payGoods.Sum(t => t.price);
                    //总支付金额和明细中支付金额不一致时，验证不通过
                    if (head_je_ys != body_je_ys)
                    {
                        br.Success = false;
                        br.Message.Add("单头与明细汇总金额不一致，不能支付！");
                        Log.Info($"     {br.Message.FirstOrDefault()} head_je_ys={head_je_ys}分 body_je_ys={body_je_ys}分");
                        throw new JalriMexException(br);
                    }
                    string goods_detail = Utility.JsonConvert.SerializeObject(payGoods, "");
                    //单号，该单号会被收银机传给支付服务商，在支付服务商支付失败时，通过该单号查询支付结果
                    //支付结果查询接口返回的dh不使用收银机上产生的真实的单号，而是该单号
                    pay_dh = dh;
                    //查询订单号时使用 dh
                    Hashtable ht_pay = new Hashtable() 
                        { { "json_data", goods_detail }, { "je_pay", je_pay }, { "auth_code", auth_code }, 
                            { "pay_type", (int)pay_type }, {"dh",dh}, {"id_bill",id_bill}, {"member",member },
                            { "flag_type",head.flag_type }, {"id_hy",id_hy},{"openid",openid },{ "bm_djlx", head.bm_djlx }};
                    // The pay result replaces br, so its Success and Data drive everything below.
                    br = payBLL.Pay(ht_pay);
                    //是否有明确的错误原因 异常，检测超时（没有明确的错误信息）
                    if (!br.Success && pay_type != Model.Enums.PayType.Czk)
                    {
                        Hashtable ht_query = br.Data as Hashtable;
                        if (ht_query != null)
                        {
                            /*
                             *  支付超2S之后，开始调用查询接口，5秒超时，会有个支付缓存，
                                所以5秒后，还是会有响应回来的，也就是5秒时，支付直接返回成功的，但
                                订单还处于失败状态，需要再次查询，才会变成成功（此时有订单表，但无
                                流水表信息），如果再次查询不能成功，系统会报校验失败，然后自动退单
                                ，操作员会再次扫码，此时订单已经完成，就会出现重复数据，导致过帐失败
                             */

                            openApiParam = ht_query;
                            //不安明确的支付信息
                            for (int i = 1; i <= pay_query_count; i++)
                            {
                                Thread.Sleep(2000);
                                br = PaymentBLL.QueryPayResult(ht_query);
                                if (br.Success)
                                {
                                    if (br.Data is PayResultQuery result)
                                    {
                                        pay_dh = result.out_trade_no;
                                        break;
                                    }
                                    else
                                    {
                                        //这里支付查询异常
                                        break;
                                    }
                                }

                                Thread.Sleep(3000);
                            }
                            // If polling never succeeded, one last query decides the outcome.
                            if (!br.Success)
                            {
                                Log.Info("再一次查询支付订单结果");
                                br = PaymentBLL.QueryPayResult(ht_query);
                            }
                        }
                    }
                    try
                    {
                        // The anonymous object is the template for parsing the stored-value
                        // payment's JSON reply.
                        var payResult = new { je_qm = decimal.Zero, je_qm_zs = decimal.Zero, jf_ye = decimal.Zero, je_ye = decimal.Zero };
                        if (br.Success && br.Data != null && pay_type == Model.Enums.PayType.Czk)
                        {
                            payResult = Utility.JsonConvert.DeserializeAnonymousType(string.Format("{0}", br.Data), payResult);
                            if (payResult != null)
                            {
                                // The stored-value balance is je_qm plus je_qm_zs; a parse failure
                                // is only logged and leaves it at zero.
                                czk_je_ye = payResult.je_qm + payResult.je_qm_zs;
                            }
                        }
                    }
                    catch (Exception ie)
                    {
                        Log.Info("解析支付后储值卡余额异常" + ie.Message);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("     支付服务异常，支付失败：" + ex);
                    // Data carries the query hashtable if polling started, or an empty one
                    // otherwise, so the caller can decide how to continue.
                    br.Success = false;
                    br.Message.Add("支付服务异常，支付失败！");
                    br.Data = openApiParam; //是否继续流程[Payment Convert 处理]是否分账走POS本身流程（与服务器没有关系了）[Save BillSelfBll 使用]
                    throw new JalriMexException(br);
                }
                if (!br.Success)
                {
                    //对保存的单据回滚，不然就会出现已经完成支付，但单据冲掉了
                    Log.Error("     支付不成功，回滚事务，异常单据id=" + id_bill);
                    throw new JalriMexException(br);
                }
                Log.Info("     执行支付业务结束");
                #region 插入支付明细
                //1.更新支付流水表的操作员信息
                td_pos_sk_List[0].dh_pay = dh;
                td_pos_sk_List[0].je_ye = czk_je_ye;
                new SaveBillBLL().Update(td_pos_sk_List.FirstOrDefault());

                #endregion

                Log.Info("     执行保存POS单据业务完成");
                // On success the caller receives the single-row payment list in Data.
                br.Data = td_pos_sk_List;
                return br;
            }, Model.Enums.FlagDbType.Online, IsolationLevel.ReadCommitted);

            #endregion
        }
        /// <summary>
        /// 支付业务
        /// </summary>
        PaymentBLL PaymentBLL = new PaymentBLL();
    }
}
