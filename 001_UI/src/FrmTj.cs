using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using UI.Properties;
using Utility;
using Utility.Controls;

namespace UI
{
    public partial class FrmTj : FormBase
    {
        private int _categoryCount; // 分类总数
        private int _categorySize; // 分类分页大小
        private int _categoryIndex; // 分类分页索引
        private string _categoryId = string.Empty; // 选中分类
        private int _categoryChildCount; // 子分类总数
        private int _categoryChildSize; // 子分类分页大小
        private int _categoryChildIndex; // 子分类分页索引

        private List<Tb_Spfl> _child_sps = new List<Tb_Spfl>();
        private List<Tb_Spfl> _list; //所有分类

        private int _goodsCount; // 商品总数
        private int _goodsSize; // 商品分页大小
        private int _goodsIndex; // 商品分页索引
        private int _pageindex; //页码
        private int _pagesize = 8; // 每页条数
        private List<LsTableLine> headList;//订单表头

        private List<LineTJ> _lines = new List<LineTJ>();
        private LineTJ _line = new LineTJ();
        private Tb_Role_Dataauthority _role_Dataauthoritie = new Tb_Role_Dataauthority();
        private Tb_Role_Dataauthority _role_Dataauthoritie_ml = new Tb_Role_Dataauthority();
        private Utility.FrmKeyboardNew frmKeyboard;
        bool aotusize = true;//根据屏幕自适应
        private BLL.SearchGoodsBLL searchGoodsBLL = new BLL.SearchGoodsBLL();
        private decimal _sz_max = 1000000;
        private Ts_LocalBLL _localBLL = new Ts_LocalBLL();
        private Ts_ParmBLL _ts_parmBLL = new Ts_ParmBLL();
        private Tb_ShopBLL _tb_shopbll = new Tb_ShopBLL();
        private Tb_ShopspBLL _tb_shopspbll = new Tb_ShopspBLL();
        Tb_Shop shop_master = new Tb_Shop();
        private BLL.Tb_Sp_Pic_InitBLL _tb_Sp_Pic_InitBLL = new BLL.Tb_Sp_Pic_InitBLL();
        private bool isshowjh = true;
        private bool isshowml = true;//是否显示毛利
        private string base_cp_autosearch = "0";
        private bool first = true;

        public FrmTj()
        {
            InitializeComponent();
        }

        private void FrmSellout_Load(object sender, EventArgs e)
        {
            var shop = _tb_shopbll.GetItem();
            shop_master = _tb_shopbll.GetItem_flag_type("1");
            bool isshow = false;
            if (shop.flag_type != 1)
            {
                 isshow = new Ts_ParmBLL().Get("sp_update_shopspzdj") == "1";
                if (isshow)
                {
                    PnlHead.Width = 760;
                }
            }
            #region 添加表头

            _role_Dataauthoritie = new GrantBLL().Dataauthority("authority_dj_jh").FirstOrDefault();
             _role_Dataauthoritie_ml = new GrantBLL().Dataauthority("authority_ml").FirstOrDefault();
            isshowjh = !(_role_Dataauthoritie != null && _role_Dataauthoritie.flag_delete == "0") && !(_role_Dataauthoritie_ml != null && _role_Dataauthoritie_ml.flag_delete == "0");
            headList = new List<LsTableLine>
            {
                new LsTableLine { xh = "1", isshow = false, isedit = false, key = "序", val = "xh", width_rate = 1,align = 0 },
                new LsTableLine { xh="2",isshow = true,isedit = false, key = "名称/条码", val = "mc_desc", width_rate = 25,align = 0 },
                new LsTableLine { xh="3",isshow = true,isedit = false, key = "单位", val = "dw",width_rate = 8  ,align = 1},
                new LsTableLine { xh="4",isshow = true,isedit = false, key = "原零售价", val = "dj_ls",width_rate = 12 ,align = 2},
                new LsTableLine { xh="5",isshow = true,isedit = true, key = "新零售价", val = "dj_ls_new", width_rate = 12,align = 2 },
                new LsTableLine { xh="6",isshow = true,isedit = false, key = "原会员价", val = "dj_hy",width_rate = 12 ,align = 2},
                new LsTableLine { xh="7",isshow = true,isedit = true, key = "新会员价", val = "dj_hy_new", width_rate = 12,align = 2 },
                new LsTableLine { xh="8",isshow = isshowjh,isedit = false, key = "进货价", val = "dj_jh", width_rate = isshowjh?12:0,align = 2 },
                new LsTableLine { xh="9",isshow = isshowjh,isedit = false, key = "毛利", val = "dj_ml", width_rate = isshowjh ? 12 : 0,align = 2 },
                new LsTableLine { xh="10",isshow = isshow,isedit = false, key = "总部指导价", val = "dj_ls_zd",width_rate = isshow?15:0,align = 2 },
                new LsTableLine { xh="11",isshow = false,isedit = false, key = "dj_ls_new_last", val = "dj_ls_new_last" ,width_rate = 1,align = 1},
                new LsTableLine { xh="12",isshow = false,isedit = false, key = "dj_hy_new_last", val = "dj_hy_new_last",width_rate = 1 ,align = 1},
                new LsTableLine { xh="13",isshow = true,isedit = false, key = "", val = "delete_row" ,width_rate = 2,align = 1},
            };
            ucDataGridView1.InitData(headList, false);
            ucDataGridView1.TransfEvent_CellClick += UcDataGridView1_TransfEvent_CellClick;
            ucDataGridView1.TransfEvent_CellEndEdit += UcDataGridView1_TransfEvent_CellEndEdit;
            ucDataGridView1.TransfEvent_CellPainting += UcDataGridView1_TransfEvent_CellPainting;
            ucDataGridView1.TransfEvent_CellValidating += UcDataGridView1_TransfEvent_CellValidating;
            BindHead(headList);
            #endregion

            this._list = new Tb_SpflBLL().GetList();

            this.BindCategory("catepanel0");
            this.Previous.MouseDown += (o, ee) => { this.GoodsPage_MouseDown("PREVIOUS"); };
            this.Next.MouseDown += (o, ee) => { this.GoodsPage_MouseDown("NEXT"); };

            BindData();

            decimal _t;
            if (decimal.TryParse(new ParamController().GetParam("sz_max"), out _t))
            {
                _sz_max = _t;
            }

            txbFoodName.Focus(); //开启文本框焦点
            string update_cc = _localBLL.GettUIIni("update_cc");
            if (string.IsNullOrEmpty(update_cc))
            {
                update_cc = _localBLL.Get().Where(t => t.bm == "update_cc").FirstOrDefault()?.value;
            }
            if (!string.IsNullOrEmpty(update_cc))
            {
                ck_updatedj_cc.Checked = update_cc == "1" ? true : false;
            }
            base_cp_autosearch = new BLL.Ts_LocalBLL().Get().Where(a => a.bm == "base_cp_autosearch")?.FirstOrDefault()?.value;
        }
        /// <summary>
        /// 表头
        /// </summary>
        /// <param name="headList"></param>
        private void BindHead(List<LsTableLine> headList)
        {
        }
        public void BuildBody(List<LineTJ> lines)
        {
            int index = 1;
            foreach (var item in lines.OrderBy(t => t.xh))
            {
                item.xh = index;
                item.sl = item.sl.Digit(_sl_digit);
                item.dj_jh = item.dj_jh.Digit(_dj_digit);
                item.dj_ls = item.dj_ls.Digit(_dj_digit);
                item.dj_hy = item.dj_hy.Digit(_dj_digit);
                //原价 处理
                item.dj_ls_new_last = item.dj_ls.Digit(_dj_digit);
                item.dj_hy_new_last = item.dj_hy.Digit(_dj_digit);
                item.mc_desc = index + "." + item.mc + "\r\n" + item.barcode;
                index++;
            }

            ucDataGridView1.flpLines.DataSource = null;
            if (lines != null && lines.Count > 0)
            {
                ucDataGridView1.flpLines.DataSource = lines;
                ucDataGridView1.flpLines.Focus();
                if (ucDataGridView1.flpLines.Rows.Count > _line.xh - 1)
                {
                    int rowindex = Convert.ToInt32(_line.xh - 1);
                    if(rowindex<0)
                    {
                        rowindex = 0;
                    }
                    ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[rowindex].Cells[4];
                }
                else if (ucDataGridView1.flpLines.Rows.Count > 0)
                {
                    ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[4];
                }
            }
        }

