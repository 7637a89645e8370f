/*
 * Edits a layout template held in the static Jsontemplate object. On load it reads the template
 * from a JSON file under CustomLayout (or uses the one passed in) and fills the name box, width
 * boxes, visibility toggles and dock combos from it. A scaled-down preview of docked panels
 * follows those settings, and GDI draws pixel dimension lines over panel1. Width buttons and Leave
 * handlers clamp each width and resize the preview, while the dock combos re-dock or re-parent
 * preview panels. Saving runs binddata, which copies the controls back into the template, derives
 * the goods-area size from SW and SH, and calls Save to write or rename the file. The "设置>" links
 * copy the controls into the template without saving, open a sub-editor on one section, and call
 * Save when that editor raises TransfEvent.
 */
using Autofac;
using BLL;
using JalriMex.CcTool;
using Model.Other;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms; 
using Utility;
 
namespace UI
{
    public partial class FrmSettingLayoutLs : FormBase
    {
        /// <summary>
        /// 默认对象
        /// </summary>
        private List<Model.Tb_Shopsp_Query> _list = null;
        /// <summary>
        /// 默认 商品集合
        /// </summary>
        private List<Model.Tb_Shopsp_Query> list = null;
        /// <summary>
        /// 数据操作对象
        /// </summary>
        private Tb_HotshopspBLL tb_HotshopspBLL = new Tb_HotshopspBLL();
        /// <summary>
        /// 复选框
        /// </summary>
        CheckBoxEx checkBoxEx = new CheckBoxEx();
        /// <summary>
        /// 默认样板名称
        /// </summary>
        private string _layoutname = "自定义界面";
        /// <summary>
        /// 进入 编辑页面
        /// </summary>
        string _jsonname = "";
        /// <summary>
        /// 默认 JSON
        /// </summary>
        private static Jsontemplate _jsontemplate;

        /// <summary>
        /// jsonname is the file name (without ".json") of the template being edited, and an empty
        /// string means a new template. jsontemplate, when given, is used as is and no file is read
        /// in Load.
        /// </summary>
        public FrmSettingLayoutLs(string jsonname = "", Jsontemplate jsontemplate = null)
        {
            InitializeComponent();
            panel1.BringToFront();
            this.Name = "FrmSetting";
            _jsonname = jsonname;
            // The field is static, so this assignment replaces the template for every instance,
            // and passing null here is what makes FrmUISetting_Load reload from disk.
            _jsontemplate = jsontemplate;
        }

        /// <summary>
        /// Leaves without writing anything. It installs a fresh FrmSetting in the static
        /// MainController slot and redirects the main form to the layout list form.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            MainController mainController = new MainController();
            MainController._FrmSetting = new FrmSetting();
            mainController.FrmMain.Redirect(mainController.FrmSettingLayout);
        }
         
        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// These start as the primary screen size but are overwritten in Load with the form's own
        /// height and width. From then on they are the totals that binddata subtracts from and that
        /// GDI prints as the overall px labels.
        /// </summary>
        int SH = Screen.PrimaryScreen.Bounds.Height;
        int SW = Screen.PrimaryScreen.Bounds.Width;

