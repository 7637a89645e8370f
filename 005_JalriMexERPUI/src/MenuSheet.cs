/*
 * Builds a toolbar of document actions and reports clicks to the host through the FunctionClick
 * event, except for btnedit and btnmore, which open small popup lists instead. The constructor
 * wires hover colors and clicks for the designer buttons, and AddMainMenuBtn and RemoveMainMenuBtn
 * let the host change the button set at run time. Popup entries come from EditFunctionList and
 * MoreFunctionList; clicking an entry goes through the same Item_Click path, so the host gets one
 * event for both kinds of action. ProcessCmdKey lets the host claim keystrokes through
 * ProcessCmdKeyHandleCall.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalriMex.Model;
using JalriMex.ERP.Properties;
using System.Drawing;

namespace JalriMex.ERP.UI
{
    public partial class MenuSheet : UserControl
    {
        /// <summary>
        /// Holds the edit popup while it is open; null or a disposed form means it is closed, and
        /// ShowEditFunctionPanel uses that to toggle it.
        /// </summary>
        FrmsheetEditFunction frm;

        /// <summary>
        /// Holds the "more" popup in the same way, toggled by ShowMoreFunctionPanel.
        /// </summary>
        FrmsheetEditFunction frmmore;

        /// <summary>
        /// 编辑功能
        /// </summary>
        public Dictionary<string, string> EditFunctionList
            = new Dictionary<string, string>()
            {
                {"btnMultEdit", "批量修改"},
                {"btnimport", "导入明细"},
                {"btnexport", "导出明细"},
            };

        /// <summary>
        /// 更多
        /// </summary>
        public Dictionary<string, string> MoreFunctionList
            = new Dictionary<string, string>()
            {
                {"btnadditem", "新增行"},
                {"btncopy", "复制单据"},
            };

        /// <summary>
        /// Each key becomes the Name of a popup label, and that name is what FunctionClick handlers
        /// see as the sender's Name, so entries added to the two dictionaries before a popup opens
        /// appear in it.
        /// </summary>
        public MenuSheet()
        {
            InitializeComponent();

            // Only controls whose Name starts with "btn" get handlers, so the separator panels
            // lblLine1 and lblLine2 stay passive.
            foreach (Control c in content.Controls)
            {
                if (c.Name.StartsWith("btn"))
                {
                    // Removing before adding keeps each handler attached once, even if a handler
                    // is already present.
                    c.Click -= Item_Click;
                    c.Click += Item_Click;
                    c.MouseMove -= Item_MouseMove;
                    c.MouseLeave -= Item_MouseLeave;
                    c.MouseMove += Item_MouseMove;
                    c.MouseLeave += Item_MouseLeave;
                    // Losing focus restores the idle skin color, so a button does not keep its
                    // hover color after a click moves focus away.
                    c.LostFocus += (o, e) =>
                    {
                        (o as Control).BackColor = global::Utility.SkinUtil.TopMenuMouseLeave;
                        (o as Control).Refresh();
                    };
                }
            }
        }

        public delegate void FunctionClickHandle(object sender, EventArgs e);
        public event FunctionClickHandle FunctionClick;

        public void AddMainMenuBtn(string FunctionName, string TxtValue, Image image= null)
        {
            // Find searches nested controls too, so a name already used anywhere in the strip
            // makes the call do nothing instead of adding a duplicate.
            if (content.Controls.Find(FunctionName, true).FirstOrDefault() != null) { return; }

            // Style is copied from btnAdd so added buttons match the designer ones; the image
            // defaults to funReceipt unless one is passed.
            ButtonEx menu = new ButtonEx
            {
                BackColor = this.btnAdd.BackColor,
                Font = this.btnAdd.Font,
                ForeColor = this.btnAdd.ForeColor,
                Margin = this.btnAdd.Margin,
                Padding = this.btnAdd.Padding,
                Size = this.btnAdd.Size,
                AutoSize = this.btnAdd.AutoSize,
                Name = FunctionName,
                Text = TxtValue,
                Width = this.btnAdd.Width,
                TextAlign = this.btnAdd.TextAlign,
                Image = Resources.funReceipt,
                ImageAlign = this.btnAdd.ImageAlign,
                TextImageRelation = this.btnAdd.TextImageRelation
            };
            if (image != null) { menu.Image = image; }

            menu.Click += Item_Click;
            menu.MouseMove += Item_MouseMove;
            menu.MouseLeave += Item_MouseLeave;
            menu.LostFocus += (o, e) =>
            {
                Label c = o as Label;
                if (c != null)
                {
                    c.BackColor = Color.White;
                    c.ForeColor = Color.FromArgb(81, 81, 81);
                    c.Refresh();
                }
            };
            // New buttons are appended, so the flow panel places them after btnmore.
            content.Controls.Add(menu);
        }

        public void RemoveMainMenuBtn(string FunctionName)
        {
            // A null or empty name returns at once; an unknown name finds nothing and nothing is
            // removed.
            if (string.IsNullOrEmpty(FunctionName)) { return; }

            Control ct = content.Controls.Find(FunctionName, true).FirstOrDefault();
            if (ct != null)
            {
                content.Controls.Remove(ct);
            }
        }

        /// <summary>
        /// 显示 编辑功能 界面
        /// </summary>
        void ShowEditFunctionPanel()
        {
            // The button toggles the popup: a live popup is disposed and the method returns, so a
            // second click closes it and a third builds a fresh one.
            if (frm == null || frm.IsDisposed)
            {
                frm = new FrmsheetEditFunction();
            }
            else
            {
                frm.Dispose();
                return;
            }

            frm.navMenu.Controls.Clear();

            frm.TopMost = true;
            frm.StartPosition = FormStartPosition.Manual;
            // The popup is placed just right of btnedit, measured from the parent's screen
            // position, and pushed down by a fixed 122 pixels.
            frm.Left = this.Parent.Left + btnedit.Left + btnedit.Width;
            frm.Top = this.Parent.Top + btnedit.Top + 122;

            foreach (var item in this.EditFunctionList)
            {
                Label lbl = new Label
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

                lbl.Click += Label_Click;
                lbl.MouseMove += Label_MouseMove;
                lbl.MouseLeave += Label_MouseLeave;

                frm.navMenu.Controls.Add(lbl);
            }

            // Each label is 38 pixels high, so with the three default entries the form is 3 * 38 +
            // 1 = 115 pixels tall.
            frm.Height = this.EditFunctionList.Count * 38 + 1;
            frm.Show();
            frm.Focus();
        }

        /// <summary>
        /// 显示更多功能 界面
        /// </summary>
        void ShowMoreFunctionPanel()
        {
            if (frmmore == null || frmmore.IsDisposed)
            {
                frmmore = new FrmsheetEditFunction();
            }
            else
            {
                frmmore.Dispose();
                return;
            }

            frmmore.navMenu.Controls.Clear();

            frmmore.TopMost = true;
            frmmore.StartPosition = FormStartPosition.Manual;
            frmmore.Left = this.Parent.Left + btnmore.Left + btnmore.Width;
            frmmore.Top = this.Parent.Top + btnmore.Top + 122;

            foreach (var item in this.MoreFunctionList)
            {
                // Width = 136 is set after Size, so it replaces the navMenu width taken from Size;
                // the height stays 38.
                Label lbl = new Label
                {
                    BackColor = Color.White,
                    Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(81, 81, 81),
                    Margin = new Padding(0),
                    Padding = new Padding(0),
                    Size = new Size(frmmore.navMenu.Width, 38),
                    AutoSize = false,
                    Name = item.Key,
                    Text = item.Value,
                    Width = 136,
                    TextAlign = ContentAlignment.MiddleCenter
                };

                lbl.Click += Label_Click;
                lbl.MouseMove += Label_MouseMove;
                lbl.MouseLeave += Label_MouseLeave;

                frmmore.navMenu.Controls.Add(lbl);
            }

            // With the two default entries the form is 2 * 38 + 1 = 77 pixels tall.
            frmmore.Height = this.MoreFunctionList.Count * 38 + 1;
            frmmore.Show();
            frmmore.Focus();
        }

        private void Item_MouseUp(object sender, MouseEventArgs e)
        {
            (sender as Control).BackColor = global::Utility.SkinUtil.TopMenuMouseLeave;
            (sender as Control).Refresh();
        }

        private void Item_Click(object sender, EventArgs e)
        {
            Control action = sender as Control;
            action.Refresh();

            // The name is tested against the combined string; the exact comparisons below choose
            // the popup, and any matching name returns without raising FunctionClick.
            if ("btnedit,btnmore".Contains(action.Name))
            {
                if(action.Name== "btnedit")
                {
                    ShowEditFunctionPanel();
                }
                if (action.Name == "btnmore")
                {
                    this.ShowMoreFunctionPanel();
                }
                return;
            }

            // Every other button, and every popup label forwarded by Label_Click, reaches the host
            // here with the clicked control as sender.
            if (FunctionClick != null)
            {
                FunctionClick(action, e);
            }
        }
        private void Item_MouseMove(object sender, EventArgs e)
        {
            (sender as Control).BackColor = global::Utility.SkinUtil.TopMenuMouseMove;
            (sender as Control).Refresh();
        }
        private void Item_MouseLeave(object sender, EventArgs e)
        {
            (sender as Control).BackColor = global::Utility.SkinUtil.TopMenuMouseLeave;
            (sender as Control).Refresh();
        }

        /// <summary>
        /// The label's Name is its dictionary key, such as "btnMultEdit", which does not match the
        /// popup test in Item_Click, so the host receives FunctionClick. Both popups are then
        /// disposed, whichever one the label came from.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);

            if (frm != null) { frm.Dispose(); }
            if (frmmore != null) { frmmore.Dispose(); }
        }
        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            // The cast guards against non-Label senders; the whole toolbar is then repainted so no
            // stale hover color is left on it.
            Label lbl = sender as Label;
            if (lbl != null)
            {
                lbl.BackColor = Color.FromArgb(240, 247, 255);
                lbl.ForeColor = Color.FromArgb(144, 140, 247);
                lbl.Refresh();
            }
            this.Refresh();
        }
        private void Label_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if (lbl != null)
            {
                lbl.BackColor = Color.White;
                lbl.ForeColor = Color.FromArgb(81, 81, 81);
                lbl.Refresh();
            }
        }

        private void Item_MouseEnter(object sender, EventArgs e)
        {
            (sender as Control).BackColor = global::Utility.SkinUtil.TopMenuMouseMove;
        }

        public delegate void ProcessCmdKeyHandle(ref Message msg, Keys keyData, ref bool result);
        public event ProcessCmdKeyHandle ProcessCmdKeyHandleCall;
        /// <summary>
        /// Delete is always consumed here and never reaches subscribers or the base class. With
        /// subscribers attached, they share one ref result flag; if any of them sets it to true,
        /// the key counts as handled, and otherwise normal command-key handling runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Delete) { return true; }
            
            if (this.ProcessCmdKeyHandleCall != null)
            {
                bool result = false;
                this.ProcessCmdKeyHandleCall(ref msg, keyData, ref result);
                if (result) { return result; }
                else { return base.ProcessCmdKey(ref msg, keyData); }
            }
            else
            { return base.ProcessCmdKey(ref msg, keyData); }
        }
    }
}