        #region 已经迁移 旧版模式弹框
        private void Lsj_new_Leave(object sender, EventArgs e)
        {
            var ctl = sender as Control;
            decimal _d = 0M;
            if (decimal.TryParse(ctl.Text, out _d))
            {
                if (_d > _sz_max)
                {
                    using (var f = new Messages("超过系统最大值" + string.Format("{0:N}", _sz_max), true))
                    {
                        f.ShowDialog(this);
                    }
                    ctl.Focus();
                    ctl.Text = _line.dj_ls.Digit(_dj_digit).ToString();
                    return;
                }
                if (_d < _line.dj_jh && _d != _line.dj_ls)
                {
                    using (var f = new Messages("新零售价小于进价,请重新输入", true))
                    {
                        f.ShowDialog(this);
                    }
                    ctl.Focus();
                    ctl.Text = _line.dj_ls.Digit(_dj_digit).ToString();
                    return;
                }
                if (_d < _line.dj_hy_new)//新零售价<新会员价
                {
                   
                    using (var f = new Messages("新零售价小于新会员价,是否继续？", false, false, "是", "否"))
                    {
                        if (f.ShowDialog(this) != DialogResult.OK)
                        {
                            ctl.Focus();
                            ctl.Text = _line.dj_ls.Digit(_dj_digit).ToString();
                            return;
                        }
                    }
                }


                _line.dj_ls_new = _d;
            }
            else
            {
                using (var f = new Messages("请检查输入金额", true))
                {
                    f.ShowDialog(this);
                }
                ctl.Text = _line.dj_ls.Digit(_dj_digit).ToString();
                ctl.Focus();
                return;
            }
            var panel = ctl.Parent as XPanel;
            if (_line.dj_ls_new != _line.dj_ls)
            {
                ctl.BackColor = Color.FromArgb(245, 254, 253);
                ctl.ForeColor = Color.FromArgb(30, 180, 152);
                panel._BackColor = Color.FromArgb(245, 254, 253);
                panel._BorderColor = Color.FromArgb(30, 180, 152);
            }
        }

