/*
 * Changes the unit price of one sale line. The constructor maps the given line into _line and
 * shows its name, price and product image. The load handler decides whether the "also update
 * retail price" checkbox is shown. Pressing Enter, or calling btnConfirm_Click directly, runs the
 * price checks in order; a price that passes is written onto _line and raised through TransfEvent.
 * If the checkbox is checked and visible, updatetj then also saves the new price as the stored
 * retail price, and the form closes.
 */
using BLL;
using Model;
using Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static Model.Enums;

namespace UI
{
    public partial class FrmPrice : FormBase
    {
        /// <summary>
        /// 改价事件
        /// </summary>
        /// <param name="line"></param>
        public delegate void TransfDelegate(Line line);

        /// <summary>
        /// Raised once per accepted confirmation with the updated _line, before updatetj and Close;
        /// with no subscriber the new price is computed but reaches no caller.
        /// </summary>
        public event TransfDelegate TransfEvent;

        Line _line;
        /// <summary>
        /// Only read to sum je_ys across all lines for the special-operation log entry.
        /// </summary>
        List<Line> _lines;
        /// <summary>
        /// _id and _dh are passed unchanged to the special-operation log; _is_pay picks the sale or
        /// the return log type.
        /// </summary>
        string _id = "", _dh = "";
        bool _is_pay = true;

        public FrmPrice(Line line, List<Line> lines, string id, string dh, bool is_pay = true)
        {
            InitializeComponent();
            _Radius = 15;
            // All later edits go to the object returned by the mapper. The ?. on the next two
            // lines is the only null handling; the picture lookup and every confirm step read
            // _line members directly.
            this._line = EntityUtil.Mapper<Line, Line>(line);
            lblMc.Text = _line?.mc;
            // The price label goes through Digit with _je_digit, the amount precision, not
            // _dj_digit.
            lblDj.Text = _line?.dj.Digit(_je_digit).ToString();
            this._lines = lines;
            this._id = id;
            this._dh = dh;
            this._is_pay = is_pay;
            string path = PublicUtil.PicPath;
            // The image is only replaced when the picture folder exists; otherwise the designer
            // default stays. The first file whose name contains id_sp is used, and an id_sp of "0"
            // never matches.
            if (Directory.Exists(path))
            {
                DirectoryInfo di = new DirectoryInfo(path);
                var fFile = di.GetFiles()?.FirstOrDefault(t =>t.Name.Contains(_line.id_sp) && _line.id_sp != "0");
                if (fFile != null)
                {
                    // An unreadable file falls back to the default image but still uses the
                    // Stretch layout set below.
                    var img = (StreamUtil.ReadImageFile(fFile.FullName) ?? Properties.Resources.image_default);
                    pictureBox1.BackgroundImage = img;
                    pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                    pictureBox1.BackColor = Color.Transparent;
                }
                else { 
                    pictureBox1.BackgroundImage = Properties.Resources.image_default;
                    pictureBox1.BackgroundImageLayout = ImageLayout.Center;
                    pictureBox1.BackColor = ColorTranslator.FromHtml("#F2F2F2");
                }
            }
            // The currency label in front of the input takes the configured money symbol.
            label3.Text = ParamController._money_symbol;

        }

        #region 操作方法

        void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // 提示点击
        void Label_Click(object sender, EventArgs e)
        {
            // The hint label lies over the text box, so clicking it hands focus to the box.
            if (sender.Equals(lblTips))
            {
                txtValue.Focus();
            }
        }

