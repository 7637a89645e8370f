/*
 * Shows a list of member records as clickable rows and hands the chosen member back to the caller.
 * The constructor takes the list and can move entries whose credentialno equals the search value
 * to the top. On Load, Buildspfl adds a header row and one row panel per entry, then selects the
 * first row. hy_Click, the arrow keys and Enter all work through shared state: the highlighted row
 * panel (_select_panel) and its record (baseinfo). Submitting fetches the full Member in the
 * background, stores it in the public member field, and closes the form with DialogResult.OK.
 */
#region

using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Model;
using UI.Properties;
using Utility;
using Utility.Common;
using Messages = Utility.Messages;

#endregion

namespace UI
{
    public partial class FrmMemberSelect : FormBase
    {
        /// <summary>
        /// Set only after a successful submit. Callers should read it only when ShowDialog returned
        /// DialogResult.OK.
        /// </summary>
        public Member member;

        public FrmMemberSelect(List<Baseinfo> listmember, string searchval)
        {
            InitializeComponent();
            _listmember = listmember;
            _Radius = 15;
            _searchval = searchval;
            // Reordering happens only when the search value is exactly four characters long.
            // Otherwise the list keeps its given order.
            if (_searchval.Length == 4)
            {
                // The matches are collected into a separate list, so the loops below do not modify
                // the list they are iterating over.
                var listx = _listmember.Mapper<Baseinfo, Baseinfo>().ToList();
                listx = listx.Where(a => a.credentialno == _searchval).ToList();
                foreach (var baseinfo in listx)
                {
                    _listmember.Remove(baseinfo);
                }
                // Each match is inserted at index 0, so the matches end up reversed among
                // themselves. For example, matches A then B give the order B, A, followed by the
                // rest. This edits the caller's list object in place.
                foreach (var baseinfo in listx)
                {
                    _listmember.Insert(0,baseinfo);
                }
            }
        }

        private void Close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Holds the same list object the caller passed in. It is read once, on Load, to build the
        /// rows.
        /// </summary>
        private List<Baseinfo> _listmember;

        private void FrmFunctionCptj_Load(object sender, System.EventArgs e)
        {
            // The rows must exist before scrolling is set up on flowLayoutPanel1.
            Buildspfl(_listmember);
            Utility.Common.PanelScrollHelper.InitializePanelScroll(flowLayoutPanel1);
        }

