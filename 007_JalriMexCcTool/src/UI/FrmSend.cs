/*
 * Edits the list of scale connection rows (Ts_IpAddress) kept as serialized text in
 * DirUtil.IPConfig, keeps related options in the ini PRODUCT section, and sends product prices
 * through SendBLL. Load runs DbUpdateBLL.Update and then waits for Shown, which reads the ini into
 * the bottom controls and calls Build; Build picks the row source and Fill binds it to the grid
 * with three combo columns. Add and Delete copy the bound BindingList, change the copy and rebind
 * it. Save validates and writes file and ini, and Upload and Download wrap SendBLL.SetConfig and
 * GetConfig around that file. The public flags _ccgj, _group, _all, _zh and _list are read in
 * Shown, Fill and the send path, so they must be set before the form is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using JalriMex.UI;

namespace JalriMex.CcTool.UI
{
    public partial class FrmSend : FrmBase
    {
        /// <summary>
        /// Service objects the handlers call; nothing here creates them, so they must be assigned
        /// before Load runs (DbUpdateBLL) and before any upload, download or send.
        /// </summary>
        public ISendBLL SendBLL { get; set; }
        public ITb_Scale_HotkeyBLL Tb_Scale_HotkeyBLL { get; set; }
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public IDbUpdateBLL DbUpdateBLL { get; set; }
        /// <summary>
        /// Products to send. When _all is true, the send handler replaces it with the full query
        /// result, and each send reassigns it to only the rows whose flag_czfs is 1 or 2.
        /// </summary>
        public List<Tb_Shopsp> _list;
        /// <summary>
        /// Combo columns rebuilt on every Fill and handed to dgv1.Fill; their Names (mc_zh1,
        /// mc_dzc1, mc_type1) are what the cell handler looks up.
        /// </summary>
        List<DataGridViewComboBoxColumn> _comboBoxs;
        /// <summary>
        /// When true, hides download, upload and select-all buttons, shows txtZL and txtBS, hides
        /// the xcrj column and widens info.
        /// </summary>
        public bool _ccgj;
        /// <summary>
        /// Shows the mc_zh1 group column and is passed to SendBLL.Send together with _zh.
        /// </summary>
        public bool _group;
        /// <summary>
        /// Makes the send handler load every product from Tb_ShopspBLL instead of using _list.
        /// </summary>
        public bool _all;
        public string _zh = "";
        /// <summary>
        /// Lets the first keyboard click that finds an open FrmKeyboardNew close it and still open
        /// a new one; later clicks only close.
        /// </summary>
        bool first = true;

        public FrmSend()
        {
            InitializeComponent();

            MoveControl(lblTitle);

            // Grid copies exclude header text, and single cells are selected instead of whole
            // rows.
            dgv1.dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dgv1.dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Selection colors are set equal to the normal colors so a selected cell looks the
            // same as an unselected one.
            dgv1.dgv.CellFormatting += (_o, _e) => { _e.CellStyle.SelectionForeColor = _e.CellStyle.ForeColor; _e.CellStyle.SelectionBackColor = _e.CellStyle.BackColor; };
            dgv1.dgv.CellValueChanged += DataGridView_CellValueChanged;
            dgv1.AutoScroll = true;
        }

        /// <summary>
        /// Runs after any cell edit in a data row and derives dependent cells from the row's
        /// bm_dzc. DJ sets port 5001, DH or DHEN sets 4001, and TLDNew sets 3001 and unlocks the
        /// mc_type1 cell. Every other code, including DJ and DH, locks and clears the type cell.
        /// Because it fires on each edit in the row, a port typed by hand in a row with one of
        /// these codes is reset on the next change in that row.
        /// </summary>
        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The header row reports index -1 and has no cells to update.
            if (e.RowIndex > -1)
            {
                // Copies the text the brand combo shows (not its stored code) into mc_dzc, so the
                // saved row carries the display name.
                dgv1.dgv.Rows[e.RowIndex].Cells["mc_dzc"].Value = dgv1.dgv.Rows[e.RowIndex].Cells["mc_dzc1"].FormattedValue;
                // A row with no brand yet yields "" and falls through to the lock-and-clear
                // branch.
                var _dzc = dgv1.dgv.Rows[e.RowIndex].Cells["bm_dzc"].Value?.ToString() ?? "";
                var _port = dgv1.dgv.Rows[e.RowIndex].Cells["port"];
                var _type = dgv1.dgv.Rows[e.RowIndex].Cells["mc_type1"];
                if (_dzc == "DJ")
                {
                    _port.Value = "5001";
                }

                if (_dzc == "DH" || _dzc == "DHEN")
                {
                    _port.Value = "4001";
                }

                // The return skips the lock below, so TLDNew is the only code whose type stays
                // editable and keeps its value.
                if (_dzc == "TLDNew")
                {
                    _port.Value = "3001";
                    _type.ReadOnly = false;
                    return;
                }

                _type.ReadOnly = true;
                _type.Value = "";
            }
        }

        /// <summary>
        /// Update(true) runs before the form appears; the ini and grid work is deferred to Shown.
        /// </summary>
        private void FrmItemSend_Load(object sender, EventArgs e)
        {
            DbUpdateBLL.Update(true);
            Shown += FrmSend_Shown;
        }

        private void FrmSend_Shown(object sender, EventArgs e)
        {
            // _ccgj chooses between two button sets; the controls hidden here are not shown again
            // anywhere in this form.
            if (_ccgj)
            {
                btnDownload.Visible = btnUpload.Visible = btnAllTrue.Visible = btnAllFalse.Visible = false;
            }
            else
            {
                txtZL.Visible = txtBS.Visible = false;
            }

            // Only the exact text "1" checks the box; a missing or other value leaves it
            // unchecked.
            txtAutoSend.Value = ini.GetValue("PRODUCT", "AUTOSEND") == "1";
            // A failed parse leaves 0, and 0 or a negative value becomes 1, the Minimum of
            // txtAutoSleep.
            int.TryParse(ini.GetValue("PRODUCT", "AUTOSLEEP"), out int autoSleep);
            if (autoSleep <= 0)
            {
                autoSleep = 1;
            }

            txtAutoSleep.Value = autoSleep;

            var _dzcbs = ini.GetValue("PRODUCT", "DZCBS");
            if (string.IsNullOrEmpty(_dzcbs))
            {
                _dzcbs = "22";
            }

            txtBS.Value = _dzcbs;

            var _dzczl = ini.GetValue("PRODUCT", "DZCZL");
            if (string.IsNullOrEmpty(_dzczl))
            {
                _dzczl = "1";
            }

            // The display texts map to stored codes "1" and "2"; the ini default "1" selects the
            // first entry.
            txtZL.Items = new Dictionary<string, object>()
                {
                    { "全量", "1"},
                    { "增量", "2"}
                };
            txtZL.Value = _dzczl;

            Build();
        }

        /// <summary>
        /// A non-empty list is shown as given, for example the edited copy from BtnAdd. A null or
        /// empty list reloads from DirUtil.IPConfig, and a missing file or a null deserialize
        /// result shows an empty grid.
        /// </summary>
        private void Build(List<Ts_IpAddress> list = null)
        {
            if (list != null && list.Any())
            {
                Fill(list);
            }
            else if (File.Exists(DirUtil.IPConfig))
            {
                list = DirUtil.IPConfig.ReadToFile().DeserializeObject<List<Ts_IpAddress>>() ??
                       new List<Ts_IpAddress>();
                Fill(list);
            }
            else
            {
                Fill(new List<Ts_IpAddress>());
            }
        }

        /// <summary>
        /// Builds the three combo data sources, then binds the rows. The group source has an entry
        /// with empty code followed by codes 01 to 08. The brand source comes from ScaleModel and
        /// the type source from TldScaleType.
        /// </summary>
        private void Fill(List<Ts_IpAddress> list)
        {
            List<Ts_IpAddress> ts_Zhs = new List<Ts_IpAddress>();
            List<Ts_IpAddress> dzcs = new List<Ts_IpAddress>();
            List<Ts_IpAddress> types = new List<Ts_IpAddress>();

            ts_Zhs.Add(new Ts_IpAddress() { mc_zh = "全部商品", bm_zh = "" });
            ts_Zhs.Add(new Ts_IpAddress() { mc_zh = "01", bm_zh = "01" });
            ts_Zhs.Add(new Ts_IpAddress() { mc_zh = "02", bm_zh = "02" });
            ts_Zhs.Add(new Ts_IpAddress() { mc_zh = "03", bm_zh = "03" });
            ts_Zhs.Add(new Ts_IpAddress() { mc_zh = "04", bm_zh = "04" });
            ts_Zhs.Add(new Ts_IpAddress() { mc_zh = "05", bm_zh = "05" });
            ts_Zhs.Add(new Ts_IpAddress() { mc_zh = "06", bm_zh = "06" });
            ts_Zhs.Add(new Ts_IpAddress() { mc_zh = "07", bm_zh = "07" });
            ts_Zhs.Add(new Ts_IpAddress() { mc_zh = "08", bm_zh = "08" });
            // Each pair's Key becomes the display text and its Value, as a string, the code stored
            // in bm_dzc; the cell handler compares these codes with DJ, DH, DHEN and TLDNew.
            foreach (KeyValuePair<string, object> item in ReflectUtil.GetEnumDescription<ScaleModel>())
            {
                dzcs.Add(new Ts_IpAddress() { bm_dzc = item.Value.ToString(), mc_dzc = item.Key });
            }

            foreach (KeyValuePair<string, object> item in ReflectUtil.GetEnumDescription<TldScaleType>())
            {
                types.Add(new Ts_IpAddress() { bm_type = item.Value.ToString(), mc_type = item.Key });
            }

            // DataPropertyName binds each combo to a field of the row object, so a choice writes
            // bm_zh, bm_dzc or bm_type while DisplayMember picks the matching mc_ text to show.
            _comboBoxs = new List<DataGridViewComboBoxColumn>
            {
                new DataGridViewComboBoxColumn()
                {
                    DataSource = ts_Zhs,
                    DataPropertyName = "bm_zh",
                    ValueMember = "bm_zh",
                    DisplayMember = "mc_zh",
                    HeaderText = "组号".ToLang(),
                    FlatStyle = FlatStyle.Flat,
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle = new DataGridViewCellStyle()
                    {
                        Padding = new Padding(0, 5, 0, 5),
                        NullValue = "",
                        Alignment = DataGridViewContentAlignment.MiddleLeft
                    },
                    Width = 60,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                    DisplayIndex = 2,
                    Name = "mc_zh1"
                },
                new DataGridViewComboBoxColumn()
                {
                    DataSource = dzcs,
                    DataPropertyName = "bm_dzc",
                    ValueMember = "bm_dzc",
                    DisplayMember = "mc_dzc",
                    HeaderText = "电子秤品牌".ToLang(),
                    FlatStyle = FlatStyle.Flat,
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle = new DataGridViewCellStyle()
                    {
                        Padding = new Padding(0, 5, 0, 5),
                        NullValue = "",
                        Alignment = DataGridViewContentAlignment.MiddleLeft
                    },
                    Width = 120,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                    DisplayIndex = 3,
                    Name = "mc_dzc1"
                },
                new DataGridViewComboBoxColumn()
                {
                    DataSource = types,
                    DataPropertyName = "bm_type",
                    ValueMember = "bm_type",
                    DisplayMember = "mc_type",
                    HeaderText = "电子秤型号".ToLang(),
                    FlatStyle = FlatStyle.Flat,
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton,
                    DefaultCellStyle = new DataGridViewCellStyle()
                    {
                        Padding = new Padding(0, 5, 0, 5),
                        NullValue = "",
                        Alignment = DataGridViewContentAlignment.MiddleLeft
                    },
                    Width = 100,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                    DisplayIndex = 4,
                    Name = "mc_type1"
                }
            };

            // Hidden columns are passed as one comma-wrapped name string. With _group false and
            // _ccgj true it becomes ",mc_zh1,,xcrj,"; with _group true and _ccgj false it stays
            // empty.
            var _unVisibleColumns = _group ? "" : ",mc_zh1,";

            if (_ccgj)
            {
                _unVisibleColumns += ",xcrj,";
            }

            dgv1.Fill(list, true, _comboBoxs, null, _unVisibleColumns, true);
            // Auto sizing is switched off after binding so the fixed combo widths and the info
            // width below are kept.
            dgv1.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            if (_ccgj)
            {
                dgv1.dgv.Columns["info"].Width = 309;
            }
        }

        /// <summary>
        /// Writes the ini as soon as the box changes, with null when unchecked; Save and the send
        /// handler write the same setting again under the PRODUCT section.
        /// </summary>
        private void TxtAutoSend_CheckedChanged(object sender, EventArgs e)
        {
            ini.SetValue("Product", "AutoSend", txtAutoSend.Value ? "1" : null);
        }

        #region 按钮事件

        /// <summary>
        /// Appends a row without touching the file. The new xh is the largest existing xh plus one,
        /// so rows numbered 1, 2 and 5 give 6, and an empty grid gives 1. The copy holds the same
        /// row objects as the grid, so edits not yet saved survive the rebind.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            var list = new List<Ts_IpAddress>((BindingList<Ts_IpAddress>)dgv1.dgv.DataSource);
            if (list == null)
            {
                list = new List<Ts_IpAddress>();
            }

            var model = list.OrderByDescending(t => t.xh).FirstOrDefault();
            int index = 0;
            if (model != null)
            {
                index = model.xh;
            }

            Ts_IpAddress ipAddress = new Ts_IpAddress()
            {
                check = true,
                xh = index + 1,
                info = "",
                mc_dzc = "",
                bm_dzc = "",
                port = "5001",
                ip = "",
                bm_type = "",
                mc_type = "",
                xcrj = false,
                bm_zh = "",
                mc_zh = "01"
            };
            list.Add(ipAddress);
            Build(list);
        }

        /// <summary>
        /// Deletes checked rows by xh after confirmation, then renumbers and writes the file at
        /// once, without the checks Save runs.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            DataGridView dgv = dgv1.dgv;
            // Commits an open edit so a checkbox just clicked is counted.
            dgv.EndEdit();
            List<int> ids = new List<int>();

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgv.Rows[i].Cells["check"].Value))
                {
                    ids.Add((int)dgv.Rows[i].Cells["xh"].Value);
                }
            }

            if (ids.Count == 0)
            {
                using (Messages msg = new Messages("请选择删除行", true, true))
                {
                    msg.ShowDialog(this);
                }

                return;
            }

            using (Messages msg = new Messages("确定删除吗？", false, false))
            {
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }

            var list = new List<Ts_IpAddress>((BindingList<Ts_IpAddress>)dgv.DataSource);
            if (list == null || list.Count <= 0)
            {
                return;
            }

            // Rows are matched by xh because the indexes shift as rows are removed.
            foreach (int id in ids)
            {
                list.Remove(list.FirstOrDefault(t => t.xh == id));
            }

            // Renumbers the remaining rows from 1 and clears their status text; deleting xh 2 from
            // 1, 2, 3 leaves 1 and 2.
            int index = 0;
            foreach (Ts_IpAddress item in list)
            {
                index += 1;
                item.info = "";
                item.xh = index;
            }

            // Writes the file and then reloads the grid from it, so the grid shows exactly what
            // was written.
            DirUtil.IPConfig.WriteToFile(list.SerializeObject());
            Build(null);
            using (Messages msg = new Messages("删除成功", true, true))
            {
                msg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Asks for confirmation only when the grid already has rows, runs SendBLL.GetConfig on a
        /// worker thread behind a mask, then reloads the grid from DirUtil.IPConfig.
        /// </summary>
        private async void BtnDownload_Click(object sender, EventArgs e)
        {
            DataGridView dgv = dgv1.dgv;
            dgv.EndEdit();
            if (dgv.Rows.Count > 0)
            {
                using (Messages msg = new Messages("下载后将覆盖当前列表数据，是否继续？", false, false))
                {
                    if (msg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            MaskPanel mask = new MaskPanel(this, 30, true, null);
            BaseResult brc = await Task.Run(() => SendBLL.GetConfig());
            mask.Dispose();
            Build(null);

            // The first message of the result is shown whether or not the call succeeded; a
            // fallback text is used only when there is none.
            string error = brc.Message.FirstOrDefault();
            if (string.IsNullOrEmpty(error))
            {
                error = "下载失败".ToLang();
            }

            using (Messages msg = new Messages(error, true, true))
            {
                msg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Save must pass first, so only validated rows and settings are on disk when SetConfig
        /// runs.
        /// </summary>
        private async void BtnUpload_Click(object sender, EventArgs e)
        {
            if (!Save())
            {
                return;
            }

            MaskPanel mask = new MaskPanel(this, 30, true, null);
            BaseResult brc = await Task.Run(() => SendBLL.SetConfig());
            mask.Dispose();

            string error = brc.Message.FirstOrDefault();
            // An empty message is treated as failure; any message is shown with different Messages
            // flags than the failure text.
            if (string.IsNullOrEmpty(error))
            {
                error = "上传失败".ToLang();
                using (Messages msg = new Messages(error, true, true))
                {
                    msg.ShowDialog(this);
                }

                return;
            }

            using (Messages msg = new Messages(error, true, false))
            {
                msg.ShowDialog(this);
            }
        }

        private void BtnAllTrue_Click(object sender, EventArgs e)
        {
            DataGridView dgv = dgv1.dgv;
            // Commits an open edit first so it cannot overwrite the value set below.
            dgv.EndEdit();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells["check"].Value = true;
            }
        }

        private void BtnAllFalse_Click(object sender, EventArgs e)
        {
            DataGridView dgv = dgv1.dgv;
            dgv.EndEdit();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells["check"].Value = false;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Ends the first running process named "Native" on close. Any exception is swallowed so
        /// closing is never blocked.
        /// </summary>
        private void FrmSend_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                var processes = Process.GetProcessesByName("Native").FirstOrDefault();
                if (processes != null)
                {
                    processes.Kill();
                }
            }
            catch
            {

            }

        }


        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (!Save())
            {
                return;
            }

            using (Messages msg = new Messages("保存成功", true, true))
            {
                msg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Validates the grid rows and, when all pass, writes them to DirUtil.IPConfig and the four
        /// PRODUCT settings to the ini. It returns false after showing a message at the first
        /// failing check, or silently on any exception. Checks run per row in order: repeated
        /// non-empty IP, empty-IP count, missing brand code, missing name. After the loop every IP
        /// must pass VerifyUtil.CheckIPValid.
        /// </summary>
        bool Save()
        {
            try
            {
                dgv1.dgv.EndEdit();
                var list = new List<Ts_IpAddress>((BindingList<Ts_IpAddress>)dgv1.dgv.DataSource);
                if (!list.Any())
                {
                    using (Messages msg = new Messages("请配置信息", true, true))
                    {
                        msg.ShowDialog(this);
                    }

                    return false;
                }

                foreach (Ts_IpAddress item in list)
                {
                    // Two rows with the same non-empty IP stop the save on the first of them.
                    if (list.Where(t => t.ip == item.ip && !string.IsNullOrEmpty(item.ip)).Count() > 1)
                    {
                        using (Messages msg = new Messages("IP已存在", true, true))
                        {
                            msg.ShowDialog(this);
                        }

                        return false;
                    }

                    if (list.Where(t => string.IsNullOrEmpty(item.ip)).Count() > 1)
                    {
                        using (Messages msg = new Messages("请输入IP地址", true, true))
                        {
                            msg.ShowDialog(this);
                        }

                        return false;
                    }

                    if (string.IsNullOrEmpty(item.bm_dzc))
                    {
                        using (Messages msg = new Messages("请选择品牌", true, true))
                        {
                            msg.ShowDialog(this);
                        }

                        return false;
                    }

                    if (string.IsNullOrEmpty(item.name))
                    {
                        using (Messages msg = new Messages("填写名称", true, true))
                        {
                            msg.ShowDialog(this);
                        }

                        return false;
                    }
                }

                if (list.FirstOrDefault(t => string.IsNullOrEmpty(t.ip) || !VerifyUtil.CheckIPValid(t.ip)) != null)
                {
                    using (Messages msg = new Messages("地址不合法", true, true))
                    {
                        msg.ShowDialog(this);
                    }

                    return false;
                }
                // Status text from a send is cleared so it is not stored in the file.
                foreach (var item in list)
                {
                    item.info = "";
                }
                DirUtil.IPConfig.WriteToFile(list.SerializeObject());
                ini.SetValue("PRODUCT", "DZCBS", txtBS.Value);
                // A null txtZL value is stored as an empty string, and Shown turns that back into
                // the default "1".
                ini.SetValue("PRODUCT", "DZCZL", txtZL.Value?.ToString() ?? "");
                ini.SetValue("PRODUCT", "AUTOSEND", txtAutoSend.Value ? "1" : null);
                ini.SetValue("PRODUCT", "AUTOSLEEP", txtAutoSleep.Value.ToString());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the product list to the grid's scale rows. It needs at least one checked row, a
        /// scale identifier, a bound grid and a non-empty product list; the first missing one shows
        /// a message and stops.
        /// </summary>
        private async void BtnSend_Click(object sender, EventArgs e)
        {
            var _AclassDKLogPath = DirUtil.DJDir + "aclassdk_log";
            // An existing log directory is emptied by deleting and recreating it; if it does not
            // exist, none is created.
            if (Directory.Exists(_AclassDKLogPath))
            {
                Directory.Delete(_AclassDKLogPath, true);
                Directory.CreateDirectory(_AclassDKLogPath);
            }
            

            DataGridView dgv = dgv1.dgv;
            dgv.EndEdit();
            bool flag = false;
            // Every row's info is cleared, checked or not, so status text from a previous send is
            // not left in the grid.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (dgv.Rows[i].Cells["check"].Value.Equals(true))
                {
                    flag = true;
                }

                dgv.Rows[i].Cells["info"].Value = string.Empty;
            }

            if (!flag)
            {
                using (Messages msg = new Messages("请选择下传项", true, true))
                {
                    msg.ShowDialog(this);
                }

                return;
            }

            // The stored ini value wins over txtBS; the box is read and saved only when the ini
            // has none.
            string bs = ini.GetValue("PRODUCT", "DZCBS");
            if (string.IsNullOrEmpty(bs))
            {
                bs = txtBS.Value;
                if (!string.IsNullOrEmpty(bs))
                {
                    ini.SetValue("PRODUCT", "DZCBS", bs);
                }

                if (string.IsNullOrEmpty(bs))
                {
                    using (Messages msg = new Messages("请填写电子秤标识", true, true))
                    {
                        msg.ShowDialog(this);
                    }

                    return;
                }
            }

            ini.SetValue("PRODUCT", "AUTOSEND", txtAutoSend.Value ? "1" : null);
            ini.SetValue("PRODUCT", "AUTOSLEEP", txtAutoSleep.Value.ToString());

            bool convert = ini.GetValue("REMEMBER", "CONVERTTOKG") == "1";
            Hashtable hashtable = new Hashtable();
            // The grid's own BindingList is passed on, so all rows go to Send and not only the
            // checked ones.
            var ips = dgv.DataSource as BindingList<Ts_IpAddress>;
            if (ips == null)
            {
                using (Messages msg = new Messages("请先配置电子秤信息", true, true))
                {
                    msg.ShowDialog(this);
                }

                return;
            }

            if (_all)
            {
                // Page 0 with a page size of 9999999 asks for every product in one query.
                hashtable.Add(nameof(Pagination.page), "0");
                hashtable.Add(nameof(Pagination.pageSize), "9999999");
                var shopsps = Tb_ShopspBLL.GetItemData(hashtable).Data as List<Tb_Shopsp>;
                if (shopsps == null)
                {
                    using (Messages msg = new Messages("未查询到称重商品", true, true))
                    {
                        msg.ShowDialog(this);
                    }

                    return;
                }

                var sendtj = ini.GetValue("REMEMBER", "SENDTJ") == "1";
                // dj_ls takes dj_tj when SENDTJ is "1" and dj_tj is above 0, otherwise dj_yj,
                // passed through Digit(2). With CONVERTTOKG "1" and flag_czfs 1 it is halved:
                // dj_yj 12.00 with dj_tj 0 gives 12.00, then 6.00.
                foreach (var item in shopsps)
                {
                    item.dj_ls =
                        ((sendtj && item.dj_tj > 0 ? item.dj_tj : item.dj_yj).Digit(2)).Digit(2);
                    item.dj_ls = (convert && item.flag_czfs == 1 
                        ? (item.dj_ls/2).Digit(2) : item.dj_ls).Digit(2);
                }

                _list = shopsps;
            }

            if (_list == null || !_list.Any())
            {
                using (Messages msg = new Messages("请先选择商品", true, true))
                {
                    msg.ShowDialog(this);
                }

                return;
            }

            // The mask covers Main and is disposed in finally, so a failed or thrown send still
            // removes it.
            MaskPanel mask = new MaskPanel(Main, 0, true, "正在下传".ToLang());
            try
            {
                BaseResult br = await Task.Run(() =>
                {
                    // The filter runs on the worker thread and reassigns _list, so later sends
                    // start from the filtered list.
                    _list = _list.Where(t => t.flag_czfs == 1 || t.flag_czfs == 2)
                        .ToList();
                    return SendBLL.Send(_list, ips.ToList(), _group, _zh, dgv);
                });
                var error = br.Message.FirstOrDefault();

                // IsDisposed is checked because the form can close during the await; a failure
                // with no message shows nothing.
                if (!br.Success && !string.IsNullOrEmpty(error) && !IsDisposed)
                {
                    using (Messages msg = new Messages(error, true, true))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                if (!IsDisposed)
                {
                    using (Messages msg = new Messages(ex.Message, true, false))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }
            finally
            {
                mask.Dispose();
            }
        }

        /// <summary>
        /// Maps Ctrl plus the letter in each button caption, and Escape, to the same handlers.
        /// Returning true stops further processing of the key; the async handlers run without being
        /// awaited.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.A | Keys.Control))
            {
                BtnAdd_Click(null, null);
                return true;
            }

            if (keyData == (Keys.D | Keys.Control))
            {
                BtnDelete_Click(null, null);
                return true;
            }

            if (keyData == (Keys.E | Keys.Control))
            {
                BtnDownload_Click(null, null);
                return true;
            }

            if (keyData == (Keys.B | Keys.Control))
            {
                BtnUpload_Click(null, null);
                return true;
            }

            if (keyData == Keys.Escape)
            {
                BtnCancel_Click(null, null);
                return true;
            }

            if (keyData == (Keys.T | Keys.Control))
            {
                BtnAllTrue_Click(null, null);
                return true;
            }

            if (keyData == (Keys.F | Keys.Control))
            {
                BtnAllFalse_Click(null, null);
                return true;
            }

            if (keyData == (Keys.S | Keys.Control))
            {
                BtnSave_Click(null, null);
                return true;
            }

            if (keyData == (Keys.L | Keys.Control))
            {
                BtnSend_Click(null, null);
                return true;
            }

            if (keyData == (Keys.G | Keys.Control))
            {
                BtnGroup_Click(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        /// <summary>
        /// Runs a full send without the grid and returns the outcome instead of showing it. It uses
        /// the IP list from DirUtil.IPConfig and the whole product query with the same price rules
        /// as the send handler. Send gets group false, an empty group code and no grid. The
        /// flag_czfs filter of the send handler is not applied here.
        /// </summary>
        public async Task<BaseResult> FastSend()
        {
            BaseResult br = new BaseResult();

            try
            {
                string bs = ini.GetValue("PRODUCT", "DZCBS");
                if (string.IsNullOrEmpty(bs))
                {
                    bs = txtBS.Value;
                    if (!string.IsNullOrEmpty(bs))
                    {
                        ini.SetValue("PRODUCT", "DZCBS", bs);
                    }

                    if (string.IsNullOrEmpty(bs))
                    {
                        br.Success = false;
                        br.Message.Clear();
                        br.Message.Add("请填写电子秤标识".ToLang());
                        return br;
                    }
                }

                // The list stays empty when the file is missing, which returns the scale-settings
                // message below.
                List<Ts_IpAddress> ips = new List<Ts_IpAddress>();
                if (File.Exists(DirUtil.IPConfig))
                {
                    var text = DirUtil.IPConfig.ReadToFile();
                    ips = text.DeserializeObject<List<Ts_IpAddress>>();
                }

                if (!ips.Any())
                {
                    br.Success = false;
                    br.Message.Clear();
                    br.Message.Add("请先进行秤设置".ToLang());
                    return br;
                }

                var ht = new Hashtable();
                br = await Task.Run(() =>
                {
                    ht.Add(nameof(Pagination.page), "0");
                    ht.Add(nameof(Pagination.pageSize), "9999999");
                    var shopsps = Tb_ShopspBLL.GetItemData(ht).Data as List<Tb_Shopsp>;
                    if (shopsps == null)
                    {
                        br.Success = false;
                        br.Message.Clear();
                        br.Message.Add("未查询到称重商品".ToLang());
                        return br;
                    }

                    bool convert = ini.GetValue("REMEMBER", "CONVERTTOKG") == "1";
                    var sendtj = ini.GetValue("REMEMBER", "SENDTJ") == "1";
                    foreach (var item in shopsps)
                    {
                        item.dj_ls = ((sendtj && item.dj_tj > 0 ? item.dj_tj : item.dj_yj).Digit(2)).Digit(2);
                        item.dj_ls = (convert && item.flag_czfs == 1
                            ? (item.dj_ls / 2).Digit(2) : item.dj_ls).Digit(2);
                    }

                    return SendBLL.Send(shopsps, ips.ToList(), false, "", null);
                });

                // A failure with a message is rebuilt around that first message; any other result
                // from Send is returned unchanged.
                var error = br.Message.FirstOrDefault();

                if (!br.Success && !string.IsNullOrEmpty(error) && !IsDisposed)
                {
                    br.Success = false;
                    br.Message.Clear();
                    br.Message.Add(error);
                    return br;
                }
            }
            catch (Exception ex)
            {
                // When the form is already disposed the exception is dropped and br is returned as
                // it stood.
                if (!IsDisposed)
                {
                    br.Success = false;
                    br.Message.Clear();
                    br.Message.Add(ex.Message);
                    return br;
                }
            }

            return br;
        }

        /// <summary>
        /// Opens FrmGroups from the AutoFac container as a modal dialog; the grid is not rebuilt
        /// afterwards.
        /// </summary>
        private void BtnGroup_Click(object sender, EventArgs e)
        {

            using (var frm = AutoFac.Resolve<FrmGroups>())
            {
                frm.ShowDialog();
            }


        }

        private FrmKeyboardNew frmKeyboard;
        /// <summary>
        /// Toggles the on-screen keyboard. An open FrmKeyboardNew is closed; after the first such
        /// close the method returns, otherwise a new keyboard is opened. Close changes
        /// Application.OpenForms, so the loop is left right after it.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is FrmKeyboardNew)
                {
                    f.Close();
                    if (first)
                    {
                        first = false;
                        break;
                    }
                    return;
                }
            }

            frmKeyboard = new FrmKeyboardNew();
            frmKeyboard.StartPosition = FormStartPosition.Manual;
            // Centers the keyboard horizontally on this form and aligns its bottom edge with the
            // form's bottom: a 1000-pixel form at X 100 with a 600-pixel keyboard gives x = 300.
            var x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            var y = (this.Height - frmKeyboard.Height) + this.Location.Y;
            frmKeyboard.Location = new System.Drawing.Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();

            // This form gives up TopMost so the keyboard can stay in front of it.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
        }
    }
}
