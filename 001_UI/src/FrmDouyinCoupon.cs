/*
 * Takes a scanned or typed coupon code, looks it up through DouyinBLL.CheckCoupon inside
 * DoWorkAsync, and routes the result by whether a sale header was passed in. Without a header the
 * form only runs when parameter dyq_usetype is "1" (checked on Load), and only groupon_type 1
 * coupons with bound items go on to FrmDouyinCouponSpSelect. With a header, the coupon goes to
 * FrmDouyinCouponDetail and the outcome is passed to TransfEvent subscribers before the form
 * closes. The is_exec flag blocks overlapping lookups, _coupons holds the current result, and each
 * rejection path resets both so the next Enter starts a fresh lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using log4net.Util;
using Model;
using Newtonsoft.Json.Linq;
using Utility;
using Utility.Controls.Keyboard;
using Application = System.Windows.Forms.Application;
using Bitmap = System.Drawing.Bitmap;
using Brush = System.Drawing.Brush;
using Button = System.Windows.Forms.Button;
using Cursor = System.Windows.Forms.Cursor;
using Font = System.Drawing.Font;
using Graphics = System.Drawing.Graphics;
using Image = System.Drawing.Image;
using MessageBox = System.Windows.Forms.MessageBox;

namespace UI
{
    public partial class FrmDouyinCoupon : FormBase
    {
        public List<Line> _lines = null;
        public Td_Pos_1 _head = null;
        public Member _member = null;
        public Tb_User _tb_user = null;
        /// <summary>
        /// Raised only on the header path: with the coupon when the detail dialog returns OK, and
        /// with null when it is cancelled.
        /// </summary>
        public delegate void TransfDelegate(douyinCoupon coupon);
        public event TransfDelegate TransfEvent;
        decimal _je_ys = 0;
        public douyinCoupon _coupons = null;
        /// <summary>
        /// Defaults to "0" until FrmDouyinCoupon_Load replaces it with the stored parameter.
        /// </summary>
        string _dyq_usetype = "0";//抖音团购券使用方式
        /// <summary>
        /// Re-entry guard for Search_Click; it stays true once a dialog closes the form, so no
        /// second lookup can start.
        /// </summary>
        bool is_exec = false;
        public FrmDouyinCoupon(Td_Pos_1 head, List<Line> lines, Member member, Tb_User tb_user)
        {
            this._head = head;
            this._lines = lines;
            this._member = member;
            this._tb_user = tb_user;
            InitializeComponent();
            this.MoveControl(lblTitle);
        }
        /// <summary>
        /// 元素名称点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblTips1))
            {
                txtValue1.Focus();
            }
        }

        /// <summary>
        /// 元素改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue1))
            {
                // Shows the hint label only while the box is empty, so it acts as a placeholder.
                lblTips1.Visible = (txtValue1.Text.Length < 1);
            }
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClean_Click(object sender, EventArgs e)
        {
            this.txtValue1.Text = "";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter with non-blank text starts a lookup and Escape closes the form; the key is still
        /// passed to the base handler, so the text box receives it as well.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                if (txtValue1.Text.Trim().Length > 0)
                {
                    Search_Click(false);
                }
            }
            else if (keyData == Keys.Escape)
            {
                btnExit_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void Search_Click(bool isfirst = false)
        {
            // Drops a second Enter while a lookup or its dialogs are still running.
            if (is_exec)
            {
                return;
            }
            is_exec = true;
            // A first-time call with no cached coupon does nothing and releases the guard.
            if (_coupons == null && isfirst)
            {
                is_exec = false;
                return;
            }
            string object_id = txtValue1.Text.Trim();
            // Empty text is rejected only when no coupon is cached; with a cached coupon the
            // search reuses it.
            if (string.IsNullOrEmpty(object_id) && _coupons == null)
            {

                new Messages("请输入券号", false).ShowDialog();
                is_exec = false;
                return;
            }
            Log.Info("输入抖音券号:"+object_id);
            douyinCoupon d = new douyinCoupon();
            this.DoWorkAsync(br =>
            {
                // A cached coupon on the header path skips the server call; the callback then
                // ignores the empty Data and uses _coupons directly.
                if (_coupons != null && this._head != null)
                {
                    br.Success = true;
                    br.Data = "";
                }
                else
                {
                    Hashtable h = new Hashtable();
                    h.Add("app_type", "0");
                    h.Add("object_id", object_id);
                    br = new DouyinBLL().CheckCoupon(h);
                }
                return br;
            }, br =>
            {
                if (br.Success && br.Data.ToString() != null)
                {
                    if (_coupons == null)
                    {
                        // Data is a JSON array; only the first coupon is used, and an empty array
                        // leaves _coupons null, which the next check rejects.
                        _coupons = Utility.JsonConvert.DeserializeObject<List<douyinCoupon>>(br.Data.ToString()).FirstOrDefault();
                    }
                    douyinCoupon cc = _coupons;
                    if (cc == null)
                    {
                        using (Messages m = new Messages("获取券信息失败"))
                        {
                            m.ShowDialog(this);
                        }
                        is_exec = false;
                        return;
                    }
                    // Type 3 coupons are refused on both paths and the cached coupon is discarded.
                    if (cc.groupon_type == 3)
                    {
                        using (Messages m = new Messages("暂不支持次卡核销"))
                        {
                            m.ShowDialog(this);
                        }
                        _coupons = null;
                        is_exec = false;
                        return;
                    }
                    // No sale header means standalone redemption, which accepts only groupon_type
                    // 1.
                    if (_head == null)
                    {
                        if (cc.groupon_type != 1)
                        {
                            using (Messages m = new Messages("当前券码查询到的不是团购券，不允许在这里使用！"))
                            {
                                m.ShowDialog(this);
                            }
                            _coupons = null;
                            is_exec = false;
                            return;
                        }
                        // Rejects the coupon when no entry has an id_sp; All returns true on an
                        // empty list, so a coupon with no groupon_object entries is rejected too.
                        if (cc.groupon_object.All(a => string.IsNullOrEmpty(a.id_sp)))
                        {
                            using (Messages m = new Messages("当前团购券在本店未绑定套餐，请前往【后台 - 应用中心 - 抖音团购】进行套餐绑定"))
                            {
                                m.ShowDialog(this);
                            }
                            _coupons = null;
                            is_exec = false;
                            return;
                        }
                        // OK closes this form; cancelling clears the coupon, the guard and the
                        // text so another code can be scanned.
                        using (FrmDouyinCouponSpSelect f = new FrmDouyinCouponSpSelect(_coupons, _member, _tb_user))
                        {
                            if (f.ShowDialog(this) == DialogResult.OK)
                            {
                                this.Close();
                                return;
                            }
                            else
                            {
                                cc = null;
                                _coupons = null;
                                is_exec = false;
                                this.txtValue1.Text = "";
                            }
                        }

                    }
                    else
                    {
                        // With a header and usetype "1", a groupon_type 1 coupon must be redeemed
                        // from the standalone screen instead; type 3 never reaches here because it
                        // was refused above.
                        if (cc.groupon_type == 1 || cc.groupon_type == 3)
                        {
                            if (_dyq_usetype == "1")
                            {
                                using (Messages m = new Messages("当前抖音券为团购券，仅支持在【收银-更多-抖音团购券核销】进行核销操作"))
                                {
                                    m.ShowDialog(this);
                                }
                                _coupons = null;
                                is_exec = false;
                                return;
                            }
                        }
                        using (FrmDouyinCouponDetail f = new FrmDouyinCouponDetail(_coupons))
                        {
                            if (f.ShowDialog(this) == DialogResult.OK)
                            {
                                TransfEvent?.Invoke(cc);
                                this.Close();
                                return;
                            }
                            else
                            {
                                // Cancelling the detail dialog still notifies subscribers, with
                                // null, and closes the form.
                                cc = null;
                                TransfEvent?.Invoke(cc);
                                this.Close();
                            }
                        }
                    }
                }
                else
                {
                    // Shows the first server message, or a generic failure text when that message
                    // is empty, then resets so the user can retry.
                    using (Messages m = new Messages(string.IsNullOrEmpty(br.Message.FirstOrDefault()) ? "获取券信息失败" : br.Message.FirstOrDefault()))
                    {
                        m.ShowDialog(this);
                    }
                    _coupons = null;
                    is_exec = false;
                }

            });
        }

        private void FrmDouyinCoupon_Load(object sender, EventArgs e)
        {
            _dyq_usetype = new Ts_ParmBLL().Get("dyq_usetype");
            // Standalone use (no header) is allowed only when usetype is "1"; otherwise the form
            // warns and closes during Load.
            if (this._head == null && _dyq_usetype != "1")
            {
                using (Messages ms = new Messages("抖音团购券使用方式与参数设置不符，不能在这里使用！"))
                {
                    ms.ShowDialog(this);
                }
                this.Close();
            }
        }
    }
}