        private void Buildspfl(List<Baseinfo> list)
        {
            //头部

            var hh = 48;
            var hy1 = 46;

            // Leaves 20 pixels for the vertical scrollbar. At the designer width of 508 this gives
            // 488.
            var W1 = flowLayoutPanel1.Width - 20;
            var content = new FlowLayoutPanel()
            {
                Name = "content",
                BackColor = Color.FromArgb(228, 228, 228),
                Margin = new Padding(0),
                Location = new Point(0, 0),
                Size = new Size(W1, hh),
                Visible = true,
            };
            // Columns one and two are W1/3 wide, using integer division. The third takes whatever
            // is left, so for 488 the widths are 162, 162 and 164 and the row exactly fills W1.
            var head_card = new Label()
            {
                Name = "head_card",
                Margin = new Padding(0, 0, 0, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.White,
                Font = new Font(Utility.PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(W1/3, hy1),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "卡号",
            };
            var head_name = new Label()
            {
                Name = "head_name",
                Margin = new Padding(0, 0, 0, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.White,
                Font = new Font(Utility.PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(W1/3, hy1),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "姓名",
            };
            var head_phone = new Label()
            {
                Name = "head_phone",
                Margin = new Padding(0, 0, 0, 1),
                Padding = new Padding(15, 10, 0, 10),
                BackColor = Color.White,
                Font = new Font(Utility.PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                ForeColor = Color.FromArgb(67, 67, 67),
                Size = new Size(W1 - head_card.Width - head_name.Width, hy1),
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
                Text = "手机",
            };
            // The header panel has no AccessibleName, so arrow-key navigation cannot land on it.
            content.Controls.Add(head_card);
            content.Controls.Add(head_name);
            content.Controls.Add(head_phone);
            flowLayoutPanel1.Controls.Add(content);

            for (int i = 0; i < list.Count; i++)
            {
                // Each row is 48 pixels tall, but its labels are 46 pixels with a 1-pixel bottom
                // margin. The gray panel background therefore shows below them as a separator
                // line.
                var content2 = new FlowLayoutPanel()
                {
                    Name = "content",
                    BackColor = Color.FromArgb(228, 228, 228),
                    Margin = new Padding(0),
                    Location = new Point(0, 0),
                    Size = new Size(W1, hh),
                    Visible = true,
                    AccessibleName = "content_" + (i + 1),
                };
                var code2 = new Label()
                {
                    Name = "card",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(Utility.PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(W1/3, hy1),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = list[i].membercard,
                    Tag = list[i],
                };
                var name2 = new Label()
                {
                    Name = "name",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(Utility.PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(W1/3, hy1),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = list[i].name,
                     Tag = list[i],
                };
                var phone = new Label()
                {
                    Name = "phone",
                    Margin = new Padding(0, 0, 0, 1),
                    Padding = new Padding(15, 10, 0, 10),
                    BackColor = Color.White,
                    Font = new Font(Utility.PublicUtil.DefaultFontName, 18f, FontStyle.Regular, GraphicsUnit.Pixel),
                    ForeColor = Color.FromArgb(67, 67, 67),
                    Size = new Size(W1 - code2.Width - name2.Width, hy1),
                    AutoEllipsis = true,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = list[i].phone,
                     Tag = list[i],
                };
                content2.Controls.Add(code2);
                content2.Controls.Add(name2);
                content2.Controls.Add(phone);
                flowLayoutPanel1.Controls.Add(content2);

                code2.Click += hy_Click;
                name2.Click += hy_Click;
                phone.Click += hy_Click;

                // The first data row is preselected, so Enter can submit at once. With an empty
                // list, only the header is built and baseinfo stays null.
                if (i == 0)
                {
                    hy_Click(code2, null);
                }

            }

        }

        private void BuildList()
        {
        }

        private Baseinfo baseinfo;
        private string _searchval = "";
        /// <summary>
        /// The row panel currently highlighted. It is null until a row has been selected.
        /// </summary>
        private FlowLayoutPanel _select_panel;

        private void hy_Click(object sender, System.EventArgs e)
        {
            // Only highlighted labels get white text, so the first white-text label found marks
            // the previously selected row. Header labels keep their gray text and are never
            // matched.
            var olbl = this.flowLayoutPanel1.Controls.Find<Label>(true).FirstOrDefault(t => t.ForeColor == Color.White);
            if (olbl != null)
            {
                olbl.BackColor = Color.White;
                olbl.ForeColor = Color.FromArgb(67, 67, 67);
                // Resets every label in the old row, not just the one that was found.
                foreach (var label in olbl.Parent.Controls.Find<Label>(false))
                {
                    label.BackColor = Color.White;
                    label.ForeColor = Color.FromArgb(67, 67, 67);
                }
            }

            var lbl = sender as Label;
            if (lbl != null)
            {
                lbl.BackColor = Color.FromArgb(30, 180, 152);
                lbl.ForeColor = Color.White;
                foreach (var label in lbl.Parent.Controls.Find<Label>(false))
                {
                    label.BackColor = Color.FromArgb(30, 180, 152);
                    label.ForeColor = Color.White;
                }
                // Selection state is updated together with the highlight. Submitting reads
                // baseinfo, and the arrow keys read _select_panel.
                this.baseinfo = (Baseinfo)lbl.Tag;
                _select_panel = lbl.Parent as FlowLayoutPanel;
            }


        }

        private void xLabel4_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnSubmit_Click(object sender, System.EventArgs e)
        {

            // Enter can reach here through ProcessCmdKey before any row exists. The null check
            // shows a message instead of submitting.
            if (this.baseinfo == null)
            {
                 using(var msg=new Messages("请选择会员", false))
                    msg.ShowDialog();
                 return;
            }

            // The first delegate loads the member by the selected record's id, passing an empty
            // phone value. The second delegate handles the result.
            this.DoWorkAsync(delegate(BaseResult br)
            {
                br = new BLL.MemberBLL().GetMemberByPhone("", this.baseinfo.id);
                return br;
            }, delegate(BaseResult br)
            {
                if (br.Success)
                {
                    // member is assigned before DialogResult is set, so it is already filled when
                    // ShowDialog returns to the caller.
                    this.member = (Member) br.Data;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else
                {
                    using (var messages = new Messages("获取会员余额失败", false))
                        messages.ShowDialog();
                }
            }, true, 5, null, true);

        }

        /// <summary>
        /// After any handling, the key is always passed on to the base implementation rather than
        /// being marked as consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == (System.Windows.Forms.Keys.Escape))
            {
                this.Close();
            }
            else if (keyData == (Keys.Up))
            {
                KeyDown_UpOrDown("up");
            }
            else if (keyData == (Keys.Down))
            {
                KeyDown_UpOrDown("down");
            }
            else if (keyData == (Keys.Return))
            {
                // Called with null arguments. btnSubmit_Click reads neither sender nor e, so this
                // works the same as a click.
                btnSubmit_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void KeyDown_UpOrDown(string CtlName)
        {
            if (_select_panel == null)
            {
                return;
            }
            
            var i = 0;
            // Reads the row number N from "content_N". For example, if content_3 is selected, Up
            // looks for content_2 and Down looks for content_4.
            if (int.TryParse(_select_panel.AccessibleName.Split('_')[1], out i))
            {
                if (CtlName == "up")
                {
                    i--;
                }
                else
                {
                    i++;
                }
                var rowPanel = flowLayoutPanel1.Controls.Find<FlowLayoutPanel>(true).FirstOrDefault(a => a.AccessibleName == "content_" + i);
                // Moving past either end finds no panel (for example content_0 above the first
                // row), so the selection stays where it is.
                if (rowPanel != null)
                {
                    // Selecting through the row's first label (the card column) highlights the
                    // whole row, exactly like a mouse click.
                    hy_Click(rowPanel.Controls[0], null);
                }
            }
        }
    }
}
