/*
 * Lets the user pick language packs from a server list and download them. Loading the form selects
 * the enterprise tab. That tab fetches the remote pack list in the background, caches it and shows
 * one checkable card for each pack not already in the local list read in the constructor. Clicking
 * a card or any label on it toggles the card's checkbox, whose Tag carries the pack. Saving
 * gathers the checked packs from both flow panels, requests each one, writes enabled packs to a
 * spreadsheet and records each fetched pack locally.
 */
using BLL;
using Model;
using Utility;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using UI.Properties;
using MiniExcelLibs;

namespace UI
{
    public partial class FrmSettingLangDownload : FormBase
    {
        /// <summary>
        /// Data access for language packs: the local list, the remote page query, the single-pack
        /// fetch and the local add.
        /// </summary>
        LangPacketBLL _langbll = new LangPacketBLL();

        /// <summary>
        /// Packs already held locally; Build hides any remote pack whose id appears here, so these
        /// packs never show as cards.
        /// </summary>
        private List<Ts_Langpack> _ts_Langpacks;
        /// <summary>
        ///企业语言包
        /// </summary>
        private List<Ts_Langpack> _ts_Langpacks_qy;
        /// <summary>
        ///系统语言包
        /// </summary>
        private List<Ts_Langpack> _ts_Langpacks_xt;

        public FrmSettingLangDownload()
        {
            InitializeComponent();
            // Read once per form instance and not refreshed after a save within the same form.
            _ts_Langpacks = _langbll.getlist(true);
        }

