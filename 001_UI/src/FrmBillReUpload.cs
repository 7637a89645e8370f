/*
 * Lists retail bills for a date range and resends them through an EDI controller command. On load,
 * InitData builds the grid columns and sets the pickers to today, then BindData runs the query.
 * BindData keeps the full result in _list, shows one page of 10 rows with the newest first, and
 * adds a totals row at the end. Search goes back to page one, and the paging buttons move
 * _pageIndex within range and rebind. Upload uses the bill count to choose a command. It shows a
 * progress panel, hands a work delegate and a completion delegate to DoWorkAsync, and the
 * completion delegate reports the outcome and hides the panel.
 */
namespace UI
{
    using BLL;
    using JalriMex.EDI.BLL;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using UI.Properties;
    using Utility;

    public class FrmBillReUpload : FormBase
    {
        /// <summary>
        /// Full unpaged result of the last successful query; the upload handler reads it for the
        /// bill count, so the count reflects the last search even if the pickers were changed
        /// afterwards.
        /// </summary>
        private List<Td_Ls_1c_Query> _list;
        private int _pageIndex = 1;
        private int _pageSize = 10;
        /// <summary>
        /// Derived in BindData from the list size; it is 0 when the query returns no bills.
        /// </summary>
        private int _totalPage;
        private IContainer components;
        private JalriMex.EDI.BLL.MainController EDIBLL = new JalriMex.EDI.BLL.MainController();
        /// <summary>
        /// Set to true each time an upload starts and cleared when the user confirms cancel.
        /// </summary>
        private bool _isUpload = true;
#pragma warning disable CS0067
        public event TransfDelegate TransfEvent;
#pragma warning restore CS0067
        public FrmBillReUpload()
        {
            this.InitializeComponent();
        }

