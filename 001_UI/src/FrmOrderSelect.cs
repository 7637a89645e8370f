/*
 * Shows the order heads returned by KcBLL().JhddNoFinish as a clickable grid so the user can pick
 * one and confirm it. On load the supplier list is read first, then the orders are fetched through
 * DoWorkAsync and handed to Buildspfl, which rebuilds the grid and selects the first row. hy_Click
 * tracks the selection by colour and, for the chosen head, stores it in _head and its matching
 * body lines in _body. btnSubmit_Click accepts only when _head is set, leaving the public _head
 * and _body for whoever opened the form.
 */
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Utility.Common;
using UI.Properties;

namespace UI
{
    public partial class FrmOrderSelect : FormBase
    {
        /// <summary>
        /// Supplier list used only to turn each head's id_gys into a display name; filled in Load
        /// before the orders are fetched, so it is ready when Buildspfl runs.
        /// </summary>
        List<Tb_Gys> _gyss;
        /// <summary>
        /// Last deserialized result; hy_Click filters its body list, so it must belong to the same
        /// fetch that built the rows.
        /// </summary>
        jhddNoFinish _jhddNoFinish;
        /// <summary>
        /// Selected head and its body lines, replaced on every row click; null _head is what blocks
        /// submit.
        /// </summary>
        public jhddNoFinish_head _head;
        public List<jhddNoFinish_body> _body;

        public FrmOrderSelect()
        {
            InitializeComponent();
            _Radius = 15;
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmFunctionCptj_Load(object sender, EventArgs e)
        {
            _gyss = new Tb_GysBLL().GetList();
            // Scroll setup runs once here; the refresh in label1_Click only rebuilds rows, so it
            // is not repeated.
            PanelScrollHelper.InitializePanelScroll(flowLayoutPanel1);

            // The first delegate produces the result and the second consumes it; on failure
            // nothing is rebuilt and any rows already shown stay as they were.
            this.DoWorkAsync(br =>
            {
                br = new KcBLL().JhddNoFinish();
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    _jhddNoFinish = br.Data.ToString().DeserializeObject<jhddNoFinish>();
                    Buildspfl(_jhddNoFinish);
                }
            });
        }

        /// <summary>
        /// Always called with _jhddNoFinish, and the footer at the end reads that field rather than
        /// the parameter, so both must be the same object.
        /// </summary>
        void Buildspfl(jhddNoFinish jhddNoFinish)
        {
            // Clears the previous grid first so a refresh does not append a second copy of every
            // row.
            flowLayoutPanel1.RemoveControls();
            int boderw = 48;
            int bodec = 47;
            // Column widths come from integer tenths of this width. With the designer width 1005,
            // this is 985 and a tenth is 98, giving label widths 96, 293, 195, 97 and 298; adding
            // the six 1px margins brings the total back to exactly 985.
            int boderwdth = flowLayoutPanel1.Width - 20;
            // Each row is its own FlowLayoutPanel whose grey background shows through the 1px
            // label margins as grid lines.
            var flp = new FlowLayoutPanel
            {
                Name = "content",
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 0),
                Size = new Size(boderwdth, boderw),
                Visible = true
            };

