/*
 * Builds a point-of-sale sale bill and settles it. Process reads the checkout values from a
 * Hashtable, can rerun promotion pricing on the first pass, and derives the receivable after
 * discount, whole-bill giveaway and rounding. It then fills or creates the Td_Pos_1 header,
 * spreads the bill-level discount across the lines into new Td_Pos_2 rows, and checks the header
 * totals against the rows. ckzpayml_fun works out how much a stored-value card may pay (receivable
 * minus wholesale value), checks the member balance and passes the charge to Td_Pos_SkBLL.
 * zdmolong needs the header and rows from Process: it recomputes rounding and the receivable on
 * them and spreads the discount over the existing rows again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Model;
using System.Security.Policy;
using BLL;
using IBLL;
using static Model.Enums;
using Utility;

namespace UI
{
    public partial class BillController : ParamController
    {
        /// <summary>
        /// Both static fields are computed once, when the type is initialized, and every
        /// BillController shares them.
        /// </summary>
        public static string id = Guid.NewGuid().ToString();
        public static string dh = new BLL.Td_Pos_1BLL().BuildBillDhNumber;
        /// <summary>
        /// The SYSLOG logger records bill ids and numbers as they are generated or reused, plus any
        /// row or total check that fails.
        /// </summary>
        protected static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");
        /// <summary>
        /// 结算业务
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="_lines"></param>
        /// <param name="_head"></param>
        /// <param name="_body"></param>
        /// <returns></returns>
        public BaseResult Process(Hashtable ht, ref List<Line> _lines, ref Td_Pos_1 _head, ref List<Td_Pos_2> _body)
        {
            // _result starts as a failure and is set to success only after every check below
            // passes; the pricing call further down may replace it, but the final assignment still
            // decides Success.
            BaseResult _result = new BaseResult { Success = false };
            try
            {
                #region 界面变量
                // "_paihao" and "pay_type" must be present, because ToString on a missing entry
                // throws; the catch below turns that into a failed result. Missing numeric or
                // boolean keys convert to 0 or false.
                Member _member = ht["_member"] as Member;
                var _user = ht["_user"] as Tb_User;
                var _paihao = ht["_paihao"].ToString();
                var _bz = ht["_bz"] == null ? "" : ht["_bz"].ToString();
                var _je_cl = Convert.ToDecimal(ht["_je_cl"]);
                var _zk = Convert.ToDecimal(ht["_zk"]);
                var _je_yhzd = Convert.ToDecimal(ht["_je_yhzd"]);
                var _shishou = Convert.ToDecimal(ht["shishou"]);
                var _zhaoling = Convert.ToDecimal(ht["zhaoling"]);
                var _flag_channel = Convert.ToInt32(ht["_flag_channel"]);
                var pay_type = ht["pay_type"].ToString();
                decimal yishou = Convert.ToDecimal(ht["yishou"]);
                var Iscoupon = ht["Iscoupon"] == null ? "0" : ht["Iscoupon"].ToString();
                var _isPay = Convert.ToBoolean(ht["_isPay"]);
                var _isfirst = Convert.ToBoolean(ht["_isfirst"]);
                var _coupon_je = ht["coupon_je"] == null ? 0:Convert.ToDecimal(ht["coupon_je"]);
                var _id_bill =Convert.ToString(ht["_id_bill"]);
                var _dh=  Convert.ToString(ht["_dh"]);
                // The optional keys _orderRefund, dabaoFee and _flag_type fall back to false, 0
                // and 1 when absent; _flag_type 2 is what later puts packing fees on the rows.
                bool _orderRefund = false;
                if (ht.Contains("_orderRefund"))
                {
                    _orderRefund = Convert.ToBoolean(ht["_orderRefund"]);
                }

                var _dabao = 0m;
                if (ht.Contains("dabaoFee"))
                {
                    _dabao = Convert.ToDecimal(ht["dabaoFee"]);
                }

                var _flag_type = 1;

                if (ht.Contains("_flag_type"))
                {
                    _flag_type = Convert.ToInt32(ht["_flag_type"]);
                }


                //判断是否是第一次处理并且支付
                if ((_isfirst && _isPay))
                {
                    //价格工厂
                    PriceFactory pricefactory = new PriceFactory();

                    // 商品计时限时限购校验
                    if (_lines.Any(a => a.sl_shopxl > 0))
                    {
                        // The order-limit check runs only when at least one line has sl_shopxl
                        // above zero, and it is given only the lines without a timecard id.
                        pricefactory.Create().CheckShopOrderLimit(_member,_lines.Where(a=>string.IsNullOrEmpty(a.id_timecard)).ToList(), "3");
                    }

                    //刷新促销【仅一次】
                    pricefactory.Create().Execute(_member, ref _lines, false);
                    // Pricing runs twice, first with false and then with true, and only the second
                    // call's result is kept in _result.
                    _result = pricefactory.Create().Execute(_member, ref _lines, true);
                }
                else if (_isfirst && !_isPay)
                {
                    // When this is the first pass but not a payment, the line formulas are
                    // refreshed instead of running promotion pricing.
                    new RefreshFormula().Refresh(ref _lines,null,_member, true);
                }
                // One timestamp is used for both the header rq and every row's rq_create, so they
                // match exactly.
                string _time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
               
                //Pos_2行总金额： 不显示手工挂单
                decimal _je_mxtotal = Math.Abs(_lines.Sum(t => t.je_ys)) + _dabao;

                // Unless a coupon is involved, the amount already received (yishou) comes off the
                // line total before the receivable is derived.
                if (Iscoupon == "0")
                {
                    _je_mxtotal -= yishou;
                }

                //可折扣金额
                decimal _je_zk = Math.Abs(_lines.Where(s => s.flag_nozk == 0).Sum(t => t.je_ys));

                //按折扣实付=可折扣折扣金额(int)*之前折扣-优惠增送
                decimal _je_ys = Math.Abs(_je_mxtotal - DecimalExtension.Digit((1 - _zk) * _je_zk, _je_digit) - _je_yhzd);
                
                //船只费支付的打包费，不会计算，需要计算到金额内
                if (_dabao > 0)
                {
                    decimal dabao = DecimalExtension.Digit(_lines.Where(s => s.flag_nozk == 0).Sum(s => s.sl * s.dj_dabao), _je_digit);
                    _je_zk += dabao;
                }

                decimal _total_moling = 0;
                decimal _total_moling_je = 0;
                
                // Rounding is skipped only when this is not a payment and it is an order refund.
                if (_isPay || !_orderRefund)
                {
                    //摸零抹零
                        if (pay_type != "scan" && Iscoupon == "0" || _noxjzdml=="1")
                        {
                            new RefreshFormula().MoLing_zd(_je_ys, ref _total_moling, ref _total_moling_je, _moling);
                        }
                        // This runs even when MoLing_zd was not called; _total_moling_je is then 0
                        // and nothing changes. An empty _lines makes the index throw, which the
                        // catch reports.
                        _je_ys -= _total_moling_je;
                        _lines[0].je_moling_zd = _total_moling_je;

                }

                //计算优惠金额 商品原价金额-实际支付金额 = 优惠总额
                decimal _je_yhtotal = 0;
                // Lines are split by the sign of sl so that a bill mixing returned and sold items
                // can be detected.
                var _refundLine = _lines.Where(a => a.sl < 0 ).ToList();
                var _otherLine = _lines.Where(a => a.sl >= 0).ToList();
                //判断是否订单中会存在负数商品
                if (_refundLine.Count > 0 && _otherLine.Count > 0 && !_isPay)
                {
                   
                    decimal _tempje = _je_mxtotal - _je_ys;
                    if (_lines.Sum(t => t.je_ys) < 0)
                    {
                        _tempje = -_tempje;
                    }

                    _je_yhtotal = _lines.Sum(t => t.je_yh_total) + _tempje;
                }
                else
                {
                    // Total discount is the line-level discounts plus everything removed between
                    // the line total and the receivable. Example: line discounts 0, 100 → 85 gives
                    // 15.
                    _je_yhtotal = _lines.Sum(t => t.je_yh_total) + (_je_mxtotal - _je_ys);
                }


               
              
               
                // A blank id or bill number from the caller is replaced by a new Guid or a new
                // number from Td_Pos_1BLL.
                if (string.IsNullOrEmpty(_id_bill))
                {
                    _id_bill = System.Guid.NewGuid().ToString();
                    Log.Info("生成id"+ _id_bill);
                }
                if (string.IsNullOrEmpty(_dh))
                {
                    _dh = new Td_Pos_1BLL().BuildBillDhNumber;
                    Log.Info("生成单号"+ _dh);
                }

                // If Td_Ls_1cBLL already counts records for this id and number, both are generated
                // again.
                if (new Td_Ls_1cBLL().Getlscount(_id_bill, _dh) > 0)
                {
                    _id_bill = Guid.NewGuid().ToString();
                    _dh = new Td_Pos_1BLL().BuildBillDhNumber;
                    Log.Info("id:"+ _id_bill+" 单号:"+_dh +" 重复,重新生成 生成id " + _id_bill + "  生成单号 " + _dh);

                }
                // An existing header that already has an id overrides all of the above, so a
                // header saved earlier keeps its own id and bill number.
                if (_head != null && _head.id != null)
                {
                    _id_bill = _head.id;
                    _dh = _head.dh;
                }
                Log.Info("获取单号"+ _dh);
                Log.Info("获取id"+ _id_bill);
              
                

                #endregion
                string bm_djlx_origin=string.Empty;
                if (_head != null)
                {
                    // An existing header is updated in place: its type is reset to Sale, its
                    // original type is kept, and je_dabao_total is left as it was.
                    bm_djlx_origin = _head.bm_djlx_origin;
                    
                    _head.bm_djlx =FlagDjlx.Sale.ToString();
                    _head.dh = _dh;
                    _head.bz = _bz;
                    _head.id = _id_bill;
                    _head.id_hy = _member?.baseinfo?.id;
                    _head.id_jbr = _user?.id;
                    _head.paihao = _paihao;
                    _head.flag_type = _flag_type;
                    _head.zk = _zk;
                    _head.je_cl = _je_cl;
                    // The header's whole-bill giveaway includes the rounding amount, so the
                    // allocation below spreads both together.
                    _head.je_yhzd = _je_yhzd + _total_moling_je;
                    _head.je_mxtotal = _lines.Sum(t => t.je);
                    _head.je_ss = _shishou;
                    _head.je_yh_mxtotal = _lines.Sum(t => t.je_yh_total);
                    _head.je_yh_total = _je_yhtotal;
                    _head.je_ys = _je_ys;
                    _head.je_ys_mxtotal = _lines.Sum(t => t.je_ys);
                    _head.je_zh = _zhaoling;
                    _head.rq = _time;
                    _head.jf_sp_mxtotal = _lines.Sum(t => t.jf_sp);
                    _head.bm_djlx_origin = bm_djlx_origin;
                }
                else
                {
                    // A new header takes the same values and, in addition, _dabao as
                    // je_dabao_total.
                    _head = new Td_Pos_1
                    {
                        bm_djlx = FlagDjlx.Sale.ToString(), dh = _dh,
                        bz = _bz,
                        id = _id_bill,
                        id_hy = _member?.baseinfo?.id,
                        id_jbr = _user?.id,
                        paihao = _paihao,
                        flag_type = _flag_type,
                        zk = _zk,
                        je_cl = _je_cl,
                        je_yhzd = _je_yhzd + _total_moling_je,
                        je_mxtotal = _lines.Sum(t => t.je),
                        je_ss = _shishou,
                        je_yh_mxtotal = _lines.Sum(t => t.je_yh_total),
                        je_yh_total = _je_yhtotal,
                        je_ys = _je_ys,
                        je_ys_mxtotal = _lines.Sum(t => t.je_ys),
                        je_zh = _zhaoling,
                        rq = _time,
                        jf_sp_mxtotal = _lines.Sum(t => t.jf_sp),
                        bm_djlx_origin= bm_djlx_origin,
                        je_dabao_total = _dabao,
                    };
                }


              

                //分摊优惠
                _body = new List<Td_Pos_2>();

                // This is the discount not yet held by the lines. It is split into two pools:
                // yhfpEnd (for example 15 - 5 = 10), spread over discountable lines, and _ljyhfp
                // (the giveaway plus rounding, 5), spread over all lines.
                decimal _je_yh_mxtotal = _head.je_yh_total - _head.je_yh_mxtotal;

                decimal yhfpEnd = _je_yh_mxtotal - _head.je_yhzd;

                decimal _ljyhfp = _head.je_yhzd;

                decimal _yh_fp = 0;
                decimal _ljyhfp_2 = 0;

                // _pay_fp adds up what the first pool has handed out, so the last line can take
                // the remainder.
                decimal _pay_fp = 0;

                // When the print_sp_tax setting equals "1", the tax-inclusive split below is
                // filled in for each line.
                var config_print_sp_tax = new Ts_LocalBLL().GetItem("print_sp_tax");
                string print_sp_tax = config_print_sp_tax?.value;
                foreach (var item in _lines)
                {
                    if (BaseBLL._ScanOrder == "1")
                    {
                        // For scan orders, a taste value that is the empty JSON object with two
                        // empty arrays is cleared to null.
                        if (item.taste == "{\"kw\":[],\"jl\":[]}")
                        {
                            item.taste = null;
                        }
                    }
                    // A line with xh 0 or no id_shopsp stops the whole run. _head has already been
                    // filled and _body is left partly built.
                    if (item.xh == 0 || string.IsNullOrEmpty(item.id_shopsp))
                    {
                        Log.Info($"单据数据异常 xh={item.xh} id_shopsp={item.id_shopsp}");
                        _result.Success = false;
                        _result.Message.Add("单据数据异常，请关闭后重新收款");
                        return _result;
                    }
                    // Zero-amount lines and lines flagged flag_nozk 1 get no share of the first
                    // pool.
                    if (item.je == 0 || item.flag_nozk == 1 )
                    {
                        _yh_fp = 0;
                    }
                    else
                    {
                        //解决商品优惠金额金额为正时候的分摊金额小于0.01，导致分摊金额无法求出的问题（包括促销和扣算法添加算的金额）
                        decimal total_je =
                            _lines.Where(a => a.flag_nozk != 1).Sum(t => t.je);

                        if (total_je == 0)
                        {
                            _yh_fp = 0;
                        }
                        else
                        {
                            // The share is proportional to the line's je among the discountable
                            // lines. Example: je 30 of 100 with yhfpEnd 10 gives Digit(3) = 3.
                            _yh_fp = DecimalExtension.Digit(item.je * (yhfpEnd / total_je), _je_digit);
                        }

                        //最后一行，反算
                        if (item.xh == _lines.Max(a => a.xh))
                        {
                            // The line with the highest xh takes yhfpEnd minus what was already
                            // handed out (10 - 3 = 7), which absorbs rounding. This happens only
                            // if that line is itself discountable; otherwise the correction after
                            // the loop covers it.
                            _yh_fp = yhfpEnd - _pay_fp;
                        }

                        //分摊总额
                        _pay_fp = _pay_fp + _yh_fp;
                    }

                    if (_lines.Count == 1)
                    {
                        // With a single line, the whole first pool goes to it, whatever its flags
                        // are.
                        _yh_fp = yhfpEnd;
                    }

                    item.je_yh_fp = _yh_fp;
                    // The second pool is spread only while the running total _ljyhfp_2 is still
                    // below the pool, and only to non-zero lines.
                    if (item.je != 0 && _ljyhfp_2 < _ljyhfp)
                    {
                        decimal _je_fp = 0;
                        decimal je_ljfp = _lines.Sum(t => t.je);

                        if (_lines.Count == 1)
                        {
                            _yh_fp = _yh_fp + _ljyhfp;
                        }
                        else
                        {
                            if (je_ljfp != 0)
                            {
                                // Example: je 30 of 100 with a pool of 5 gives 1.5, so the line's
                                // share becomes 3 + 1.5 = 4.5.
                                _je_fp = DecimalExtension.Digit((item.je * (_ljyhfp / je_ljfp)), _je_digit);
                            }

                            //最后一行，反算
                            if (item.xh == _lines.Max(a => a.xh))
                            {
                                // The highest-xh line takes the pool minus what was spread before
                                // it: 7 + 5 - 1.5 = 10.5. Both lines then total 15, the full
                                // _je_yh_mxtotal.
                                _yh_fp = _yh_fp + _ljyhfp - _ljyhfp_2;
                            }
                            else    
                            {
                                _yh_fp = _yh_fp + _je_fp;
                            }

                            _ljyhfp_2 = _ljyhfp_2 + _je_fp;
                        }
                        item.je_yh_fp = _yh_fp;
                    }

                    // On payment, the coupon amount is spread in proportion to je over all lines.
                    // No line absorbs the rounding remainder here.
                    if (_coupon_je > 0 && _isPay)
                    {
                        decimal _je_fp_1 = 0;
                        if (item.je == 0)
                        {
                            _je_fp_1 = 0;
                        }
                        else
                        {
                            _je_fp_1 = DecimalExtension.Digit((item.je *
                                                                             (_coupon_je /
                                                                              _lines.Sum(t => t.je))), _je_digit);
                        }

                        item.je_payyh_fp = _je_fp_1;
                    }
                    else if (_isPay)
                    {
                        // On payment without a coupon, the coupon share is cleared. Outside
                        // payment, the line keeps its previous value.
                        item.je_payyh_fp = 0;
                    }

                    #region 价外算法

                    if (print_sp_tax == "1")
                    {
                        // The tax rate is a percentage and je_ys includes tax. Example: je_ys 113
                        // at rate 13 gives 113 / 1.13 = 100 net, so je_tax is 13.
                        decimal h = item.tax_rate_out/100;
                        decimal je_tax_sys =
                                DecimalExtension.Digit(Math.Round(item.je_ys / (1 + h), _je_digit), _je_digit);
                      
                        decimal je_tax = DecimalExtension.Digit((item.je_ys - je_tax_sys), _je_digit);
                        
                        item.tax_rate_out = item.tax_rate_out;
                        item.je_tax = je_tax;
                    }

                    #endregion

                    // Each row copies its line; je_yh_fp is the combined share from both pools and
                    // bz is cut to 100 characters. Packing fee fields are filled only when
                    // _flag_type is 2, as dj_dabao × sl rounded.
                    _body.Add(new Td_Pos_2
                    {
                        id = System.Guid.NewGuid().ToString(),
                        id_sp = item.id_sp,
                        je_ys = item.je_ys,
                        je_yh_total = item.je_yh_total,
                        je_yh_fp = _yh_fp,
                        bz = !string.IsNullOrEmpty(item.bz)&&item.bz.Length>100?item.bz.Substring(0,100):item.bz,
                        dj = item.dj,
                        dj_hy = item.dj_hy,
                        dj_ls = item.dj_ls,
                        dj_tj = item.dj_tj,
                        dw = item.dw,
                        id_bill = _head.id,
                        id_billcx = item.id_billcx,
                        id_billcx_zsz = item.id_billcx_zsz,
                        id_shopsp = item.id_shopsp,
                        je = item.je,
                        je_yh = item.je_yh,
                        je_yh_cx = item.je_yh_cx,
                        je_yh_cx_zsz = item.je_yh_cx_zsz,
                        je_zk = item.je_zk,
                        rq_create = _time,
                        rulename_cx = item.rulename_cx,
                        rulename_cx_zsz = item.rulename_cx_zsz,
                        sl = item.sl,
                        sl_cx = item.sl_cx,
                        zk = item.zk,
                        sl_cx_zsz = item.sl_cx_zsz,
                        xh = item.xh,
                        jf_sp = item.jf_sp,
                        jf_yd = item.jf_yd,
                        flag_nozk = item.flag_nozk,
                        flag_czfs = item.flag_czfs,
                        id_timecard = item.id_timecard,
                        je_payyh_fp = item.je_payyh_fp,
                        tax_rate_out = item.tax_rate_out,
                        je_tax = item.je_tax,
                        taste = item.taste,
                        dj_dabao = _flag_type == 2 ? item.dj_dabao : 0,
                        je_dabao = _flag_type == 2 ? DecimalExtension.Digit(item.dj_dabao * item.sl, _je_digit) : 0
                    });
                }
                //分摊优惠修改
                decimal yhfpTotal = _body.Sum(t => t.je_yh_fp);

                //重新计算差额
                var maxYhfp = _body.OrderByDescending(t => t.je_yh_fp).FirstOrDefault();
                
                //最后一行，反算
                if (maxYhfp != null)
                {
                    // Whatever rounding still separates the row shares from _je_yh_mxtotal is
                    // added to the row with the largest share (the first such row when several
                    // tie). An empty _body gives null here and no correction is made.
                    maxYhfp.je_yh_fp = maxYhfp.je_yh_fp + (_je_yh_mxtotal - yhfpTotal);
                }
                Log.Info("校验pos1表跟pos2表");
                // The header's line total must equal the rows' je total after rounding, or the
                // result is a failure that carries a message.
                decimal _je_mxtotalx = DecimalExtension.Digit(_head.je_mxtotal, _je_digit);
                decimal _je_mxx = DecimalExtension.Digit(_body.Sum(t => t.je), _je_digit);
                
                if (_je_mxtotalx != _je_mxx)
                {
                    string msg = $"明细总金额：{_je_mxx}\r不等于表头商品总金额：{_je_mxtotalx}";
                    Log.Info(msg);
                    _result.Message.Add(msg);
                    _result.Success = false;
                    return _result;
                }

                // The header's summed line discounts must likewise equal the rows' je_yh_total
                // after rounding.
                decimal _je_yhtotalx = DecimalExtension.Digit(_head.je_yh_mxtotal, _je_digit);
                decimal _je_yhx = DecimalExtension.Digit(_body.Sum(t => t.je_yh_total), _je_digit);
                if (_je_yhtotalx != _je_yhx)
                {
                    string msg = $"明细总优惠：{_je_yhx}\r不等于表头商品总优惠：{_je_yhtotalx}";
                    Log.Info(msg);
                    _result.Message.Add(msg);
                    _result.Success = false;
                    return _result;
                }
            }
            catch (Exception e)
            {
                // Any exception becomes a failure message. The ref arguments keep whatever was
                // assigned before the throw.
                _result.Message.Add(e.Message);
                _result.Success = false;
                return _result;
            }

            // Success is reached only when neither check nor the row validation returned early.
            _result.Success = true;
           
            return _result;
        }
        /// <summary>
        /// 储值卡抹零用法
        /// </summary>
        /// <param name="_allpays"></param>
        /// <param name="_pay_list"></param>
        /// <param name="_head"></param>
        /// <param name="_lines"></param>
        /// <param name="_sks"></param>
        /// <param name="_sk_refund"></param>
        /// <param name="_member"></param>
        /// <param name="_member_mores"></param>
        /// <param name="_isPay"></param>
        /// <returns></returns>
        public BaseResult ckzpayml_fun(List<Tb_Pay> _allpays,List<Tb_Pay> _pay_list, Td_Pos_1 _head, List<Line> _lines,
            List<Td_Pos_Sk> _sks, List<Td_Pos_Sk> _sk_refund, Member _member, List<Member_More> _member_mores,
            bool _isPay)
        {
            // Works out how much the stored-value card may pay: the receivable minus the wholesale
            // value of the goods. The amount must be covered by the member's balance. When a card
            // payment is present, the charge is written through Td_Pos_SkBLL and the rounding
            // amount is returned in Data.
            Log.Info("计算储值卡可付金额");
            BaseResult _result = new BaseResult();
            decimal je_zhifucz = 0;
            // The card payment is the first entry in _pay_list with flag_type 3; it may be null.
            Tb_Pay czk_pay = _pay_list.FirstOrDefault(a => a.flag_type == 3);
            string errInfo = string.Empty;
            // A missing payment list is replaced by an empty local one. The caller's argument is
            // not changed.
            if (_sks == null || _sks.Count == 0)
            {
                _sks = new List<Td_Pos_Sk>();
            }
            // When paying, or when no refund row exists for the card payment, the card amount is
            // computed fresh. Otherwise the amount comes from that refund row.
            if (_isPay || (!_isPay&&_sk_refund.FirstOrDefault(a=>a.id_pay == czk_pay?.id) == null))
            {
                //批发金额为0的商品
                var pfjezero = _lines.Where(a => a.dj_pf <= 0).ToList();
                // Any line with a wholesale price of zero or less stops the process and lists its
                // name and barcode.
                if (pfjezero.Count > 0)
                {
                    var sb = new StringBuilder();
                    foreach (var tmp in pfjezero)
                    {
                        sb.Append($"{tmp.mc}【{tmp.barcode}】,");
                    }
                    _result.Success = false;
                    _result.Message.Add($"商品{sb.ToString()}  批发价为0,请检查");
                    return _result;
                }
                //批发金额大于零售金额的商品
                var pfjebig = _lines.Where(a => a.flag_zs == false && a.je_ys < a.dj_pf * a.sl).ToList();
                // Lines that are not flagged flag_zs and whose je_ys is below dj_pf × sl are
                // rejected the same way.
                if (pfjebig.Count > 0)
                {
                    var sb = new StringBuilder();
                    foreach (var tmp in pfjebig)
                    {
                        sb.Append($"{tmp.mc}【{tmp.barcode}】,");
                    }
                    _result.Success = false;
                    _result.Message.Add($"商品{sb.ToString()}  批发金额大于零售金额,请检查");
                    return _result;
                }

                //储值卡消费批发总金额       -点钟功能 不计算批发金额
                decimal pfje = _lines.Where(a => a.flag_zs == false && string.IsNullOrEmpty(a.id_timecard)).Sum(a => a.dj_pf * a.sl);

                //储值卡消费应收总金额
                decimal yingshou = _head.je_ys;

                //计算点钟商品金额不计算批发总金额
                //计算单据中有被点钟的商品
                if (_lines.Where(a => !string.IsNullOrEmpty(a.id_timecard)).Count() > 0)
                {
                    // When some lines carry a timecard id, amounts already paid with the flag_type
                    // 8 payment are removed from the receivable. The wholesale sum above also
                    // leaves timecard lines out.
                    Tb_Pay ckPay = _allpays.FirstOrDefault(t => t.flag_type == 8);
                    yingshou -= _sks.Where(a => a.id_pay == ckPay.id).Sum(a => a.je);
                }

             
                //储值卡可付金额
                je_zhifucz = yingshou - pfje;
                // Example: receivable 100 and wholesale total 60 give 40 payable by card; a
                // wholesale total of 110 fails here.
                if (je_zhifucz < 0)
                {
                    _result.Success = false;
                    _result.Message.Add($"批发总金额大于零售总金额,请检查");
                    return _result;
                }

                //储值卡可充值余额    充值余额+奖励余额
                decimal? dbjecz = _member.je?.je_qm + _member.je?.je_qm_zs;

                // The balance is checked only when paying. It is the sum of the regular balance
                // and the bonus balance.
                if (_isPay)
                {
                    // If the member has no balance record, dbjecz is null and counts as a
                    // balance of 0.
                    if (je_zhifucz > (dbjecz ?? 0))
                    {


                        _result.Success = false;
                        _result.Message.Add($"储值卡余额少于{je_zhifucz}元,请充值后再支付！");
                        return _result;
                    }
                }
            }
            else
            {
                // This reuses the amount of the existing refund row for the card payment.
                je_zhifucz = _sk_refund.FirstOrDefault(a => a.id_pay == czk_pay.id).je;
            }

           
            

            //储值卡消费
            if (czk_pay != null && je_zhifucz > 0)
            {
                Log.Info("选择储值卡消费");
                //储值卡可充值余额    充值余额+奖励余额
                decimal? dbjecz1 = _member.je.je_qm + _member.je.je_qm_zs;
                //更新会员储值卡余额      
                decimal userczk = Convert.ToDecimal(dbjecz1 - je_zhifucz);

                // A Member_More record carries the charged amount and the remaining balance for
                // the member.
                _member_mores.Add(new Member_More()
                {
                    id_hy = _member.baseinfo.id,
                    membercard = _member.baseinfo.membercard,
                    pwd = EncryptUtil.Md5(""),
                    je = je_zhifucz,
                    czkye = userczk
                });
                //储值卡消费抹零
                decimal je_mol = 0;
                // The Update result replaces _result, and je_mol, filled through ref, is returned
                // in Data. Without a card payment or a positive amount, the fresh BaseResult is
                // returned as it was.
                _result = new Td_Pos_SkBLL().Update(_sks,_head,czk_pay,je_zhifucz,ref errInfo,ref je_mol,0m, _member?.baseinfo?.membercard, string.Empty, string.Empty, _member?.baseinfo?.id);
                _result.Data = je_mol;
                Log.Info($"单号:{_head.dh} 应收金额:{_head.je_ys} 储值卡可付金额:{je_zhifucz}");
            }

            return _result;
        }
    
        
        /// <summary>
        /// Recomputes rounding and the receivable on an existing header and rows, then spreads the
        /// discount again into the rows' je_yh_fp. It does not run pricing, change ids, or check
        /// totals.
        /// </summary>
        public void zdmolong(Hashtable ht, List<Td_Pos_Sk> sks, ref List<Line> _lines, ref Td_Pos_1 _head,
            ref List<Td_Pos_2> _body)
        {
            // The same Hashtable keys as Process are read, with the same defaults.
            Member _member = ht["_member"] as Member;
            var _user = ht["_user"] as Tb_User;
            var _paihao = ht["_paihao"].ToString();
            var _bz = ht["_bz"] == null ? "" : ht["_bz"].ToString();
            var _je_cl = Convert.ToDecimal(ht["_je_cl"]);
            var _zk = Convert.ToDecimal(ht["_zk"]);
            var _je_yhzd = Convert.ToDecimal(ht["_je_yhzd"]);
            var _shishou = Convert.ToDecimal(ht["shishou"]);
            var _zhaoling = Convert.ToDecimal(ht["zhaoling"]);
            var _flag_channel = Convert.ToInt32(ht["_flag_channel"]);
            var pay_type = ht["pay_type"].ToString();
            decimal yishou = Convert.ToDecimal(ht["yishou"]);
            var Iscoupon = ht["Iscoupon"] == null ? "0" : ht["Iscoupon"].ToString();
            var _isPay = Convert.ToBoolean(ht["_isPay"]);
            var _isfirst = Convert.ToBoolean(ht["_isfirst"]);
            var _coupon_je = ht["coupon_je"] == null ? 0 : Convert.ToDecimal(ht["coupon_je"]);
            var _id_bill = Convert.ToString(ht["_id_bill"]);
            var _dh = Convert.ToString(ht["_dh"]);
            bool _orderRefund = false;
            if (ht.Contains("_orderRefund"))
            {
                _orderRefund = Convert.ToBoolean(ht["_orderRefund"]);
            }

            var _dabao = 0m;
            if (ht.Contains("dabaoFee"))
            {
                _dabao = Convert.ToDecimal(ht["dabaoFee"]);
            }

            var _flag_type = 1;

            if (ht.Contains("_flag_type"))
            {
                _flag_type = Convert.ToInt32(ht["_flag_type"]);
            }



            // Unlike Process, yishou is not subtracted from the line total here; it is used only
            // in the early return below.
            string _time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            //Pos_2行总金额： 不显示手工挂单
            decimal _je_mxtotal = Math.Abs(_lines.Sum(t => t.je_ys)) + _dabao;

            //可折扣金额
            decimal _je_zk = Math.Abs(_lines.Where(s => s.flag_nozk == 0).Sum(t => t.je_ys));

            //按折扣实付=可折扣折扣金额(int)*之前折扣-优惠增送
            decimal _je_ys = Math.Abs(_je_mxtotal - DecimalExtension.Digit((1 - _zk) * _je_zk, _je_digit) - _je_yhzd);

            //船只费支付的打包费，不会计算，需要计算到金额内
            if (_dabao > 0)
            {
                decimal dabao = DecimalExtension.Digit(_lines.Where(s => s.flag_nozk == 0).Sum(s => s.sl * s.dj_dabao), _je_digit);
                _je_zk += dabao;
            }

            decimal _total_moling = 0;
            decimal _total_moling_je = 0;

            // Rounding applies unless this is not a payment and it is an order refund.
            if (_isPay || !_orderRefund)
            {
                //摸零抹零
                if (pay_type != "scan" || _noxjzdml == "1")
                {
                    // Here the condition is a non-scan payment or _noxjzdml "1"; the coupon flag
                    // plays no part.
                    new RefreshFormula().MoLing_zd(_je_ys, ref _total_moling, ref _total_moling_je, _moling);
                }

                // If the receivable after rounding minus the amount already received is zero or
                // less, the method returns and leaves the header and rows unchanged. Example: 85 -
                // 0.5 - 84.5 = 0 returns.
                if (_je_ys - _total_moling_je - yishou <= 0)
                {
                    return;
                }

                _je_ys -= _total_moling_je;
                _lines[0].je_moling_zd = _total_moling_je;

            }

            //计算优惠金额 商品原价金额-实际支付金额 = 优惠总额
            decimal _je_yhtotal = 0;
            // Mixed-sign bills get the same signed discount difference as in Process.
            var _refundLine = _lines.Where(a => a.sl < 0).ToList();
            var _otherLine = _lines.Where(a => a.sl >= 0).ToList();
            //判断是否订单中会存在负数商品
            if (_refundLine.Count > 0 && _otherLine.Count > 0 && !_isPay)
            {

                decimal _tempje = _je_mxtotal - _je_ys;
                if (_lines.Sum(t => t.je_ys) < 0)
                {
                    _tempje = -_tempje;
                }

                _je_yhtotal = _lines.Sum(t => t.je_yh_total) + _tempje;
            }
            else
            {
                _je_yhtotal = _lines.Sum(t => t.je_yh_total) + (_je_mxtotal - _je_ys);
            }



            // Only the header's total discount, giveaway and receivable are rewritten. The
            // header's line totals are those from Process.
            _head.je_yh_total = _je_yhtotal;
            _head.je_yhzd = _je_yhzd + _total_moling_je;
            _head.je_ys = _je_ys;

            //分摊优惠
            decimal _je_yh_mxtotal = _head.je_yh_total - _head.je_yh_mxtotal;

            decimal yhfpEnd = _je_yh_mxtotal - _head.je_yhzd;

            decimal _ljyhfp = _head.je_yhzd;

            decimal _yh_fp = 0;
            decimal _jk_fp = 0;
            decimal _ljyhfp_2 = 0;


            // The loop walks the existing rows, but totals and the highest xh are taken from
            // _lines, so each row's xh must match a line.
            foreach (var item in _body)
            {
                // A bad row ends the method silently. Rows handled before it keep their new
                // shares.
                if (item.xh == 0 || string.IsNullOrEmpty(item.id_shopsp))
                {
                    Log.Info($"单据数据异常 xh={item.xh} id_shopsp={item.id_shopsp}");

                    return;


                }

                // The first pool is spread exactly as in Process; _jk_fp plays the role of
                // _pay_fp.
                if (item.je == 0 || item.flag_nozk == 1)
                {
                    _yh_fp = 0;
                }
                else
                {


                    //解决商品优惠金额金额为正时候的分摊金额小于0.01，导致分摊金额无法求出的问题（包括促销和扣算法添加算的金额）
                    decimal total_je =
                        _lines.Where(a => a.flag_nozk != 1).Sum(t => t.je);

                    if (total_je == 0)
                    {
                        _yh_fp = 0;
                    }
                    else
                    {
                        _yh_fp = DecimalExtension.Digit(item.je * (yhfpEnd / total_je), _je_digit);
                    }

                    //最后一行，反算
                    if (item.xh == _lines.Max(a => a.xh))
                    {
                        // The highest-xh row absorbs the first pool's remainder, when it is
                        // discountable.
                        _yh_fp = yhfpEnd - _jk_fp;
                    }


                    //分摊总额
                    _jk_fp = _jk_fp + _yh_fp;
                }



                // A single line takes the whole first pool.
                if (_lines.Count == 1)
                {
                    _yh_fp = yhfpEnd;
                }

                item.je_yh_fp = _yh_fp;
                // The giveaway-plus-rounding pool is spread by je across all lines, as in Process,
                // until the running total reaches the pool.
                if (item.je != 0 && _ljyhfp_2 < _ljyhfp)
                {
                    decimal _je_fp = 0;
                    decimal je_ljfp = _lines.Sum(t => t.je);

                    if (_lines.Count == 1)
                    {
                        _yh_fp = _yh_fp + _ljyhfp;
                    }
                    else
                    {
                        if (je_ljfp != 0)
                        {
                            _je_fp = DecimalExtension.Digit((item.je * (_ljyhfp / je_ljfp)), _je_digit);
                        }

                        //最后一行，反算
                        if (item.xh == _lines.Max(a => a.xh))
                        {
                            _yh_fp = _yh_fp + _ljyhfp - _ljyhfp_2;
                        }
                        else
                        {
                            _yh_fp = _yh_fp + _je_fp;
                        }

                        _ljyhfp_2 = _ljyhfp_2 + _je_fp;

                    }

                    // The row's share now combines both pools.
                    item.je_yh_fp = _yh_fp;
                }
            }
            //重新计算差额
            decimal yhfpTotal = _body.Sum(t => t.je_yh_fp);

            var maxYhfp = _body.OrderByDescending(t => t.je_yh_fp).FirstOrDefault();

            //最后一行，反算
            if (maxYhfp != null)
            {
                // Any remaining difference from _je_yh_mxtotal goes to the row with the largest
                // share.
                maxYhfp.je_yh_fp = maxYhfp.je_yh_fp + (_je_yh_mxtotal - yhfpTotal);
            }

        }
    }
}
