/*
 * Shows the language packs as a table with per-row update, maintain, delete and default controls,
 * and keeps local spreadsheets in step with a service. Loading goes through init, which reads the
 * list in the background, fetches missing spreadsheets, sorts the list and calls Build to redraw
 * every row; update, edit and delete, and the download and add dialogs, all end by calling init
 * again. The default pack is kept in the settings ini under section Remember, key Lang: Build
 * reads it to tick a row and Temp_Click writes it. Each row control's Tag holds the same
 * Ts_Langpack object as the list, so handlers change that shared record.
 */
using BLL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Model;
using MiniExcelLibs;
using Utility;
using System.IO;
using System.Drawing;

namespace UI
{
    public partial class FrmSettingLang : FormBase
    {
        /// <summary>
        /// Folder beside the executable where each pack is kept as a spreadsheet named after its
        /// id, such as Files\5.xlsx; init, Btn_update_Click and Btn_delete_Click all build the path
        /// the same way.
        /// </summary>
        public static String langPackDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files");
        LangPacketBLL _langbll = new LangPacketBLL();
        /// <summary>
        /// Settings file whose Remember/Lang value holds the id of the default pack; it is read by
        /// Build and Btn_delete_Click, and written by Temp_Click.
        /// </summary>
        private IniUtil ini = new Utility.IniUtil(Utility.PublicUtil.SettingIni);
        /// <summary>
        /// Current pack list. init replaces it on every reload, and the row controls built from it
        /// keep references to its items in their Tag.
        /// </summary>
        List<Model.Ts_Langpack> _ts_Langpacks = new List<Model.Ts_Langpack>();
        // Ids of the packs whose automatic download from init is still running.
        HashSet<string> _fetching = new HashSet<string>();
        public FrmSettingLang()
        {
            InitializeComponent();
            this._Radius = 15;
        }

        private void Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The designer wires the form's Load event here, so the table is filled as soon as the
        /// form opens.
        /// </summary>
        private void FrmFunctionCptj_Load(object sender, EventArgs e)
        {
            init();
        }


        private void init()
        {
            // DoWorkAsync takes two delegates: the first does the loading, and the second receives
            // its result and updates the controls.
            this.DoWorkAsync(br =>
            {
                _ts_Langpacks = _langbll.getlist(true);
                return br;
            }, br =>
            {
                // After the list loads, every enabled pack except id "1" that has no local
                // spreadsheet yet is fetched automatically. The update handler is reused by
                // passing a throwaway Control whose Tag carries the pack. Each call runs its own
                // async job, and on success that job calls init again; a pack whose download is
                // still running is not fetched a second time.
                foreach (var a in _ts_Langpacks.Where(a => a.flag_state == 1))
                {
                    var xlsxPath = langPackDir + "\\" + a.id + ".xlsx";
                    if (a.id != "1" && !File.Exists(xlsxPath) && _fetching.Add(a.id))
                    {
                        Control c = new Control();
                        c.Tag = a;
                        Btn_update_Click(c, null);
                    }
                }
                // Sorting happens after the fetch loop, so rows are grouped by flag_type; the
                // fetch loop itself runs in the order the service returned the packs.
                this._ts_Langpacks = _ts_Langpacks.OrderBy(a => a.flag_type).ToList();
                Build(_ts_Langpacks);
            });
        }

