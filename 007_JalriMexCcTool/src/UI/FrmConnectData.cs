/*
 * Lets the user pick a source product from a paged grid of tile buttons, fill in the connection
 * settings for it, save them to the "Product" section of the ini store and then load goods from
 * that source. On load the form may first refresh the product connection files (at most once a
 * day), then LoadConfig restores the saved settings and selection, and BindData builds the tiles
 * and fills the current page. Clicking a tile sets selectModel and calls CodeChange, which shows,
 * hides and pre-fills fields according to the product's code or DbType. Save_Click checks the
 * inputs, writes every setting to the ini store, then runs a BackgroundWorker that creates an item
 * reader by reflection and replaces the stored weighed goods with what it returns. selectModel and
 * the four paging fields are shared by all of these handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.IO;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.BLL;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace JalriMex.CcTool.UI
{
    public partial class FrmConnectData : FrmBase
    {
        /// <summary>
        /// Supplies the product list, which LoadConfig and every BindData call read again. It also
        /// fetches the connection files during a refresh.
        /// </summary>
        public ITb_ProductBLL Tb_ProductBLL = new Tb_ProductBLL();
        public ITb_ShopspBLL Tb_ShopspBLL = new Tb_ShopspBLL();
        /// <summary>
        /// Progress dialog for a save run. It is created on the worker's first progress report and
        /// set back to null when the run completes, so each run shows at most one dialog.
        /// </summary>
        private FrmProgress bar;
        /// <summary>
        /// The selected product. It is set by LoadConfig and by tile clicks. Fill reads it to
        /// highlight a tile, BindData(true) to jump to its page, and BtnFile_Click and Save_Click
        /// to decide what to do.
        /// </summary>
        private Product selectModel;
        /// <summary>
        /// Zero-based page index; lblTotal shows it plus one.
        /// </summary>
        private int _pageindex_s; // 页码
        /// <summary>
        /// Computed in BindData as the ceiling of the item total divided by the page size.
        /// </summary>
        private int _pagecount_s; // 总页数
        private int _pagetotal_s; // 总条数
        /// <summary>
        /// Always equals the number of tiles Build created, which is 40 after the first build.
        /// </summary>
        private int _pagesize_s; // 每页数量
        public FrmConnectData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The refresh runs only when the stored refresh date differs from today's yyyy-MM-dd
        /// string. LoadConfig must come before BindData(true), because BindData uses the
        /// selectModel it sets to open the page that holds the saved product.
        /// </summary>
        private void FrmConnectData_Load(object sender, EventArgs e)
        {
            // 是否已经更新
            string refresh = ini.GetValue("Product", "Refresh");
            string date = DateTime.Now.ToString("yyyy-MM-dd");
            if (refresh != date)
            {
                // A null EventArgs tells Refresh_Click not to show its result message, so the
                // automatic refresh stays silent.
                Refresh_Click(null, null);
                // Refresh_Click is async void and returns at its first await, so today's date is
                // stored and LoadConfig runs before the background fetch has finished.
                ini.SetValue("Product", "Refresh", date);
            }
            LoadConfig();
            // Converts any .sql files already in the data folder before the tiles are built.
            EncryptedFile();
            BindData(true);
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Refresh_Click(object sender, EventArgs e)
        {
            // The button is disabled while the fetch runs, so a second click cannot start a second
            // fetch.
            btnRefresh.Enabled = false;
            btnRefresh.Text = "刷新中...";
            // GetDbConnFile runs on a thread-pool thread. The code after the await resumes on the
            // UI thread through the WinForms synchronization context, so it may touch controls.
            BaseResult result = await Task.Run(() =>
            {
                return Tb_ProductBLL.GetDbConnFile();
            });
            btnRefresh.Enabled = true;
            btnRefresh.Text = "刷新产品";
            // On success, any newly fetched .sql files are converted and the tiles rebuilt. false
            // keeps the current page instead of jumping to the selected product.
            if (result.Success)
            {
                EncryptedFile();
                BindData(false);
            }


            // Only a real click, which has non-null EventArgs, shows the first message of the
            // result.
            if (e != null)
            {
                using (Messages msg = new Messages(result.Message.FirstOrDefault()))
                {
                    msg.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 加载配置
        /// </summary>
        private void LoadConfig()
        {

            /* 基本信息 */
            txtSERVER.Focus();
            // All connection fields come from the ini store; the product defaults are not applied
            // here.
            List<Product> products = Tb_ProductBLL.GetList();
            string proCode = ini.GetValue("Product", "Code");
            string proServer = ini.GetValue("Product", "Server");
            string proDB = ini.GetValue("Product", "Database");
            string proUserName = ini.GetValue("Product", "Username");
            string proPassword = ini.GetValue("Product", "Password");
            string proShop = ini.GetValue("Product", "Shop");
            string proGroup = ini.GetValue("Product", "Group");

            // A stored password is a three-character prefix followed by MD5Encrypt output.
            // Save_Click writes a random number from 100 to 998 as that prefix, so Remove(0, 3)
            // strips it before decrypting. A value of three characters or fewer leaves the
            // password box unchanged.
            if (!string.IsNullOrEmpty(proPassword) && proPassword.Length > 3)
            {
                string itemPassWordMD5 = proPassword.Remove(0, 3);
                string itemPassWord = EncryptUtil.MD5Decrypt(itemPassWordMD5);
                txtPWD.Value = itemPassWord;
            }
            // When no code is stored, "Empty" is used as the lookup key, so the product whose code
            // is "Empty" gets selected if the list has one.
            if (string.IsNullOrEmpty(proCode))
            {
                proCode = "Empty";
            }



            // If no product matches the code, a blank Product is used, so selectModel is never
            // null after LoadConfig.
            Product item = products?.FirstOrDefault(t => t.Code == proCode) ?? new Product();
            selectModel = item;
            txtPRODUCT.Value = item?.Name;
            txtSERVER.Value = proServer;
            txtDB.Value = proDB;
            txtACCOUNT.Value = proUserName;
            txtSHOP.Value = proShop;
            txtGROUP.Value = proGroup;

            /* 更新方式 */
            lbl04.Value = (ini.GetValue("Product", "FlagLs") == "1") ? true : false;
            // A ReadType of "1" selects the incremental radio. Any other value, including a
            // missing one, selects the full-update radio.
            lbl0101.Checked = (ini.GetValue("Product", "ReadType") == "1") ? false : true;
            lbl0102.Checked = (ini.GetValue("Product", "ReadType") == "1") ? true : false;
            // The shop-code box can only be edited while the chain flag is set;
            // FlagLs_CheckedChanged keeps this in step later.
            txtSHOP.Enabled = lbl04.Value;
            /* 称重 */
            string FlagCzfs0 = ini.GetValue("Product", "FlagCzfs0");
            string FlagCzfs1 = ini.GetValue("Product", "FlagCzfs1");
            string FlagCzfs2 = ini.GetValue("Product", "FlagCzfs2");
            // Each weighing-mode box falls back to 1, 2 and 0 when its own value is missing.
            // Save_Click writes null for any box left at its default, so these defaults
            // round-trip.
            lbl0801.Value = string.IsNullOrEmpty(FlagCzfs1) ? "1" : FlagCzfs1;
            lbl0802.Value = string.IsNullOrEmpty(FlagCzfs2) ? "2" : FlagCzfs2;
            lbl0803.Value = string.IsNullOrEmpty(FlagCzfs0) ? "0" : FlagCzfs0;

            /* 同步特价 */
            lbl03.Value = (ini.GetValue("Product", "update_sp_tj") == "1") ? true : false;

            // Only for the TEXT product is the saved scale type restored. It is matched
            // case-insensitively against the ScaleType enum, whose descriptions become names and
            // whose values become codes. With no match, both Tag and Text become null.
            if (proCode.ToUpper() == DbType.TEXT.ToString().ToUpper())
            {
                string scaleType = ini.GetValue("Product", "ScaleType");
                if (!string.IsNullOrEmpty(scaleType))
                {
                    List<Product> list = new List<Product>();
                    foreach (var item2 in ReflectUtil.GetEnumDescriptionList<ScaleType>())
                    {
                        list.Add(new Product() { Code = item2.Value.ToString(), Name = item2.Key });
                    }
                    Product item2_1 = list?.FirstOrDefault(t => t.Code.ToUpper() == scaleType.ToUpper());
                    txtPRODUCT3.Tag = item2_1;
                    txtPRODUCT3.Text = item2_1?.Name;

                }
            }

            // init true keeps the ini values just loaded instead of the product's default
            // database, account and password, and leaves the stored ScaleType unchanged.
            CodeChange(item, true);
        }

        /// <summary>
        /// 绑定数据 
        /// </summary>
        private void BindData(bool init = false)
        {
            // Build creates tiles only once, so the page size is the tile count.
            _pagesize_s = Build(lblPanel12);
            string keyword = txtKeyword.Value.Trim();
            // A name must contain the keyword exactly as typed, while a code matches ignoring
            // case. An empty keyword matches every product, because Contains("") is true.
            List<Product> subList = Tb_ProductBLL.GetList()
                .Where(t => t.Name.Contains(keyword) || t.Code.ToUpper().Contains(keyword.ToUpper()))
                .ToList();
            int index = 0;
            foreach (var item in subList)
            {
                // Numbers the filtered products from 1 in list order.
                item.Xh = ++index;
            }


            _pagetotal_s = subList.Count();
            // Ceiling division. With 41 items and 40 tiles, (41 + 39) / 40 = 2 pages. With no
            // items the result is 0 pages and the label reads "1/0   0".
            _pagecount_s = (_pagetotal_s + _pagesize_s - 1) / _pagesize_s;

            // On the first bind, jumps to the page that holds the selected product, found by name.
            // An index of 45 with 40 per page gives page 1, the second page. A missing product
            // gives -1, and -1 / 40 is 0 because integer division truncates, so the first page
            // opens.
            if (selectModel != null & init)
            {
                int gIndex = subList.IndexOf(subList.FirstOrDefault(t => t.Name == selectModel.Name));
                _pageindex_s = gIndex / _pagesize_s;
            }



            // Page 1 with 40 per page takes items 40 to 79 of the filtered list.
            List<Product> listFilter = subList.Skip(_pageindex_s * _pagesize_s).Take(_pagesize_s).ToList();

            lblTotal.Text = string.Format("{0}/{1}   {2}", _pageindex_s + 1, _pagecount_s, _pagetotal_s);

            Fill(listFilter);

        }

        /// <summary>
        /// 建立操作按钮并加入容器
        /// </summary>
        /// <param name="container">操作按钮容器</param>
        /// <returns>控件根据容器大小自适应指定的行列数，根据使用环境自行调节即可</returns>
        public int Build(FlowLayoutPanel container)
        {
            // Tiles already exist, so the count is returned and no controls are added again.
            if (container.Controls.Count > 0)
                return container.Controls.Count;
            int containerWidth = container.Width; // 容器宽度
            int containerHeight = container.Height; // 容器高度
            // The grid is 8 columns by 5 rows, which makes 40 tiles.
            int column = 8; // 列数
            int row = 5; // 行数
            int _margin = 5;
            int VailWidth = column * row;
            // For a 1346 by 305 container: width (1346 - 45) / 8 = 162 with 5 left over; height
            // (305 - 30) / 5 = 55 with 0 left over.
            int _width = (containerWidth - (column + 1) * _margin) / column; // 按钮宽度
            int lastWidth = (containerWidth - (column + 1) * _margin) % column; // 按钮余数宽度
            int _height = (containerHeight - (row + 1) * _margin) / row; // 按钮高度
            int lastHeight = (containerHeight - (row + 1) * _margin) % row; // 按钮余数高度
            // 40 / 5 = 8, so tiles 8, 16, 24, 32 and 40 end a row. 40 - 8 = 32, so tiles 33 to 40
            // form the last row and get the leftover height.
            int ignoreWidth = VailWidth / row; // 有效范围
            int ignoreHeight = VailWidth - column; // 有效范围
            for (int i = 1; i <= VailWidth; i++)
            {
                LabelEx ctl = new LabelEx
                {
                    Margin = new Padding(0, _margin, _margin, 0),
                    Padding = new Padding(0),
                    Height = _height, Width = _width, _BackColor = Color.FromArgb(240, 240, 240), _BorderColor = Color.Transparent, _Radius = 15, Name = "ctl1",
                    AutoEllipsis = true,
                    ForeColor = Color.FromArgb(51, 51, 51), TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel),
                };
                for (int j = 1; j < row + 1; j++)
                {
                    // A row-end tile absorbs the leftover width plus two margins and drops its
                    // right margin, so a row fills the width exactly: 7 × (162 + 5) + (162 + 5 +
                    // 10) = 1346.
                    if (i == j * ignoreWidth)
                    {
                        ctl.Width += lastWidth + (_margin * 2);
                        ctl.Margin = new Padding(0, _margin, 0, 0);
                        break;
                    }
                }
                if (i > ignoreHeight)
                {
                    ctl.Height += lastHeight;
                }
                container.Controls.Add(ctl); // 加入容器
                ctl.MouseDown += Ctl_MouseDown;
            }
            return VailWidth;
        }

        /// <summary>
        /// 自定义左键按下选中触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ctl_MouseDown(object sender, MouseEventArgs e)
        {
            LabelEx ctl = (LabelEx)sender;
            // The highlighted tile is found by its back colour, not by a stored reference, so only
            // one tile is reset before the clicked one is highlighted.
            LabelEx current = lblPanel12.Controls.Find<LabelEx>(true).FirstOrDefault(t => t._BackColor == UIConfig.GetColor.BtnBackColor);
            if (current != null)
            {
                current._BackColor = Color.FromArgb(240, 240, 240);
                current.ForeColor = Color.FromArgb(51, 51, 51);
            }
            ctl._BackColor = UIConfig.GetColor.BtnBackColor;
            ctl.ForeColor = Color.White;
            // Only tiles that Fill has tagged with a product change the selection. An untagged
            // tile is highlighted without affecting selectModel.
            if (ctl.Tag is Product model)
            {
                selectModel = model;
                CodeChange(selectModel);
            }

        }

        /// <summary>
        /// 按钮赋值
        /// </summary>
        /// <param name="listFilter"></param>
        private void Fill(List<Product> listFilter)
        {
            // Walks every tile. Tiles past the end of the page list are hidden, and the rest show
            // a product and its highlight state.
            for (int i = 0; i < lblPanel12.Controls.Count; i++)
            {
                Product model = null;
                if (listFilter.Count > i)
                {
                    model = listFilter[i];
                }
                var ctl = lblPanel12.Controls[i] as LabelEx;
                if (model == null)
                {
                    ctl.Visible = false;
                }
                else
                {
                    ctl.Visible = true;
                    ctl.Tag = model;
                    ctl.Text = model.Name ?? "";
                    // The highlight follows the selected product's Code, so the highlight
                    // reappears whenever paging returns to the page that holds it.
                    if (model.Code == selectModel?.Code)
                    {
                        ctl._BackColor = UIConfig.GetColor.BtnBackColor;
                        ctl.ForeColor = Color.White;
                    }
                    else
                    {
                        ctl._BackColor = Color.FromArgb(240, 240, 240);
                        ctl.ForeColor = Color.FromArgb(51, 51, 51);
                    }

                }

            }
        }



        /// <summary>
        /// 数据文件加密
        /// </summary>
        private void EncryptedFile()
        {
            // Turns each .sql file in the data folder into a .rts file that holds the MD5Encrypt
            // output of its text, then deletes the .sql file.
            DirectoryInfo TheFolder = new DirectoryInfo(DirUtil.RtsDir);
            IEnumerable<FileInfo> fileList = TheFolder.GetFiles("*.sql");
            foreach (FileInfo item in fileList)
            {
                // Swaps the extension after the last dot: "items.sql" becomes "items." + "rts" =
                // "items.rts". The path is joined by plain concatenation, so RtsDir must end with
                // a separator.
                string file = DirUtil.RtsDir + item.Name.Remove(item.Name.LastIndexOf(".") + 1) + "rts";
                // Attributes are reset to Normal so that read-only or hidden files can be
                // overwritten and deleted.
                File.SetAttributes(item.FullName, FileAttributes.Normal);
                if (File.Exists(file))
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                }
                string md5 = EncryptUtil.MD5Encrypt(TextUtil.ReadToFile(item.FullName));
                TextUtil.WriteToFile(file, md5, true);
                // The source file is deleted only after its .rts file exists. A failed delete is
                // logged and the loop moves on to the next file.
                if (File.Exists(file))
                {
                    try
                    {
                        File.SetAttributes(item.FullName, FileAttributes.Normal);
                        File.Delete(item.FullName);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(string.Format("删除{0}失败 {1}", item.Name, ex));
                    }
                }
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Query_Click(object sender, EventArgs e)
        {
            // Filtering can shrink the page count, so the search restarts at the first page.
            _pageindex_s = 0;
            BindData();
        }


        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageUp_Click(object sender, EventArgs e)
        {
            // Page 0 is the lower bound.
            if (_pageindex_s < 1) return;
            _pageindex_s--;
            BindData();
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageDn_Click(object sender, EventArgs e)
        {
            // Stops at the last page. With no items the page count is 0, and 0 >= -1 also stops
            // here.
            if (_pageindex_s >= _pagecount_s - 1) return;
            _pageindex_s++;
            BindData();
        }

        /// <summary>
        /// +切换
        /// </summary>
        /// <param name="model"></param>
        private void CodeChange(Product model, bool init = false)
        {
            // Each call first sets a common base layout, then one branch below adds the fields
            // that the product's code or DbType needs.
            lbl08.Visible = lbl0801.Visible = false;
            lbl0802.Visible = lbl0803.Visible = false;
            txtPRODUCT3.Visible = false;

            txtDB.Title = "数据库：";
            txtDB.TitleWidth = 100;
            btnDB.Text = "选择数据库";
            lbl01.Visible = lbl0101.Visible = lbl0102.Visible = true;
            txtPRODUCT1.Visible = txtPRODUCT2.Visible = false;
            lbl04.Visible = lbl03.Visible = false;
            lbl07.Visible = lbl0701.Visible = lbl0702.Visible = false;

            // On a user switch (not init), the product's default database, account and password
            // replace the current values. The password uses the same three-character prefix format
            // as the ini store.
            if (!string.IsNullOrEmpty(model?.Database) && !init)
            {
                txtDB.Value = model.Database;
            }
            if (!string.IsNullOrEmpty(model?.UserName) && !init)
            {
                txtACCOUNT.Value = model.UserName;
            }
            if ((!string.IsNullOrEmpty(model?.Password) && model?.Password.Length > 3) && !init)
            {
                string itemPassWord = EncryptUtil.MD5Decrypt(model.Password.Remove(0, 3));
                txtPWD.Value = itemPassWord;
            }
            // A product with no default password clears the password box.
            if (string.IsNullOrEmpty(model?.Password) && !init)
            {
                txtPWD.Value = string.Empty;
            }
            txtPRODUCT.Value = model?.Name;
            string dbTypeName = model?.DbType.ToUpper();
            // The code is trimmed and upper-cased so that the comparisons below ignore case and
            // whitespace. A missing code becomes "".
            string code = string.IsNullOrEmpty(model.Code) ? "" : model.Code.Trim().ToUpper();
            btnDB.Visible = false;
            txtPRODUCT.Visible = true;

            // ScaleType is written immediately on every switch made by the user, before Save is
            // pressed. It is overwritten below for database-backed products.
            if (!init) ini.SetValue("Product", "ScaleType", code);
            // EMPTY means no source: the stored ScaleType is cleared, and every connection field
            // is hidden and emptied.
            if (code == "EMPTY")
            {
                ini.SetValue("Product", "ScaleType", null);
                /* 更新方式 */
                lbl01.Visible = lbl0101.Visible = lbl0102.Visible = false;
                txtPRODUCT.Visible = txtSERVER.Visible = txtDB.Visible = txtACCOUNT.Visible = txtPWD.Visible = txtSHOP.Visible = txtGROUP.Visible = tipsGROUP.Visible = false;
                txtSERVER.Value = txtDB.Value = txtACCOUNT.Value = txtPWD.Value = txtSHOP.Value = txtGROUP.Value = string.Empty;
                return;
            }
            else if (code == "YUNPOS")
            {
                // YUNPOS shows only the product name; all connection values are cleared.
                txtPRODUCT.Visible = true;
                txtSERVER.Visible = txtDB.Visible = txtACCOUNT.Visible = txtPWD.Visible = txtSHOP.Visible = txtGROUP.Visible = false;
                tipsGROUP.Visible = false;
                txtSERVER.Value = txtDB.Value = txtACCOUNT.Value = txtPWD.Value = txtSHOP.Value = txtGROUP.Value = string.Empty;
                return;
            }
            else if (code == "EXCEL")
            {
                // EXCEL reuses the database box as the source file path with a file picker, shows
                // the three weighing-mode code boxes and offers the template export.
                lbl08.Visible = lbl0801.Visible = lbl0802.Visible = lbl0803.Visible = true;//称重方式
                lbl01.Visible = lbl0101.Visible = lbl0102.Visible = false;//读取
                /* 导出文件 */
                txtDB.Title = "导出文件：";
                txtDB.TitleWidth = 100;
                btnDB.Text = "选择文件";
                txtPRODUCT2.Visible = true;
                txtSERVER.Visible = txtPWD.Visible = txtACCOUNT.Visible = txtSHOP.Visible = txtGROUP.Visible = false;
                txtSERVER.Value = txtACCOUNT.Value = txtSHOP.Value = txtGROUP.Value = string.Empty;
                txtPRODUCT1.Visible = txtSERVER.Visible = txtACCOUNT.Visible = txtSHOP.Visible = tipsGROUP.Visible = txtGROUP.Visible = false;
                btnDB.Visible = txtDB.Visible = true;
                return;
            }
            else if (code == "TEXT")
            {
                /* 更新方式 */
                lbl01.Visible = lbl0101.Visible = lbl0102.Visible = false;
                /* 导出文件 */
                txtDB.Title = "导出文件：";
                txtDB.TitleWidth = 100;
                btnDB.Text = "选择文件";
                // TEXT shows the chosen scale-type label and its picker. The label is a child of
                // the product box, so BringToFront keeps it above the value text.
                txtPRODUCT3.Visible = txtPRODUCT1.Visible = true;
                txtPRODUCT3.BringToFront();

                txtSERVER.Visible = txtPWD.Visible = txtACCOUNT.Visible = txtSHOP.Visible = txtGROUP.Visible = false;
                txtSERVER.Value = txtACCOUNT.Value = txtSHOP.Value = txtGROUP.Value = string.Empty;
                txtPRODUCT2.Visible = txtSERVER.Visible = txtACCOUNT.Visible = txtSHOP.Visible = tipsGROUP.Visible = txtGROUP.Visible = false;

                btnDB.Visible = txtDB.Visible = true;
                return;
            }
            else if (code == "OTHER")
            {
                // OTHER shows every connection field and fills a default account and password when
                // those are empty.
                txtPRODUCT.Visible = true;
                txtSERVER.Visible = txtDB.Visible = txtACCOUNT.Visible = txtPWD.Visible = txtSHOP.Visible = txtGROUP.Visible = true;
                tipsGROUP.Visible = true;
                if (string.IsNullOrEmpty(txtACCOUNT.Value))
                {
                    txtACCOUNT.Value = "ai";
                }
                if (string.IsNullOrEmpty(txtPWD.Value))
                {
                    txtPWD.Value = "2021";
                }
                return;
            }
            else if (string.IsNullOrEmpty(dbTypeName))
            {
                return;
            }
            ini.SetValue("Product", "ScaleType", ScaleType.Database.ToString());
            // Enum.Parse throws when the DbType text names no DbType member, so every product
            // DbType must match a member name.
            DbType dbtype = (DbType)Enum.Parse(typeof(DbType), dbTypeName?.ToUpper());
            switch (dbtype)
            {
                case DbType.MSSQL:
                    // MSSQL: the default password is filled only when the account is still the
                    // default one. The group box and its hint appear only when EnableGroup
                    // contains "1".
                    lbl04.Visible = txtSERVER.Visible = txtGROUP.Visible = txtDB.Visible = txtACCOUNT.Visible = txtPWD.Visible = txtSHOP.Visible = tipsGROUP.Visible = txtGROUP.Visible = true;
                    if (string.IsNullOrEmpty(txtACCOUNT.Value))
                    {
                        txtACCOUNT.Value = "ai";
                    }
                    if (string.IsNullOrEmpty(txtPWD.Value) && txtACCOUNT.Value == "ai")
                    {
                        txtPWD.Value = "2021";
                    }
                    tipsGROUP.Visible = txtGROUP.Visible = (model != null && model.EnableGroup.Contains("1"));
                    lbl03.Visible = true;
                    break;
                case DbType.MYSQL:
                    break;
                case DbType.ORACLE:
                    // ORACLE fills the default account and password together, and only when the
                    // account is empty.
                    lbl04.Visible = txtSERVER.Visible = txtDB.Visible = txtACCOUNT.Visible = txtPWD.Visible = txtSHOP.Visible = tipsGROUP.Visible = txtGROUP.Visible = true;
                    if (string.IsNullOrEmpty(txtACCOUNT.Value))
                    {
                        txtACCOUNT.Value = "ai";
                        txtPWD.Value = "2021";
                    }
                    break;
                case DbType.SQLITE:
                    // SQLITE is file-based: it shows the file picker and the connection-mode
                    // radios, and hides the server and account. Shop and group are shown only when
                    // EnableGroup contains "1", and are cleared otherwise.
                    lbl07.Visible = lbl0701.Visible = lbl0702.Visible = true;
                    txtSERVER.Value = txtACCOUNT.Value = string.Empty;
                    btnDB.Visible = true;
                    txtSERVER.Visible = txtACCOUNT.Visible = txtSHOP.Visible = tipsGROUP.Visible = txtGROUP.Visible = false;
                    txtDB.Visible = txtPWD.Visible = true;
                    txtSHOP.Visible = tipsGROUP.Visible = txtGROUP.Visible = (model != null && model.EnableGroup.Contains("1")); ;
                    if (model != null && model.EnableGroup.Contains("1") == false)
                    {
                        txtSHOP.Value = txtGROUP.Value = string.Empty;
                    }
                    break;
                case DbType.FIREBIRD:
                    // FIREBIRD has the same layout as SQLITE but without the connection-mode
                    // radios.
                    txtSERVER.Value = txtACCOUNT.Value = string.Empty;
                    btnDB.Visible = true;
                    txtSERVER.Visible = txtACCOUNT.Visible = txtSHOP.Visible = tipsGROUP.Visible = txtGROUP.Visible = false;
                    txtDB.Visible = txtPWD.Visible = true;
                    txtSHOP.Visible = tipsGROUP.Visible = txtGROUP.Visible = (model != null && model.EnableGroup.Contains("1")); ;
                    if (model != null && model.EnableGroup.Contains("1") == false)
                    {
                        txtSHOP.Value = txtGROUP.Value = string.Empty;
                    }
                    break;
                case DbType.ODBC:
                case DbType.DSN:
                    // ODBC and DSN use only the database (data source) name, the account and the
                    // password.
                    txtSERVER.Visible = txtSHOP.Visible = tipsGROUP.Visible = txtGROUP.Visible = tipsGROUP.Visible = false;
                    txtDB.Visible = txtACCOUNT.Visible = txtPWD.Visible = true;
                    txtSERVER.Value = txtSHOP.Value = txtGROUP.Value = string.Empty;
                    break;
                case DbType.FILE:
                    // FILE needs only a file path chosen with the picker; every other value is
                    // cleared.
                    txtSERVER.Value = txtACCOUNT.Value = txtSHOP.Value = txtGROUP.Value = string.Empty;
                    btnDB.Visible = true;
                    txtSERVER.Visible = txtACCOUNT.Visible = txtSHOP.Visible = tipsGROUP.Visible = txtGROUP.Visible = txtPWD.Visible = false;
                    txtDB.Visible = true;
                    break;
                case DbType.API:
                    // API uses the chain flag, shop, server, account and password; the database
                    // and group are cleared.
                    lbl04.Visible = txtSHOP.Visible = txtPRODUCT.Visible = txtSERVER.Visible = txtACCOUNT.Visible = txtPWD.Visible = true;
                    txtDB.Visible = tipsGROUP.Visible = txtGROUP.Visible = false;
                    txtDB.Value = txtGROUP.Value = string.Empty;
                    if (string.IsNullOrEmpty(txtACCOUNT.Value))
                    {
                        // An empty account is filled from the first '|' segment of the stored Key,
                        // but only when the Key has at least two segments.
                        string[] YunPosData = ini.GetValue("Product", "Key").Split('|');
                        if (YunPosData != null && YunPosData.Length > 1)
                        {
                            txtACCOUNT.Value = YunPosData[0];
                        }
                    }
                    if (string.IsNullOrEmpty(txtPWD.Value))
                    {
                        txtPWD.Value = "2021";
                        // The password comes from the fourth segment when there are at least four,
                        // otherwise from the second. Its three-character prefix is stripped before
                        // decrypting. For "a|b|c|d" the password comes from "d".
                        string[] YunPosData = ini.GetValue("Product", "Key").Split('|');
                        if (YunPosData != null && YunPosData.Length > 1)
                        {
                            string PassWord = YunPosData[1];
                            if (YunPosData.Length > 3)
                            {
                                PassWord = YunPosData[3];
                            }
                            if (PassWord.Length > 3)
                            {
                                PassWord = PassWord.Remove(0, 3);
                            }
                            txtPWD.Value = EncryptUtil.MD5Decrypt(PassWord);
                        }

                    }
                    if (string.IsNullOrEmpty(txtSERVER.Value))
                    {
                        txtSERVER.Value = "cloud.example";
                    }
                    break;
            }
        }

        /// <summary>
        /// 导出文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFile_Click(object sender, EventArgs e)
        {
            string code = selectModel?.Code;
            string title = "";
            string filter = "";
            // The file filter depends on the product code, and the comparisons are case-sensitive:
            // "Excel" picks spreadsheets, "Text" picks .tx* files, and anything else allows any
            // file.
            if (code == ScaleType.Excel.ToString())
            {
                title = "请选择电子秤导出的商品Excel";
                filter = "Microsoft Excel files(*.xls)|*.xls;*.xlsx";

            }
            else if (code == "Text")
            {
                title = "请选择电子秤导出的文件txt|txp";
                filter = "文件格式(*.tx*)|*.tx*";
            }
            else
            {
                title = "请选择数据库文件";
                filter = "文件格式(*.*)|*.*";
            }
            OpenFileDialog ofg;
            ofg = new OpenFileDialog
            {
                Title = title,
                Filter = filter,
            };
            if (ofg.ShowDialog() == DialogResult.OK)
            {
                txtDB.Value = ofg.FileName;

                // For Excel, the chosen path is written to the ini store at once and the Excel
                // import form opens. For every other type the path is stored only when Save is
                // pressed.
                if (code == ScaleType.Excel.ToString())
                {
                    ini.SetValue("Product", "Database", ofg.FileName);
                    using (FrmExcel<Tb_Shopsp> f = new FrmExcel<Tb_Shopsp>())
                    {
                        f.ShowDialog(this);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// 读取方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AsyncType_CheckedChanged(object sender, EventArgs e)
        {

            // The two RadioEx controls are kept mutually exclusive by hand. Only the event for the
            // newly checked radio writes ReadType ("0" for full, "1" for incremental) to the ini
            // store at once.
            RadioEx SwitchRadioEx = sender as RadioEx;
            if (SwitchRadioEx != null)
            {
                if (SwitchRadioEx.Checked)
                {
                    if (sender.Equals(lbl0101))
                    {
                        lbl0102.Checked = false;
                        ini.SetValue("Product", "ReadType", "0");
                    }
                    else
                    {
                        lbl0101.Checked = false;
                        ini.SetValue("Product", "ReadType", "1");
                    }
                }
            }

        }

        /// <summary>
        /// 同步特价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateTj_CheckedChanged(object sender, EventArgs e)
        {
            // Written as soon as the box changes: "1" when set, null otherwise.
            ini.SetValue("Product", "update_sp_tj", lbl03.Value ? "1" : null);
        }

        /// <summary>
        /// 是否连锁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlagLs_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the chain flag off also clears the shop box and the stored shop, so a stale
            // shop code is not saved.
            ini.SetValue("Product", "FlagLs", lbl04.Value ? "1" : null);
            txtSHOP.Enabled = lbl04.Value;
            if (!lbl04.Value)
            {
                txtSHOP.Value = string.Empty;
                ini.SetValue("Product", "Shop", null);
            }
        }

        /// <summary>
        /// 连接方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lbl0701_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the connection-mode radios mutually exclusive. The choice is not written to
            // the ini store.
            if (sender is RadioEx SwitchRadioEx)
            {
                if (sender.Equals(lbl0701))
                {
                    lbl0702.Checked = false;
                }
                else
                {
                    lbl0701.Checked = false;
                }
            }
        }


        /// <summary>
        /// 选择电子秤类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnType_Click(object sender, EventArgs e)
        {
            using (FrmScaleSelect f = new FrmScaleSelect())
            {
                // The selection dialog passes the chosen scale type back through TransfEvent. It
                // is kept in the label's Tag, which Save_Click reads to set ScaleType.
                f.TransfEvent += new FrmScaleSelect.TransfDelegate(model =>
                {
                    txtPRODUCT3.Text = model.Name;
                    txtPRODUCT3.Tag = model;
                });
                f.ShowDialog(this);
            }
        }


        private void BtnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog
            {
                FileName = "传秤工具导入模板.xlsx",
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string fileNmae = sfd.FileName;
                // The template is an embedded resource written out as raw bytes. A failed write
                // shows a message instead of throwing.
                byte[] bytes = Properties.Resources.items_template_zh;
                try
                {
                    TextUtil.WriteByteToFile(bytes, fileNmae);
                }
                catch (Exception)
                {
                    using (Messages msg = new Messages("导出模板失败", false, false))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }
        }


        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Save_Click(object sender, EventArgs e)
        {
            /* 基本信息 */
            Product model = selectModel;
            string itemServer = txtSERVER.Value;
            string itemDB = txtDB.Value;
            string itemUser = txtACCOUNT.Value;
            string itemPassWord = txtPWD.Value;
            string itemShop = txtSHOP.Value;
            string itemGroup = txtGROUP.Value;
            string Result = string.Empty;
            string DbType = model?.DbType.Trim() ?? string.Empty;
            // The checks stop at the first failure. The chain shop code is checked first for
            // MSSQL, ORACLE and API, then the server, database and account for MSSQL, then file
            // existence for SQLITE, FIREBIRD, EXCEL or TEXT.
            if (DbType == "MSSQL" || DbType == "ORACLE" || DbType == "API")
            {
                if (lbl04.Value && string.IsNullOrEmpty(itemShop)) { Result = "连锁店门店编码不可为空"; }
            }
            if (DbType == "MSSQL" && string.IsNullOrEmpty(Result))
            {
                if (string.IsNullOrEmpty(itemServer)) { Result = "服务器不可为空"; }
                else if (string.IsNullOrEmpty(itemDB)) { Result = "数据库不可为空"; }
                else if (string.IsNullOrEmpty(itemUser)) { Result = "账号不可为空"; }
            }
            else if (DbType.ToUpper() == JalriMex.CcTool.Model.Enums.DbType.SQLITE.ToString().ToUpper())
            {
                if (!File.Exists(itemDB))
                {
                    Result = "数据库不存在";
                }
            }
            else if (DbType.ToUpper() == JalriMex.CcTool.Model.Enums.DbType.FIREBIRD.ToString().ToUpper())
            {
                if (!File.Exists(itemDB))
                {
                    Result = "数据库不存在";
                }
            }
            else if (model.Code.ToUpper() == JalriMex.CcTool.Model.Enums.DbType.EXCEL.ToString().ToUpper())
            {
                if (!File.Exists(itemDB))
                {
                    Result = "Excel文件不存在";
                }
            }
            else if (model.Code.ToUpper() == JalriMex.CcTool.Model.Enums.DbType.TEXT.ToString().ToUpper())
            {
                if (!File.Exists(itemDB))
                {
                    Result = "Excel文件不存在";
                }
            }
            if (!string.IsNullOrEmpty(Result))
            {
                using (Messages msg = new Messages(Result, true, false))
                {
                    msg.ShowDialog(this);
                }
                return; // 显示获取输入值为空时的提示信息
            }

            // Every setting is written to the ini store before the connection test, so the
            // settings are kept even if loading fails.
            ini.SetValue("Product", "sptype", null);
            ini.SetValue("Product", "Name", model?.Name);
            ini.SetValue("Product", "Code", model?.Code);
            ini.SetValue("Product", "Path", model?.SQLPath);
            ini.SetValue("Product", "Server", itemServer);
            ini.SetValue("Product", "DbType", DbType.ToLower());
            ini.SetValue("Product", "DbPath", model?.DbPath);
            ini.SetValue("Product", "Database", itemDB);
            ini.SetValue("Product", "Username", itemUser);
            string proPassword = string.Empty;
            if (!string.IsNullOrEmpty(itemPassWord))
            {
                string itemPassWordMD5 = EncryptUtil.MD5Encrypt(itemPassWord);
                // A random prefix from 100 to 998 (the upper bound of Next is exclusive) is put
                // before the cipher text. For example, 427 gives "427" followed by the MD5Encrypt
                // output, and LoadConfig strips those three characters.
                proPassword = string.Format("{0}{1}", new Random().Next(100, 999), itemPassWordMD5);
            }
            // For the product coded "cyshyj", the code is stored as DbType, and the worker below
            // uses it to choose the reader.
            if (model?.Code == "cyshyj") { DbType = model?.Code; ini.SetValue("Product", "DbType", DbType); }

            ini.SetValue("Product", "Password", proPassword);
            ini.SetValue("Product", "Shop", itemShop);
            ini.SetValue("Product", "Group", itemGroup);
            string Condition = model?.Condition ?? string.Empty;
            ini.SetValue("Product", "Condition", Condition);
            ini.SetValue("Product", "ModifyDate", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            string ScaleType = "";
            // A scale type picked in the selection dialog replaces the ScaleType that CodeChange
            // stored.
            if (txtPRODUCT3.Tag is Product product3)
            {
                ScaleType = product3?.Code;
                ini.SetValue("Product", "ScaleType", ScaleType);
            }


            // Each weighing-mode code is stored only when it differs from its default (0, 1 or 2
            // for the three boxes); a default is stored as null.
            ini.SetValue("Product", "FlagCzfs0", lbl0803.Value == "0" ? null : lbl0803.Value);
            ini.SetValue("Product", "FlagCzfs1", lbl0801.Value == "1" ? null : lbl0801.Value);
            ini.SetValue("Product", "FlagCzfs2", lbl0802.Value == "2" ? null : lbl0802.Value);
            if (bar != null)
            {
                bar = null;
            }

            // DoWork runs on a worker thread. ProgressChanged and RunWorkerCompleted are raised on
            // the UI thread, because the worker is started from it.
            var bw = new System.ComponentModel.BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true,
            };
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler((_o, _e) =>
            {
                if (_e.Cancel)
                {
                    return;
                }
                // The first progress report opens the modal progress dialog on the UI thread. The
                // worker keeps running meanwhile, and the non-null bar stops the second report
                // from opening another dialog.
                bw.ReportProgress(1);

                bw.ReportProgress(10, "正在连接，请稍等...");
                BaseResult baseResult = new BaseResult() { Success = false, Message = new List<string> { "连接失败" } };
                if (model?.Code.ToUpper() == "EMPTY")
                {
                    ini.SetValue("Product", "ScaleType", "EMPTY");
                    baseResult.Success = true;
                    baseResult.Message.Clear();
                    baseResult.Message.Add("保存成功");
                    _e.Result = baseResult;
                    return;
                }
                else if (model == null)
                {
                    baseResult.Success = false;
                    baseResult.Message.Clear();
                    baseResult.Message.Add("请选择产品");
                    _e.Result = baseResult;
                    return;
                }


                // The reader is chosen by DbType when one is set, otherwise by the stored
                // ScaleType. ReflectUtil builds it from that name and the "Tb_Shopsp_" prefix.
                string baseType = ini.GetValue("Product", "ScaleType");
                if (!string.IsNullOrEmpty(DbType))
                {
                    baseType = DbType;
                }
                IGetItemBaseBLL itembase = ReflectUtil.Create<IGetItemBaseBLL>(baseType, "Tb_Shopsp_");
                if (itembase == null)
                {
                    baseResult.Success = true;
                    baseResult.Message.Clear();
                    baseResult.Message.Add("连接失败");
                    _e.Result = baseResult;
                    return;
                }
                baseResult = itembase.GetList();
                // Only a goods list in Data replaces the stored weighed goods: the old ones are
                // deleted before the new list is added.
                if (baseResult.Data is List<Tb_Shopsp> data)
                {
                    Tb_ShopspBLL.DeleteCzsp();
                    Tb_ShopspBLL.AddRang(data, true);
                }
                _e.Result = new Tuple<bool, string>(baseResult.Success, baseResult.Message.FirstOrDefault());
            });
            bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler((_o, _e) =>
            {
                if (bar == null)
                {
                    bar = new FrmProgress(bw);
                    bar.ShowDialog(this);
                }
                return;
            });
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler((_o, _e) =>
            {
                bar = null;


                if (_e.Result is Tuple<bool, string> result)
                {
                    // State is set to "Fail" on failure and cleared on success. Success also sets
                    // DialogResult to OK, which closes the form when it was opened with
                    // ShowDialog.
                    ini.SetValue("Product", "State", result.Item1 ? null : "Fail");
                    if (result.Item1)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            });
            if (!bw.IsBusy)
            {
                bw.RunWorkerAsync();
            }
        }

    }
}
