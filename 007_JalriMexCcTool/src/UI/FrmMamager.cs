/*
 * Keeps the product list that is sent to electronic scales. The rows are stored as JSON in
 * items_cc.json and split into groups by spzh, and the grid shows one group at a time. Load fills
 * the grid from a list handed in through ApiShopspList, or else from the file's remembered group,
 * and BindData then works out the display and transfer prices. Grid edits reach the file only
 * through Save, which replaces the current group's rows, so export, send, settings and the price
 * checkboxes all call Save, and most also call BtnRefresh, before they work from the file. A
 * background loop started on Shown re-sends the group named by CCGROUP at an interval read from
 * the ini file.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using JalriMex.DBAPI.IBLL;
using JalriMex.DBAPI.Model;
using JalriMex.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.CcTool.UI
{
    public partial class FrmMamager : FrmBase
    {
        #region   ==================  属性  ==================

        /// <summary>
        /// Services supplied from outside the form; Load, refresh and the background loop use them
        /// without null checks, so they must be set before the form loads.
        /// </summary>
        public ITb_ShopspBLL Tb_ShopspBLL { get; set; }
        public IDbUpdateBLL DbUpdateBLL { get; set; }
        public ISettingBLL SettingBLL { get; set; }
        public ISendBLL SendBLL { get; set; }

        /// <summary>
        /// When a caller fills this before Load, the form shows these rows instead of the stored
        /// group, shows the close label, and skips the refresh against the product database.
        /// </summary>
        public List<Tb_Shopsp> ApiShopspList = new List<Tb_Shopsp>();

        #endregion

        /// <summary>
        /// Read by Async on each pass; while true, automatic sending is skipped but the loop keeps
        /// sleeping and polling.
        /// </summary>
        private bool pause;                 //暂停自动传秤
        /// <summary>
        /// Running count of automatic sends, used only in the log line so each pass can be told
        /// apart.
        /// </summary>
        private long countSuccess;          //传秤成功次数

        #region 虚拟键盘

        /// <summary>
        /// Keyboard window opened by keyboard_Click; a new instance is created on each open.
        /// </summary>
        private FrmKeyboardNew frmKeyboard; //初始化虚拟键盘窗体
        /// <summary>
        /// Lets the first click that finds a keyboard already open close it and still open a fresh
        /// one; later clicks that find one open only close it.
        /// </summary>
        private bool first = true;          //是否刚打开项目

        #endregion

        #region   ==================  窗体  ==================
        public FrmMamager()
        {
            InitializeComponent();

            // The close label only becomes visible in API mode, where it disposes the form instead
            // of going through the normal close path.
            lbx_close.Click += (o, e) => this.Dispose();
        }

        #region 窗体事件

        /// <summary>
        /// Order matters: options and groups are read from the ini file before the list is loaded,
        /// because BindData reads the checkboxes and the group box when it computes prices and
        /// assigns spzh.
        /// </summary>
        private void FrmMamager_Load(object sender, EventArgs e)
        {
            //重置网络POS数据原始值
            SetInitNetPosData();

            //自动更新本地数据库          
            DbUpdateBLL.Update(true);

            //最近一次记住的项目
            txtCONVERTTOKG.Checked = ini.GetValue("REMEMBER", "CONVERTTOKG") == "1";
            // For CYVIBEX the promo option defaults to on the first time, before the checkbox reads
            // it below.
            if (string.IsNullOrEmpty(ini.GetValue("REMEMBER", "SENDTJ"))
                && PUtil.TYPE == PTYPE.CYVIBEX)
            {
                ini.SetValue("REMEMBER", "SENDTJ", "1");
            }

            //默认产品不开启特价                          
            if (PUtil.TYPE == PTYPE.DLL)
            {
                if (UIConfig.Theme == Theme.Green)
                {
                    txtSENDPROMOTE.Visible = false;
                }
            }

            txtSENDPROMOTE.Checked = ini.GetValue("REMEMBER", "SENDTJ") == "1";

            //上次导出的路径
            var dic = new Dictionary<string, object>();
            // The key differs in case from the "REMEMBER"/"EXPORTPATH" pair written by
            // BtnFile_Click; both go through the same ini helper.
            string DefaultPath = ini.GetValue("Remember", "ExportPath");
            txtFile.Value = DefaultPath;                              //默认导出PLU地址

            // Fixed choices for the group box; GetList maps rows with an empty spzh to "01", so
            // that group always exists.
            dic.Add("01", "01");
            dic.Add("02", "02");
            dic.Add("03", "03");
            dic.Add("04", "04");
            dic.Add("05", "05");
            dic.Add("06", "06");
            dic.Add("07", "07");
            dic.Add("08", "08");

            txtGroup.Items = dic;
            txtGroup.Value = "01";

            string dzcbs = ini.GetValue("PRODUCT", "DZCBS");
            // Falls back to "22" when no scale marker was saved yet, matching the designer
            // default.
            if (string.IsNullOrEmpty(dzcbs)) dzcbs = "22";
            txtBS.Value = dzcbs;

            var list = new List<Tb_Shopsp>();

            //由API的pw传商品数据进来，如"4_cc的全部商品"
            if (ApiShopspList != null && ApiShopspList.Count > 0)
            {
                lbx_close.Visible = true;
                list = ApiShopspList;
            }
            else
            {
                string group = ini.GetValue("REMEMBER", "SPGROUP");
                if (!string.IsNullOrEmpty(group))
                {
                    txtGroup.Value = group;
                }

                string zh = txtGroup.Value?.ToString() ?? "";
                list = GetList(zh);

                foreach (var m in list)
                {
                    // Every stored row starts checked, so a later delete or send acts on the whole
                    // group until the user unticks rows.
                    m.check = true;
                }
            }

            BindData(list);

            // Compares references, so only a file-loaded list is refreshed; BtnRefresh re-reads
            // prices from the product database and writes the file back.
            if (list.Any() && list != ApiShopspList)
            {
                BtnRefresh();
            }
        }

        private void FrmMamager_Shown(object sender, EventArgs e)
        {
            // The background sender starts only after the form is shown, so Load has already bound
            // the grid and read the group.
            txtKeyword.FocusEx();

            //传秤工具一打开，便进入后台传秤
            AsyncAuto();
        }

        #endregion

        /// <summary>
        /// Prepares rows for display and sending, then replaces the grid contents. xh is renumbered
        /// 1..n in list order. dj_tj is replaced by dj_cx when dj_cx &gt; 0. dj_ls is dj_tj when
        /// the promo box is checked and dj_tj &gt; 0, otherwise dj_yj, and is then doubled for rows
        /// whose flag_czfs is 1 when the convert box is checked. Example: dj_yj 10, dj_tj 8, both
        /// boxes on, flag_czfs 1 gives dj_ls 16; with the promo box off it gives 20.
        /// </summary>
        private void BindData(List<Tb_Shopsp> list)
        {
            var zh = txtGroup.Value?.ToString() ?? "";

            int id = 0;
            foreach (var i in list)
            {
                id++;
                i.xh = id;
                i.dj_hy = i.dj_hy.Digit(2);
                i.dj_ls_old = i.dj_ls_old.Digit(2);

                if (i.dj_cx > 0) i.dj_tj = i.dj_cx;
                i.dj_tj = i.dj_tj.Digit(2);
                i.dj_yj = i.dj_yj.Digit(2);

                i.dj_ls = (txtSENDPROMOTE.Checked && i.dj_tj > 0 ? i.dj_tj : i.dj_yj).Digit(2);
                i.dj_ls = ((txtCONVERTTOKG.Checked && i.flag_czfs == 1) ? i.dj_ls * 2 : i.dj_ls).Digit(2);
                i.mc_czfs = (i.flag_czfs == 1 ? "称重" : i.flag_czfs == 2 ? "计件" : "普通").ToLang();
                i.tare = i.tare.Digit(3);

                i.plu = i.barcode;//秤的PLU全一直为0,为了方便识别将barcode改变为PLU

                // Every bound row is stamped with the currently selected group, so rows brought in
                // from another source move into this group when they are saved.
                i.spzh = zh;
            }

            this.dgv1.dgv.ClearSelection();

            // The comma-bounded string lists the property columns left out of the grid; each name
            // needs a comma on both sides.
            this.dgv1.Fill(list, true, null, null, ",action1,bm_gz,brand,qrcode,bm_gys,bm,barcode,dj_hy,rq_tj_b,rq_tj_e,zjm,cx_time_b,cx_time_e,", true);
            this.dgv1.dgv.Columns["dj_tj"].HeaderText = "特价".ToLang();
            this.dgv1.dgv.Columns["dj_ls"].HeaderText = "传秤价".ToLang();

            this.dgv1.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        #region 按钮事件

        /// <summary>
        /// Searches the rows on screen first. Any row whose mc, barcode or bm contains the key
        /// (case-sensitive), or whose zjm contains it ignoring case, is ticked, and the last match
        /// is selected. Only when nothing matches is the product service queried (first page of
        /// 10), and a single hit is appended to the list. An empty key matches every row that has a
        /// non-null field.
        /// </summary>
        private async void BtnKeyword_Click(object sender, EventArgs e)
        {
            string key = txtKeyword.Value;
            string group = txtGroup.Value?.ToString();

            var dgv = this.dgv1.dgv;
            dgv.EndEdit();//让单元格提交值

            // Nothing to search until BindData has set a BindingList as the data source.
            var bindList = dgv.DataSource as BindingList<Tb_Shopsp>;
            if (bindList == null) return;

            string selectplu = "";
            foreach (var i in bindList)
            {
                if ((i.mc != null && i.mc.Contains(key)) ||
                    (i.barcode != null && i.barcode.Contains(key)) ||
                    (i.bm != null && i.bm.Contains(key)) ||
                    (i.zjm != null && i.zjm.ToLower().Contains(key.ToLower())))
                {
                    // Later matches overwrite earlier ones, so the row selected afterwards is the
                    // last match in list order.
                    selectplu = i.plu;
                    i.check = true;
                }
            }

            var res = bindList.ToList();
            if (string.IsNullOrEmpty(selectplu))
            {
                // The mask covers the form while the query runs on a pool thread, and is removed
                // after the await returns on the UI thread.
                var mask = new MaskPanel(this, 30, true);
                var ht = new Hashtable();
                var req = await Task.Run(() =>
                {
                    ht.Add("compoundquery", key);
                    ht.Add("id_spfl", "");
                    ht.Add("page", "0");
                    ht.Add("id_gsjg", "");
                    ht.Add("pageSize", "10");
                    return Tb_ShopspBLL.GetItemData(ht);
                });
                mask.Dispose();

                var list = req.Data as List<Tb_Shopsp>;

                if (list == null) return;

                //如果查询结果只有一个符合代入添加列表，可以直接保存有选择项
                if (list.Count == 1)
                {
                    Tb_Shopsp m = list.FirstOrDefault();
                    m.spzh = txtGroup.Value?.ToString() ?? "";
                    m.check = true;
                    // barcode is used because BindData copies barcode into plu, so the new row is
                    // found by the selection loop below.
                    selectplu = m.barcode;
                    res.Add(m);
                }
            }

            txtKeyword.SelectAll();
            if (string.IsNullOrEmpty(selectplu))
            {
                using (var msg = new Messages("未查询到此商品", true, true))
                {
                    msg.ShowDialog(this.ParentForm);
                }
                return;
            }
            else
            {
                // Rebinding renumbers and reprices the merged list; the added row is still unsaved
                // until Save runs.
                BindData(res);

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string plu = dgv.Rows[i].Cells["plu"].Value?.ToString() ?? "";

                    if (plu == selectplu)
                    {
                        dgv.Rows[i].Selected = true;
                        dgv.CurrentCell = dgv.Rows[i].Cells[0];
                    }
                }
            }
        }

        /// <summary>
        /// Switching group reloads that group from the file, which drops unsaved grid rows. The
        /// confirmation appears only when the new group has no stored rows and the grid still holds
        /// rows; declining puts the group box back to the group of the first grid row.
        /// </summary>
        private void TxtGroup_TextValueChanged(object sender, EventArgs e)
        {
            string group = txtGroup.Value?.ToString() ?? "";
            var list = GetList(group);

            var dgv = this.dgv1.dgv;
            dgv.EndEdit();//让单元格提交值

            var list1 = dgv.DataSource as BindingList<Tb_Shopsp>;

            if (list == null || list.Count <= 0)
            {
                //如果点击切换组号时，当前项目没有保存，会弹出询问接口提示没有保存确定切换与否
                if (list1.Count > 0)
                {
                    using (var msg = new Messages("当前数据尚未保存，确定切换组号吗？", false, false))
                    {
                        if (msg.ShowDialog(this.ParentForm) != DialogResult.OK)
                        {
                            this.txtGroup.Value = list1.FirstOrDefault()?.spzh;
                            return;
                        }
                    }
                }
            }

            // Remembered for the next Load; this is separate from CCGROUP, which only Save writes
            // and the background sender uses.
            ini.SetValue("REMEMBER", "SPGROUP", group);

            foreach (var m in list)
            {
                m.check = true;
            }

            BindData(list);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // The success message appears only when Save returns true; a failure shows nothing
            // here.
            if (Save())
            {
                using (var msg = new Messages("保存成功", true, true))
                {
                    msg.ShowDialog(this.ParentForm);
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        private bool Save()
        {
            // Any exception, including one from the ini or file writes, turns into false, and
            // callers such as export and send then stop.
            try
            {
                //1、上次导出项目的记录保存
                ini.SetValue("REMEMBER", "CONVERTTOKG", txtCONVERTTOKG.Checked ? "1" : "0");
                ini.SetValue("REMEMBER", "SENDTJ", txtSENDPROMOTE.Checked ? "1" : "0");
                ini.SetValue("PRODUCT", "DZCBS", txtBS.Value);

                string group = txtGroup.Value?.ToString() ?? "";
                if (string.IsNullOrEmpty(group))
                {
                    // An empty group is stored as "01", matching what GetList assigns to rows
                    // without spzh.
                    group = "01";
                }
                // CCGROUP tells the background sender (Async) which group to send, so saving also
                // changes what is auto-sent.
                ini.SetValue("PRODUCT", "CCGROUP", group);

                //2、列表项的修改
                var dgv = this.dgv1.dgv;
                dgv.EndEdit();//让单元格提交值

                var list = dgv.DataSource as BindingList<Tb_Shopsp>;

                if (list == null) return false;

                // Snapshot of the grid rows. These replace every stored row of the current group,
                // so rows removed from the grid disappear from the file here.
                var items = list.ToList();

                foreach (var model in items)
                {
                    model.spzh = group;
                }

                var alllist = GetList();

                // Keeps the other groups' rows unchanged; the filter uses the box value as shown,
                // not the "01" fallback above.
                alllist = alllist.Where(m => m.spzh != (txtGroup.Value?.ToString() ?? "")).ToList();

                alllist.AddRange(items);

                //3、最后写入文件
                SetList(alllist);

                // Rebinding recomputes prices and numbering from the checkbox states at save time.
                BindData(items);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private void BtnFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Text files(*.txt;*.plu)|*.txt;*.plu";
            saveFileDialog.FilterIndex = 0;//默认选择第几个文件类型
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "电子秤导出文件".ToLang();
            // Default name only; the chosen path is shown in the text box and remembered for the
            // next Load.
            saveFileDialog.FileName = "plu.txt";//初始化保存文档名称
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;

            string filePath = saveFileDialog.FileName;

            txtFile.Value = filePath;
            ini.SetValue("REMEMBER", "EXPORTPATH", filePath);
        }

        /// <summary>
        /// Export runs in steps: save the grid, refresh it from the product database, then read the
        /// saved group back. Each checked scale in the IP configuration gets its own export through
        /// a model class chosen by bm_dzc. Each file produced is moved to the chosen path, and
        /// numbered names are used after the first.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            string filePath = txtFile.Value;

            if (string.IsNullOrEmpty(filePath))
            {
                using (var msg = new Messages("请选择导出文件地址", true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }

            //0、保存项目
            this.dgv1.dgv.EndEdit();

            // Export always works from the saved file, so grid edits must persist first.
            if (!Save())
            {
                using (var msg = new Messages("导出失败", true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }

            //1、显示项目
            BtnRefresh();

            // Re-read after BtnRefresh so exported prices reflect the refreshed rows.
            var list = GetList(txtGroup.Value?.ToString() ?? "");

            if (list.Count <= 0)
            {
                using (var msg = new Messages("暂无导出数据", true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }

            var ht = new Hashtable();

            //2、电子秤PLU导出
            var ips = new List<Ts_IpAddress>();

            // The scale list comes from the JSON written by the settings window; without the file,
            // ips stays empty and the user is sent to settings.
            if (File.Exists(DirUtil.IPConfig))
            {
                ips = JsonConvert.DeserializeObject<List<Ts_IpAddress>>(TextUtil.ReadToFile(DirUtil.IPConfig), false);
            }

            if (!ips.Any())
            {
                using (var msg = new Messages("请先进行秤设置", true, true))
                {
                    msg.ShowDialog(this);
                    BtnSetting_Click(sender, e);
                }
                return;
            }
            else if (ips.FirstOrDefault(m => m.check) == null)
            {
                using (var msg = new Messages("请先进行秤设置", true, true))
                {
                    msg.ShowDialog(this);
                    BtnSetting_Click(sender, e);
                }
                return;
            }


            var mask = new MaskPanel(this.Main, 0, false);
            var sb = new StringBuilder();
            int nexport = 0;
            foreach (var m in ips)
            {
                if (m.check)
                {
                    // Creates the scale-specific sender from the model code; a scale whose model
                    // can't be created is reported and skipped.
                    var bll = ReflectUtil.Create<IScaleModelBaseBLL>(m.bm_dzc, "ScaleModel");
                    if (bll == null)
                    {
                        sb.Append("、[" + m.mc_dzc + "]" + "导出失败".ToLang());
                        continue;
                    }
                    ht.Clear();
                    // The "export" flag asks the model to write a file, whose path comes back in
                    // Data, instead of sending to the scale.
                    ht.Add("export", "1");
                    ht.Add("ips", m);
                    ht.Add("items", list.ToList());
                    // An empty handler is attached to MessageChange, so progress messages from the
                    // model are discarded during export.
                    bll.MessageChange += delegate (string message) { };
                    var msg = bll.Send(ht);
                    if (msg.Success)
                    {
                        string exportpath = msg.Data as string;

                        // A returned path equal to the target is neither copied nor reported, and
                        // a failed Send adds nothing to the summary.
                        if (exportpath != null && exportpath != filePath)
                        {
                            string newfilePath = filePath;
                            if (nexport > 0)
                            {
                                // Inserts the counter before the last dot. Example: target
                                // C:\plu.txt gives C:\plu.txt for the first scale, then
                                // C:\plu1.txt and C:\plu2.txt.
                                newfilePath = filePath.Insert(filePath.LastIndexOf('.'), string.Format("{0}", nexport));
                            }
                            nexport++;

                            // Copy then delete, with overwrite on, so an existing file at the
                            // target is replaced and the temporary export is removed.
                            File.Copy(exportpath, newfilePath, true);
                            File.Delete(exportpath);

                            sb.Append("、[" + m.mc_dzc + "]" + "导出成功".ToLang());
                        }
                    }
                }
            }
            mask.Dispose();

            // Each entry starts with "、", so the first character is dropped; with no entries the
            // user sees a generic failure.
            using (var msg = new Messages(sb.Length > 0 ? sb.ToString().Remove(0, 1) : "导出失败".ToLang(), true, false))
            {
                msg.ShowDialog(this);
            }
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            if (BtnRefresh())
            {
                using (var msg = new Messages("刷新成功", true, true))
                {
                    msg.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 刷新商品数据
        /// </summary>
        private bool BtnRefresh()
        {
            string group = txtGroup.Value?.ToString() ?? "";
            var dgv = this.dgv1.dgv;
            dgv.EndEdit();//让单元格提交值

            //读取所有项目
            var alllist = GetList();

            var bindlist = dgv.DataSource as BindingList<Tb_Shopsp>;

            //添加时是当前组项目才有效
            if (bindlist != null && bindlist.Count > 0 && alllist.Count <= 0)
            {
                using (var msg = new Messages("请先保存数据", true, true))
                {
                    msg.ShowDialog(this);
                }
                return false;
            }

            //显示的项目
            var refreshlist = new List<Tb_Shopsp>();

            //重新更新项目
            if (alllist.Any())
            {
                var ht = new Hashtable();
                var ids = new StringBuilder();
                foreach (var i in alllist)
                {
                    // Only the part of the id before the first '_' is sent. Example: ids "12_3"
                    // and "15" become "12,15".
                    ids.Append(",").Append(i.id.Split('_').First());
                }

                if (ids.Length > 0)
                {
                    ids = ids.Remove(0, 1);
                }

                ht.Add("ids", ids.ToString());
                ht.Add("page", "0");
                // The very large page size asks for every listed id in one call.
                ht.Add("pageSize", "9999999");

                //从商品数据库中读取商品
                var list = Tb_ShopspBLL.GetItemData(ht).Data as List<Tb_Shopsp>;

                if (list == null) return false;

                //匹配项目列表
                foreach (var item in alllist)
                {
                    // Matching uses the full id, so a stored row whose id carries a '_' suffix, or
                    // that the service no longer returns, is kept as stored.
                    var refresh = list.FirstOrDefault(t => t.id == item.id);
                    if (refresh == null)
                    {
                        refreshlist.Add(item);
                        continue;
                    }

                    //1、给特定字段赋值
                    var m = refresh.Mapper<Tb_Shopsp, Tb_Shopsp>();
                    // The fresh copy takes its data from the database, but rj, spzh, tare and the
                    // tick state are taken from the stored row so local choices survive a refresh.
                    m.rj = item?.rj;
                    m.spzh = item?.spzh;

                    m.tare = item?.tare; //这两个字段在DLL版本中未使用，手工填写，故刷新时以原值为准
                    m.check = item?.check ?? false; //保持原本是否钩选的状态

                    refreshlist.Add(m);
                }
            }

            //2、只显示当前组项目
            var showlist = refreshlist.Where(t => t.spzh == group).ToList();
            BindData(showlist);

            //3、项目列表Json保存
            SetList(refreshlist);

            //不弹提示，不影响体验
            return true;
        }

        /// <summary>
        /// A price option changes dj_ls for every row, so the grid is saved first (which also
        /// writes the new option to the ini file) and then re-read so BindData reprices from the
        /// file.
        /// </summary>
        private void TxtConvert_CheckedChanged(object sender, EventArgs e)
        {
            this.dgv1.dgv.EndEdit();
            if (!Save())
            {
                using (var msg = new Messages("请先保存数据", true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }

            var list = GetList(txtGroup.Value?.ToString() ?? "");

            BindData(list);
        }

        /// <summary>
        /// Same flow as the convert option: Save stores SENDTJ, and the reload reprices with the
        /// promo rule.
        /// </summary>
        private void TxtSendTj_CheckedChanged(object sender, EventArgs e)
        {
            this.dgv1.dgv.EndEdit();
            if (!Save())
            {
                using (var msg = new Messages("请先保存数据", true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }

            var list = GetList(txtGroup.Value?.ToString() ?? "");

            BindData(list);
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            var dgv = this.dgv1.dgv;
            dgv.EndEdit();//让单元格提交值

            var list = dgv.DataSource as BindingList<Tb_Shopsp>;

            // Only ticked rows are removed; at least one must be ticked.
            if (list.FirstOrDefault(t => t.check) == null)
            {
                using (var msg = new Messages("请勾选移除项", true, true))
                {
                    msg.ShowDialog(this.ParentForm);
                }
                return;
            }

            using (var msg = new Messages("确定移除已选数据吗？".ToLang(), false, false))
            {
                if (msg.ShowDialog(this.ParentForm) != DialogResult.OK) return;
            }

            //1、显示列表
            var resList = list.Where(t => !t.check).ToList();
            // When a database path is configured, its file timestamp is recorded in the ini file
            // under LastWriteTime before the removal.
            string dbPath = ini.GetValue("Product", "Database");
            if (!string.IsNullOrEmpty(dbPath))
            {
                FileInfo file = new FileInfo(dbPath);
                ini.SetValue("Product", "LastWriteTime", file.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            //2、实际列表
            var alllist = GetList();

            // A stored row is removed only when a ticked grid row has the same id and the same
            // spzh, so the same product in another group stays.
            alllist = alllist.Where(t => !list.Any(z => z.check && z.id == t.id && z.spzh == t.spzh)).ToList();

            SetList(alllist);

            // The grid shows the unticked rows, while the file already holds the result of the
            // removal.
            BindData(resList);
        }
        #endregion

        #region 项目文件读写

        /// <summary>
        /// Reads the stored rows, filtered to one group when group is non-empty. A missing file
        /// gives an empty list. Rows without spzh are treated as group "01". Any exception is
        /// swallowed and the list as it stood at that moment is returned.
        /// </summary>
        private List<Tb_Shopsp> GetList(string group = "")
        {
            var list = new List<Tb_Shopsp>();
            try
            {
                string filePath = DirUtil.ItemsDir + "items_cc.json";
                if (!File.Exists(filePath))
                {
                    return list;
                }

                list = JsonConvert.DeserializeObject<List<Tb_Shopsp>>(TextUtil.ReadToFile(filePath), false);

                foreach (var m in list)
                {
                    if (string.IsNullOrEmpty(m.spzh))
                    {
                        m.spzh = "01";
                    }
                }

                if (!string.IsNullOrEmpty(group))
                {
                    list = list.Where(t => t.spzh == group).ToList();
                }
            }
            catch (Exception)
            {
            }
            return list;
        }


        /// <summary>
        /// Replaces the whole file with the given list; errors are swallowed, so callers can't see
        /// a failed write.
        /// </summary>
        private void SetList(List<Tb_Shopsp> list)
        {
            try
            {
                string filePath = DirUtil.ItemsDir + "items_cc.json";
                TextUtil.WriteToFile(filePath, JsonConvert.SerializeObject(list), true);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// The bill window returns products through ValueChanged with the list as sender. They are
        /// merged into the current group's stored rows, or into the grid rows when nothing is
        /// stored: OK appends the products whose id is not present yet, and any other answer
        /// replaces the list with mapped copies. The result is only bound, not saved.
        /// </summary>
        private void BtnYindan_Click(object sender, EventArgs e)
        {
            using (var frmItemBill = AutoFac.Resolve<FrmItemBill>())
            {
                //传入商品
                frmItemBill.ValueChanged += (_o, _e) =>
                {
                    var items = _o as List<Tb_Shopsp>;
                    if (items == null) return;

                    var dgv = this.dgv1.dgv;
                    dgv.EndEdit();//让单元格提交值

                    var list = GetList(txtGroup.Value?.ToString() ?? "");

                    if (!list.Any())
                    {
                        list = (dgv.DataSource as BindingList<Tb_Shopsp>).ToList();
                    }

                    // Snapshot taken before merging so the price step below only touches rows that
                    // were not already listed.
                    var oldList = list.ToList();

                    if (list.Count <= 0)
                    {
                        list = items;
                    }
                    else
                    {
                        using (var msg = new Messages("列表已有商品，是否追加？", false, false, "追加商品", "替换商品"))
                        {
                            if (msg.ShowDialog(this.ParentForm) != DialogResult.OK)
                            {
                                list = items.Mapper<Tb_Shopsp, Tb_Shopsp>();
                            }
                            else
                            {
                                foreach (var model in items)
                                {
                                    if (list.FirstOrDefault(t => t.id == model.id) == null)
                                    {
                                        list.Add(model);
                                    }
                                }
                            }
                        }
                    }

                    //调价单回填商品后，PLU为空，而特价会误传
                    foreach (var m in list.Where(t => !oldList.Contains(t)))
                        m.dj_yj = m.dj_ls;

                    BindData(list);
                };
                frmItemBill.ShowDialog(this.ParentForm);
            }
        }

        /// <summary>
        /// Same append-or-replace merge as the bill import, but selected products keep their own
        /// prices and a replace uses the returned list directly.
        /// </summary>
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            using (var frmSelect = AutoFac.Resolve<FrmSelect>())
            {
                frmSelect.ReutrnModel += delegate (List<Tb_Shopsp> list)
                {
                    var dgv = this.dgv1.dgv;
                    dgv.EndEdit();//让单元格提交值

                    var gloList = GetList(txtGroup.Value?.ToString() ?? "");

                    if (gloList == null || !gloList.Any())
                    {
                        gloList = (dgv.DataSource as BindingList<Tb_Shopsp>).ToList();
                    }

                    if (gloList == null || gloList.Count <= 0)
                    {
                        gloList = list;
                    }
                    else
                    {
                        using (var msg = new Messages("列表已有商品，是否追加？", false, false, "追加商品", "替换商品"))
                        {
                            if (msg.ShowDialog(this.ParentForm) != DialogResult.OK)
                            {
                                gloList = list;
                            }
                            else
                            {
                                foreach (var model in list)
                                {
                                    if (gloList.FirstOrDefault(t => t.id == model.id) == null)
                                    {
                                        gloList.Add(model);
                                    }
                                }
                            }
                        }
                    }

                    BindData(gloList);
                };
                frmSelect.ShowDialog(this.ParentForm);
            }
        }

        /// <summary>
        /// Numbers the rj cell 1..n in the current display order; the values reach the file only on
        /// the next Save.
        /// </summary>
        private void BtnRJ_Click(object sender, EventArgs e)
        {
            var dgv = this.dgv1.dgv;

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv.Rows[i].Cells["rj"].Value = i + 1;
            }
        }

        private void BtnSetting_Click(object sender, EventArgs e)
        {
            // GetSendList saves and refreshes first, so the settings window receives the stored
            // rows of all groups.
            var items = GetSendList();

            using (var frmSend = AutoFac.Resolve<FrmSend>())
            {
                frmSend._group = true;
                frmSend._list = items;

                frmSend.ShowDialog(this.ParentForm);
            }
        }

        //体验优化-产品管理-管理-快捷键
        //产品管理页面管理快捷键：
        //● 商品组号查询 Enter
        //● 刷新 Ctrl+R
        //● 选择商品 Ctrl+F
        //● 秤设置 Ctrl+M
        //● 移除商品 Ctrl+D
        //● 重写热键 Ctrl+Q
        //● 引单 Ctrl+P
        //● 引入新品 Ctrl+G
        //● 保存 Ctrl+S
        //● 导出 Ctrl+E
        //● 下传 Ctrl+L
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is taken at form level whatever control has focus, so it always runs the
            // keyword search and is not passed on.
            if (keyData == Keys.Enter)
            {
                this.BtnKeyword_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.M | Keys.Control))
            {
                this.BtnSetting_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.R | Keys.Control))
            {
                this.BtnRefresh_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.F | Keys.Control))
            {
                this.BtnSelect_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.D | Keys.Control))
            {
                this.BtnDelete_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.Q | Keys.Control))
            {
                this.BtnRJ_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.P | Keys.Control))
            {
                this.BtnYindan_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.G | Keys.Control))
            {
                this.BtnYrxp_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                this.BtnSave_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.E | Keys.Control))
            {
                this.BtnExport_Click(null, null);
                return true;
            }
            else if (keyData == (Keys.L | Keys.Control))
            {
                this.BtnSend_Click(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Saves and refreshes, then returns every stored row. The condition is true for each row,
        /// so rows of all groups are included, not only the current one. A failed Save returns an
        /// empty list.
        /// </summary>
        private List<Tb_Shopsp> GetSendList()
        {
            //先存值到文件里
            var list = new List<Tb_Shopsp>();
            if (!Save())
            {
                return list;
            }

            BtnRefresh();

            string zh = txtGroup.Value?.ToString() ?? "";
            var alllist = GetList();
            foreach (var m in alllist)
            {
                if (m.spzh != zh || m.spzh == zh)
                {
                    list.Add(m);
                }
            }
            return list;
        }

        /// <summary>
        /// 打开下传窗体
        /// </summary>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            var zh = txtGroup.Value?.ToString() ?? "";
            var list = GetSendList();

            // Sending needs at least one stored row in the current group, even though the list
            // holds every group.
            if (!list.Any() || list.FirstOrDefault(t => t.spzh == zh) == null)
            {
                using (var msg = new Messages("请先选择商品", true, true))
                {
                    msg.ShowDialog(this);
                }
                return;
            }

            using (var frmSend = AutoFac.Resolve<FrmSend>())
            {
                frmSend._group = true;
                frmSend._list = list;
                // _zh tells the send window which group is current, alongside the full list.
                frmSend._zh = zh;
                frmSend.ShowDialog(this.ParentForm);
            }
        }

        /// <summary>
        /// 封装方法：由其他界面进行下传
        /// </summary>
        /// <param name="list"></param>
        public void Send(IList<Tb_Shopsp> list)
        {
            using (var frmSend = AutoFac.Resolve<FrmSend>())
            {
                bool convert = ini.GetValue("REMEMBER", "CONVERTTOKG") == "1";
                bool sendTj = ini.GetValue("REMEMBER", "SENDTJ") == "1";

                foreach (var i in list)
                {
                    i.dj_ls = (sendTj && i.dj_tj > 0 ? i.dj_tj : i.dj_yj).Digit(2);
                    i.dj_ls = ((convert && i.flag_czfs == 1) ? i.dj_ls * 2 : i.dj_ls).Digit(2);
                }

                Log.Info("调价传秤商品=>" + JsonConvert.SerializeObject(list));

                // The send window gets a new list object, but the rows are the caller's, already
                // repriced in place.
                frmSend._list = list.ToList();
                frmSend.ShowDialog(this.ParentForm);
            }
        }

        #endregion

        #region 后台自动传秤

        //后台线程循环传秤（同一时刻有且仅有一个线程）
        //1、后台自动线程一直在挂着
        public void AsyncAuto()
        {
            // The loop runs until the form is disposed and runs on a thread-pool thread. Each call
            // to Async sleeps at least one minute.
            Task.Run(() =>
            {
                while (!this.IsDisposed)
                {
                    Async();
                }
            });
        }

        /// <summary>
        /// One pass of the auto-send loop. It sends the CCGROUP group only when AUTOSEND is "1" and
        /// not paused. The finally block always sleeps one minute, so the total wait is AUTOSLEEP
        /// minutes when AUTOSLEEP is above 1 (5 gives 4 + 1), and one minute when AUTOSLEEP is
        /// missing, unparsable or at most 1. Exceptions are logged and the loop continues.
        /// </summary>
        private void Async()
        {
            try
            {
                if (countSuccess > long.MaxValue) countSuccess = 0;

                if (!pause && ini.GetValue("PRODUCT", "AUTOSEND") == "1")
                {
                    //1、拿到商品
                    string currGroup = ini.GetValue("PRODUCT", "CCGROUP");
                    var list = GetList(currGroup);
                    // An empty group skips the send; the finally block still waits a minute.
                    if (!list.Any())
                    {
                        return;
                    }

                    //2、传秤
                    var bllres = SendBLL.Send(list, null, true, currGroup, null);

                    countSuccess++;
                    // Only the first message of the result is logged, and the counter rises
                    // whatever the send returned.
                    Log.Info(string.Format("第{0}次自动传秤：{1}", countSuccess, bllres?.Message?.FirstOrDefault()));

                    //3、间隔时间为N分钟
                    int sleep;
                    int.TryParse(ini.GetValue("PRODUCT", "AUTOSLEEP"), out sleep);
                    if (sleep > 1)
                    {
                        Thread.Sleep((sleep - 1) * 1000 * 60);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
            finally
            {
                Thread.Sleep(60 * 1000);
            }
        }
        #endregion

        //体验优化-产品管理-引入新品
        //● 引入新品  [产品]-[管理]-[引入新品] 点击[引入新品]按键，弹出“新品导入”窗体。新品导入界面操作流程同检查商品，只是新品导入做新品扫描处理。
        private void BtnYrxp_Click(object sender, EventArgs e)
        {
            using (var frmItemNew = AutoFac.Resolve<FrmItemNew>())
            {
                //传入商品
                frmItemNew.ValueChanged += (_o, _e) =>
                {
                    var items = _o as List<Tb_Shopsp>;
                    if (items == null) return;

                    var dgv = this.dgv1.dgv;
                    dgv.EndEdit();//让单元格提交值

                    var list = GetList(txtGroup.Value?.ToString() ?? "");

                    if (!list.Any())
                    {
                        list = (dgv.DataSource as BindingList<Tb_Shopsp>).ToList();
                    }

                    var oldList = list.ToList();

                    if (list.Count <= 0)
                    {
                        list = items;
                    }
                    else
                    {
                        using (var msg = new Messages("列表已有商品，是否追加？", false, false, "追加商品", "替换商品"))
                        {
                            if (msg.ShowDialog(this.ParentForm) != DialogResult.OK)
                            {
                                list = items.Mapper<Tb_Shopsp, Tb_Shopsp>();
                            }
                            else
                            {
                                foreach (var model in items)
                                {
                                    if (list.FirstOrDefault(t => t.id == model.id) == null)
                                    {
                                        list.Add(model);
                                    }
                                }
                            }
                        }
                    }

                    //调价单回填商品后，PLU为空，而特价会误传
                    foreach (var m in list.Where(t => !oldList.Contains(t)))
                        m.dj_yj = m.dj_ls;

                    BindData(list);
                };
                frmItemNew.ShowDialog(this.ParentForm);
            }
        }

        #region 特殊处理

        /// <summary>
        /// Only the Green theme on the DLL product type resets the network POS data; Load calls
        /// this first.
        /// </summary>
        private void SetInitNetPosData()
        {
            if (UIConfig.Theme == Theme.Green && PUtil.TYPE == PTYPE.DLL)
            {
                SettingBLL.SetNetPosInitData();
            }
        }

        #endregion


        #region 虚拟键盘事件
        /// <summary>
        /// 调用轻量化键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void keyboard_Click(object sender, EventArgs e)
        {
            txtKeyword.FocusEx();

            // Acts as a toggle: an open keyboard is closed and the method returns, except the
            // first time, when it falls through and opens a new one.
            foreach (Form form in Application.OpenForms)
            {
                if (form is FrmKeyboardNew)
                {
                    form.Close();
                    if (first == false)
                        return;
                    first = false;
                    break;
                }

            }
            frmKeyboard = new FrmKeyboardNew();

            frmKeyboard.StartPosition = FormStartPosition.Manual; //窗体的位置由Location属性决定 

            // Centres the keyboard horizontally over this form and aligns its bottom with the
            // form's bottom edge. Example: form 1366 wide at X 0 and keyboard 800 wide gives X
            // 283.
            int width = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            int height = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(width, height); //指定窗体显示的位置

            frmKeyboard.KeyboardStyle(false);

            frmKeyboard.Show();

            // The form drops TopMost so the keyboard, set TopMost next, stays above it.
            this.TopMost = false;//取消置顶

            frmKeyboard.TopMost = true;//设置虚拟键盘一直置顶


            txtKeyword.FocusEx();

        }
        #endregion
    }
}
