using BLL;
using Model;
using System;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 人脸验证：显示门店人脸识别服务是否开通、剩余次数和本机是否激活，未激活时可激活
    /// </summary>
    public partial class FrmSettingHyFace : FormBase
    {
        public FrmSettingHyFace()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
        }

        private void FrmSettingHyFace_Load(object sender, EventArgs e)
        {
            bool activite = (new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "Activite_Code")?.value ?? "0") != "0";
            lbl_activate.Text = "本机激活状态：".Tolang() + (activite ? "已激活" : "未激活").Tolang();
            btnActivate.Visible = false;
            this.DoWorkAsync(br =>
            {
                br = new MemberBLL().GetFaceServiceNumber();
                return br;
            }, br =>
            {
                lbl_service.Text = "人脸识别服务：".Tolang() + (br.Success ? "已开通" : "未开通").Tolang();
                if (br.Success && br.Data != null)
                {
                    var fsi = Utility.JsonConvert.DeserializeObject<FaceServiceInfo>(br.Data.ToString());
                    lbl_count.Text = "剩余识别次数：".Tolang() + fsi?.sl;
                }
                btnActivate.Visible = br.Success && !activite;
            });
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            using (FrmFaceActivate frm = new FrmFaceActivate())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    FrmSettingHyFace_Load(null, null);
                }
            }
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            var main = new MainController();
            MainController._FrmSetting = new FrmSetting();
            main.FrmMain.Redirect(main.FrmSetting);
        }
    }
}