        /// <summary>
        /// Shared by both tab labels, the Load handler and the search button. The tab is chosen by
        /// comparing sender with btnOn, so any other sender, btnOff included, takes the second
        /// branch.
        /// </summary>
        private void TabType_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnOn))
            {
                btnOn.BackColor = Color.FromArgb(30, 180, 152);
                btnOn.ForeColor = Color.White;
                btnOff.BackColor = Color.White;
                btnOff.ForeColor = Color.FromArgb(107, 107, 107);
                flp_qy.Visible = true;
                flp_xt.Visible = false;

                // The first delegate produces the result object that the second delegate receives
                // and uses to update the controls.
                this.DoWorkAsync(br =>
                {
                    br.Success = true;
                   
                    // The remote list is requested only when nothing is cached, so returning to
                    // this tab reuses the earlier data until btnSearch_Click clears it.
                    if (_ts_Langpacks_qy == null || _ts_Langpacks_qy.Count() == 0)
                    {
                        Hashtable http = new Hashtable();
                        http.Add("flag_type", "2");
                        // The keyword is read here, before the completion step empties the box, so
                        // a search term applies to exactly one fetch.
                        http.Add("keyword", txtSearch.Text.Trim());
                        // br is replaced by the service result, so a failed request reaches the
                        // completion step with its Message.
                        br = _langbll.LangGetPageList(http);
                        if (br.Success)
                        {
                            // The response's Data is JSON text; its Data list becomes the cache.
                            LangpackService res = JsonConvert.DeserializeObject<LangpackService>(br.Data.ToString());
                            _ts_Langpacks_qy = res.Data;
                        }
                    }
                    return br;
                }, br =>
                {
                    // Clears the keyword after every fetch attempt, successful or not;
                    // txtSearch_TextChanged then shows the placeholder label again.
                    txtSearch.Text = "";
                    if (!br.Success)
                    {
                        // Only the first message entry is shown; a null Message leaves just the
                        // prefix.
                        using (Messages msg = new Messages("获取语言包失败:" + br.Message?.FirstOrDefault(), true))
                        {
                            msg.ShowDialog(this);
                        }
                    }
                    else
                    {
                        // Runs even when the cache was reused, so each visit redraws the cards
                        // with every box unchecked.
                        Build(flp_qy, _ts_Langpacks_qy);
                    }
                }, true);
            }
            else
            {
                // This branch only restyles the tabs and swaps which panel is visible; it makes no
                // request and does not call Build.
                btnOff.BackColor = Color.FromArgb(30, 180, 152);
                btnOff.ForeColor = Color.White;
                btnOn.BackColor = Color.White;
                btnOn.ForeColor = Color.FromArgb(107, 107, 107);
                flp_qy.Visible = false;
                flp_xt.Visible = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            List<Ts_Langpack> list = new List<Ts_Langpack>();
            // Each checked box's Tag is the pack that Build put there. Both panels are scanned, so
            // selections on the hidden tab are included.
            flp_qy.Controls.Find<CheckBox>(true).Where(a => a.Checked).Foreach(a => list.Add(a.Tag as Ts_Langpack));
            flp_xt.Controls.Find<CheckBox>(true).Where(a => a.Checked).Foreach(a => list.Add(a.Tag as Ts_Langpack));

            using (Messages msg = new Messages("确定要下载勾选的语言包吗?", false))
            {
                // Any result other than OK cancels before any request is sent.
                if (msg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            this.DoWorkAsync(br =>
            {
                // Packs are fetched one at a time and a failed request does not stop the loop. br
                // ends up holding only the last item's result, and that result alone decides the
                // message shown.
                foreach (var item in list)
                {
                    Hashtable http = new Hashtable();
                    http.Add("id", item.id);
                    http.Add("flag_type", item.flag_type);
                    br = _langbll.LangGet(http);
                    if (br.Success)
                    {
                        LangpackService_1 res = JsonConvert.DeserializeObject<LangpackService_1>(br.Data.ToString());
                        // Only packs with flag_state 1 are written to disk; a pack with any other
                        // state is still added to the local list below.
                        if (res.lang.flag_state == 1)
                        {
                            //生成文件
                            string fileName = FrmSettingLang.langPackDir + "\\" + item.id + ".xlsx";
                            // Turns the item rows into Lang records for the sheet; for example, a
                            // pack with id 12 is saved as langPackDir\12.xlsx.
                            var DataList = ReflectUtil.GetData<Lang>(res.langItem);
                            // overwriteFile lets a pack with the same id replace an earlier
                            // spreadsheet under langPackDir.
                            MiniExcel.SaveAs(fileName, DataList, true, overwriteFile: true);
                        }

                        // Runs after every successful fetch, whatever the pack's flag_state.
                        _langbll.Add(item);
                    }
                }

                return br;
            }, br =>
            {
                // Only a successful download closes the dialog with OK; either outcome is shown
                // to the user first.
                if (br.Success)
                {
                    // The message is closed first, then DialogResult is set to OK, which closes
                    // this form with that result for the caller.
                    using (Messages msg = new Messages("下载成功", true))
                    {
                        msg.ShowDialog(this);
                        DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    // The prefix and the message are joined without a separator.
                    using (Messages msg = new Messages("下载失败" + br.Message?.FirstOrDefault(), true))
                    {
                        msg.ShowDialog(this);
                    }
                }
            }, true);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult to OK.
            Close();
        }

        private void FrmSettingLangDownload_Load(object sender, EventArgs e)
        {
            // Opens on the enterprise tab, which triggers the first fetch.
            TabType_Click(btnOn, null);
        }

        /// <summary>
        /// Creates one 145x170 card per pack; each child control's position is derived from these
        /// two sizes.
        /// </summary>
        void Build(FlowLayoutPanel panel, List<Ts_Langpack> list)
        {
            // Removes earlier cards so that repeated fetches do not stack duplicates.
            FrmBaseExtension.RemoveControls(panel);
            int width = 145, height = 170;
            Color color = Color.FromArgb(247, 253, 251);
            for (int i = 0; i < list.Count; i++)
            {
                Ts_Langpack item = list[i];
                // Packs whose id is in the local list are skipped, so some indexes i produce no
                // card.
                if (!_ts_Langpacks.Any(a => a.id == item.id))
                {
                    //全部
                    var con = new Panel()
                    {
                        Name = "content",
                        BackColor = Color.White,
                        Margin = new Padding(20, 20, 20, 20),
                        Location = new Point(0, 0),
                        Size = new Size(width, height),
                        Visible = true,
                        Tag = item,
                    };

                    CheckBox check = new CheckBox();
                    check.Name = "check";
                    // x = 145 - 35 = 110, so the 30-pixel box spans x 110 to 140 near the top
                    // right corner.
                    check.Location = new Point(width - 35, 5);
                    check.BackColor = color;
                    check.Size = new Size(30, 30);
                    // Drawn as a flat button; the handler below swaps its image so it looks like a
                    // custom tick box.
                    check.Appearance = Appearance.Button;
                    check.AutoEllipsis = true;
                    check.BackgroundImageLayout = ImageLayout.None;
                    check.Checked = false;
                    check.FlatAppearance.BorderColor = Color.White;
                    check.FlatAppearance.BorderSize = 0;
                    check.FlatAppearance.CheckedBackColor = Color.White;
                    check.FlatAppearance.MouseDownBackColor = Color.White;
                    check.FlatAppearance.MouseOverBackColor = Color.White;
                    check.FlatStyle = FlatStyle.Flat;
                    check.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
                    check.ForeColor = Color.FromArgb(51, 51, 51);
                    // Always resolves to check_off, because Checked was set to false just above.
                    check.Image = check.Checked ? Resources.check_on : Resources.check_off;
                    check.ImageAlign = ContentAlignment.MiddleRight;
                    check.Text = "";
                    // The same pack goes on the card and on each label, but btnSave_Click reads it
                    // only from checked boxes.
                    check.Tag = item;
                    check.TextImageRelation = TextImageRelation.ImageBeforeText;
                    check.UseVisualStyleBackColor = true;
                    check.CheckedChanged += (_o, _e) =>
                    {
                        var btn = _o as CheckBox;
                        if (btn.Checked)
                        {
                            btn.Image = Resources.check_on;
                        }
                        else
                        {
                            btn.Image = Resources.check_off;
                        }
                    };

                    Label lblImg = new Label()
                    {
                        Name = "img",
                        Location = new Point(0, 35),
                        BackColor = color,
                        Image = Resources.icon_file,
                        Size = new Size(width, 50),
                        Tag = item,
                        Text = "Lang",
                        Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                        ForeColor = Color.White,
                        TextAlign = ContentAlignment.MiddleCenter
                    };

                    Label lblMc = new Label()
                    {
                        Name = "mc",
                        Location = new Point(10, height - 25 - 5 - 30 - 5),
                        BackColor = color,
                        Font = new Font(PublicUtil.DefaultFontName, 16, FontStyle.Bold, GraphicsUnit.Pixel),
                        ForeColor = Color.FromArgb(67, 67, 67),
                        Size = new Size(width - 10, 30),
                        AutoEllipsis = true,
                        TextAlign = ContentAlignment.BottomLeft,
                        Text = item.name,
                        Tag = item,
                    };

                    Label lblRemark = new Label()
                    {
                        Name = "flag_type",
                        Location = new Point(10, height - 25 - 5),
                        BackColor = color,
                        Font = new Font(PublicUtil.DefaultFontName, 14F, FontStyle.Regular, GraphicsUnit.Pixel),
                        Size = new Size(width - 10, 25),
                        AutoEllipsis = true,
                        TextAlign = ContentAlignment.BottomLeft,
                        Text = item.flag_state == 1 ? "启用" : "未启用",
                        ForeColor = item.flag_state == 1 ? Color.FromArgb(30, 180, 152) : Color.FromArgb(155, 156, 155),
                        Tag = item,
                    };

                    con.Controls.Add(check);
                    con.Controls.Add(lblImg);
                    con.Controls.Add(lblMc);
                    con.Controls.Add(lblRemark);
                    panel.Controls.Add(con);

                    // Clicks on the card and on its three labels all go to itemClick, so the whole
                    // card toggles selection; the checkbox toggles itself.
                    lblImg.Click += new EventHandler(itemClick);
                    lblMc.Click += new EventHandler(itemClick);
                    lblRemark.Click += new EventHandler(itemClick);
                    con.Click += new EventHandler(itemClick);
                }
            }
        }

        private void itemClick(object o, EventArgs e)
        {
            var control = o as Control;
            // A click on the card searches the card's own controls; a click on a label searches
            // its Parent, which is the card.
            if (control is Panel)
            {
                var check = control.Controls.Find<CheckBox>(false)?.FirstOrDefault();
                if (check != null)
                {
                    // Setting Checked raises CheckedChanged, which swaps the tick image.
                    check.Checked = !check.Checked;
                }
            }
            else
            {
                var check = control.Parent.Controls.Find<CheckBox>(false)?.FirstOrDefault();
                if (check != null)
                {
                    check.Checked = !check.Checked;
                }
            }
        }

        /// <summary>
        /// Esc closes the form and Enter starts the download as if the download button were
        /// clicked; the key is still passed on to the base, whose return value is used.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }
            else if (keyData == Keys.Enter)
            {
                // The null arguments are fine because btnSave_Click uses neither sender nor e.
                btnSave_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
        }

        private void lblSearch_Click(object sender, EventArgs e)
        {
            txtSearch.Focus();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // The placeholder label shows only while the box is empty.
            lblSearch.Visible = txtSearch.Text.Length > 0 ? false : true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Clears the cache of the visible tab and reruns the tab handler, so the next fetch
            // uses the current keyword.
            if (flp_qy.Visible)
            {
                _ts_Langpacks_qy = null;
                TabType_Click(btnOn, null);
            }
            else
            {
                _ts_Langpacks_xt = null;
                TabType_Click(btnOff, null);
            }
        }
    }
}
