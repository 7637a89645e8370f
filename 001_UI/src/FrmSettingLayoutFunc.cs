/*
 * Edits the function-area settings: a list of function buttons, each with a name, a visibility
 * flag and a sort number, plus the button count, spacing and font size shown in a scaled preview
 * column. On load it fills in or migrates the list held by the passed fun_area object and sorts it
 * by sort_num. It then builds one hidden table row per item in container and fills the rows in
 * index order, and bindUI builds the preview labels in xFlowLayoutPanel1. The +/- buttons and
 * Leave handlers keep the three numeric text boxes inside fixed ranges and restyle the preview
 * labels. Saving reads the rows back into fun_area.items in place, raises TransfEvent and
 * redirects to the layout list page, while Exit redirects without saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Model.Other;
using Utility;

namespace UI
{
    public partial class FrmSettingLayoutFunc : FormBase
    {
        #region 页面构造函数及相关函数

        /// <summary>
        /// The caller's settings object; load and save mutate it directly, so anyone holding the
        /// same reference sees the changes.
        /// </summary>
        Model.Other.fun_area _fun_area;
        /// <summary>
        /// Only passed on to the FrmSettingLayoutLs created when leaving this page.
        /// </summary>
        string _jsonname = "";
        /// <summary>
        /// Number of table rows BuildBody creates; it is set from the list count after the load
        /// adjustments, so each item gets exactly one row.
        /// </summary>
        int _bodysize;//表格行数
        public delegate void TransfDelegate();
        /// <summary>
        /// Raised only after a save has written the new values into _fun_area.
        /// </summary>
        public event TransfDelegate TransfEvent;  //需传值委托声明
        bool first = true;
        /// <summary>
        /// Set when a sort text box gains focus and consumed on the next MouseUp, so the first
        /// click into a box selects its whole number. All rows share this one flag.
        /// </summary>
        bool _state_textBox1_selectAll = false;  //textbox是否全选
        public FrmSettingLayoutFunc(Model.Other.fun_area fun_area, string jsonname)
        {
            InitializeComponent();
            Name = "FrmSettingLayoutFunc";
            _fun_area = fun_area;
            _jsonname = jsonname;
        }

        /// <summary>
        /// Holds the last keyboard form this page opened; keyboards are closed by scanning
        /// Application.OpenForms, not through this field.
        /// </summary>
        Utility.FrmKeyboardNew frmKeyboard;

        #endregion

        //--------------------------------------------------

        #region 页面事件处理

        //返回
        private void Exit_Click(object sender, EventArgs e)
        {
            // Closes the first open FrmKeyboardNew, so the on-screen keyboard does not stay up
            // after the page changes; the break stops after one.
            foreach (Form v in System.Windows.Forms.Application.OpenForms)
            {
                if (v is FrmKeyboardNew)
                {
                    v.Close();
                    break;
                }
            }
            // New FrmSetting and FrmSettingLayoutLs instances go into the static MainController
            // fields before the redirect, so the list page is rebuilt from _jsonname. Nothing on
            // this path writes the edits back to _fun_area.
            var main = new MainController();
            MainController._FrmSetting = new FrmSetting();
            MainController._FrmSettingLayoutLs = new FrmSettingLayoutLs(this._jsonname, null);
            main.FrmMain.Redirect(main.FrmSettingLayoutLs);
            // The form disposes itself after the redirect, so none of its controls should be used
            // after this line.
            base.Dispose();
        }

        //页面加载
        private void FrmUISetting_Load(object sender, EventArgs e)
        {
            // An empty list is replaced by a full default set, all visible. Some defaults share a
            // sort_num (14, 21), and the OrderBy below is stable, so tied items keep this order.
            // These names are stored untranslated, because only the else branch runs LangUtil over
            // them.
            if (_fun_area.items.fun_list.Count <= 0)  //如果为空，则加载默认值
            {
                _fun_area.items.fun_list = new List<fun_area_fun_list>()   //默认值
                {
                        new fun_area_fun_list(){fun_name ="加",sort_num=1,visible="1" },
                        new fun_area_fun_list(){fun_name ="减",sort_num=2,visible="1" },
                        new fun_area_fun_list(){fun_name ="数量",sort_num=3,visible="1" },

                        new fun_area_fun_list(){fun_name ="赠送",sort_num=4,visible="1" },
                        new fun_area_fun_list(){fun_name ="删除",sort_num=5,visible="1" },
                        new fun_area_fun_list(){fun_name ="改价",sort_num=6,visible="1" },

                        new fun_area_fun_list(){fun_name ="折扣",sort_num=7,visible="1" },

                        new fun_area_fun_list(){fun_name ="清空",sort_num=10,visible="1" },
                        new fun_area_fun_list(){fun_name ="挂单",sort_num=11,visible="1" },
                        new fun_area_fun_list(){fun_name ="优惠",sort_num=12,visible="1" },

                        new fun_area_fun_list(){fun_name ="退货",sort_num=13,visible="1" },
                        new fun_area_fun_list(){fun_name ="弹钱箱",sort_num=14,visible="1" },
                        new fun_area_fun_list(){fun_name ="补打小票",sort_num=15,visible="1" },

                        new fun_area_fun_list(){fun_name ="交班",sort_num=16,visible="1" },
                        new fun_area_fun_list(){fun_name ="打预包装",sort_num=17,visible="1" },
                        new fun_area_fun_list(){fun_name ="商品查询",sort_num=18,visible="1" },

                        new fun_area_fun_list(){fun_name ="新增商品",sort_num=19,visible="1" },
                        new fun_area_fun_list(){fun_name ="标签打印",sort_num=20,visible="1" },

                        new fun_area_fun_list(){fun_name ="待核销单据",sort_num=14,visible="1" },

                        new fun_area_fun_list(){fun_name ="传秤",sort_num=21,visible="1" },
                        new fun_area_fun_list(){fun_name ="快速传秤",sort_num=21,visible="1" },
                        new fun_area_fun_list(){fun_name ="查库存",sort_num=22,visible="1" },
                        new fun_area_fun_list(){fun_name ="写卡",sort_num=23,visible="1" },

                        new fun_area_fun_list(){fun_name ="寄货",sort_num=24,visible="1" },
                        new fun_area_fun_list(){fun_name ="取货",sort_num=25,visible="1" },
                        new fun_area_fun_list(){fun_name ="不促销",sort_num=26,visible="1" },

                        new fun_area_fun_list(){fun_name ="练习模式",sort_num=27,visible="1" },
                        new fun_area_fun_list(){fun_name ="抖音团购券核销",sort_num=28,visible="1" },
                };
            }
            else
            {
                // Migration for stored lists: it renames legacy entries and appends missing
                // functions with fixed sort numbers, so lists saved before those functions existed
                // still show them.
                if (_fun_area.items.fun_list.Count > 0)
                {
                    // Only the first entry with the old name is renamed.
                    if (_fun_area.items.fun_list.Where(a => a.fun_name == "打标签").Count() > 0)
                        _fun_area.items.fun_list.Where(a => a.fun_name == "打标签").FirstOrDefault().fun_name = "打预包装";
                }
                if (_fun_area.items.fun_list.Count > 0)
                {
                    // The entry is added only if none of the older name, the current name or its
                    // translation is present, so a translated list does not get a second copy.
                    if (_fun_area.items.fun_list.Where(a => a.fun_name == "交易异常" || a.fun_name == "待核销单据" || a.fun_name == LangUtil.GetLanguageText("待核销单据")).Count() == 0)
                    {
                        _fun_area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "待核销单据", sort_num = 14, visible = "1" });
                    }
                }
                if (_fun_area.items.fun_list.Where(a => a.fun_name == "查库存" || a.fun_name == LangUtil.GetLanguageText("查库存")).Count() == 0)    //加入查库存功能点
                {
                    _fun_area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "查库存", sort_num = 22, visible = "1" });
                }
                if (_fun_area.items.fun_list.Where(a => a.fun_name == "写卡" || a.fun_name == LangUtil.GetLanguageText("写卡")).Count() == 0)  //加入写卡功能点
                {
                    _fun_area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "写卡", sort_num = 23, visible = "1" });
                }
                if (_fun_area.items.fun_list.Where(a => a.fun_name == "寄货" || a.fun_name == LangUtil.GetLanguageText("寄货")).Count() == 0)  //加入寄货功能点
                {
                    _fun_area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "寄货", sort_num = 24, visible = "1" });
                }
                if (_fun_area.items.fun_list.Where(a => a.fun_name == "取货" || a.fun_name == LangUtil.GetLanguageText("取货")).Count() == 0)  //加入取货功能点
                {
                    _fun_area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "取货", sort_num = 25, visible = "1" });
                }
                if (_fun_area.items.fun_list.Where(a => a.fun_name == "不促销" || a.fun_name == LangUtil.GetLanguageText("不促销")).Count() == 0)  //加入不促销功能点
                {
                    _fun_area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "不促销", sort_num = 26, visible = "1" });
                }
                if (_fun_area.items.fun_list.Where(a => a.fun_name == "练习模式" || a.fun_name == LangUtil.GetLanguageText("练习模式")).Count() == 0)  //加入练习模式功能点
                {
                    _fun_area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "练习模式", sort_num = 27, visible = "1" });
                }
                if (_fun_area.items.fun_list.Where(a => a.fun_name == "抖音团购券核销" || a.fun_name == LangUtil.GetLanguageText("抖音团购券核销")).Count() == 0)  //加入团购券核销功能点
                {
                    _fun_area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "抖音团购券核销", sort_num = 28, visible = "1" });
                }
                if (_fun_area.items.fun_list.Where(a => a.fun_name == "快速传秤" || a.fun_name == LangUtil.GetLanguageText("快速传秤")).Count() == 0)    //加入快速传秤功能点
                {
                    _fun_area.items.fun_list.Add(new fun_area_fun_list() { fun_name = "快速传秤", sort_num = 21, visible = "1" });
                }
                // This rename runs after the checks above, which already counted the old name as
                // present, so no duplicate was appended.
                var mlist = _fun_area.items.fun_list.FirstOrDefault(a => a.fun_name == "交易异常");
                if (mlist != null) { mlist.fun_name = "待核销单据"; }
                // Every name is translated in place; this happens only for lists that were not
                // empty on load.
                _fun_area.items.fun_list.Foreach(a => { a.fun_name = LangUtil.GetLanguageText(a.fun_name); });
            }
            // A new sorted list is assigned back, and table rows follow this order. For example,
            // sort numbers 13, 14, 14 appear in that order, with the two 14s in their list order.
            _fun_area.items.fun_list = _fun_area.items.fun_list.OrderBy(a => a.sort_num).ToList();  //排序后赋值
            // Must be set before BuildBody, because it fixes the row count.
            _bodysize = _fun_area.items.fun_list.Count;
            // BuildBody returns at once if container already has rows, so the row count is fixed
            // by the first load.
            BuildBody(container);//要显示的控件数量

            container.AutoScroll = true;//自动滚动条
            // FillBody maps list item i to container row i by position.
            FillBody(container, _fun_area.items.fun_list);//加载数据

            //框图
            bindUI();
        }

        #endregion

        //--------------------------------------------------

        #region 内部函数

        //加载空元素
        private void BuildBody(FlowLayoutPanel container)
        {
            // Rows are built only once. If container already has children nothing is rebuilt, so
            // the Clear below only ever runs on an empty container.
            if (container.Controls.Count > 0)
                return;

            container.Controls.Clear();//清空

            //表头
            int rowHeight = 44;//行高
            int innerHeight = rowHeight - 1;
            // The usable width is split into six units: each name column gets two and the visible
            // and sort columns one each. Example: a 592 px container gives 574, unit 95, column
            // widths 188, 188, 94, 94.
            int containerWidth = container.Width - 18;//表格宽度
            int singleWidth = containerWidth / 6;
            // The val strings become control Names, and FillBody and the save handler look columns
            // up by them.
            var headerMenu = new[]
            {
                    new { key = "功能名称", val="body01",width=singleWidth*2-2},
                    new { key = "自定义名称", val="body02",width=singleWidth*2-2},
                    new { key = "是否显示", val="body03",width=singleWidth-1},
                    new { key = "排序", val="body04",width=singleWidth-1},
                };

            // The header row goes into flowLayoutPanel1, not container, so container's children
            // are exactly the data rows and row i lines up with list item i.
            FlowLayoutPanel htit = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(containerWidth, rowHeight)
            };
            foreach (var header in headerMenu)
            {
                // Size sets the width to singleWidth, but the Width set after it replaces that
                // with header.width.
                Label ht = new Label
                {
                    Margin = new Padding(1, 1, 0, 1),
                    BackColor = Color.FromArgb(242, 242, 242),
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size(singleWidth, innerHeight - 1),
                    Text = header.key,
                    Width = header.width,
                    TextAlign = ContentAlignment.MiddleCenter
                };
                htit.Controls.Add(ht);
            }

            flowLayoutPanel1.Controls.Add(htit); //标题加入表格中

            //行数据
            for (int outerIndex = 1; outerIndex <= _bodysize; outerIndex++)
            {

                // Each row starts hidden; FillBody shows only the rows that have a matching item.
                FlowLayoutPanel outer = new FlowLayoutPanel
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(containerWidth, rowHeight),
                    Visible = false
                };

                //循环添加列
                foreach (var header in headerMenu)
                {
                    // The visible column gets a checkbox, the last (sort) column a text box, and
                    // the two name columns plain labels.
                    if (header.key == "是否显示")
                    {
                        Panel inner = new Panel
                        {
                            Name = header.val,
                            Margin = new Padding(1, 0, 0, 1),
                            Padding = new Padding(0, 10, 0, 10),
                            BackColor = Color.White,
                            Width = header.width,
                            Height = innerHeight
                        };
                        // A button-style checkbox; its check_on/check_off image is kept in step
                        // with its state by ck_func_visible_CheckedChanged.
                        CheckBox ck_func_visible = new CheckBox()
                        {
                            Appearance = Appearance.Button,
                            BackgroundImageLayout = ImageLayout.None,
                            Checked = true,
                            CheckState = CheckState.Checked,
                            FlatStyle = FlatStyle.Flat,
                            Image = Properties.Resources.check_on,
                            ImageAlign = ContentAlignment.MiddleCenter,
                            Name = header.val,
                            Size = new System.Drawing.Size(header.width - 5, innerHeight),
                            TabIndex = 19,
                            Text = "",
                            TextImageRelation = TextImageRelation.ImageBeforeText,
                            BackColor = Color.White
                        };
                        ck_func_visible.FlatAppearance.BorderColor = Color.White;
                        ck_func_visible.FlatAppearance.BorderSize = 0;
                        ck_func_visible.FlatAppearance.CheckedBackColor = Color.White;
                        ck_func_visible.FlatAppearance.MouseDownBackColor = Color.White;
                        ck_func_visible.FlatAppearance.MouseOverBackColor = Color.White;
                        // The handler also fires for changes FillBody makes, so the image always
                        // matches the loaded value.
                        ck_func_visible.CheckedChanged += ck_func_visible_CheckedChanged;
                        inner.Controls.Add(ck_func_visible);
                        outer.Controls.Add(inner);
                    }
                    else if (header == headerMenu.Last())
                    {
                        Panel inner = new Panel
                        {
                            Name = header.val,
                            Margin = new Padding(1, 0, 0, 1),
                            Padding = new Padding(0, 10, 0, 10),
                            BackColor = Color.White,
                            Width = header.width,
                            Height = innerHeight
                        };
                        // The row's only TextBox, which FillBody and the save handler find by
                        // type.
                        TextBox bodyText = new TextBox
                        {
                            Name = header.val,
                            Margin = new Padding(0),
                            Padding = new Padding(0),
                            Location = new Point(8, 10),
                            BackColor = Color.White,
                            BorderStyle = BorderStyle.None,
                            Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(34, 113, 191),
                            Dock = DockStyle.Fill,
                            Width = header.width - 16,
                            TextAlign = HorizontalAlignment.Center
                        };
                        inner.Controls.Add(bodyText);
                        outer.Controls.Add(inner);
                        // Enter arms select-all and the next MouseUp performs it, so a click
                        // selects the whole number once and later clicks place the caret normally.
                        bodyText.Enter += (_o, _e) =>
                        {
                            _state_textBox1_selectAll = true;  //设置全选
                        };
                        bodyText.MouseUp += (_o, _e) =>
                        {
                            if (_state_textBox1_selectAll)
                            {
                                _state_textBox1_selectAll = false;  //设置返回
                                bodyText.SelectAll();  //全选文字
                            }
                        };
                    }
                    else
                    {
                        // Both name columns are plain labels named body01 and body02, found by
                        // name directly on the row.
                        Label body = new Label
                        {
                            Name = header.val,
                            Margin = new Padding(1, 0, 0, 1),
                            Padding = new Padding(0, 10, 0, 10),
                            BackColor = Color.White,
                            Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(67, 67, 67),
                            Width = header.width,
                            Height = innerHeight,
                            AutoEllipsis = true,
                            TextAlign = ContentAlignment.MiddleLeft
                        };
                        outer.Controls.Add(body);
                    }
                }

                container.Controls.Add(outer);
            }
        }

        //填充数据
        private void FillBody(FlowLayoutPanel container, List<fun_area_fun_list> list, List<fun_area_fun_list> filterlist = null)
        {
            // A null list becomes an empty list, and a filterlist, when given, replaces list
            // entirely.
            List<fun_area_fun_list> _lst = list ?? new List<fun_area_fun_list>();
            if (filterlist != null)
            {
                _lst = filterlist;
            }
            // The loop walks the rows, not the items: rows past the end of the list are hidden,
            // and items past the row count are not shown. Example: 25 rows and 23 items hide the
            // last two rows.
            for (int i = 0; i <= container.Controls.Count - 1; i++)
            {
                fun_area_fun_list _obj = null;
                if (_lst.Count > i)
                {
                    _obj = _lst[i];
                }

                Control _con = container.Controls[i];
                if (_obj == null)
                {
                    _con.Visible = false;
                }
                else
                {
                    _con.Visible = true;
                    // body01 and body02 are direct children of the row. Both columns receive
                    // fun_name.
                    Control _txt01 = _con.Controls.Find("body01", false).FirstOrDefault();
                    if (_txt01 != null)
                    {
                        _txt01.Text = _obj.fun_name;
                    }
                    Control _txt02 = _con.Controls.Find("body02", false).FirstOrDefault();
                    if (_txt02 != null)
                    {
                        _txt02.Text = _obj.fun_name;
                    }
                    // The checkbox and text box share their names (body03, body04) with the panels
                    // that wrap them, so they are found by type rather than by name.
                    CheckBox _ck03 = _con.Controls.Find<CheckBox>(true).FirstOrDefault();
                    if (_ck03 != null)
                    {
                        // Only "1" checks the box; any other value, including null, unchecks it.
                        _ck03.Checked = _obj.visible == "1" ? true : false;
                    }
                    TextBox _txt04 = _con.Controls.Find<TextBox>(true).FirstOrDefault();
                    if (_txt04 != null)
                    {
                        _txt04.Text = _obj.sort_num.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Puts the three stored numbers into the text boxes, parses them back and adds one preview
        /// label per function. If the list is shorter than the count, every label gets a
        /// placeholder name, not just the missing ones. Example: count 8 with a 5-item list gives
        /// "功能1".."功能8", while a 28-item list gives its first 8 names.
        /// </summary>
        private void bindUI()
        {
            txt_sl_Val.Text = _fun_area.items.fun_amount.ToString();
            txt_margin_Val.Text = _fun_area.items.frame_spacing.ToString();
            txt_fontsize_Val.Text = _fun_area.items.font_size.ToString();
            int funcount = int.Parse(txt_sl_Val.Text);
            int func_margin = int.Parse(txt_margin_Val.Text);
            int func_fontsize = int.Parse(txt_fontsize_Val.Text);
            // A count of zero or less adds no labels.
            for (int i = 1; i <= funcount; i++)
            {
                string funname;
                if (_fun_area.items.fun_list.Count < funcount)
                {
                    funname = "功能" + i;
                }
                else
                {
                    funname = _fun_area.items.fun_list[i - 1].fun_name;
                }
                // This font size uses the default unit, points, while the font handlers below
                // build fonts in pixels.
                Label b = new Label()
                {
                    BackColor = System.Drawing.Color.FromArgb(228, 228, 228),
                    Dock = System.Windows.Forms.DockStyle.Bottom,
                    Font = new System.Drawing.Font("微软雅黑", func_fontsize),
                    ForeColor = System.Drawing.Color.FromArgb(94, 94, 94),
                    Location = new System.Drawing.Point(0, 0),
                    Margin = new System.Windows.Forms.Padding(0, 0, 0, func_margin),
                    Name = funname,
                    Size = new System.Drawing.Size(70, 32),
                    TabIndex = i,
                    Text = funname,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                };

                xFlowLayoutPanel1.Controls.Add(b);
            }

        }

        //增减功能数
        private void btn_sl_Click(object sender, EventArgs e)
        {
            int func_margin = int.Parse(txt_margin_Val.Text);
            // The real number of preview labels, used to choose the next label's name; it can
            // differ from the text box value.
            int func_count = xFlowLayoutPanel1.Controls.Count;
            int func_fontsize = int.Parse(txt_fontsize_Val.Text);
            int _funcount = int.Parse(txt_sl_Val.Text);
            string funname;
            if (sender.Equals(btn_sl_Up))
            {
                _funcount += 1;
                if (_funcount < 7 || _funcount > 13)
                {
                    return;
                }
                txt_sl_Val.Text = _funcount.ToString();
                // 1-based position of the new label. Its name comes from the list at that
                // position, or is a placeholder when the list is shorter.
                int index = func_count + 1;
                if (_fun_area.items.fun_list.Count < index)
                {
                    funname = "功能" + index;
                }
                else
                {
                    funname = _fun_area.items.fun_list[index - 1].fun_name;
                }

                Label newone = new Label()
                {
                    BackColor = System.Drawing.Color.FromArgb(228, 228, 228),
                    Dock = System.Windows.Forms.DockStyle.Bottom,
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, func_fontsize),
                    ForeColor = System.Drawing.Color.FromArgb(94, 94, 94),
                    Location = new System.Drawing.Point(0, 0),
                    Margin = new System.Windows.Forms.Padding(0, 0, 0, func_margin),
                    Name = funname,
                    Size = new System.Drawing.Size(70, 32),
                    TabIndex = index,
                    Text = funname,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                };

                xFlowLayoutPanel1.Controls.Add(newone);
            }
            else if (sender.Equals(btn_sl_Down))
            {
                // This guard makes sure RemoveAt below never gets -1 on an empty preview.
                if (func_count == 0)//已小于最小值
                {
                    return;
                }
                _funcount -= 1;
                if (_funcount < 7 || _funcount > 13)
                {
                    return;
                }
                txt_sl_Val.Text = _funcount.ToString();
                xFlowLayoutPanel1.Controls.RemoveAt(func_count - 1);
            }
        }

        private void txt_sl_Val_Leave(object sender, EventArgs e)
        {

        }

        //增减框间距
        private void btn_margin_Click(object sender, EventArgs e)
        {
            List<Label> funclist = xFlowLayoutPanel1.Controls.Find<Label>(false);
            int func_margin = int.Parse(txt_margin_Val.Text);
            if (sender.Equals(btn_margin_up))
                func_margin += 1;
            else if (sender.Equals(btn_margin_down))
                func_margin -= 1;
            if (func_margin < 6 || func_margin > 16)
            {
                return;
            }
            txt_margin_Val.Text = func_margin.ToString();
            foreach (var label in funclist)
            {
                label.Margin = new Padding(0, 0, 0, func_margin);
            }
        }

        /// <summary>
        /// Non-numeric input falls back to the stored frame_spacing, and the value is then clamped.
        /// Example: "3" becomes 6; "abc" with a stored 10 becomes 10.
        /// </summary>
        private void txt_margin_Val_Leave(object sender, EventArgs e)
        {
            List<Label> funclist = xFlowLayoutPanel1.Controls.Find<Label>(false);
            if (!int.TryParse(txt_margin_Val.Text, out int func_margin))
                func_margin = _fun_area.items.frame_spacing;
            if (func_margin < 6)//小于最小值
            {
                func_margin = 6;
            }
            else if (func_margin > 16)
            {
                func_margin = 16;
            }
            txt_margin_Val.Text = func_margin.ToString();
            foreach (var label in funclist)
            {
                label.Margin = new Padding(0, 0, 0, func_margin);
            }
        }

        //增减字号
        private void btn_fontsize_Click(object sender, EventArgs e)
        {
            // Steps the preview font size within 8..24 and resizes label_more as well, so the
            // "more" tile matches the function labels.
            List<Label> funclist = xFlowLayoutPanel1.Controls.Find<Label>(false);
            int func_fontsize = int.Parse(txt_fontsize_Val.Text);
            if (sender.Equals(btn_fontsize_up))
                func_fontsize += 1;
            else if (sender.Equals(btn_fontsize_down))
                func_fontsize -= 1;
            if (func_fontsize < 8 || func_fontsize > 24)
            {
                return;
            }
            txt_fontsize_Val.Text = func_fontsize.ToString();
            foreach (var label in funclist)
            {
                label.Font = new System.Drawing.Font(PublicUtil.DefaultFontName, func_fontsize, GraphicsUnit.Pixel);
            }
            label_more.Font = new System.Drawing.Font(PublicUtil.DefaultFontName, func_fontsize, GraphicsUnit.Pixel);
        }

        private void txt_fontsize_Val_Leave(object sender, EventArgs e)
        {
            List<Label> funclist = xFlowLayoutPanel1.Controls.Find<Label>(false);
            // The value is clamped to 8..24; for example, "30" becomes 24.
            int func_fontsize = int.Parse(txt_fontsize_Val.Text);
            if (func_fontsize < 8)//小于最小值
            {
                func_fontsize = 8;
            }
            else if (func_fontsize > 24)
            {
                func_fontsize = 24;
            }
            txt_fontsize_Val.Text = func_fontsize.ToString();
            foreach (var label in funclist)
            {
                label.Font = new System.Drawing.Font(PublicUtil.DefaultFontName, func_fontsize, GraphicsUnit.Pixel);
            }
            label_more.Font = new System.Drawing.Font(PublicUtil.DefaultFontName, func_fontsize, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// One handler shared by every row checkbox built in BuildBody; it only swaps the image to
        /// match Checked.
        /// </summary>
        private void ck_func_visible_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ck_func_visible = sender as CheckBox;

            if (ck_func_visible.Checked)
            {
                ck_func_visible.Image = Properties.Resources.check_on;
            }
            else
            {
                ck_func_visible.Image = Properties.Resources.check_off;
            }
        }

        private void xLabel1_Click(object sender, EventArgs e)
        {
            try
            {
                // Moving focus away first makes a focused margin or font text box fire its Leave
                // handler, so its value is clamped before it is read below.
                lblTitle.Focus();
                // If any parse fails, control jumps to the empty catch: later steps and the
                // redirect do not run, but fields already assigned keep their new values.
                _fun_area.items.fun_amount = int.Parse(txt_sl_Val.Text);
                _fun_area.items.frame_spacing = int.Parse(txt_margin_Val.Text);
                _fun_area.items.font_size = int.Parse(txt_fontsize_Val.Text);
                var _newlist = new List<fun_area_fun_list>();

                // Every row is read back, whether visible or not, in table order.
                for (int i = 0; i <= container.Controls.Count - 1; i++)
                {
                    fun_area_fun_list _obj = new fun_area_fun_list();

                    var _con = container.Controls[i];
                    Control _txt01 = _con.Controls.Find("body01", false).FirstOrDefault();
                    if (_txt01 != null)
                    {
                        // Only body01 is read, so the second name column is not saved.
                        _obj.fun_name = _txt01.Text;
                    }
                    var _ck03 = _con.Controls.Find<CheckBox>(true).FirstOrDefault();
                    if (_ck03 != null)
                    {
                        _obj.visible = _ck03.Checked ? "1" : "0";
                    }
                    var _txt04 = _con.Controls.Find<TextBox>(true).FirstOrDefault();
                    if (_txt04 != null)
                    {
                        _obj.sort_num = Convert.ToInt32(_txt04.Text);
                    }

                    _newlist.Add(_obj);
                }
                // Clear and AddRange refill the same list instance, so code holding a reference to
                // fun_list sees the saved content.
                _fun_area.items.fun_list.Clear();
                _fun_area.items.fun_list.AddRange(_newlist);

                //显示更新UI
                TransfEvent?.Invoke();

                // Closes the on-screen keyboard the same way Exit_Click does.
                foreach (Form v in System.Windows.Forms.Application.OpenForms)
                {
                    if (v is FrmKeyboardNew)
                    {
                        v.Close();
                        break;
                    }
                }
                // Unlike Exit_Click, this path replaces only the list page, not _FrmSetting, and
                // does not dispose this form.
                var main = new MainController();
                MainController._FrmSettingLayoutLs = new FrmSettingLayoutLs(this._jsonname, null);
                main.FrmMain.Redirect(main.FrmSettingLayoutLs);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Moving focus to the blank label1 makes a focused text box lose focus, which runs its
        /// Leave handler and clamps its value.
        /// </summary>
        private void panel2_Click(object sender, EventArgs e)
        {
            label1.Select();
        }

        /// <summary>
        /// Draws a 1 px border; the width and height are reduced by one so the right and bottom
        /// edges fall inside the panel.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.FromArgb(215, 215, 215), 1.0F);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            e.Graphics.DrawRectangle(pen, 0, 0, panel2.Width - 1, panel2.Height - 1);
        }

        /// <summary>
        /// Toggles the on-screen keyboard. When one is already open it is closed; only the first
        /// time this happens (first is still true) does a new keyboard open anyway, and after that
        /// a click that closes one returns. Trace: open from elsewhere → close and reopen; next
        /// click → close; next click → open.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form v in System.Windows.Forms.Application.OpenForms)
            {
                if (v is FrmKeyboardNew)
                {
                    v.Close();
                    if (first == false)
                    {
                        return;
                    }
                    first = false;
                    break;
                }
            }
            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // Centres the keyboard horizontally on this form and lines up its bottom with the
            // form's bottom. Example: a 1296 px form at X 0 with an 800 px keyboard gives px 248.
            int px = (this.Width - frmKeyboard.Width) / 2 + Location.X;
            int py = this.Height - frmKeyboard.Height + Location.Y;
            frmKeyboard.Location = new Point(px, py);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard is made topmost and this form is not, so the keyboard stays above;
            // focus then returns to this form.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }
        #endregion
    }
}
