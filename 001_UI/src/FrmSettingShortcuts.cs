/*
 * Edits two sets of keyboard shortcuts in one form: function shortcuts shown as hand-built rows in
 * the container FlowLayoutPanel, and product shortcuts shown in the dgvProducts grid. On load, the
 * function keys are read through Ts_KeyBLL, BuildBody creates one hidden row per key and FillBody
 * fills those rows. FillBody stores each Ts_Key in its ComboBox Tag, so selection changes, getlist
 * and export all work on the same objects. The product tab keeps its data in _list, while list_sp
 * holds new or downloaded items that BindData adopts or merges and then clears. Saves, uploads and
 * downloads run through DoWorkAsync, and a successful save leaves through btnGoback_Click;
 * read-only mode builds labels instead of ComboBoxes and hides the editing buttons.
 */
using BLL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Utility;
using Utility.Common;
namespace UI
{
    public partial class FrmSettingShortcuts : FormBase
    {
        /// <summary>
        /// isReadOnly makes the form a viewer. The flag is kept for BuildBody, FillBody, InitData
        /// and the key handlers. The footer and panel3, which hold all six save, upload and
        /// download buttons, are hidden, and so are the product add and remove buttons.
        /// </summary>
        public FrmSettingShortcuts(bool isReadOnly = false)
        {
            InitializeComponent();
            Name = "FrmSettingShortcuts";
            this._isReadOnly = isReadOnly;
            if (isReadOnly)
            {
                footer.Visible = panel3.Visible = false;
                this.Size = new Size(760, this.Size.Height);//这里 760 不知道哪来的
                btnRemoveSp.Visible = false;
                btnSelectSp_Click.Visible = false;
            }
            // An empty DataError handler stops the grid from showing its default error dialog when
            // a bound cell value cannot be formatted or committed, so such errors pass silently.
            dgvProducts.DataError += (_o, _e) =>{};

        }
        /// <summary>
        /// Filled in FrmShortcuts_Load as display/value pairs, with "无" mapped to "-1". The
        /// ComboBoxes use getdata instead, whose entries differ: there "无" maps to itself, and F1
        /// and Enter are offered.
        /// </summary>
        ArrayList KeyCode;
        bool _isReadOnly;
        /// <summary>
        /// 返回
        /// </summary>
        private void btnGoback_Click(object sender, EventArgs e)
        {
            //设置只读直接关闭
            if (_isReadOnly)
            {
                // A read-only viewer simply closes instead of switching pages.
                this.Close();
                return;
            }

            // A new FrmSetting is stored in the static MainController._FrmSetting before the main
            // form is redirected. Both save handlers call this method on success, so a save in
            // editable mode ends on the settings page.
            MainController mc = new MainController();
            MainController._FrmSetting = new FrmSetting();
            mc.FrmMain.Redirect(mc.FrmSetting);
        }

        /// <summary>
        /// Used for product-key reads and deletes; the other calls create a new Ts_KeyBLL each
        /// time.
        /// </summary>
        Ts_KeyBLL ts_keybll = new Ts_KeyBLL();
        /// <summary>
        /// Function keys loaded at start, ordered by sort_id. Its items become the ComboBox Tags,
        /// so com_selectvalue and getlist write new choices into these objects, and btn_out_Click
        /// exports them.
        /// </summary>
        List<Ts_Key> list = new List<Ts_Key>();
        /// <summary>
        /// Static, so the value is shared by every instance of this form. It is the number of body
        /// rows BuildBody creates and is set before each build.
        /// </summary>
        static int _bodysize = 0;//控件的长度

        /// <summary>
        /// Running number that BindData uses to renumber sort_id from 1.
        /// </summary>
        int iCount = 1;
        /// <summary>
        /// Only feeds the _totalPage calculation in BindData; for example, 23 products give ceil(23
        /// / 10) = 3 pages.
        /// </summary>
        int _pageSize = 10;
        int _pageIndex = 1;
        int _totalPage = 0;
        /// <summary>
        /// All products shown on the product tab. Remove, save and upload work on this list, and
        /// after BindData adopts list_sp it is that same list object.
        /// </summary>
        List<Ts_Sp_Key_Query> _list;
        /// <summary>
        /// Products waiting for BindData to load or merge. Null means nothing is pending, and
        /// BindData sets it back to null every time it finishes.
        /// </summary>
        List<Ts_Sp_Key_Query> list_sp;
        /// <summary>
        /// Select-all box that dgvProducts_CellPainting places over the header of the tick-image
        /// column.
        /// </summary>
        CheckBoxEx checkBoxEx = new CheckBoxEx();

        /// <summary>
        /// 构建控件
        /// </summary>
        /// <param name="container"></param>
        private void BuildBody(FlowLayoutPanel container)
        {
            // Returns early when rows already exist, so a rebuild needs the caller to clear the
            // container first, as btn_download_Click does. Controls[0] is always the header row
            // and Controls[i + 1] is the row for item i.
            if (container.Controls.Count > 0)
            {
                return;
            }

            container.Controls.Clear();

            // width serves as the row height. Each body label is 43 high plus a 1px bottom margin,
            // so in a 44px row a 1px strip of the gray row background shows as the grid line.
            var width = 44;
            var high = width - 1;
            FlowLayoutPanel flw;
            // Row layout example: the designer container is 713 wide, so rowWidth = 693. Each item
            // column is (693 - 71) / 2 - 1 = 310 (an even width rounds down, so the row never overflows). With the 1px left margin before every cell, 1+70
            // + 1+310 + 1+310 = 693, which fills the row exactly.
            var rowWidth = container.Width-20;
            var itemwidth = (rowWidth - 71) / 2;
            itemwidth = itemwidth - 1;

            // The val names body01 to body03 are how FillBody, getlist and com_selectvalue find
            // each cell in a row, so they must match those lookups.
            var headername = new[]{
                    new{key="序号",val="body01",width=70},
                    new{key="功能",val="body02",width=itemwidth},
                    new{key="快捷键",val="body03",width=itemwidth}
                };

            //标题
            var header = new FlowLayoutPanel()
            {
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 1),
                Size = new Size(rowWidth, width)
            };
            foreach (var item in headername)
            {
                // Width = item.width replaces the width given by Size. A height of 42 plus 1px top
                // and bottom margins fills the 44px header row.
                var ctrl = new Label
                {
                    Margin = new Padding(1, 1, 0, 1),
                    BackColor = Color.FromArgb(242, 242, 242),
                    Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Size = new Size(itemwidth, high-1),
                    Text = item.key,
                    Width = item.width,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                };

                header.Controls.Add(ctrl);
            }
            // The header is added first, which is why every loop over the rows starts at index 1.
            container.Controls.Add(header);


