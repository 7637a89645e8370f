/*
 * Shows the shortcut-key list as a table. On load it reads the key records through Ts_KeyBLL,
 * sorted by sort_id, and stores their count in _bodysize. BuildBody then creates a header row plus
 * that many hidden rows in the flow panel, and FillBody writes one record into each row. FillBody
 * finds rows by position and cells by the names body01 to body03, so BuildBody must run first. The
 * back button hands the main form a new settings form.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmShortcuts : FormBase
    {
        /// <summary>
        /// Height of every row; the cell labels are one pixel shorter (43) so the grey panel shows
        /// through as a grid line.
        /// </summary>
        const int headheight = 44;
        /// <summary>
        /// Number of data rows BuildBody creates. It is static, so every instance shares the last
        /// count written by FrmShortcuts_Load.
        /// </summary>
        static int _bodysize;

        public FrmShortcuts()
        {
            InitializeComponent();
            // Replaces the designer name "FrmShortcuts" once the designer setup is done.
            this.Name = "FrmSetting";
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            var main = new MainController();
            // Puts a new FrmSetting into the static field before the redirect reads
            // main.FrmSetting.
            MainController._FrmSetting = new FrmSetting();
            main.FrmMain.Redirect(main.FrmSetting);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {

        }

        #region 主体部分
        /// <summary>
        /// 构建主体
        /// </summary>
        private void BuildBody(FlowLayoutPanel container)
        {
            // Builds only once: if the container already has rows, the existing ones are kept and
            // just refilled.
            if (container.Controls.Count > 0) return;
            container.Controls.Clear();

            //行高  
            int rowheight = headheight - 0;
            //标题行高
            int titleheight = rowheight - 1;
            //容器宽度
            int containerwidth = container.Width - 20;
            //固定列宽
            int fixcolwidth = containerwidth / 3;
            //可伸缩列宽
            int dynamiclistwidth = containerwidth - fixcolwidth * 2 - 2;
            // Shrinks the fixed columns only after the stretchable width has been worked out. With
            // a container 699 wide: 679 usable, fixed 226 then 225, stretchable 679 - 452 - 2 =
            // 225. The three columns plus their 1px left margins come to 678, which fits in 679.
            fixcolwidth--;
            var cols = new[]{
                new { key ="序号", val="body01" ,width = fixcolwidth},
                new { key ="功能", val="body02" ,width = fixcolwidth},
                new { key ="快捷键", val="body03" ,width = dynamiclistwidth}
            };
            var titlepanel = new FlowLayoutPanel
            {
                BackColor = System.Drawing.Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new System.Drawing.Point(0, 1),
                Size = new System.Drawing.Size(containerwidth, rowheight)
            };
            foreach (var col in cols)
            {
                // The Width set later overrides the width given in Size, so each title cell takes
                // its own column width.
                var lblcol = new Label()
                {
                    Margin = new Padding(1, 1, 0, 1),
                    BackColor = System.Drawing.Color.FromArgb(242, 242, 242),
                    Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                    ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                    Size = new System.Drawing.Size(fixcolwidth, titleheight - 1),
                    Text = col.key,
                    Width = col.width,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                };
                titlepanel.Controls.Add(lblcol);
            }
            container.Controls.Add(titlepanel);

            // Rows start hidden; FillBody shows only the rows that get a record.
            for (int i = 1; i <= _bodysize; i++)
            {
                var contentpanel = new FlowLayoutPanel
                {
                    BackColor = System.Drawing.Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new System.Drawing.Point(0, 1),
                    Size = new System.Drawing.Size(containerwidth, rowheight),
                    Visible = false
                };
                foreach (var col in cols)
                {
                    // The body01..body03 names are how FillBody finds each cell in a row.
                    var lblcol = new Label()
                    {
                        Name = col.val,
                        Margin = new Padding(1, 0, 0, 1),
                        Padding = new System.Windows.Forms.Padding(0, 10, 0, 10),
                        BackColor = System.Drawing.Color.White,
                        Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                        ForeColor = System.Drawing.Color.FromArgb(67, 67, 67),
                        Width = col.width,
                        Height= titleheight,
                        AutoEllipsis = true,
                        TextAlign = System.Drawing.ContentAlignment.MiddleLeft
                    };
                    contentpanel.Controls.Add(lblcol);
                    // The last column also holds a borderless TextBox with the same name. It sits
                    // 8px in and is 16px narrower, leaving an 8px margin on both sides.
                    if (col == cols.Last())
                    {
                        var txt = new TextBox
                        {
                            Name = col.val,
                            Margin = new Padding(0, 0, 0, 0),
                            Padding = new System.Windows.Forms.Padding(0, 0, 0, 0),
                            Location = new System.Drawing.Point(8, 10),
                            BackColor = System.Drawing.Color.White,
                            BorderStyle =BorderStyle.None,
                            Font = new System.Drawing.Font(PublicUtil.DefaultFontName, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                            ForeColor = System.Drawing.Color.FromArgb(34, 113, 191),
                            Width = col.width-16,
                            TextAlign = HorizontalAlignment.Left,
                            
                        };
                        lblcol.Controls.Add(txt);
                        txt.TextChanged += BodyText_TextChanged;

                    }
                }
                container.Controls.Add(contentpanel);
            }
        }
        private void BodyText_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// A non-null filterlist is used instead of list. If both are null every row is hidden.
        /// </summary>
        private void FillBody(FlowLayoutPanel container, List<Ts_Key> list, List<Ts_Key> filterlist = null)
        {
            var dslist = list ?? new List<Ts_Key>();
            if (filterlist != null)
            {
                dslist = filterlist;
            }
            // Control 0 is the title row, so data row i sits at i + 1. Example: with 3 rows and 2
            // records, the third row is hidden.
            for (int i = 0; i < container.Controls.Count - 1; i++)
            {
                Ts_Key model = null;
                if (dslist.Count > i)
                {
                    model = dslist[i];
                }
                var row = container.Controls[i + 1];
                if (model == null)
                {
                    row.Visible = false;
                    continue;
                }
                row.Visible = true;
                var lblbody01 = row.Controls.Find("body01", false).FirstOrDefault();
                if (lblbody01 != null)
                {
                    lblbody01.Text = model.id.ToString();
                }

                var lblbody02 = row.Controls.Find("body02", false).FirstOrDefault();
                if (lblbody02 != null)
                {
                    lblbody02.Text = model.mc;
                }
                var lblbody03 = row.Controls.Find("body03", false).FirstOrDefault();
                if (lblbody03 != null)
                {
                    // The key text goes into the TextBox inside the body03 label, not into the
                    // label itself.
                    var body03 = lblbody03.Controls.Find<TextBox>(false).FirstOrDefault();
                    body03.Text = model.key_name;
                }
            }
        }

        #endregion
        /// <summary>
        /// 初始化设置信息
        /// </summary>
        private void FrmShortcuts_Load(object sender, EventArgs e)
        {
            var list = new Ts_KeyBLL().Get().OrderBy(t => t.sort_id).ToList();
            _bodysize = list.Count;
            // Column widths are derived from container.Width, so it is set before the rows are
            // built.
            container.Width = container.ClientSize.Width;
            BuildBody(container);
            container.AutoScroll = true;
            FillBody(container, list);
        }
    }
}
