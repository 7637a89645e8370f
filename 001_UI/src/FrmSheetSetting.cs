/*
 * Builds a column-settings dialog for one table: a header strip plus one row per LsTableLine, each
 * with a visibility toggle, a running number, the field name and a width editor. The row controls
 * keep a reference to their LsTableLine in Tag and write isshow and width back into those same
 * objects as they change, so the list passed in is edited in place. On confirm, the total width of
 * the visible columns is checked against the limit given to the constructor. If it passes, the
 * list is saved as JSON named after the table, TransfEvent is raised and the dialog closes with
 * OK. Only the three-argument constructor fills the grid; the parameterless one leaves both lists
 * null.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmSheetSetting : FormBase
    {
        /// <summary>
        /// Fixed column definitions for the dialog grid; width_rate is each column's share of the
        /// row width, in percent.
        /// </summary>
        private List<LsTableLine> _headList;
        /// <summary>
        /// The caller's list; BindData and the confirm handler read and change these same objects
        /// rather than copies.
        /// </summary>
        private List<LsTableLine> _tableLines;
        /// <summary>
        /// Upper limit on the summed width of the visible columns, enforced in btnConfirm_Click.
        /// </summary>
        private int max_total_width;
        private FrmKeyboardNew frmKeyboard;
        private Font _defaultFont = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
        private string _tablename = "";
        /// <summary>
        /// Used by keyboard_Click_1 to tell the first time an open keyboard is found from later
        /// times.
        /// </summary>
        private bool first = true;

        #region<<<标定点击输出委托>>>
        /// <summary>
        /// Raised by btnConfirm_Click with the edited list once it has passed the width check and
        /// been written to disk.
        /// </summary>
        public delegate void TransfDelegate(List<LsTableLine> list);
        public event TransfDelegate TransfEvent;
        #endregion

        public List<LsTableLine> TableLines
        {
            get { return _tableLines; }
            set { _tableLines = value; }
        }

        public FrmSheetSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="tableLines">源数据</param>
        /// <param name="tablename">数据表名称</param>
        /// <param name="maxwidth">当前表格控件tableLines.Sum(a => a.width)</param>
        public FrmSheetSetting(List<LsTableLine> tableLines, string tablename, int maxwidth)
        {
            InitializeComponent();
            _tableLines = tableLines;
            _tablename = tablename;
            max_total_width = maxwidth;
            // The key of each entry is what BindData compares against to choose how a column's
            // cell is built, so these keys and the comparisons there must stay in step.
            this._headList = new List<LsTableLine>() {
                new LsTableLine() { key = "显示" , val="isshow" ,width_rate=15,align=1},
                new LsTableLine() { key = "序号" , val="xh" ,width_rate=15,align=1},
                new LsTableLine() { key = "字段名称" , val="key" ,width_rate=40,align=0},
                new LsTableLine() { key = "列宽" , val="width" ,width_rate= 17,align=1}
            };
            // Runs inside the constructor, before the form is shown, so the widths it computes
            // come from the designer-time size of flp_head.
            BindData();
        }



        #region<<<标题栏按钮>>>
        /// <summary>
        /// 关闭
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            //判断是否有软键盘，有则关闭
            foreach (Form _fc in System.Windows.Forms.Application.OpenForms)
            {
                if (_fc is FrmKeyboardNew)
                {
                    _fc.Close();
                    break;
                }
            }
            this.Close();
        }
        #endregion
        private void FrmAbnormal_Load(object sender, EventArgs e)
        {
        }
        private void BindData()
        {
            // With no lines nothing is built, not even the header strip.
            if (_tableLines == null || _tableLines.Count == 0)
            {
                return;
            }
            panelContent.Controls.Clear();
            int rowHeight = 44;
            int xh = 1;
            // Usable row width: 30 pixels less than the header strip. Shares come from w / 100.0 *
            // width_rate, rounded by Convert.ToInt32 (to even on .5). If flp_head is 580 wide, w =
            // 550, giving 82, 82 and 220 for the first three columns.
            int w = flp_head.Width - 30;
            flp_head.Height = rowHeight;
            int currentW = 0;
            foreach (LsTableLine item in this._headList)
            {
                Label lblItem = new Label
                {
                    Margin = new Padding(0, 0, 0, 1),
                    BackColor = Color.FromArgb(247, 247, 247),
                    Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(51, 51, 51),
                    Height = rowHeight,
                    Text = item.key,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    Width = Convert.ToInt32((w / 100.0) * item.width_rate),
                };
                // The last column takes whatever width is left instead of its own share, so the
                // row exactly fills w; with the numbers above it is 550 - 384 = 166.
                if(item.key== "列宽")
                {
                    lblItem.Width = w - currentW;
                }
                currentW += lblItem.Width;
                this.flp_head.Controls.Add(lblItem);
            }

            // Runs from 1 so that i can be used directly in the row's AccessibleName; the item
            // itself is read at i-1.
            for (int i = 1; i <= this._tableLines.Count; i++)
            {
                var mm = this._tableLines[i-1];
                currentW = 0;
                FlowLayoutPanel rtbContent = new FlowLayoutPanel
                {
                    Name = "content",
                    Margin = new Padding(0),
                    Padding = new Padding(0, 0, 0, 0),
                    Location = new Point(0, 1),
                    Size = new Size(w, rowHeight),
                    AccessibleName = $"content_{i}"
                };
                foreach (LsTableLine item in this._headList)
                {
                    Label lblItem = new Label
                    {
                        Padding = new Padding(0, 0, 0, 0),
                        Margin = new Padding(0, 0, 0, 0),
                        Font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(51, 51, 51),
                        Height = rowHeight,
                        Text = $"{mm.key}",
                        TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                        Width = Convert.ToInt32((w / 100.0) * item.width_rate),
                    };

                    // Each cell starts as a label showing the field name, and the branches below
                    // restyle it based on which header column it belongs to.
                    if (item.key == "显示")
                    {
                        CheckBox checkBox_ck = new CheckBox();
                        checkBox_ck.Appearance = Appearance.Button;
                        checkBox_ck.AutoEllipsis = true;
                        checkBox_ck.BackgroundImageLayout = ImageLayout.None;
                        checkBox_ck.CheckState = CheckState.Checked;
                        checkBox_ck.FlatAppearance.BorderColor = Color.White;
                        checkBox_ck.FlatAppearance.BorderSize = 0;
                        checkBox_ck.FlatAppearance.CheckedBackColor = Color.White;
                        checkBox_ck.FlatAppearance.MouseDownBackColor = Color.White;
                        checkBox_ck.FlatAppearance.MouseOverBackColor = Color.White;
                        checkBox_ck.FlatStyle = FlatStyle.Flat;
                        checkBox_ck.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                        checkBox_ck.ForeColor = Color.FromArgb(51, 51, 51);
                        checkBox_ck.Image = Properties.Resources.check_on;
                        checkBox_ck.ImageAlign = ContentAlignment.MiddleLeft;
                        checkBox_ck.Location = new Point(0, 0);
                        checkBox_ck.Name = "ck_show";
                        checkBox_ck.Size = new Size(lblItem.Width, rowHeight);
                        checkBox_ck.TabIndex = 8;
                        checkBox_ck.Text = "";
                        checkBox_ck.TextImageRelation = TextImageRelation.ImageBeforeText;
                        checkBox_ck.UseVisualStyleBackColor = true;
                        checkBox_ck.Tag = mm;
                        // The handler changes the image and copies the new state into the
                        // LsTableLine held in Tag. It is attached before Checked is set from
                        // mm.isshow, so that assignment already runs it when the value differs
                        // from the initial Checked state.
                        checkBox_ck.CheckedChanged+= (object _o, EventArgs _e) =>
                        {
                            CheckBox chk = _o as CheckBox;
                            if (chk.Checked)
                            {
                                chk.Image = Properties.Resources.check_on;
                            }
                            else
                            {
                                chk.Image = Properties.Resources.check_off;
                            }
                            ((LsTableLine)chk.Tag).isshow = chk.Checked;
                        };

                        checkBox_ck.Checked = mm.isshow;
                        lblItem.Controls.Add(checkBox_ck);
                        // A line whose val is "cz" is always shown and its toggle is locked.
                        if (mm.val == "cz")
                        {
                            checkBox_ck.Checked = true;//点播显示
                            checkBox_ck.Enabled = false;//不可设置
                        }

                    }
                    else if (item.key == "序号")
                    {
                        // xh counts rows across the whole list, so the numbers run 1..Count in
                        // list order.
                        lblItem.Text = $"{xh++}";
                    }
                    else if (item.key == "字段名称")
                    {
                        lblItem.Text = $"{mm.key}";
                    }
                    else if (item.key == "列宽")
                    {
                        // Same remainder rule as the header, so the width cells line up with the
                        // header's last column.
                        lblItem.Width = w - currentW;
                        lblItem.Text = "";
                        lblItem.Tag = mm;
                        NumericUpDownEx numericUpDown1 = new NumericUpDownEx();
                        // The editor accepts 1 to 1000; each change is written as an integer into
                        // the line's width at once.
                        numericUpDown1.Minimum = 1;
                        numericUpDown1.Maximum = 1000;
                        numericUpDown1.Tag = mm;
                        numericUpDown1.Value = mm.width;
                        numericUpDown1.Location = new Point((lblItem.Width-numericUpDown1.Width)/2, 0);
                        numericUpDown1.NumericValueChanged += (object _o, TextChangeEventArgs _e) =>
                        {
                            NumericUpDownEx chk = _o as NumericUpDownEx;
                            ((LsTableLine)chk.Tag).width = Convert.ToInt32(chk.Value);
                        };
                        lblItem.Controls.Add(numericUpDown1);
                    }

                    currentW += lblItem.Width;
                    rtbContent.Controls.Add(lblItem);
                }
                this.panelContent.Controls.Add(rtbContent);
            }

        }

        /// <summary>
        /// Return runs the confirm logic, Escape closes the form, and in both cases the key is
        /// still passed on to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                this.btnConfirm_Click(null, null);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Only lines with isshow true count. For example, with a limit of 1000 and visible
            // widths 400, 300 and 350 (sum 1050) a message is shown and the dialog stays open with
            // the edits kept.
            if (max_total_width < _tableLines.Where(a=>a.isshow).Sum(b => b.width))
            {
                new Messages($"总宽度不允许超过{max_total_width}", true).ShowDialog();
                return;
            }
            var _jsonstr = JsonConvert.SerializeObject(_tableLines);
            // One file per table name under the ReportLayout folder; a later save for the same
            // table writes to the same file name.
            JsonUtil.Writejson(@"ReportLayout\", $"{_tablename}.json", _jsonstr);
            TransfEvent?.Invoke(_tableLines);

            // Setting DialogResult lets a caller that used ShowDialog tell a confirm from a
            // cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes any open on-screen keyboard first, then ends the dialog with Cancel. Values
        /// already edited stay in the LsTableLine objects.
        /// </summary>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            //判断是否有软键盘，有则关闭
            foreach (Form _fc in System.Windows.Forms.Application.OpenForms)
            {
                if (_fc is FrmKeyboardNew)
                {
                    _fc.Close();
                    break;
                }
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region<<<虚拟键盘>>>
        private void keyboard_Click_1(object sender, EventArgs e)
        {
            //判断是否有软键盘，有则关闭
            foreach (Form _fc in System.Windows.Forms.Application.OpenForms)
            {
                if (_fc is FrmKeyboardNew)
                {
                    _fc.Close();
                    // The first time an open keyboard is found it is closed and the flag is
                    // cleared, and a new keyboard still opens. On later clicks, closing the open
                    // keyboard ends the handler.
                    if (!first)
                        return;//关闭软键盘
                    else
                        first = false;//打开软键盘
                    break;


                }
            }

            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // Centers the keyboard horizontally over this form and lines its bottom edge up with
            // the form's bottom edge.
            int _fX = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int _fY = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(_fX, _fY);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();

            // The form gives up TopMost and the keyboard takes it, so the keyboard stays in front
            // of this form. Focus then returns to this form.
            this.TopMost = false;//解决软键盘被窗体遮挡问题
            frmKeyboard.TopMost = true;//解决软键盘被窗体遮挡问题
            this.Focus();
        }
        #endregion
    }
}
