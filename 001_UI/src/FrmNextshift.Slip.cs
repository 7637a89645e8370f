/*
 * Builds an on-screen preview of a shift handover slip (交班单) from one Lsjb_Query. It first
 * assembles a flat list of DataSourceModel rows, each holding its text, width, alignment, font
 * size and a numeric sort key. It then renders those rows in sort order as Labels on canvas. Fixed
 * rows come first: the header and the sales, discount, recharge, pass-card, member-level,
 * cash-out, change and float figures. Payment-method detail rows follow, added only for nonzero
 * amounts, with fractional sort keys that slot each one under the matching 明细 heading. Payment
 * captions come from _list by flag_type, the closing per-payment totals come from _body, and
 * showje decides which amounts print as "***".
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI {
    public partial class FrmNextshift : FormBase {


        /// <summary>
        /// Takes the shift record and a showje mask level and returns nothing; the result is the
        /// set of Labels left on canvas. _sl_digit is handed to Digit for the quantity and
        /// _je_digit for every money figure. _list must already hold payment types with flag_type,
        /// mc, id and sort_id, and _body must hold entries with id_pay and je, because both are
        /// read throughout.
        /// </summary>
        void BuildControls(Lsjb_Query lsjb,int showje) {
            // Removing the previous labels first lets the method run again for a fresh preview;
            // without it each call would add another full slip after the old one.
            canvas.Controls.Clear();
            // Row widths below come from this 320: rowwidth = 320 − 20 = 300, and half-width cells
            // are (int)(300 × 0.45) = 135 pixels, so a caption and its amount together take 270
            // and fit inside one 300-pixel row.
            canvas.Width = 320;
            // canvaspanel is made wider than canvas by the system vertical scrollbar width, so the
            // panel has room for the full canvas plus a scrollbar column.
            canvaspanel.Width = canvas.Width + SystemInformation.VerticalScrollBarWidth;
            // Rows built without a width (dividers, headings, the 明细 lines, the header) fall back
            // to this full 300-pixel width when rendered.
            int rowwidth = canvas.Width - 20;
            // Only holds the rows whose text is sent through translation after the fixed rows are
            // built; rendering reads data, not this list.
            List<DataSourceModel> lstString = new List<DataSourceModel>();

            // Fixed rows of the slip. Display order comes only from sort, not from list position,
            // so fractional keys such as 170.1 or 174.6 wedge rows between integer ones, and the
            // conditional rows added later use keys chosen to land inside these sections. Rows
            // tagged nolang are composed directly: the shop name, and the time and operator lines
            // with prefixes already passed through LangUtil. Each amount is replaced by "***" when
            // the showje test written on that row fails.
            List<DataSourceModel> data = new List<DataSourceModel>() {
                new DataSourceModel {name="",field="headpic",sort=1},
                new DataSourceModel {name="交班单",field="head",fontsize=20,textalign=1,sort=2},
                new DataSourceModel {name=Utility.LogonModel.shop?.mc??new Tb_ShopBLL().GetItem()?.mc,field="nolang",fontsize=20,textalign=1,sort=3},
                new DataSourceModel {name=LangUtil.GetLanguageText("打印时间")+": "+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),field="nolang",sort=4},
                new DataSourceModel {name=LangUtil.GetLanguageText("操作员")+": "+lsjb.head.mc_user,field="nolang",sort=6},
                new DataSourceModel {name=LangUtil.GetLanguageText("当班时间")+": "+lsjb.head.rq,field="nolang",sort=7},
                new DataSourceModel {name=LangUtil.GetLanguageText("交班时间")+": "+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),field="nolang",sort=8},
                new DataSourceModel {name="----------------------------------------------------------------------------------",sort=9},

                new DataSourceModel {name="销售总数量",field="je_pre_t",width=(int)(rowwidth*0.45),textalign=0,sort=10},
                new DataSourceModel {name=lsjb.jb_1.sl_sum.Digit(_sl_digit).ToString("0.###"),field="je_pre",width=(int)(rowwidth*0.45),textalign=2,sort=20},
                new DataSourceModel {name="销售金额",field="je_yh_t",width=(int)(rowwidth*0.45),textalign=0,sort=30},
                new DataSourceModel {name=showje < 1?lsjb.head.je_ys.Digit(_je_digit).ToString():"***",field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=40},
                new DataSourceModel {name="销售笔数",field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=50},
                new DataSourceModel {name=(lsjb.head.sl_ys+lsjb.head.sl_th).ToString(),field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=60},

                new DataSourceModel {name="退单金额",field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=70},
                new DataSourceModel {name=showje!=1?(lsjb.head.je_th.Digit(_je_digit)).ToString():"***",field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=80},
                new DataSourceModel {name="退单笔数",field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=90},
                new DataSourceModel {name=(lsjb.head.sl_th).ToString(),field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=100},

                new DataSourceModel {name="销售实收",field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=110},
                new DataSourceModel {name=showje < 1 ?(lsjb.head.je_ss.Digit(_je_digit)).ToString():"***",field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=120},

                new DataSourceModel {name="明细",field="je_qm",sort=130},
                
                new DataSourceModel {name="----------------------------------------------------------------------------------",sort=170},
                
                new DataSourceModel {name="优惠总金额",field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=170.1},
                new DataSourceModel {name=showje!=1 ?(lsjb.head.je_yhtotal.Digit(_je_digit)).ToString():"***",field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=170.2},
                new DataSourceModel {name="手工优惠",field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=170.3},
                
                new DataSourceModel {name="----------------------------------------------------------------------------------",sort=171},
                
                new DataSourceModel {name="充值金额",field="je_yh",width=(int)(rowwidth*0.45),sort=171},
                new DataSourceModel {name=showje!=1?(lsjb.body_cz.je.Digit(_je_digit)).ToString():"***",field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=172},
                new DataSourceModel {name="充值笔数",field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=173},
                new DataSourceModel {name=(lsjb.body_cz.bs).ToString(),field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=174},
                new DataSourceModel {name="退卡金额",field="je_yh",width=(int)(rowwidth*0.45),sort=174.1},
                new DataSourceModel {name=showje!=1?(lsjb.body_tk.je.Digit(_je_digit)).ToString():"***",field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=174.2},
                new DataSourceModel {name="退卡笔数",field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=174.3},
                new DataSourceModel {name=(lsjb.body_tk.bs).ToString(),field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=174.4},
                new DataSourceModel {name="充值总额",field="je_yh",width=(int)(rowwidth*0.45),sort=174.6},
                new DataSourceModel {name=showje!=1?((lsjb.body_cz.je+lsjb.body_tk.je).Digit(_je_digit)).ToString():"***",field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=174.8},
                new DataSourceModel {name="明细",field="je_qm",sort=175},
                
                new DataSourceModel {name="----------------------------------------------------------------------------------",sort=209},
                
                new DataSourceModel {name="次卡购买金额",field="ck",width=(int)(rowwidth*0.45),sort=210},
                new DataSourceModel {name=showje!=1?(lsjb.body_ck.je.Digit(_je_digit)).ToString():"***",field="ck",width=(int)(rowwidth*0.45),textalign=2,sort=220},
                new DataSourceModel {name="购买笔数",field="ck",width=(int)(rowwidth*0.45),sort=230},
                new DataSourceModel {name=(lsjb.body_ck.bs).ToString(),field="ck",width=(int)(rowwidth*0.45),textalign=2,sort=240},
                new DataSourceModel {name="明细",field="ck",sort=290},
                
                new DataSourceModel {name="----------------------------------------------------------------------------------",field="ck",sort=317},
                
                new DataSourceModel {name="会员等级购买金额",field="hyuplevel",width=(int)(rowwidth*0.45),sort=322},
                new DataSourceModel {name=showje!=1?(lsjb.body_hyuplevel.je.Digit(_je_digit)).ToString():"***",field="hyuplevel",width=(int)(rowwidth*0.45),textalign=2,sort=327},
                new DataSourceModel {name="购买笔数",field="hyuplevel",width=(int)(rowwidth*0.45),sort=332},
                new DataSourceModel {name=(lsjb.body_hyuplevel.bs).ToString(),field="hyuplevel",width=(int)(rowwidth*0.45),textalign=2,sort=337},
                new DataSourceModel {name="明细",field="hyuplevel",sort=342},
                
                new DataSourceModel {name="----------------------------------------------------------------------------------",field="ck",sort=370},
                new DataSourceModel {name="换现金额",field="hx",width=(int)(rowwidth*0.45),sort=370},
                new DataSourceModel {name=showje!=1?(lsjb.body_hx.je.Digit(_je_digit)).ToString():"***",field="hx",width=(int)(rowwidth*0.45),textalign=2,sort=370.2},
                new DataSourceModel {name="购买笔数",field="hx",width=(int)(rowwidth*0.45),sort=370.4},
                new DataSourceModel {name=(lsjb.body_hx.bs).ToString(),field="hx",width=(int)(rowwidth*0.45),textalign=2,sort=370.6},
                new DataSourceModel {name="明细",field="hyuplevel",sort=370.8},
                
                new DataSourceModel {name="----------------------------------------------------------------------------------",field="ck",sort=376},
                new DataSourceModel {name="存零金额",field="je_qm",width=(int)(rowwidth*0.45),sort=377},
                new DataSourceModel {name=showje < 1? (lsjb.head.je_cl.Digit(_je_digit)).ToString():"***",field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=378},
                
                new DataSourceModel {name="----------------------------------------------------------------------------------",field="cl",sort=379},
                
                new DataSourceModel {name="备用金",field="je_qm",width=(int)(rowwidth*0.45),sort=380},
                new DataSourceModel {name=showje < 1? (lsjb.jb_1.je_backup.Digit(_je_digit)).ToString():"***",field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=390},
                
                new DataSourceModel {name=" ",field="headpic",sort=10000}



            };
            // Picks every row built so far except the nolang ones. This includes amount strings,
            // "***" and the dashed dividers, which also go through GetLanguageText. Rows appended
            // after this point are not selected and keep their text as built: the payment-method
            // lines, the 其中实付 split, 实际收款金额, the 缴款 rows and 活动优惠.
            lstString = data.Where(a => a.field != "nolang").ToList();
            // Each selected row's name is replaced by whatever GetLanguageText returns for it, so
            // the captions stored above are lookup keys as well as default text.
            lstString.ForEach(a => {
                                        a.name = Utility.LangUtil.GetLanguageText(a.name);
                                 });

            // Sales breakdown: each nonzero body_ls amount adds a caption/amount pair between the
            // sales 明细 heading at 130 and the divider at 170. The caption is the _list entry with
            // flag_type 1, indented four spaces. If _list has no such entry, FirstOrDefault
            // returns null and reading mc throws, so a nonzero amount needs its payment type
            // present. The cash figure shows only when showje is below 1.
            if (lsjb.body_ls.je_xj != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==1).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=131},
                    new DataSourceModel {name=(showje<1? lsjb.body_ls.je_xj.Digit(_je_digit).ToString():"***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=132},
                });

            }
            // The flag_type 2 pair sits at 135.1/135.2, between cash (131/132) and the flag_type 3
            // pair (137.1/137.2). Its amount is replaced by *** only when showje equals 1.
            if (lsjb.body_ls.je_yhk != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==2).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=135.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_yhk.Digit(_je_digit)).ToString():"***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=135.2}
                });
            }
            // The flag_type 3 pair takes 137.1/137.2. When _is_mingpinletao is "1", this same
            // nonzero amount also drives the split line and the adjusted collection total inside
            // this block. Those extra rows therefore appear only when je_czk is nonzero.
            if (lsjb.body_ls.je_czk != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==3).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=137.1},
                    new DataSourceModel {name=(showje!=1?(lsjb.body_ls.je_czk.Digit(_je_digit)).ToString():"***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=137.2}
                });
                // The extra rows need BaseBLL._is_mingpinletao to hold exactly the string "1"; any
                // other value, null included, leaves them out.
                if (BLL.BaseBLL._is_mingpinletao == "1") {
                    // Splits the flag_type 3 sales amount into an 80% part and a remainder. With
                    // je_czk 100 and Digit leaving whole numbers unchanged, jezs = 80 and jesk =
                    // 100 − 80 = 20. Because jesk is the processed full amount minus jezs, jezs +
                    // jesk always equals the processed je_czk shown on the row above.
                    var jezs = (lsjb.body_ls.je_czk * 0.8m).Digit(_je_digit);
                    var jesk = lsjb.body_ls.je_czk.Digit(_je_digit) - jezs;
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="其中实付:"+(showje!=1? (jezs.ToString()):"***")+",赠送:"+(showje<1? jesk.ToString():"***"),field="je_ys",width=(int)(rowwidth*0.9),textalign=2,sort=137.3},
                    });
                    // Example: je_ys 500, jesk 20, je_jfdx 10 and je_coupon 5 give jeyj = 500 − 20
                    // − 10 − 5 = 465. Its caption/amount pair uses keys 121/122, so it prints
                    // right after 销售实收 (110/120) and before the 明细 heading at 130.
                    var jeyj = lsjb.head.je_ys - jesk - lsjb.body_ls.je_jfdx - lsjb.body_ls.je_coupon; //应收金额 减掉 优惠券优惠 减掉 积分抵现
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="实际收款金额",field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=121},
                        new DataSourceModel {name=showje!=1? (jeyj.Digit(_je_digit)).ToString():"***",field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=122},
                    });
                }
            }
            // The flag_type 4 pair lands at 139/140; the amount is hidden only when showje equals
            // 1.
            if (lsjb.body_ls.je_zfb != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==4).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=139},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_zfb.Digit(_je_digit)).ToString():"***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=140 },
                });
            }
            // The flag_type 5 pair uses 141.1 and 141.3, which keeps it ahead of flag_type 11 at
            // 141.5/141.6.
            if (lsjb.body_ls.je_wx != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==5).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=141.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_wx.Digit(_je_digit)).ToString():"***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=141.3}
                });
            }
            // The flag_type 11 pair at 141.5/141.6 stays ahead of the flag_type 7 pair at 143/144.
            if (lsjb.body_ls.je_wxface != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==11).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=141.5},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_wxface.Digit(_je_digit)).ToString():"***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=141.6}
                });
            }
            // The flag_type 7 pair sits at 143/144. The same je_jfdx is also subtracted when jeyj
            // is computed in the flag_type 3 branch.
            if (lsjb.body_ls.je_jfdx != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==7).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=143},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_jfdx.Digit(_je_digit)).ToString():"***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=144},
                });
            }
            // je_qt maps to flag_type 99, and je_qt2 through je_qt12 map to flag_type 100 through
            // 110 in order. This first one sits at 147/148.
            if (lsjb.body_ls.je_qt != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==99).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=147},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_qt.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=148},
                });
            }
            // je_qt2 uses flag_type 100 at 149/150, right after je_qt at 147/148.
            if (lsjb.body_ls.je_qt2 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==100).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=149},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_qt2.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=150}
                });
            }
            // je_qt3 uses flag_type 101 at 151/152.
            if (lsjb.body_ls.je_qt3 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==101).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=151},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_qt3.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=152},
                });
            }
            // je_qt4 uses flag_type 102 at 153/154.
            if (lsjb.body_ls.je_qt4 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==102).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=153},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_qt4.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=154},
                });
            }
            // je_qt5 uses flag_type 103, with its caption at 156 and its amount at 157.
            if (lsjb.body_ls.je_qt5 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==103).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=156},
                   new DataSourceModel {name=(lsjb.body_ls.je_qt5.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=157},
                });
            }
            // je_qt6 uses flag_type 104 at 157.1/157.2. 157.1 sorts just after the je_qt5 amount
            // at 157, so the two pairs do not interleave.
            if (lsjb.body_ls.je_qt6 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==104).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=157.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_qt6.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=157.2}
                });
            }
            // je_qt7 uses flag_type 105 at 158.1/158.2.
            if (lsjb.body_ls.je_qt7 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==105).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=158.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_qt7.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=158.2}
                });
            }
            // je_qt8 uses flag_type 106 at 158.3/158.4.
            if (lsjb.body_ls.je_qt8 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==106).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=158.3},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_qt8.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=158.4}
                });
            }
            // je_qt9 uses flag_type 107 at 158.5/158.6.
            if (lsjb.body_ls.je_qt9 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==107).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=158.5},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_qt9.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=158.6}
                });
            }
            // The je_qt10 caption (flag_type 108) at 158.6 shares its key with the je_qt9 amount.
            // Because OrderBy is stable and this pair is appended later, the je_qt9 amount still
            // prints first, followed by this caption and its amount at 158.7.
            if (lsjb.body_ls.je_qt10 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==108).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=158.6},
                   new DataSourceModel {name=(lsjb.body_ls.je_qt10.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=158.7}
                });
            }
            // je_qt11 uses flag_type 109 at 158.8/158.9.
            if (lsjb.body_ls.je_qt11 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==109).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=158.8},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_qt11.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=158.9}
                });
            }
            // je_qt12 uses flag_type 110 at 159/159.1, the last of the je_qt group before the
            // flag_type 10 pair at 160.
            if (lsjb.body_ls.je_qt12 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==110).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=159},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_qt12.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=159.1},
                });
            }
            // je_ysf uses sort values 160 and 161, and je_ck follows at 161.1 and 161.2, so each
            // caption stays directly ahead of its own amount.
            if (lsjb.body_ls.je_ysf != 0) {
                // The caption is the flag_type 10 payment name; the amount becomes *** when showje
                // equals 1.
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==10).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=160},
                     new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_ysf.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=161},
                });
            }
            // je_ck is captioned with the flag_type 8 payment name and masked when showje equals
            // 1.
            if (lsjb.body_ls.je_ck != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==8).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=161.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_ck.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=161.2},
                });
            }
            // The flag_type 66 pair sits at 162/163.
            if (lsjb.body_ls.je_szrmb != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==66).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=162},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_szrmb.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=163},
                });
            }
            // The flag_type 12 pair sits at 164/165.
            if (lsjb.body_ls.je_jd != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==12).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=164},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_jd.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=165},
                });
            }
            // The flag_type 88 pair sits at 166/167.
            if (lsjb.body_ls.je_online != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==88).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=166},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_online.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=167},
                });
            }
            // The flag_type 6 pair sits at 168/169. je_coupon is also subtracted in the jeyj
            // calculation of the flag_type 3 branch.
            if (lsjb.body_ls.je_coupon != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==6).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=168},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_coupon.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=169},
                });
            }
            // The flag_type 44 pair sits at 169.1/169.2.
            if (lsjb.body_ls.je_dycoupon != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==44).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=169.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_dycoupon.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=169.2},
                });
            }
            // The flag_type 9 pair at 169.3/169.4 is the highest sales breakdown key; the divider
            // at 170 closes the section.
            if (lsjb.body_ls.je_yzf != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==9).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=169.3},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ls.je_yzf.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=169.4},
                });
            }

            // Recharge breakdown: pairs land between the 明细 heading at 175 and the divider at 209.
            // This row appears only when body_cz.je_xj is nonzero, but it prints body_cz.je_xj +
            // body_tk.je_xj (200 and 50 print 250). A nonzero body_tk.je_xj with zero
            // body_cz.je_xj adds no row. The figure shows only when showje is below 1.
            if (lsjb.body_cz.je_xj != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==1).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=176},

                    new DataSourceModel {name=(showje < 1? (lsjb.body_cz.je_xj+lsjb.body_tk.je_xj).Digit(_je_digit).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=177},
                });
            }
            // In recharge, the flag_type 2 pair sits at 178/179, right after cash at 176/177.
            if (lsjb.body_cz.je_yhk != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==2).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=178},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_yhk.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=179},
                });
            }
            // The flag_type 3 recharge pair sits at 180/181.
            if (lsjb.body_cz.je_czk != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==3).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=180},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_czk.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=181},
                });
            }
            // The flag_type 4 recharge pair sits at 182/183.
            if (lsjb.body_cz.je_zfb != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==4).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=182},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_zfb.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=183},
                });
            }
            // The flag_type 5 recharge pair sits at 184.1/184.3.
            if (lsjb.body_cz.je_wx != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==5).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=184.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_wx.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=184.3}
                });
            }
            // The flag_type 11 caption and amount both use 184.3, the same key as the flag_type 5
            // amount. The stable OrderBy keeps insertion order: the flag_type 5 amount, then this
            // caption, then this amount.
            if (lsjb.body_cz.je_wxface != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==11).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=184.3},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_wxface.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=184.3}
                });
            }
            // The flag_type 99 recharge pair sits at 186/187.
            if (lsjb.body_cz.je_qt != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==99).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=186},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_qt.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=187},
                });
            }
            // The flag_type 100 recharge pair sits at 188/189.
            if (lsjb.body_cz.je_qt2 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==100).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=188},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_qt2.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=189},
                });
            }
            // The flag_type 101 recharge pair sits at 190/191.
            if (lsjb.body_cz.je_qt3 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==101).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=190},
                    new DataSourceModel {name=(lsjb.body_cz.je_qt3.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=191},
                });
            }
            // The flag_type 102 recharge pair sits at 192/193.
            if (lsjb.body_cz.je_qt4 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==102).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=192},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_qt4.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=193},
                });
            }
            // The flag_type 103 recharge pair sits at 194/195.
            if (lsjb.body_cz.je_qt5 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==103).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=194},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_qt5.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=195},
                });
            }
            // The flag_type 104 pair uses 195.1/195.2, just after the flag_type 103 amount at 195.
            if (lsjb.body_cz.je_qt6 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==104).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=195.1},

                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_qt6.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=195.2},
                });
            }
            // The flag_type 105 recharge pair sits at 195.3/195.4.
            if (lsjb.body_cz.je_qt7 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==105).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=195.3},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_qt7.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=195.4},
                });
            }
            // The flag_type 106 recharge pair sits at 195.5/195.6.
            if (lsjb.body_cz.je_qt8 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==106).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=195.5},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_qt8.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=195.6},
                });
            }
            // The flag_type 107 recharge pair sits at 195.7/195.8.
            if (lsjb.body_cz.je_qt9 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==107).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=195.7},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_qt9.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=195.8},
                });
            }
            // The flag_type 108 recharge pair sits at 195.9/196.
            if (lsjb.body_cz.je_qt10 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==108).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=195.9},
              new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_qt10.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=196},
                });
            }
            // The flag_type 109 recharge pair sits at 196.1/196.2.
            if (lsjb.body_cz.je_qt11 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==109).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=196.1},
              new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_qt11.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=196.2},
                });
            }
            // The flag_type 110 recharge pair sits at 196.3/196.4, before the flag_type 10 pair at
            // 198.
            if (lsjb.body_cz.je_qt12 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==110).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=196.3},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_qt12.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=196.4},
                });
            }
            // The flag_type 10 recharge pair sits at 198/199.
            if (lsjb.body_cz.je_ysf != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==10).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=198},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_ysf.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=199},
                });
            }
            // The flag_type 66 recharge pair sits at 200/201.
            if (lsjb.body_cz.je_szrmb != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==66).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=200},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_szrmb.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=201},
                });
            }
            // The flag_type 12 recharge pair sits at 202/203.
            if (lsjb.body_cz.je_jd != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==12).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=202},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_jd.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=203},
                });
            }
            // The flag_type 9 pair at 203.1/203.2 has the highest recharge breakdown keys; the
            // divider at 209 follows.
            if (lsjb.body_cz.je_yzf != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==9).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=203.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_cz.je_yzf.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=203.2},
                });
            }

            // Pass-card breakdown: pairs start after the 明细 heading at 290 and run up to 318.2.
            // The cash figure shows only when showje is below 1; other pairs in this block hide
            // the figure when showje equals 1.
            if (lsjb.body_ck.je_xj != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==1).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=291},
                    new DataSourceModel {name=(showje<1? (lsjb.body_ck.je_xj.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=292},
                });
            }
            // The flag_type 2 pass-card pair sits at 293/294.
            if (lsjb.body_ck.je_yhk != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==2).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=293},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_yhk.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=294},
                });
            }
            // The flag_type 3 pass-card pair sits at 295/296.
            if (lsjb.body_ck.je_czk != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==3).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=295},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_czk.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=296},
                });
            }
            // The flag_type 4 pass-card pair sits at 297/298.
            if (lsjb.body_ck.je_zfb != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==4).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=297},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_zfb.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=298},
                });
            }
            // The flag_type 5 pass-card pair uses 299.1/299.3.
            if (lsjb.body_ck.je_wx != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==5).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=299.1},

                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_wx.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=299.3}
                });
            }
            // The flag_type 11 pass-card pair uses 299.5/299.7, still below the flag_type 99 pair
            // at 301.
            if (lsjb.body_ck.je_wxface != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==11).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=299.5},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_wxface.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=299.7}
                });
            }
            // The flag_type 99 pass-card pair sits at 301/302.
            if (lsjb.body_ck.je_qt != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==99).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=301},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_qt.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=302},
                });
            }
            // The flag_type 100 pass-card pair sits at 303/304.
            if (lsjb.body_ck.je_qt2 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==100).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=303},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_qt2.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=304},
                });
            }
            // The flag_type 101 pass-card pair sits at 305/306.
            if (lsjb.body_ck.je_qt3 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==101).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=305},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_qt3.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=306},
                });
            }
            // The flag_type 102 pass-card pair sits at 307/308.
            if (lsjb.body_ck.je_qt4 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==102).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=307},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_qt4.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=308},
                });
            }
            // The flag_type 103 pass-card pair sits at 309/310.
            if (lsjb.body_ck.je_qt5 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==103).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=309},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_qt5.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=310},
                });
            }
            // The flag_type 104 pair uses 310.1/310.2, just after the flag_type 103 amount at 310.
            if (lsjb.body_ck.je_qt6 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==104).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=310.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_qt6.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=310.2}
                });
            }
            // The flag_type 105 pass-card pair sits at 310.3/310.4.
            if (lsjb.body_ck.je_qt7 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==105).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=310.3},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_qt7.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=310.4},
                });
            }
            // The flag_type 106 pass-card pair sits at 310.5/310.6.
            if (lsjb.body_ck.je_qt8 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==106).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=310.5},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_qt8.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=310.6},
                });
            }
            // The flag_type 107 pass-card pair sits at 310.7/310.8.
            if (lsjb.body_ck.je_qt9 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==107).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=310.7},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_qt9.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=310.8},
                });
            }
            // The flag_type 108 pass-card pair sits at 310.9/311.
            if (lsjb.body_ck.je_qt10 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==108).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=310.9},
              new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_qt10.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=311},
                });
            }
            // The flag_type 109 pass-card pair sits at 311.1/311.2.
            if (lsjb.body_ck.je_qt11 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==109).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=311.1},
              new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_qt11.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=311.2},
                });
            }
            // The flag_type 110 pass-card pair sits at 311.3/311.4.
            if (lsjb.body_ck.je_qt12 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==110).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=311.3},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_qt12.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=311.4},
                });
            }
            // The flag_type 10 pass-card pair sits at 313/314.
            if (lsjb.body_ck.je_ysf != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==10).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=313},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_ysf.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=314},
                });
            }
            // The flag_type 66 pass-card pair sits at 315/316.
            if (lsjb.body_ck.je_szrmb != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==66).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=315},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_szrmb.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=316},
                });
            }
            // The flag_type 12 pass-card pair sits at 317/318.
            if (lsjb.body_ck.je_jd != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==12).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=317},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_jd.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=318},
                });
            }
            // The flag_type 9 pair at 318.1/318.2 has the highest pass-card keys. When enabled,
            // the shifted deposit rows start just above it at 318.3.
            if (lsjb.body_ck.je_yzf != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==9).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=318.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_ck.je_yzf.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=318.2},
                });
            }

            // Member-level breakdown: pairs follow the 明细 heading at 342 and run from 343 to
            // 369.2, below the hygz rows at 369.21 and the divider at 370. The cash figure shows
            // only when showje is below 1.
            if (lsjb.body_hyuplevel.je_xj != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==1).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=343},
                    new DataSourceModel {name=(showje<1? (lsjb.body_hyuplevel.je_xj.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=344},
                });
            }
            // The flag_type 2 member-level pair sits at 345/346.
            if (lsjb.body_hyuplevel.je_yhk != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==2).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=345},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_yhk.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=346},
                });
            }
            // The flag_type 3 member-level pair sits at 347/348.
            if (lsjb.body_hyuplevel.je_czk != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==3).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=347},
                    new DataSourceModel {name=(lsjb.body_hyuplevel.je_czk.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=348},
                });
            }
            // The flag_type 4 member-level pair sits at 349/350.
            if (lsjb.body_hyuplevel.je_zfb != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==4).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=349},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_zfb.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=350},
                });
            }
            // The flag_type 5 member-level pair uses 351.1/351.3.
            if (lsjb.body_hyuplevel.je_wx != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==5).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=351.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_wx.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=351.3}
                });
            }
            // The flag_type 11 member-level pair uses 351.5/351.7, before flag_type 99 at 353.
            if (lsjb.body_hyuplevel.je_wxface != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==11).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=351.5},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_wxface.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=351.7}
                });
            }
            // The flag_type 99 member-level pair sits at 353/354.
            if (lsjb.body_hyuplevel.je_qt != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==99).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=353},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_qt.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=354},
                });
            }
            // The flag_type 100 member-level pair sits at 355/356.
            if (lsjb.body_hyuplevel.je_qt2 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==100).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=355},
                    new DataSourceModel {name=(lsjb.body_hyuplevel.je_qt2.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=356},
                });
            }
            // The flag_type 101 member-level pair sits at 357/358.
            if (lsjb.body_hyuplevel.je_qt3 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==101).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=357},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_qt3.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=358},
                });
            }
            // The flag_type 102 member-level pair sits at 359/360.
            if (lsjb.body_hyuplevel.je_qt4 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==102).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=359},
                    new DataSourceModel {name=(lsjb.body_hyuplevel.je_qt4.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=360},
                });
            }
            // The flag_type 103 member-level pair sits at 361/362.
            if (lsjb.body_hyuplevel.je_qt5 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==103).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=361},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_qt5.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=362},
                });
            }
            // The flag_type 104 caption at 362 ties with the flag_type 103 amount. Because it is
            // appended later, the stable sort puts it after that amount, and its own amount
            // follows at 362.1.
            if (lsjb.body_hyuplevel.je_qt6 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==104).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=362},
                    new DataSourceModel {name=(lsjb.body_hyuplevel.je_qt6.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=362.1}
                });
            }
            // The flag_type 105 member-level pair sits at 362.3/362.4.
            if (lsjb.body_hyuplevel.je_qt7 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==105).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=362.3},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_qt7.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=362.4},
                });
            }
            // The flag_type 106 member-level pair sits at 362.5/362.6.
            if (lsjb.body_hyuplevel.je_qt8 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==106).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=362.5},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_qt8.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=362.6},
                });
            }
            // The flag_type 107 member-level pair sits at 362.7/362.8.
            if (lsjb.body_hyuplevel.je_qt9 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==107).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=362.7},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_qt9.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=362.8},
                });
            }
            // The flag_type 108 member-level pair sits at 362.9/363.
            if (lsjb.body_hyuplevel.je_qt10 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==108).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=362.9},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_qt10.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=363},
                });
            }
            // The flag_type 109 member-level pair sits at 363.1/363.2.
            if (lsjb.body_hyuplevel.je_qt11 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==109).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=363.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_qt11.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=363.2},
                });
            }
            // The flag_type 110 member-level pair sits at 363.3/363.4, before flag_type 10 at 365.
            if (lsjb.body_hyuplevel.je_qt12 != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==110).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=363.3},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_qt12.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=363.4},
                });
            }
            // The flag_type 10 member-level pair sits at 365/366.
            if (lsjb.body_hyuplevel.je_ysf != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==10).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=365},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_ysf.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=366},
                });
            }
            // The flag_type 66 caption and amount share key 367; insertion order under the stable
            // sort keeps the caption first.
            if (lsjb.body_hyuplevel.je_szrmb != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==66).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=367},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_szrmb.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=367},
                });
            }
            // The flag_type 12 member-level pair sits at 368/369.
            if (lsjb.body_hyuplevel.je_jd != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==12).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=368},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_jd.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=369},
                });
            }
            // The flag_type 9 pair at 369.1/369.2 ends the member-level rows; the hygz rows, when
            // enabled, come right after at 369.21.
            if (lsjb.body_hyuplevel.je_yzf != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==9).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=369.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hyuplevel.je_yzf.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=369.2},
                });
            }

            // Cash-out breakdown: this section checks eight payment fields and places pairs from
            // 371.1 to 372.6. That is after its 明细 row at 370.8 and before the divider at 376. The
            // cash figure shows only when showje is below 1.
            if (lsjb.body_hx.je_xj != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==1).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=371.1},
                    new DataSourceModel {name=(showje<1? (lsjb.body_hx.je_xj.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=371.2},
                });
            }
            // The flag_type 4 cash-out pair sits at 371.3/371.4.
            if (lsjb.body_hx.je_zfb != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==4).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=371.3},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hx.je_zfb.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=371.4}
                });
            }
            // The flag_type 5 cash-out pair sits at 371.5/371.6.
            if (lsjb.body_hx.je_wx != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==5).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=371.5},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hx.je_wx.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=371.6}
                });
            }
            // The flag_type 11 cash-out pair sits at 371.7/371.8.
            if (lsjb.body_hx.je_wxface != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==11).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=371.7},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hx.je_wxface.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=371.8}
                });
            }
            // The flag_type 10 cash-out pair sits at 371.9/372.
            if (lsjb.body_hx.je_ysf != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==10).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=371.9},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hx.je_ysf.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=372},
                });
            }
            // The flag_type 66 cash-out pair sits at 372.1/372.2.
            if (lsjb.body_hx.je_szrmb != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==66).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=372.1},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hx.je_szrmb.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=372.2},
                });
            }
            // The flag_type 12 cash-out pair sits at 372.3/372.4.
            if (lsjb.body_hx.je_jd != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==12).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=372.3},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hx.je_jd.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=372.4},
                });
            }
            // The flag_type 9 pair at 372.5/372.6 is the last cash-out row before the divider at
            // 376 and the 存零金额 pair at 377/378.
            if (lsjb.body_hx.je_yzf != 0) {
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==9).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=372.5},
                    new DataSourceModel {name=(showje!=1? (lsjb.body_hx.je_yzf.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=372.6},
                });
            }
            // The body_yj rows are built only when yj_qx is exactly the string "1"; any other
            // value, null included, takes the first branch.
            if (yj_qx !="1") {
                data.RemoveAll(a => a.field == "yj");
            } else {
                // These deposit rows are built with sort values 290–313 and then moved to
                // 318.3–320.6, after the pass-card rows (up to 318.2) and before the member-level
                // section at 322.
                int yjstart = data.Count;
                // yjstart holds the list length before any deposit row is added, so the rekeying
                // at the end of this branch sees only these rows. Cash at 290/291 becomes
                // 318.3/318.4 and shows only when showje is below 1.
                if (lsjb.body_yj.je_xj != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==1).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=290},

                    new DataSourceModel {name=(showje<1? (lsjb.body_yj.je_xj.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=291},
                });
                }
                // Flag_type 2 is built at 292/293 and rekeyed to 318.5/318.6.
                if (lsjb.body_yj.je_yhk != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==2).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=292},
                    new DataSourceModel {name=(lsjb.body_yj.je_yhk.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=293},
                });
                }
                // Flag_type 3 is built at 294/295 and rekeyed to 318.7/318.8.
                if (lsjb.body_yj.je_czk != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==3).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=294},
                    new DataSourceModel {name=(lsjb.body_yj.je_czk.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=295},
                });
                }
                // Flag_type 4 is built at 296/297 and rekeyed to 318.9/319.
                if (lsjb.body_yj.je_zfb != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==4).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=296},
                    new DataSourceModel {name=(lsjb.body_yj.je_zfb.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=297},
                });
                }
                // Flag_type 5 is built at 298/298.1 and rekeyed to 319.1/319.11, keeping the
                // caption just ahead of its amount.
                if (lsjb.body_yj.je_wx != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==5).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=298},
                    new DataSourceModel {name=(lsjb.body_yj.je_wx.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=298.1}
                });
                }
                // Flag_type 11 is built at 298.3/298.4 and rekeyed to 319.13/319.14, still below
                // flag_type 99 at 319.3.
                if (lsjb.body_yj.je_wxface != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==11).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=298.3},
                    new DataSourceModel {name=(lsjb.body_yj.je_wxface.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=298.4}
                });
                }
                // Flag_type 99 is built at 300/301 and rekeyed to 319.3/319.4.
                if (lsjb.body_yj.je_qt != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==99).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=300},
                    new DataSourceModel {name=(lsjb.body_yj.je_qt.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=301},
                });
                }
                // Flag_type 100 is built at 302/303 and rekeyed to 319.5/319.6.
                if (lsjb.body_yj.je_qt2 != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==100).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=302},
                    new DataSourceModel {name=(lsjb.body_yj.je_qt2.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=303},
                });
                }
                // Flag_type 101 is built at 304/305 and rekeyed to 319.7/319.8.
                if (lsjb.body_yj.je_qt3 != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==101).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=304},
                    new DataSourceModel {name=(lsjb.body_yj.je_qt3.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=305},
                });
                }
                // Flag_type 102 is built at 306/307 and rekeyed to 319.9/320.
                if (lsjb.body_yj.je_qt4 != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==102).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=306},
                    new DataSourceModel {name=(lsjb.body_yj.je_qt4.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=307},
                });
                }
                // Flag_type 103 is built at 308/309 and rekeyed to 320.1/320.2.
                if (lsjb.body_yj.je_qt5 != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==103).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=308},
                    new DataSourceModel {name=(lsjb.body_yj.je_qt5.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=309},
                });
                }
                // Flag_type 104 is built at 310/311 and rekeyed to 320.3/320.4.
                if (lsjb.body_yj.je_qt6 != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==104).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=310},
                    new DataSourceModel {name=(lsjb.body_yj.je_qt6.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=311}
                });
                }

                // Flag_type 10 is built at 312/313 and rekeyed to 320.5/320.6, the highest deposit
                // key and still below the member-level rows at 322.
                if (lsjb.body_yj.je_ysf != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==10).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=312},
                    new DataSourceModel {name=(lsjb.body_yj.je_ysf.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=313},
                });
                }
                // The new key is 318.2 + (old − 289) / 10. For example, 290 → 318.2 + 0.1 = 318.3,
                // and 298.1 → 318.2 + 0.91 = 319.11. Dividing by 10 compresses the 23-point build
                // range into 2.3 points. Skip(yjstart) limits the change to this branch's rows,
                // and ToList gives ForEach a list to walk; with no deposit amounts the list is
                // empty and nothing changes.
                data.Skip(yjstart).ToList().ForEach(a => a.sort = 318.2 + (a.sort - 289) / 10);
            }

            // The body_hygz rows are built only when hygz_qx is exactly the string "1".
            if (hygz_qx !="1") {
                data.RemoveAll(a => a.field == "hygz");
            } else {
                // These are built with sort values 331–356 and then moved to 369.21–369.46, after
                // the member-level section (322–369.2) and before the cash-out rows at 370.
                int hygzstart = data.Count;
                // hygzstart marks where this branch's rows begin, so the rekeying below touches
                // only them. Cash at 331/332 becomes 369.21/369.22 and shows only when showje is
                // below 1.
                if (lsjb.body_hygz.je_xj != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==1).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=331},

                        new DataSourceModel {name=(showje<1? (lsjb.body_hygz.je_xj.Digit(_je_digit)).ToString() : "***"),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=332},
                    });
                }
                // Flag_type 2 is built at 333/334 and rekeyed to 369.23/369.24.
                if (lsjb.body_hygz.je_yhk != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==2).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=333},
                        new DataSourceModel {name=(lsjb.body_hygz.je_yhk.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=334},
                    });
                }
                // Flag_type 3 is built at 335/336 and rekeyed to 369.25/369.26.
                if (lsjb.body_hygz.je_czk != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==3).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=335},
                        new DataSourceModel {name=(lsjb.body_hygz.je_czk.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=336},
                    });
                }
                // Flag_type 4 is built at 337/338 and rekeyed to 369.27/369.28.
                if (lsjb.body_hygz.je_zfb != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==4).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=337},
                        new DataSourceModel {name=(lsjb.body_hygz.je_zfb.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=338},
                    });
                }
                // Flag_type 5 is built at 339/339.1 and rekeyed to 369.29/369.291.
                if (lsjb.body_hygz.je_wx != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==5).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=339},
                        new DataSourceModel {name=(lsjb.body_hygz.je_wx.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=339.1}
                    });
                }
                // Flag_type 11 is built at 339.3/339.4 and rekeyed to 369.293/369.294, below
                // flag_type 99 at 369.31.
                if (lsjb.body_hygz.je_wxface != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==11).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=339.3},
                        new DataSourceModel {name=(lsjb.body_hygz.je_wxface.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=339.4}
                    });
                }
                // Flag_type 99 is built at 341/342 and rekeyed to 369.31/369.32.
                if (lsjb.body_hygz.je_qt != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==99).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=341},
                        new DataSourceModel {name=(lsjb.body_hygz.je_qt.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=342},
                    });
                }
                // Flag_type 100 is built at 343/344 and rekeyed to 369.33/369.34.
                if (lsjb.body_hygz.je_qt2 != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==100).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=343},
                        new DataSourceModel {name=(lsjb.body_hygz.je_qt2.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=344},
                    });
                }
                // Flag_type 101 is built at 345/346 and rekeyed to 369.35/369.36.
                if (lsjb.body_hygz.je_qt3 != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==101).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=345},
                        new DataSourceModel {name=(lsjb.body_hygz.je_qt3.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=346},
                    });
                }
                // Flag_type 102 is built at 347/348 and rekeyed to 369.37/369.38.
                if (lsjb.body_hygz.je_qt4 != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==102).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=347},
                        new DataSourceModel {name=(lsjb.body_hygz.je_qt4.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=348},
                    });
                }
                // Flag_type 103 is built at 349/350 and rekeyed to 369.39/369.4.
                if (lsjb.body_hygz.je_qt5 != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==103).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=349},
                        new DataSourceModel {name=(lsjb.body_hygz.je_qt5.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=350},
                    });
                }
                // Flag_type 104 is built at 351/352 and rekeyed to 369.41/369.42.
                if (lsjb.body_hygz.je_qt6 != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==104).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=351},
                        new DataSourceModel {name=(lsjb.body_hygz.je_qt6.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=352}
                    });
                }
                // je_hygz is captioned with the flag_type 106 payment name. It is built at 353/354
                // and rekeyed to 369.43/369.44.
                if (lsjb.body_hygz.je_hygz != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==106).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=353},
                        new DataSourceModel {name=(lsjb.body_hygz.je_hygz.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=354},
                    });
                }
                // Flag_type 10 is built at 355/356 and rekeyed to 369.45/369.46, the highest key
                // of this branch.
                if (lsjb.body_hygz.je_ysf != 0) {
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name="    "+ _list.Where(a=>a.flag_type==10).FirstOrDefault().mc,field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=355},
                        new DataSourceModel {name=(lsjb.body_hygz.je_ysf.Digit(_je_digit)).ToString(),field="dynamic",width=(int)(rowwidth*0.45),textalign=2,sort=356},
                    });
                }
                // The new key is 369.2 + (old − 330) / 100. For example, 331 → 369.21 and 356 →
                // 369.46. Dividing by 100 squeezes a 25-point build range into 0.26, so the rows
                // stay above the member-level keys ending at 369.2 and below the divider at 370.
                data.Skip(hygzstart).ToList().ForEach(a => a.sort = 369.2 + (a.sort - 330) / 100);
            }

            // Payment-in keys start at 1000, above every other key except the closing row at
            // 10000. They therefore print after the 备用金 pair (380/390) and before that last row.
            int index = 1000;
            //构建支付方式
            foreach (var pay in _list.OrderBy(a=>a.sort_id)) {
                // Selects the _body entries whose id_pay equals this payment type's id. The Where
                // query is re-run by each Sum that reads it.
                var items= _body.Where(t => t.id_pay == pay.id);
                // A payment type whose processed total is zero adds no rows. index still advances
                // by 10 below, so keys depend on position in sort_id order rather than on how many
                // types printed.
                if (items.Sum(a=>a.je).Digit(_je_digit) != 0) {
                    // The caption takes index and then increments it, so the amount gets the next
                    // value. The first type in sort_id order gets 1000/1001. The caption is pay.mc
                    // plus 缴款, added after the translation pass. Its amount shows only when showje
                    // is below 1.
                    data.AddRange(new List<DataSourceModel>() {
                        new DataSourceModel {name=pay.mc+"缴款",field="je_qm",width=(int)(rowwidth*0.45),sort=index++},
                        pay.flag_type==1? new DataSourceModel {name=(showje< 1?items.Sum(a=>a.je).Digit(_je_digit).ToString():"***"),field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=index}
                        : new DataSourceModel {name=(showje< 1?items.Sum(a=>a.je).Digit(_je_digit).ToString():"***"),field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=index}
                    });
                }
                // Trace with types A (nonzero), B (zero) and C (nonzero): A gets 1000/1001 and
                // index becomes 1011; B adds nothing and index becomes 1021; C gets 1021/1022.
                index+=10;
            }
            //读取本地参数
            var list = new Ts_LocalBLL().Get();

            //开启促销优惠打印时追加活动优惠
            if (list.FirstOrDefault(a => a.bm == "jb_print_hangandpromote_yh")?.value == "1") {

                // Runs only when the local setting with bm jb_print_hangandpromote_yh has the
                // value "1"; a missing entry yields null and fails the test. The je_yhtotal_1
                // amount at 170.4 lands right after the 手工优惠 caption at 170.3 and fills its value
                // cell. 活动优惠 and the je_yhtotal_2 amount follow at 170.5/170.6, before the divider
                // at 171.
                data.AddRange(new List<DataSourceModel>() {
                    new DataSourceModel {name=((lsjb.head.je_yhtotal_1.Digit(_je_digit)).ToString()),field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=170.4},
                    new DataSourceModel {name="活动优惠",field="je_ys",width=(int)(rowwidth*0.45),textalign=0,sort=170.5},
                    new DataSourceModel {name=(showje < 1? lsjb.head.je_yhtotal_2.Digit(_je_digit).ToString():"***"),field="je_yh",width=(int)(rowwidth*0.45),textalign=2,sort=170.6},
                });
            }
            // Renders rows in ascending sort order. LINQ OrderBy is stable, so rows with equal
            // keys keep the order in which they were added to data, and several ties above rely on
            // that. Each row becomes one Label, added to canvas in this order.
            foreach (var item in data.OrderBy(t => t.sort)) {
                // A fresh Label is created per row; the ones from a previous call were cleared
                // from canvas at the start.
                Label xp_line_bad = new Label();
                // A width of 0 means full row width (300 pixels). The 20-pixel height is
                // provisional and is replaced by the measured height a few lines down.
                xp_line_bad.Size = new Size(item.width != 0 ? item.width : rowwidth, 20);
                // Zero margin adds no spacing around labels, so two 135-pixel cells total exactly
                // 270 pixels within the 300-pixel row.
                xp_line_bad.Margin = new Padding(0);
                // A font size of 0 falls back to 14; sizes are in pixels because of
                // GraphicsUnit.Pixel, so the heading and shop name rows set to 20 render larger
                // than the rest.
                xp_line_bad.Font = new Font(Utility.PublicUtil.DefaultFontName, item.fontsize != 0 ? item.fontsize : 14, FontStyle.Regular, GraphicsUnit.Pixel);
                // Every row uses the same dark grey, RGB 51, 51, 51.
                xp_line_bad.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                // textalign 0 maps to left, 1 to centre and any other value to right; amount cells
                // use 2 to right-align their figures against the left-aligned captions.
                xp_line_bad.TextAlign = item.textalign == 0 ? ContentAlignment.MiddleLeft : (item.textalign == 1 ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight);
                // The Name is "xp_" plus the row's field, so many labels share a name. For
                // example, every payment amount becomes xp_dynamic and many summary amounts become
                // xp_je_yh.
                xp_line_bad.Name = "xp_" + item.field;
                xp_line_bad.Text = item.name;
                var word = xp_line_bad.Text;
                // Measures the label's text in the label's own font and keeps only the height of
                // the returned size.
                var strsize = this.CreateGraphics().MeasureString(word, xp_line_bad.Font);
                // Rounds the measured height to whole pixels, so each label is as tall as its
                // text: the 20-pixel heading rows come out taller than the 14-pixel rows.
                xp_line_bad.Height = (int)Math.Round(strsize.Height);
                // Labels are added in sort order; where they appear on screen depends on how
                // canvas arranges its child controls.
                canvas.Controls.Add(xp_line_bad);
            }

        }


    }
}