        private void Lsj_new_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{tab}");
            }
            //只输入数字和小数点
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                e.Handled = true;
            }
            if (e.KeyChar == 46)
            {
                e.Handled = false;
            }
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }
        private void Hyj_new_Leave(object sender, EventArgs e)
        {
            var ctl = sender as Control;
            decimal _d = 0M;
            if (decimal.TryParse(ctl.Text, out _d))
            {
                if (_d > _sz_max)
                {
                    using (var f = new Messages("超过系统最大值" + string.Format("{0:N}", _sz_max), true))
                    {
                        f.ShowDialog(this);
                    }
                    ctl.Focus();
                    ctl.Text = _line.dj_hy.Digit(_dj_digit).ToString();
                    return;
                }
                if (_line.dj_ls_new < _d)
                {
                    using (var f = new Messages("新会员价大于新零售价 ,是否继续？", false, false, "是", "否"))
                    {
                        if (f.ShowDialog(this) != DialogResult.OK)
                        {
                            ctl.Focus();
                            ctl.Text = _line.dj_hy.Digit(_dj_digit).ToString();
                            return;
                        }
                    }
                }

                _line.dj_hy_new = _d;
            }
            else
            {
                using (var f = new Messages("请检查输入金额", true))
                {
                    f.ShowDialog(this);
                }
                ctl.Text = _line.dj_hy.Digit(_dj_digit).ToString();
                ctl.Focus();
                return;
            }
            var panel = ctl.Parent as XPanel;
            if (_line.dj_hy_new != _line.dj_hy)
            {
                ctl.BackColor = Color.FromArgb(245, 254, 253);
                ctl.ForeColor = Color.FromArgb(30, 180, 152);
                panel._BackColor = Color.FromArgb(245, 254, 253);
                panel._BorderColor = Color.FromArgb(30, 180, 152);
            }
        }

        private void hyj_new_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{tab}");
            }
            //只输入数字和小数点
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                e.Handled = true;
            }
            if (e.KeyChar == 46)
            {
                e.Handled = false;
            }
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }

        private void Lsj_new_Enter(object sender, EventArgs e)
        {
            (sender as TextBox).SelectAll();
            var ctl = sender as Control;
            string name = ctl.Name;
            Control pctl = null;
            if (ctl.Parent.Parent.Name == "content")
            {
                pctl = ctl.Parent.Parent;
            }
            var flag = pctl.Parent.Controls.Find<Label>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(247, 125, 76));
            if (flag != null) flag.BackColor = Color.Transparent;
            pctl.Controls.Find("falg", true).FirstOrDefault().BackColor = Color.FromArgb(247, 125, 76);
            var line = pctl.Tag as LineTJ;
            _line = line;
        }
        private void Line_MouseClick(object sender, MouseEventArgs e)
        {
            var ctl = sender as Control;
            string name = ctl.Name;
            Control pctl = null;
            if (ctl.Parent.Parent.Name == "content")
            {
                pctl = ctl.Parent.Parent;
            }
            else if (ctl.Parent.Name == "content")
            {
                pctl = ctl.Parent;
            }

            if (pctl == null)
            {
                return;
            }
            var flag = pctl.Parent.Controls.Find<Label>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(247, 125, 76));
            if (flag != null) flag.BackColor = Color.Transparent;
            pctl.Controls.Find("falg", true).FirstOrDefault().BackColor = Color.FromArgb(247, 125, 76);
            var line = pctl.Tag as LineTJ;
            _line = line;

        }
        #endregion
        private void BindData()
        {
            this.BuildBody(this._lines);
        }

        /// <summary>
        /// 初始化分类
        /// </summary>
        public void BindCategory(string panelname = "catepanel0", List<Tb_Spfl> list = null, bool isClear = false)
        {
            this._categoryChildSize = this._categorySize = new CateBuild(aotusize).Build(this.flowLayoutPanel1, isClear);
            this._list = new Tb_SpflBLL().GetList();
            var _temp = list;
            if (list == null)
            {
                list = this._list.Where(t => t.id_father == "0").OrderBy(t => t.sort_id).ToList();
                _temp = list.Skip(_categoryIndex * _categorySize).Take(_categorySize).ToList();
                this._categoryCount = list.Count;
            }
            var panel = this.flowLayoutPanel1.Controls.Find(panelname, false).FirstOrDefault();
            if (panel == null)
                return;
            var panels = panel.Controls.Find<Panel>(true);
            var prev = panel.Controls.Find("categoryPrevious", true)?.FirstOrDefault();
            var next = panel.Controls.Find("categoryNext", true)?.FirstOrDefault();

            prev.MouseDown -= CategoryPage_MouseDown;
            next.MouseDown -= CategoryPage_MouseDown;
            prev.MouseDown += CategoryPage_MouseDown;
            next.MouseDown += CategoryPage_MouseDown;
            for (var i = 0; i < panels.Count; i++)
            {
                Tb_Spfl cate = null;
                if (_temp.Count > i)
                    cate = _temp[i];

                var xpanel = panels[i];
                var label = xpanel.Controls.Find<Label>(true).FirstOrDefault();
                if (panelname == "catepanel0")
                {
                    xpanel.BackColor = Color.FromArgb(83, 87, 105);
                }
                else
                {
                    xpanel.BackColor = Color.FromArgb(104, 134, 154);
                }
                if (cate == null)
                {
                    label.Text = "";
                    label.Tag = null;
                    continue;
                }
                if (cate.id == "-1")
                {
                    xpanel.BackColor = Color.FromArgb(254, 173, 6);
                }
                xpanel.Tag = cate;
                if (label != null)
                {
                    label.Text = cate?.mc;
                    label.Tag = cate;
                    label.MouseDown -= Category_MouseDown;
                    label.MouseDown += Category_MouseDown;
                    if (i == 0 && panelname == "catepanel0")
                    {
                        if (cate.id != "-1")
                        {
                            this.Category_MouseDown(label, null);
                        }
                        _categoryId = cate.id;
                    }
                }
            }
        }

        /// <summary>
        /// 绑定分类事件
        /// </summary>
        private void Category_MouseDown(object sender, MouseEventArgs e)
        {
            var label = (Label)sender;
            var panel = (Panel)label.Parent;
            if (label.Tag == null)
                return;
            var ctl = label.Parent.Parent;
            if (label.Tag != null && (label.Tag as Tb_Spfl).id == "-1")
            {
                using (FrmAddShopSpfl f = new FrmAddShopSpfl())
                {
                    f.ShowDialog();
                }
                return;
            }
            if (ctl.Name == "catepanel0")
            {
                Panel flag0 = ctl.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(252, 95, 106));
                if (flag0 != null)
                    flag0.BackColor = Color.FromArgb(83, 87, 105);
                panel.BackColor = Color.FromArgb(252, 95, 106);
            }
            else
            {
                Panel flag1 = ctl.Controls.Find<Panel>(true).FirstOrDefault(t => t.BackColor == Color.FromArgb(244, 164, 159));
                if (flag1 != null)
                    flag1.BackColor = Color.FromArgb(104, 134, 154);
                panel.BackColor = Color.FromArgb(244, 164, 159);
            }
            if (label.Tag != null)
            {
                var tb_Shop = label.Tag as Tb_Spfl;
                _categoryId = tb_Shop.id;
                var tb_Spfls = new List<Tb_Spfl>();
                tb_Spfls = getChildList(tb_Shop.id, tb_Spfls);
                if (tb_Spfls.Count() > 0 && tb_Shop.id_father == "0")
                {
                    this._categoryChildSize = tb_Spfls.Count;
                    this._categoryChildIndex = 0;
                    _categoryChildCount = tb_Spfls.Count();
                    this.BindCategory("catepanel1", tb_Spfls);
                }
                else if (tb_Shop.id_father == "0")
                {
                    this._categoryChildIndex = 0;
                    this._categoryChildSize = 0;
                    _categoryChildCount = 0;
                    this.BindCategory("catepanel1", new List<Tb_Spfl>());
                }
                this._goodsIndex = 0;
                this._child_sps = tb_Spfls;

                this.BindGoods();
            }
        }
        /// <summary>
        /// 分类分页事件
        /// </summary>
        private void CategoryPage_MouseDown(object sender, MouseEventArgs e)
        {
            var ctl = sender as Control;
            if (ctl.Parent.Name == "catepanel0")
            {
                if ((sender as Control).Name == "categoryPrevious")
                {
                    if (_categoryIndex < 1)
                        return;

                    _categoryIndex--;
                }
                else
                {
                    var isPage = (this._categoryCount + this._categorySize - 1) / this._categorySize;
                    if (_categoryIndex == isPage - 1)
                        return;

                    _categoryIndex++;
                }
                this._categoryId = null;
                this._goodsIndex = 0;
                this.BindCategory("catepanel0");
            }
            else if (ctl.Parent.Name == "catepanel1")
            {
                var tb_Spfls = new List<Tb_Spfl>();
                var spfl = _categoryId;
                spfl = getspfl_father(spfl);
                tb_Spfls = getChildList(spfl, tb_Spfls);
                if ((sender as Control).Name == "categoryPrevious")
                {
                    if (_categoryChildIndex < 1)
                        return;

                    _categoryChildIndex--;
                }
                else
                {
                    var isPage = (this._categoryChildCount + this._categoryChildSize - 1) / this._categoryChildSize;
                    if (_categoryChildIndex == isPage - 1)
                        return;


                    _categoryChildIndex++;
                }
                this._goodsIndex = 0;
                tb_Spfls = tb_Spfls.Skip(_categoryChildIndex * _categoryChildSize).Take(_categoryChildSize).ToList();
                this.BindCategory("catepanel1", tb_Spfls);
            }
            setFocus();
        }
        /// <summary>
        /// 分类下商品
        /// </summary>
        public void BindGoods(List<Tb_Shopsp> _temp = null, bool isClear = false)
        {
#if DEBUG
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
#endif
            this._goodsSize = new SpsBuild(aotusize).Build(this.flpGoods, true, "0", isClear);
            List<Tb_Shopsp> shopsps;
            var shopspBLL = new Tb_ShopspBLL();
            if (_temp != null)
            {
                shopsps = _temp ?? new List<Tb_Shopsp>();
            }
            else
            {
                shopsps = shopspBLL.GetListByIdSpfl(_categoryId, _child_sps).ToList();
            }

            this._goodsCount = shopsps.Count;
            var temp = shopsps.Skip(_goodsIndex * _goodsSize).Take(_goodsSize).ToList();
            if (temp == null || temp.Count <= 0)
            {
                notDatatips.Visible = true;
            }
            else
                notDatatips.Visible = false;
            FileInfo[] filesAll = null;
            var imgPath = PublicUtil.PicPath;
            if (Directory.Exists(imgPath))
            {
                DirectoryInfo folder = new DirectoryInfo(imgPath);
                filesAll = folder.GetFiles();
            }
            for (var i = 0; i < this.flpGoods.Controls.Count; i++)
            {
                Tb_Shopsp tb_Shopsp = null;
                if (temp.Count > i)
                    tb_Shopsp = temp[i];
                var ctl = this.flpGoods.Controls[i];
                if (tb_Shopsp == null)
                {
                    ctl.Visible = false;
                    continue;
                }
                ctl.Visible = true;
                ctl.Tag = tb_Shopsp;
                var mc = ctl.Controls.Find("mc", true).FirstOrDefault();
                var dj = ctl.Controls.Find("dj", true).FirstOrDefault();
                var im = ctl.Controls.Find("im", true).FirstOrDefault() as PictureBox;
                var gq = ctl.Controls.Find("gq", true).FirstOrDefault();
                mc.Text = tb_Shopsp.mc ?? "";
                if (im.Visible)
                {
                    try
                    {
                        //提取商品图片
                        FileInfo tmpF = null;
                        if (filesAll != null)
                        {
                            tmpF = filesAll.FirstOrDefault(t => t.Name.Contains(tb_Shopsp.id_sp));
                        }
                        if (tmpF != null)
                            im.Image = StreamUtil.ReadImageFile(tmpF.FullName) ?? Resources.image_default;
                        else
                        {
                            Bitmap bt = _tb_Sp_Pic_InitBLL.GetBitmap(tb_Shopsp.id, tb_Shopsp.mc, Convert.ToInt32(tb_Shopsp.flag_czfs));
                            if (bt != null)
                                im.Image = bt;
                            else
                                im.Image = Resources.image_default;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Info("绑定商品图片异常" + ex.Message);
                    }
                }

                //价格/单位
                dj.Paint -= dj_Paint;
                dj.Paint += dj_Paint;
                dj.Text = tb_Shopsp.dj_ls.Digit(_dj_digit).ToString();
                dj.Text = "";
                //clear child event
                foreach (Control c in ctl.Controls)
                {
                    c.MouseDown -= Goods_MouseDown;
                    c.MouseDown += Goods_MouseDown;
                    c.Tag = tb_Shopsp;
                    foreach (Control cc in c.Controls)
                    {
                        cc.MouseDown -= Goods_MouseDown;
                        cc.MouseDown += Goods_MouseDown;
                        cc.Tag = tb_Shopsp;
                    }
                }
            }
#if DEBUG
            TimeSpan ts = sw.Elapsed;
            Log.Info("获取调价商品时间:" + ts);
#endif
        }
        /// <summary>
        /// 商品列表处理
        /// </summary>
        private void dj_Paint(object sender, PaintEventArgs e)
        {
            Label dj = (Label)sender;
            if (dj.Tag != null)
            {
                var sp = dj.Tag as Tb_Shopsp;
                if (sp != null && sp.dw != "")
                {
                    Rectangle rect = new Rectangle(0, 0, dj.Width, dj.Height);
                    SizeF rect2, rect3;
                    SolidBrush brush = new SolidBrush(dj.ForeColor),
                        brush1 = new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#FF000000"));
                    RectangleF r = new RectangleF(), r1 = new RectangleF();
                    var _dw = sp.dw == "" ? "" : "/" + sp.dw;
                    var _dj = ParamController._money_symbol + sp.dj_ls.Digit(_dj_digit);
                    rect2 = e.Graphics.MeasureString(_dj + _dw, dj.Font);
                    rect3 = e.Graphics.MeasureString(_dj, dj.Font);
                    var _unit = e.Graphics.MeasureString(_dw, dj.Font);
                    r.Size = rect2;
                    r.Location = new PointF(rect.X + (rect.Width - rect2.Width) / 2,
                        rect.Y + (rect.Height - rect2.Height) / 2);
                    r1.Location = new PointF(rect.X + (rect.Width - _unit.Width + rect3.Width) / 2,
                        rect.Y + (rect.Height - rect2.Height) / 2);

                    e.Graphics.DrawString(_dj, dj.Font, brush, r);
                    e.Graphics.DrawString(_dw, dj.Font, brush1, r1);
                }
            }
        }
        /// <summary>
        /// 商品列表分页
        /// </summary>
        private void GoodsPage_MouseDown(string key)
        {
            if (key == "PREVIOUS")
            {
                if (_goodsIndex < 1)
                    return;

                _goodsIndex--;
            }
            else
            {
                var isPage = (this._goodsCount + this._goodsSize - 1) / this._goodsSize;
                if (_goodsIndex == isPage - 1)
                    return;

                _goodsIndex++;
            }
            this.BindGoods();
        }

        /// <summary>
        /// 商品-鼠标菜单事件
        /// </summary>
        private void Goods_MouseDown(object sender, MouseEventArgs e)
        {
            Control ctl;
            if ((ctl = sender as Control) != null)
            {
                Tb_Shopsp line;
                if ((line = ctl.Tag as Tb_Shopsp) != null)
                {
                    SearchValue(line, null);
                    txbFoodName.Text = "";
                }
            }
        }

        /// <summary>
        /// 搜索商品并加入调价列表
        /// </summary>
        /// <param name="model"></param>
        private void SearchValue(Tb_Shopsp model, string str, byte autosearch = 0)
        {
            if (model == null)
            {
                var baseResult = searchGoodsBLL.Search(str);
                if (baseResult.Success)
                {
                    List<Tb_Shopsp> tb_Shopsps;
                    tb_Shopsps = ((List<Tb_Shopsp>)baseResult.Data);
                    tb_Shopsps = tb_Shopsps.Where(a => a.id_sp != "0").ToList();
                    if (tb_Shopsps.Count == 0)
                    {
                        using (var f = new Messages("没找到相关商品", false))
                        {
                            f.ShowDialog();
                        }
                        return;
                    }
                    if (autosearch == 2)
                    {
                        this.BindGoods(tb_Shopsps);
                        return;
                    }
                    if (tb_Shopsps.Count == 1)
                    {
                        if (tb_Shopsps[0].id_sp != "0")
                            model = tb_Shopsps.FirstOrDefault();
                    }
                    else
                    {
                        using (var f = new FrmSearchFood(tb_Shopsps))
                        {
                            f.TransfEvent += (Tb_Shopsp r) =>
                            {
                                model = r;
                            };
                            f.ShowDialog(this);
                            f.Dispose();
                        }
                    }
                    if (model != null)
                    {
                        this.ViewLine(model);
                        return;
                    }
                }
                else
                {
                    if (autosearch == 2)
                    {
                        this.BindGoods(new List<Tb_Shopsp>());
                        return;
                    }
                    using (var f = new Messages("没找到相关商品", false))
                    {
                        f.ShowDialog();
                    }
                }
            }
            else
            {

                this.ViewLine(model);
            }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        private void Refresh_Click(object sender, EventArgs e)
        {
            this.DoWorkAsync((br) =>
            {
                return new DataAsyncBLL().Download();
            }, br =>
            {
                if (br.Success)
                {
                    this.BindData();
                }
                using (var f = new Messages("刷新成功", false))
                {
                    f.ShowDialog();
                }

            }, true, 0);
        }

        private void ViewLine(Tb_Shopsp model)
        {
            //新增
            _line = model.Mapper<LineTJ, Tb_Shopsp>();
            //如果是行内添加 需要为其添加序号
            _line.xh = 1;
            _line.sl = 1;
            _line.dj_ls = model.dj_ls.Digit(_dj_digit);
            _line.dj_ls_new = model.dj_ls.Digit(_dj_digit);
            _line.dj_hy = _line.dj_hy.Digit(_dj_digit);
            _line.dj_hy_new = _line.dj_hy.Digit(_dj_digit);
            _line.rq = DateTime.Now;
            _line.dj_ml = _line.dj_ls_new - _line.dj_jh;
            if (this._lines == null)
            {
                this._lines = new List<LineTJ>();
            }
            var line = this._lines.FirstOrDefault(t => t.id == this._line.id);
            if (line != null)
            {
                _line.xh = line.xh;
            }
            else
            {
                if (_lines != null && _lines.Count > 0)
                {
                    _line.xh = this._lines.Max(t => t.xh) + 1;
                    _line.dj_hy_new = _line.dj_hy;
                    _line.dj_ls_new = _line.dj_ls;
                }
                this._lines.Add(_line);
            }
            this.BuildBody(this._lines);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (txbFoodName.Text == "" && ucDataGridView1.flpLines.RowCount > 0)
                {
                    int rowIndex = ucDataGridView1.flpLines.SelectedCells[0].RowIndex;//SelectedCells[0]表示光标选中的单元格
                    int colIndex = ucDataGridView1.flpLines.SelectedCells[0].ColumnIndex;
                    int cc = ucDataGridView1.flpLines.RowCount;
                    if (colIndex == 4)
                    {
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[rowIndex].Cells[6];
                    }
                    else if (colIndex == 6)
                    {
                        if (rowIndex >= cc - 1)
                        {
                            txbFoodName.Focus();
                        }
                        else
                        {
                            ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[rowIndex + 1].Cells[4];
                        }
                    }

                    return base.ProcessCmdKey(ref msg, keyData);
                }
                Search(txbFoodName.Text);
                txbFoodName.Text = "";
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void xLabel2_Click(object sender, EventArgs e)
        {
            txbFoodName.Focus();
            #region 权限验证
            Model.Enums.BmFunction authority = Model.Enums.BmFunction.DJGL;
            GrantBLL dj = new GrantBLL();
            BaseResult baseResult = dj.IsGrant(authority);
            #endregion
            if (!baseResult.Success && baseResult.Level == ErrorLevel.ViceAdminLogin)
            {
                using (var f = new FrmGrant(authority))
                {
                    if (f.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else if (!baseResult.Success)
            {
                using (var f = new Messages(baseResult.Message.FirstOrDefault(), false))
                {
                    f.ShowDialog();
                }
                return;
            }
            if (_lines == null || _lines.Count == 0)
            {
                return;
            }
            //数据迁移中不允许操作
            if (new ServerMigrationBLL().isserver_migration())
            {
                using (var f = new Messages("正在迁移数据,不允许进行操作", false))
                {
                    f.ShowDialog();
                }
                return;
            }
            var list_spfl = new Tb_SpflBLL().GetList();
            var shop = _tb_shopbll.GetItem();
            var sp_zyd_noupdate_dj = _ts_parmBLL.Get("sp_zyd_noupdate_dj");

            StringBuilder sb = new StringBuilder();
            StringBuilder noupdatename = new StringBuilder();
            StringBuilder spflNotUpdateXh = new StringBuilder();
            List<tb_shopsp_tj> tb_Shopsps = new List<tb_shopsp_tj>();
            foreach (var m in _lines)
            {
                //没调价的商品
                if (m.dj_ls_new == m.dj_ls && m.dj_hy_new == m.dj_hy)
                {

                    ucDataGridView1.flpLines.Focus();
                    if (ucDataGridView1.flpLines.Rows.Count >= m.xh - 1)
                    {
                        int rowindex = Convert.ToInt32(m.xh - 1);
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[rowindex].Cells[4];
                    }
                    else if (ucDataGridView1.flpLines.Rows.Count > 0)
                    {
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[4];
                    }
                    using (var f = new Messages(m.mc + "  " + LangUtil.GetLanguageText("未编辑价格"), true, false, null, null, 5, false))
                    {
                        f.ShowDialog();
                    }
                    return;
                }

                //调价小进价
                if (m.dj_ls_new < m.dj_jh && _ts_parmBLL.Get("sp_ls_min_jh") == "1")
                {
                    ucDataGridView1.flpLines.Focus();
                    if (ucDataGridView1.flpLines.Rows.Count >= m.xh - 1)
                    {
                        int rowindex = Convert.ToInt32(m.xh - 1);
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[rowindex].Cells[4];
                    }
                    else if (ucDataGridView1.flpLines.Rows.Count > 0)
                    {
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[4];
                    }
                    using (var f = new Messages(m.mc + " " + LangUtil.GetLanguageText("新零售价小于进价,不能保存"), true, false, null, null, 5, false))
                    {
                        f.ShowDialog(this);
                    }
                    return;
                }
                //这个商品是门店新建的可以修改零售价 总部建的 是直营门店或者
                if (shop.flag_type == 4 && shop.id != m.id_shop_create && m.dj_ls_new != m.dj_ls)
                {
                    if (sp_zyd_noupdate_dj == "1" && m.flag_czfs == 0 && shop_master.id == m.id_shop_create)
                    {
                        noupdatename.Append(string.Format("{0},", m.xh));
                        continue;
                    }
                    var spfl = list_spfl.FirstOrDefault(a => a.id == m.id_spfl);
                    if (spfl != null)
                    {
                        if (spfl.flag_shop_notupdatedj == 1)
                        {
                            spflNotUpdateXh.Append(string.Format("{0},", m.xh));
                            continue;
                        }
                        bool notupdatedj = false;
                        while (spfl.id_father != "0")
                        {
                            spfl = list_spfl.FirstOrDefault(a => a.id == spfl.id_father);
                            if (spfl != null)
                            {
                                if (spfl.flag_shop_notupdatedj == 1)
                                {
                                    notupdatedj = true;
                                    break;
                                }
                            }
                        }
                        if (notupdatedj)
                        {
                            spflNotUpdateXh.Append(string.Format("{0},", m.xh));
                            continue;
                        }
                    }
                }
                tb_Shopsps.Add(new tb_shopsp_tj { id_shopsp = m.id, dj_ls = m.dj_ls_new, dj_hy = m.dj_hy_new });
                sb.Append(string.Format("编码:{0} 名称:{1} 新单价:{2} 新会员:{3}| ", m.bm, m.mc, m.dj_ls_new, m.dj_hy_new));
            }
            if (noupdatename.ToString().Length > 1)
            {
                var temps = noupdatename.ToString().Substring(0, noupdatename.Length - 1);
                using (var f = new Messages(LangUtil.GetLanguageText("序号") + temps + LangUtil.GetLanguageText("的商品不能修改零售价,原因:直营店不能修改总部建立商品零售价"), true, false, null, null, 5, false))
                {
                    f.ShowDialog(this);
                }
                return;
            }
            //门店的商品不能改零售价
            if (spflNotUpdateXh.ToString().Length > 1)
            {
                var temps = spflNotUpdateXh.ToString().Substring(0, spflNotUpdateXh.Length - 1);
                using (var f = new Messages("序号" + temps + "的商品不能修改零售价,原因:商品分类已设置门店不允许调价", true))
                {
                    f.ShowDialog(this);
                }
                return;
            }
        
            using (var f = new Messages("确定要更新售价吗？", false, false, "确定", "取消"))
            {
                if (f.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }
            this.DoWorkAsync((br) =>
            {
                br = new Tb_ShopspBLL().UpdateShopSpPrice(tb_Shopsps);
                return br;

            }, br =>
            {
                if (br.Success)
                {
                    using (var f = new Messages("价格修改成功", false))
                    {
                        f.ShowDialog();
                    }
                    if (ck_updatedj_cc.Checked)
                    {
                        var local_transfer = new BLL.Ts_LocalBLL().GettUIIni("local_transfer");
                        if (string.IsNullOrEmpty(local_transfer) || local_transfer == "0")
                        {
                            List<JalriMex.CcTool.Model.Tb_Shopsp> list = new List<JalriMex.CcTool.Model.Tb_Shopsp>();
                            var xh = 1;
                            foreach (var m in tb_Shopsps)
                            {
                                var tb_Shopsp = _tb_shopspbll.GetItem(new Hashtable() { { "id", m.id_shopsp } });
                                if (tb_Shopsp != null)
                                {
                                    if (tb_Shopsp.flag_czfs == 1 || tb_Shopsp.flag_czfs == 2)
                                    {
                                        list.Add(new JalriMex.CcTool.Model.Tb_Shopsp()
                                        {
                                            xh = xh++,
                                            check = true,
                                            id = tb_Shopsp.id_sp,
                                            barcode = tb_Shopsp.barcode,
                                            mc = tb_Shopsp.mc,
                                            bm = tb_Shopsp.bm,
                                            dj_ls = Convert.ToDecimal(m.dj_ls),
                                            dj_yj = Convert.ToDecimal(m.dj_ls),
                                            dj_hy = Convert.ToDecimal(m.dj_hy),
                                            zjm = tb_Shopsp.zjm,
                                            dw = tb_Shopsp.dw,
                                            yxq = tb_Shopsp.yxq,
                                            cd = tb_Shopsp.cd,
                                            bz = tb_Shopsp.bz,
                                            id_gys = tb_Shopsp.id_gys,
                                            flag_czfs = tb_Shopsp.flag_czfs,
                                            id_sp = tb_Shopsp.id_sp,
                                            flag_state = tb_Shopsp.flag_state,
                                            gg = tb_Shopsp.gg,
                                            plu = tb_Shopsp.barcode
                                        });
                                    }
                                }
                            }
                            if (list.Count > 0)
                            {
                                MainController mainController = new MainController();
                                var fr = mainController.FrmCCGJ as JalriMex.CcTool.UI.FrmMamager;
                                if (fr != null)
                                {
                                    Log.Info("传秤商品:" + JsonConvert.SerializeObject(list));
                                    fr.Send(list);
                                }
                            }
                            else
                            {
                                using (var f = new Messages("该调价单没有生鲜商品", true))
                                {
                                    f.ShowDialog(this);
                                }
                            }
                        }
                        else

                        {
                            List<string> lineTJs = new List<string>();
                            foreach (var item in _lines)
                            {
                                lineTJs.Add(item.id);
                            }
                            using (var f = new FrmTransfer(lineTJs))
                            {
                                f.ShowDialog(this);
                            }
                        }

                    }
                    //清空调价单
                    _lines.Clear();
                    this.BindData();
                    Log.Info("商品调价 " + sb);
                }
                else
                {
                    using (var f = new Messages("价格修改失败\r\n" + br.Message?.FirstOrDefault(), true))
                    {
                        f.ShowDialog();
                    }
                    Log.Info("价格修改失败\r\n" + br.Message?.FirstOrDefault());
                }

            }, true, 0);
        }

        private void xLabel1_Click(object sender, EventArgs e)
        {
            if (_lines != null && _lines.Count > 0)
            {
                using (var f = new Messages("临时保存成功", false))
                {
                    f.ShowDialog();
                }
            }
        }
        private void label2_Click(object sender, EventArgs e)
        {
            using (var f = new Messages("确定要放弃调价,并清空调价商品列表？", false, false, "确定", "取消"))
            {
                if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    //清空调价单
                    _lines.Clear();
                    this.BindData();
                }
            }
        }
        /// <summary>
        /// 获取二级级下所有子集分类
        /// </summary>
        /// <param name="pId">分类ID</param>
        /// <returns>结果</returns>
        private List<Tb_Spfl> getChildList(string pId, List<Tb_Spfl> reList)
        {
            foreach (Tb_Spfl tb_Spfl in _list)
            {
                if (tb_Spfl.id_father == pId)
                {
                    reList.Add(tb_Spfl);
                    if (ifChilds(tb_Spfl.id))
                    {
                        getChildList(tb_Spfl.id, reList);
                    }

                }
            }
            return reList;

        }
        private bool ifChilds(string pId)
        {
            bool flag = false;
            foreach (Tb_Spfl tb_Spfl in _list)
            {
                if (tb_Spfl.id_father == pId)
                {
                    flag = true;
                    break;
                }

            }
            return flag;
        }
        /// <summary>
        /// 商品新加分类第二层级 设置成第一层级
        /// </summary>
        /// <param name="pId">第二层的Id</param>
        /// <returns></returns>
        private string getspfl_father(string pId)
        {
            var spfl = _list.FirstOrDefault(a => a.id == pId);
            string f_id = spfl.id_father;
            if (f_id != "0")
            {
                Tb_Spfl tb_Spfl = _list.FirstOrDefault(a => a.id == f_id);
                if (tb_Spfl != null)
                {
                    if (tb_Spfl.id_father != "0")
                    {
                        return getspfl_father(tb_Spfl.id_father);
                    }
                    else
                    {
                        return tb_Spfl.id;
                    }
                }

                return pId;
            }
            return pId;
        }
        public void Search(string keyword, byte autosearch = 0)
        {
            if (keyword == "")
            {
                keyword = txbFoodName.Text;
                if (keyword == "")
                {
                    return;
                }
            }
            this.SearchValue(null, keyword, autosearch);
        }
        private void txbFoodName_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txbFoodName))
            {
                searchTips1.Visible = txbFoodName.Text.Length < 1;
            }
        }
        private void searchTips1_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchTips1))
            {
                txbFoodName.Focus();
            }
        }
        private void searchClean1_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchClean1))
            {
                txbFoodName.Text = String.Empty;
            }
        }
        private void txbFoodName_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        #region ucdatagrid2（变量有修改 旧版不用）
        private void lbl_hide_Click(object sender, EventArgs e)
        {
            lbl_show.Visible = true;
            PnlBody.Visible = false;
            PnlHead.Dock = DockStyle.Fill;
            ucDataGridView1.flpLines.Columns.Clear();
            ucDataGridView1.InitData(headList, false);
        }

        private void lbl_show_Click(object sender, EventArgs e)
        {
            lbl_show.Visible = false;
            PnlBody.Visible = true;
            PnlHead.Dock = DockStyle.Left;
            ucDataGridView1.flpLines.Columns.Clear();
            ucDataGridView1.InitData(headList, false);
        }

        private void keyboard_Click(object sender, EventArgs e)
        {
            #region 开启键盘
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmKeyboardNew)
                {
                    (f as FrmKeyboardNew).Visible = !(f as FrmKeyboardNew).Visible;
                    if (f.Parent is FrmTj)
                    {
                        txbFoodName.Focus();
                        return;
                    }
                    break;
                }
            }
            var frmKeyboard = new Utility.FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            frmKeyboard.TopLevel = false;//禁用顶层
            frmKeyboard.TopMost = true;
            frmKeyboard.isautosearch = base_cp_autosearch == "1" ? true : false;
            //父窗口控件添加窗体实例
            this.Controls.Add(frmKeyboard);
            //标签页至于窗口的最前面
            frmKeyboard.BringToFront();
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            int height = Screen.PrimaryScreen.WorkingArea.Height;
            frmKeyboard.Location = new Point((width - frmKeyboard.Width) / 2, height - frmKeyboard.Height - 110);
            frmKeyboard.Show();
            txbFoodName.Focus();
            if (base_cp_autosearch == "1")
            {
                frmKeyboard.TransfEvent += () =>
                {
                    Search("", 2);
                };
            }
            #endregion
        }
        #endregion

        private void ck_base_skbb_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox ck_mendiananquan = sender as CheckBox;
            if (ck_mendiananquan.Checked)
            {
                ck_mendiananquan.Image = Resources.check_on;
            }
            else
            {
                ck_mendiananquan.Image = Resources.check_off;
            }
            _localBLL.SaveUIIni(new Ts_Local { bm = "update_cc", value = ck_mendiananquan.Checked ? "1" : "0" });
        }

        private void flpGoods_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// 删除调价商品功能
        /// </summary>
        private void UcDataGridView1_TransfEvent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //将此键値在字段中删除
                var delBasket = _lines.FirstOrDefault(t => t.xh == Convert.ToInt32(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["xh"].Value));
                if (delBasket != null)
                {
                    _lines.Remove(delBasket);
                    BindData();
                    if (delBasket != null)
                    {
                        if (ucDataGridView1.flpLines.Rows.Count > 0)
                        {
                            if (ucDataGridView1.flpLines.Rows.Count > _line.xh - 1)
                            {
                                int rowindex = Convert.ToInt32(delBasket.xh - 1);
                                ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[rowindex].Cells[4];
                            }
                            else if (ucDataGridView1.flpLines.Rows.Count > 0)
                            {
                                ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[ucDataGridView1.flpLines.Rows.Count - 1].Cells[4];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }
        private void UcDataGridView1_TransfEvent_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                if (e.ColumnIndex == 4 || e.ColumnIndex == 6)
                {
                    Brush brush = new SolidBrush(Color.Red);
                    Brush brush1 = new SolidBrush(Color.FromArgb(51, 51, 51));
                    using (Pen pen = new Pen(brush))
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(242, 242, 242)), e.CellBounds);
                        Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                        RectangleF r = new RectangleF();
                        Font f = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel);
                        SizeF red = e.Graphics.MeasureString("*" + e.Value.ToString(), f);
                        SizeF red1 = e.Graphics.MeasureString("*", f);
                        SizeF black = e.Graphics.MeasureString(e.Value.ToString(), f);
                        RectangleF r1 = new RectangleF();
                        r1.Location = new PointF(rect.X + (rect.Width - red.Width) / 2, rect.Y + (rect.Height - red.Height) / 2);
                        r.Location = new PointF(rect.X + (rect.Width - black.Width + red1.Width) / 2, rect.Y + (rect.Height - red.Height) / 2);
                        e.Graphics.DrawString("*", f, brush, r1);
                        e.Graphics.DrawString(e.Value.ToString(), f, brush1, r);
                    }
                    e.Handled = true;
                    return;
                }
            }
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 4)
                {
                    if (Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_ls"].Value) != Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_ls_new"].Value))
                    {
                        ucDataGridView1.flpLines.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.FromArgb(30, 180, 152);
                    }
                    else
                    {
                        ucDataGridView1.flpLines.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Black;
                    }

                    return;
                }
                if (e.ColumnIndex == 6)
                {
                    if (Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_hy"].Value) != Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_hy_new"].Value))
                    {
                        ucDataGridView1.flpLines.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.FromArgb(30, 180, 152);
                    }
                    else
                    {
                        ucDataGridView1.flpLines.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Black;
                    }
                }
            }
        }
        private void UcDataGridView1_TransfEvent_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == 4)
                    {
                        decimal _d = 0M;
                        if (decimal.TryParse(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_ls_new"].Value.ToString(), out _d))
                        {
                            decimal dj_ls = Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_ls"].Value),
                                dj_hy = Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_hy_new"].Value),
                                dj_jh = Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value),
                                dj_ls_new_last = Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_ls_new_last"].Value);
                            if (_d < 0M)
                            {
                                using (var f = new Messages("零售价不能小于0", true))
                                {
                                    f.ShowDialog();
                                }
                                ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_ls_new"].Value = dj_ls_new_last == 0M ? dj_ls : dj_ls_new_last;
                                return;
                            }
                            if (_d > _sz_max)
                            {
                                using (var f = new Messages("超过系统最大值" + string.Format("{0:N}", _sz_max), true))
                                {
                                    f.ShowDialog(this);
                                }
                                ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_ls_new"].Value = dj_ls_new_last == 0M ? dj_ls : dj_ls_new_last;                                
                                return;
                            }
                            if (_d < dj_jh && _d != dj_ls && _ts_parmBLL.Get("sp_ls_min_jh") == "1")
                            {
                                using (var f = new Messages("新零售价小于进价,请重新输入", true))
                                {
                                    f.ShowDialog(this);
                                }
                                ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_ls_new"].Value = dj_ls;
                                return;
                            }
                            //dj_ls_new_last:代表上一次修改新价
                            if (_d > 0M && _d < dj_hy && dj_ls_new_last != _d)
                            {
                                using (var f = new Messages("新零售价小于新会员价,是否继续？", false, false, "是", "否"))
                                {
                                    if (f.ShowDialog(this) != DialogResult.OK)
                                    {
                                        ucDataGridView1.check_input = false;
                                        ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_ls_new"].Value = dj_ls;
                                        return;
                                    }
                                }
                            }
                            ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_ls_new_last"].Value = _d;
                            //是否展示商品进价，若是直接计算毛利
                            if (isshowml)
                            {
                                ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_ml"].Value = (_d - dj_jh).Digit(_dj_digit);
                            }
                            ucDataGridView1.check_input = true;
                        }
                        else
                        {
                            using (var f = new Messages("输入有误", true))
                            {
                                f.ShowDialog();
                                return;
                            }
                        }
                    }
                    if (e.ColumnIndex == 6)
                    {
                        decimal _d = 0M;
                        if (decimal.TryParse(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_hy_new"].Value.ToString(), out _d))
                        {
                            decimal dj_hy = Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_hy"].Value),
                                dj_ls_new = Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_ls_new"].Value),
                                dj_hy_new_last = Convert.ToDecimal(ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_hy_new_last"].Value);
                            if (_d < 0M)
                            {
                                using (var f = new Messages("会员价价不能小于0", true))
                                {
                                    f.ShowDialog();
                                }
                                ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_hy_new"].Value = dj_hy_new_last == 0M ? dj_hy : dj_hy_new_last;
                                return;
                            }
                            if (_d > _sz_max)
                            {
                                using (var f = new Messages("超过系统最大值" + string.Format("{0:N}", _sz_max), true))
                                {
                                    f.ShowDialog(this);
                                }
                                ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_hy_new"].Value = dj_hy_new_last == 0M ? dj_hy : dj_hy_new_last;
                                return;
                            }
                            if (_d > 0M && dj_ls_new < _d && dj_hy_new_last != _d)
                            {
                                using (var f = new Messages("新会员价大于新零售价,是否继续？", false, false, "是", "否"))
                                {
                                    if (f.ShowDialog(this) != DialogResult.OK)
                                    {
                                        ucDataGridView1.check_input = false;
                                        ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_hy_new"].Value = dj_hy;
                                        return;
                                    }
                                }
                            }
                            ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_hy_new_last"].Value = _d;
                            ucDataGridView1.check_input = true;
                        }
                        else
                        {
                            using (var f = new Messages("输入有误", true))
                            {
                                f.ShowDialog();
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }
        private void UcDataGridView1_TransfEvent_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {


        }
        #region 此方法是为了页面聚焦
        /// <summary>
        /// 此方法是为了页面聚焦
        /// </summary>
        public void setFocus()
        {
            if (txbFoodName != null && !txbFoodName.Focused)
            {
                Log.Info("此时未捕获到焦点则使程序重新获得焦点..");
                txbFoodName.Focus();//获取焦点
            }
        }
        #endregion
        /// <summary>
        /// t调价 拆分过来的
        /// </summary>
        /// <param name="id"></param>
        public void getTjorder(string id)
        {
            this.DoWorkAsync(br =>
            {
                br = _tb_shopspbll.GetZBShopspLsTj(id);
                if (br.Success)
                {
                    var resultList = JsonConvert.DeserializeObject<List<Td_Sp_Tj_2>>(br.Data.ToString());
                    _lines.Clear();
                    var xh = 1;
                    foreach (var m in resultList)
                    {
                        var ls_sp = _tb_shopspbll.GetItem(new { id = m.id_sp });
                        if (ls_sp != null)
                        {
                            //新增
                            LineTJ line = ls_sp.Mapper<LineTJ, Tb_Shopsp>();
                            //如果是行内添加 需要为其添加序号
                            line.xh = xh++;
                            line.sl = 1;
                            line.dj_ls_new = m.dj_ls.Digit(_dj_digit);
                            line.dj_hy_new = m.dj_hy.Digit(_dj_digit);
                            line.rq = DateTime.Now;
                            line.dj_ml = line.dj_ls_new - line.dj_jh;
                            _lines.Add(line);
                        }
                    }
                }
                return br;
            }, br =>
            {
                if (br.Success && br.Data != null)
                {
                    this.BindData();
                    lbl_hide_Click(null, null);
                    return;
                }
                else if (!br.Success)
                {
                    using (var f = new Messages("获取调价单失败\r\n" + br.Message?.FirstOrDefault(), true))
                    {
                        f.ShowDialog();
                    }
                }

            }, true, 0);
        }
    }
}