        // 操作数字框
        void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtValue))
            {
                // The hint hides as soon as any text is typed and returns when the box is empty
                // again.
                lblTips.Visible = txtValue.Text.Length < 1;
            }
        }
        
        // 回车键确定，Esc键关闭
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter confirms with the current text and Escape closes; both still fall through to
            // base.ProcessCmdKey.
            switch (keyData)
            {
                case Keys.Enter:
                    btnConfirm_Click(txtValue.Text);
                    break;
                case Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);

        }
        #endregion

        #region 确定方法

        /// <summary>
        /// 确定按钮（确定单价)
        /// </summary>
        public void btnConfirm_Click(string sval)
        {
            // This is repeated here because btnConfirm_Click is public and can be reached without
            // the load handler having run.
            if (!check())
            {
                return;
            }

            decimal d;
            // A failed parse leaves d at 0, so empty or non-numeric text counts as a zero price.
            // For example, dj 5 with text "" is refused below, while dj 0 with "" goes on.
            decimal.TryParse(sval, out d);
            //参数设置价格异常
            if (d < 0.01m && _line.dj > 0)
            {
                using (Messages frm = new Messages("价格不能小于0", false))
                {
                    frm.ShowDialog();
                    return;
                }
            }
          
            //权限判断
            var grantResult = new GrantBLL().IsGrant(BmFunction.修改单品允许最低折扣价);
            // The permission's maxvalue is used as a multiplier on the retail price dj_ls. For
            // example, dj_ls 10 and maxvalue 0.8 give a floor of 8, so 7.5 is refused. A failed
            // grant, or an empty or non-numeric maxvalue, skips the floor.
            if (grantResult.Success)
            {
                var data = grantResult.Data as Tb_Role_Pos_Function;
 
                if (data != null && data.maxvalue != "" && Decimal.TryParse(data.maxvalue, out decimal disc))
                { 
                    decimal djCount = (_line.dj_ls * disc).Digit(_dj_digit);//单品允许最低折扣价
                    if (d < djCount)
                    {
                        using (Messages frm = new Messages($"单品改价不能小于{djCount}", true, false, null, null, 5, true))
                        {
                            frm.ShowDialog(this);
                        };
                        return;
                    }
                }
            }
            
            //判断改价后的金额 是否会小于优惠金额
            if(_line.je_yh > 0)
            {
                // The new amount must still cover the discount already given. For example, sl 2, d
                // 3 and je_yh 7 give 6 − 7 = −1, which is refused.
                decimal temp = _line.sl * d - _line.je_yh;
                if(temp < 0)
                {
                    using (var frm = new Messages("已经享受优惠，修改单价导致金额为负，请检查！", true, false, null, null, 5, true))
                    {
                        frm.ShowDialog();
                    };
                    return;
                }
            }

            if (!MaxLimit(sval))
            {
                return;
            }
            
            //判断商品是否允许调价
            string jhj_msg = new Tb_ShopspBLL().shopsp_dj_min_check(_line, d, out var isup);
            if (isup) //强制提示，中断收银动作
            {
                if (jhj_msg != "")
                {
                    using (var frm = new Messages(jhj_msg, true, false, null, null, 5, true))
                    {
                        frm.ShowDialog(this);
                    };
                    return;
                }
            }   
            else    //不足提示
            {
                if (jhj_msg != "")
                {
                    using (var frm = new Messages(jhj_msg, false, false, "是", "否", 5, true))
                    {
                        if (frm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        };
                        Log.Info("修改单价," + jhj_msg);
                    };
                }
            }

            // This runs before _line changes, so the original dj and je are what get logged.
            Log.Info(String.Format("修改单价, 商品({0}-{1}) 数量:{2} 原单价: {3} 现单价: {4} 原金额:{5} 现金额:{6}",
                _line.bm, _line.mc, _line.sl, _line.dj, d, _line.je, _line.sl *d.Digit(_je_digit)));

            //保存特殊操作记录
            Enums.SpecialLogType type = _is_pay ? SpecialLogType.修改单价 : SpecialLogType.退货改单价;
            // Written before the assignment below so the "before" text still holds the old dj.
            new Tb_SpecialLogBLL().Add(type, _id, _dh, _lines.Sum(a => a.je_ys), _line,
                $"单价:{_line.dj}", $"单价:{d}");

            //启用小票打印，显示商品改价记录
            if (BLL.DjqHelper.IsStart == "1")
            {
                string modify = $"*商品[{_line.bm}] 修改单价为:{d.Digit(_dj_digit)}";
                int modify_length = modify.Length * 2;
                var djq = new DjqHelper();
                djq.Send(modify, modify_length, 0, 0);
            }

            //修改商品单价
            if (d != _line.dj)
            {
                _line.flag_dj = 1;
            }
            // The stored unit price is rounded to _dj_digit places and the amount is worked out
            // from the rounded value, rounded to _je_digit places. The amount in the log above
            // rounds the new price with _je_digit instead, so the two can differ.
            _line.dj = d.Digit(_dj_digit);
            _line.je = (_line.dj * _line.sl).Digit(_je_digit);
            if (_line.dj_ls == 0)
                _line.dj_ls = _line.dj;//退货能自动退为改后的价格
            if (TransfEvent != null)
                TransfEvent(_line);

            //改价修改零售价
            if (ck_updatepirce.Checked && ck_updatepirce.Visible)
            {
                updatetj();
            }
         
            Close();
        }

        #endregion

        /// <summary>
        /// When check fails, Close is requested but the rest of this handler still runs.
        /// </summary>
        private void FrmPrice_Load(object sender, EventArgs e)
        {
            //判断商品是否可改价
            if (!check())
            {
                Close();
            }

            #region 更新商品显示控件
            var grant = new GrantBLL();
            var grantFuncShopSpUpdate = BmFunction.商品调价;
            var hasGrantUpdate = grant.IsGrant(grantFuncShopSpUpdate);
            if (hasGrantUpdate.Success == false)
            {
                //没有修改商品的权限就不显示
                ck_updatepirce.Visible = false;
            }
            else
            {
                ck_updatepirce.Visible = true;
            }
            //  本地配置控制修改零售价可见性
            var ini_money = new BLL.Ts_LocalBLL().GetItem("base_noshow_updateprice"); 
            // A non-empty base_noshow_updateprice overrides the grant result: "1" hides the box,
            // and any other value shows it even without the 商品调价 grant.
            if ( !string.IsNullOrEmpty(ini_money?.value))
            {
                ck_updatepirce.Visible = ini_money?.value == "1" ? false : true;
            }

            // The designer starts the box checked, so this change raises CheckedChanged. That
            // swaps the image, saves "0" under updateprice_tj and focuses the text box; the box
            // always opens unchecked.
            ck_updatepirce.Checked = false;
            #endregion
        }

        /// <summary>
        /// 判断商品是否可改价
        /// </summary>
        bool check()
        {
            //判断商品是否可改价
            if (_line.dj != 0)
            {
                // Only lines with a non-zero dj and flag_nogj 1 are refused; zero-priced lines
                // always pass.
                if (_line.flag_nogj == 1)
                {
                    using (Messages frm = new Messages(_line.mc + "不允许改价", false))
                    {
                        frm.ShowDialog(this);
                    }
                    return false;
                }
            }
            return true;
        }
        //判断是否超过上限
        bool MaxLimit(string val)
        {
            decimal upVal;
            // A missing or non-numeric sz_max parses to 0, which turns the limit off. For example,
            // sz_max 9999 refuses 10000; the message formats the limit with {0:N}.
            decimal.TryParse(new ParamController().GetParam("sz_max"), out upVal);
            if (upVal > 0)
            {
                decimal.TryParse(val, out decimal inputVal);
                if (inputVal > upVal)
                {
                    using (Messages frm = new Messages("超过系统最大值" + string.Format("{0:N}", upVal), true, false, null, null, 5, true))
                    {
                        frm.ShowDialog(this);
                        return false;
                    }
                }
            }
            return true;
        }
        
        #region 更新商品零售价事件
        private void ck_updatepirce_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            // The box uses Appearance.Button, so its checked state is shown only through these two
            // images.
            if (cb.Checked)//选中
            {
                cb.Image = Properties.Resources.check_on;
            }
            else
            {
                cb.Image = Properties.Resources.check_off;
            }

            //保存到本地配置文件
            new Ts_LocalBLL().SaveUIIni(new Ts_Local
            {
                bm = "updateprice_tj",
                value = cb.Checked ? "1" : "0"
            });
            txtValue.Focus();
        }

        private void updatetj()
        {
            Ts_ParmBLL parm_mod = new Ts_ParmBLL();
            #region 零售价小于进货价,不允许调价
            // This runs after btnConfirm_Click has stored the new price, so _line.dj is compared
            // with the purchase price dj_jh. The stop applies only when parameter sp_ls_min_jh is
            // "1".
            if (_line.dj < _line.dj_jh && parm_mod.Get("sp_ls_min_jh") == "1")
            {
                using (Messages frm = new Messages("零售价小于进货价,不允许调价", true, false, null, null, 5, true))
                {
                    frm.ShowDialog(this);
                }
                Log.Info("改价后-商品调价" + " 商品" + _line.barcode + " " + _line.mc + " 零售价小于进货价,不能调价");
                return;
            }
            #endregion

            //取商品分类
            var spflList = new Tb_SpflBLL().GetList();
            //取门店信息
            var shopmod = new Tb_ShopBLL().GetItem();
            string sp_zyd_noupdate_dj = parm_mod.Get("sp_zyd_noupdate_dj");
            //添加到商品批量更新
            List<tb_shopsp_tj> tjs = new List<tb_shopsp_tj>();
            //组织LOG
            StringBuilder strlog = new StringBuilder();
            StringBuilder sta_zyd = new StringBuilder();
            StringBuilder sta_fz = new StringBuilder();

            // The checks apply only to a shop of flag_type 4, a product created by a different
            // shop, and a new price that differs from dj_ls. Any hit appends "xh," to one of the
            // two builders.
            if (shopmod.flag_type == 4)//门店
            {
                if (shopmod.id != _line.id_shop_create && _line.dj != _line.dj_ls)
                {
                    if (sp_zyd_noupdate_dj == "1"
                        && _line.flag_czfs == 0
                        && new Tb_ShopBLL().GetItem_flag_type("1").id == _line.id_shop_create)//0.增加
                        sta_zyd.Append(string.Format("{0},", _line.xh));

                    var spfl_upmod = spflList.FirstOrDefault(a => a.id == _line.id_spfl);
                    if (spfl_upmod != null)
                    {
                        if (spfl_upmod.flag_shop_notupdatedj == 1)
                        {
                            sta_fz.Append(string.Format("{0},", _line.xh));
                        }
                        else
                        {
                            bool is_f = false;
                            // Walks up through id_father until it reaches "0" or finds an ancestor
                            // category with flag_shop_notupdatedj set to 1.
                            while (spfl_upmod.id_father != "0")
                            {
                                spfl_upmod = spflList.FirstOrDefault(a => a.id == spfl_upmod.id_father);
                                if (spfl_upmod != null && spfl_upmod.flag_shop_notupdatedj == 1)
                                {
                                    is_f = true;
                                    break;
                                }
                            }
                            if (is_f)
                                sta_fz.Append(string.Format("{0},", _line.xh));
                        }
                    }

                }
            }

            // The new price becomes the retail price; the member price is sent as it currently
            // stands.
            tjs.Add(new tb_shopsp_tj()
            {
                id_shopsp = _line.id_shopsp,
                dj_ls = _line.dj,
                dj_hy = _line.dj_hy
            });

            strlog.Append(
                string.Format("编码:{0} 名称:{1} 新单价:{2} 新会员:{3}| ", _line.bm, _line.mc, _line.dj_ls, _line.dj_hy)
                );
            var djtip1 = sta_zyd.ToString();
            // Length > 1 means at least one "xh," was appended. The direct-store rule is reported
            // before the category rule, and either one returns before any update is sent.
            if (djtip1.Length > 1)
            {
                Log.Info("改价后-商品调价" + " 商品不能修改零售价,原因:直营店不能修改总部建立商品零售价");
                using (Messages frm = new Messages("商品不能修改零售价,原因:直营店不能修改总部建立商品零售价", true, false, null, null, 5, true))
                {
                    frm.ShowDialog(this);
                    return;
                }
            }
            if (sta_fz.ToString().Length > 1)
            {
                Log.Info("改价后-商品调价" + " 商品不能修改零售价,原因:商品分类已设置门店不允许调价");
                using (Messages frm = new Messages("商品不能修改零售价,原因:商品分类已设置门店不允许调价", true, false, null, null, 5, true))
                {
                    frm.ShowDialog(this);
                    return;
                }
            }

            // The first delegate sends the batch through UpdateShopSpPrice and returns its result;
            // the second reports success or the first error message, and logs it.
            Utility.AsyncExtension.DoWorkAsync(this, (br) =>
            {
                br = new Tb_ShopspBLL().UpdateShopSpPrice(tjs);
                return br;
            },br=> {
                if (br.Success)
                {
                    using (Messages frm = new Messages("价格修改成功", false))
                    {
                        frm.ShowDialog();
                    };
                    Log.Info("改价后-商品调价" + " " + strlog);
                }
                else
                {
                    using (Messages frm = new Messages("价格修改失败\r\n" + br.Message?.FirstOrDefault(), true, false, null, null, 5, true))
                    {
                        frm.ShowDialog();
                    };
                    Log.Info("改价后-商品调价" + " 价格修改失败\r\n" + br.Message?.FirstOrDefault());
                }
            });
          
        }
        #endregion
    }
}
