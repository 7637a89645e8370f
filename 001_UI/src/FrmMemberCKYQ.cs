/*
 * Extends the expiry of a member's times cards to one chosen moment. The constructor lists each
 * card with its current expiry and presets the picker. Confirm sends every card with the same new
 * end time to TimeCardDelay through DoWorkAsync, shows the returned or default message, and closes
 * with OK only on success.
 */
using BLL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 次卡延期：把所选次卡的有效期延到选定日期
    /// </summary>
    public partial class FrmMemberCKYQ : FormBase
    {
        private Member _member;
        private List<Timescard_Query> _list;

        public FrmMemberCKYQ(Member member, List<Timescard_Query> list)
        {
            InitializeComponent();
            _Radius = 15;
            MoveControl(lblTitle);
            _member = member;
            // A null list becomes empty, so the loops and the Count check below need no null test.
            _list = list ?? new List<Timescard_Query>();
            DateTime day_e = DateTime.Today;
            foreach (Timescard_Query item in _list)
            {
                // An unparseable day_e leaves d at DateTime.MinValue, which shows as a blank date
                // and never raises the preset.
                DateTime.TryParse(item.day_e, out DateTime d);
                if (d > day_e) day_e = d;
                lstCard.Items.Add(string.Format("{0}    {1}{2}", item.timecard_name, "有效期至".Tolang(), d == DateTime.MinValue ? "" : d.ToString("yyyy-MM-dd")));
            }
            // Presets the last second of the latest expiry day, and never earlier than today: a
            // latest day D gives D at 23:59:59.
            date_e.Value = day_e.Date.AddDays(1).AddSeconds(-1);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                btnExit_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Without a loaded member or any card there is nothing to send, so the click does
            // nothing and shows no message.
            if (_member?.baseinfo == null || _list.Count == 0) return;
            string day_e = date_e.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // 同一次卡的多条记录在列表里合为一行，按 id_timecard 一起延期
            var data = _list.Select(a => new { id_hy = _member.baseinfo.id, id_timecard = a.id_timecard, day_e = day_e }).ToList();
            // The first delegate makes the request and returns its result, which the second
            // delegate then reports and acts on.
            this.DoWorkAsync(br =>
            {
                br = new Tb_Hy_TimeCardBLL().TimeCardDelay(new Hashtable { { "data", Utility.JsonConvert.SerializeObject(data, "") } });
                return br;
            }, br =>
            {
                string msg = br.Message.FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? (br.Success ? "延期成功" : "延期失败");
                using (Messages frm = new Messages(msg, true)) { frm.ShowDialog(this); }
                if (br.Success)
                {
                    Log.Info("次卡延期 会员:" + _member.baseinfo.id + " 至" + day_e);
                    DialogResult = DialogResult.OK;
                    Close();
                }
            });
        }
    }
}
