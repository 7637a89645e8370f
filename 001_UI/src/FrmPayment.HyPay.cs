  /*
   * Settles a sale's member payments with the back-end services, then issues or redeems coupons
   * and records write-off items. hy_pay first takes one of three exclusive paths, chosen from
   * select_jfdx, the one-card switch and the stored-value lines in _sks: stored-value plus points
   * deduction in one call, points deduction alone, or stored-value charging on one or several
   * cards. It then runs times-card consumption, coupon issuing or redemption, and the write-off
   * call, in that order. A failed stored-value step queues _id_pay_czk in rollback_sks and returns
   * early. Successful responses refresh balances on _member, and any exception becomes a failed
   * BaseResult.
   */
  using BLL;
  using Model;
  using static Model.Enums;
  using System;
  using System.Collections;
  using System.Collections.Concurrent;
  using System.Collections.Generic;
  using System.Data;
  using System.Drawing.Printing;
  using System.IO.Ports;
  using System.Linq;
  using System.Windows.Forms;
  using Utility;
  
  namespace UI
  {
    public partial class FrmPayment : FormBase
    {
        /// <summary>
        /// Returns whichever BaseResult was last assigned to baseResult. An early return carries
        /// the failing call's result. Otherwise the result comes from the stored-value, times-card
        /// or coupon-redemption call, whichever ran last. The coupon-issuing call keeps its own
        /// variable, so it never changes the return value.
        /// </summary>
        private BaseResult hy_pay()
        {
            // This same object is returned untouched in test mode, and it is also what the catch
            // block marks as failed if nothing replaced it.
            BaseResult baseResult = new BaseResult();
            try
            {
                // In test mode no service is called, so no balance, coupon or write-off change is
                // made.
                if (ParamController.test_model)
                {
                    return baseResult;
                }
                //储值卡消费
                List<Td_Pos_Sk> list_czk = this._sks.Where((Td_Pos_Sk w) => w.id_pay == this._id_pay_czk).ToList<Td_Pos_Sk>();
                //储值卡支付方式优先
                if (select_jfdx && YktBLLFactory.param.ykt_enable != "1" && (list_czk != null && list_czk.Count > 0))
                {
                    // Points-as-cash combined with a stored-value charge is sent as one PayandJfdx
                    // call; the pay_kind 19 lines supply je_dx. If no pay method has pay_kind 19,
                    // jedx_pay is null and the lambda below throws, which ends in the catch block.
                    Tb_Pay jedx_pay = this._allpays.FirstOrDefault((t) => t.pay_kind == 19);
                    // sk_good holds the points-as-cash lines, and je_good stays 0 when there are
                    // none. The call then carries only the stored-value amount.
                    List<Td_Pos_Sk> sk_good = this._sks.Where((t) => t.id_pay == jedx_pay.id).ToList();
                    decimal je_good = 0M;
                    if (sk_good != null && sk_good.Count > 0)
                    {
                        je_good = sk_good.Sum((t) => t.je_hb);
                    }
                    //需抵现金额
                    decimal je_dx = DecimalExtension.Digit(list_czk.Sum((Td_Pos_Sk s) => s.je_hb), this._je_digit);
                    //会员信息
                    List<hy_data> list_hy = new List<hy_data>();
                    // Builds one hy_data per entry in _member_mores, each carrying that card's own
                    // password and share. The list is serialized into the "data" key below.
                    foreach (Member_More member_More in this._member_mores)
                    {
                        list_hy.Add(new hy_data
                        {
                            id_hy = member_More.id_hy,
                            password = member_More.pwd,
                            je = member_More.je
                        });
                    }
                    //多卡消费金额与会员行使支付金额一致
                    if (this._member_mores.Sum((t) => t.je) > this._head.je_ys
                          || this._member_mores.Sum((t) => t.je) == 0)
                    {
                        // Rejects card shares that exceed the amount due or that sum to zero. For
                        // example, je_ys 45 with shares 30 + 20 = 50 fails, and so does an empty
                        // _member_mores. The stored-value pay id is queued in rollback_sks before
                        // returning.
                        this.Log.Info("收款异常,请退出收款界面重新操作1");
                        baseResult.Success = false;
                        this.rollback_sks.Add(this._id_pay_czk);
                        baseResult.Message.Add("收款异常,重新发起储值卡支付或退出收款界面重新操作,");
                        return baseResult;
                    }
                    //两笔金额不一致
                    if (je_dx != this._member_mores.Sum((t) => t.je))
                    {
                        // Reached when the rounded stored-value total differs from the card
                        // shares. For example, stored-value lines of 50 with shares of 30 + 10 =
                        // 40 stop here.
                        this.Log.Info("收款异常,请退出收款界面重新操作3");
                        baseResult.Success = false;
                        this.rollback_sks.Add(this._id_pay_czk);
                        baseResult.Message.Add("收款异常,重新发起储值卡支付或退出收款界面重新操作");
                        return baseResult;
                    }
                    Hashtable param = new Hashtable();
                    // The "je_pay" key carries the stored-value amount je_dx, while the "je_dx"
                    // key below carries je_good, the points-as-cash total. The local names and the
                    // key names are crossed.
                    param.Add("je_pay", je_dx);
                    param.Add("auth_code", this._pay_pwd_czk);
                    param.Add("pay_type", 3);
                    param.Add("dh", this._head.dh);
                    param.Add("id_bill", this._head.id);
                    param.Add("flag_type", this._head.flag_type);
                    param.Add("id_hy", this._head.id_hy);
                    param.Add("bm_djlx", this._head.bm_djlx);
                    param.Add("pwd_czk", this._pay_pwd_czk);
                    param.Add("je_dx", je_good);
                    param.Add("je_ys", this._head.je_ys);
                    param.Add("data", JsonConvert.SerializeObject(list_hy, ""));
                    // Sends 1 when hy_isallow_freepay is true and 0 otherwise, alongside the card
                    // password given under both "auth_code" and "pwd_czk".
                    param.Add("flag_notcheck_hypwd", hy_isallow_freepay ? 1 : 0);
                    baseResult = new CzkPayBLL().PayandJfdx(param);
                    if (baseResult.Success)
                    {
                        // The points balance jf_qm is replaced from the response first.
                        // Stored-value balances are copied only from the BatchConsume entry whose
                        // id_hy matches the current member, so the other cards' new balances are
                        // not kept on _member.
                        hyPay_Jf_Result hyPay_Jf_Result =
                            JsonConvert.DeserializeObject<hyPay_Jf_Result>(baseResult.Data.ToString());
                        //积分消费结果
                        this._member.jf.jf_qm = hyPay_Jf_Result.jf_qm;
                        if (hyPay_Jf_Result.BatchConsume != null)
                        {
                            hyPayResult hyPayResult =
                                hyPay_Jf_Result.BatchConsume.FirstOrDefault((t) => t.id_hy == this._member.baseinfo.id);
                            if (hyPayResult != null)
                            {
                                this._member.je.je_qm = hyPayResult.je_qm;
                                this._member.je.je_qm_zs = hyPayResult.je_qm_zs;
                            }
                        }
                    }

                    // A default message is added only when the service returned none, so a service
                    // message always comes first. The stored-value pay id is queued for rollback.
                    if (!baseResult.Success)
                    {
                        string text = "储值卡扣款,扣积分失败";
                        if (string.IsNullOrEmpty(baseResult.Message.FirstOrDefault<string>()))
                        {
                            baseResult.Message.Add(text);
                        }

                        this.rollback_sks.Add(this._id_pay_czk);
                        return baseResult;
                    }
                }
                else if (select_jfdx)
                {
                    // This is the points-only path. It is reached when select_jfdx is set but
                    // there are no stored-value lines, or the one-card switch is "1". With no
                    // points lines, nothing is sent and baseResult stays as created.
                    Tb_Pay jedx_pay = this._allpays.FirstOrDefault((t) => t.pay_kind == 19);

                    List<Td_Pos_Sk> sk_jfdx = this._sks.Where((t) => t.id_pay == jedx_pay.id).ToList();

                    if (sk_jfdx != null && sk_jfdx.Count > 0)
                    {
                        Hashtable param = new Hashtable();
                        param.Add("bm_djlx", this._head.bm_djlx);
                        param.Add("dh", this._head.dh);
                        //平台Id
                        param.Add("id_bill", this._head.id);
                        param.Add("id_hy", this._member.baseinfo.id);
                        // The amount is the raw sum of the points lines' je_hb, not rounded with
                        // DecimalExtension.Digit as the stored-value totals are.
                        param.Add("je_dx", sk_jfdx.Sum((t) => t.je_hb));
                        param.Add("je_ys", this._head.je_ys);
                        param.Add("password", this._pay_pwd_czk);
                        param.Add("flag_notcheck_hypwd", hy_isallow_freepay ? 1 : 0);

                        baseResult = new MemberBLL().MemberJfdx(param);
                        // Unlike the stored-value paths, a failure here adds nothing to
                        // rollback_sks.
                        if (!baseResult.Success)
                        {
                            string text = "积分抵现支付失败";
                            if (string.IsNullOrEmpty(baseResult.Message.FirstOrDefault<string>()))
                            {
                                baseResult.Message.Add(text);
                            }

                            return baseResult;
                        }

                        // The response is parsed as hyPay_Jf_dx, and its jf_qm is converted to
                        // decimal. Only the points balance is refreshed; stored-value balances
                        // stay unchanged.
                        hyPay_Jf_dx hyPay_Jf_Result =
                            JsonConvert.DeserializeObject<hyPay_Jf_dx>(baseResult.Data.ToString());
                        //积分消费结果
                        this._member.jf.jf_qm = Convert.ToDecimal(hyPay_Jf_Result.jf_qm);
                    }
                }
                else if (YktBLLFactory.param.ykt_enable != "1" && list_czk != null && list_czk.Count > 0)
                {
                    // Stored-value lines whose je_hb values cancel out, such as 10 and -10, skip
                    // charging entirely, and the method moves on to the times card.
                    if (list_czk.Sum((Td_Pos_Sk s) => s.je_hb) != 0M)
                    {
                        // A value of "1" charges every card in _member_mores with one multi-card
                        // call. Any other value charges only the first entry through
                        // SaveBillBLL.Pay.
                        if (_use_morecardxf == "1")
                        {
                            //多卡消费
                            decimal je_cardxf = DecimalExtension.Digit(list_czk.Sum((Td_Pos_Sk s) => s.je_hb), this._je_digit);

                            //两笔金额不一致
                            if (je_cardxf > this._head.je_ys || this._member_mores.Sum((t) => t.je) == 0)
                            {
                                // Stops when the rounded stored-value total exceeds je_ys, for
                                // example 60 against 50 due. It also stops when the card shares
                                // sum to zero.
                                this.Log.Info("收款异常,请退出收款界面重新操作2");
                                baseResult.Success = false;
                                this.rollback_sks.Add(this._id_pay_czk);
                                baseResult.Message.Add("收款异常,重新发起储值卡支付或退出收款界面重新操作");
                                return baseResult;
                            }


                            //两笔金额不一致
                            if (je_cardxf != this._member_mores.Sum((t) => t.je))
                            {
                                // Requires the card shares to add up exactly to the rounded
                                // stored-value total. For example, a total of 50 against shares of
                                // 25 + 20 fails here.
                                this.Log.Info("收款异常,储值卡消费金额与收款金额不一致");
                                baseResult.Success = false;
                                this.rollback_sks.Add(this._id_pay_czk);
                                baseResult.Message.Add("收款异常,重新发起储值卡支付或退出收款界面重新操作");
                                return baseResult;
                            }

                            //会员信息
                            List<hy_data> list_hy = new List<hy_data>();
                            foreach (Member_More member_More in this._member_mores)
                            {
                                list_hy.Add(new hy_data
                                {
                                    id_hy = member_More.id_hy,
                                    password = member_More.pwd,
                                    je = member_More.je
                                });
                            }

                            //多卡消费金额与会员行使支付金额一致
                            if (this._member_mores.Sum((t) => t.je) > this._head.je_ys
                                  || this._member_mores.Sum((t) => t.je) == 0)
                            {
                                this.Log.Info("收款异常,请退出收款界面重新操作3");
                                baseResult.Success = false;
                                this.rollback_sks.Add(this._id_pay_czk);
                                baseResult.Message.Add("收款异常,重新发起储值卡支付或退出收款界面重新操作");
                                return baseResult;
                            }

                            // Only the bill identity and the per-card data are sent. The amount
                            // charged is implied by each hy_data.je, which is why the sums above
                            // must match.
                            Hashtable param1 = new Hashtable();
                            param1.Add("bm_djlx", this._head.bm_djlx);
                            param1.Add("dh", this._head.dh);
                            param1.Add("flag_type", this._head.flag_type);
                            param1.Add("id_bill", this._head.id);
                            param1.Add("data", JsonConvert.SerializeObject(list_hy, ""));
                            baseResult = new CzkPayBLL().MoreCardsConsume(param1);
                            if (baseResult.Success)
                            {
                                // Data is read as a list with one result per card. Only the entry
                                // for _member's id updates its je_qm and je_qm_zs.
                                List<hyPayResult> result =
                                    JsonConvert.DeserializeObject<List<hyPayResult>>(baseResult.Data.ToString());

                                hyPayResult hyPayResult =
                                    result.FirstOrDefault((t) => t.id_hy == this._member.baseinfo.id);
                                if (hyPayResult != null)
                                {
                                    this._member.je.je_qm = hyPayResult.je_qm;
                                    this._member.je.je_qm_zs = hyPayResult.je_qm_zs;
                                }
                            }

                            if (!baseResult.Success)
                            {
                                string text = "多储值卡扣款";
                                if (string.IsNullOrEmpty(baseResult.Message.FirstOrDefault<string>()))
                                {
                                    baseResult.Message.Add(text);
                                }

                                this.rollback_sks.Add(this._id_pay_czk);
                                return baseResult;
                            }
                        }
                        else
                        {
                            // Charges the raw stored-value sum using the first card entry's
                            // password. If _member_mores is empty, the index throws and the catch
                            // block produces the failed result.
                            baseResult = new SaveBillBLL().Pay(this._head, this._body, this._lines, list_czk.Sum((Td_Pos_Sk s) => s.je_hb), 
                                PayType.Czk, this._member_mores[0].pwd, this._head.dh, hy_isallow_freepay, this._member);
                            if (baseResult.Success)
                            {
                                hyPayResult hyPayResult = JsonConvert.DeserializeObject<hyPayResult>(baseResult.Data.ToString());
                                // Balances are copied only when the first card entry belongs to
                                // _member. Charging another member's card leaves _member's balance
                                // as it was.
                                if (this._member_mores[0].id_hy == this._member.baseinfo.id)
                                {
                                    this._member.je.je_qm = hyPayResult.je_qm;
                                    this._member.je.je_qm_zs = hyPayResult.je_qm_zs;
                                }
                            }

                            if (!baseResult.Success)
                            {
                                string text = "储值卡扣款失败";
                                if (string.IsNullOrEmpty(baseResult.Message.FirstOrDefault<string>()))
                                {
                                    baseResult.Message.Add(text);
                                }

                                this.rollback_sks.Add(this._id_pay_czk);
                                return baseResult;
                            }
                        }
                    }
                }


                //次卡支付
                if (this._ckPay != null)
                {
                    // Runs only when _ckPay is set and at least one payment line uses its id. A
                    // failed stored-value step never gets this far, because it has already
                    // returned.
                    List<Td_Pos_Sk> list = (from t in this._sks
                                            where t.id_pay == this._ckPay.id
                                            select t).ToList<Td_Pos_Sk>();

                    if (list != null && list.Count > 0)
                    {
                        // _timescard is passed by ref, so ckxf can replace the form's times-card
                        // data.
                        baseResult = new Tb_Hy_TimeCardBLL().ckxf(this._member, this._head, this._body, ref this._timescard);
                        if (!baseResult.Success)
                        {
                            string text = "次卡支付失败";
                            if (string.IsNullOrEmpty(baseResult.Message.FirstOrDefault<string>()))
                            {
                                baseResult.Message.Add(text);
                            }

                            return baseResult;
                        }
                    }
                }

                // Issues coupons for the purchase when a member is present, no coupon was selected
                // and _isPay is set. The outcome goes to a separate variable, so a failure here
                // never fails the payment.
                if (this._member != null && this._coupons_select.Count() == 0 && _isPay)
                {
                    Hashtable hashtable = new Hashtable();
                    List<Tb_Shopsp_Coupon> list2 = new List<Tb_Shopsp_Coupon>();
                    List<Tb_Spfl> splb_list = new Tb_SpflBLL().GetList();
                    foreach (Line item in this._lines)
                    {
                        // The goods category is looked up for each line. A line with no matching
                        // category sends a null sp_type.
                        Tb_Spfl t = splb_list.FirstOrDefault((w) => w.id == item.id_spfl);
                        list2.Add(new Tb_Shopsp_Coupon
                        {
                            barcode = item.barcode,
                            bm_sp = item.bm,
                            dj = item.dj,
                            je = item.je,
                            je_pay = item.je_ys,
                            mc_sp = item.mc,
                            sl = item.sl,
                            sp = item.id_sp,
                            sp_type = t?.path,
                            xh = item.xh
                        });
                    }

                    string orderItem = JsonConvert.SerializeObject(list2, "");
                    hashtable.Add("couponId", this._coupon?.couponId);
                    hashtable.Add("dh", this._head.dh);
                    hashtable.Add("je", this._lines.Sum((Line t) => t.je));
                    decimal je = this._head.je_ys;
                    // When this parameter is "1", the amount sent leaves out CardCash and HYQ
                    // payment lines. If either pay method is not configured, jedx_pay or hyq_pay
                    // is null, the lambda throws and the catch block fails the whole result.
                    if (new Ts_ParmBLL().Get("coupon_dxyhje_nomansong") == "1")
                    {
                        Tb_Pay jedx_pay = this._allpays.FirstOrDefault((t) => t.pay_kind == (int)PayKind.CardCash);

                        List<Td_Pos_Sk> sk_jfdx = this._sks.Where((t) => t.id_pay == jedx_pay.id).ToList();


                        Tb_Pay hyq_pay = this._allpays.Where((t) => t.pay_kind == (int)PayKind.HYQ).FirstOrDefault();

                        List<Td_Pos_Sk> sk_hyq = this._sks.Where((t) => t.id_pay == hyq_pay.id).ToList();


                        if (sk_jfdx.Count()>0 || sk_hyq.Count()>0 )
                        {
                            // The base here is the sum of all payment lines, not je_ys. For
                            // example, lines totalling 100 with CardCash 10 and HYQ 15 give 75. If
                            // the excluded lines reach or pass the total, the amount is clamped to
                            // 0.
                            je = this._sks.Sum((t) => t.je_hb) - sk_jfdx.Sum((t) => t.je_hb) - sk_hyq.Sum((t) => t.je_hb);
                            if (je <= 0)
                            {
                                je = 0;
                            }
                        }
                    }
                    // Without those lines or the parameter, je_ys is sent unchanged.
                    hashtable.Add("je_pay", je);

                    if (this._member != null)
                    {
                        hashtable.Add("member", this._member.baseinfo.id);
                        hashtable.Add("member_hyfl_interface", this._member.baseinfo.id_hyfl);
                        hashtable.Add("member_name", this._member.baseinfo.name);
                        hashtable.Add("member_phone", this._member.baseinfo.phone);
                    }
                    hashtable.Add("orderItem", orderItem);
                    BaseResult result = new CouponBLL().ConsumeById(hashtable);
                    if (result.Success)
                    {
                        this.Log.Info("会员消费送券成功");
                    }
                    else
                    {
                        this.Log.Info("会员消费送券失败");
                        // Only failures at ErrorLevel.会员短期异常 are stored in Tz_Fail_Request,
                        // together with the cashier id and the serialized request, for a later
                        // retry of ApiUrl.ConsumeById. Other failures are only logged.
                        if (result.Level == ErrorLevel.会员短期异常)
                        {
                            hashtable.Add("id_user", LogonModel.user.id);
                            string json = JsonConvert.SerializeObject(hashtable, "");
                            new Tz_Fail_RequestBLL().Add(apitype.posnet.ToString(), this._head.dh, this._member?.baseinfo?.id, ApiUrl.ConsumeById, json);
                            this.Log.Info("会员消费送券记录异常表,等待重试");
                        }
                    }
                }

                // Redeems the selected coupons. This check guards against a null _coupons_select,
                // which the issuing check above does not.
                if (this._coupons_select != null && this._coupons_select.Count() > 0 && this._isPay)
                {
                    Hashtable hashtable = new Hashtable();
                    List<Tb_Shopsp_Coupon> list2 = new List<Tb_Shopsp_Coupon>();
                    List<Tb_Spfl> splb_list = new Tb_SpflBLL().GetList();
                    foreach (Line item in this._lines)
                    {
                        Tb_Spfl t = splb_list.FirstOrDefault((w) => w.id == item.id_spfl);
                        list2.Add(new Tb_Shopsp_Coupon
                        {
                            barcode = item.barcode,
                            bm_sp = item.bm,
                            dj = item.dj,
                            je = item.je,
                            je_pay = item.je_ys,
                            mc_sp = item.mc,
                            sl = item.sl,
                            sp = item.id_sp,
                            sp_type = t?.path,
                            xh = item.xh
                        });
                    }

                    // Joins the coupon ids with commas and trims the trailing comma. For example,
                    // ids A and B build "A,B," and become "A,B".
                    string couponids = string.Empty;
                    foreach (CouponModel coupon in this._coupons_select)
                    {
                        couponids += coupon.couponId + ",";
                    }
                    if (couponids.Length > 1)
                    {
                        couponids = couponids.Substring(0, couponids.Length - 1);
                    }
                    Log.Info("优惠券消费 优惠券id:" + couponids + "   会员id:" + this._member?.baseinfo?.id);

                    string orderItem = JsonConvert.SerializeObject(list2, "");
                    hashtable.Add("couponId", couponids);
                    hashtable.Add("dh", this._head.dh);
                    hashtable.Add("je", this._lines.Sum((Line t) => t.je));
                    decimal je = this._head.je_ys;
                    // Applies the same amount rule as the issuing request above, with the same
                    // null pay-method behaviour.
                    if (new Ts_ParmBLL().Get("coupon_dxyhje_nomansong") == "1")
                    {
                        Tb_Pay jedx_pay = this._allpays.FirstOrDefault((t) => t.pay_kind == (int)PayKind.CardCash);

                        List<Td_Pos_Sk> sk_jfdx = this._sks.Where((t) => t.id_pay == jedx_pay.id).ToList();


                        Tb_Pay hyq_pay = this._allpays.Where((t) => t.pay_kind == (int)PayKind.HYQ).FirstOrDefault();

                        List<Td_Pos_Sk> sk_hyq = this._sks.Where((t) => t.id_pay == hyq_pay.id).ToList();


                        if (sk_jfdx.Count() > 0 || sk_hyq.Count() > 0)
                        {
                            je = this._sks.Sum((t) => t.je_hb) - sk_jfdx.Sum((t) => t.je_hb) - sk_hyq.Sum((t) => t.je_hb);
                            if (je <= 0)
                            {
                                je = 0;
                            }
                        }
                    }
                    hashtable.Add("je_pay", je);

                    if (this._member != null)
                    {
                        hashtable.Add("member", this._member.baseinfo.id);
                        hashtable.Add("member_hyfl_interface", this._member.baseinfo.id_hyfl);
                        hashtable.Add("member_name", this._member.baseinfo.name);
                        hashtable.Add("member_phone", this._member.baseinfo.phone);
                    }
                    hashtable.Add("orderItem", orderItem);
                    // The redemption result replaces baseResult. A failed redemption therefore
                    // becomes the method's failed result even though the earlier charges already
                    // succeeded.
                    baseResult = new CouponBLL().ConsumeById(hashtable);
                    // Discount shares are re-spread over _body with _coupon.je_use only on success
                    // with _coupon set. A successful call with _coupon null also takes the else
                    // branch and logs the failure text.
                    if (baseResult.Success && this._coupon != null)
                    {
                        this.Log.Info("使用优惠券消费成功，开始更新金额分摊");
                        new SaveBillBLL().UpdatePayyhFp(this._head.id, this._coupon.je_use, this._body);
                    }
                    else
                    {
                        this.Log.Info("使用优惠券消费失败");
                    }
                }

                //生成核销卡存储过程
                IEnumerable<Line> enumerable = this._lines.Where((t) => t.ishxka == "1");
                // Collects lines whose ishxka is "1". Quantity, price and amount are sent as
                // strings, while je_ys keeps its numeric type.
                if (enumerable.Count() > 0)
                {
                    //需核销的商品
                    List<sp_cash_info> temp_list = new List<sp_cash_info>();
                    enumerable.Foreach((item) =>
                    {
                        sp_cash_info info = new sp_cash_info()
                        {
                            id_spfl = item.id_spfl,
                            bm = item.bm,
                            barcode = item.barcode,
                            mc = item.mc,
                            xh = item.xh,
                            je = item.je.ToString(),
                            sl = item.sl.ToString(),
                            id_sp = item.id_sp,
                            dj = item.dj.ToString(),
                            je_ys = item.je_ys
                        };

                        temp_list.Add(info);
                    });

                    // Carries the bill id and number, the handler id (or "" when null), the item
                    // JSON and the remark to AddSPCapCash.
                    Hashtable dic = new Hashtable();
                    dic.Add("id", this._head.id);
                    dic.Add("dh", this._head.dh);
                    dic.Add("id_jbr", this._head.id_jbr ?? "");
                    dic.Add("json_param", JsonConvert.SerializeObject(temp_list, ""));
                    dic.Add("bz", this._head.bz);
                    // The write-off call's return value is not checked, so its outcome never
                    // reaches baseResult.
                    new Tb_ShopspBLL().AddSPCapCash(dic);
                }

                // The result returned here comes from the last step that assigned baseResult.
                return baseResult;

            }
            catch (Exception ex)
            {
                // The catch covers every step, including steps after charges that already
                // succeeded. It marks whichever result baseResult holds at that point as failed
                // and appends a generic message.
                this.Log.Info("FrmPayment.hy_pay" + ex.Message + ex.StackTrace);
                baseResult.Success = false;
                baseResult.Message.Add("支付出现异常");
            }
            // Only reached after the catch block runs, since every path through the try returns
            // earlier.
            return baseResult;
        }
    }
  }