        /// <summary>
        /// Rebuilds the whole table from the list: one grey header row, then one row per pack with
        /// cells sized by the width_rate shares in headline. Every call empties the panel first, so
        /// each reload starts from a blank table.
        /// </summary>
        void Build(List<Model.Ts_Langpack> list)
        {
            this.flowLayoutPanel1.RemoveControls();
            // Maps the stored setting to the value a row must match. An empty value or "1" means
            // pack id "1", while "3" or "lang" means the pack whose language is "English". Any
            // other value is taken as a pack id, so a stored "7" ticks the row whose id or
            // language is "7".
            var lang = ini.GetValue("Remember", "Lang");
            var curid = "";
            switch (lang)
            {
                case "":
                case "1":
                    curid = "1";
                    break;
                case "3":
                case "lang":
                    curid = "English";
                    break;
                default: curid = lang; break;
            }
            int controlsHeight = 48;
            int controlsHeader = 47;
            // Twenty pixels are kept back from the panel width, so with the designer's 1011-pixel
            // panel the rows are 991 pixels wide.
            int containerWidth = flowLayoutPanel1.Width - 20;
            var headline = new List<LsTableLine>
            {
                new LsTableLine{ key=LangUtil.GetLanguageText("序"),val="xh",width_rate=5,align=1 ,isshow=true},
                new LsTableLine{ key=LangUtil.GetLanguageText("语言包名称"),val="mc",width_rate=15 ,isshow=true},
                new LsTableLine{ key=LangUtil.GetLanguageText("语言"),val="langtype",width_rate=10 ,isshow=true},
                new LsTableLine{ key=LangUtil.GetLanguageText("状态"),val="flag",width_rate=10,align=1 ,isshow=true},
                new LsTableLine{ key=LangUtil.GetLanguageText("默认语言包"),val="default",width_rate=10,align=1 ,isshow=true},
                new LsTableLine{ key=LangUtil.GetLanguageText("操作"),val="cz",width_rate=20,align=1 ,isshow=true}
            };
            // Only columns with isshow set count toward the total; all six are shown, so the total
            // is 5+15+10+10+10+20 = 70.
            var widthSum = headline.Where(a => a.isshow).Sum(a => a.width_rate);
            FlowLayoutPanel pheader = new FlowLayoutPanel()
            {
                Name = "content",
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 0),
                Size = new Size(containerWidth, controlsHeight),
                Visible = true
            };
            var posWidth = 0;
            foreach (var h in headline)
            {
                // Each share is rounded down, and one pixel is taken off for the right margin.
                // With 991 pixels the index column is 991*5/70-1 = 69, the name column 211, and
                // each of the language, state and default columns 140.
                int lineWidth = (containerWidth) * h.width_rate / widthSum - 1;
                Label hlb = new Label()
                {
                    Name = "head_" + h.val,
                    Margin = new Padding(0, 1, 1, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.FromArgb(242, 242, 242),
                    Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(lineWidth, controlsHeader),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Text = h.key
                };
                // The last column gets whatever width is left over, so rounding losses leave no
                // gap at the right edge. Worked through: 991-(69+211+140+140+140)-6 = 285.
                if (h.val == "cz")
                {
                    hlb.Width = (containerWidth - posWidth - 6);
                }
                pheader.Controls.Add(hlb);
                posWidth += hlb.Width;
            }

            flowLayoutPanel1.Controls.Add(pheader);

            // Row number shown in the index column; it is increased only when that cell is filled.
            int index = 1;
            for (int i = 0; i < list.Count; i++)
            {
                FlowLayoutPanel p = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 0),
                    Size = new Size(containerWidth, controlsHeight),
                    Visible = true
                };
                posWidth = 0;
                foreach (var h in headline)
                {
                    int lineWidth = (containerWidth) * h.width_rate / widthSum - 1;
                    if (h.val == "default")
                    {
                        // Only packs that are enabled and not deleted get a toggle. Other packs
                        // get an empty label of the same width, so the column stays aligned.
                        if (list[i].flag_delete == 0 && list[i].flag_state == 1)
                        {
                            CheckBox temp = new CheckBox();
                            temp.Appearance = Appearance.Button;
                            temp.AutoEllipsis = true;
                            temp.BackgroundImageLayout = ImageLayout.None;
                            // A row is ticked when either its id or its language matches the value
                            // worked out from the ini, so the "3" and "lang" settings tick a row
                            // by its language.
                            temp.Checked = curid == list[i].id || curid == list[i].language;
                            temp.FlatAppearance.BorderColor = Color.FromArgb(242, 242, 242);
                            temp.FlatAppearance.BorderSize = 0;
                            temp.FlatAppearance.CheckedBackColor = Color.FromArgb(242, 242, 242);
                            temp.FlatAppearance.MouseDownBackColor = Color.FromArgb(242, 242, 242);
                            temp.FlatAppearance.MouseOverBackColor = Color.FromArgb(242, 242, 242);
                            temp.BackColor = Color.FromArgb(242, 242, 242);
                            temp.FlatStyle = FlatStyle.Flat;
                            temp.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                            temp.ForeColor = Color.FromArgb(51, 51, 51);
                            // The tick image is chosen here once. After this, Temp_CheckedChanged
                            // swaps it whenever the state changes.
                            temp.Image = temp.Checked ? global::UI.Properties.Resources.check_on : global::UI.Properties.Resources.check_off;
                            temp.ImageAlign = ContentAlignment.MiddleLeft;
                            temp.Location = new Point(213, 0);
                            temp.Name = "body_" + h.val + index;
                            temp.Size = new Size(lineWidth, controlsHeader);
                            temp.Text = "";
                            temp.TextImageRelation = TextImageRelation.ImageBeforeText;
                            temp.UseVisualStyleBackColor = true;
                            // The left padding pushes the image toward the middle of the cell; a
                            // 140-pixel cell gets a padding of 61.
                            temp.Padding = new Padding(lineWidth / 2 - 9, 0, 0, 0);
                            temp.Margin = new Padding(0, 1, 1, 1);
                            temp.Tag = list[i];
                            temp.Visible = list[i].flag_delete == 0 && list[i].flag_state == 1;
                            if (list[i].flag_state == 1)
                            {
                                temp.CheckedChanged += Temp_CheckedChanged;
                                temp.Click += Temp_Click;
                            }
                            p.Controls.Add(temp);
                            posWidth += temp.Width;
                        }
                        else
                        {
                            Label lb = new Label
                            {
                                Size = new Size(lineWidth, controlsHeader),
                                BackColor = Color.FromArgb(242, 242, 242),
                                Margin = new Padding(0, 1, 1, 1),
                                Padding = new Padding(0, 10, 0, 10)
                            };
                            p.Controls.Add(lb);
                            posWidth += lb.Width;
                        }
                    }
                    else if (h.val == "cz")
                    {
                        lineWidth = (containerWidth - posWidth - 6);//滚动条宽度
                        // Each action button is a quarter of the column width, such as 285/4 = 71
                        // pixels, so all three fit alongside the panel's padding.
                        int width = lineWidth / 4;
                        var cz = new FlowLayoutPanel()
                        {
                            Name = "body_" + h.val + index,
                            Margin = new Padding(0, 1, 1, 1),
                            Padding = new Padding(3, 3, 5, 3),
                            BackColor = Color.FromArgb(242, 242, 242),
                            Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(67, 67, 67),
                            Size = new Size(lineWidth, controlsHeader),
                        };
                        // Update is offered for packs with flag_type 1 or higher, except one whose
                        // name is the literal shown. Maintain and delete need flag_type 2 or
                        // higher.
                        var czjia = new XLabel()
                        {
                            Name = "btn_update",
                            Size = new System.Drawing.Size(width, (controlsHeader - 6)),
                            _Radius = 5,
                            _BackColor = Color.FromArgb(30, 180, 152),
                            _ForeColor = Color.White,
                            Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                            TextAlign = ContentAlignment.MiddleCenter,
                            Text = LangUtil.GetLanguageText("更新"),
                            Tag = list[i],
                            Visible = list[i].flag_type >= 1 && list[i].name != "中文"
                        };
                        var czedite = new XLabel
                        {
                            Name = "btn_eidt",
                            Size = new System.Drawing.Size(width, (controlsHeader - 6)),
                            _Radius = 5,
                            _BackColor = Color.FromArgb(30, 180, 152),
                            _ForeColor = Color.White,
                            Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                            TextAlign = ContentAlignment.MiddleCenter,
                            Text = LangUtil.GetLanguageText("维护"),
                            Tag = list[i],
                            Visible = list[i].flag_type >= 2
                        };
                        var czdele = new XLabel
                        {
                            Name = "btn_delete",
                            Size = new System.Drawing.Size(width, (controlsHeader - 6)),
                            _Radius = 5,
                            _BackColor = Color.FromArgb(30, 180, 152),
                            _ForeColor = Color.White,
                            Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                            TextAlign = ContentAlignment.MiddleCenter,
                            Text = LangUtil.GetLanguageText("删除"),
                            Tag = list[i],
                            Visible = list[i].flag_type >= 2

                        };
                        cz.Controls.Add(czjia);
                        cz.Controls.Add(czedite);
                        cz.Controls.Add(czdele);
                        p.Controls.Add(cz);
                        czjia.Click += new System.EventHandler(this.Btn_update_Click);
                        czdele.Click += new System.EventHandler(this.Btn_delete_Click);
                        czedite.Click += new System.EventHandler(this.Btn_eidt_Click);
                    }
                    else if (list[i].flag_type == 2 && h.val == "mc")
                    {
                        var txt = new TextBox()
                        {
                            Name = "body_txt" + h.val + index,
                            Margin = new Padding(0, 0, 0, 0),
                            Padding = new Padding(0, 0, 0, 0),
                            Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(67, 67, 67),
                            Size = new Size(lineWidth - 10, controlsHeader),
                            BackColor = Color.White,
                            BorderStyle = BorderStyle.FixedSingle,
                            Text = list[i].name,
                            Tag = list[i],
                        };
                        txt.Leave += Txt_Leave;
                        // The top padding centres the text box vertically inside the 47-pixel
                        // cell.
                        FlowLayoutPanel plb = new FlowLayoutPanel()
                        {
                            Name = "body_" + h.val + index,
                            Margin = new Padding(0, 1, 1, 1),
                            Padding = new Padding(5, (controlsHeader - txt.Height) / 2, 0, 0),
                            BackColor = Color.FromArgb(242, 242, 242),
                            Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(67, 67, 67),
                            Size = new Size(lineWidth, controlsHeader)
                        };
                        plb.Controls.Add(txt);
                        p.Controls.Add(plb);
                        posWidth += plb.Width;
                    }
                    else
                    {
                        Label lb = new Label
                        {
                            Name = "body_" + h.val + index,
                            Margin = new Padding(0, 1, 1, 1),
                            Padding = new Padding(0, 10, 0, 10),
                            BackColor = Color.FromArgb(242, 242, 242),
                            Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Regular, GraphicsUnit.Pixel),
                            ForeColor = Color.FromArgb(67, 67, 67),
                            Size = new Size(lineWidth, controlsHeader),
                            AutoEllipsis = true,
                            TextAlign = h.align == 0 ? ContentAlignment.MiddleLeft : h.align == 1 ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight,
                        };
                        switch (h.val)
                        {
                            case "xh":
                                lb.Text = (index++).ToString();
                                break;
                            case "mc":
                                lb.Text = list[i].name;
                                break;
                            case "langtype":
                                // A language of "Custom" is shown as its display label. Any other
                                // language value is shown as stored.
                                lb.Text = list[i].language == "Custom" ? "自定义" : list[i].language;
                                break;
                            case "flag":
                                lb.Text = list[i].flag_state == 1 ? LangUtil.GetLanguageText("正常") : LangUtil.GetLanguageText("未启用");
                                break;
                        }
                        p.Controls.Add(lb);
                        posWidth += lb.Width;
                    }
                    flowLayoutPanel1.Controls.Add(p);
                }
            }
        }
        /// <summary>
        /// Downloads one pack, writes its spreadsheet and updates the local record. It is called
        /// from a row's update button and, with a temporary control, from init. The pack is read
        /// from sender's Tag, so sender must carry a Ts_Langpack.
        /// </summary>
        private void Btn_update_Click(object sender, EventArgs e)
        {
            this.DoWorkAsync(br =>
            {
                var tempData = (sender as Control).Tag as Ts_Langpack;
                Hashtable ht = new Hashtable();
                ht.Add("id", tempData.id);
                ht.Add("flag_type", tempData.flag_type);
                // The service result replaces br. Its Data is expected to hold the JSON that is
                // deserialized below.
                br = _langbll.LangGet(ht);
                if (br.Success)
                {
                    //替换本地文件
                    LangpackService_1 tempobj = Utility.JsonConvert.DeserializeObject<LangpackService_1>(br.Data.ToString());
                    // The file is written only if the service reports the pack as enabled. The
                    // local record takes the service's state either way, so a pack the service has
                    // not enabled is no longer fetched again on each reload.
                    tempData.flag_state = tempobj.lang.flag_state;
                    if (tempobj.lang.flag_state == 1)
                    {
                        var xlsxPath = langPackDir + "\\" + tempData.id + ".xlsx";
                        var value = Utility.ReflectUtil.GetData<Lang>(tempobj.langItem);
                        // MiniExcel writes a header row to sheet "Sheet1", works out the format
                        // from the .xlsx extension, and overwrites any existing file because of
                        // the final true.
                        MiniExcel.SaveAs(xlsxPath, value, true, "Sheet1", ExcelType.UNKNOWN, null, true);
                    }
                    _langbll.Update(tempData);
                    var lang = ini.GetValue("Remember", "Lang");
                    // If the updated pack is the active one, the cached texts are dropped so that
                    // LangUtil can load them again.
                    if (lang == tempData.id)
                    {
                        LangUtil.langs = null; //重置语言包
                    }
                }
                return br;
            }, br =>
            {
                // The id is cleared from _fetching whether or not the download worked. A failed
                // download leaves no file and does not change flag_state, so the next init tries
                // it again.
                _fetching.Remove(((sender as Control).Tag as Ts_Langpack).id);
                if (br.Success)
                {
                    using (Messages box = new Messages("更新成功"))
                    {
                        box.ShowDialog(this);
                        // The reload starts only after the message box is closed, because
                        // ShowDialog blocks until then.
                        init();
                    }
                }
                else
                {
                    using (Messages box = new Messages("更新失败" + br.Message?.FirstOrDefault()))
                    {
                        box.ShowDialog(this);
                    }
                }
            });

        }

        /// <summary>
        /// Deletes a pack on the service and then removes its local spreadsheet. It refuses to
        /// delete the pack stored as default and asks for confirmation before doing anything else.
        /// </summary>
        private void Btn_delete_Click(object sender, EventArgs e)
        {
            var curid = ini.GetValue("Remember", "Lang");
            var data = (sender as Control).Tag as Ts_Langpack;
            // This compares the raw ini value with the id, without the mapping that Build applies.
            if (curid == data.id)
            {
                using (Messages box = new Messages("正在使用的语言包不允许删除！"))
                {
                    box.ShowDialog(this);
                }
                return;
            }
            else
            {
                using (Messages box = new Messages("确定要删除语言包吗?", false))
                {
                    if (box.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            // The pack is captured before the background work starts, so the confirmation dialog
            // and the delete call both act on the same record.
            this.DoWorkAsync(br =>
            {
                Hashtable ht = new Hashtable();
                ht.Add("data", data);
                br = _langbll.LangDel(ht);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    using (Messages box = new Messages("删除成功"))
                    {
                        box.ShowDialog(this);
                    }
                    init();
                    // The local file is removed only after the service reports success. If the
                    // delete fails, the spreadsheet stays in place.
                    var xlsxPath = langPackDir + "\\" + data.id + ".xlsx";
                    if (File.Exists(xlsxPath))
                    {
                        File.Delete(xlsxPath);
                    }
                }
                else
                {
                    using (Messages box = new Messages("删除失败" + br.Message?.FirstOrDefault()))
                    {
                        box.ShowDialog(this);
                    }
                }
            });

        }


        /// <summary>
        /// Opens the maintenance form for the row's pack and reloads the table only when that form
        /// returns OK. Any exception is logged by its message only, so the form stays open.
        /// </summary>
        void Btn_eidt_Click(object sender, EventArgs e)
        {
            try
            {
                var data = (sender as Control).Tag as Ts_Langpack;
                using (FrmSettingEditbak box = new FrmSettingEditbak(data))
                {
                    if (box.ShowDialog(this) == DialogResult.OK)
                    {
                        init();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// Makes the clicked toggle the only ticked one and stores its pack as the default. A
        /// CheckBox flips its own state before Click is raised, so clicking the row that is already
        /// ticked first unticks it. The loop below skips it, and the line after ticks it again, so
        /// it still ends up selected.
        /// </summary>
        void Temp_Click(object _o, EventArgs e)
        {
            try
            {
                CheckBox temp = _o as CheckBox;
                var itemcb = flowLayoutPanel1.Controls.Find<CheckBox>(true).Where(a => a.Checked);
                foreach (var i in itemcb)
                {
                    i.Checked = false;
                }
                temp.Checked = true;
                var data = temp.Tag as Ts_Langpack;
                // The new default is saved before the restart question, so it is kept even if the
                // restart is declined and takes effect on the next start.
                ini.SetValue("Remember", "Lang", data.id.ToString());
                using (Messages box = new Messages("切换默认语言包，需重启软件才可生效，确定重启吗?", false))
                {
                    if (box.ShowDialog(this) == DialogResult.OK)
                    {
                        SystemUtil.Restart();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        /// <summary>
        /// Keeps each toggle's image in step with its state, including when Temp_Click unticks the
        /// other rows.
        /// </summary>
        void Temp_CheckedChanged(object _o, EventArgs e)
        {
            CheckBox temp = _o as CheckBox;
            if (temp.Checked)
            {
                temp.Image = UI.Properties.Resources.check_on;
            }
            else
            {
                temp.Image = UI.Properties.Resources.check_off;
            }
        }

        /// <summary>
        /// Saves an edited pack name when the text box loses focus. Nothing is sent if the text
        /// still equals the stored name.
        /// </summary>
        private void Txt_Leave(object _o, EventArgs e)
        {
            var s = _o as Control;
            var obj = s.Tag as Ts_Langpack;
            var name = s.Text;
            if (obj.name == name) { return; }
            this.DoWorkAsync(br =>
            {
                Hashtable ht = new Hashtable();
                // The new name is written onto the shared record before it is sent, so the row's
                // Tag and the list already hold it while the call is running.
                obj.name = name;
                ht.Add("data", obj);
                br = _langbll.LangModifyName(ht);
                return br;
            }, br =>
            {
                if (br.Success)
                {
                    using (Messages box = new Messages("修改名称成功"))
                    {
                        box.ShowDialog(this);
                    }
                }
                else
                {
                    using (Messages box = new Messages("修改名称失败" + br.Message?.FirstOrDefault()))
                    {
                        box.ShowDialog(this);
                    }
                }
            });
        }

        /// <summary>
        /// Highlights the clicked label and the labels beside it. It finds the label that currently
        /// has white text in the panel and resets that one and its siblings to white with dark
        /// text, then colours the sender and its siblings teal.
        /// </summary>
        private void hy_Click(object sender, EventArgs e)
        {
            var seledLabel = flowLayoutPanel1.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == Color.White);
            if (seledLabel != null)
            {
                seledLabel.BackColor = Color.White;
                seledLabel.ForeColor = Color.FromArgb(67, 67, 67);

                var childLabels = seledLabel.Parent.Controls.Find<Label>(false);
                foreach (var item in childLabels)
                {
                    item.BackColor = Color.White;
                    item.ForeColor = Color.FromArgb(67, 67, 67);
                }
            }
            if (sender is Label lbl)
            {
                lbl.BackColor = Color.FromArgb(30, 180, 152);
                lbl.ForeColor = Color.White;

                var childLabels = lbl.Parent.Controls.Find<Label>(false);
                foreach (var item in childLabels)
                {
                    item.BackColor = Color.FromArgb(30, 180, 152);
                    item.ForeColor = Color.White;
                }
            }
        }
        /// <summary>
        /// F1 opens the download dialog and F2 opens the custom pack dialog, the same actions as
        /// the two buttons. The key is still passed on to the base method, and its result is
        /// returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                btn_selectsp_Click(null, null);
            }
            else if (keyData == Keys.F2)
            {
                xLabel1_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            MainController controller = new MainController();
            // The static settings form is replaced with a new instance before FrmSetting is read
            // for the redirect.
            MainController._FrmSetting = new FrmSetting();
            controller.FrmMain.Redirect(controller.FrmSetting);
        }

        /// <summary>
        /// Clicking empty table space moves focus to the panel. When a name box had focus, this
        /// raises its Leave event, and Txt_Leave then saves the new name.
        /// </summary>
        private void flowLayoutPanel1_Click(object sender, EventArgs e)
        {
            flowLayoutPanel1.Focus();
        }

        /// <summary>
        /// Reloads the table only when the download dialog returns OK, so cancelling leaves the
        /// current rows as they are.
        /// </summary>
        private void btn_selectsp_Click(object sender, EventArgs e)
        {
            using (FrmSettingLangDownload box = new FrmSettingLangDownload())
            {
                if (box.ShowDialog(this) == DialogResult.OK)
                {
                    init();
                }
            }

        }

        /// <summary>
        /// Like the download button, this reloads the list only after the add dialog returns OK.
        /// </summary>
        private void xLabel1_Click(object sender, EventArgs e)
        {
            using (FrmSettingLangAdd box = new FrmSettingLangAdd())
            {
                if (box.ShowDialog(this) == DialogResult.OK)
                {
                    init();
                }
            }
        }
    }
}