        /// <summary>
        /// Order matters here. The template must exist before bindDate reads it, and each combo
        /// must have its DataSource before bindDate assigns SelectedValue, because SelectedValue
        /// only matches items that are already bound.
        /// </summary>
        private void FrmUISetting_Load(object sender, EventArgs e)
        {
            if (_jsontemplate == null)
            {
                // An empty or missing file gives a fresh default Jsontemplate, so the sections
                // read in bindDate are never taken from a null result.
                string jsonstr = JsonUtil.Readjson(@"CustomLayout\", _jsonname + ".json");
                if (jsonstr != null && jsonstr != "") _jsontemplate = JsonConvert.DeserializeObject<Jsontemplate>(jsonstr);
                else _jsontemplate = new Jsontemplate();
                // A template still carrying the default name is given its file name, so the name
                // box shows what the file is called.
                if (_jsontemplate.template_name == "自定义模板" && !string.IsNullOrEmpty(_jsonname))
                {
                    _jsontemplate.template_name = _jsonname;
                }
            }
             
            //模式
            Dictionary<string, string> dictionary2 = new Dictionary<string, string>() { { LangUtil.GetLanguageText("页面中间"), "center" }, { LangUtil.GetLanguageText("商品下方"), "right.bottom" } };
            // Each dictionary maps the translated display text (Key) to the token stored in the
            // JSON (Value), and binding raises the combo's value-changed handler with the first
            // item before bindDate sets the saved value.
            cb_func_dock.DataSource = new BindingSource(dictionary2, null);
            cb_func_dock.DisplayMember = "Key";
            cb_func_dock.ValueMember = "Value";

            //分类下拉
            Dictionary<string, string> dictionary3 = new Dictionary<string, string>() { { LangUtil.GetLanguageText("商品上方"), "top" }, { LangUtil.GetLanguageText("商品右侧"), "right" } };
            cb_cate_dock.DataSource = new BindingSource(dictionary3, null);
            cb_cate_dock.DisplayMember = "Key";
            cb_cate_dock.ValueMember = "Value";

            //搜索
            Dictionary<string, string> dictionary4 = new Dictionary<string, string>() { { LangUtil.GetLanguageText("左上方"), "left.top" }, { LangUtil.GetLanguageText("右下方"), "right.bottom" } };
            cb_sreach_dock.DataSource = new BindingSource(dictionary4, null);
            cb_sreach_dock.DisplayMember = "Key";
            cb_sreach_dock.ValueMember = "Value";

            //键盘样式
            Dictionary<string, string> dictionary5 = new Dictionary<string, string>() { { LangUtil.GetLanguageText("小键盘"), "小键盘" }, { LangUtil.GetLanguageText("大键盘"), "大键盘" }, { LangUtil.GetLanguageText("固定键盘"), "固定键盘" } };
            // The search combo is bound before this one because cb_key_dock_SelectedIndexChanged
            // reads cb_sreach_dock.SelectedValue as soon as binding raises it.
            cb_key_style.DataSource = new BindingSource(dictionary5, null);
            cb_key_style.DisplayMember = "Key";
            cb_key_style.ValueMember = "Value";

            // SH and SW now hold the form's outer size rather than the screen size, so goods sizes
            // and preview labels are based on the form.
            SH = this.Height;
            SW = this.Width;
            bindDate();

            // The designer starts both toggles checked. If bindDate leaves a toggle checked, no
            // CheckedChanged fires, so the matching preview panel is hidden here instead.
            if (ck_func_visible.Checked) panel_func.Visible = false;
            if (ck_cate_visible.Checked) panel_cate.Visible = false;
        }

        //获取 设置文件
        private void bindDate()
        {
            // A new template gets the default name followed by unpadded date and time parts run
            // together, so a month of 3 adds "3" and not "03". An existing template shows its
            // stored name.
            txt_name.Text = _jsonname == "" ? _layoutname + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second : _jsontemplate.template_name;

            //小票
            txt_xp_width_Val.Text = _jsontemplate.ticket_Area.width.ToString();
            // The preview is drawn at 1/2.8 of real pixels. For example, a stored width of 451
            // gives 451 / 2.8 = 161.07, which Convert.ToInt32 rounds to 161 preview pixels.
            panel_ticket.Width = Convert.ToInt32(_jsontemplate.ticket_Area.width / 2.8);

            //功能区
            txt_func_width_Val.Text = _jsontemplate.fun_Area.width.ToString();
            // The toggle means "hide". A stored visible of "1" unchecks it, and any other value,
            // including null, checks it.
            ck_func_visible.Checked = (_jsontemplate.fun_Area.visible == "1" ? false : true);
            // Assigning SelectedValue raises the dock handler, which re-docks the preview panel to
            // match the stored location.
            cb_func_dock.SelectedValue = _jsontemplate.fun_Area.location;
            panel_func.Width = Convert.ToInt32(_jsontemplate.fun_Area.width / 2.8);

            //分类
            txt_cate_width_Val.Text = _jsontemplate.goods_Area.cate_Area.width.ToString();
            ck_cate_visible.Checked = (_jsontemplate.goods_Area.cate_Area.visible == "1" ? false : true);
            cb_cate_dock.SelectedValue = _jsontemplate.goods_Area.cate_Area.location;
            panel_cate.Width = Convert.ToInt32(_jsontemplate.goods_Area.cate_Area.width / 2.8);

            //搜索
            cb_sreach_dock.SelectedValue = _jsontemplate.goods_Area.search_box.location;
            cb_key_style.SelectedValue = _jsontemplate.goods_Area.search_box.keyboard_style;

        } 

        #region 修改
        //增减 小票宽度
        private void btn_xp_Click(object sender, EventArgs e)
        {
            // Unparsable text leaves width at 0, so the step below lands under 300 and is clamped
            // to 300.
            int.TryParse(txt_xp_width_Val.Text, out int width);
            if (sender.Equals(btn_xp_Up))
            {
                width = width + 1;

                // Steps are 1 real pixel, but the preview grows by a whole preview pixel only
                // while the new value stays inside 300–800. For example, 500 → 501 widens
                // panel_left by 1, while 800 → 801 is clamped back to 800 and leaves the preview
                // unchanged.
                if (width < 300) width = 300;
                else if (width > 800) width = 800;
                else
                {
                    int a = panel_left.Width;
                    a = a + 1;
                    panel_left.Width = a;
                }
            }
            else if (sender.Equals(btn_xp_Down))
            {
                width = width - 1;
                if (width < 300) width = 300;
                else if (width > 800) width = 800;
                else
                {
                    int a = panel_left.Width;
                    a = a - 1;
                    panel_left.Width = a;
                }
            }
            // The text is rewritten even when clamped, and the caret is put at the end.
            txt_xp_width_Val.Text = width.ToString();
            txt_xp_width_Val.Select(txt_xp_width_Val.TextLength, 0);
            // This recenters the ticket caption in the resized panel and places the settings link
            // just below it.
            label_xp.Location = new Point((panel_ticket.Width - label_xp.Width) / 2, (panel_ticket.Height - label_xp.Height) / 2);
            label_xp_set.Location = new Point((panel_ticket.Width - label_xp_set.Width) / 2, (panel_ticket.Height - label_xp_set.Height) / 2 + label_xp.Height);
            // The dimension lines and px labels are redrawn so they follow the new widths.
            this.GDI();
        }

        //功能区宽度
        private void btn_func_Click(object sender, EventArgs e)
        {
            // Unparsable text parses to 0, and 0 ± 1 is outside the range, so the click then does
            // nothing.
            int.TryParse(txt_func_width_Val.Text, out int width);
            if (sender.Equals(btn_func_Up))
            {
                width = width + 1;
            }
            else if (sender.Equals(btn_func_Down))
            {
                width = width - 1;
            }

            // Unlike the ticket buttons, a step out of 100–200 is dropped with no clamping. At 200
            // an Up click gives 201 and returns, leaving the text and preview as they were.
            if (width < 100 || width > 200) return;

            txt_func_width_Val.Text = width.ToString();
            txt_func_width_Val.Select(txt_func_width_Val.TextLength, 0);
            // The preview width uses the same 1/2.8 scale. For example, 150 gives 53.57, which
            // rounds to 54.
            panel_func.Width = Convert.ToInt32(width / 2.8);
            this.GDI();
        }

        //分类
        private void btn_cate_Click(object sender, EventArgs e)
        {
            // This follows the same rules as the function-area buttons: a step outside 100–200 is
            // ignored, and unparsable text ends in a no-op.
            int.TryParse(txt_cate_width_Val.Text, out int width);
            if (sender.Equals(btn_cate_Up))
            {
                width = width + 1;
            }
            else if (sender.Equals(btn_cate_Down))
            {
                width = width - 1;
            }

            if (width < 100 || width > 200) return;

            txt_cate_width_Val.Text = width.ToString();
            txt_cate_width_Val.Select(txt_cate_width_Val.TextLength, 0);
            // GDI is not called here, so the dimension lines keep their previous values.
            panel_cate.Width = Convert.ToInt32(width / 2.8);
        }

        /// <summary>
        /// Checked means the function area is hidden. The dock combo, width buttons and width box
        /// are locked while hidden and unlocked when shown.
        /// </summary>
        private void ck_func_visible_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbo = (sender as CheckBox);
            if (cbo.Checked)
            {
                cbo.Image = Properties.Resources.check_on;
                cb_func_dock.Enabled = false;
                btn_func_Down.Enabled = false;
                btn_func_Up.Enabled = false;
                txt_func_width_Val.ReadOnly = true;
            }
            else
            {
                cbo.Image = Properties.Resources.check_off;
                cb_func_dock.Enabled = true;
                btn_func_Down.Enabled = true;
                btn_func_Up.Enabled = true;
                txt_func_width_Val.ReadOnly = false;
            }
            // Preview visibility always follows the inverse of the toggle, whichever branch ran.
            panel_func.Visible = !cbo.Checked;
        }