            //body
            for (var i = 1; i <= _bodysize; i++)
            {
                // Rows start hidden; FillBody shows only the rows that receive an item.
                flw = new FlowLayoutPanel()
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(rowWidth, width),
                    Visible = false
                };
                foreach (var item in headername)
                {
                    var ctrl = new Label()
                    {
                        Name = item.val,
                        Margin = new Padding(1, 0, 0, 1),
                        Padding = new Padding(0, 10, 0, 10),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Width = item.width,
                        Height = high,
                        AutoEllipsis = true,
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                    };
                    flw.Controls.Add(ctrl);

                    // The third column (快捷键) gets an inner control nested in its label.
                    // Find("body03", false) on the row returns the outer label, and the inner
                    // control is then looked up inside it.
                    if (item == headername.Last())
                    {
                        if (_isReadOnly)
                        {
                            // Read-only rows get a plain label, whose text FillBody sets to
                            // key_name.
                            var ctrls = new Label()
                            {
                                Name = item.val,
                                Margin = new Padding(1, 0, 0, 1),
                                Padding = new Padding(0, 10, 0, 10),
                                BackColor = Color.White,
                                Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                                ForeColor = Color.FromArgb(67, 67, 67),
                                Width = item.width,
                                Height = high,
                                AutoEllipsis = true,
                                TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                            };
                            ctrl.Controls.Add(ctrls);
                        }
                        else
                        {
                            // DropDownList limits the choice to getdata's entries. The box is 16px
                            // narrower than its cell and sits 11px down inside the label.
                            var ctrls = new ComboBox()
                            {
                                BackColor = Color.White,
                                DropDownHeight = 200,
                                DropDownStyle = ComboBoxStyle.DropDownList,
                                DropDownWidth = 150,
                                FlatStyle = FlatStyle.Flat,
                                Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                                ForeColor = Color.FromArgb(51, 51, 51),
                                FormattingEnabled = true,
                                IntegralHeight = false,
                                Location = new Point(0, 11),
                                Name = item.val,
                                Size = new Size(item.width - 16, 29)

                            };
                            // getdata is called once per ComboBox, so each box gets its own list.
                            // Boxes on one form bound to the same list object would share a
                            // currency position and change together.
                            ctrls.DataSource = getdata();
                            // The items are DictionaryEntry values: Key is the text shown, and
                            // Value is what SelectedValue returns and what key_name is compared
                            // against.
                            ctrls.DisplayMember = "Key";
                            ctrls.ValueMember = "Value";

                            // The handler is wired after DataSource, so binding does not trigger
                            // it. When FillBody later sets SelectedValue, that row's Tag is still
                            // null, so com_selectvalue skips it. If the stored keys already
                            // contain a duplicate, the warning can still appear during the fill.
                            ctrls.SelectedValueChanged += com_selectvalue;

                           

                            ctrl.Controls.Add(ctrls);
                        }
                    }
                }
                container.Controls.Add(flw);
            }
        }
        /// <summary>
        /// 快捷键重复判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void com_selectvalue(object sender, EventArgs e)
        {
            // Rebuilds the key list from every row each time any box changes. Tag holds the row's
            // Ts_Key, so assigning key_name below writes the new choice straight into that object.
            List<Ts_Key> lists = new List<Ts_Key>();
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Ts_Key ts_Key = new Ts_Key();
                var ctrl = container.Controls[i + 1].Controls.Find("body03", false).FirstOrDefault();
                if (ctrl != null)
                {
                    var com = ctrl.Controls.Find<ComboBox>(false).FirstOrDefault();
                    // Rows whose Tag is still null, that is rows not yet filled, are left out of
                    // the check.
                    if (com.SelectedValue != null && com.Tag != null)
                    {
                        ts_Key = com.Tag as Ts_Key;
                        ts_Key.key_name = com.SelectedValue.ToString();
                        lists.Add(ts_Key);
                    }
                }
            }
            // Groups the chosen keys, ignoring "无" and empty values, and keeps groups with more
            // than one member; two rows on F5 give one group with Key "F5" and count 2. Matching
            // is exact, so case matters.
            var res = lists.Where(a => a.key_name != "无" && a.key_name != "").GroupBy(a => a.key_name).Select(b => new { id = b, count = b.Count() }).Where(c => c.count > 1).ToList();
            if (res.Count > 0)
            {
                // Only the first duplicate is named, and the change is not undone. The duplicate
                // stays selected until getlist refuses to save it.
                using (Messages msg = new Messages("快捷键重复:" + res[0].id.Key, false))
                {
                    msg.ShowDialog();
                }
                return;

            }
        }
        /// <summary>
        /// 快捷键Textbox效果控制
        /// </summary>
        private void BodyText_KeyClick(object sender, KeyEventArgs e)
        {
            // Turns a key press into text in a TextBox. Modifier names come from Keys.ToString,
            // with Control renamed Ctrl and commas replaced by plus signs, and the main key is
            // appended. For example, Ctrl with D5 gives "Ctrl+" and then "5", so the text is
            // "Ctrl+5".
            TextBox text = (TextBox)sender;
            string key = string.Empty;
            if (e.Modifiers != Keys.None)
            {
                string s = e.Modifiers.ToString();//变量s的值为：“Control”、“Control, Shift”

                s = s.Replace("Control", "Ctrl");

                if (s.Contains("|"))
                {
                    key = s.Replace("|", "+") + "+";
                }
                if (s.Contains(","))
                {
                    key = s.Replace(",", "+") + "+";
                }
                else
                {
                    key = s + "+";
                }
            }
            // Pressing a lone modifier (ControlKey, Menu for Alt, ShiftKey) adds no main key, so
            // holding only Ctrl shows "Ctrl+".
            if (e.KeyCode != Keys.None && e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.Menu && e.KeyCode != Keys.ShiftKey)
            {
                var keycoed = e.KeyCode.ToString();

                // Keys.Enter and Keys.Return share one value, and ToString names it Return, so it
                // is renamed to match the Enter entry in getdata.
                if(keycoed== "Return")
                {
                    keycoed = "Enter";
                }

                // Digit-row keys are named D0 to D9, and dropping the D leaves the digit. Names
                // such as Delete or F5 do not match, because a digit must follow the leading D.
                string str = "^D[0-9]";
                if (Regex.IsMatch(keycoed, str))
                {
                    key += keycoed.Substring(1);
                }
                else
                {
                    key += keycoed;
                }
            }
            // An empty result leaves the previous text in the box.
            if (key != "")
            {
                text.Text = key.Trim();
            }
        }

        /// <summary>
        /// 帮定数据
        /// </summary>
        /// <param name="container"></param>
        private void FillBody(FlowLayoutPanel container, List<Ts_Key> list, List<Ts_Key> filterlist = null)
        {
            // A non-null filterlist replaces list entirely. A null list with no filter gives no
            // items, so every row is hidden.
            var clist = list ?? new List<Ts_Key>();

            //过滤list
            if (filterlist != null)
            {
                clist = filterlist;
            }

            // Walks the rows, not the items. Rows beyond the item count are hidden and items
            // beyond the row count are ignored, which is why _bodysize must match the list before
            // BuildBody runs.
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Ts_Key plu = null;
                if (clist.Count > i)
                {
                    plu = clist[i];
                }

                Control ctl = container.Controls[i + 1];
                if (plu is null)
                {
                    ctl.Visible = false;
                    continue;
                }
                ctl.Visible = true;

                var ctrl = ctl.Controls.Find("body01", false).FirstOrDefault();
                if (ctrl != null)
                    ctrl.Text = plu.sort_id.ToString();

                ctrl = ctl.Controls.Find("body02", false).FirstOrDefault();
                if (ctrl != null)
                    ctrl.Text = plu.mc;

                ctrl = ctl.Controls.Find("body03", false).FirstOrDefault();
                if (ctrl != null)
                {
                    if (_isReadOnly)
                    {
                        var ctrls = ctrl.Controls.Find<Label>(false).FirstOrDefault();
                        ctrls.Text = plu.key_name;
                        ctrls.Tag = plu;
                    }
                    else
                    {
                        var ctrls = ctrl.Controls.Find<ComboBox>(false).FirstOrDefault();
                        // Tag is set after SelectedValue, so the SelectedValueChanged raised here
                        // skips the row being filled.
                        ctrls.SelectedValue = plu.key_name;
                        ctrls.Tag = plu;
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: _bodysize must be set before BuildBody creates rows, and FillBody needs
        /// those rows. InitData must add the grid columns before BindData binds products, because
        /// automatic column generation is turned off.
        /// </summary>
        private void FrmShortcuts_Load(object sender, EventArgs e)
        {
            KeyCode = new ArrayList()
            {
                new DictionaryEntry("无","-1"),
                new DictionaryEntry("F2","F2"),
                new DictionaryEntry("F3","F3"),
                new DictionaryEntry("F4","F4"),
                new DictionaryEntry("F5","F5"),
                new DictionaryEntry("F6","F6"),
                new DictionaryEntry("F7","F7"),
                new DictionaryEntry("F8","F8"),
                new DictionaryEntry("F9","F9"),
                new DictionaryEntry("F11","F11"),
                new DictionaryEntry("F12","F12"),
                new DictionaryEntry("=","="),
                new DictionaryEntry(",",","),
                new DictionaryEntry("-","-"),
                new DictionaryEntry(".","."),
                new DictionaryEntry("\\","\\"),
                new DictionaryEntry("]","]"),
                new DictionaryEntry("*","*"),
                new DictionaryEntry("+","+"),
                new DictionaryEntry("/","/"),
                new DictionaryEntry("Insert","Insert"),
                new DictionaryEntry("Delete","Delete"),
                new DictionaryEntry("PageUp","PageUp"),
                new DictionaryEntry("PageDown","PageDown"),
                new DictionaryEntry("End","End"),
                new DictionaryEntry("Home","Home"),
                new DictionaryEntry("LeftArrow","LeftArrow"),
                new DictionaryEntry("RightArrow","RightArrow"),
                new DictionaryEntry("DownArrow","DownArrow"),
                new DictionaryEntry("UpArrow","UpArrow"),
                new DictionaryEntry("Ctrl+A","Ctrl+A"),
                new DictionaryEntry("Ctrl+B","Ctrl+B"),
                new DictionaryEntry("Ctrl+C","Ctrl+C"),
                new DictionaryEntry("Ctrl+D","Ctrl+D"),
                new DictionaryEntry("Ctrl+E","Ctrl+E"),
                new DictionaryEntry("Ctrl+F","Ctrl+F"),
                new DictionaryEntry("Ctrl+G","Ctrl+G"),
                new DictionaryEntry("Ctrl+H","Ctrl+H"),
                new DictionaryEntry("Ctrl+I","Ctrl+I"),
                new DictionaryEntry("Ctrl+J","Ctrl+J"),
                new DictionaryEntry("Ctrl+K","Ctrl+K"),
                new DictionaryEntry("Ctrl+L","Ctrl+L"),
                new DictionaryEntry("Ctrl+M","Ctrl+M"),
                new DictionaryEntry("Ctrl+N","Ctrl+N"),
                new DictionaryEntry("Ctrl+O","Ctrl+O"),
                new DictionaryEntry("Ctrl+P","Ctrl+P"),
                new DictionaryEntry("Ctrl+Q","Ctrl+Q"),
                new DictionaryEntry("Ctrl+R","Ctrl+R"),
                new DictionaryEntry("Ctrl+S","Ctrl+S"),
                new DictionaryEntry("Ctrl+T","Ctrl+T"),
                new DictionaryEntry("Ctrl+U","Ctrl+U"),
                new DictionaryEntry("Ctrl+V","Ctrl+V"),
                new DictionaryEntry("Ctrl+W","Ctrl+W"),
                new DictionaryEntry("Ctrl+X","Ctrl+X"),
                new DictionaryEntry("Ctrl+Y","Ctrl+Y"),
                new DictionaryEntry("Ctrl+Z","Ctrl+Z")
            };
            list = new Ts_KeyBLL().Get().OrderBy(t => t.sort_id).ToList();

            _bodysize = list.Count;
            // BuildBody sizes every row from container.Width, so the width is fixed to the client
            // width first.
            container.Width = container.ClientSize.Width;
            BuildBody(container);
            container.AutoScroll = true;
            FillBody(container, list);
            PanelScrollHelper.InitializePanelScroll(container);
            InitData();
            BindData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // getlist returns null after it shows a duplicate warning, and that stops the save.
            var resl = getlist();

            if (resl == null)
                return;
            // In the first callback, every row is saved one by one, and any save returning <= 0
            // marks the whole result as failed. The second callback shows the first message on
            // success, otherwise the last one, and goes back only on success.
            this.DoWorkAsync((br) =>
            {
                br.Success = true;
                // The success text is added first, so it is the message shown by FirstOrDefault in
                // the callback on success.
                br.Message.Add("操作成功,重启系统生效");
                foreach (Ts_Key item in resl)
                {
                    // Saving goes on after a failure, so some rows may be stored even when the
                    // result reports failure.
                    if (new Ts_KeyBLL().Save(item) <= 0)
                    {
                        br.Success = false;
                        br.Message.Add("操作失败");
                    }
                }
                return br;
            }, (br) =>
            {
                using (var msg = new Messages(br.Success ? br.Message.FirstOrDefault() : br.Message.LastOrDefault(), true, false, null, null, 5, true))
                {
                    msg.ShowDialog(this);
                }
                if (br.Success)
                {
                    // The arguments are unused by btnGoback_Click, so nulls are passed.
                    btnGoback_Click(null, null);
                }
                return;
            });


        }

        /// <summary>
        /// Escape closes the form only in read-only mode. The method returns false in every case
        /// and does not call the base, so no key is reported as handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (_isReadOnly)
            {
                // 如果按下Esc键
                if (keyData == Keys.Escape)
                {
                    this.Close();
                }
            }
            return false;
        }

        private System.Collections.ArrayList getdata()
        {
            // A new list is built on every call. "无" is both the shown text and the value, so a
            // row with no key stores "无" in key_name, which the duplicate checks ignore.
            return new System.Collections.ArrayList()
            {
                new DictionaryEntry("无","无"),
                new DictionaryEntry("F1","F1"),
                new DictionaryEntry("F2","F2"),
                new DictionaryEntry("F3","F3"),
                new DictionaryEntry("F4","F4"),
                new DictionaryEntry("F5","F5"),
                new DictionaryEntry("F6","F6"),
                new DictionaryEntry("F7","F7"),
                new DictionaryEntry("F8","F8"),
                new DictionaryEntry("F9","F9"),
                new DictionaryEntry("F11","F11"),
                new DictionaryEntry("F12","F12"),
                new DictionaryEntry("-","-"),
                new DictionaryEntry(".","."),
                new DictionaryEntry("*","*"),
                new DictionaryEntry("+","+"),
                new DictionaryEntry("/","/"),
                new DictionaryEntry("Enter","Enter"),
                new DictionaryEntry("Insert","Insert"),
                new DictionaryEntry("Delete","Delete"),
                new DictionaryEntry("PageUp","PageUp"),
                new DictionaryEntry("PageDown","PageDown"),
                new DictionaryEntry("End","End"),
                new DictionaryEntry("Home","Home"),
                new DictionaryEntry("LeftArrow","LeftArrow"),
                new DictionaryEntry("RightArrow","RightArrow"),
                new DictionaryEntry("DownArrow","DownArrow"),
                new DictionaryEntry("UpArrow","UpArrow"),
                new DictionaryEntry("Ctrl+A","Ctrl+A"),
                new DictionaryEntry("Ctrl+B","Ctrl+B"),
                new DictionaryEntry("Ctrl+C","Ctrl+C"),
                new DictionaryEntry("Ctrl+D","Ctrl+D"),
                new DictionaryEntry("Ctrl+E","Ctrl+E"),
                new DictionaryEntry("Ctrl+F","Ctrl+F"),
                new DictionaryEntry("Ctrl+G","Ctrl+G"),
                new DictionaryEntry("Ctrl+H","Ctrl+H"),
                new DictionaryEntry("Ctrl+I","Ctrl+I"),
                new DictionaryEntry("Ctrl+J","Ctrl+J"),
                new DictionaryEntry("Ctrl+K","Ctrl+K"),
                new DictionaryEntry("Ctrl+L","Ctrl+L"),
                new DictionaryEntry("Ctrl+M","Ctrl+M"),
                new DictionaryEntry("Ctrl+N","Ctrl+N"),
                new DictionaryEntry("Ctrl+O","Ctrl+O"),
                new DictionaryEntry("Ctrl+P","Ctrl+P"),
                new DictionaryEntry("Ctrl+Q","Ctrl+Q"),
                new DictionaryEntry("Ctrl+R","Ctrl+R"),
                new DictionaryEntry("Ctrl+S","Ctrl+S"),
                new DictionaryEntry("Ctrl+T","Ctrl+T"),
                new DictionaryEntry("Ctrl+U","Ctrl+U"),
                new DictionaryEntry("Ctrl+V","Ctrl+V"),
                new DictionaryEntry("Ctrl+W","Ctrl+W"),
                new DictionaryEntry("Ctrl+X","Ctrl+X"),
                new DictionaryEntry("Ctrl+Y","Ctrl+Y"),
                new DictionaryEntry("Ctrl+Z","Ctrl+Z")
            };
        }

        /// <summary>
        /// 上传快捷键
        /// </summary>
        private void btn_uoload_Click(object sender, EventArgs e)
        {
            try
            {
                // Applies the same duplicate check as saving; a null result means a warning was
                // already shown.
                var reslist = getlist();
                if (reslist == null)
                    return;
                this.DoWorkAsync((br) =>
                {
                    // The BLL result replaces br, so Success and Message come from AddShortkeys.
                    br = new Ts_KeyBLL().AddShortkeys(reslist);
                    return br;
                }, (br) =>
                {
                    if (br.Success)
                    {
                        using (var msg = new Messages("快捷键设置已成功上传到服务器！", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    else
                    {
                        // Falls back to "上传失败" when the result carries no message.
                        using (var msg = new Messages(br.Message.FirstOrDefault() ?? "上传失败", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    return;
                });
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// 下载快捷键
        /// </summary>
        private void btn_download_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoWorkAsync((br) =>
                {
                    br = new Ts_KeyBLL().GetShortkeys();
                    return br;
                }, (br) =>
                {
                    if (br.Success)
                    {
                        var reslist = br.Data as List<Ts_Key>;
                        // An empty download keeps the current rows but still shows the success
                        // message.
                        if (reslist.Count > 0)
                        {
                            // _bodysize is set and the container cleared before BuildBody, because
                            // BuildBody skips a container that already has rows. This gives one
                            // row per downloaded key.
                            _bodysize = reslist.Count;
                            container.Controls.Clear();
                            BuildBody(container);
                            // The new rows' Tags are the downloaded objects, not items of list, so
                            // btn_out_Click, which exports list, does not reflect them.
                            FillBody(container, reslist);
                        }
                        // The download only changes what is on screen; the prompt asks the user to
                        // save it through btnSave_Click.
                        using (var msg = new Messages("快捷键数据下载成功，请保存！", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    else
                    {
                        using (var msg = new Messages(br.Message.FirstOrDefault() ?? "下载失败", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    return;
                });
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }

        }

        /// <summary>
        /// 提取列表
        /// </summary>
        /// <returns></returns>
        private List<Ts_Key> getlist()
        {
            // Reads every row's ComboBox and writes its value into the Ts_Key held in Tag. The
            // returned objects are therefore the same ones the rows hold.
            var dllist = new List<Ts_Key>();
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Ts_Key plu = new Ts_Key();
                var ctrl = container.Controls[i + 1].Controls.Find("body03", false).FirstOrDefault();
                if (ctrl != null)
                {
                    // Only buttons hidden by the read-only constructor call this method, so every
                    // row reached here has a ComboBox.
                    var ctrls = ctrl.Controls.Find<ComboBox>(false).FirstOrDefault();
                    plu = ctrls.Tag as Ts_Key;
                    // A row with no selection is stored as "无".
                    plu.key_name = ctrls.SelectedValue == null ? "无" : ctrls.SelectedValue.ToString();
                }
                dllist.Add(plu);
            }
            // Uses the same exact-case duplicate rule as com_selectvalue; the first duplicate
            // found is named and null is returned.
            var res = dllist.Where(a => a.key_name != "无" && a.key_name != "").GroupBy(a => a.key_name).Select(b => new { id = b, count = b.Count() }).Where(c => c.count > 1).ToList();
            if (res.Count > 0)
            {
                using (Messages msg = new Messages("快捷键重复:" + res[0].id.Key, false))
                {
                    msg.ShowDialog();
                }
                return null;


            }
            return dllist;
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void btn_out_Click(object sender, EventArgs e)
        {
            try
            {
                var functionid = Model.Enums.BmFunction.数据_导出快捷键;
                var bLL = new GrantBLL();
                // Export needs the 数据_导出快捷键 grant. On refusal, the first message from GrantBLL is
                // shown, or a default text when that message is null or empty.
                var res = bLL.IsGrant(functionid);
                if (!res.Success)
                {
                    using (Messages msg = new Messages(res.Message.FirstOrDefault() == null || res.Message.FirstOrDefault() == "" ? "您没有导出资料的权限" : res.Message.FirstOrDefault(), false))
                    {
                        msg.ShowDialog();
                    }
                    return;
                }
                var title = "快捷键";
                // Exports list, the function keys loaded when the form opened.
                ExportExcelNPOI(list, title);

            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        #region 导出

        private void ExportExcelNPOI<T>(List<T> data, string title = "") where T : class
        {
            // pairs holds three property names, each with the column title passed to
            // ExcelHelperForCs.
            Dictionary<string, string> pairs = new Dictionary<string, string>();
            var attrs = typeof(T).GetProperties();
            if (attrs is null)
            {
                return;
            }
            pairs.Add("sort_id", "序号");
            pairs.Add("mc", "功能");
            pairs.Add("key_name", "快捷键");


            // The default file name is the title followed by a 14-digit yyyyMMddHHmmss timestamp,
            // and the filter offers only .xls.
            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "Execl files (*.xls)|*.xls",
                FilterIndex = 0,
                RestoreDirectory = true,
                Title = "Export Excel File",
                FileName = title + DateTime.Now.ToString("yyyyMMddHHmmss")
            };
            // Nothing is written if the dialog is cancelled.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ExcelHelperForCs.ExportToExcel(data, pairs.ToList(), title, sfd.FileName);
                new Messages("导出成功！", false).ShowDialog();
            }

        }
        #endregion
        private void TabSwitch_Click(object sender, EventArgs e)
        {
            // Both tab labels share this handler, and any sender other than btnTab1 counts as the
            // product tab. Export is offered only on the function tab. Only body and panel_sp are
            // toggled; the footer is not touched.
            if (sender.Equals(btnTab1))
            {
                btnTab1.ForeColor = Color.White;
                btnTab1.BackColor = Color.FromArgb(36, 173, 142);

                btnTab2.ForeColor = Color.DimGray;
                btnTab2.BackColor = Color.FromArgb(240, 245, 253);

                body.Visible = true;
                panel_sp.Visible = false;
                btn_out.Visible = true;
            }
            else
            {
                btnTab2.ForeColor = Color.White;
                btnTab2.BackColor = Color.FromArgb(36, 173, 142);

                btnTab1.ForeColor = Color.DimGray;
                btnTab1.BackColor = Color.FromArgb(240, 245, 253);

                body.Visible = false;
                panel_sp.Visible = true;
                btn_out.Visible = false;
            }
        }

        #region 商品按键设置
        /// <summary>
        /// 移除选中的商品
        /// </summary>
        private void btnRemoveSp_Click(object sender, EventArgs e)
        {
            using (Messages msg = new Messages("确定要移除商品吗？", false, false, "是", "否", 5, true))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            // DataSource is the page list that BindData bound, at most 100 items, so grid row i is
            // item i of that list.
            List<Ts_Sp_Key_Query> list = dgvProducts.DataSource as List<Ts_Sp_Key_Query>;
            if (list == null)
                return;
            List<Ts_Sp_Key_Query> list1 = new List<Ts_Sp_Key_Query>();
            int iRow = 0;
            foreach (var rd in list)
            {
                // The hidden select_check cell holds the tick state set by the image column and
                // the select-all box.
                if (Convert.ToBoolean(dgvProducts.Rows[iRow].Cells["select_check"].Value))
                {
                    // The delete goes to storage at once, before any save, and the item also
                    // leaves _list. The loop runs over the page list, a separate list made by
                    // ToList, so it stays valid while _list shrinks.
                    ts_keybll.Delete(rd.id);
                    _list.Remove(rd);
                    list_sp = new List<Ts_Sp_Key_Query>() ;//这库了代码，换了个方法没有按的清单也查出来了，不这样做会导致临时删除商品也保存到数据
                }
                iRow++;
            }
            // BindData renumbers the remaining items and rebinds the grid.
            BindData();
        }


        /// <summary>
        /// 选择商品
        /// </summary>
        private void btnSelectSp_Click_Click(object sender, EventArgs e)
        {
            // The ids of products already listed are passed to the picker.
            List<string> selectList = new List<string>();
            if(_list != null)
            {
                foreach(var item in _list)
                {
                    selectList.Add(item.id);
                }
            }
            //判断返回结果
            using (FrmShopspList fm = new FrmShopspList(selectList,false,false,true,true,false))
            {
                fm.ShowDialog(this);
                if (fm.DialogResult == DialogResult.OK)
                {
                    // Picked products start with an empty key_name, so saving is refused until
                    // each one has a letter.
                    list_sp = new List<Ts_Sp_Key_Query>();
                    foreach (var item in fm._listsptj2)
                    {
                        Ts_Sp_Key_Query ts_sp_key = new Ts_Sp_Key_Query
                        {
                            id = item.id,
                            id_sp = item.id_sp,
                            mc = item.mc,
                            dj_ls = item.dj_ls,
                            dw = item.dw,
                            barcode = item.barcode,
                            key_name = ""
                        };
                        list_sp.Add(ts_sp_key);
                    }
                    // An empty pick returns without rebinding.
                    if (list_sp.Count <= 0)
                    {
                        return;
                    }
                    // BindData merges these items into _list, skipping any id_sp already present.
                    // If the grid has no data yet, it adopts list_sp as _list instead.
                    BindData();
                }
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Columns are added in a fixed order, and the indexes used elsewhere rely on it: 1 is
            // the tick image, 5 is dw, 6 is dj_ls and 7 is key_name.
            dgvProducts.AutoGenerateColumns = false;
            // select_check is bound but hidden. It holds the tick state, and flag_select_checkImg
            // shows that state as an image.
            dgvProducts.Columns.Add(new DataGridViewCheckBoxColumn() { ReadOnly = false, Name = "select_check", HeaderText = "操作", TrueValue = true, FalseValue = false });
            dgvProducts.Columns.Add(new DataGridViewImageColumn() { Name = "flag_select_checkImg", DataPropertyName = "flag_select_checkImg", HeaderText = "    " });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "sort_id", HeaderText = "序", Width = 50, MinimumWidth = 50 });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "barcode", HeaderText = "商品条码", Width = 150, MinimumWidth = 150 });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "mc", HeaderText = "商品名称", Width = 200, MinimumWidth = 200 });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "dw", HeaderText = "单位", Width = 80, MinimumWidth = 50 });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "dj_ls", HeaderText = "零售价", Width = 80, MinimumWidth = 50 });
            dgvProducts.Columns.Add(new DataGridViewTextBoxColumn() { Name = "key_name", HeaderText = "快捷键", Width = 80, MinimumWidth = 50, ReadOnly = _isReadOnly});
            foreach (DataGridViewColumn column in dgvProducts.Columns)
            {
                if (!string.IsNullOrEmpty(column.Name))
                {
                    // Every column binds to the Ts_Sp_Key_Query property with its own name.
                    dgvProducts.Columns[column.Name].DataPropertyName = column.Name;
                }
                if (column.Name != "flag_select_checkImg" && column.Name!= "key_name")
                {
                    // After this loop only the image column and key_name stay editable, and
                    // key_name only when not read-only, as set above.
                    dgvProducts.Columns[column.Name].ReadOnly = true;//除了操作列外全部禁用编辑
                }
                if (column.Name == "select_check")
                {
                    dgvProducts.Columns[column.Name].Visible = false;
                }
            }

            dgvProducts.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;//单位的对齐方式
            dgvProducts.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;//零售价的对齐方式

            checkBoxEx.BackColor = Color.Transparent;
            // The select-all box is a child of the grid; dgvProducts_CellPainting places it.
            dgvProducts.Controls.Add(checkBoxEx);

            checkBoxEx.CheckedChangeEvent += new EventHandler(checkBoxEx1_CheckedChangeEvent);
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            List<Ts_Sp_Key_Query> pageList;
            // There are two paths. With no DataSource yet, BindData takes list_sp as _list, or the
            // stored product keys when nothing is pending. Otherwise it appends pending items
            // whose id_sp is not listed yet. Both paths then renumber and rebind.
            if (dgvProducts.DataSource == null)
            {
                if (list_sp == null)
                {
                  
                    var spkey = ts_keybll.get_Ts_Sp_Key();

                    // With no stored keys it returns with DataSource still null, so the next call
                    // takes this branch again.
                    if (spkey.Count <= 0)
                    {
                        return;
                    }
                    list_sp = spkey;
                }
                // _list and list_sp are the same object here, so clearing list_sp below leaves
                // _list intact.
                _list = list_sp;
                pageList = _list.OrderBy(s => s.sort_id).Skip(0).Take(100).ToList();
                // Setting null first makes the grid drop its old rows before binding the new list.
                dgvProducts.DataSource = null;
                dgvProducts.DataSource = pageList;
                list_sp = null;
            }
            else
            {
                if (list_sp != null)
                {
                    foreach (var item in list_sp)
                    {
                        // Merges by id_sp; picking a product that is already listed adds nothing.
                        if (!_list.Any(a => a.id_sp == item.id_sp))
                        {
                            _list.Add(item);
                        }
                    }
                }
            }
            // sort_id is rewritten from 1 in _list order and every tick is cleared, so any stored
            // or downloaded sort_id is replaced.
            iCount = 1;
            //排序与赋值
            foreach (var item in _list)
            {
                item.sort_id=iCount;//这里与cs页插入后在搜索 插入的时候没有索引iCount
                iCount++;
                item.select_check = false;
                item.flag_select_checkImg = Properties.Resources.check_off;
                item.select_check = false;
            }
            int Total = _list.Count();
            // For example, 41 items give 41 / 10 = 4.1, rounded up to 5 pages.
            _totalPage = Convert.ToInt32(Math.Ceiling((double)Total / (double)_pageSize));
            // The grid holds at most the first 100 items.
            pageList = _list.OrderBy(s => s.sort_id).Skip(0).Take(100).ToList();
            dgvProducts.DataSource = null;
            dgvProducts.DataSource = pageList;
            list_sp = null;
            dgvProducts.EndEdit();
        }

        private void checkBoxEx1_CheckedChangeEvent(object sender, EventArgs e)
        {
            // Applies to every grid row, at most the 100 bound items. It updates both the image
            // and the hidden flag so that removal sees the same state.
            if ((sender as CheckBoxEx).Checked == true)
            {
                for (int i = 0; i < dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[i].Cells["select_check"].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < dgvProducts.RowCount; i++)
                {
                    dgvProducts.Rows[i].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[i].Cells["select_check"].Value = false;
                }
            }
            dgvProducts.EndEdit();
        }

        private void dgvProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 is the tick image. A click flips the hidden flag and swaps the image to
            // match.
            if (e.ColumnIndex == 1)
            {
                if (Convert.ToBoolean(dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value) == true)
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_off;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = false;

                }
                else
                {
                    dgvProducts.Rows[e.RowIndex].Cells["flag_select_checkImg"].Value = Properties.Resources.check_on;
                    dgvProducts.Rows[e.RowIndex].Cells["select_check"].Value = true;
                }
            }
        }

        private void dgvProducts_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // For the header cell of column 1, the select-all box is given the cell's size. Width
            // - checkBoxEx.Width is then 0, so x reduces to p.X / 2 + 1; p.X = 60 gives 31. The
            // top is fixed at 0.
            if (e.RowIndex == -1 & e.ColumnIndex == 1)
            {
                //把表头checkbox去掉了，用个新空间替代 
                Point p = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Location;
                p.Offset(dgvProducts.Left, dgvProducts.Top);
                int Width = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Width;
                int Height = this.dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size.Height;

                checkBoxEx.Size = dgvProducts.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Size;
                int x = (Width + p.X - checkBoxEx.Width) / 2 + 1;
                int y = (Height + p.Y - checkBoxEx.Height) / 2;
                checkBoxEx.Location = new Point(x, 0);
                checkBoxEx.Visible = true;
                checkBoxEx.BringToFront();

            }
            // For key_name cells (column 7), paints a white cell with a teal rectangle inset 3px
            // on each side and the text 5px in and 9px down. Handled stops the default painting,
            // so the selection color is not drawn here.
            if (e.RowIndex >= 0 && e.ColumnIndex == 7)
            {
                using (Pen gridLinePen = new Pen(this.dgvProducts.GridColor))//自定义gridLine颜色
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.White), e.CellBounds);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 180, 152), 1f), e.CellBounds.Left + 3, e.CellBounds.Bottom - 3, e.CellBounds.Left + 3, e.CellBounds.Top + 3);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 180, 152), 1f), e.CellBounds.Left + 3, e.CellBounds.Bottom - 3, e.CellBounds.Right - 3, e.CellBounds.Bottom - 3);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 180, 152), 1f), e.CellBounds.Right - 3, e.CellBounds.Top + 3, e.CellBounds.Right - 3, e.CellBounds.Bottom - 3);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(20, 180, 152), 1f), e.CellBounds.Left + 3, e.CellBounds.Top + 3, e.CellBounds.Right - 3, e.CellBounds.Top + 3);
                    if (e.Value != null)
                    {
                        e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, new SolidBrush(Color.Black), e.CellBounds.X + 5, e.CellBounds.Y + 9, StringFormat.GenericDefault);

                    }

                }
                e.Handled = true;
            }
        }
        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            // Moves back one page and never goes below 1.
            _pageIndex--;
            if (_pageIndex <= 1)
            {
                _pageIndex = 1;
            }
            BindData();
        }

        private void bodyNext_Click(object sender, EventArgs e)
        {
            // Clamps at _totalPage. When that is 0, for example with no products, the index
            // becomes 0.
            _pageIndex++;
            if (_pageIndex >= _totalPage)
            {
                _pageIndex = _totalPage;
            }
            BindData();
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void xLabel2_Click(object sender, EventArgs e)
        {
            // Validation runs in three steps and stops at the first product that fails, naming it
            // by sort_id and mc.
            try
            {
                // Commits a key cell still being edited so its text reaches _list.
                dgvProducts.EndEdit();
                // Keys longer than one character fail here, such as "AB"; a null key_name skips
                // this test through ?.
                var resl = _list.Where(a => a.key_name?.Length > 1);
                if (resl.Count() > 0)
                {
                    using (Messages msg = new Messages(resl.FirstOrDefault().sort_id + "." + resl.FirstOrDefault().mc + " 快捷键只能为一个字母按键", true, false, null, null, 5, true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                // Anything not made only of letters fails, and null or empty is checked as "",
                // which does not match. Together with the check above, each product must have
                // exactly one letter: "a" passes, while "1" and "" fail.
                resl = _list.Where(a => !Regex.IsMatch(a.key_name ?? "", @"^[A-Za-z]+$"));
                if (resl.Count() > 0)
                {
                    using (Messages msg = new Messages(resl.FirstOrDefault().sort_id + "." + resl.FirstOrDefault().mc + "快捷键只能是字母按键", true, false, null, null, 5, true))
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
                // Duplicates are compared in upper case, so "a" and "A" clash.
                var res = _list.Where(a => a.key_name != "无" && !string.IsNullOrEmpty(a.key_name)).GroupBy(a => a.key_name.ToUpper()).Select(b => new { id = b, count = b.Count() }).Where(c => c.count > 1).ToList();
                if (res.Count > 0)
                {
                    using (Messages msg = new Messages("快捷键重复:" + res[0].id.Key, false))
                    {
                        msg.ShowDialog();
                    }
                    return;

                }
                this.DoWorkAsync((br) =>
                {
                    br.Success = true;
                    br.Message.Add("保存成功!");

                    // The query rows are mapped to Ts_Sp_Key entities and saved as one batch; a
                    // result of 0 or less counts as failure.
                    var list = EntityUtil.Mapper<Ts_Sp_Key, Ts_Sp_Key_Query>(_list);
                    if (new Ts_KeyBLL().Savets_sp_key(list) <= 0)
                    {
                        br.Success = false;
                        br.Message.Add("操作失败");
                    }
                    return br;
                }, (br) =>
                {
                    using (var msg = new Messages(br.Success ? br.Message.FirstOrDefault() : br.Message.LastOrDefault(), true, false, null, null, 5, true))
                    {
                        msg.ShowDialog(this);
                    }
                    if (br.Success)
                    {
                        btnGoback_Click(null, null);
                    }
                    return;

                });

            }
            catch (Exception ex)
            {
                // With no product list, _list is null and the first Where call throws; the
                // exception ends here and is logged with a prefix.
                Log.Info("保存快捷键商品" + ex.Message);
            }
        }

        /// <summary>
        /// 上传快捷键商品
        /// </summary>
        private void btn_upload_sp_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer starts this button hidden. It sends the id_sp, key_name and sort_id
                // of every listed product.
                this.DoWorkAsync((br) =>
                {
                    List<SpShortKey> list = new List<SpShortKey>();
                    foreach(var item in _list)
                    {
                        list.Add(new SpShortKey {id_sp=item.id_sp,key_name=item.key_name,sort_id=item.sort_id });
                    }
                    br = new Ts_KeyBLL().SaveSpShortKeyList(list);
                    return br;
                }, (br) =>
                {
                    if (br.Success)
                    {
                        using (var msg = new Messages("快捷键商品设置已成功上传到服务器！", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    else
                    {
                        using (var msg = new Messages(br.Message.FirstOrDefault() ?? "上传失败", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    return;
                });
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// 下载快捷键商品
        /// </summary>
        private void btn_download_sp_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoWorkAsync((br) =>
                {
                    br = new Ts_KeyBLL().GetSpShortKeyList();
                    return br;
                }, (br) =>
                {
                    if (br.Success)
                    {
                        var reslist = br.Data as List<SpShortKey>;
                        // An empty download leaves the grid as it is but still shows the success
                        // message.
                        if (reslist.Count > 0)
                        {
                            list_sp = new List<Ts_Sp_Key_Query>();
                            foreach (var item in reslist)
                            {
                               // Each downloaded id_sp is looked up locally, and products that are
                               // not found are dropped. The rest are rebuilt with the local name,
                               // price, unit and barcode plus the downloaded key.
                               var entity = new Tb_ShopspBLL().GetItem(item.id_sp); ;
                                if (entity != null)
                                {
                                    list_sp.Add(new Ts_Sp_Key_Query { id_sp = entity.id_sp, mc = entity.mc, dj_ls = entity.dj_ls, id = entity.id, sort_id = item.sort_id, barcode = entity.barcode, dw = entity.dw,key_name=item.key_name });
                                }
                            }
                            // Clearing DataSource sends BindData down its first branch, so the
                            // downloaded list replaces _list instead of merging into it. BindData
                            // then renumbers the items in download order.
                            dgvProducts.DataSource = null;
                            BindData();
                        }
                        using (var msg = new Messages("快捷键数据下载成功，请保存！", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    else
                    {
                        using (var msg = new Messages(br.Message.FirstOrDefault() ?? "下载失败", true, false, null, null, 5, true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    return;
                });
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }

        }

        #endregion
    }
}
