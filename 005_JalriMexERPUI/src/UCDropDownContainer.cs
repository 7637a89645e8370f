/*
 * A text box that owns a UCDropDown shown in a JalrimexToolStripDropDown. Typing filters the
 * grid's DataTable view by keyword. A mouse click, Enter on blank text or Down opens the popup
 * under the box, and a second Down moves focus into the grid. Enter with text confirms the grid's
 * current row while the popup is open, or otherwise hands the key to NextTodoAction.
 * CloseOtherEvent is raised before any open, so a host can close sibling popups. Dgv,
 * CallBackColumns, KeyWordsFilter and MenuHeight all pass through to the inner UCDropDown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// 承载 UCDropDown 的输入框：输入文字按关键字列过滤表格，点击、空文本回车或下方向键打开下拉
    /// </summary>
    public class UCDropDownContainer : TextBox
    {
        public delegate void CloseOther();
        public event CloseOther CloseOtherEvent;

        private ToolStripControlHost CtrHost;
        public JalrimexToolStripDropDown Menu;
        /// <summary>
        /// NextTodoAction receives the Enter key args whenever Enter is not used for the popup; its
        /// string result is not read here.
        /// </summary>
        public Func<KeyEventArgs, string> NextTodoAction;
        private UCDropDown _DropDown;

        /// <summary>
        /// When false, Enter on blank text goes to NextTodoAction instead of opening the popup.
        /// </summary>
        public bool Need_flag { get; set; } = true;

        /// <summary>
        /// A MenuWidth of 0 or less makes the popup take the text box's own width.
        /// </summary>
        [Description("弹窗宽度")]
        [Browsable(true)]
        [Category("Popup")]
        public int MenuWidth { get; set; }

        /// <summary>
        /// ShowOffSetY is the extra vertical gap between the box's bottom edge and the popup; the
        /// default is 9 pixels.
        /// </summary>
        [Description("显示弹窗偏移Y！")]
        [Browsable(true)]
        [Category("Popup")]
        public int ShowOffSetY { get; set; } = 9;

        public string PromptText { get; set; } = string.Empty;
        public Font PromptFont { get; set; } = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        public Color PromptColor { get; set; } = Color.Gray;

        public UCDropDownContainer()
        {
            _DropDown = new UCDropDown();
            // AutoSize is off so the host keeps the size OpenMenu gives it instead of measuring
            // the control.
            CtrHost = new ToolStripControlHost(_DropDown) { AutoSize = false, Size = _DropDown.Size, ControlAlign = ContentAlignment.TopLeft, Margin = Padding.Empty, Padding = Padding.Empty };
            // AutoClose starts off; OpenMenu switches it on only after the popup is shown.
            Menu = new JalrimexToolStripDropDown { AutoClose = false };
            Menu.Items.Add(CtrHost);
            // Every text change reruns the filter, so the rows follow typing even while the popup
            // is open.
            TextChanged += (o, e) => SearchByKeyword(Text);
            // A click opens with no keyword, which clears any row filter even when the box still
            // holds text.
            MouseClick += (o, e) => { CloseOtherEvent?.Invoke(); OpenMenu(); };
        }

        public UCDropDown DropDown
        {
            get { return _DropDown; }
        }

        public DataGridView Dgv
        {
            get { return _DropDown.Dgv; }
        }

        public string CallBackColumns
        {
            get { return _DropDown.CallBackColumns; }
            set { _DropDown.CallBackColumns = value; }
        }

        public string KeyWordsFilter
        {
            get { return _DropDown.KeyWordsFilter; }
            set { _DropDown.KeyWordsFilter = value; }
        }

        /// <summary>
        /// MenuHeight sets the inner grid control's height; OpenMenu carries that height over to
        /// the popup host.
        /// </summary>
        [Description("弹窗高度")]
        [Browsable(true)]
        [Category("Popup")]
        public int MenuHeight
        {
            get { return _DropDown.Height; }
            set { _DropDown.Height = value; }
        }

        /// <summary>
        /// Items[0] is the host that holds the whole UCDropDown, so hiding it hides the grid
        /// together with its bottom strip.
        /// </summary>
        [Description("是否显示条件输入窗口！")]
        [Browsable(true)]
        [Category("Popup")]
        public bool RowFilterVisible
        {
            get { return Menu.Items[0].Visible; }
            set { Menu.Items[0].Visible = value; }
        }

        public void CloseMenu()
        {
            // The null check matters because Dispose sets Menu to null.
            Menu?.Close();
        }

        public void OpenMenu(string keyword = "")
        {
            // Once Menu has been set to null by Dispose, opening does nothing.
            if (Menu == null)
            {
                return;
            }
            // The default keyword "" clears the filter; Down passes the current text, so the popup
            // opens already filtered.
            SearchByKeyword(keyword);
            // 宿主与下拉表格取同一大小（宿主不自动调整时按自身大小排布所含控件）
            var size = new Size(MenuWidth > 0 ? MenuWidth : Width, _DropDown.Height);
            // Host and grid get the same size; example: MenuWidth 0 on a 200-pixel box with
            // MenuHeight 300 gives a 200×300 popup.
            CtrHost.Size = size;
            _DropDown.Size = size;
            // AutoClose stays off while the popup is shown and the columns are re-hidden, and is
            // turned on only after that; from then on the popup closes by itself when the user
            // clicks outside it.
            Menu.AutoClose = false;
            // 弹出时表格会重新生成列，调用方隐藏的列在弹出后再次隐藏
            var hidden = new System.Collections.Generic.List<string>();
            // Column names are used as keys because the columns can be regenerated during Show; a
            // column that did not exist before Show stays visible.
            foreach (DataGridViewColumn c in Dgv.Columns)
            {
                if (!c.Visible) hidden.Add(c.Name);
            }
            // The -2 shifts the popup two pixels left, and Height + ShowOffSetY puts its top 9
            // pixels below the box by default.
            Menu.Show(this, -2, Height + ShowOffSetY);
            foreach (DataGridViewColumn c in Dgv.Columns)
            {
                if (hidden.Contains(c.Name)) c.Visible = false;
            }
            Menu.AutoClose = true;
        }

        /// <summary>
        /// 按关键字过滤下拉数据（表格数据源为 DataTable 时）
        /// </summary>
        public void SearchByKeyword(string keyword)
        {
            // Only a DataTable source, or a DataView over one, is filtered; any other source
            // leaves the rows as they are. The filter is set on the table's DefaultView, which is
            // what a grid bound straight to the DataTable shows.
            DataTable dt = Dgv.DataSource as DataTable ?? (Dgv.DataSource as DataView)?.Table;
            if (dt == null)
            {
                return;
            }
            // An empty keyword clears the filter so that all rows show again.
            if (string.IsNullOrEmpty(keyword))
            {
                dt.DefaultView.RowFilter = "";
                return;
            }
            // Column priority is KeyWordsFilter, then CallBackColumns, then the table's first
            // column. Example: KeyWordsFilter "" and CallBackColumns "Id,Name" with keyword "ab"
            // gives "[Id] like '%ab%' or [Name] like '%ab%'".
            string columns = string.IsNullOrEmpty(KeyWordsFilter) ? (string.IsNullOrEmpty(CallBackColumns) ? dt.Columns[0].ColumnName : CallBackColumns) : KeyWordsFilter;
            StringBuilder filter = new StringBuilder();
            foreach (var column in columns.Split(','))
            {
                // Names that are not in the table are skipped; if none match, the filter ends up
                // as "" and every row shows.
                if (!dt.Columns.Contains(column))
                {
                    continue;
                }
                if (filter.Length > 0) filter.Append(" or ");
                filter.Append("[" + column + "] like '%" + EscapeLikeValue(keyword) + "%'");
            }
            dt.DefaultView.RowFilter = filter.ToString();
        }

        private static string EscapeLikeValue(string value)
        {
            // Quotes are doubled so they stay inside the string literal, and [ ] * % are wrapped
            // in brackets so LIKE reads them as plain characters. Example: "50%" becomes "50[%]",
            // and "[" becomes "[[]".
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '\'') sb.Append("''");
                else if (c == '[' || c == ']' || c == '*' || c == '%') sb.Append('[').Append(c).Append(']');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Comparing KeyData means modified keys such as Shift+Enter or Ctrl+Down skip this
            // handling.
            if (e.KeyData == Keys.Enter)
            {
                if (string.IsNullOrWhiteSpace(Text))
                {
                    if (Need_flag)
                    {
                        CloseOtherEvent?.Invoke();
                        OpenMenu();
                    }
                    else
                    {
                        NextTodoAction?.Invoke(e);
                    }
                }
                else if (Menu.Visible)
                {
                    // CallBack reports the grid's current row, which may be a row that the typed
                    // keyword has just filtered to.
                    _DropDown.CallBack();
                }
                else
                {
                    NextTodoAction?.Invoke(e);
                }
            }
            else if (e.KeyData == Keys.Down)
            {
                // The first Down opens the popup filtered by the current text; a second Down moves
                // focus into the grid, where UCDropDown's own Enter handling takes over.
                if (!Menu.Visible)
                {
                    OpenMenu(Text);
                }
                else
                {
                    Dgv.Focus();
                }
            }
            // base.OnKeyDown runs for every key, so KeyDown subscribers still see Enter and Down
            // after the handling above.
            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Menu is not among this box's Controls, so it is disposed here together with its
            // hosted UCDropDown; setting it to null turns CloseMenu and OpenMenu into no-ops from
            // then on.
            if (disposing && Menu != null)
            {
                Menu.Dispose();
                Menu = null;
            }
            base.Dispose(disposing);
        }
    }
}