        private void ck_cate_visible_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbo = (sender as CheckBox);
            if (cbo.Checked)
            {
                cbo.Image = Properties.Resources.check_on;
                cb_cate_dock.Enabled = false;
                btn_cate_Down.Enabled = false;
                btn_cate_Up.Enabled = false;
                txt_cate_width_Val.ReadOnly = true;
            }
            else
            {
                cbo.Image = Properties.Resources.check_off;
                cb_cate_dock.Enabled = true;
                btn_cate_Down.Enabled = true;
                btn_cate_Up.Enabled = true;
                txt_cate_width_Val.ReadOnly = false;
            }
            panel_cate.Visible = !cbo.Checked;
        }

        /// <summary>
        /// 改变小票区宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_xp_width_Val_Leave(object sender, EventArgs e)
        {
            // When the box loses focus the value is clamped into 300–800 and the preview is
            // resized. Empty or unparsable text becomes 300, and 1000 becomes 800, which is drawn
            // as 800 / 2.8 ≈ 286.
            int.TryParse(txt_xp_width_Val.Text, out int width);

            if (width < 300)
            {
                width = 300;
                txt_xp_width_Val.Text = width.ToString();
            }
            if (width > 800)
            {
                width = 800;
                txt_xp_width_Val.Text = width.ToString();
            }
            // This sets the absolute scaled width, while the +/- buttons instead step panel_left
            // by one preview pixel.
            panel_left.Width = Convert.ToInt32(width / 2.8);
            this.GDI();
        }

        /// <summary>
        /// 功能区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_func_width_Val_Leave(object sender, EventArgs e)
        {
            // The value is clamped into 100–200, so unparsable text becomes 100. The text is
            // always rewritten, which keeps it parsable for binddata's int.Parse.
            int.TryParse(txt_func_width_Val.Text, out int width);
            if (width < 100) width = 100;
            if (width > 200) width = 200;
            txt_func_width_Val.Text = width.ToString();
             
            panel_func.Width = Convert.ToInt32(width / 2.8);
            this.GDI();
            
        }

        /// <summary>
        /// 分类区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_cate_width_Val_Leave(object sender, EventArgs e)
        {
            int.TryParse(txt_cate_width_Val.Text, out int width);
            if (width < 100) width = 100;
            // This is the same clamp as the function area, but GDI is not called afterwards.
            if (width > 200) width = 200;
            txt_cate_width_Val.Text = width.ToString();
            panel_cate.Width = Convert.ToInt32(width / 2.8);

        }

        /// <summary>
        /// 功能区选择模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_func_dock_SelectedValueChanged(object sender, EventArgs e)
        {
            // "center" docks the function panel on the left of the right-hand column, and
            // "right.bottom" docks it along the bottom. The width controls are enabled only for
            // "center".
            string directioncate = cb_func_dock.SelectedValue.ToString();
            if (directioncate == "center")
            {
                if (panel_func.Dock != DockStyle.Left)
                {
                    // Switching orientation reuses the old height as the new width, so the panel
                    // keeps its thickness across the turn.
                    int Height1 = panel_func.Height;
                    panel_func.Dock = DockStyle.Left;
                    panel_func.Width = Height1;
                    // Swapping the caption's width and height turns it between vertical and
                    // horizontal shape to match the new dock.
                    label_func.Size = new Size(label_func.Height, label_func.Width);
                }
                label_func.Location = new Point(1, (panel_func.Height - label_func.Height) / 2);
                label_func_set.Location = new Point(1, (panel_func.Height - label_func_set.Height) / 2 + label_func.Height);
                label_goods.Location = new Point((panel11.Width - label_goods.Width) / 2, (panel11.Height - label_goods.Height) / 2);
                label_goods_set.Location = new Point((panel11.Width - label_goods_set.Width) / 2 + label_goods.Width, (panel11.Height - label_goods_set.Height) / 2);

                // Width can only be edited while the area sits at the center. In the bottom
                // position the width buttons and box are locked below.
                btn_func_Down.Enabled = true;
                btn_func_Up.Enabled = true;
                txt_func_width_Val.ReadOnly = false;
            }
            else if (directioncate == "right.bottom")
            {
                if (panel_func.Dock != DockStyle.Bottom)
                {
                    int width = panel_func.Width;
                    panel_func.Dock = DockStyle.Bottom;
                    panel_func.Height = width;
                    label_func.Size = new Size(label_func.Height, label_func.Width);
                }
                label_func.Location = new Point((panel_func.Width - label_func.Width) / 2, (panel_func.Height - label_func.Height) / 2);
                label_func_set.Location = new Point((panel_func.Width - label_func_set.Width) / 2 + label_func.Width, (panel_func.Height - label_func_set.Height) / 2);
                label_goods.Location = new Point((panel11.Width - label_goods.Width) / 2, (panel11.Height - label_goods.Height) / 2);
                label_goods_set.Location = new Point((panel11.Width - label_goods_set.Width) / 2 + label_goods.Width, (panel11.Height - label_goods_set.Height) / 2);

                btn_func_Down.Enabled = false;
                btn_func_Up.Enabled = false;
                txt_func_width_Val.ReadOnly = true;
            }
            // This redraws the dimension lines, which also switches GDI between its center and
            // non-center branches.
            this.GDI();
        }

        private void cb_cate_dock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "top" docks the category preview across the top, and "right" docks it down the right
            // side. Width editing is enabled only for "right".
            string directioncate = cb_cate_dock.SelectedValue.ToString();
            if (directioncate == "top")
            {
                if (panel_cate.Dock != DockStyle.Top)
                {
                    // Moving to the top resets the width text to 100 and the preview height to 45.
                    txt_cate_width_Val.Text = "100";
                    panel_cate.Dock = DockStyle.Top;
                    panel_cate.Height = 45;
                    label_cate.Size = new Size(label_cate.Height, label_cate.Width);
                }
                // WinForms docks the control at the back of the z-order first. Sending a
                // left-docked function panel to the back lets it take the full height before the
                // category panel spans the remaining width.
                if (panel_func.Dock == DockStyle.Left) panel_func.SendToBack();
                label_cate.Location = new Point((panel_cate.Width - label_cate.Width) / 2, (panel_cate.Height - label_cate.Height) / 2);
                label_cate_set.Location = new Point((panel_cate.Width - label_cate_set.Width) / 2 + label_cate.Width, (panel_cate.Height - label_cate_set.Height) / 2);
                label_goods.Location = new Point((panel11.Width - label_goods.Width) / 2, (panel11.Height - label_goods.Height) / 2);
                label_goods_set.Location = new Point((panel11.Width - label_goods_set.Width) / 2 + label_goods.Width, (panel11.Height - label_goods_set.Height) / 2);

                btn_cate_Down.Enabled = false;
                btn_cate_Up.Enabled = false;
                txt_cate_width_Val.ReadOnly = true;
            }
            else if (directioncate == "right")
            {

                if (panel_cate.Dock != DockStyle.Right)
                {
                    // The old height becomes the new width, keeping the panel's thickness when it
                    // turns from horizontal to vertical.
                    int width = panel_cate.Height;
                    panel_cate.Dock = DockStyle.Right;
                    panel_cate.Width = width;
                    label_cate.Size = new Size(label_cate.Height, label_cate.Width);
                    // Sending the category panel to the back makes it dock first, so it runs the
                    // full height of the column on the right.
                    panel_cate.SendToBack();
                }
                label_cate.Location = new Point((panel_cate.Width - label_cate.Width) / 2, (panel_cate.Height - label_cate.Height) / 2);
                label_cate_set.Location = new Point((panel_cate.Width - label_cate_set.Width) / 2, (panel_cate.Height - label_cate_set.Height) / 2 + label_cate.Height);
                label_goods.Location = new Point((panel11.Width - label_goods.Width) / 2, (panel11.Height - label_goods.Height) / 2);
                label_goods_set.Location = new Point((panel11.Width - label_goods_set.Width) / 2 + label_goods.Width, (panel11.Height - label_goods_set.Height) / 2);

                btn_cate_Down.Enabled = true;
                btn_cate_Up.Enabled = true;
                txt_cate_width_Val.ReadOnly = false;
            }
        }

        private void cb_sreach_dock_SelectedValueChanged(object sender, EventArgs e)
        {
            string directioncate = cb_sreach_dock.SelectedValue.ToString();
            if (directioncate == "left.top")
            {
                // "left.top" moves the search/keyboard preview into the left (ticket) column,
                // docked at the top. Its height becomes the search box plus 16 px of padding, and
                // the search box is sized to the panel's width less 20.
                panel_key.Dock = DockStyle.Top;
                panel_key.Height = panel_search.Height + 16;
                // A control can have only one parent, so the panel is removed from the right
                // column before being added to the left.
                panel_right.Controls.Remove(panel_key);
                panel_left.Controls.Add(panel_key);
                panel_search.Width = panel_key.Width - 20;
            }
            else if (directioncate == "right.bottom")
            {
                panel_left.Controls.Remove(this.panel_key);
                panel_right.Controls.Add(panel_key);
                panel_key.Dock = System.Windows.Forms.DockStyle.Bottom;
                // "right.bottom" returns the panel to the right column, docked at the bottom.
                // Bringing it to the front changes its place in the z-order, which sets its
                // docking order among the other docked panels there.
                panel_key.BringToFront();
            }
        }

        private void cb_key_dock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value is one of the three tokens bound in Load. The first two only shrink the
            // preview to the search box, and the search position stays selectable.
            string type = cb_key_style.SelectedValue.ToString();
            if (type == "小键盘")
            {
                panel_key.Height = panel_search.Height + 16;
                cb_sreach_dock.Enabled = true;
            }
            else if (type == "大键盘")
            {
                panel_key.Height = panel_search.Height + 16;
                cb_sreach_dock.Enabled = true;
            }
            else if (type == "固定键盘")
            {
                // The third style gives the keyboard area a fixed 170 px preview and locks the
                // search position.
                panel_key.Height = 170;
                cb_sreach_dock.Enabled = false;
                // Forcing the value raises cb_sreach_dock_SelectedValueChanged, which moves the
                // keyboard preview back to the bottom of the right column.
                if (cb_sreach_dock.SelectedValue.ToString() == "left.top") cb_sreach_dock.SelectedValue = "right.bottom";
            }
        }

        /// <summary>
        /// 功能区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_func_set_Click(object sender, EventArgs e)
        {
            // binddata(false) first copies the current controls into the shared template without
            // writing a file, so the sub-editor starts from what is on screen. A new template is
            // identified by the name box, and an existing one by its file name.
            MainController mainController = new MainController();
            binddata(false);
            FrmSettingLayoutFunc xFrm = new FrmSettingLayoutFunc(_jsontemplate.fun_Area,_jsonname == "" ? txt_name.Text : _jsonname);
            mainController.FrmMain.Redirect(xFrm);
           
            // The handler is attached after Redirect and writes the whole template with Save
            // whenever the sub-editor raises TransfEvent.
            xFrm.TransfEvent += delegate ()
            {
                Save();
            };
        }

        #endregion
          
        /// <summary>
        /// 保存设置
        /// </summary>
        private bool Save()
        {
            // Returns true once the file is written. It returns false when a duplicate-name
            // message was shown or any exception was logged, and in those cases nothing is
            // written.
            try
            {
                //布局的名称
                string jsonname = "";

                //是否自定义布局,是则重命名文件，否则新建文件
                if (_jsonname == "")
                {
                    // New template: the name box becomes both the stored name and the file name,
                    // and an existing file with that name blocks the save.
                    _jsontemplate.template_name = txt_name.Text;

                    //新文件名
                    jsonname = txt_name.Text;

                    if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\CustomLayout\\" + jsonname + ".json"))
                    {
                        using (Messages frm = new Messages("模板名称重复!", true))
                        {
                            frm.ShowDialog(this);
                        }
                        return false;
                    }
                }
                else
                {
                    // For "perform1", a file of that name in the base directory itself (not
                    // CustomLayout) is deleted. The template is then written under CustomLayout
                    // using the name box text.
                    if (_jsonname == "perform1")
                    {
                        string oldfilepath1 = AppDomain.CurrentDomain.BaseDirectory + "\\" + _jsonname + ".json";
                        if (File.Exists(oldfilepath1))
                        {
                            File.Delete(oldfilepath1);
                        }
                    }
                    //名称不同
                    else if (txt_name.Text != _jsonname)
                    {
                        //check是否重名
                        string rejsonname = AppDomain.CurrentDomain.BaseDirectory + "\\CustomLayout\\" + txt_name.Text + ".json";
                        // Renaming an existing template: the new name must not already exist, or
                        // the save stops with the duplicate message before anything is deleted.
                        if (File.Exists(rejsonname))
                        {
                            using (Messages frm = new Messages("模板名称重复!", true))
                            {
                                frm.ShowDialog(this);
                            }
                            return false;
                        }
                        //有就删除
                        string oldfilepath = AppDomain.CurrentDomain.BaseDirectory + "\\CustomLayout\\" + _jsonname + ".json";
                        // The old file is deleted before the new one is written. If the write
                        // below then throws, neither name has a file.
                        if (File.Exists(oldfilepath))
                        {
                            File.Delete(oldfilepath);
                        }
                    }

                    // All branches for an existing template save under the name box text, which is
                    // the renamed name or the unchanged one.
                    jsonname = txt_name.Text;
                }

                //写入文件
                string jsoncont = JsonConvert.SerializeObject(_jsontemplate, "");
                // The file name is the template name plus ".json". txt_name_TextChanged has
                // already stripped the characters Windows rejects in file names.
                JsonUtil.Writejson(@"CustomLayout\", jsonname + ".json", jsoncont);
                return true;
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the caller gets false.
                Log.Info(ex.Message);

                return false;
            } 
        }

        /// <summary>
        /// 保存之后跳转至布局
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            //去除光标
            lblTitle.Focus();
            // With the default issave = true this copies the controls into the template, saves,
            // and returns to the layout list.
            binddata();
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void binddata(bool issave = true)
        {
            // int.Parse throws on text that is not a number. The Leave handlers keep the width
            // boxes numeric by rewriting clamped values.
            _jsontemplate.template_name = txt_name.Text;

            _jsontemplate.ticket_Area.width = int.Parse(txt_xp_width_Val.Text);

            _jsontemplate.fun_Area.width = int.Parse(txt_func_width_Val.Text);
            // This inverts the "hide" toggle back into the stored flag: checked gives "0" and
            // unchecked gives "1", matching the reading in bindDate.
            _jsontemplate.fun_Area.visible = ck_func_visible.Checked ? "0" : "1";
            _jsontemplate.fun_Area.location = cb_func_dock.SelectedValue.ToString();

            _jsontemplate.goods_Area.cate_Area.width = int.Parse(txt_cate_width_Val.Text);
            _jsontemplate.goods_Area.cate_Area.visible = ck_cate_visible.Checked ? "0" : "1";
            _jsontemplate.goods_Area.cate_Area.location = cb_cate_dock.SelectedValue.ToString();

            //如果是右侧分类，则建议10行
            if (_jsontemplate.goods_Area.cate_Area.location == "right" && _jsontemplate.goods_Area.cate_Area.items.row_count < 5)
                _jsontemplate.goods_Area.cate_Area.items.row_count = 10;

            // 商品宽度
            _jsontemplate.goods_Area.width = SW - int.Parse(txt_xp_width_Val.Text);

            //功能区宽度
            if (_jsontemplate.fun_Area.location == "center") _jsontemplate.goods_Area.width = _jsontemplate.goods_Area.width - int.Parse(txt_func_width_Val.Text);

            //右侧分类区宽度
            if (_jsontemplate.goods_Area.cate_Area.location == "right") _jsontemplate.goods_Area.width = _jsontemplate.goods_Area.width - int.Parse(txt_cate_width_Val.Text);

            // Goods width has just been derived as SW minus the ticket width, minus the function
            // width when centered, minus the category width when on the right. For example, 1296 −
            // 451 − 150 − 100 = 595. Height starts at SH and loses the template's category height
            // when the category area is on top, then the search box height when search sits at the
            // bottom.
            _jsontemplate.goods_Area.height = SH;
            //上方分类区域高度
            if (_jsontemplate.goods_Area.cate_Area.location == "top") _jsontemplate.goods_Area.height = _jsontemplate.goods_Area.height - _jsontemplate.goods_Area.cate_Area.height;

            //搜索位置
            if (cb_sreach_dock.SelectedValue.ToString().Contains("bottom")) _jsontemplate.goods_Area.height = _jsontemplate.goods_Area.height - _jsontemplate.goods_Area.search_box.height;

            // The search location and keyboard style are stored last. They do not affect the sizes
            // above except through the "bottom" check.
            _jsontemplate.goods_Area.search_box.location = cb_sreach_dock.SelectedValue.ToString();
            //键盘样式
            _jsontemplate.goods_Area.search_box.keyboard_style = cb_key_style.SelectedValue.ToString();
            // Sub-editor links stop here, with the template updated in memory only.
            if (!issave) return;
            // A failed Save has already shown its message or logged the error, so the success
            // steps and navigation are skipped.
            if (!Save()) return;
            using (Messages frm = new Messages("保存成功", false))
            {
                frm.ShowDialog();
                // Only when the local setting "ls_layout_template" equals "LsBuild" is the main
                // sales form rebuilt from the saved template. If the setting is missing, the ?.
                // yields null and no rebuild happens.
                if (new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "ls_layout_template")?.value == "LsBuild")
                {
                    MainController mainController = new MainController();
                    // LsBuild is handed the in-memory template just saved, and the form it builds
                    // replaces MainController.FrmLs.
                    ILsBuild lsBuild = new LsBuild(_jsontemplate);
                    var xFrm1 = lsBuild.Getthis();
                    mainController.FrmLs= xFrm1;
                }
            }
                //触发事件
                TransfEvent?.Invoke();
            // After listeners are notified, this returns to the layout list the same way
            // Exit_Click does.
            MainController mainController2 = new MainController();
            MainController._FrmSetting = new FrmSetting();
            mainController2.FrmMain.Redirect(mainController2.FrmSettingLayout);
        }
         
        /// <summary>
        /// 防止 输入框的焦点被文本框拿走
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSettingLayoutLs_Click(object sender, EventArgs e)
        {
            // Clicking empty form space selects the zero-size label xLabel4, taking focus from the
            // input boxes. The two panel click handlers below do the same.
            xLabel4.Select();
        }
         
        //防止 输入框的焦点被文本框拿走
        private void panel5_Click(object sender, EventArgs e)
        {
            xLabel4.Select();
        }

        /// <summary>
        /// 防止 输入框的焦点被文本框拿走
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel2_Click(object sender, EventArgs e)
        {
            xLabel4.Select();
        }
        /// <summary>
        /// Draws dimension annotations directly on panel1 through CreateGraphics, so the drawing is
        /// lost on the next repaint. panel1_Paint calls this again to restore it. Every coordinate
        /// is made relative to panel1 by subtracting panel1's screen origin from each control's
        /// screen origin.
        /// </summary>
        private void GDI()
        {
            System.Drawing.Graphics myGraphics;
            myGraphics = panel1.CreateGraphics(); //初始化GDI+ 
            // The old lines and labels are cleared first, because each call redraws the whole set
            // at current positions.
            myGraphics.Clear(panel1.BackColor); //清空窗体 

            SolidBrush drawBrush = new SolidBrush(Color.FromArgb(94, 94, 94));

            Point point = panel1.PointToScreen(new Point(0, 0));
            int panel1X = point.X;
            int panel1Y = point.Y;
            Point point1 = xPanel1.PointToScreen(new Point(0, 0));
            //获取控件坐标
            int xPanel1X = point1.X - panel1X;//xPanel1左侧X坐标
            int xPanel1Y = point1.Y - panel1Y;//xPanel1上侧Y坐标
            //屏宽
            myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(xPanel1X, xPanel1Y - 10), new Point(xPanel1X + xPanel1.Width / 2 - 30, xPanel1Y - 10));
            // The top line is split around a 60 px gap for the SW label. With xPanel1 at (3, 22)
            // and 670 wide, segments run from x 3 to 308 and from 368 to 673 at y 12, and the text
            // starts at (3 + 670 − 40) / 2 = 316.
            myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(xPanel1X + xPanel1.Width / 2 + 30, xPanel1Y - 10), new Point(xPanel1X + xPanel1.Width, xPanel1Y - 10));
            myGraphics.DrawString(SW+ "px", new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel), drawBrush, (xPanel1X + xPanel1.Width-40) / 2, xPanel1Y - 20);

            //屏高
            myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(xPanel1X + xPanel1.Width + 15, xPanel1Y), new Point(xPanel1X + xPanel1.Width + 15, xPanel1Y + xPanel1.Height / 2 - 20));
            myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(xPanel1X + xPanel1.Width + 15, xPanel1Y + xPanel1.Height / 2 + 20), new Point(xPanel1X + xPanel1.Width + 15, xPanel1Y + xPanel1.Height));
            // The right-hand line sits 15 px past xPanel1 with a 40 px gap for the SH label. Here
            // that is x 688, y 22–235 and 275–488, with text at (678, 245).
            myGraphics.DrawString(SH + "px", new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel), drawBrush, xPanel1X + xPanel1.Width + 5, xPanel1Y + xPanel1.Height / 2-10);

            //小票宽
            Point point2 = panel_left.PointToScreen(new Point(0, 0));
            //获取控件坐标
            int panel_leftX = point2.X - panel1X;     
            int panel_leftY = point2.Y - panel1Y;
            int panel_leftX1 = panel_leftX + panel_left.Size.Width;
            int panel_leftY1 = panel_leftY + panel_left.Size.Height;
            // Ticket width is marked as two 20 px ticks under panel_left joined at mid-height. It
            // is labelled with the box text, not the preview width. For a left edge of 6 and width
            // 165, the label x is (171 − 40) / 2 = 65.
            myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(panel_leftX, panel_leftY1), new Point(panel_leftX, panel_leftY1 + 20));
            myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(panel_leftX1, panel_leftY1), new Point(panel_leftX1, panel_leftY1  + 20));
            myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(panel_leftX, panel_leftY1 + 10), new Point(panel_leftX1, panel_leftY1 + 10));
            myGraphics.DrawString(txt_xp_width_Val.Text + "px", new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel), drawBrush, (panel_leftX1 - 40) / 2, panel_leftY1 + 20);

            //功能区
            if (cb_func_dock.SelectedValue.ToString() == "center")
            {
                // When the function area is centered it gets its own width mark, and the goods
                // label spans from its right edge to panel_right's right edge.
                Point point3 = panel_func.PointToScreen(new Point(0, 0));
                int panel_funcX = point3.X - panel1X;     
                int panel_funcY = point3.Y - panel1Y;
                int panel_funcX1 = panel_funcX + panel_func.Size.Width;
                int panel_funcY1 = panel_funcY + panel_func.Size.Height;
                myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(panel_funcX, panel_funcY1), new Point(panel_funcX, panel_funcY1 + 20));
                myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(panel_funcX1, panel_funcY1), new Point(panel_funcX1, panel_funcY1 + 20));
                myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(panel_funcX, panel_funcY1 + 10), new Point(panel_funcX1, panel_funcY1 + 10));
                myGraphics.DrawString(txt_func_width_Val.Text + "px", new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel), drawBrush, (panel_funcX1+ panel_funcX - 40) / 2, panel_funcY1 + 20);

                Point point2_1 = panel_right.PointToScreen(new Point(0, 0));
                int panel_rightX = point2_1.X - panel1X;
                int panel_rightY = point2_1.Y - panel1Y;
                int panel_rightX1 = panel_rightX + panel_right.Size.Width;
                int panel_rightY1 = panel_rightY + panel_right.Size.Height;
                myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(panel_rightX1, panel_rightY1), new Point(panel_rightX1, panel_rightY1 + 20));
                myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(panel_funcX1, panel_funcY1 + 10), new Point(panel_rightX1, panel_rightY1 + 10));
                // The goods label shows SW minus the ticket and function widths. For example, 1296
                // − 451 − 150 = 695. Category width is not subtracted here, unlike in binddata.
                myGraphics.DrawString(SW - int.Parse(txt_xp_width_Val.Text) - int.Parse(txt_func_width_Val.Text) + "px", new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel), drawBrush, (panel_rightX1+ panel_funcX1 - 40) / 2, panel_rightY1 + 20);
            }
            else
            {
                Point point2_1 = panel_right.PointToScreen(new Point(0, 0));
                //获取控件坐标
                int panel_rightX = point2_1.X - panel1X;                         
                int panel_rightY = point2_1.Y - panel1Y;
                int panel_rightX1 = panel_rightX + panel_right.Size.Width;
                int panel_rightY1 = panel_rightY + panel_right.Size.Height;
                myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(panel_rightX, panel_rightY1), new Point(panel_rightX, panel_rightY1 + 20));
                myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(panel_rightX1, panel_rightY1), new Point(panel_rightX1, panel_rightY1 + 20));
                myGraphics.DrawLine(new Pen(Color.FromArgb(188, 188, 188), 1), new Point(panel_rightX, panel_rightY1 + 10), new Point(panel_rightX1, panel_rightY1 + 10));
                // Otherwise the goods label covers the whole right column and shows SW minus only
                // the ticket width.
                myGraphics.DrawString(SW - int.Parse(txt_xp_width_Val.Text)  + "px", new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel), drawBrush, (panel_rightX1 + panel_rightX - 40) / 2, panel_rightY1 + 20);
            }
        }

        /// <summary>
        /// This restores the CreateGraphics drawing whenever panel1 repaints.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            GDI();
        }

        private void label_xp_set_Click(object sender, EventArgs e)
        {
            // Like the function link, this pushes the current controls into the template before
            // opening the ticket editor. The editor is also given the whole template.
            binddata(false);
            MainController mainController = new MainController();
            var menForm = new FrmSettingLayoutTicket(_jsontemplate.ticket_Area, _jsonname == "" ? txt_name.Text : _jsonname,_jsontemplate);
            mainController.FrmMain.Redirect(menForm);
          
            menForm.TransfEvent += delegate ()
            {
                Save();
            };
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            //边框
            Pen dashPen = new Pen(Color.FromArgb(215, 215, 215), 1);
            dashPen.DashStyle = DashStyle.Solid;
            // Width − 1 and Height − 1 keep the right and bottom edges of the 1 px frame inside
            // the panel's client area.
            e.Graphics.DrawRectangle(dashPen, 0, 0, panel2.Width - 1, panel2.Height - 1);
        }
 
        /// <summary>
        /// 打开 二级 分类设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_cate_set_Click(object sender, EventArgs e)
        {
            // This is the same flow as label_cate_set_Click_1, which the designer wires to the
            // category link: copy without saving, open the category editor, and save on
            // TransfEvent.
            MainController mainController = new MainController();
            binddata(false);
            FrmSettingLayoutCate xFrm = new FrmSettingLayoutCate(_jsontemplate.goods_Area.cate_Area, _jsonname == "" ? txt_name.Text : _jsonname, _jsontemplate );
            mainController.FrmMain.Redirect(xFrm);
            
            xFrm.TransfEvent += delegate ()
            {
                Save();
            };
        }

        /// <summary>
        /// 打开 二级 分类设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_cate_set_Click_1(object sender, EventArgs e)
        {
            // This is the handler the category preview's link is wired to.
            MainController mainController = new MainController();
            binddata(false);
            FrmSettingLayoutCate xFrm = new FrmSettingLayoutCate(_jsontemplate.goods_Area.cate_Area, _jsonname == "" ? txt_name.Text : _jsonname, _jsontemplate);
            mainController.FrmMain.Redirect(xFrm);
             
            xFrm.TransfEvent += delegate ()
            {
                Save();
            };
        }

        /// <summary>
        /// This opens the goods-area editor on the shared template after copying the current
        /// controls into it, and saves when the editor raises TransfEvent.
        /// </summary>
        private void xLabel2_Click(object sender, EventArgs e)
        {
            MainController mainController = new MainController();
            binddata(false);
            FrmSettingLayoutGoods xFrm = new FrmSettingLayoutGoods(_jsontemplate.goods_Area, _jsonname == "" ? txt_name.Text : _jsonname, _jsontemplate);
            mainController.FrmMain.Redirect(xFrm);
             
            xFrm.TransfEvent += delegate ()
            {
                Save();
            };
        } 
         

        /// <summary>
        /// Asks for confirmation, then replaces the shared template with performdefault.json and
        /// writes that same text over this template's file. The sales form is rebuilt and listeners
        /// notified as after a save, and the user is returned to the layout list.
        /// </summary>
        private void xLabel12_Click(object sender, EventArgs e)
        {
            using (Messages frm = new Messages("确定要恢复出厂设置?", false, false, "确定", "取消"))
            {
                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) 
                { 
                    // The raw text is deserialized for the in-memory template and also written
                    // unchanged as the file.
                    string jsonstr = JsonUtil.Readjson(@"CustomLayout\", "performdefault.json");
                    _jsontemplate = JsonConvert.DeserializeObject<Jsontemplate>(jsonstr);
                    // The file name comes from _jsonname, not the name box, so the template's
                    // current file is overwritten.
                    JsonUtil.Writejson(@"CustomLayout\", _jsonname + ".json", jsonstr);
                    using (Messages frm1 = new Messages("恢复出厂成功", false))
                    {
                        frm1.ShowDialog();
                        if (new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "ls_layout_template")?.value == "LsBuild")
                        {
                            MainController mainController = new MainController();
                            ILsBuild lsBuild = new LsBuild(_jsontemplate);
                            var xFrm1 = lsBuild.Getthis();
                            mainController.FrmLs = xFrm1;
                        }
                    }
                    //触发事件
                    TransfEvent?.Invoke();
                    // Navigation happens only after an OK confirmation. Cancel leaves the form and
                    // file untouched.
                    MainController mainController2 = new MainController();
                    MainController._FrmSetting = new FrmSetting();
                    mainController2.FrmMain.Redirect(mainController2.FrmSettingLayout);
                }
            }
        }
        /// <summary>
        /// Removes the characters Windows forbids in file names, because Save uses this text as the
        /// file name.
        /// </summary>
        private void txt_name_TextChanged(object sender, EventArgs e)
        {
            string name = txt_name.Text;
            name = name.Replace(@"\", "");
            name = name.Replace("/", "");
            name = name.Replace(":", "");
            name = name.Replace("*", "");
            name = name.Replace("?", "");
            name = name.Replace("<", "");
            name = name.Replace(">", "");
            name = name.Replace("|", "");
     
            // Assigning the cleaned text raises this handler again. The second pass finds nothing
            // to strip, and TextBox raises no further change for the same text.
            txt_name.Text = name;
        }

        /// <summary>
        /// TransfEvent is raised after a successful save or a factory reset, and any subscriber is
        /// notified before the form redirects to the layout list.
        /// </summary>
        public delegate void TransfDelegate();

        /// <summary>  
        /// 传递消息委托  
        /// </summary>  
        public event TransfDelegate TransfEvent;
    }
}
