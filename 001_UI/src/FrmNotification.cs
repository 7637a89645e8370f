/*
 * Shows a window with two tabs of notifications: messages (flag_notification 2) and announcements
 * (flag_notification 1), fetched once on load into _list. Load adds an unread-count badge to each
 * tab label, fetches the list, counts unread items with refreshcount and opens a tab through
 * Tab_Click. Tab_Click filters _list into _list_current and has Build draw one row per item into
 * that tab's flow panel. Row buttons and the footer button call yidu, which reports items as read
 * to NotificationBLL and, on success, updates the shared Notification objects, the badges and the
 * row's read marker. The active tab is known only by its label having white text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BLL;
using Model;
using Utility;

namespace UI
{
    public partial class FrmNotification : FormBase
    {
        NotificationBLL notificationbll = new NotificationBLL();
        /// <summary>
        /// Every notification from the server. The items in _list_current are the same objects, so
        /// setting flag_read on one is seen when refreshcount recounts this list.
        /// </summary>
        List<Notification> _list = new List<Notification>();
        /// <summary>
        /// The items shown in the active tab; the footer button marks exactly these as read.
        /// </summary>
        List<Notification> _list_current = new List<Notification>();
        string type = string.Empty;

        string fullPath = string.Empty;

        public FrmNotification()
        {
            InitializeComponent();
        }

        private void FrmNotification_Load(object sender, EventArgs e)
        {
            //btn未读
            Label xiaoxiCount = new Label()
            {
                BackColor = Color.Transparent,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.White,
                Image = global::UI.Properties.Resources.updateCount_Image,
                Location = new System.Drawing.Point(btn_item_xiaoxi.Width - 33, 0),
                Name = "xiaoxiCount",
                Size = new System.Drawing.Size(37, 22),
                TabIndex = 0,
                Text = "0",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Visible = false
            };
            // The badge sits at x = 100 - 33 = 67 on the 100-pixel-wide tab, at its top-right
            // corner. refreshcount finds it by the name xiaoxiCount, so the two names must match.
            btn_item_xiaoxi.Controls.Add(xiaoxiCount);

            Label gonggaoCount = new Label()
            {
                BackColor = Color.Transparent,
                Font = new System.Drawing.Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeMedium, FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.White,
                Image = global::UI.Properties.Resources.updateCount_Image,
                Location = new System.Drawing.Point(btn_item_gonggao.Width - 33, 0),
                Name = "gonggaoCount",
                Size = new System.Drawing.Size(37, 22),
                TabIndex = 0,
                Text = "0",
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Visible = false
            };
            // Same badge for the announcements tab, found later by the name gonggaoCount.
            btn_item_gonggao.Controls.Add(gonggaoCount);

            //list
            this.DoWorkAsync(br =>
            {
                // The first delegate produces the BaseResult handed to the second one, whose Data
                // holds JSON text of a Notification array.
                br = notificationbll.GetNotification("0");
                return br;
            }, delegate (BaseResult br)
            {
                if (br.Success && br.Data != null)
                {
                    _list = JsonConvert.DeserializeObject<List<Notification>>(br.Data.ToString());
                    int count_xiaoxi = 0;
                    int count_gonggao = 0;
                    refreshcount(_list, ref count_xiaoxi, ref count_gonggao);
                    // Opens the messages tab when any message is unread, otherwise announcements;
                    // e.g. 0 unread messages and 3 unread announcements opens announcements.
                    if (count_xiaoxi == 0)
                    {
                        Tab_Click(btn_item_gonggao, null);
                    }
                    else
                    {
                        Tab_Click(btn_item_xiaoxi, null);
                    }
                }
                else
                {
                    // On failure the messages tab still opens, drawing an empty list because _list
                    // is still empty.
                    Tab_Click(btn_item_xiaoxi, null);
                }
            }, true);
        }

        /// <summary>
        /// Counts unread (flag_read 0) items of each kind, writes the counts to the two badges and
        /// hides a badge whose count is 0; e.g. two unread out of five messages shows 2 on the
        /// messages tab. The counts also go back to the caller through the ref parameters. The
        /// badges must already exist, so this can only run after Load has added them.
        /// </summary>
        private void refreshcount(List<Notification> list, ref int count_xiaoxi, ref int count_gonggao)
        {
            Control lbl_xiaoxicount = btn_item_xiaoxi.Controls.Find("xiaoxiCount", false).FirstOrDefault();
            Control lbl_gonggaocount = btn_item_gonggao.Controls.Find("gonggaoCount", false).FirstOrDefault();

            var xiaoxilist = list.Where(a => a.flag_notification == 2).ToList();
            count_xiaoxi = xiaoxilist.Count(a => a.flag_read == 0);
            lbl_xiaoxicount.Text = count_xiaoxi.ToString();
            lbl_xiaoxicount.Visible = count_xiaoxi == 0 ? false : true;

            var gonggaolist = list.Where(a => a.flag_notification == 1).ToList();
            count_gonggao = gonggaolist.Count(a => a.flag_read == 0);
            lbl_gonggaocount.Text = count_gonggao.ToString();
            lbl_gonggaocount.Visible = count_gonggao == 0 ? false : true;
        }

        private void Tab_Click(object sender, EventArgs e)
        {
            // The active tab is the one label with white text, as the designer sets for the
            // messages tab at start. It is reset to a white background and grey text before the
            // clicked tab is highlighted.
            var activeTab = this.tabback.Controls.Find<Label>(false).Where(t => t.ForeColor == Color.White).FirstOrDefault();
            if (activeTab != null)
            {
                activeTab.BackColor = Color.White;
                activeTab.ForeColor = Color.FromArgb(81, 81, 81);
            }

            if (sender is Label)
            {
                Label currentTab = sender as Label;
                currentTab.BackColor = Color.FromArgb(36, 173, 142);
                currentTab.ForeColor = Color.White;

                type = currentTab.Tag.ToString();
                if (currentTab.Name == btn_item_xiaoxi.Name)
                {
                    // Both flow panels sit at the same spot in panel1, so BringToFront decides
                    // which one is visible.
                    fpanel_xiaoxi.BringToFront();

                    // Filters by kind into _list_current, which btnyidu_Click then uses as the set
                    // to mark read.
                    _list_current = _list.Where(a => a.flag_notification == 2).ToList();
                    load(fpanel_xiaoxi, _list_current);
                }
                else if (currentTab.Name == btn_item_gonggao.Name)
                {
                    fpanel_gonggao.BringToFront();

                    _list_current = _list.Where(a => a.flag_notification == 1).ToList();
                    load(fpanel_gonggao, _list_current);
                }
            }
        }

        public void load(FlowLayoutPanel container, List<Notification> list)
        {
            this.Build(container, list);
        }
        private void Build(FlowLayoutPanel container, List<Notification> list)
        {
            // Clears the old rows first, so calling Build again redraws the tab instead of
            // appending to it.
            container.Controls.Clear();
            foreach (var item in list)
            {
                // Each row panel is named by the notification id so that yidu can find it with
                // Controls.Find. The 1-pixel separator added after it is a sibling in the flow
                // panel, not part of the row.
                Panel panel = new Panel()
                {
                    Name = item.id,
                    Size = new System.Drawing.Size(container.Width, 50),
                };
                container.Controls.Add(panel);

                Panel panelLine = new Panel()
                {
                    Size = new Size(container.Width - 20, 1),
                    Margin = new Padding(10, 0, 10, 0),
                    BackColor = Color.FromArgb(228, 228, 228)
                };
                container.Controls.Add(panelLine);

                // Named lbl_read so that yidu can find and restyle it; it is centred vertically at
                // y = (50 - 22) / 2 = 14.
                XLabel btn_read = new XLabel()
                {
                    Name = "lbl_read",
                    Size = new Size(40, 22),
                    _Radius = 8,
                    Text = item.flag_read == 1 ? "已读" : "未读",
                    _BackColor = item.flag_read == 1 ? Color.FromArgb(235, 252, 249) : Color.FromArgb(255, 240, 240),
                    _ForeColor = item.flag_read == 1 ? Color.FromArgb(30, 188, 195) : Color.FromArgb(204, 0, 0),
                    Location = new Point(10, (panel.Height - 22) / 2),
                    Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel)
                };
                panel.Controls.Add(btn_read);

                // Columns run left to right: read marker 10 to 50, title 60 to 510, date 520 to
                // 720, and the details button 730 to 780 at y = (50 - 30) / 2 = 10.
                Label lbl_title = new Label()
                {
                    Size = new Size(450, panel.Height),
                    Location = new Point(btn_read.Right + 10, 0),
                    Font = new Font("微软雅黑", 18, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(0, 0, 0),
                    Text = item.title,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                panel.Controls.Add(lbl_title);

                Label lbl_date = new Label()
                {
                    Size = new Size(200, panel.Height),
                    Location = new Point(lbl_title.Right + 10, 0),
                    Font = new Font("微软雅黑", 18, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(121, 121, 121),
                    Text = item.rq_create,
                    TextAlign = ContentAlignment.MiddleLeft,
                };
                panel.Controls.Add(lbl_date);

                XLabel btn_details = new XLabel()
                {
                    _Radius = 8,
                    _BackColor = Color.FromArgb(30, 180, 152),
                    Size = new Size(50, 30),
                    Location = new Point(lbl_date.Right + 10, (panel.Height - 30) / 2),
                    Font = new Font("微软雅黑", 16, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.White,
                    Text = "查看",
                    Tag = item,
                    TextAlign = ContentAlignment.MiddleCenter,
                };
                btn_details.Click += (_o, _e) =>
                {
                    // The handler reads the notification back from the sender's Tag, which holds
                    // the same object as item.
                    Notification _item = ((Control)_o).Tag as Notification;
                    if (_item != null)
                    {
                        // Announcements open their pos_look_url in the browser and are then marked
                        // read.
                        if (_item.flag_notification == 1)
                        {
                            SystemUtil.OpenBrowserUrl(item.pos_look_url);

                            yidu(_item, false);
                        }
                        else if (_item.flag_notification == 2)
                        {
                            // A message acts only when bm_djlx is WH020 and a bill id is present.
                            // The main window then switches to FrmTj, which loads that bill
                            // through getTjorder, the message is marked read and this window
                            // closes. Any other message does nothing.
                            if (_item.bm_djlx == "WH020" && !string.IsNullOrEmpty(_item.id_bill))
                            {
                                MainController c = new MainController();
                                var tj = c.FrmTj as FrmTj;
                                if (tj != null)
                                {
                                    c.FrmMain.Redirect(c.FrmTj);
                                    tj.getTjorder(item.id_bill);
                                    yidu(_item, false);
                                    this.Close();
                                }
                            }
                        }
                    }
                };
                panel.Controls.Add(btn_details);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the window, and the key is still passed on to the base handler.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Marks one notification read, returning before any request when it is already read. The
        /// request runs through Task.Run so the window stays responsive. The code after await
        /// resumes on the UI thread, which lets it touch controls.
        /// </summary>
        private async void yidu(Notification entity, bool isall)
        {
            if (entity.flag_read == 1)
                return;
            Hashtable ht = new Hashtable()
            {
                { "id_notification",entity.id }
            };
            var br = await Task.Run(() => notificationbll.SetNotifyStateWithRead(ht));

            // A message marked from its own details button stops here after the request, with
            // flag_read, the badges and the row left unchanged. Only the footer button (isall
            // true) updates messages locally.
            if (entity.flag_notification == 2 && !isall)
                return;

            if (br.Success)
            {
                // Setting the flag on the shared object makes the recount below, over the whole
                // _list, leave this item out.
                entity.flag_read = 1;

                int count_xiaoxi = 0;
                int count_gonggao = 0;
                refreshcount(_list, ref count_xiaoxi, ref count_gonggao);

                // Restyles the row only in the tab now showing. The row is found by the
                // notification id and its marker by the name lbl_read set in Build.
                var currentTab = this.tabback.Controls.Find<Label>(false).Where(t => t.ForeColor == Color.White).FirstOrDefault();
                if (currentTab.Name == btn_item_gonggao.Name)
                {
                    Control myitem = fpanel_gonggao.Controls.Find(entity.id, false).FirstOrDefault();
                    if (myitem != null)
                    {
                        var lbl_id_read = myitem.Controls.Find("lbl_read", false).FirstOrDefault() as XLabel;
                        lbl_id_read.Text = "已读";
                        lbl_id_read._BackColor = Color.FromArgb(235, 252, 249);
                        lbl_id_read._ForeColor = Color.FromArgb(30, 188, 195);
                    }
                }
                else if (currentTab.Name == btn_item_xiaoxi.Name)
                {
                    Control myitem = fpanel_xiaoxi.Controls.Find(entity.id, false).FirstOrDefault();
                    if (myitem != null)
                    {
                        var lbl_id_read = myitem.Controls.Find("lbl_read", false).FirstOrDefault() as XLabel;
                        lbl_id_read.Text = "已读";
                        lbl_id_read._BackColor = Color.FromArgb(235, 252, 249);
                        lbl_id_read._ForeColor = Color.FromArgb(30, 188, 195);
                    }
                }
            }
        }

        private void btnyidu_Click(object sender, EventArgs e)
        {
            // Calls yidu for each item of the active tab without waiting for any of them. The
            // requests run side by side, and each one recounts the badges itself when it finishes.
            foreach (var item in _list_current)
            {
                yidu(item, true);
            }
        }
    }
}
