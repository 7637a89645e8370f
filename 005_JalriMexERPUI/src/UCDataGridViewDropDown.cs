/*
 * Adds a DataGridView text column that owns a popup: a ToolStripDropDown whose single item hosts a
 * UCDropDown with its own grid. The constructor builds the popup, then OpenMenu, SearchByKeyword,
 * OnKeyDown and the text handlers filter that grid's data by setting RowFilter on the DefaultView
 * of the DataTable behind its DataSource. GetRowFilterString turns a keyword into an OR of LIKE
 * tests over the KeyWordsFilter columns. CallBackColumns and KeyWordsFilter live on the UCDropDown
 * and are filled in with defaults the first time a non-empty keyword is filtered.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace JalriMex.ERP.UI
{
    /// <summary>
    /// DataGridView下拉框
    /// </summary>
    public class UCDataGridViewDropDown : DataGridViewTextBoxColumn
    {
        #region 组件参数

        /// <summary>
        /// 显示DataGirdView的弹出界面容器
        /// </summary>
        ToolStripControlHost CtrHost;

        /// <summary>
        /// 定义Menu控件，想象中应该为可以嵌入窗口的容器，DropDowButton呈现菜单项
        /// </summary>
        public ToolStripDropDown Menu;

        /// <summary>
        /// 弹窗用户控件
        /// </summary>
        UCDropDown dropDown;
        #endregion

        #region 初始化DataGridView

        /// <summary>
        /// Called once from the constructor, so the UCDropDown, its host and the menu exist before
        /// any property that reaches through Dgv, DropDown or Menu is used.
        /// </summary>
        private void DrawDataGridView()
        {
            dropDown = new UCDropDown();

            // Takes the column's width at construction time; later column width changes are not
            // copied to the popup.
            dropDown.Width = this.Width;

            //实例化显示DataGirdView的弹出界面容器
            CtrHost = new ToolStripControlHost(dropDown);

            //设置容器的属性
            CtrHost.AutoSize = true;
            // Zero margin and padding keep the hosted UCDropDown flush with the menu edges.
            CtrHost.Margin = Padding.Empty;
            CtrHost.Padding = Padding.Empty;

            //实例化DataGridViewColumn.MenuColumn
            Menu = new ToolStripDropDown();
            // The menu starts with AutoClose off; the OpenMenu overloads switch it on.
            Menu.Width = this.Width;

            //不允许自动关闭
            Menu.AutoClose = false;

            //添加菜单项
            Menu.Items.Add(CtrHost);
        }

        #endregion

        #region 属性

        string _SeparatorChar = "|";//每行数据分割字符
        /// <summary>
        /// Default vertical offset of 9 pixels for showing the popup.
        /// </summary>
        int _ShowOffSetY = 9;//显示弹窗偏移Y

        /// <summary>
        /// inputbox水印文本
        /// </summary>
        string _promptText = string.Empty;
        /// <summary>
        /// inputbox水印字体
        /// </summary>
        Font _promptFont = new System.Drawing.Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// inputbox水印颜色
        /// </summary>
        Color _promptColor = Color.Gray;
 

        /// <summary>
        /// 显示弹窗偏移Y！
        /// </summary>
        [Description("显示弹窗偏移Y！")]
        [Browsable(true)]
        [Category("Popup")]
        public int ShowOffSetY
        {
            get { return _ShowOffSetY; }
            set { _ShowOffSetY = value; }
        }

        /// <summary>
        /// 是否为必填字段数据。
        /// 是的话，为空时不能跳转到下列 。
        /// </summary>
        private Boolean _Need_flag { get; set; }

        /// <summary>
        /// 是否为必填字段数据。
        /// 是的话，为空时不能跳转到下列 。
        /// </summary>
        [Description("是否为必填字段数据。是的话，为空时不能跳转到下列")]
        [Browsable(true)]
        public Boolean Need_flag
        {
            // Stored in the private auto-property _Need_flag; the shown code does not act on it.
            get { return _Need_flag; }
            set { _Need_flag = value; }
        }

        /// <summary>
        /// 弹窗高度
        /// </summary>
        public int Height { get; set; } = 300;

        /// <summary>
        /// 显示TextBox的文本
        /// </summary>
        public string Text { get; set; } = "";
        #endregion



        #region 方法

        /// <summary>
        /// 构造函数！
        /// </summary>
        public UCDataGridViewDropDown()
        {
            this.DrawDataGridView();

        }

        /// <summary>
        /// 按关键字过滤数据源并设置弹窗宽度！
        /// </summary>
        /// <param name="keyword">过滤关键字</param>
        public void OpenMenu(string keyword = "")
        {
            // Does not show the menu. It applies the filter, fixes the host width and enables
            // AutoClose, and it does nothing while the grid has no DataTable-based source.
            if (this.Menu != null && this.DataView != null)
            {
                this.DataView.RowFilter = GetRowFilterString(keyword);
                // AutoSize is turned off so the host keeps MenuWidth instead of sizing to
                // UCDropDown; MenuWidth is 0 until a caller sets it.
                CtrHost.AutoSize = false;
                CtrHost.Width = this.MenuWidth;
                this.Menu.AutoClose = true;
            }
        }

        /// <summary>
        /// 按关键字过滤数据源并在指定位置显示弹窗！
        /// </summary>
        /// <param name="left">弹窗左边位置</param>
        /// <param name="top">弹窗顶部位置</param>
        /// <param name="keyword">过滤关键字</param>
        public void OpenMenu(int left, int top, string keyword = "")
        {
            if (this.Menu != null && this.DataView != null)
            {
                this.DataView.RowFilter = GetRowFilterString(keyword);
                CtrHost.AutoSize = false;
                CtrHost.Width = this.MenuWidth;
                // AutoClose stays off while Show runs and is enabled only afterwards, so the menu
                // ends up open and closes on outside clicks from then on.
                this.Menu.AutoClose = false;
                this.Menu.Show(left, top);
                this.Menu.AutoClose = true;
            }
        }

        /// <summary>
        /// 单击文本框显示弹窗！
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKey_MouseClick(object sender, MouseEventArgs e)
        {
            // Subscribers are asked to close other popups before this one opens.
            if (this.CloseOtherEvent != null) this.CloseOtherEvent();

            this.OpenMenu();
        }

        /// <summary>
        /// 文本改变是进行的数据源过滤！
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            // Filters on this column's Text property, not on the sender's text.
            if (this.DataView == null) return;

            this.DataView.RowFilter = GetRowFilterString(this.Text);
        }

        /// <summary>
        /// 在窗体按钮回车事件中，单击按钮显示弹窗！
        /// </summary>
        /// <param name="e"></param>

        protected void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            // Enter opens the popup only when Text is blank. With text present, Enter falls
            // through the later checks, which test other keys, so nothing happens.
            if (e.KeyData == Keys.Return)
            {
                if (string.IsNullOrWhiteSpace(this.Text.Trim()))
                {
                    if (this.CloseOtherEvent != null) this.CloseOtherEvent();

                    this.OpenMenu();
                    return;
                }
            }

            // Backspace re-filters on the current Text. It returns only when a DataView exists;
            // otherwise it falls through to the Down check, which does not match.
            if (e.KeyData == Keys.Back)
            {
                if (this.DataView != null)
                {
                    this.DataView.RowFilter = GetRowFilterString(this.Text);
                    return;
                }
            }

            // The first Down press opens the popup; a later one, while it is visible, moves focus
            // into the popup grid for row navigation.
            if (e.KeyData == Keys.Down)
            {
                if (!this.Menu.Visible)
                {
                    this.OpenMenu();
                    return;
                }

                this.Dgv.Focus();
            }
        }

        /// <summary>
        /// 设置弹窗数据源过滤条件！
        /// </summary>
        /// <param name="keyword"></param>
        public void SearchByKeyword(string keyword = "")
        {
            if (this.DataView == null) return;

            // A null keyword is treated as empty, so the filter uses the Text property instead.
            // Only an empty or whitespace keyword falls back to Text.
            if (string.IsNullOrEmpty(keyword.Trim()))
            {
                this.DataView.RowFilter = GetRowFilterString(this.Text);
                return;
            }

            this.DataView.RowFilter = GetRowFilterString(keyword);
        }

        /// <summary>
        /// 自定义DataGridView菜单的整个显示,关闭该列绑定的菜单！
        /// </summary>
        public void CloseMenu()
        {
            if (this.Menu != null){
                // Menu is null after Dispose, so closing becomes a no-op instead of touching a
                // disposed menu.
                this.Menu.Close();
            }
         
        }

        /// <summary>
        /// 定义关闭其他窗口事件
        /// </summary>
        public delegate void CloseOther();
        /// <summary>
        /// Parameterless; subscribers decide which other popups to close.
        /// </summary>
        public event CloseOther CloseOtherEvent;

        /// <summary>
        /// 定义改变值事件
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="index"></param>
        public delegate void TextBoxChangeHandle(object obj, int index,Rectangle e);
        public event TextBoxChangeHandle TextBoxChange;

        /// <summary>
        /// inputbox水印字体
        /// </summary>
        [Description("水印字体")]
        [Category("自定义")]
        public Font PromptFont
        {
            get { return _promptFont; }
            set { _promptFont = value; }
        }

        /// <summary>
        /// inputbox水印颜色
        /// </summary>
        [Description("水印颜色")]
        [Category("自定义")]
        public Color PromptColor
        {
            get { return _promptColor; }
            set { _promptColor = value; }
        }

        /// <summary>
        /// 表返回字段！
        /// </summary>
        public string CallBackColumns { get { return this.DropDown.CallBackColumns; } set { this.DropDown.CallBackColumns = value; } }

        /// <summary>
        /// 关键字过滤列！
        /// </summary>
        public string KeyWordsFilter { get { return this.DropDown.KeyWordsFilter; } set { this.DropDown.KeyWordsFilter = value; } }

        /// <summary>
        /// 用户自定义弹窗控件！
        /// </summary>
        public UCDropDown DropDown { get { return this.dropDown; } }

        /// <summary>
        /// 弹窗控件唯一用户可以设置的DataGridView控件！
        /// </summary>
        public DataGridView Dgv { get { return ((UCDropDown)this.CtrHost.Control).Dgv; } }

        /// <summary>
        /// DataGridView总距！
        /// </summary>
        public int DataGridViewTotalWidth
        {
            get
            {
                int totalWidth = 0;
                foreach (DataGridViewColumn item in this.Dgv.Columns)
                {
                    if (item.Visible) totalWidth += item.Width;
                }

                return totalWidth;
            }
        }

        /// <summary>
        /// 是否显示条件输入窗口！
        /// </summary>
        [Description("是否显示条件输入窗口！")]
        [Browsable(true)]
        [Category("Popup")]
        public bool RowFilterVisible
        {
            // Items[0] is the only item DrawDataGridView adds, the host of UCDropDown, so this
            // shows or hides the whole hosted grid.
            get { return this.Menu.Items[0].Visible; }
            set { this.Menu.Items[0].Visible = value; }
        }

        /// <summary>
        /// 获得数据源DataTable的View,获取当前数据源！
        /// </summary>
        public DataView DataView
        {
            get
            {
                // The table is resolved again on every read, so the view follows any change to
                // Dgv.DataSource.
                DataTable dataTable = GetDataTableFromDataSource();
                if (dataTable == null) return null;

                // DefaultView is shared by everything that reads it, so a RowFilter set here stays
                // on the table until it is reset with an empty string.
                return dataTable.DefaultView;
            }
        }

        /// <summary>
        /// 弹出框宽度
        /// </summary>
        public int DataGridViewWidth
        {
            get
            {
                // Sums only visible columns: widths 80 (visible), 120 (hidden) and 60 (visible)
                // give 140.
                int width = 0;

                foreach (DataGridViewColumn item in this.Dgv.Columns)
                {
                    if (item.Visible) width += item.Width;
                }

                return width;
            }
        }

        /// <summary>
        /// 弹窗宽度
        /// </summary>
        [Description("弹窗宽度")]
        [Browsable(true)]
        [Category("Popup")]
        public int MenuWidth { get; set; }

        /// <summary>
        /// 弹窗高度
        /// </summary>
        [Description("弹窗高度")]
        [Browsable(true)]
        [Category("Popup")]
        public int MenuHeight
        {
            get
            {
                // Height is read from and written to the hosted UCDropDown, not the menu.
                return this.DropDown.Height;
            }
            set
            {
                this.DropDown.Height = value;
            }
        }

        #region 用dataView进行数据筛选，由筛选后的这个dataView来绑定DataDridView。
        /// <summary>
        /// 从数据源中获取DataTable
        /// </summary>
        /// <returns></returns>
        private DataTable GetDataTableFromDataSource()
        {
            // Reads through CtrHost.Control, which is the same UCDropDown instance as dropDown.
            object obj = this.Dgv.DataSource;
            return GetDataTableFromDataSource(obj);
        }

        /// <summary>
        /// 从数据源中获取DataTable
        /// </summary>
        /// <returns></returns>
        private DataTable GetDataTableFromDataSource(object dataSource)
        {
            if (dataSource is DataTable)
                return (DataTable)dataSource;

            if (dataSource is DataView)
                return ((DataView)dataSource).Table;

            // A BindingSource is unwrapped one level only; a table or view inside it resolves, and
            // anything else yields null.
            if (dataSource is BindingSource)
            {
                object obj = ((BindingSource)dataSource).DataSource;

                if (obj is DataTable)
                    return (DataTable)obj;
                return (obj as DataView)?.Table;
            }

            // Lists and other source types give null, which makes DataView null and turns every
            // filter call into a no-op.
            return null;
        }

        /// <summary>
        /// 获取过滤数据的查询语句。要先通过请求库，拿到字段数据到datatable里面。然后继续拿datatable数据在进行过滤。
        /// </summary>
        /// <returns></returns>
        private string GetRowFilterString(string sText)
        {
            // An empty result clears RowFilter, so an empty keyword shows every row.
            if (string.IsNullOrEmpty(sText) || this.DataView == null) return "";

            string sSearch = "";
            string sValue = EscapeLikeValue(sText);
            // A missing CallBackColumns defaults to the first column's name and is stored back on
            // the UCDropDown, so the default persists.
            if (this.CallBackColumns == string.Empty || this.CallBackColumns == null) this.CallBackColumns = this.DataView.Table.Columns[0].ColumnName;

            // Only an empty string falls back to CallBackColumns; the fallback is also stored
            // back.
            if (this.KeyWordsFilter == string.Empty) this.KeyWordsFilter = CallBackColumns;
            // The list is split on ',' with no trimming, so names are used exactly as written
            // between the commas.
            foreach (var column in KeyWordsFilter.Split(','))
            {
                //对多个关键字进行过滤
                sSearch += column + " like '%" + sValue + "%' or ";
            }
            // Trim removes the trailing space, then TrimEnd strips trailing 'o' and 'r'
            // characters. For example, "Code like '%a%' or Name like '%a%' or " becomes "Code like
            // '%a%' or Name like '%a%' ", because trimming stops at the closing quote.
            sSearch = sSearch.Trim().TrimEnd("or".ToCharArray());
            return sSearch;
        }

        /// <summary>
        /// 转义过滤表达式中LIKE值的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeLikeValue(string value)
        {
            // Escapes for a DataView LIKE literal: "a'b%" becomes "a''b[%]". A doubled quote keeps
            // the string literal closed, and brackets make '*', '%', '[' and ']' match literally.
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '\'') sb.Append("''");
                else if (c == '[' || c == ']' || c == '*' || c == '%') sb.Append('[').Append(c).Append(']');
                else sb.Append(c);
            }
            return sb.ToString();
        }
        #endregion

        #endregion


        /// <summary>
        /// Empty; nothing in the column is built here.
        /// </summary>
        private void InitializeComponent()
        {

        }

        protected override void Dispose(bool disposing)
        {
            
            // Menu is disposed only on explicit disposal, then set to null so Menu-guarded methods
            // such as CloseMenu and OpenMenu skip it afterwards.
            if (disposing && this.Menu != null)
            {
                this.Menu.Dispose();
                this.Menu = null;
            }

            base.Dispose(disposing);
        }
    }
}