            var xuhao = new Label
            {
                Name = "head_xh",
                Margin = new Padding(1, 1, 1, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.FromArgb(242, 242, 242),
                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(boderwdth / 10 - 2, bodec),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "序号".Tolang()
            };
            var dh = new Label
            {
                Name = "head_dh",
                Margin = new Padding(0, 1, 1, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.FromArgb(242, 242, 242),
                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(boderwdth / 10 * 3 - 1, bodec),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "单号".Tolang()
            };
            var gys = new Label
            {
                Name = "head_gys",
                Margin = new Padding(0, 1, 1, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.FromArgb(242, 242, 242),
                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(boderwdth / 10 * 2 - 1, bodec),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "供应商".Tolang(),
            };
            var je = new Label
            {
                Name = "head_je",
                Margin = new Padding(0, 1, 1, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.FromArgb(242, 242, 242),
                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(boderwdth / 10 - 1, bodec),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleRight,
                Text = "订货金额".Tolang(),
            };
            // The last column takes the width left after the 7/10 already used, absorbing the
            // integer-division remainder so the row is filled.
            var rq = new Label
            {
                Name = "head_rq",
                Margin = new Padding(0, 1, 1, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.FromArgb(242, 242, 242),
                Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(boderwdth - boderwdth / 10 * 7 - 1, bodec),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "审核日期".Tolang(),
            };
            flp.Controls.Add(xuhao);
            flp.Controls.Add(dh);
            flp.Controls.Add(gys);
            flp.Controls.Add(je);
            flp.Controls.Add(rq);

            flowLayoutPanel1.Controls.Add(flp);

            // Sorts descending by rq, and the sorted list is written back into the passed object,
            // so the row numbers, the footer and the Tags all follow this order.
            jhddNoFinish.head = jhddNoFinish.head.OrderByDescending(a => a.rq).ToList();
            int xh = 1;
            var bodycolor = Color.FromArgb(247, 253, 251);
            for (int i = 0; i < jhddNoFinish.head.Count; i++)
            {
                // A body row is 48 high: each label is 47 with a 0 top and 1 bottom margin.
                var boderflp = new FlowLayoutPanel
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 0),
                    Size = new Size(boderwdth, boderw),
                    Visible = true
                };
                // Every label in a row carries the same head in Tag, so a click anywhere in the
                // row selects the same order.
                var xhid = new Label
                {
                    Name = "xh",
                    Margin = new Padding(1, 0, 1, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = bodycolor,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(boderwdth / 10 - 2, bodec),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Text = (xh++).ToString(),
                    Tag = jhddNoFinish.head[i]
                };
                var dhid = new Label
                {
                    Name = "dh",
                    Margin = new Padding(0, 0, 1, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = bodycolor,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(boderwdth / 10 * 3 - 1, bodec),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = jhddNoFinish.head[i].dh,
                    Tag = jhddNoFinish.head[i]
                };

                // If no supplier has a matching id, FirstOrDefault gives null and the cell is left
                // blank.
                var gysname = new Label
                {
                    Name = "gys",
                    Margin = new Padding(0, 0, 1, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = bodycolor,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(boderwdth / 10 * 2 - 1, bodec),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = _gyss.FirstOrDefault(a => a.id == jhddNoFinish.head[i].id_gys)?.mc,
                    Tag = jhddNoFinish.head[i]
                };

                // The amount passes through Digit with _je_digit; the footer sums these same
                // values, so the total matches the shown amounts.
                var jeid = new Label
                {
                    Name = "je",
                    Margin = new Padding(0, 0, 1, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = bodycolor,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(boderwdth / 10 - 1, bodec),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleRight,
                    Text = jhddNoFinish.head[i].je_mxtotal.Digit(_je_digit).ToString(),
                    Tag = jhddNoFinish.head[i]
                };

                var rqid = new Label
                {
                    Name = "rq",
                    Margin = new Padding(0, 0, 1, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = bodycolor,
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(boderwdth - boderwdth / 10 * 7 - 1, bodec),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = jhddNoFinish.head[i].rq,
                    Tag = jhddNoFinish.head[i]
                };

                boderflp.Controls.Add(xhid);
                boderflp.Controls.Add(dhid);
                boderflp.Controls.Add(gysname);
                boderflp.Controls.Add(jeid);
                boderflp.Controls.Add(rqid);

                flowLayoutPanel1.Controls.Add(boderflp);

                xhid.Click += new System.EventHandler(hy_Click);
                dhid.Click += new System.EventHandler(hy_Click);
                gysname.Click += new System.EventHandler(hy_Click);
                jeid.Click += new System.EventHandler(hy_Click);
                rqid.Click += new System.EventHandler(hy_Click);
                // Selecting the first row up front means _head and _body are set without a click;
                // with no heads nothing is selected, and on a first load submit then asks for a
                // selection.
                if (i == 0)
                {
                    hy_Click(xhid, null);
                }
            }

            // Count and total cover every head in the list, whichever row is selected.
            label2.Text = $"{"共".Tolang()} {_jhddNoFinish.head.Count()} {"单".Tolang()}      {"合计金额".Tolang()}: {_jhddNoFinish.head.Sum(a => a.je_mxtotal.Digit(_je_digit))}";
        }

        /// <summary>
        /// Called from a label click, or directly from Buildspfl with a null EventArgs, which is
        /// never read.
        /// </summary>
        void hy_Click(object sender, EventArgs e)
        {
            // Selection is marked only by white text; header labels and unselected rows use grey
            // text, so at most one row matches and the recursive search finds it.
            var oldsel = flowLayoutPanel1.Controls.Find<Label>(true)
                .FirstOrDefault(t => t.ForeColor == Color.White);
            if (oldsel != null)
            {
                // The old row is reset to plain white, not the tinted colour it was built with, so
                // rows that were selected once look different from untouched ones.
                oldsel.BackColor = Color.White;
                oldsel.ForeColor = Color.FromArgb(67, 67, 67);
                // Each label of the row is reset through the parent panel, not only the one that
                // was clicked.
                foreach (var textBox in oldsel.Parent.Controls.Find<Label>(false))
                {
                    textBox.BackColor = Color.White;
                    textBox.ForeColor = Color.FromArgb(67, 67, 67);
                }
            }

            if (sender is Label val)
            {
                val.BackColor = Color.FromArgb(30, 180, 152);
                val.ForeColor = Color.White;
                // Labels are painted through the parent panel so the whole row turns teal
                // together, which keeps the white-text check in the search above working for the
                // next click.
                foreach (var textBox in val.Parent.Controls.Find<Label>(false))
                {
                    textBox.BackColor = Color.FromArgb(30, 180, 152);
                    textBox.ForeColor = Color.White;
                }

                _head = (jhddNoFinish_head)val.Tag;
                // Body lines are matched to the head by id_bill equal to the head's id; a head
                // with no lines gives an empty list, not null.
                _body = _jhddNoFinish.body.Where(a => a.id_bill == _head.id).ToList();
            }
        }

        private void xLabel4_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // With no selection a message is shown and the dialog stays open.
            if (_head == null)
            {
                using (Messages btn = new Messages("请选择单据".Tolang(), false))
                {
                    btn.ShowDialog();
                }
                return;
            }
            // Setting DialogResult closes a form shown with ShowDialog and returns OK, leaving
            // _head and _body to be read.
            DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed on to the base handler
            // afterwards.
            if (keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Refresh: repeats the order fetch from Load, but the supplier list from Load is kept as
        /// it is, so suppliers added since then show a blank name.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            this.DoWorkAsync(br =>
            {
                br = new KcBLL().JhddNoFinish();
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    _jhddNoFinish = br.Data.ToString().DeserializeObject<jhddNoFinish>();
                    Buildspfl(_jhddNoFinish);
                }
            });
        }
    }
}
