/*
 * Sets up the retail sale form and fills its areas. A constructor creates or adopts an FrmLsTable
 * and caches its panels. BuilderAfter then passes those panels, one builder at a time, to the
 * builders for the line header, the item lines, the function menu and its events, the search
 * keyboard and the payment area.
 */
using Model;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 零售单据界面生成类
    /// </summary>
    public class LsTableBuild : ILsBuild
    {
        /// <summary>
        /// 零售界面对象
        /// </summary>
        public FrmLsTable _formLsTable { get; set; }

        /// <summary>
        /// 抬头信息面板
        /// </summary>
        private Panel _panel_head { get; set; }

        /// <summary>
        /// 填充面板
        /// </summary>
        private Panel _panel_fill { get; set; }

        /// <summary>
        /// 小票抬头部分面板
        /// </summary>
        private Panel _panel_foot { get; set; }
        /// <summary>
        /// 搜索面板
        /// </summary>
        private Panel _panel_search { get; set; }
        /// <summary>
        /// 功能菜单面板
        /// </summary>
        private Panel _panel_func { get; set; }
        /// <summary>
        /// 支付面板
        /// </summary>
        private Panel _panel_pay { get; set; }
        /// <summary>
        /// 零售单身的标题行
        /// </summary>
        private Panel _panel_lines_head { get; set; }
        /// <summary>
        /// 零售单身的内容行
        /// </summary>
        private DataGridView _panel_flpLines { get; set; }
        /// <summary>
        /// 零售单身的底部内容
        /// </summary>
        private Panel _panel_Lines_foot { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        public LsTableBuild()
        {
            // This constructor gives the form this builder and also runs BuilderBefore. The
            // constructor that takes a form does neither.
            this._formLsTable = new FrmLsTable(this);
            this._panel_head = this._formLsTable.panel_head_area;
            this._panel_fill = this._formLsTable.panel_head_area;
            this._panel_foot = this._formLsTable.panel_foot_area;
            this._panel_search = this._formLsTable.panel_search;
            this._panel_func = this._formLsTable.panel_func;
            this._panel_pay = this._formLsTable.panel_pay;
            this._panel_flpLines = this._formLsTable.flpLines;
            this._panel_Lines_foot = this._formLsTable.panel_Lines_foot;

            BuilderBefore();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="form">零售界面对象，如果不为空,使用该构造方法</param>
        public LsTableBuild(FrmLsTable form = null)
        {
            // A call with no arguments binds to the parameterless constructor, because C# prefers
            // the overload that omits no optional parameters. This constructor therefore runs only
            // when a form or an explicit null is passed.
            if (form == null)
                this._formLsTable = new FrmLsTable();
            else
                this._formLsTable = form;

            this._panel_head = this._formLsTable.panel_head_area;
            this._panel_fill = this._formLsTable.panel_head_area;
            this._panel_foot = this._formLsTable.panel_foot_area;
            this._panel_search = this._formLsTable.panel_search;
            this._panel_func = this._formLsTable.panel_func;
            this._panel_pay = this._formLsTable.panel_pay;
            this._panel_flpLines = this._formLsTable.flpLines;
            this._panel_Lines_foot = this._formLsTable.panel_Lines_foot;
        }

        /// <summary>
        /// Exposes the built form through the FormBase type.
        /// </summary>
        public FormBase Getthis()
        {
            return this._formLsTable;
        }

        /// <summary>
        /// 界面创建前执行的代码
        /// </summary>
        public void BuilderBefore()
        {

            this.BuildLayout();
        }

        /// <summary>
        /// 如果是零售单则创建支付界面
        /// </summary>
        public void BuilderAfter()
        {
            // 创建商品栏表头
            IPayBuild headTableSingle = new HeadTableBuild(this._formLsTable, _panel_head);
            headTableSingle.Builder();

            //// 创建商品明细列表
            RetailTableBuild retailTableBuild = new RetailTableBuild(this._formLsTable, _panel_lines_head, _panel_flpLines, _panel_Lines_foot);
            retailTableBuild.Builder();

            //// 创建功能菜单
            FuncMenuTableBuild funcMenuTableBuild = new FuncMenuTableBuild(_panel_func);
            // FuncMenuTable is created only after Builder has put the menu buttons into
            // _panel_func. The count that Builder returns is not used here.
            funcMenuTableBuild.Builder();
            FuncMenuTable tableLsFunc = new FuncMenuTable(this._formLsTable);
            tableLsFunc.BindEvent();

            // 创建弹出的数字键盘
            Forms.KeyboardTableBuild keyboardTableSearch = new Forms.KeyboardTableBuild(_panel_search, this._formLsTable);
            // The keyboard is built into the search panel and also receives the form.
            keyboardTableSearch.Builder();

            //创建支付区域
            PayTableBuild payTableBuilder = new PayTableBuild(this._formLsTable, _panel_pay, _panel_Lines_foot);
            payTableBuilder.Builder();

            

        }

        /// <summary>
        /// 界面创建时生成界面各个部分的控件
        /// </summary>
        private void BuildLayout()
        {
        }
    }
}