        private void BindData()
        {
            DateTime dateTime = this.date_b.Value;
            // Start dates more than 50 days before now are refused; the method returns before
            // touching _list, so the grid and page label keep their previous contents.
            if (dateTime < DateTime.Now.AddDays(-50.0))
            {
                using (Messages messages = new Messages("不可重传50天前的零售单", true, false, null, null, 5, true))
                {
                    messages.ShowDialog(this);
                }
                return;
            }
            this._list =  new Td_Ls_1cBLL().GetBillReloadList(dateTime, this.date_e.Value);
            List<Td_Ls_1c_Query> list = this._list;
            // For example, 23 bills with a page size of 10 gives ceil(2.3) = 3 pages; 0 bills
            // gives 0 pages, so the label reads "1/0".
            this._totalPage = Convert.ToInt32(Math.Ceiling((double)list.Count() * 1.0 / (double)this._pageSize));
            int num = 0;
            // Sorts the whole list by creation time, newest first, then slices one page; page 2
            // skips 10 rows and takes the next 10.
            List<Td_Ls_1c_Query> list2 = (from s in list
                                          orderby s.rq_create descending
                                          select s).Skip((this._pageIndex - 1) * this._pageSize).Take(this._pageSize).ToList<Td_Ls_1c_Query>();
            foreach (Td_Ls_1c_Query current in list2)
            {
                // Numbering continues across pages, so the first row of page 2 gets "11".
                current.row_num = (++num + (this._pageIndex - 1) * this._pageSize).ToString();
            }
            // The totals row sums je_ys over every bill in the range, not just this page, and has
            // a blank row number; it is added even when the list is empty.
            list2.Add(new Td_Ls_1c_Query
            {
                row_num = "",
                je_ys = list.Sum((Td_Ls_1c_Query s) => s.je_ys)
            });
            this.dgvBill.DataSource = null;
            this.dgvBill.DataSource = list2;
            // Upload and paging are hidden when the range has no bills.
            this.btnUpload.Visible = (this.page.Visible = (list.Count > 0));
            // The last row is always the totals row added above, so it gets a distinct colour;
            // clearing the first row's selection removes the default highlight.
            if (this.dgvBill.Rows.Count > 0)
            {
                this.dgvBill.Rows[0].Selected = false;
                this.dgvBill.Rows[this.dgvBill.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(239, 252, 249);
                this.dgvBill.Rows[this.dgvBill.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.FromArgb(0, 153, 204);
            }
            this.lblPage.Text = $"{this._pageIndex}/{this._totalPage}";
        }

        private void btnCancelUpload_Click(object sender, EventArgs e)
        {
            using (Messages messages = new Messages("\r\n            确定要取消吗？", false, false, "确定", "取消", 5, true))
            {
                if (messages.ShowDialog(this) == DialogResult.OK)
                {
                    this._isUpload = false;
                    this.panelProgress.Visible = false;
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this._pageIndex = 1;
            this.BindData();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // The count of ids decides which command is sent; the date range sent is taken from
            // the pickers' current text.
            List<string> ids = (from s in this._list
                                select s.id).ToList<string>();
            using (Messages messages = new Messages("确定把当前日期期间的零售数据上传到服务器吗？", false, false, "确定", "取消", 5, true))
            {
                if (messages.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        this.panelProgress.Visible = true;
                        int num = ids.Count<string>();
                        this.progressBarUpload.Maximum = num;
                        this.progressBarUpload.Value = 0;
                        this._isUpload = true;
                        this.DoWorkAsync((BaseResult br) =>
                        {
                            // A single bill uses "unload_api", and any other count uses "unload";
                            // the Boolean result becomes the success flag that the completion
                            // delegate reads.
                            if (ids.Count<string>() == 1)
                            {
                                br.Success = EDIBLL.Command("unload_api", date_b.Text, date_e.Text);
                            }
                            else
                            {
                                br.Success = EDIBLL.Command("unload", date_b.Text, date_e.Text);
                            }

                            return br;
                        }, delegate (BaseResult br)
                        {
                            // Shows a fixed success text, or else the first message in br.Message,
                            // then hides the progress panel.
                            string msg = string.Empty;
                            if (br.Success)
                            {
                                msg = "重传单据成功";
                                new MainController();
                            }
                            else
                            {
                                msg = br.Message.FirstOrDefault<string>();
                            }
                            using (Messages messages2 = new Messages(msg, true, false, null, null, 5, true))
                            {
                                messages2.ShowDialog(this);
                            }
                            this.panelProgress.Visible = false;
                        }, false, 0, "", false);
                        
                    }
                    catch (Exception ex)
                    {
                        // Exceptions thrown in this try block are only written to the log; no
                        // message is shown to the user.
                        Log.Error("上传单据失败" + ex.Message + ex.StackTrace);
                    }
                }
            }
        }

        private void bodyNext_Click(object sender, EventArgs e)
        {
            this._pageIndex++;
            // Clamps the index at the last page; when _totalPage is 0 (no bills) this sets
            // _pageIndex to 0.
            if (this._pageIndex >= this._totalPage)
            {
                this._pageIndex = this._totalPage;
            }
            this.BindData();
        }

        private void bodyPrevious_Click(object sender, EventArgs e)
        {
            this._pageIndex--;
            // Clamps the index at the first page, which also lifts an index of 0 back to 1.
            if (this._pageIndex <= 1)
            {
                this._pageIndex = 1;
            }
            this.BindData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmBillReUpload_Load(object sender, EventArgs e)
        {
            Log.Info("打开单据重传");
            this.InitData();
            this.BindData();
        }

        private void InitData()
        {
            this.dgvBill.AllowUserToResizeColumns = true;
            this.dgvBill.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvBill.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvBill.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(246, 246, 246);
            // The start picker gets today's short date string, which carries no time, so it parses
            // as midnight.
            this.date_b.Text = DateTime.Now.ToShortDateString();
            // The end picker gets one second before tomorrow's midnight, so it shows today at
            // 23:59:59.
            this.date_e.Text = DateTime.Now.Date.AddDays(1.0).AddSeconds(-1.0).ToString();
            this.dgvBill.AutoGenerateColumns = false;
            // Column names match Td_Ls_1c_Query property names; because AutoGenerateColumns is
            // false, the loop below binds each column by using its name as DataPropertyName.
            this.dgvBill.Columns.Add("row_num", "序号");
            this.dgvBill.Columns.Add("rq", "日期");
            this.dgvBill.Columns.Add("dh", "单号");
            this.dgvBill.Columns.Add("cashier", "收银员");
            this.dgvBill.Columns.Add("je_ys", "金额");
            this.dgvBill.Columns[0].Width = 60;
            this.dgvBill.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dgvBill.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvBill.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvBill.Columns[3].Width = 120;
            foreach (DataGridViewColumn dataGridViewColumn in this.dgvBill.Columns)
            {
                if (!string.IsNullOrEmpty(dataGridViewColumn.Name))
                {
                    this.dgvBill.Columns[dataGridViewColumn.Name].DataPropertyName = dataGridViewColumn.Name;
                }
            }
        }

        /// <summary>
        /// Lays out the grid, date pickers, paging strip, upload button and a hidden progress
        /// panel. It connects the search, paging, upload, cancel and exit controls and the form's
        /// Load event to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.dgvBill = new DataGridView();
            this.panel1 = new Panel();
            this.searchDate = new XPanel();
            this.date_e = new CustomDateTime();
            this.date_b = new CustomDateTime();
            this.dateline = new Label();
            this.btnSearch = new XLabel();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnExit = new Label();
            this.btnUpload = new XLabel();
            this.page = new XPanel();
            this.lblPage = new Label();
            this.label3 = new Label();
            this.pageline = new Label();
            this.bodyNext = new Label();
            this.bodyPrevious = new Label();
            this.progressBarUpload = new Utility.ProgressBar();
            this.panelProgress = new Panel();
            this.lblUploadMsg = new Label();
            this.btnCancelUpload = new XLabel();
            ((ISupportInitialize)this.dgvBill).BeginInit();
            this.panel1.SuspendLayout();
            this.searchDate.SuspendLayout();
            this.page.SuspendLayout();
            this.panelProgress.SuspendLayout();
            base.SuspendLayout();
            this.dgvBill.AllowUserToAddRows = false;
            this.dgvBill.AllowUserToOrderColumns = true;
            this.dgvBill.AllowUserToResizeRows = false;
            this.dgvBill.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvBill.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBill.BackgroundColor = Color.White;
            this.dgvBill.BorderStyle = BorderStyle.None;
            this.dgvBill.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle.ForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle.SelectionBackColor = Color.White;
            dataGridViewCellStyle.SelectionForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvBill.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dgvBill.ColumnHeadersHeight = 42;
            this.dgvBill.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(67, 67, 67);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(240, 245, 253);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(67, 67, 67);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvBill.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBill.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvBill.EnableHeadersVisualStyles = false;
            this.dgvBill.GridColor = Color.FromArgb(198, 206, 219);
            this.dgvBill.Location = new Point(19, 136);
            this.dgvBill.Name = "dgvBill";
            this.dgvBill.ReadOnly = true;
            this.dgvBill.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.SelectionBackColor = Color.White;
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvBill.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBill.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = Color.White;
            this.dgvBill.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBill.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvBill.RowTemplate.Height = 42;
            this.dgvBill.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBill.Size = new Size(1181, 489);
            this.dgvBill.TabIndex = 15;
            this.panel1.Controls.Add(this.searchDate);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Location = new Point(4, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1198, 65);
            this.panel1.TabIndex = 14;
            this.searchDate._BackColor = Color.White;
            this.searchDate._Border = 1;
            this.searchDate._BorderColor = Color.FromArgb(201, 201, 201);
            this.searchDate._Radius = 8;
            this.searchDate.Controls.Add(this.date_e);
            this.searchDate.Controls.Add(this.date_b);
            this.searchDate.Controls.Add(this.dateline);
            this.searchDate.Location = new Point(32, 8);
            this.searchDate.Margin = new Padding(5, 9, 0, 0);
            this.searchDate.Name = "searchDate";
            this.searchDate.Size = new Size(413, 42);
            this.searchDate.TabIndex = 16;
            this.date_e.CalendarFont = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_e.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_e.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_e.Format = DateTimePickerFormat.Custom;
            this.date_e.Location = new Point(218, 7);
            this.date_e.Name = "date_e";
            this.date_e.Size = new Size(171, 26);
            this.date_e.TabIndex = 1;
            this.date_b.CalendarFont = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_b.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.date_b.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.date_b.Format = DateTimePickerFormat.Custom;
            this.date_b.Location = new Point(2, 8);
            this.date_b.Name = "date_b";
            this.date_b.Size = new Size(181, 26);
            this.date_b.TabIndex = 1;
            this.dateline.AutoSize = true;
            this.dateline.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dateline.ForeColor = Color.FromArgb(54, 54, 54);
            this.dateline.Location = new Point(181, 11);
            this.dateline.Name = "dateline";
            this.dateline.Size = new Size(23, 20);
            this.dateline.TabIndex = 1;
            this.dateline.Text = "至";
            this.dateline.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSearch._BackColor = Color.FromArgb(30, 180, 152);
            this.btnSearch._Border = 0;
            this.btnSearch._BorderColor = Color.White;
            this.btnSearch._ForeColor = Color.White;
            this.btnSearch._Radius = 12;
            this.btnSearch.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(500, 10);
            this.btnSearch.Margin = new Padding(5, 9, 0, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(72, 42);
            this.btnSearch.TabIndex = 15;
            this.btnSearch.Text = "查询";
            this.btnSearch.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.label2.BackColor = Color.FromArgb(215, 215, 215);
            this.label2.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(81, 81, 81);
            this.label2.Location = new Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(1214, 1);
            this.label2.TabIndex = 11;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(81, 81, 81);
            this.label1.Location = new Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "重传单据";
            this.btnExit.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.btnExit.Image = Resources.btn_close;
            this.btnExit.Location = new Point(1153, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(60, 60);
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.btnUpload._BackColor = Color.FromArgb(30, 180, 152);
            this.btnUpload._Border = 0;
            this.btnUpload._BorderColor = Color.White;
            this.btnUpload._ForeColor = Color.White;
            this.btnUpload._Radius = 12;
            this.btnUpload.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnUpload.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnUpload.ForeColor = Color.White;
            this.btnUpload.Location = new Point(1047, 637);
            this.btnUpload.Margin = new Padding(5, 9, 0, 0);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(102, 42);
            this.btnUpload.TabIndex = 17;
            this.btnUpload.Text = "上传";
            this.btnUpload.TextAlign = ContentAlignment.MiddleCenter;
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            this.page._BackColor = Color.White;
            this.page._Border = 1;
            this.page._BorderColor = Color.FromArgb(204, 204, 204);
            this.page._Radius = 15;
            this.page.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.page.Controls.Add(this.lblPage);
            this.page.Controls.Add(this.label3);
            this.page.Controls.Add(this.pageline);
            this.page.Controls.Add(this.bodyNext);
            this.page.Controls.Add(this.bodyPrevious);
            this.page.Location = new Point(19, 641);
            this.page.Name = "page";
            this.page.Size = new Size(136, 38);
            this.page.TabIndex = 18;
            this.lblPage.AutoSize = true;
            this.lblPage.BackColor = Color.White;
            this.lblPage.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblPage.ForeColor = Color.FromArgb(30, 180, 152);
            this.lblPage.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblPage.Location = new Point(50, 9);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new Size(31, 20);
            this.lblPage.TabIndex = 2;
            this.lblPage.Text = "0/0";
            this.label3.BackColor = Color.FromArgb(188, 188, 188);
            this.label3.Cursor = Cursors.Hand;
            this.label3.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(99, 6);
            this.label3.Name = "label3";
            this.label3.Size = new Size(1, 26);
            this.label3.TabIndex = 1;
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.pageline.BackColor = Color.FromArgb(188, 188, 188);
            this.pageline.Cursor = Cursors.Hand;
            this.pageline.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pageline.ForeColor = Color.White;
            this.pageline.Location = new Point(37, 5);
            this.pageline.Name = "pageline";
            this.pageline.Size = new Size(1, 26);
            this.pageline.TabIndex = 0;
            this.pageline.TextAlign = ContentAlignment.MiddleCenter;
            this.bodyNext.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.bodyNext.BackColor = Color.Transparent;
            this.bodyNext.Cursor = Cursors.Hand;
            this.bodyNext.Image = Resources.page_down;
            this.bodyNext.Location = new Point(102, 1);
            this.bodyNext.Name = "bodyNext";
            this.bodyNext.Size = new Size(31, 36);
            this.bodyNext.TabIndex = 0;
            this.bodyNext.Click += new EventHandler(this.bodyNext_Click);
            this.bodyPrevious.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.bodyPrevious.BackColor = Color.Transparent;
            this.bodyPrevious.Cursor = Cursors.Hand;
            this.bodyPrevious.Image = Resources.page_up;
            this.bodyPrevious.Location = new Point(1, 1);
            this.bodyPrevious.Name = "bodyPrevious";
            this.bodyPrevious.Size = new Size(38, 36);
            this.bodyPrevious.TabIndex = 0;
            this.bodyPrevious.Click += new EventHandler(this.bodyPrevious_Click);
            this.progressBarUpload.Location = new Point(25, 38);
            this.progressBarUpload.Name = "progressBarUpload";
            this.progressBarUpload.Size = new Size(560, 23);
            this.progressBarUpload.TabIndex = 19;
            this.panelProgress.BackColor = Color.FromArgb(240, 243, 253);
            this.panelProgress.Controls.Add(this.lblUploadMsg);
            this.panelProgress.Controls.Add(this.btnCancelUpload);
            this.panelProgress.Controls.Add(this.progressBarUpload);
            this.panelProgress.Location = new Point(239, 212);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new Size(600, 113);
            this.panelProgress.TabIndex = 20;
            this.panelProgress.Visible = false;
            this.lblUploadMsg.AutoSize = true;
            this.lblUploadMsg.Location = new Point(58, 80);
            this.lblUploadMsg.Name = "lblUploadMsg";
            this.lblUploadMsg.Size = new Size(77, 12);
            this.lblUploadMsg.TabIndex = 21;
            this.lblUploadMsg.Text = "正在上传单据";
            this.btnCancelUpload._BackColor = Color.FromArgb(30, 180, 152);
            this.btnCancelUpload._Border = 0;
            this.btnCancelUpload._BorderColor = Color.White;
            this.btnCancelUpload._ForeColor = Color.White;
            this.btnCancelUpload._Radius = 12;
            this.btnCancelUpload.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancelUpload.ForeColor = Color.White;
            this.btnCancelUpload.Location = new Point(510, 69);
            this.btnCancelUpload.Margin = new Padding(5, 9, 0, 0);
            this.btnCancelUpload.Name = "btnCancelUpload";
            this.btnCancelUpload.Size = new Size(64, 30);
            this.btnCancelUpload.TabIndex = 20;
            this.btnCancelUpload.Text = "取消";
            this.btnCancelUpload.TextAlign = ContentAlignment.MiddleCenter;
            this.btnCancelUpload.Click += new EventHandler(this.btnCancelUpload_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(1214, 694);
            base.Controls.Add(this.panelProgress);
            base.Controls.Add(this.page);
            base.Controls.Add(this.btnUpload);
            base.Controls.Add(this.dgvBill);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnExit);
            base.Name = "FrmBillReUpload";
            this.Text = "打折";
            base.Load += new EventHandler(this.FrmBillReUpload_Load);
            ((ISupportInitialize)this.dgvBill).EndInit();
            this.panel1.ResumeLayout(false);
            this.searchDate.ResumeLayout(false);
            this.searchDate.PerformLayout();
            this.page.ResumeLayout(false);
            this.page.PerformLayout();
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private Label label1;

        private Label btnExit;

        private Label label2;

        private Panel panel1;

        private XLabel btnSearch;

        private DataGridView dgvBill;

        private XPanel searchDate;

        private CustomDateTime date_e;

        private CustomDateTime date_b;

        private Label dateline;

        private XLabel btnUpload;

        private XPanel page;

        private Label lblPage;

        private Label label3;

        private Label pageline;

        private Label bodyNext;

        private Label bodyPrevious;

        private Utility.ProgressBar progressBarUpload;

        private Panel panelProgress;

        private XLabel btnCancelUpload;

        private Label lblUploadMsg;

        /// <summary>
        /// Handler signature for TransfEvent, taking a Line.
        /// </summary>
        public delegate void TransfDelegate(Line line);
    }
}
