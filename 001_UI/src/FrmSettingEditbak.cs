/*
 * Lets the user maintain one language pack in a grid of source texts and their translations, which
 * can be edited, searched, exported to an .xlsx file, imported from one and saved. On load the
 * pack's own workbook in the language pack folder is read; if it is absent, the shared template is
 * read with every translation blanked. The rows go into _list and are bound to ucDataGridView1 by
 * BuildBody, which renumbers xh. Search, export and the Enter-on-last-row check read _list, and
 * import replaces it. Saving reads the grid's data source, rejects any blank translation, sends
 * the pack through LangPacketBLL in the background and, on success, rewrites the pack's workbook
 * and may restart the application.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Model;
using BLL;
using Utility;
using Utility.Controls;
using System.IO;
using MiniExcelLibs;

namespace UI
{
    public partial class FrmSettingEditbak : FormBase
    {
        private Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
        /// <summary>
        /// Rows currently shown, filled on load and replaced wholesale on import; SearchValue,
        /// export and the Enter key check in ProcessCmdKey all read it.
        /// </summary>
        private List<Lang_Query> _list = null;
        /// <summary>
        /// Pack being edited, supplied by the constructor; its id names the workbook file
        /// ({id}.xlsx) and is compared with the remembered language after saving.
        /// </summary>
        private Ts_Langpack _lang = new Ts_Langpack();
        private LangPacketBLL _langbll = new LangPacketBLL();

        private FrmKeyboardNew frmKeyboard;
        /// <summary>
        /// Shapes the first press of the keyboard label: the first time an open keyboard is found
        /// it is closed and a fresh one is opened; after that, finding one open just closes it.
        /// </summary>
        private bool first = true;       
        /// <summary>
        /// Grid columns: val binds to the Lang_Query properties xh, key and value, width_rate
        /// splits the width 4:10:10, and only the translation column is editable.
        /// </summary>
        private List<LsTableLine> headList;
        private int _pagesize = 8;
        private int _pageindex;
        public FrmSettingEditbak(Ts_Langpack lang)
        {
            InitializeComponent();
            _lang = lang;
        }

        private void FrmSettingEditbak_Load(object sender, EventArgs e)
        {
            // Loads shared local settings before the form builds the grid.
            ts_LocalBLL.Get();
            string shopname = LogonModel.shop?.mc;

            // When no shop is set on the logged-in session, the shop name is read from the local
            // shop record instead.
            if (shopname == null)
            {
                Tb_ShopBLL bll = new Tb_ShopBLL();
                var shop = bll.GetItem();
                shopname = shop?.mc;
            }
            string username = LogonModel.user?.name;
            try
            {
                // The pack's own workbook is named after _lang.id; if it is missing, the shared
                // lang.xlsx template is used as the source instead.
                string filename = FrmSettingLang.langPackDir + @"\" + _lang.id + ".xlsx";
                List<Model.Lang> langList = new List<Model.Lang>();
                if (!File.Exists(filename))
                {
                    string source = FrmSettingLang.langPackDir + @"\" + @"lang.xlsx";
                    if (!File.Exists(source))
                    {
                        // Without either workbook nothing is bound; the form shows a message and
                        // stops loading.
                        using (Messages frm = new Messages("下载模板失败,源模板不存在", true))
                        {
                            frm.ShowDialog();
                            return;
                        }
                    }
                    var list = MiniExcel.Query<Model.Lang>(path: source, excelType: ExcelType.UNKNOWN).ToList();
                    list.ForEach(a =>
                    {
                        // Template rows keep their source keys but start with empty translations,
                        // so saving forces each one to be filled in.
                        a.value = "";
                    });
                    _list = Utility.EntityUtil.Mapper<Lang_Query, Lang>(list);
                }
                else
                {
                    var source = MiniExcel.Query<Model.Lang>(path: filename, excelType: ExcelType.UNKNOWN).ToList();
                    // Existing packs are ordered by translation text; BuildBody then renumbers xh
                    // in row order.
                    _list = Utility.EntityUtil.Mapper<Lang_Query, Lang>(source).OrderBy(a => a.value).ToList();
                }
                headList = new List<LsTableLine>()
                {
                    new LsTableLine(){ xh = "1", isshow = true, isedit = false, key = "序",  val = "xh",width_rate = 4, align = 1 },
                    new LsTableLine(){ xh = "2", isshow = true, isedit = false, key = "原文本", val = "key",width_rate = 10, align = 0 },
                    new LsTableLine(){ xh = "3", isshow = true, isedit = true, key = "翻译", val = "value",width_rate = 10, align = 0 }
                };
                // The grid is given its columns and cell events before the data is bound by
                // BuildBody.
                ucDataGridView1.InitData(headList, false);
                ucDataGridView1.TransfEvent_CellClick += UcDataGridView1_TransfEvent_CellClick;
                ucDataGridView1.TransfEvent_CellPainting += UcDataGridView1_TransfEvent_CellPainting;
                this.BindHead();
                this.txtSearch.Focus();
                BuildBody(_list);
            }
            catch (Exception)
            {

            }
        }

        #region 搜索功能
        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(txtSearch))
            {
                // searchTips1 acts as a placeholder over the text box and is visible only while
                // the box is empty.
                searchTips1.Visible = (txtSearch.Text.Length < 1);
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // The placeholder label covers part of the text box, so a click on it is passed on as
            // focus to the box.
            if (sender.Equals(searchTips1)) txtSearch.Focus();            
        }

        private void Clean_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchClean1))
            {
                txtSearch.Text = string.Empty;
            }
        }
        #endregion
     
        private void label4_Click(object sender, EventArgs e)
        {
            // Jumps to the first matching row; SearchValue clears the box itself as well.
            SearchValue(txtSearch.Text.Trim());
            txtSearch.Text = "";
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            // Switches the main form's content to the form MainController exposes as FrmKC.
            var mct = new MainController();
            var main = mct.FrmMain;
            var kc = mct.FrmKC;
            main.Redirect(kc);
        }

        /// <summary>
        /// Builds a new T for each item and copies every property whose name matches between the
        /// two types. Values are assigned as they are, so reference-typed properties end up shared
        /// between the old and new items.
        /// </summary>
        public static List<T> Clone<T>(List<T> list) where T : new()
        {
            List<T> newlist = new List<T>();
            foreach (var item in list)
            {
                T t = new T();
                PropertyInfo[] propertyInfo = t.GetType().GetProperties();  //反射

                PropertyInfo[] propertyInfotemp = item.GetType().GetProperties();  //反射
                foreach (var propertyInfotemp1 in propertyInfotemp)
                {
                    foreach (PropertyInfo pro in propertyInfo)
                    {
                        //字段名称相同的
                        if (pro.Name == propertyInfotemp1.Name)
                        {
                            //给字段赋值
                            pro.SetValue(t, propertyInfotemp1.GetValue(item));
                        }
                    }
                }

                newlist.Add(t);
            }
            return newlist;
        }

        private void txbFoodName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the search box searches and then empties it.
            if (e.KeyChar == (char)Keys.Enter)
            {
                SearchValue(txtSearch.Text.Trim());
                txtSearch.Text = "";
            }
        }

        private void SearchValue(string str)
        {
            // Matches the first row whose source text contains str, in _list order. An empty str
            // matches the first row, because every string contains the empty string.
            var selectrow = _list.FirstOrDefault(a => a.key.Contains(str));
            if (selectrow != null)
            {
                // Treats xh as the 1-based row position, as numbered by BuildBody, and selects the
                // source-text cell of that row.
                ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[selectrow.xh - 1].Cells[1];
            }
            txtSearch.Text = "";
        }
        /// <summary>
        /// Form-wide shortcuts checked before controls see the key: Esc closes, Ctrl+D exports,
        /// Ctrl+U imports.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                //释放当前窗口        
                this.Close();

            }

            if ((keyData == (Keys.D | Keys.Control)))
            {
                xLabel2_Click(null, null);
            }
            if ((keyData == (Keys.U | Keys.Control)))
            {
                btn_clean_sp_Click(null, null);
            }
            // Enter either searches, when the box has text, or saves when the current cell is on
            // the last row. For example, with 20 rows, Enter on row index 19 triggers a save,
            // while on index 5 it just goes on to default handling.
            if (keyData == Keys.Enter)
            {
                if (txtSearch.Text.Length > 0)
                {
                    SearchValue(txtSearch.Text.Trim());
                    return base.ProcessCmdKey(ref msg, keyData);
                }

                if (ucDataGridView1.flpLines.CurrentCell != null && ucDataGridView1.flpLines.CurrentCell.RowIndex >= _list.Count - 1)
                {
                    btn_selectsp_Click(null, null);
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btn_submit_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtSearch.Focus();

            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        private void keyboard_Click(object sender, EventArgs e)
        {
            // Toggles the on-screen keyboard: an already open FrmKeyboardNew is closed, and
            // control leaves here unless this is the first close.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is FrmKeyboardNew)
                {
                    frm.Close();
                    if (first)
                    {
                        first = false;
                        break;
                    }
                    else
                        return;
                }
            }

            frmKeyboard = new FrmKeyboardNew()
            {
                StartPosition = FormStartPosition.Manual
            };

            // Centres the keyboard horizontally over this form and aligns its bottom edge with the
            // form's bottom edge.
            int x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int y = this.Height - frmKeyboard.Height + this.Location.Y + 0;
            frmKeyboard.Location = new System.Drawing.Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard is kept above this form, and focus returns here so typing still reaches
            // the form's controls.
            TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }

        #region 表格方法
        private void BindHead()
        {
            var panel_H = this.ucDataGridView1.panel_foot.Height;
            var panel_W = this.ucDataGridView1.panel_foot.Width;

        }
        /// <summary>
        /// Renumbers xh from 1 in order of the current xh values, then rebinds the grid. Setting
        /// DataSource to null first forces a full rebind even when the same list instance is passed
        /// again.
        /// </summary>
        public void BuildBody(List<Lang_Query> lines)
        {
            int i = 1;
            foreach (var item in lines.OrderBy(t => t.xh))
            {
                item.xh = i++;
            }

            this.ucDataGridView1.flpLines.DataSource = null;
            // With rows, focus goes to the grid; with an empty list, it goes back to the search
            // box.
            if (lines != null && lines.Count > 0)
            {
                this.ucDataGridView1.flpLines.DataSource = lines;
                this.ucDataGridView1.flpLines.Focus();
            }
            else
            {
                this.txtSearch.Focus();
            }
        }
        private void UcDataGridView1_TransfEvent_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void UcDataGridView1_TransfEvent_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex -1 is the header row; only the header cells of columns 3 and 4 are custom
            // painted.
            if (e.RowIndex == -1)
            {
                if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                {
                    //画必填列
                    Brush _RequiredRowBrush = new SolidBrush(Color.Red);
                    //画标题的画刷
                    Brush _RowCellBrush = new SolidBrush(Color.FromArgb(0X33, 0X33, 0X33));

                    using (Pen _LinePen = new Pen(_RequiredRowBrush))
                    {

                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(0xf2, 0xf2, 0xf2)), e.CellBounds);
                        Rectangle r = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                        RectangleF rf = new RectangleF();
                        Font font = new Font(PublicUtil.DefaultFontName, 14, FontStyle.Regular, GraphicsUnit.Pixel);
                        SizeF cfSize = e.Graphics.MeasureString("*" + e.Value.ToString(), font);
                        SizeF cfReqSize = e.Graphics.MeasureString("*", font);
                        SizeF cfRowValSize = e.Graphics.MeasureString(e.Value.ToString(), font);

                        RectangleF rfReq = new RectangleF();
                        // The asterisk and the title are centred together as one string. For
                        // example, with a cell 100 wide, "*"+title 60 wide and "*" 10 wide, the
                        // asterisk starts at X+20 and the title at X+(100-50+10)/2 = X+30,
                        // directly after the asterisk.
                        rfReq.Location = new PointF(r.X + (r.Width - cfSize.Width) / 2, r.Y + (r.Height - cfSize.Height) / 2);

                        rf.Location = new PointF(r.X + (r.Width - cfRowValSize.Width + cfReqSize.Width) / 2, r.Y + (r.Height - cfSize.Height) / 2);

                        e.Graphics.DrawString("*", font, _RequiredRowBrush, rfReq);

                        e.Graphics.DrawString(e.Value.ToString(), font, _RowCellBrush, rf);

                    }
                    // Stops the grid from painting its default header over the custom drawing.
                    e.Handled = true;
                }
            }
        }

        //行输入事件
        private void UcDataGridView1_TransfEvent_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //数量与金额联动
                if (e.RowIndex >= 0)
                {
                    // Editing column 3 or 4 recomputes je as sl times dj_jh; editing column 5
                    // recomputes dj_jh as je divided by sl. An sl that cannot be parsed leaves the
                    // row unchanged, while a dj_jh or je that cannot be parsed shows an error.
                    if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                    {
                        if (decimal.TryParse((this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl"].Value.ToString()), out decimal quantity))
                        {
                            if (decimal.TryParse((this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value.ToString()), out decimal money))
                            {
                                this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["je"].Value = (quantity * money).Digit(_je_digit);
                                this.ucDataGridView1.check_input = true;
                            }
                            else
                            {
                                using (Messages frm = new Messages("输入有误", true))
                                {
                                    frm.ShowDialog();
                                    return;
                                }
                            }
                        }
                    }
                    else if (e.ColumnIndex == 5)
                    {
                        if (decimal.TryParse((this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["sl"].Value.ToString()), out decimal quantity))
                        {
                            if (decimal.TryParse((this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["je"].Value.ToString()), out decimal money))
                            {
                                // A zero quantity gives a unit price of 0 rather than dividing by
                                // zero.
                                if (quantity != 0)
                                {
                                    this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value = (money / quantity).Digit(_dj_digit);
                                }
                                else
                                {
                                    this.ucDataGridView1.flpLines.Rows[e.RowIndex].Cells["dj_jh"].Value = (0m).Digit(_dj_digit);
                                }
                                this.ucDataGridView1.check_input = true;
                            }
                            else
                            {
                                using (Messages frm = new Messages("输入有误", true))
                                {
                                    frm.ShowDialog();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }
        #endregion

        public void setFocus()
        {            
            this.txtSearch.Focus();            
        }
        string savefile_temp = string.Empty;
        private void xLabel2_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Execl files (*.xlsx)|*.xlsx"; ;
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "请选择要保存的文件路径";
            // The default name carries a timestamp, so repeated exports do not overwrite each
            // other.
            saveFileDialog.FileName = "自定义语言模板" + DateTime.Now.ToString("yyyyMMddHHmmss");
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = saveFileDialog.FileName;
                // Remembers the export path so the import dialog opens on the file just exported.
                savefile_temp = fileName;
                // Converts the rows back to Lang before writing, so the workbook has the same
                // columns that Load and import read.
                var data = ReflectUtil.GetData(EntityUtil.Mapper<Lang, Lang_Query>(_list));
                MiniExcel.SaveAs(path: fileName, value: data, overwriteFile: true, sheetName: "Sheet1", excelType: ExcelType.UNKNOWN);
            }
        }

        private void btn_clean_sp_Click(object sender, EventArgs e)
        {           

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel Office2007及以上(*.xlsx)|*.xlsx";
            dialog.FilterIndex = 0;
            dialog.Title = "打开";
            dialog.CheckFileExists = true;
            dialog.FileName = savefile_temp;

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // Import replaces all rows on screen, so the user must confirm first; cancelling
                // leaves _list untouched.
                using (Messages frm = new Messages("导入文件将覆盖现在数据,是否确认导入?"))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                        return;
                }
                var data = MiniExcel.Query<Model.Lang>(dialog.FileName, excelType: ExcelType.UNKNOWN).ToList();
                // Imported rows are ordered by translation, the same as on load, and then
                // renumbered and bound.
                _list = Utility.EntityUtil.Mapper<Lang_Query, Lang>(data).OrderBy(a => a.value).ToList();

                BuildBody(_list);
            }


        }

        private void xLabel1_Click(object sender, EventArgs e)
        {

            this.Close();
        }



        private void btn_selectsp_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits any cell still being edited, so the value just typed is in the bound
                // list before validation.
                ucDataGridView1.flpLines.EndEdit();
                List<Lang> data = new List<Lang>();
                // Saves what the grid is bound to, which is the list last passed to BuildBody.
                var datap = this.ucDataGridView1.flpLines.DataSource as List<Lang_Query>;
                data = EntityUtil.Mapper<Lang, Lang_Query>(datap);
                // Every translation must be non-empty; the first blank row is selected and the
                // save stops.
                var selectrow = datap.FirstOrDefault(a => string.IsNullOrEmpty(a.value));


                if (selectrow != null)
                {
                    using (Messages frm = new Messages("语言包翻译列的值不可为空，请检查!", true))
                    {
                        frm.ShowDialog();
                        ucDataGridView1.flpLines.CurrentCell = ucDataGridView1.flpLines.Rows[selectrow.xh - 1].Cells[1];
                        return;
                    }
                }

                // The first delegate runs the save off the UI thread and returns its result; the
                // second receives that result to report it.
                this.DoWorkAsync(br =>
                {
                    Hashtable ht = new Hashtable();
                    ht.Add("id", _lang.id);
                    ht.Add("name", _lang.name);
                    ht.Add("flag_state", _lang.flag_state);
                    ht.Add("data", data);
                    br = _langbll.LangSave(ht);
                    if (br.Success)
                    {
                        // Only after a successful save is the pack's workbook rewritten, so the
                        // next load shows the saved translations.
                        MiniExcel.SaveAs(path: FrmSettingLang.langPackDir + @"\" + _lang.id + ".xlsx", value: data, overwriteFile: true, sheetName: "Sheet1", excelType: ExcelType.UNKNOWN);
                    }
                    return br;
                }, br =>
                {
                    if (br.Success)
                    {
                        IniUtil _setting = new IniUtil(PublicUtil.SettingIni);
                        // If the saved pack is the language remembered in the settings file, the
                        // application restarts so the new texts take effect.
                        if (_setting.GetValue("Remember", "Lang") == _lang.id)
                        {
                            using (Messages frm = new Messages("操作成功,点击确认按钮重新登录", true))
                            {
                                frm.ShowDialog(this);
                                SystemUtil.Restart();
                                this.DialogResult = DialogResult.OK;
                            }
                        }
                        else
                        {
                            using (Messages frm = new Messages("操作成功", true))
                            {
                                frm.ShowDialog(this);
                                this.DialogResult = DialogResult.OK;
                            }
                        }
                    }
                    else
                    {
                        using (Messages frm = new Messages("操作失败:" + br.Message?.FirstOrDefault(), true))
                        {
                            frm.ShowDialog(this);
                            // On failure DialogResult is reset to None, so the form stays open for
                            // corrections.
                            this.DialogResult = DialogResult.None;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }
    }
}
