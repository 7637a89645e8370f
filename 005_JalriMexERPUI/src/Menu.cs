/*
 * Builds the toolbars for list, document, detail-grid and item-data screens. MenuButtons creates
 * the shared FlowLayoutPanel, the flat icon buttons and the thin separator. Each toolbar adds its
 * buttons under fixed Names and sends every click through its single FunctionClick event, with the
 * clicked button as sender, so the host branches on the button's Name. Menu hides all of its
 * buttons after creating them, while BodyMenu and MenuSPZL leave theirs visible. MenuBaseExt
 * instead appends buttons to MenuBase through AddMainMenuBtn and fetches each one back by Name.
 */
using JalriMex.ERP.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 列表、单据界面顶部的功能栏。按钮默认隐藏，由宿主界面按需显示；点击都交给 FunctionClick，
    /// 宿主按按钮的 Name 处理。
    /// </summary>
    public class Menu : UserControl
    {
        public delegate void FunctionClickHandle(object sender, EventArgs e);
        public event FunctionClickHandle FunctionClick;

        public FlowLayoutPanel content;
        public ButtonEx btnAdd;
        public ButtonEx btnEdit;
        public ButtonEx btnCopy;
        public ButtonEx btnSave;
        public ButtonEx btnVerify;
        public ButtonEx btnReturn;
        public Panel lblLine1;
        public ButtonEx btnAddBulk;
        public ButtonEx btnEditBulk;
        public ButtonEx btnDeleteBulk;
        public ButtonEx btnExport;

        public Menu()
        {
            BackColor = Color.FromArgb(216, 216, 216);
            Size = new Size(1395, 60);
            // Every button is added to content in creation order, and that order is the
            // left-to-right order on the bar.
            content = MenuButtons.Content();
            btnAdd = MenuButtons.Add(content, "btnAdd", "新建(F1)", Resources.funAdd, Item_Click);
            btnEdit = MenuButtons.Add(content, "btnEdit", "编辑(F2)", Resources.funEdit, Item_Click);
            btnCopy = MenuButtons.Add(content, "btnCopy", "复制(F3)", Resources.funCopy, Item_Click);
            btnSave = MenuButtons.Add(content, "btnSave", "保存(F4)", Resources.funSave, Item_Click);
            btnVerify = MenuButtons.Add(content, "btnVerify", "审核(F5)", Resources.funVerify, Item_Click);
            btnReturn = MenuButtons.Add(content, "btnReturn", "返回(Esc)", Resources.funReturn, Item_Click);
            // lblLine1 is the 1-pixel separator between the single-record buttons and the bulk
            // ones.
            lblLine1 = MenuButtons.Line(content, "lblLine1");
            btnAddBulk = MenuButtons.Add(content, "btnAddBulk", "批量新增", Resources.funReceipt, Item_Click);
            btnEditBulk = MenuButtons.Add(content, "btnEditBulk", "批量修改", Resources.funEdit, Item_Click);
            btnDeleteBulk = MenuButtons.Add(content, "btnDeleteBulk", "批量删除", Resources.funDelete, Item_Click);
            btnExport = MenuButtons.Add(content, "btnExport", "导出", Resources.btnExportOut, Item_Click);
            // Every child, the separator included, starts hidden, so a host that enables nothing
            // gets an empty grey bar and must switch on each button and the separator it wants.
            foreach (Control c in content.Controls)
            {
                c.Visible = false;
            }
            Controls.Add(content);
        }

        private void Item_Click(object sender, EventArgs e)
        {
            // The sender is the ButtonEx that was clicked, passed unchanged so subscribers can
            // switch on its Name, for example "btnSave"; with no subscriber the click is ignored.
            FunctionClick?.Invoke(sender, e);
        }
    }

    /// <summary>
    /// 明细表格上方的功能栏（新增行、扫描、导入、导出、编辑、删除行）
    /// </summary>
    public class BodyMenu : UserControl
    {
        public event EventHandler FunctionClick;

        public FlowLayoutPanel content;

        public BodyMenu()
        {
            // These buttons are not kept in fields, so hosts reach them by Name through
            // content.Controls. The trailing true selects the 90×44 layout with the icon left of
            // the text, which matches this 44-pixel bar.
            BackColor = Color.White;
            Size = new Size(1395, 44);
            content = MenuButtons.Content();
            content.BackColor = Color.White;
            // Several Names here ("btnAdd", "btnEdit", "btnExport") are also used by Menu, so a
            // host subscribed to both bars tells them apart by which FunctionClick fired.
            MenuButtons.Add(content, "btnAdd", "新增行", Resources.btnAdd1, Item_Click, true);
            MenuButtons.Add(content, "btnScan", "扫描", Resources.扫描, Item_Click, true);
            MenuButtons.Add(content, "btnImport", "导入", Resources.btnImport, Item_Click, true);
            MenuButtons.Add(content, "btnExport", "导出", Resources.btnExportOut, Item_Click, true);
            MenuButtons.Add(content, "btnEdit", "批量修改", Resources.编辑, Item_Click, true);
            MenuButtons.Add(content, "btnDelete", "删除行", Resources.删行, Item_Click, true);
            Controls.Add(content);
        }

        private void Item_Click(object sender, EventArgs e)
        {
            FunctionClick?.Invoke(sender, e);
        }
    }

    /// <summary>
    /// 商品资料类界面的功能栏；Controls[0] 为按钮容器，第一个按钮为新增
    /// </summary>
    public class MenuSPZL : UserControl
    {
        public event EventHandler FunctionClick;

        public FlowLayoutPanel content;
        public ButtonEx btnAdd;
        public ButtonEx btnAddBulk;
        public ButtonEx btnEdit;
        public ButtonEx btnSave;
        public ButtonEx btnDelete;
        public ButtonEx btnRefresh;
        public ButtonEx btnImport;
        public ButtonEx btnExportOut;

        public MenuSPZL()
        {
            // Unlike Menu, nothing is hidden here; content is the only child, so it is
            // Controls[0], and btnAdd is its first button.
            BackColor = Color.FromArgb(216, 216, 216);
            Size = new Size(1395, 60);
            content = MenuButtons.Content();
            btnAdd = MenuButtons.Add(content, "btnAdd", "新增(F1)", Resources.funAdd, Item_Click);
            btnAddBulk = MenuButtons.Add(content, "btnAddBulk", "批量新增", Resources.funReceipt, Item_Click);
            btnEdit = MenuButtons.Add(content, "btnEdit", "编辑(F2)", Resources.funEdit, Item_Click);
            btnSave = MenuButtons.Add(content, "btnSave", "保存(F4)", Resources.funSave, Item_Click);
            btnDelete = MenuButtons.Add(content, "btnDelete", "删除(F6)", Resources.funDelete, Item_Click);
            btnRefresh = MenuButtons.Add(content, "btnRefresh", "刷新(F5)", Resources.btnRefresh, Item_Click);
            btnImport = MenuButtons.Add(content, "btnImport", "导入", Resources.btnImport, Item_Click);
            btnExportOut = MenuButtons.Add(content, "btnExportOut", "导出", Resources.btnExportOut, Item_Click);
            Controls.Add(content);
        }

        private void Item_Click(object sender, EventArgs e)
        {
            FunctionClick?.Invoke(sender, e);
        }
    }

    /// <summary>
    /// 列表界面功能栏：在 MenuBase 的按钮之后加审核、作废、批量修改、返回
    /// </summary>
    public class MenuBaseExt : MenuBase
    {
        public ButtonEx btnVerify;
        public ButtonEx btnInvalid;
        public ButtonEx btnMultEdit;
        public ButtonEx btnreturn;

        public MenuBaseExt()
        {
            btnVerify = Add("btnVerify", "审核", Resources.funVerify);
            btnInvalid = Add("btnInvalid", "作废", Resources.funInvalid);
            btnMultEdit = Add("btnMultEdit", "批量修改", Resources.funEdit);
            btnreturn = Add("btnreturn", "返回", Resources.funReturn);
        }

        private ButtonEx Add(string name, string text, Image image)
        {
            // The button comes from AddMainMenuBtn and is found again by its Name in
            // content.Controls. If no control has that name, the key indexer returns null and the
            // field stays null.
            AddMainMenuBtn(name, text, image);
            return (ButtonEx)content.Controls[name];
        }
    }

    /// <summary>
    /// 功能栏按钮（与 MenuBase 的按钮同样式）
    /// </summary>
    internal static class MenuButtons
    {
        internal static FlowLayoutPanel Content()
        {
            // Naming the panel "content" lets it be looked up by key in a toolbar's Controls; it
            // docks to fill the whole bar.
            return new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                Name = "content",
                Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel)
            };
        }

        internal static ButtonEx Add(FlowLayoutPanel content, string name, string text, Image image, EventHandler click, bool imageBeforeText = false)
        {
            // imageBeforeText picks between two layouts: 80×60 with the icon above the text for
            // the 60-pixel bars, or 90×44 with the icon left of the text for the 44-pixel bar.
            // CausesValidation false lets a click go through without validating the focused editor
            // first. TabStop false keeps the buttons out of the tab order, and UseMnemonic false
            // shows "&" literally.
            var b = new ButtonEx
            {
                CausesValidation = false,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(51, 51, 51),
                Image = image,
                Margin = new Padding(0),
                Name = name,
                Size = imageBeforeText ? new Size(90, 44) : new Size(80, 60),
                TabStop = false,
                Text = text,
                TextImageRelation = imageBeforeText ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText,
                UseMnemonic = false,
                UseVisualStyleBackColor = false
            };
            // A zero border together with zero Margin makes the buttons sit flush against one
            // another.
            b.FlatAppearance.BorderSize = 0;
            b.Click += click;
            content.Controls.Add(b);
            return b;
        }

        internal static Panel Line(FlowLayoutPanel content, string name)
        {
            // A 1×40 line with 10-pixel top and bottom margins takes exactly 60 pixels (10 + 40 +
            // 10), the height of the bar it divides.
            var p = new Panel
            {
                BackColor = Color.FromArgb(161, 161, 161),
                Margin = new Padding(0, 10, 0, 10),
                Name = name,
                Size = new Size(1, 40)
            };
            content.Controls.Add(p);
            return p;
        }
    }
}
