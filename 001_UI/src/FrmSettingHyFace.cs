/*
 * Fills the face-verification screen in two stages. The first stage runs at once: it reads the
 * local activation flag, lists the video input devices and selects the stored camera. The second
 * stage runs after an asynchronous service query, which sets the service and count labels.
 * Selecting a camera fills the resolution list with that device's frame sizes and reselects the
 * stored one. Save requires a camera and writes both keys in one call. After a successful
 * activation the whole Load runs again to refresh everything.
 */
using AForge.Video.DirectShow;
using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    /// <summary>
    /// 人脸验证：显示门店人脸识别服务是否开通、剩余次数和本机是否激活，未激活时可激活；
    /// 选择人脸验证用的摄像头和分辨率，存入 ts_local 的 camera_name、camera_dpi（宽*高），人脸界面按它们打开摄像头
    /// </summary>
    public partial class FrmSettingHyFace : FormBase
    {
        /// <summary>
        /// The devices found by the last Load, in the same order as the camera combo items; the
        /// selected index is used to pick a device from it.
        /// </summary>
        private FilterInfoCollection _cameras;

        public FrmSettingHyFace()
        {
            InitializeComponent();
            this.Name = "FrmSetting";
        }

        private void FrmSettingHyFace_Load(object sender, EventArgs e)
        {
            // A missing row counts as "0", meaning not activated; any other value, including "",
            // counts as activated.
            bool activite = (new Ts_LocalBLL().Get().FirstOrDefault(t => t.bm == "Activite_Code")?.value ?? "0") != "0";
            lbl_activate.Text = "本机激活状态：".Tolang() + (activite ? "已激活" : "未激活").Tolang();
            // Stays hidden until the async callback decides, so it cannot be clicked before the
            // service status is known.
            btnActivate.Visible = false;
            _cameras = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            combox_camera.Items.Clear();
            foreach (FilterInfo device in _cameras)
            {
                combox_camera.Items.Add(device.Name);
            }
            // A stored name that matches raises SelectedIndexChanged, which fills the resolutions.
            // With no match or no stored name nothing is selected, and the resolution list stays
            // empty.
            combox_camera.SelectedItem = new Ts_LocalBLL().GetItem("camera_name")?.value;
            this.DoWorkAsync(br =>
            {
                br = new MemberBLL().GetFaceServiceNumber();
                return br;
            }, br =>
            {
                lbl_service.Text = "人脸识别服务：".Tolang() + (br.Success ? "已开通" : "未开通").Tolang();
                // The count label changes only when data comes back; otherwise it keeps its
                // previous text.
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

        /// <summary>
        /// 列出所选摄像头支持的分辨率，选中已保存的那个
        /// </summary>
        private void combox_camera_SelectedIndexChanged(object sender, EventArgs e)
        {
            combox_dpi.Items.Clear();
            if (combox_camera.SelectedIndex < 0)
            {
                return;
            }
            // Opens the device only to read its capabilities, producing entries such as
            // "1280*720".
            foreach (var cap in new VideoCaptureDevice(_cameras[combox_camera.SelectedIndex].MonikerString).VideoCapabilities)
            {
                combox_dpi.Items.Add(cap.FrameSize.Width + "*" + cap.FrameSize.Height);
            }
            combox_dpi.SelectedItem = new Ts_LocalBLL().GetItem("camera_dpi")?.value;
            // A stored size the camera does not report falls back to the first listed size.
            if (combox_dpi.SelectedIndex < 0 && combox_dpi.Items.Count > 0)
            {
                combox_dpi.SelectedIndex = 0;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A camera is required, but the resolution may be missing and is then saved as "".
            if (combox_camera.SelectedItem == null)
            {
                using (Messages msg = new Messages("请选择摄像头", false))
                    msg.ShowDialog(this);
                return;
            }
            int result = new Ts_LocalBLL().Add(new List<Ts_Local>()
            {
                new Ts_Local() { bm = "camera_name", value = combox_camera.SelectedItem.ToString() },
                new Ts_Local() { bm = "camera_dpi", value = combox_dpi.SelectedItem?.ToString() ?? "" },
            });
            // Any positive count from Add is reported as success.
            using (Messages msg = new Messages(result > 0 ? "保存成功" : "保存失败", false))
                msg.ShowDialog(this);
        }

        private void btnGoback_Click(object sender, EventArgs e)
        {
            var main = new MainController();
            MainController._FrmSetting = new FrmSetting();
            main.FrmMain.Redirect(main.FrmSetting);
        }
    }
}
