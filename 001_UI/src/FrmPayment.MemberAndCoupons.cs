/*
 * Handles the payment form's buttons for binding, dropping and topping up a member, the
 * grant-checked adjustments kept in _je_yhzd and _zk, the order remark, putting change onto a
 * member account, and store and Douyin coupons. Member and adjustment handlers call EditTips first
 * and stop when it returns false. Modal dialogs hand results back through TransfEvent callbacks
 * that write shared form state such as _member, _head, _lines, _coupon and _coupons_select, then
 * redraw through BindControls, BindMember or ResetPayBtn. Server calls go through DoWorkAsync as a
 * work delegate followed by a completion delegate that acts on the BaseResult. Store coupon
 * selection runs through CallCoupon, which releases any coupon already held, checks and marks the
 * new one, then reprices with SpCouponFormula.
 */
using BLL;
using log4net;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Utility;
using static Model.Enums;

namespace UI
{
    public partial class FrmPayment : FormBase
    {
        /// <summary>
        /// Opens FrmMember seeded with the current member and, as its second argument, "0" when
        /// _isPay is set or "-1" otherwise; the chosen member comes back through the dialog's
        /// TransfEvent.
        /// </summary>
        private void btnMember_Click(object sender, EventArgs e)
        {
            if (!EditTips())
            {
                return;
            }
            VoiceUtil.Send(false);
            #region 有折扣码的时候,不允许换绑会员
            // Any line with a non-empty zkm blocks changing the member, because those lines were
            // priced under the current binding; the cashier must leave the payment form first.
            if (_lines.Any(a => !string.IsNullOrEmpty(a.zkm)))
            {
                using (Messages messages2 = new Messages("存在折扣码,请先退出收款界面再选择会员!", true))
                {
                    messages2.ShowDialog(this);
                }
                return;
            }
            #endregion
            using (FrmMember frm = new FrmMember(this._member, _isPay ? "0" : "-1"))
            {
                // The callback runs while FrmMember is still open, so it must cope with this form
                // having been closed or recreated in the meantime.
                frm.TransfEvent += member =>
                {
                    #region 特殊情况处理(界面已关闭、界面刷新过)
                    // Returns without touching any control when this form has no window handle or
                    // has been disposed.
                    if (!IsHandleCreated)
                    {
                        return;
                    }
                    if (IsDisposed)
                    {
                        return;
                    }
                    #endregion
                    // Line prices are refreshed only when both a new member and lines exist.
                    // Because the old id is read null-conditionally, a first binding counts as a
                    // change: old member null, new id X, null differs from X, so refreshMember
                    // runs.
                    if (member != null && _lines != null)
                    {
                        //! 绑定完会员之后如果会员改变,则重新进行单品折扣
                        if (this._member?.baseinfo?.id != member.baseinfo.id)
                        {
                            new RefreshFormula().refreshMember(member, this._member, _lines);
                        }
                    }
                    // Binding a member resets _je_yhzd to 0 and _zk to 1 and hides both tips, so
                    // any earlier adjustment has to be applied again after the member changes.
                    this._member = member;
                    this._je_yhzd = 0;
                    this._zk = 1;
                    tips_zdyh.Visible = tips_zddz.Visible = false;
                    // Passes the new member on to this form's own TransfEvent subscribers before
                    // BindMember(true) redraws the member area.
                    TransfEvent?.Invoke(this._member);
                    BindMember(true);
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 取消当前会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExitMember_Click(object sender, EventArgs e)
        {
            // Same guard order as btnMember_Click: EditTips first, then the zkm check, so a
            // blocked edit never reaches the message about discount codes.
            if (!EditTips())
            {
                return;
            }
            #region 有折扣码的时候,不允许换绑会员
            if (_lines.Any(a => !string.IsNullOrEmpty(a.zkm)))
            {
                using (Messages messages = new Messages("存在折扣码,请先退出收款界面操作!", true))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            #endregion
            Log.Info("取消会员");
            this._member = null;
            // The payment method falls back to the first entry in _list whose flag_default is "1",
            // or null when none is flagged.
            this._pay = _list.FirstOrDefault(t => t.flag_default == "1");
            // Only _zk and its tip are reset here; _je_yhzd and tips_zdyh are left as they were,
            // unlike the bind callback.
            _zk = 1;
            tips_zddz.Visible = false;
            BindControls(true, false, false);
            TransfEvent(_member);
            // _member_mores is replaced with an empty list only after BindControls and TransfEvent
            // have run.
            _member_mores = new List<Member_More>();
        }
        private void btnHyCz_Click(object sender, EventArgs e)
        {
            // FrmMemberJeCz is shown modally; whatever its result, the member is then re-read from
            // the server so the balances shown include any top-up.
            using (FrmMemberJeCz frm = new FrmMemberJeCz(_member, _hypic))
            {
                frm.ShowDialog(this);
                this.container.DoWorkAsync(br =>
                {
                    // Reloads by _member.baseinfo.id, so this handler depends on a member already
                    // being bound.
                    br = new MemberBLL().GetMemberById(_member.baseinfo.id);
                    return br;
                }, br =>
                {
                    if (br.Success)
                    {
                        Member mb = br.Data as Member;
                        // Only je and jf are copied onto the existing _member; every other field
                        // keeps its current value.
                        this._member.je = mb.je;
                        this._member.jf = mb.jf;
                        #region 换绑为期初充值会员后,根据会员账户余额计算实收金额 
                        // When the active payment method has flag_type 3, txtShishou is capped at
                        // the member's available sum je_qm + je_qm_zs. Example: 30 + 5 = 35 with
                        // daishou 50 shows 35 rounded to _je_digit and parses it into shishou;
                        // with daishou 20 it shows 20. A null sum makes the comparison false, so
                        // daishou is shown.
                        if (_pay.flag_type == 3 && this._member != null)
                        {
                            decimal? amount = this._member.je.je_qm + this._member.je.je_qm_zs;
                            if (amount < this.daishou)
                            {
                                this.txtShishou.Text = (amount).Digit(_je_digit).ToString();
                                decimal.TryParse(this.txtShishou.Text, out shishou);
                            }
                            else
                            {
                                this.txtShishou.Text = $"{daishou.Digit(_je_digit)}";
                            }
                        }
                        #endregion
                        // BindMember(false) updates the member panel before BindControls redraws
                        // the payment controls with the new balance.
                        BindMember(false);
                        BindControls(true, false, false);
                    }
                });
            }
        }
        /// <summary>
        /// Opens FrmPreferential after a grant check; the value it returns becomes _je_yhzd.
        /// </summary>
        private void btnZDYH_Click(object sender, EventArgs e)
        {
            if (!EditTips())
            {
                return;
            }
            // IsGrant has three outcomes: success continues directly, a Warn-level failure opens
            // FrmGrant, any other failure shows its first message and stops.
            BaseResult res = grantBLL.IsGrant(BmFunction.FRM_ZDYH);
            Tb_Role_Pos_Function sqrysp = null;
            if (!res.Success && res.Level == ErrorLevel.Warn)
            {
                using (FrmGrant grant = new FrmGrant(BmFunction.FRM_ZDYH))
                {
                    // FrmGrant's TransfEvent replaces res, so after OK the rest of the method
                    // reads FrmGrant's result instead of the first check.
                    grant.TransfEvent += br => res = br;
                    // Cancelling the grant dialog ends the handler with nothing changed.
                    if (grant.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else if (!res.Success)
            {
                using (var msg = new Messages(res.Message.FirstOrDefault()))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // sqrysp is null whenever res.Data is not a Tb_Role_Pos_Function; FrmPreferential
            // receives it with the current _je_yhzd and _head.je_ys.
            sqrysp = res.Data as Tb_Role_Pos_Function;
            using (FrmPreferential frm = new FrmPreferential(this._je_yhzd, _head.je_ys, sqrysp))
            {
                frm.TransfEvent += new FrmPreferential.TransfDelegate(val =>
                {
                    #region 特殊情况处理(界面已关闭、界面刷新过)
                    if (!IsHandleCreated)
                    {
                        return;
                    }
                    if (IsDisposed)
                    {
                        return;
                    }
                    #endregion
                    Log.Info($"执行整单优惠,原金额:{_head.je_ys}元,优惠:{val}元,");
                    // A positive value shows tips_zdyh, zero or a negative value hides it;
                    // BindControls then redraws with the new value.
                    this._je_yhzd = val;
                    if (_je_yhzd > 0)
                    {
                        tips_zdyh.Visible = true;
                    }
                    else
                    {
                        tips_zdyh.Visible = false;
                    }
                    BindControls(true, false, false);
                });
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// Same three-way grant check as btnZDYH_Click, followed by checks that decide whether
        /// FrmAllDiscount may open at all.
        /// </summary>
        private void btnZDDZ_Click(object sender, EventArgs e)
        {
            if (!EditTips())
            {
                return;
            }
            BaseResult res = grantBLL.IsGrant(BmFunction.FRM_ZDDZ);
            Tb_Role_Pos_Function sqrysp = null;
            if (!res.Success && res.Level == ErrorLevel.Warn)
            {
                using (FrmGrant grant = new FrmGrant(BmFunction.FRM_ZDDZ))
                {
                    grant.TransfEvent += br => res = br;
                    if (grant.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else if (!res.Success)
            {
                using (var msg = new Messages(res.Message.FirstOrDefault()))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // The checks run in order and only the first failing one is shown: _je_yhzd must be 0,
            // daishou must be positive, and at least one line must have flag_nozk other than 1.
            // With no lines, All returns true, so the last message appears.
            if (this._je_yhzd != 0)
            {
                using (Messages messages7 = new Messages("使用整单优惠后不能使用整单折扣", true))
                {
                    messages7.ShowDialog(this);
                }
            }
            else if (this.daishou <= 0)
            {
                using (Messages messages8 = new Messages("0元整单不能使用整单折扣", true))
                {
                    messages8.ShowDialog(this);
                }
            }
            else if (this._lines.All(a => a.flag_nozk == 1))
            {
                using (Messages messages9 = new Messages("所有商品都不允许折扣", true))
                {
                    messages9.ShowDialog(this);
                }
            }
            else
            {
                // sqrysp is taken from res only on the path that actually opens FrmAllDiscount.
                sqrysp = res.Data as Tb_Role_Pos_Function;
                using (FrmAllDiscount frm = new FrmAllDiscount(this._zk, sqrysp))
                {
                    frm.TransfEvent += new FrmAllDiscount.TransfDelegate(val =>
                    {
                        #region 特殊情况处理(界面已关闭、界面刷新过)
                        if (!IsHandleCreated)
                        {
                            return;
                        }
                        if (IsDisposed)
                        {
                            return;
                        }
                        #endregion
                        Log.Info("执行整单打折,折扣" + val);
                        this._zk = val;
                        // Only a value strictly between 0 and 1 shows tips_zddz with that value as
                        // text. Example: 0.85 shows "0.85"; 1 or 0 hides the tip.
                        if (_zk > 0 && _zk < 1)
                        {
                            tips_zddz.Visible = true;
                            tips_zddz.Text = _zk.ToString();
                        }
                        else
                        {
                            tips_zddz.Visible = false;
                        }
                        BindControls(true, false, false);
                    });
                    frm.ShowDialog(this);
                }
            }
        }
        private void btnBZ_Click(object sender, EventArgs e)
        {
            // FrmAllRemark starts with the current _bz, so reopening the dialog shows the last
            // remark entered.
            using (FrmAllRemark frm = new FrmAllRemark(this._bz))
            {
                frm.TransfEvent += new FrmAllRemark.TransfDelegate(res =>
                {
                    #region 特殊情况处理(界面已关闭、界面刷新过)
                    if (!IsHandleCreated)
                    {
                        return;
                    }
                    if (IsDisposed)
                    {
                        return;
                    }
                    #endregion
                    // The remark is written to both _head.bz and _bz, keeping the order header and
                    // the next dialog in step.
                    this._head.bz = res;
                    this._bz = res;
                });
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// Puts change onto the bound member's account. The guards run in order: test mode,
        /// third-party member platform, no change due, no member bound.
        /// </summary>
        private void btnCL_Click(object sender, EventArgs e)
        {
            if (ParamController.test_model)
            {
                using (Messages messages = new Messages("练习模式,不能使用存零功能!", true))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            // The feature is refused when ykt_enable is "1" and ykt_pp is either of the two listed
            // values; other ykt_pp values pass.
            if (YktBLLFactory.param.ykt_enable == "1")
            {
                if (YktBLLFactory.param.ykt_pp == "ykt_api" || YktBLLFactory.param.ykt_pp == "zwykt_api")
                {
                    using (Messages messages = new Messages("客户已开启第三方会员业务，不能对此操作", true))
                    {
                        messages.ShowDialog(this);
                    }
                    return;
                }
            }
            if (zhaoling == 0)
            {
                using (Messages messages2 = new Messages("没有找零金额,不能使用存零功能!", true))
                {
                    messages2.ShowDialog(this);
                }
            }
            else if (this._member == null)
            {
                using (Messages messages3 = new Messages("没有选择会员,不能使用存零功能!", true))
                {
                    messages3.ShowDialog(this);
                }
            }
            else
            {
                // je comes from the local setting cl_je; when that entry is missing or not a
                // number, TryParse leaves it at 0. FrmJeCl receives it together with the current
                // zhaoling.
                _ = decimal.TryParse(locals.FirstOrDefault(t => t.bm == "cl_je")?.value, out decimal je);
                using (FrmJeCl frm = new FrmJeCl(this.zhaoling, je))
                {
                    // FrmJeCl returns je_cl, the amount to store, and je_zh, the change still to
                    // hand over.
                    frm.TransfEvent += new FrmJeCl.TransfDelegate((je_cl, je_zh) =>
                    {
                        // When _head.je_cl already equals je_cl, this amount was stored earlier
                        // for the order, so the server call is skipped and br is marked
                        // successful. The completion step then skips the flow record but still
                        // updates zhaoling and confirms again.
                        this.DoWorkAsync(br =>
                        {
                            //! 当已经执行过存零时,避免计算下一笔存的零时,重复执行存零
                            if (_head.je_cl == je_cl)
                            {
                                Log.Info($"已执行过存零,此次跳过接口调用,避免重复执行");
                                br.Success = true;
                                return br;
                            }
                            // JeCL is called with the member id, the order number dh, the order id
                            // and the amount.
                            br = new MemberBLL().JeCL(this._member.baseinfo.id, _head.dh, _head.id, je_cl);
                            return br;
                        }, br =>
                        {
                            if (br.Success)
                            {
                                // A local Tz_Hy_Czflow row is written only when the amount is new
                                // for this order, matching the skip above so the same deposit is
                                // not recorded twice.
                                if (_head.je_cl != je_cl)
                                {
                                    Tz_Hy_Czflow tz_Hy_Czflow = new Tz_Hy_Czflow
                                    {
                                        bz = "会员存零",
                                        flag_pay_type = 3,
                                        id_hy = this._member.baseinfo.id,
                                        id_pay = this._pay.id,
                                        je = je_cl,
                                        je_zs = 0,
                                        dh = ""
                                    };
                                    new Tz_Hy_CzflowBLL().Add(tz_Hy_Czflow);
                                    Log.Info($"会员存零成功:单号:{_head.dh} 会员ID:{this._member.baseinfo.id} 金额:{je_cl},找零金额:{je_zh}");
                                }
                                // zhaoling takes the remaining je_zh, and _je_cl and _head.je_cl
                                // take the stored amount before btnConfirm_Click is called with
                                // null arguments, as if the confirm button had been pressed.
                                this.zhaoling = je_zh;
                                this._je_cl = je_cl;
                                this._head.je_cl = je_cl;
                                btnConfirm_Click(null, null);
                            }
                            else
                            {
                                // A failure shows the first server message, or the fixed fallback
                                // text when there is none.
                                using (Messages messages4 = new Messages(br.Message.FirstOrDefault() ?? "存零失败", true))
                                {
                                    messages4.ShowDialog(this);
                                }
                            }
                        });
                    });
                    frm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 优惠券支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnYHQ_Click(object sender, EventArgs e)
        {
            // With dyq_yhqshare not "1", store coupons and Douyin coupons exclude each other: any
            // chosen Douyin coupon stops this handler, and btnDouyinYhq_Click applies the mirror
            // check against _coupon.
            string yhqshare = new Ts_Parm_ShopBLL().Get("dyq_yhqshare");
            // _is_use_multipleyhq is loaded from locals on first use; while it is null or empty it
            // is read again on the next call.
            if (string.IsNullOrEmpty(_is_use_multipleyhq))
            {
                _is_use_multipleyhq = locals.FirstOrDefault(a => a.bm == "is_use_multipleyhq")?.value;
            }
            if (yhqshare != "1" && _douyincoupon != null && _douyincoupon.Count() > 0)
            {
                using (Messages messagecx = new Messages("已经选择抖音优惠券,不可再使用优惠券", true))
                {
                    messagecx.ShowDialog(this);
                }
                return;
            }
            if (ParamController.test_model)
            {
                using (Messages messages = new Messages("练习模式,只能使用现金收银", true))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            // couponBack_Click and btnMoreCoupon_Click call this handler directly, so a hidden
            // button also shuts off those paths.
            if (!btnYHQ.Visible)
            {
                return;
            }
            // A coupon payment method, flag_type 6 and flag_stop 0, must exist in _allpays before
            // the coupon list opens.
            if (_allpays.FirstOrDefault(t => t.flag_type == 6 && t.flag_stop == 0) is null)
            {
                using (var msg = new Messages("未启用优惠券支付方式"))
                {
                    msg.ShowDialog();
                }
            }
            else
            {
                using (FrmCoupon frm = new FrmCoupon())
                {
                    // BindControls(false, false, true) runs before FrmCoupon opens, and the dialog
                    // is handed this form's _head, _lines and _member.
                    BindControls(false, false, true);
                    frm._head = this._head;
                    frm._lines = _lines;
                    frm._member = _member;
                    // Each coupon picked in FrmCoupon is sent to CallCoupon as the coupon to
                    // apply.
                    frm.TransfEvent += new FrmCoupon.TransfDelegate(coupons =>
                    {
                        CallCoupon(coupons);
                    });
                    frm.ShowDialog(this);
                }
            }
        }

        /// <summary>  
        /// 点击优惠券选中按钮  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        private void couponBack_Click(object sender, EventArgs e)
        {
            // Applies the same Douyin and test-mode guards as btnYHQ_Click before the click
            // toggles anything.
            string yhqshare = new Ts_Parm_ShopBLL().Get("dyq_yhqshare");
            if (string.IsNullOrEmpty(_is_use_multipleyhq))
            {
                _is_use_multipleyhq = locals.FirstOrDefault(a => a.bm == "is_use_multipleyhq")?.value;
            }
            if (yhqshare != "1" && _douyincoupon != null && _douyincoupon.Count() > 0)
            {
                using (Messages messagecx = new Messages("已经选择抖音优惠券,不可再使用优惠券", true))
                {
                    messagecx.ShowDialog(this);
                }
                return;
            }
            if (ParamController.test_model)
            {
                using (Messages messages = new Messages("练习模式,只能使用现金收银", true))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            // Nothing happens when _coupons is null or empty.
            if (this._coupons?.FirstOrDefault() == null)
            {
                return;
            }
            // In single-coupon mode the card toggles: the first click shows the selected image and
            // applies _currentChooseCoupon, the next click shows the plain image and calls
            // CallCoupon with no coupon, which releases the coupon held on the order. In multiple
            // mode the click opens the full coupon dialog instead.
            if(_is_use_multipleyhq != "1")
            {
                if (!select_coupon)
                {
                    couponBack.BackgroundImage = Properties.Resources.coupon_first_on;
                    select_coupon = true;
                    //! 获取选择的优惠券数量
                    CallCoupon(coupon: _currentChooseCoupon);
                }
                else
                {
                    couponBack.BackgroundImage = Properties.Resources.coupon_first;
                    select_coupon = false;
                    CallCoupon();
                }
            }
            else
            {
                btnYHQ_Click(null, null);
            }
        }

        /// <summary>
        /// 点击更多优惠券按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoreCoupon_Click(object sender, EventArgs e)
        {
            // Works only when coupons exist and reuses btnYHQ_Click, so every guard in that
            // handler applies here as well.
            if (this._coupons?.FirstOrDefault() == null)
            {
                return;
            }
            this.btnYHQ_Click(sender, e);
        }

        /// <summary>
        /// Applies one coupon to the order, or with no coupon only releases the one held. With
        /// isunlock true it releases by order number and clears the whole selection. Validation and
        /// server calls run in the work delegate; the completion delegate stores the amount in
        /// _head.je_dxq and redraws.
        /// </summary>
        private void CallCoupon(CouponModel coupon = null, bool isunlock = false)
        {
            #region 判断是否有重复选择同一张优惠券的情况
            // The selection list is created on demand, so every check below can call Any on it.
            if (_coupons_select == null)
            {
                _coupons_select = new List<CouponModel>();
            }
            if (coupon != null)
            {
                // A coupon counts as already chosen when both couponMangerId and rq_b match an
                // entry. The message appears only in multiple mode, but in either mode the method
                // returns with nothing changed.
                if (_coupons_select.Any(a => a.couponMangerId == coupon.couponMangerId  && a.rq_b == coupon.rq_b))
                {
                    if (_is_use_multipleyhq == "1")
                    {
                        using (Messages messagedct = new Messages("该优惠券已被选择！", true))
                        {
                            messagedct.ShowDialog(this);
                        }
                    }
                    Log.Info("已经选择相同的优惠券");
                    return;
                }
                // Multiple-mode rules: coupon types may not mix, and at most one coupon of
                // flag_type 2 is allowed. Example: the selection holds a flag_type 1 coupon and a
                // flag_type 2 coupon is added; the types differ, so it is rejected.
                if (_is_use_multipleyhq == "1" && coupon != null)
                {
                    //折扣券不能和优惠券一起使用
                    if (_coupons_select.Any(a => a.flag_type != coupon.flag_type))
                    {
                        using (Messages messagezxq = new Messages("折扣券不能与现金券共用！", true))
                        {
                            messagezxq.ShowDialog(this);
                        }
                        return;
                    }
                    if (coupon.flag_type == 2 && _coupons_select.Where(w => w.flag_type == 2).Count() > 0)
                    {
                        using (Messages messagezxq = new Messages("折扣券只能使用一张！", true))
                        {
                            messagezxq.ShowDialog(this);
                        }
                        return;
                    }
                }
            }
            #endregion
            string couponIds = string.Empty;
            CouponBLL couponBLL = new CouponBLL();
            Hashtable ht = new Hashtable();
            // couponPay is assigned inside the work delegate and shared by both coupon-release
            // steps below.
            Tb_Pay couponPay = null;
            this.DoWorkAsync(br =>
            {
                #region 切换优惠券状态为未使用
                // A coupon already held on the order (_coupon not null) is released first. With no
                // receipt on the coupon payment in _sks, UnCouponUsed releases by order number;
                // otherwise UnCouponUsedWithCash also gets couponJE, the summed je of those
                // receipts.
                if (_coupon != null)
                {
                    // The coupon payment is looked up as flag_type 6 with dm "yhq", first in
                    // _allpays and then in the full list from PaymentBLL.GetPayment().
                    couponPay = _allpays.FirstOrDefault(p => p.flag_type == 6 && p.dm == "yhq");
                    if (couponPay is null)
                    {
                        couponPay = new BLL.PaymentBLL().GetPayment().FirstOrDefault(p => p.flag_type == 6 && p.dm == "yhq");
                    }
                    decimal couponJE = couponPay == null ? 0 : _sks.Where(k => k.id_pay == couponPay.id)?.Sum(k => k.je) ?? 0;
                    if (_sks == null || couponPay == null || _sks.Where(w => w.id_pay == couponPay.id).Count() == 0)
                    {
                        couponBLL.UnCouponUsed(this._head.dh, _member?.baseinfo?.id);
                    }
                    else
                    {
                        couponBLL.UnCouponUsedWithCash(_head.dh, couponJE, _member?.baseinfo?.id);
                    }
                }
                // Unlocking releases again by order number, clears _coupon, _coupons_select and
                // _currentChooseCoupon, pauses 500 ms and sets Data to -1. That value is an int,
                // not a decimal, so the completion step leaves _head.je_dxq unchanged.
                if (isunlock)
                {
                    couponBLL.UnCouponUsed(this._head.dh, _member?.baseinfo?.id);
                    _coupon = null;
                    _coupons_select = null;
                    _currentChooseCoupon = null;
                    Thread.Sleep(500);
                    br.Data = -1;
                }
                #endregion
                else
                {
                    // A given coupon is re-queried through SelectCoupon by id; a failed query
                    // stops with Data -1. On success its flag_type is overwritten from the first
                    // row of the returned subtotal table, so every later type check uses the
                    // server value.
                    if (coupon != null)
                    {
                        Hashtable htot = new Hashtable();
                        htot.Add("couponId", coupon.id.ToString());
                        if (coupon.couponMangerId.ToString() != "00000000-0000-0000-0000-000000000000")
                        {
                            htot.Add("flagUsed", "1");
                        }
                        BaseResult baseResult = new CouponBLL().SelectCoupon(htot);
                        if (!baseResult.Success)
                        {
                            Log.Info("该优惠券已被使用，不能使用：" + coupon.card_no);
                            br.Data = -1;
                            return br;
                        }
                        else
                        {
                            CouponModel cm = (CouponModel)baseResult.Data;
                            coupon.flag_type = Convert.ToInt32(((DataTable)cm.subtotal).Rows[0]["flag_type"]);
                            // When queryDYQCheckoutStatus is "1", a coupon with flag_type 0 stops
                            // here with Data -2.
                            if (new ParamController().GetParamShop("queryDYQCheckoutStatus") == "1")
                            {
                                if (coupon.flag_type == 0)//优惠券类型：0，次卡；1，现金券；2，折扣券；
                                {
                                    Log.Info("该优惠券" + coupon.name + "，暂不支持");
                                    br.Data = -2;
                                    return br;
                                }
                            }
                        }
                    }
                    // Live checking asks the provider whether the code is still UNUSED. A failure
                    // returns a negative Data code before the coupon is used.
                    if (new ParamController().GetParamShop("queryDYQCheckoutStatus") == "1")
                    {
                        if (coupon != null)
                        {
                            Log.Info("验券" + coupon.card_no + "检测优惠券可用状态");
                            // OuponModeDouPublic gets "1", the card number and the manager id. A
                            // failed call gives Data -3, and any RealStatus other than UNUSED
                            // gives Data -4.
                            var checkResult = new CouponBLL().OuponModeDouPublic("1", coupon.card_no, coupon.couponMangerId.ToString());
                            if (!checkResult.Success)
                            {
                                Log.Info("验券" + coupon.card_no + "优惠可用状态：" + checkResult.Message.FirstOrDefault());
                                br.Data = -3;
                                return br;
                            }
                            else
                            {
                                jsonCoupon a = checkResult.Data as jsonCoupon;
                                if (a.RealStatus != "UNUSED")
                                {
                                    Log.Info("验券" + coupon.card_no + "编码：" + a.RealStatus);
                                    br.Data = -4;
                                    return br;
                                }
                                else
                                {
                                    Log.Info("验券" + coupon.card_no + "优惠可用状态：成功");
                                }
                            }
                        }
                    }
                    // Runs only when receipts exist: the coupon payment is looked up again, and
                    // every coupon in _coupons is released by manager id when the selection is
                    // empty, or when multiple mode is on and no coupon was given.
                    if (_sks != null && _sks.Count() > 0)
                    {
                        couponPay = _allpays.FirstOrDefault(p => p.flag_type == 6 && p.dm == "yhq");
                        if (couponPay is null)
                        {
                            couponPay = new BLL.PaymentBLL().GetPayment().FirstOrDefault(p => p.flag_type == 6 && p.dm == "yhq");
                        }
                        if (!_coupons_select.Any() || (_is_use_multipleyhq == "1" && coupon == null))
                        {
                            _coupons.ForEach(cou =>
                            {
                                couponBLL.UnCouponUsed(this._head.dh, cou.couponMangerId.ToString());
                            });
                        }
                        // In single mode every listed coupon is also released when no entry of the
                        // selection has a different manager id, which holds for an empty selection
                        // or one where all entries share the new coupon's id.
                        if (coupon != null && !_coupons_select.Any(a => a.couponMangerId != coupon.couponMangerId) && _is_use_multipleyhq != "1")
                        {
                            _coupons.ForEach(cou =>
                            {
                                couponBLL.UnCouponUsed(this._head.dh, cou.couponMangerId.ToString());
                            });
                        }
                    }
                    // _currentChooseCoupon is set before the coupon is checked with the server, so
                    // it already holds the new coupon even if a later step fails.
                    _currentChooseCoupon = coupon;
                    if (coupon != null)
                    {
                        // Single mode copies the chosen coupon's fields into a fresh _coupon,
                        // marks the source selected, and adds the copy to _coupons_select, so the
                        // list and the dialog's model are separate objects.
                        if (_is_use_multipleyhq != "1")
                        {
                            _coupon = new CouponModel();
                            _coupon.couponMangerId = coupon.couponMangerId;
                            _coupon.id = coupon.id;
                            _coupon.couponId = coupon.couponId;
                            _coupon.name = coupon.name;
                            _coupon.nodo = coupon.nodo;
                            _coupon.je = coupon.je;
                            _coupon.je_ysq = coupon.je_ysq;
                            _coupon.je_canUse = coupon.je_canUse;
                            _coupon.zk = coupon.zk;
                            _coupon.rq_b = coupon.rq_b;
                            _coupon.rq_e = coupon.rq_e;
                            _coupon.card_no = coupon.card_no;
                            _coupon.flag_type = coupon.flag_type;
                            _coupon.flag_close = coupon.flag_close;
                            _coupon.status = coupon.status;
                            _coupon.useSameMerge = coupon.useSameMerge;
                            _coupon.qty = coupon.qty;
                            _coupon.qty_ysy = coupon.qty_ysy;
                            _coupon.qty_syz = coupon.qty_syz;
                            _coupon.qty_je_ysy = coupon.qty_je_ysy;
                            _coupon.qty_je_syz = coupon.qty_je_syz;
                            if (coupon?.subtotal != null)
                            {
                                _coupon.subtotal = coupon.subtotal;
                            }
                            coupon.selected = true;

                            _coupons_select.Add(_coupon);
                            if (coupon.couponMangerId.ToString() != "00000000-0000-0000-0000-000000000000")
                            {
                                // UseCoupon is sent a CouponModel built from the copy, plus
                                // _head.nodo, the order number, a new logid and the current time.
                                CouponModel cm = new CouponModel();
                                cm.id = _coupon.id;
                                cm.nodo = _head.nodo;
                                cm.xsdh = _head.dh;
                                cm.je = _coupon.je;
                                cm.card_no = _coupon.card_no;
                                cm.card_type_dm = _coupon.flag_type.ToString();
                                cm.name = _coupon.name;
                                cm.couponMangerId = _coupon.couponMangerId;
                                cm.logid = Guid.NewGuid();
                                cm.uxtime = DateTime.Now;
                                br = couponBLL.UseCoupon(cm);
                                if (br.Success)
                                {
                                    // When UseCoupon's first message equals the fixed live-check
                                    // text, redis_coupons and redis_ids from its rtnJson Data are
                                    // stored on _head.
                                    if (br.Message != null && br.Message.Count != 0 && br.Message[0] == "验券时实时验券通过")
                                    {
                                        rtnJson rj = br.Data as rtnJson;
                                        _head.redis_coupons = rj.redis_coupons;
                                        _head.redis_ids = rj.redis_ids;
                                        Log.Info("验券时实时验券通过,随机券号:" + _head.redis_coupons);
                                    }
                                    Hashtable htot = new Hashtable();
                                    htot.Add("couponId", _coupon.id.ToString());
                                    if (_coupon.couponMangerId.ToString() != "00000000-0000-0000-0000-000000000000")
                                    {
                                        htot.Add("flagUsed", "1");
                                    }
                                    // After use the coupon is read back; a failed read or any
                                    // status other than UNUSED stops with Data -1.
                                    BaseResult baseResult = couponBLL.SelectCoupon(htot);
                                    if (!baseResult.Success)
                                    {
                                        Log.Info("该优惠券已被主机使用，不能使用：" + _coupon.card_no);
                                        br.Data = -1;
                                        return br;
                                    }
                                    else
                                    {
                                        CouponModel cm2 = (CouponModel)baseResult.Data;
                                        if (cm2.status != "UNUSED")
                                        {
                                            br.Data = -1;
                                            Log.Info("该优惠券已被使用，不能使用：" + _coupon.card_no);
                                            return br;
                                        }
                                    }
                                }
                            }
                            // br.Data becomes the SpCouponFormula result over _head and _lines;
                            // the completion step stores it as _head.je_dxq when it is a decimal.
                            br.Data = couponBLL.SpCouponFormula(_head, _lines);
                            br.Success = true;
                            return br;
                        }
                        else
                        {
                            // In multiple-coupon mode a coupon is added unless the selection
                            // already holds it. Otherwise br is returned unchanged with no amount.
                            if (!_coupons_select.Any(a => a.couponMangerId == coupon.couponMangerId && a.rq_b == coupon.rq_b))
                            {
                                _coupon = new CouponModel();
                                _coupon.couponMangerId = coupon.couponMangerId;
                                _coupon.id = coupon.id;
                                _coupon.couponId = coupon.couponId;
                                _coupon.name = coupon.name;
                                _coupon.nodo = coupon.nodo;
                                _coupon.je = coupon.je;
                                _coupon.je_ysq = coupon.je_ysq;
                                _coupon.je_canUse = coupon.je_canUse;
                                _coupon.zk = coupon.zk;
                                _coupon.rq_b = coupon.rq_b;
                                _coupon.rq_e = coupon.rq_e;
                                _coupon.card_no = coupon.card_no;
                                _coupon.flag_type = coupon.flag_type;
                                _coupon.flag_close = coupon.flag_close;
                                _coupon.status = coupon.status;
                                _coupon.useSameMerge = coupon.useSameMerge;
                                _coupon.qty = coupon.qty;
                                _coupon.qty_ysy = coupon.qty_ysy;
                                _coupon.qty_syz = coupon.qty_syz;
                                _coupon.qty_je_ysy = coupon.qty_je_ysy;
                                _coupon.qty_je_syz = coupon.qty_je_syz;
                                if (coupon?.subtotal != null)
                                {
                                    _coupon.subtotal = coupon.subtotal;
                                }
                                coupon.selected = true;
                                _coupons_select.Add(_coupon);
                                if (coupon != null)
                                {
                                    if (coupon.couponMangerId.ToString() != "00000000-0000-0000-0000-000000000000")
                                    {
                                        // Builds the same UseCoupon request and read-back checks
                                        // as the single-mode path, for the coupon just added to
                                        // the multiple selection.
                                        CouponModel cm = new CouponModel();
                                        cm.id = _coupon.id;
                                        cm.nodo = _head.nodo;
                                        cm.xsdh = _head.dh;
                                        cm.je = _coupon.je;
                                        cm.card_no = _coupon.card_no;
                                        cm.card_type_dm = _coupon.flag_type.ToString();
                                        cm.name = _coupon.name;
                                        cm.couponMangerId = _coupon.couponMangerId;
                                        cm.logid = Guid.NewGuid();
                                        cm.uxtime = DateTime.Now;
                                        br = couponBLL.UseCoupon(cm);
                                        if (br.Success)
                                        {
                                            if (br.Message != null && br.Message.Count != 0 && br.Message[0] == "验券时实时验券通过")
                                            {
                                                rtnJson rj = br.Data as rtnJson;
                                                _head.redis_coupons = rj.redis_coupons;
                                                _head.redis_ids = rj.redis_ids;
                                                Log.Info("验券时实时验券通过,随机券号:" + _head.redis_coupons);
                                            }
                                            Hashtable htot = new Hashtable();
                                            htot.Add("couponId", _coupon.id.ToString());
                                            if (_coupon.couponMangerId.ToString() != "00000000-0000-0000-0000-000000000000")
                                            {
                                                htot.Add("flagUsed", "1");
                                            }
                                            BaseResult baseResult = couponBLL.SelectCoupon(htot);
                                            if (!baseResult.Success)
                                            {
                                                Log.Info("该优惠券已被主机使用，不能使用：" + _coupon.card_no);
                                                br.Data = -1;
                                                return br;
                                            }
                                            else
                                            {
                                                CouponModel cm2 = (CouponModel)baseResult.Data;
                                                if (cm2.status != "UNUSED")
                                                {
                                                    br.Data = -1;
                                                    Log.Info("该优惠券已被使用，不能使用：" + _coupon.card_no);
                                                    return br;
                                                }
                                            }
                                        }
                                    }
                                    // Reprices the order with the whole selection in place and
                                    // marks the work successful.
                                    br.Data = couponBLL.SpCouponFormula(_head, _lines);
                                    br.Success = true;
                                    return br;
                                }
                                return br;
                            }
                            else
                            {
                                return br;
                            }
                        }
                    }
                }
                return br;
            }, br =>
            {
                // The container is enabled again on every completion, before any result is
                // checked.
                this.container.Enabled = true;
                // The result is applied when the work succeeded or _is_use_multipleyhq is empty.
                // Only a decimal Data updates _head.je_dxq; negative int codes such as -1 or -4
                // skip straight to the redraw.
                if (br.Success || string.IsNullOrEmpty(_is_use_multipleyhq))
                {
                    if (br.Data is decimal)
                    {
                        _head.je_dxq = decimal.Parse(br.Data.ToString());
                        this._currentChooseCoupon = coupon;
                        this._lines.ForEach(a =>
                        {
                            //! 当没有使用合并使用的时候，将所有的优惠券合计减免金额设置为0，不参与后续的计算公式
                            if (_coupon?.useSameMerge == 0)
                            {
                                a.je_yhq_ml = 0;
                            }
                        });
                    }
                    // IsSelectCoupon is left at its default of false, so the card is redrawn with
                    // the unselected image.
                    SetSelectedCoupon(coupon);
                    #region 刷新按钮
                    // ResetPayBtn refreshes the payment buttons after the coupon change.
                    ResetPayBtn();
                    #endregion
                }
            });
        }
        /// <summary>
        /// Redraws the coupon card from one coupon: an empty name or flag_type 0 changes only the
        /// background image; otherwise it fills the amount, name, threshold and date-range labels.
        /// </summary>
        private void SetSelectedCoupon(CouponModel coupon, bool IsSelectCoupon = false)
        {
            #region 当优惠券为空，或者优惠券类型为未知时
            if (string.IsNullOrEmpty(coupon.name) || coupon.flag_type == 0)
            {
                // When lblCouponName already has text, the plain card image is kept. With no text,
                // LangUtil.Lang empty or "1" picks coupon_not_more and any other value picks
                // coupon_not_more_en.
                if (lblCouponName.Text != "")
                {
                    couponBack.BackgroundImage = Properties.Resources.coupon_first;
                }
                else
                {
                    if (string.IsNullOrEmpty(LangUtil.Lang) || LangUtil.Lang == "1")
                        couponBack.BackgroundImage = Properties.Resources.coupon_not_more;
                    else
                        couponBack.BackgroundImage = Properties.Resources.coupon_not_more_en;
                }
            }
            #endregion
            else
            {
                // select_coupon and _currentChooseCoupon follow the arguments, and the background
                // image matches select_coupon.
                select_coupon = IsSelectCoupon;
                _currentChooseCoupon = coupon;
                couponBack.BackgroundImage = select_coupon == false ? Properties.Resources.coupon_first : Properties.Resources.coupon_first_on;
                lblCouponAmount.BackColor = Color.White;
                // The count label uses _coupons?.Count, so a null list shows an empty count
                // between the brackets.
                lblCouponCount.Text = $"{"优惠券".Tolang()}({_coupons?.Count}){"张".Tolang()}";
                // flag_type 1 shows je and flag_type 2 shows zk, both with "0.##" formatting
                // (10.50 shows "10.5", 8.00 shows "8"); the flag_type 2 label sits 4 pixels lower.
                // Any other type leaves the amount label unchanged.
                if (coupon.flag_type == 1)
                {
                    lblCouponAmount.Location = new Point(60, 50);
                    lblCouponAmount.Text = coupon.je.ToString("0.##") + "元".Tolang();
                }
                else if (coupon.flag_type == 2)
                {
                    lblCouponAmount.Location = new Point(60, 54);
                    lblCouponAmount.Text = coupon.zk.ToString("0.##") + "折".Tolang();
                }
                lblCouponName.Text = coupon.name ?? "";
                // The threshold uses je_canUse with the same "0.##" format, and the dates are
                // converted and shown as yyyy.MM.dd.
                lblCouponUse.Text = "满".Tolang() + coupon.je_canUse.ToString("0.##") + "可用".Tolang();
                lblCouponDate.Text = "有效期".Tolang() + ":" + Convert.ToDateTime(coupon.rq_b).ToString("yyyy.MM.dd") + "-" + Convert.ToDateTime(coupon.rq_e).ToString("yyyy.MM.dd");
            }
        }

        /// <summary>
        /// 抖音券支付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDouyinYhq_Click(object sender, EventArgs e)
        {
            // An active payment with flag_type 44 is required; its id is then used to tell Douyin
            // receipts apart from other receipts in _sks.
            Tb_Pay couponPay = _allpays.FirstOrDefault(t => t.flag_type == 44 && t.flag_stop == 0);
            if (couponPay is null)
            {
                using (var msg = new Messages("未启用抖音券支付方式"))
                {
                    msg.ShowDialog();
                }
                return;
            }
            if (string.IsNullOrEmpty(_is_use_multipleyhq))
            {
                _is_use_multipleyhq = locals.FirstOrDefault(a => a.bm == "is_use_multipleyhq")?.value;
            }
            // Once receipts exist, a receipt on any other payment method blocks Douyin coupons,
            // and an earlier Douyin receipt blocks another one unless multiple mode is on.
            // Example: one Douyin receipt with _is_use_multipleyhq "0" is rejected.
            if (_sks != null && _sks.Count > 0)
            {
                if (_sks.Any(a => a.id_pay != couponPay.id))
                {
                    using (Messages messages3 = new Messages("产生部分收款后不允许使用抖音券", true))
                    {
                        messages3.ShowDialog(this);
                    }
                    return;
                }
                bool yhq = _sks.Any(a => a.id_pay == couponPay.id);
                if (_is_use_multipleyhq != "1" && yhq)    
                {
                    using (Messages messages3 = new Messages("不允许使用多张抖音券", true))
                    {
                        messages3.ShowDialog(this);
                    }
                    return;
                }
            }
            // Mirror of the check in btnYHQ_Click: with dyq_yhqshare not "1", a store coupon
            // already held in _coupon stops this handler.
            string yhqshare = new Ts_Parm_ShopBLL().Get("dyq_yhqshare");
            if (yhqshare != "1" && this._coupon != null)
            {
                using (Messages messagecx = new Messages("已经选择优惠券,不可再使用抖音优惠券", true))
                {
                    messagecx.ShowDialog(this);
                }
                return;
            }
            if (ParamController.test_model)
            {
                using (Messages messages2 = new Messages("练习模式,只能使用现金收银", true))
                {
                    messages2.ShowDialog(this);
                }
                return;
            }
            // A hidden Douyin button ends the handler silently, after the payment and receipt
            // checks have already run.
            if (!btnDouyinYhq.Visible)
            {
                return;
            }
            //增加门店是否开启抖音团购标志，点击抖音券按钮的时候判断标志
            string dyqpay_iskt = new Ts_Parm_ShopBLL().Get("dyqpay_iskt");//1开通，0未开通
            // Any value other than "1", including a missing setting, shows the message and stops.
            if (dyqpay_iskt != "1")
            {
                using (var msg = new Messages("门店未开通抖音团购功能！", true))
                {
                    msg.ShowDialog();
                }
                return;
            }
            // FrmDouyinCoupon gets this order's _head and _lines with two null arguments;
            // BindControls(false, true, true) runs before it opens.
            using (FrmDouyinCoupon frm = new FrmDouyinCoupon(this._head, this._lines, null, null))
            {
                BindControls(false, true, true);
                frm.TransfEvent += new FrmDouyinCoupon.TransfDelegate(coupon =>
                {
                    // Null results from the dialog are ignored; each non-null coupon is passed to
                    // CallDouyinCoupon.
                    if (coupon != null)
                    {
                        CallDouyinCoupon(coupon);
                    }
                });
                frm.ShowDialog(this);
            }
        }
    }
}
