/*
 * Builds a search bar inside a host panel and handles its events: a rounded outer panel holds an
 * input panel (hint label, borderless text box, clear icon) plus an on-screen keyboard button.
 * Colours follow the host form's theme_color, where "black" selects dark fills. Builder must run
 * before any handler fires, because every handler looks up its controls by Name with a recursive
 * Find on _search_box. The keyboard button toggles one FrmKeyboardNew instance, which is hosted
 * inside the FrmLsTable form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using UI.Properties;

namespace UI.Forms
{
    public class KeyboardTableBuild
    {
        /// <summary>
        /// Host panel that receives the built controls; the handlers also search it by control
        /// name.
        /// </summary>
        public Panel _search_box { get; set; }

        /// <summary>
        /// Supplies the theme colour and hosts the keyboard form as a child control.
        /// </summary>
        public FrmLsTable _formLsTable { get; set; }

        public KeyboardTableBuild(Panel search_box, FrmLsTable formLsTable)
        {
            _search_box = search_box;
            _formLsTable = formLsTable;
        }

        public void Builder()
        {
            int heights = Screen.PrimaryScreen.Bounds.Height;
            int widths = Screen.PrimaryScreen.Bounds.Width;

            // Empties the host panel before new controls are added to it.
            FrmBaseExtension.RemoveControls(_search_box);

            // With the "black" theme the fill is RGB 50,50,50; any other value gives a transparent
            // fill inside the same teal border.
            var search_box_back = new XPanel()
            {
                _BackColor = _formLsTable._reportColDetails.theme_color == "black" ? Color.FromArgb(50, 50, 50) : Color.Transparent,
                _Radius = 5,
                _Border = 1,
                _BorderColor = Color.FromArgb(39, 180, 152),

                Location = new Point(20, 5),
                Name = "searchBack",
                Size = new Size(338, 45)
            };

            var search_box_back_input = new XPanel()
            {
                _BackColor = _formLsTable._reportColDetails.theme_color == "black" ? Color.FromArgb(50, 50, 50) : Color.White,

                Location = new Point(3, 3),
                Name = "searchBack",
                Size = new Size(288, 40),
                TabIndex = 0
            };

            // 如果屏幕过小 切割搜索框
            if (heights < 768 && widths < 1000)
            {
                // All three shrinks happen before the child controls are created, because their
                // sizes and positions come from search_box_back_input.Width. For example, 288
                // becomes 188, which gives a 148-wide text box and a clear icon at x 160.
                _search_box.Width = _search_box.Width - 100;
                search_box_back.Width = search_box_back.Width - 100;
                search_box_back_input.Width = search_box_back_input.Width - 100;
            }


            // Added to the input panel before the text box, so it sits in front of it; Label_Click
            // passes clicks through to the text box.
            var search_tips = new Label()
            {
                AutoEllipsis = true,
                Anchor = (AnchorStyles.Left | AnchorStyles.Right),
                Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(134, 134, 134),

                Location = new Point(3, 6),
                Name = "searchTips",
                Size = new Size(search_box_back_input.Width, 31),
                TabIndex = 0,
                Text = LangUtil.GetLanguageText("编码/条码/名称/助记码/支付码/无码商品"),
                TextAlign = ContentAlignment.MiddleLeft,
                BackColor = Color.Transparent,
            };

            search_tips.Click += new EventHandler(Label_Click);


            var search_text = new TextBox()
            {
                Anchor = (AnchorStyles.Left | AnchorStyles.Right),
                BackColor = _formLsTable._reportColDetails.theme_color == "black" ? Color.FromArgb(50, 50, 50) : Color.FromArgb(255, 255, 255),
                BorderStyle = BorderStyle.None,
                Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = _formLsTable._reportColDetails.theme_color == "black" ? Color.White : Color.FromArgb(51, 51, 51),
                ImeMode = ImeMode.NoControl,
                Location = new Point(2, 10),
                Name = "searchText",
                Size = new Size(search_box_back_input.Width - 40, 22),
                TabIndex = 0,
            };

            // Shows or hides the hint as the text changes.
            search_text.TextChanged += new EventHandler(Text_TextChanged);



            var search_text_clean = new PictureBox()
            {
                Anchor = AnchorStyles.Right,
                BackgroundImage = Resources.txtclean,
                BackgroundImageLayout = ImageLayout.Zoom,
                Location = new Point(search_box_back_input.Width - 25 - 3, 9),
                Name = "searchClean",
                Size = new Size(25, 25),
                TabIndex = 0,
                TabStop = false,
            };

            search_text_clean.Click += new EventHandler(btnClean_Click);


            // For a 338 by 45 back panel this gives x 288 and y (45-40)/2 = 2, or x 188 after the
            // small-screen shrink.
            var search_keyboard = new Label()
            {
                Anchor = AnchorStyles.Right,
                Image = Resources.icon_key,
                Location = new Point(search_box_back.Width - 50, (search_box_back.Height - 40) / 2),
                Name = "keyboardButton",
                Size = new Size(40, 40),
                TabIndex = 0,
            };

            search_keyboard.Click += new EventHandler(keyboard_Click);


            // The order of these Add calls sets the z-order, with earlier controls in front. The
            // control names must match the strings the handlers pass to Find.
            search_box_back_input.Controls.Add(search_tips);
            search_box_back_input.Controls.Add(search_text_clean);
            search_box_back_input.Controls.Add(search_text);
            search_box_back.Controls.Add(search_box_back_input);
            search_box_back.Controls.Add(search_keyboard);
            _search_box.Controls.Add(search_box_back);

            // The button overlaps the input panel by 3 pixels (x 288 to 291), so it is drawn
            // behind the panel.
            search_keyboard.SendToBack();
        }


        private void Text_TextChanged(object sender, EventArgs e)
        {
            Control search_text = this._search_box.Controls.Find("searchText", true).FirstOrDefault();
            Control search_tips = this._search_box.Controls.Find("searchTips", true).FirstOrDefault();
            // The hint is visible only while the text box is empty.
            if (sender.Equals(search_text))
            {
                search_tips.Visible = search_text.Text.Length < 1;
            }
        }

        /// <summary>
        /// Builder must have run so that searchText exists. Focus returns to the text box after
        /// every branch, so keystrokes from the keyboard form go there.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            Control search_text = this._search_box.Controls.Find("searchText", true).FirstOrDefault();
            Control keyboardButton = this._search_box.Controls.Find("keyboardButton", true).FirstOrDefault();
            search_text.Focus();

            FrmKeyboardNew frm;
            foreach (Form item in Application.OpenForms)
            {
                // If a keyboard form is already open anywhere in the application, its visibility
                // is toggled instead of a second one being created.
                if (item is FrmKeyboardNew)
                {
                    item.Visible = !item.Visible;
                    search_text.Focus();
                    return;
                }
            }

            frm = new FrmKeyboardNew
            {
                StartPosition = FormStartPosition.Manual,
            };
            // With TopLevel false the form becomes a child control of _formLsTable, so Location is
            // measured from that form's client area.
            frm.TopLevel = false;
            frm.TopMost = true;
            _formLsTable.Controls.Add(frm);
            frm.BringToFront();
            int widths = Screen.PrimaryScreen.WorkingArea.Width;
            int heights = Screen.PrimaryScreen.WorkingArea.Height;
            // The keyboard is centred horizontally, with its bottom edge 110 pixels above the
            // bottom of the working area. For example, an 800-wide form in a 1366-wide area gets x
            // = 283.
            frm.Location = new Point((widths - frm.Width) / 2, heights - frm.Height - 110);

            frm.Show();
            search_text.Focus();
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            Control search_text = this._search_box.Controls.Find("searchText", true).FirstOrDefault();
            // Clearing the text raises TextChanged, which shows the hint again.
            search_text.Text = string.Empty;
        }

        //点label所在的位置也能输入搜索框
        private void Label_Click(object Sender, EventArgs e)
        {
            Control search_text = this._search_box.Controls.Find("searchText", true).FirstOrDefault();
            search_text.Focus();
        }
    }
}
