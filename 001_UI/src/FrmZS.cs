/*
 * Paged list form for choosing gifts. BuildBody creates, once, a fixed set of hidden row panels
 * sized to the body area. FillBody shows one page of Tb_Promote items in those rows and sets the
 * pager state. The constructor builds the rows and wires the previous and next arrows, which move
 * _bodyindex and call FillBody with the matching slice of _body. Paging state is kept in static
 * fields shared by every instance. FillBody must first run with the full list, because it stores
 * that list in _body, which the arrow handlers slice.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public class FrmZS : FormBase
    {
        /// <summary>
        /// Static, so these counters are shared by all instances and are not reset by the
        /// constructor.
        /// </summary>
        public static int _bodytotal = 0;//当前单身总条数
        public static int _bodyindex = 0;//当前单身索引
        /// <summary>
        /// Set by BuildBody from the body height; it is the page size used by every slice and pager
        /// check.
        /// </summary>
        public static int _bodysize = 0;//每页单身可容纳的条数
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnExit;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.FlowLayoutPanel body;
        private Utility.XPanel page;
        private System.Windows.Forms.Label pageline;
        private System.Windows.Forms.Label bodyNext;
        private System.Windows.Forms.Label bodyPrevious;
        private Utility.XLabel btnGet;
        public event TransfDelegate TransfEvent;
        private string datetime = string.Empty;
        /// <summary>
        /// Full list last given to FillBody; it stays empty until then, and the arrow handlers page
        /// through it.
        /// </summary>
        private List<Tb_Promote> _body = new List<Tb_Promote>();

        public FrmZS()
        {
            InitializeComponent();
            datetime = DateTime.Now.ToString("yyyy-MM-dd");
            // Rows must exist before FillBody runs, since FillBody only fills controls already in
            // the container.
            BuildBody(body);//重绘

            bodyPrevious.Click += (o, e) =>
            {
                // Stops at the first page. Otherwise it steps back and shows the items from
                // _bodyindex*_bodysize on; index 1 with 8 rows shows items 8 to 15.
                if (_bodyindex < 1)
                    return;
                _bodyindex--;
                FillBody(body, _body, _body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };

            bodyNext.Click += (o, e) =>
            {
                // The page count rounds up: 25 items at 8 per page give (25+7)/8 = 4 pages, so the
                // index stops at 3.
                int _pagesize = (_body.Count + _bodysize - 1) / _bodysize;
                if (_bodyindex == _pagesize - 1)
                    return;
                _bodyindex++;
                FillBody(body, _body, _body.Skip(_bodyindex * _bodysize).Take(_bodysize).ToList());
            };
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmPreorder_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 绘制单身
        /// </summary>
        /// <returns></returns>
        public void BuildBody(FlowLayoutPanel body)
        {
            // Only the first call builds rows; later calls return at once, so the row count stays
            // fixed even if the panel is resized.
            if (body.Controls.Count > 0)
                return;
            body.Controls.Clear();
            int rowsize = 56;//控件行高（面板）
            int rowheight = 55;//每行有一个边框宽占
            int containerwidth = body.Width;//容器宽度
            int containerheight = body.Height;//容器高度
            // With the designer height of 572, 572/55 = 10, which leaves 8 rows.
            _bodysize = containerheight / rowheight - 2;//滚动条宽2，需要去掉
            // Widths come from the container width; at 795 they are 79, 265, 265, 79, 79 and 159.
            // Each cell is named with its heading text.
            var columns = new[] {
                new { val = "复选", name = "bodycheck", width = containerwidth/10 },
                new { val = "条码", name = "bodybarcode", width = containerwidth/3 },
                new { val = "名称", name = "bodymc", width = containerwidth/3 },
                new { val = "单位", name = "bodydw", width = containerwidth/10 },
                new { val = "数量", name = "bodysl", width = containerwidth/10 },
                new { val = "编辑数量", name = "bodyedit", width = containerwidth/5 },
            };
            for (int i = 1; i <= _bodysize; i++)
            {
                // Rows start hidden and are 56 high, while the capacity count uses 55 per row;
                // FillBody shows only the rows that receive an item.
                FlowLayoutPanel plrow = new FlowLayoutPanel()
                {
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 1),
                    Size = new Size(body.Width, rowsize),
                    Visible = false
                };
                foreach (var item in columns)
                {
                    Label cell = new Label()
                    {
                        Name = item.val,
                        Margin = new Padding(0),
                        BackColor = Color.White,
                        Font = new Font(PublicUtil.DefaultFontName, 14f, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Height = 28,
                        Width = item.width - 0,
                        Padding = new Padding(0),
                        TextAlign = ContentAlignment.MiddleCenter,
                        AutoEllipsis = true
                    };
                    if (item.val == "body01")
                        cell.TextAlign = ContentAlignment.MiddleLeft;
                    plrow.Controls.Add(cell);
                }
                body.Controls.Add(plrow);
            }
        }

        /// <summary>
        /// 填充单身
        /// </summary>
        /// <param >容器</param>
        /// <param >列表</param>
        public void FillBody(FlowLayoutPanel container, List<Tb_Promote> list, List<Tb_Promote> filterlist = null)
        {
            // The pager appears once the list holds at least _bodysize items. With exactly 8 items
            // and 8 rows it shows, with both arrows gray.
            if (!(_bodysize <= list.Count))
            {
                page.Visible = false;
            }
            else
            {
                page.Visible = true;
                if (_bodyindex <= 0)
                    bodyPrevious.Image = UI.Properties.Resources.btn_gray_left;
                else
                    bodyPrevious.Image = UI.Properties.Resources.btn_green_left;
                // Next turns gray on the last page: 20 items, 8 rows and index 2 give 24 >= 20.
                if ((_bodyindex + 1) * _bodysize >= list.Count)
                    bodyNext.Image = UI.Properties.Resources.btn_gray_right;
                else
                    bodyNext.Image = UI.Properties.Resources.btn_green_right;
            }
            // filterlist, when given, is the page to draw; list itself is kept in _body for the
            // arrows.
            List<Tb_Promote> output = list ?? new List<Tb_Promote>();
            _body = list;
            if (filterlist != null)
                output = filterlist;
            // Page row i is drawn into container control i. The loop covers every row in the
            // container.
            for (int i = 0; i < container.Controls.Count; i++)//去掉分页
            {
                // Rows past the end of output get a null item and are hidden.
                Tb_Promote item = null;
                if (output.Count > i)
                    item = output[i];
                Control plrow = container.Controls[i];
                if (item is null)
                    plrow.Visible = false;
                else
                {
                    plrow.Visible = true;
                    // Cells are looked up, through nested controls, by the names body01 to body04
                    // and body01bz to body04bz; each is written only when found.
                    Control bodytype = plrow.Controls.Find("body01", true).FirstOrDefault();
                    Control bodysncode = plrow.Controls.Find("body02", true).FirstOrDefault();
                    Control bodymc = plrow.Controls.Find("body03", true).FirstOrDefault();
                    Control bodysl = plrow.Controls.Find("body04", true).FirstOrDefault();
                    Control bodytypebz = plrow.Controls.Find("body01bz", true).FirstOrDefault();
                    Control bodysncodbz = plrow.Controls.Find("body02bz", true).FirstOrDefault();
                    Control bodymcbz = plrow.Controls.Find("body03bz", true).FirstOrDefault();
                    Control bodyslbz = plrow.Controls.Find("body04bz", true).FirstOrDefault();
                    // The body04 cell shows the item's dj.
                    if (bodysl != null)
                        bodysl.Text = item.dj.ToString();
                    if (bodytypebz != null)
                    {
                        // When body01bz has text, all four bz cells show and the main cells shrink
                        // to 27 high; otherwise the bz cells hide and the main cells take 55.
                        bodytypebz.Visible = bodysncodbz.Visible = bodymcbz.Visible = bodyslbz.Visible = 0 != (string.IsNullOrEmpty(bodytypebz.Text) ? 0 : 1);
                        bodytype.Height = bodysncode.Height = bodymc.Height = bodysl.Height = string.IsNullOrEmpty(bodytypebz.Text) ? 55 : 27;
                    }
                }
            }
            Control plfooter = container.Controls.Find("body03footer", true).FirstOrDefault();//价格
            // Tag keeps the full list, not the page slice.
            container.Tag = list;
        }

        private void btnGet_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Subscribers to TransfEvent get the lines, a member, a user, a flag_type and bz text.
        /// </summary>
        public delegate void TransfDelegate(List<Line> lines, Member member, Tb_User user, int flag_type, string bz);
        
        /// <summary>
        /// btnExit is wired to close, btnGet to btnGet_Click and Load to FrmPreorder_Load; the
        /// arrow clicks are attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.page = new Utility.XPanel();
            this.pageline = new System.Windows.Forms.Label();
            this.bodyNext = new System.Windows.Forms.Label();
            this.bodyPrevious = new System.Windows.Forms.Label();
            this.btnGet = new Utility.XLabel();
            this.body = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3.SuspendLayout();
            this.page.SuspendLayout();
            this.SuspendLayout();
            //
            // lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lblTitle.Location = new System.Drawing.Point(15, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "选择赠品";
            //
            // btnExit
            //
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::UI.Properties.Resources.btn_close;
            this.btnExit.Location = new System.Drawing.Point(764, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 60);
            this.btnExit.TabIndex = 2;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            //
            // panel3
            //
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.panel3.Controls.Add(this.page);
            this.panel3.Controls.Add(this.btnGet);
            this.panel3.Controls.Add(this.body);
            this.panel3.Location = new System.Drawing.Point(12, 63);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(800, 634);
            this.panel3.TabIndex = 6;
            //
            // page
            //
            this.page._BackColor = System.Drawing.Color.White;
            this.page._Border = 1;
            this.page._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.page._Radius = 15;
            this.page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.bodyNext);
            this.page.Controls.Add(this.bodyPrevious);
            this.page.Location = new System.Drawing.Point(11, 581);
            this.page.Name = "page";
            this.page.Size = new System.Drawing.Size(90, 42);
            this.page.TabIndex = 6;
            //
            // pageline
            //
            this.pageline.BackColor = System.Drawing.Color.FromArgb(188, 188, 188);
            this.pageline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pageline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageline.ForeColor = System.Drawing.Color.White;
            this.pageline.Location = new System.Drawing.Point(45, 6);
            this.pageline.Name = "pageline";
            this.pageline.Size = new System.Drawing.Size(1, 30);
            this.pageline.TabIndex = 0;
            this.pageline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // bodyNext
            //
            this.bodyNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyNext.BackColor = System.Drawing.Color.Transparent;
            this.bodyNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyNext.Image = global::UI.Properties.Resources.btn_gray_right;
            this.bodyNext.Location = new System.Drawing.Point(46, 1);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new System.Drawing.Size(43, 40);
            this.bodyNext.TabIndex = 0;
            //
            // bodyPrevious
            //
            this.bodyPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyPrevious.BackColor = System.Drawing.Color.Transparent;
            this.bodyPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bodyPrevious.Image = global::UI.Properties.Resources.btn_gray_left;
            this.bodyPrevious.Location = new System.Drawing.Point(1, 1);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new System.Drawing.Size(43, 40);
            this.bodyPrevious.TabIndex = 0;
            //
            // btnGet
            //
            this.btnGet._BackColor = System.Drawing.Color.FromArgb(251, 168, 44);
            this.btnGet._Border = 0;
            this.btnGet._BorderColor = System.Drawing.Color.White;
            this.btnGet._ForeColor = System.Drawing.Color.White;
            this.btnGet._Radius = 10;
            this.btnGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGet.BackColor = System.Drawing.Color.Transparent;
            this.btnGet.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGet.Location = new System.Drawing.Point(669, 581);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(120, 42);
            this.btnGet.TabIndex = 3;
            this.btnGet.Text = "取单";
            this.btnGet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            //
            // body
            //
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.body.Location = new System.Drawing.Point(3, 1);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(795, 572);
            this.body.TabIndex = 5;
            //
            // FrmZS
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(824, 734);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this._Radius = 15;
            this.Name = "FrmZS";
            this.Text = "赠送";
            this.Load += new System.EventHandler(this.FrmPreorder_Load);
            this.panel3.ResumeLayout(false);
            this.page.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
