/*
 * Builds a top toolbar of flat image buttons inside a flow panel and turns their clicks into one
 * FunctionClick event for the hosting form. The constructor and AddMainMenuBtn attach the same
 * click and hover handlers, so designer buttons and added buttons behave alike, with added ones
 * copying btnAdd's look. Clicking btnmore toggles a popup listing MoreFunctionList. Picking an
 * entry there goes back through Item_Click as if it were a toolbar button, and then the popup is
 * disposed. Keyboard commands reach ProcessCmdKeyHandleCall subscribers before default handling,
 * except Delete, which is always swallowed.
 */
using JalriMex.ERP.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace JalriMex.ERP.UI
{
    public class MenuBase : UserControl
    {
        /// <summary>
        /// Subscribers set result to true to mark the key as handled; msg is passed by ref, so they
        /// see the same message the control received.
        /// </summary>
        public delegate void ProcessCmdKeyHandle(ref Message msg, Keys keyData, ref bool result);
        public event ProcessCmdKeyHandle ProcessCmdKeyHandleCall;

        /// <summary>
        /// Raised with the clicked control as sender, so handlers tell actions apart by sender's
        /// Name; for popup entries that Name is the MoreFunctionList key.
        /// </summary>
        public delegate void FunctionClickHandle(object sender, EventArgs e);
        public event FunctionClickHandle FunctionClick;

        /// <summary>
        /// Null or disposed means the popup is closed; ShowEditFunctionPanel checks this to decide
        /// whether to open or close it.
        /// </summary>
        FrmsheetEditFunction frm;     // 按钮弹窗页面设置

        private IContainer components;
        public ButtonEx btnAdd;
        public ButtonEx btnSave;
        public ButtonEx btnDelete;
        public ButtonEx btnPrint;
        public ButtonEx btnSetting;
        public Panel lblLine1;
        public Panel lblLine2;
        public ButtonEx btnrefresh;
        public ButtonEx btnmore;
        public FlowLayoutPanel content;

        /// <summary>
        /// The key becomes the popup label's Name and reaches FunctionClick as sender.Name, and the
        /// value is the shown text. Each entry adds a 38-pixel row, so three entries give a popup
        /// height of 3*38+1 = 115.
        /// </summary>
        public Dictionary<string, string> MoreFunctionList =  new Dictionary<string, string>() {
                { "btnBultEdit", "批量修改" }, { "btnimport", "导入明细" }, { "btnexport", "导出明细" }
        };
        public MenuBase()
        {
            InitializeComponent();

            // 批量处理主菜单的按钮样式
            foreach (Control c in content.Controls)
            {
                // Only names starting with btn get handlers, so the lblLine1 and lblLine2
                // separator panels stay inert.
                if (c.Name.StartsWith("btn"))
                {
                    // Removing before adding keeps each handler attached once, even if this loop
                    // runs again on the same controls.
                    c.Click -= new EventHandler(Item_Click);
                    c.Click += new EventHandler(Item_Click);

                    c.MouseMove -= new MouseEventHandler(Item_MouseMove);
                    c.MouseLeave -= new EventHandler(Item_MouseLeave);

                    c.MouseMove += new MouseEventHandler(Item_MouseMove);
                    c.MouseLeave += new EventHandler(Item_MouseLeave);
                }
            }
        }


        //添加主菜单用新按钮
        public void AddMainMenuBtn(string FunctionName, string TxtValue, Image image = null)
        {
            // A name already present anywhere under content is ignored, so repeated calls create
            // no duplicate buttons or doubled handlers.
            if (content.Controls.Find(FunctionName, true).FirstOrDefault() != null)
            {
                return;
            }

            // Style is copied from btnAdd so added buttons match the designer ones; funReceipt is
            // the fallback image when none is passed.
            ButtonEx b = new ButtonEx
            {
                BackColor = btnAdd.BackColor,
                Font = btnAdd.Font,
                ForeColor = btnAdd.ForeColor,
                Margin = btnAdd.Margin,
                Padding = btnAdd.Padding,
                Size = btnAdd.Size,
                AutoSize = btnAdd.AutoSize,
                Name = FunctionName,
                Text = TxtValue,
                Width = btnAdd.Width,
                TextAlign = btnAdd.TextAlign,
                Image = Resources.funReceipt,
                ImageAlign = btnAdd.ImageAlign,
                TextImageRelation = btnAdd.TextImageRelation
            };

            if (image != null) { b.Image = image; }
           
            b.Click += new EventHandler(Item_Click);
            b.MouseMove += new MouseEventHandler(Item_MouseMove);
            b.MouseLeave += new EventHandler(Item_MouseLeave);

            b.LostFocus += new EventHandler((o, e) =>
            {
                Label l = o as Label;
                if (l != null)
                {
                    l.BackColor = Color.White;
                    l.ForeColor = Color.FromArgb(81, 81, 81);
                    l.Refresh();
                }
            });

            // FlowLayoutPanel appends, so the new button appears after btnmore at the right end.
            content.Controls.Add(b);
        }

        // 移除按钮不显示
        public void RemoveMainMenuBtn(string FunctionName)
        {
            // Null or empty names are ignored, as are names that find no control.
            if (string.IsNullOrEmpty(FunctionName)) { return; }

            Control c = content.Controls.Find(FunctionName, true).FirstOrDefault();

            if (c != null) { content.Controls.Remove(c); }
        }

        // 编辑按钮弹窗设置
        private void ShowEditFunctionPanel()
        {
            // Acts as a toggle: a click on btnmore while the popup is open disposes it and returns
            // instead of opening another.
            if (frm == null || frm.IsDisposed)
            { frm = new FrmsheetEditFunction(); }
            else { frm.Dispose(); return; }
            frm.navMenu.Controls.Clear();
            frm.TopMost = true;
            // Manual placement makes the Left and Top below take effect; with btnmore at Left 432
            // and Width 70, the popup starts 502 pixels right of the parent's left edge.
            frm.StartPosition = FormStartPosition.Manual;

            // 设置子菜单出现的位置
            frm.Left = this.Parent.Left + btnmore.Left + btnmore.Width;   // 菜单横坐标=窗口起始坐标+更多按钮坐标+更多按钮宽度
            frm.Top = this.Parent.Top + btnmore.Top + 105;     // 菜单纵坐标=窗口起始坐标+更多按钮坐标+105表示顶部的功能区距离

            foreach (KeyValuePair<string, string> item in MoreFunctionList)
            {
                Label l = new Label
                {
                    BackColor = Color.White,
                    Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(81, 81, 81),
                    Margin = new Padding(0),
                    Padding = new Padding(0),
                    Size = new Size(136, 38),
                    AutoSize = false,
                    Name = item.Key,
                    Text = item.Value,
                    Width = 136,
                    TextAlign = ContentAlignment.MiddleCenter
                };

                l.Click += new EventHandler(Label_Click);
                l.MouseMove += new MouseEventHandler(Label_MouseMove);
                l.MouseLeave += new EventHandler(Label_MouseLeave);
                frm.navMenu.Controls.Add(l);
            }

            // The height fits one 38-pixel label per entry plus one pixel.
            frm.Height = MoreFunctionList.Count * 38 + 1;
            frm.Show();
            frm.Focus();
        }

        private void Item_MouseUp(object sender, MouseEventArgs e)
        {
            ((Control)sender).BackColor = SkinUtil.TopMenuMouseLeave;
        }

        private void Item_Click(object sender, EventArgs e)
        {
            // Only the control named btnmore opens the popup; other clicks are passed on to
            // FunctionClick when it has subscribers.
            Control c = sender as Control;
            // 更多菜单点击处理
            if ("btnmore".Contains(c.Name))
            {
                if (c.Name == "btnmore")
                {
                    ShowEditFunctionPanel();
                }
            }
            else
            {
                if (FunctionClick != null)
                {
                    // 传给窗体，在窗体中统一处理
                    FunctionClick(sender, e);
                }
            }
            // Repaints after handling so colour changes show at once.
            this.Refresh();
        }

        private void Item_MouseMove(object sender, EventArgs e)
        {
            (sender as Control).BackColor = SkinUtil.TopMenuMouseMove;
        }

        private void Item_MouseLeave(object sender, EventArgs e)
        {
            (sender as Control).BackColor = SkinUtil.TopMenuMouseLeave;
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // Reuses the toolbar click path so the host form handles popup entries and toolbar
            // buttons in one FunctionClick handler. Disposing afterwards also makes the next
            // btnmore click reopen the popup.
            Item_Click(sender, e);
            if (frm != null)
            {
                frm.Dispose();
            }
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            Label l = sender as Label;
            if (l != null)
            {
                // Hover highlight; Label_MouseLeave restores the white and grey colours the labels
                // are created with.
                l.BackColor = Color.FromArgb(240, 247, 255);
                l.ForeColor = Color.FromArgb(144, 140, 247);
                l.Refresh();
            }
        }

        private void Label_MouseLeave(object sender, EventArgs e)
        {
            Label l = sender as Label;
            if (l != null)
            {
                l.BackColor = Color.White;
                l.ForeColor = Color.FromArgb(81, 81, 81);
                l.Refresh();
            }
        }

        /// <summary>
        /// Like Item_MouseMove, but forces an immediate repaint.
        /// </summary>
        private void Item_MouseEnter(object sender, EventArgs e)
        {
            (sender as Control).BackColor = SkinUtil.TopMenuMouseMove;
            (sender as Control).Refresh();
        }


        /// <summary>
        ///     功能键：屏蔽键盘删除键，其余按键先交给窗体处理
        /// </summary>
        // 这段代码是一个重写的方法`ProcessCmdKey`，用于处理键盘按键事件。它的主要功能是处理用户按下的键盘按键，并根据按键的不同执行相应的操作。
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks Delete as handled, so it never reaches child controls or
            // subscribers.
            if (keyData == Keys.Delete)
            {
                return true;
            }

            if (ProcessCmdKeyHandleCall != null)
            {
                bool result = false;
                ProcessCmdKeyHandleCall(ref msg, keyData, ref result);
                // A false result falls back to base handling, so subscribers only need to claim
                // the keys they act on.
                if (result) { return result; }
                else
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added to content in left-to-right order, and the flow panel lays them out
        /// that way. That is why Location runs 0, 70, 150, 220, 290, 291 as the widths add up.
        /// Separators are 1 pixel wide with 10-pixel top and bottom margins, so they fill the
        /// middle 40 pixels of the 60-pixel bar.
        /// </summary>
        private void InitializeComponent()
        {
            content = new FlowLayoutPanel();
            btnAdd = new ButtonEx();
            btnSave = new ButtonEx();
            btnrefresh = new ButtonEx();
            btnDelete = new ButtonEx();
            lblLine1 = new Panel();
            btnPrint = new ButtonEx();
            btnSetting = new ButtonEx();
            lblLine2 = new Panel();
            btnmore = new ButtonEx();
            content.SuspendLayout();
            this.SuspendLayout();
            // 
            // content
            // 
            content.Controls.Add(btnAdd);
            content.Controls.Add(btnSave);
            content.Controls.Add(btnrefresh);
            content.Controls.Add(btnDelete);
            content.Controls.Add(lblLine1);
            content.Controls.Add(btnPrint);
            content.Controls.Add(btnSetting);
            content.Controls.Add(lblLine2);
            content.Controls.Add(btnmore);
            content.Dock = DockStyle.Fill;
            content.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            content.Location = new Point(0, 0);
            content.Name = "content";
            content.Size = new Size(1395, 60);
            content.TabIndex = 0;
            // 
            // btnAdd
            // 
            btnAdd.CausesValidation = false;
            btnAdd.FlatAppearance.BorderColor = Color.FromArgb(216, 216, 216);
            btnAdd.FlatAppearance.BorderSize = 0;
            btnAdd.FlatAppearance.CheckedBackColor = Color.FromArgb(216, 216, 216);
            btnAdd.FlatAppearance.MouseDownBackColor = Color.FromArgb(216, 216, 216);
            btnAdd.FlatAppearance.MouseOverBackColor = Color.FromArgb(216, 216, 216);
            btnAdd.FlatStyle = FlatStyle.Flat;
            btnAdd.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnAdd.ForeColor = Color.FromArgb(51, 51, 51);
            btnAdd.Image = Resources.funAdd;
            btnAdd.Location = new Point(0, 0);
            btnAdd.Margin = new Padding(0);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(70, 60);
            btnAdd.TabIndex = 0;
            btnAdd.TabStop = false;
            btnAdd.Text = "新建(F1)";
            btnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAdd.UseMnemonic = false;
            btnAdd.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            btnSave.CausesValidation = false;
            btnSave.FlatAppearance.BorderColor = Color.FromArgb(216, 216, 216);
            btnSave.FlatAppearance.BorderSize = 0;
            btnSave.FlatAppearance.CheckedBackColor = Color.FromArgb(216, 216, 216);
            btnSave.FlatAppearance.MouseDownBackColor = Color.FromArgb(216, 216, 216);
            btnSave.FlatAppearance.MouseOverBackColor = Color.FromArgb(216, 216, 216);
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnSave.ForeColor = Color.FromArgb(51, 51, 51);
            btnSave.Image = Resources.funSave;
            btnSave.Location = new Point(70, 0);
            btnSave.Margin = new Padding(0);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(80, 60);
            btnSave.TabIndex = 2;
            btnSave.TabStop = false;
            btnSave.Text = "编辑(F2)";
            btnSave.TextImageRelation = TextImageRelation.ImageAboveText;
            btnSave.UseMnemonic = false;
            btnSave.UseVisualStyleBackColor = false;
            // 
            // btnrefresh
            // 
            btnrefresh.CausesValidation = false;
            btnrefresh.FlatAppearance.BorderColor = Color.FromArgb(216, 216, 216);
            btnrefresh.FlatAppearance.BorderSize = 0;
            btnrefresh.FlatAppearance.CheckedBackColor = Color.FromArgb(216, 216, 216);
            btnrefresh.FlatAppearance.MouseDownBackColor = Color.FromArgb(216, 216, 216);
            btnrefresh.FlatAppearance.MouseOverBackColor = Color.FromArgb(216, 216, 216);
            btnrefresh.FlatStyle = FlatStyle.Flat;
            btnrefresh.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnrefresh.ForeColor = Color.FromArgb(51, 51, 51);
            btnrefresh.Image = Resources.btnRefresh;
            btnrefresh.Location = new Point(150, 0);
            btnrefresh.Margin = new Padding(0);
            btnrefresh.Name = "btnrefresh";
            btnrefresh.Size = new Size(70, 60);
            btnrefresh.TabIndex = 15;
            btnrefresh.TabStop = false;
            btnrefresh.Text = "刷新(F5)";
            btnrefresh.TextImageRelation = TextImageRelation.ImageAboveText;
            btnrefresh.UseMnemonic = false;
            btnrefresh.UseVisualStyleBackColor = false;
            // 
            // btnDelete
            // 
            btnDelete.CausesValidation = false;
            btnDelete.FlatAppearance.BorderColor = Color.FromArgb(216, 216, 216);
            btnDelete.FlatAppearance.BorderSize = 0;
            btnDelete.FlatAppearance.CheckedBackColor = Color.FromArgb(216, 216, 216);
            btnDelete.FlatAppearance.MouseDownBackColor = Color.FromArgb(216, 216, 216);
            btnDelete.FlatAppearance.MouseOverBackColor = Color.FromArgb(216, 216, 216);
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnDelete.ForeColor = Color.FromArgb(51, 51, 51);
            btnDelete.Image = Resources.funDelete;
            btnDelete.Location = new Point(220, 0);
            btnDelete.Margin = new Padding(0);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(70, 60);
            btnDelete.TabIndex = 4;
            btnDelete.TabStop = false;
            btnDelete.Text = "删除(F6)";
            btnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            btnDelete.UseMnemonic = false;
            btnDelete.UseVisualStyleBackColor = false;
            // 
            // lblLine1
            // 
            lblLine1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lblLine1.BackColor = Color.FromArgb(161, 161, 161);
            lblLine1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblLine1.Location = new Point(290, 10);
            lblLine1.Margin = new Padding(0, 10, 0, 10);
            lblLine1.Name = "lblLine1";
            lblLine1.Size = new Size(1, 40);
            lblLine1.TabIndex = 0;
            // 
            // btnPrint
            // 
            btnPrint.CausesValidation = false;
            btnPrint.FlatAppearance.BorderColor = Color.FromArgb(216, 216, 216);
            btnPrint.FlatAppearance.BorderSize = 0;
            btnPrint.FlatAppearance.CheckedBackColor = Color.FromArgb(216, 216, 216);
            btnPrint.FlatAppearance.MouseDownBackColor = Color.FromArgb(216, 216, 216);
            btnPrint.FlatAppearance.MouseOverBackColor = Color.FromArgb(216, 216, 216);
            btnPrint.FlatStyle = FlatStyle.Flat;
            btnPrint.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnPrint.ForeColor = Color.FromArgb(51, 51, 51);
            btnPrint.Image = Resources.funPrint;
            btnPrint.Location = new Point(291, 0);
            btnPrint.Margin = new Padding(0);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(70, 60);
            btnPrint.TabIndex = 7;
            btnPrint.TabStop = false;
            btnPrint.Text = "打印(F7)";
            btnPrint.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPrint.UseMnemonic = false;
            btnPrint.UseVisualStyleBackColor = false;
            // 
            // btnSetting
            // 
            btnSetting.CausesValidation = false;
            btnSetting.FlatAppearance.BorderColor = Color.FromArgb(216, 216, 216);
            btnSetting.FlatAppearance.BorderSize = 0;
            btnSetting.FlatAppearance.CheckedBackColor = Color.FromArgb(216, 216, 216);
            btnSetting.FlatAppearance.MouseDownBackColor = Color.FromArgb(216, 216, 216);
            btnSetting.FlatAppearance.MouseOverBackColor = Color.FromArgb(216, 216, 216);
            btnSetting.FlatStyle = FlatStyle.Flat;
            btnSetting.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnSetting.ForeColor = Color.FromArgb(51, 51, 51);
            btnSetting.Image = Resources.funSetting;
            btnSetting.Location = new Point(361, 0);
            btnSetting.Margin = new Padding(0);
            btnSetting.Name = "btnSetting";
            btnSetting.Size = new Size(70, 60);
            btnSetting.TabIndex = 10;
            btnSetting.TabStop = false;
            btnSetting.Text = "设置";
            btnSetting.TextImageRelation = TextImageRelation.ImageAboveText;
            btnSetting.UseMnemonic = false;
            btnSetting.UseVisualStyleBackColor = false;
            // 
            // lblLine2
            // 
            lblLine2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            lblLine2.BackColor = Color.FromArgb(161, 161, 161);
            lblLine2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblLine2.Location = new Point(431, 10);
            lblLine2.Margin = new Padding(0, 10, 0, 10);
            lblLine2.Name = "lblLine2";
            lblLine2.Size = new Size(1, 40);
            lblLine2.TabIndex = 0;
            // 
            // btnmore
            // 
            btnmore.CausesValidation = false;
            btnmore.FlatAppearance.BorderColor = Color.FromArgb(216, 216, 216);
            btnmore.FlatAppearance.BorderSize = 0;
            btnmore.FlatAppearance.CheckedBackColor = Color.FromArgb(216, 216, 216);
            btnmore.FlatAppearance.MouseDownBackColor = Color.FromArgb(216, 216, 216);
            btnmore.FlatAppearance.MouseOverBackColor = Color.FromArgb(216, 216, 216);
            btnmore.FlatStyle = FlatStyle.Flat;
            btnmore.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            btnmore.ForeColor = Color.FromArgb(51, 51, 51);
            btnmore.Image = Resources.更多01;
            btnmore.Location = new Point(432, 0);
            btnmore.Margin = new Padding(0);
            btnmore.Name = "btnmore";
            btnmore.Size = new Size(70, 60);
            btnmore.TabIndex = 16;
            btnmore.TabStop = false;
            btnmore.Text = "更多";
            btnmore.TextImageRelation = TextImageRelation.ImageAboveText;
            btnmore.UseMnemonic = false;
            btnmore.UseVisualStyleBackColor = false;
            // 
            // MenuBase
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(216, 216, 216);
            this.Controls.Add(content);
            this.Name = "MenuBase";
            this.Size = new Size(1395, 60);
            content.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
