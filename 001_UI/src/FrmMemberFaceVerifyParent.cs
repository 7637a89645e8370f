/*
 * Runs a camera-based member lookup: frames painted by the video player are stored as the latest
 * picture, and a background task repeatedly takes a copy, detects a face, checks liveness,
 * extracts a feature and compares it with every stored member feature loaded at form load. A
 * single match loads the member and closes the form with OK; several matches open a selection
 * dialog with up to three candidates; repeated misses end with a message and close. The paint
 * handler and the worker share the latest frame through one lock, and the worker reaches the UI
 * only through posted or invoked delegates. Closing the form cancels the worker and stops the
 * camera.
 */
using ArcFaceSDK;
using AForge.Video;
using AForge.Video.DirectShow;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmMemberFaceVerifyParent : UI.FormBase
    {
        /// <summary>
        /// Latest camera frame, replaced on every paint of the player and read by the worker under
        /// the shared image lock; null until the first frame arrives.
        /// </summary>
        Bitmap _hypic = null;
        private FrmMemberFaceVerifySelect frm;
        private VideoCapabilities[] videoCapabilities;
        /// <summary>
        /// Created by each Face_Check call; cancelled in the closed handler so the worker loop can
        /// exit.
        /// </summary>
        private CancellationTokenSource tokenSource;

        /// <summary>
        /// Set only when a member is confirmed, either by a single match or by the selection
        /// dialog, before the form closes with OK.
        /// </summary>
        public Model.Member _member;
        public System.Drawing.Image _memberpic;

        /// <summary>
        /// 人脸库比对
        /// </summary>
        private List<FaceFeature> leftImageFeatureList = new List<FaceFeature>();

        /// <summary>
        /// The feature rows as loaded from storage; the worker checks its count and looks up
        /// picture paths by member id here.
        /// </summary>
        BLL.MemberBLL memberBLL = new BLL.MemberBLL();
        List<Model.Tb_Hy_Feature> hyfeatures = new List<Model.Tb_Hy_Feature>();

        /// <summary>
        /// Gate for the worker: while true it keeps analysing frames, and it is set false as soon
        /// as a result is being handled so the loop only idles until cancellation.
        /// </summary>
        private bool ischeck = true;

        /// <summary>
        /// Counts comparisons that produced a feature; once it reaches three with no match, the
        /// failure path runs. For example, two misses each wait one second, and the third miss ends
        /// the search.
        /// </summary>
        private int _iCount = 0;
        /// <summary>
        /// Recaptured in the load handler on the UI thread so that Post calls from the worker run
        /// label updates on the form's thread.
        /// </summary>
        private SynchronizationContext SynContext = SynchronizationContext.Current;
        public FrmMemberFaceVerifyParent()
        {
            InitializeComponent();
            // Redraws the frame image at full alpha and moves it onto the video player at its
            // top-left, so it is drawn over the live video.
            ChangeOpacity(this.pictureBox2, 1F, this.rgbVideoSource);
            // Engines are shared static state; they are initialised here only if the image engine
            // reports it has not started.
            if (!FaceController.imageEngine.GetEngineStatus())
            {
                FaceController.InitEngines();
            }
            Log.Info("打开识别界面");
        }

        private void FrmMemberFaceVerifyParent_Load(object sender, EventArgs e)
        {
            SynContext = System.Threading.SynchronizationContext.Current;//运行时参数
            try
            {
                // Resets all per-session state, since the worker reads these fields and earlier
                // values must not carry over.
                _hypic = null;
                // 请求人脸特征对比库
                hyfeatures = new BLL.Tb_Hy_FeatureBLL().GetAll();
                ischeck = true;
                _iCount = 0;
                this.frm = null;
                // Each stored feature is Base64-decoded into a comparison entry tagged with its
                // member id; a row that fails to decode is logged and skipped, so this list can
                // hold fewer entries than the loaded rows.
                leftImageFeatureList = new List<FaceFeature>();
                foreach (Model.Tb_Hy_Feature hyfeature in hyfeatures)
                {

                    try
                    {
                        byte[] feature = Convert.FromBase64String(hyfeature.feature);
                        leftImageFeatureList.Add(new FaceFeature
                        {
                            id_hy = hyfeature.id_hy,
                            feature = feature,
                            featureSize = feature.Length,

                        });
                    }
                    catch (Exception ex)
                    {
                        Log.Info(ex.Message);
                    }
                }



                //初始化摄像头
                if (!initVideo())
                {
                    return;
                }
                // The worker starts only after the camera has been opened successfully; if
                // initVideo returns false, no recognition runs.
                Face_Check();
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
        }

        private void Face_Check()
        {
            Model.BaseResult br = new Model.BaseResult();
            // A fresh token source per start, so a cancellation from a previous session has no
            // effect on this one.
            tokenSource = new CancellationTokenSource();
            CancellationToken token = tokenSource.Token;
            Task.Run(() =>
            {
                try
                {
                    // Loop order matters: the idle branch and the active branch both test the
                    // token, so a close request ends the task from either state.
                    while (true)
                    {
                        if (ischeck == false)
                        {
                            if (token.IsCancellationRequested)
                            {
                                break;
                            }
                            Thread.Sleep(1000);
                            continue;
                        }
                        Bitmap liveImage = null;
                        try
                        {
                            if (token.IsCancellationRequested)
                            {
                                break;
                            }

                            // With no stored features nothing can match, so the frame is skipped.
                            if (hyfeatures.Count <= 0)
                            {
                                continue;
                            }
                            // Waits half a second for the paint handler to deliver a first frame.
                            if (_hypic == null)
                            {
                                Thread.Sleep(500);
                                continue;
                            }
                            // Cloning under the same lock the paint handler uses means the worker
                            // owns its own bitmap; the paint handler may dispose the shared frame
                            // afterwards without affecting it, and the clone is disposed in the
                            // finally block.
                            lock (FaceController.rgbVideoImageLocker)
                            {
                                liveImage = (Bitmap)_hypic.Clone();
                            }

                            MultiFaceInfo multiFaceInfo = FaceUtil.DetectFace(FaceController.videoEngine, (System.Drawing.Image)liveImage);

                            // The tip label is updated through the captured context because this
                            // code runs on a thread-pool thread.
                            if (multiFaceInfo.faceNum > 0)
                            {
                                SynContext.Post(delegate (object state)
                                {
                                    lbl_tip.Text = "识别中,请稍后...";
                                }, null);
                            }
                            else
                            {
                                SynContext.Post(delegate (object state)
                                {
                                    lbl_tip.Text = "请将人脸移入识别区域";
                                }, null);
                                continue;
                            }

                            // Only the first detected face is used, even when several are present.
                            MRECT mRECT = multiFaceInfo.faceRects[0];

                            //人脸信息
                            SingleFaceInfo singleFace = new SingleFaceInfo();
                            singleFace.faceOrient = multiFaceInfo.faceOrients[0];
                            singleFace.faceRect = mRECT;
                            singleFace.faceDataInfo = multiFaceInfo.faceDataInfoList[0];

                            int errorOnly = -1;
                            // errorOnly starts at -1 and is filled by the liveness call; the frame
                            // counts as live only if it becomes 0, at least one result exists and
                            // any result flag equals 1. Frames that fail this are dropped without
                            // counting an attempt.
                            LivenessInfo liveinfo = FaceUtil.LivenessInfo_RGB(FaceController.videoRGBImageEngine, (System.Drawing.Image)liveImage, singleFace, ref errorOnly);

                            if (errorOnly.Equals(0) && liveinfo.num > 0 && liveinfo.isLive.Any((int a) => a == 1))
                            {
                                float similarity = 0;


                                FaceFeature faceFeature = FaceUtil.ExtractFeature(FaceController.videoRGBImageEngine, (System.Drawing.Image)liveImage, singleFace);


                                // If feature extraction returns nothing usable, the loop ends here
                                // and no further frames are checked for this form.
                                if (faceFeature != null && faceFeature.featureSize > 0)
                                {
                                    List<FaceFeature> result = compareFeature(faceFeature, out similarity);


                                    Log.Info("人脸识别返回结果" + result.Count + "个");
                                    // Incremented for every compared feature, match or not; only
                                    // the no-match branch reads it.
                                    _iCount++;
                                    if (result.Count == 1)
                                    {
                                        // Stops further frame analysis before the member is
                                        // loaded, so a second match cannot start while this one is
                                        // handled.
                                        ischeck = false;
                                        string hy_id = result[0].id_hy;
                                        if (hy_id != "")
                                        {
                                            // The member is fetched by id with an empty phone
                                            // argument; the service count is then reduced with
                                            // mode 1, and a failure there returns from the task
                                            // entirely without closing the form.
                                            br = memberBLL.GetMemberByPhone("", hy_id);
                                            if (br.Success)
                                            {
                                                Model.Member member = br.Data as Model.Member;
                                                if (member != null)
                                                {
                                                    Hashtable _args = new Hashtable() { { "hy_name", member.baseinfo.name }, { "hy_membercard", member.baseinfo.membercard }, { "hy_phone", member.baseinfo.phone }, { "id_hy", member.baseinfo.id } };
                                                    br = memberBLL.SubtractFaceServiceNumber(_args, 1);
                                                    if (!br.Success)
                                                    {
                                                        return;
                                                    }

                                                    _member = member;

                                                    // The stored picture for the matched id becomes the
                                                    // member image returned to the caller.
                                                    Model.Tb_Hy_Feature fe = hyfeatures.FirstOrDefault(p => p.id_hy == hy_id);
                                                    _memberpic = StreamUtil.ConvertBitmap(fe.pic_path);
                                                    // Closing must happen on the UI thread, so it is
                                                    // queued with BeginInvoke rather than called from
                                                    // the worker.
                                                    BeginInvoke(new MethodInvoker(() =>
                                                    {
                                                        this.DialogResult = DialogResult.OK;
                                                        this.Close();
                                                    }));
                                                }
                                            }
                                        }




                                    }
                                    else if (result.Count > 1)
                                    {
                                        List<Model.Tb_Hy_Feature_Query> list = new List<Model.Tb_Hy_Feature_Query>();
                                        // Candidates are sorted by the similarity recorded in
                                        // compareFeature and at most the first three are offered.
                                        // For example, scores 0.91, 0.87, 0.85 and 0.82 yield the
                                        // first three only; a candidate whose member lookup fails
                                        // is left out of the list.
                                        result = result.OrderByDescending(a => a.similarity).ToList<FaceFeature>();
                                        for (int i = 0; i < 3; i++)
                                        {
                                            if (result.Count <= i)
                                            {
                                                break;
                                            }
                                            Model.Tb_Hy_Feature fe = hyfeatures.FirstOrDefault(p => p.id_hy == result[i].id_hy);

                                            br = memberBLL.GetMemberByPhone("", result[i].id_hy);
                                            if (br.Success)
                                            {
                                                Model.Member member = br.Data as Model.Member;
                                                if (member != null)
                                                {
                                                    list.Add(new Model.Tb_Hy_Feature_Query() { hyfeature = fe, member = member });
                                                }
                                            }

                                        }
                                        ischeck = false;
                                        // Runs on the UI thread: the selection dialog is modal
                                        // over this form, and the service count is reduced with
                                        // mode 1 for the chosen member or mode 2 when the dialog
                                        // is not confirmed; in either case a failed reduction
                                        // returns before closing.
                                        MethodInvoker method = new MethodInvoker(() =>
                                        {
                                            ischeck = false;
                                            this.frm = new FrmMemberFaceVerifySelect(list);
                                            try
                                            {
                                                if (frm.ShowDialog(this) == DialogResult.OK)
                                                {
                                                    _member = frm._tb_Hy_Feature_Query.member;
                                                    _memberpic = frm._hypic;
                                                    Hashtable _args = new Hashtable() { { "hy_name", _member.baseinfo.name }, { "hy_membercard", _member.baseinfo.membercard }, { "hy_phone", _member.baseinfo.phone }, { "id_hy", _member.baseinfo.id } };
                                                    br = memberBLL.SubtractFaceServiceNumber(_args, 1);
                                                    if (!br.Success)
                                                    {
                                                        return;
                                                    }

                                                    this.DialogResult = DialogResult.OK;
                                                    this.Close();
                                                }
                                                else
                                                {
                                                    Hashtable _args = new Hashtable() { { "hy_name", "" }, { "hy_membercard", "" }, { "hy_phone", "" }, { "id_hy", "" } };
                                                    br = memberBLL.SubtractFaceServiceNumber(_args, 2);
                                                    if (!br.Success)
                                                    {
                                                        return;
                                                    }
                                                    this.Close();
                                                }
                                            }
                                            finally
                                            {
                                                // The selection form is disposed here but the field
                                                // keeps its reference, which is what the failure
                                                // path checks to decide whether to show its message.
                                                if (frm != null)
                                                {
                                                    frm.Dispose();
                                                }
                                            }
                                        });
                                        BeginInvoke(method);
                                    }

                                    else if (_iCount >= 3)
                                    {
                                        // After three comparisons without any match, the service
                                        // count is reduced with mode 0 and empty member fields
                                        // before the failure message is queued.
                                        Hashtable _args = new Hashtable() { { "hy_name", "" }, { "hy_membercard", "" }, { "hy_phone", "" }, { "id_hy", "" } };
                                        br = memberBLL.SubtractFaceServiceNumber(_args, 0);
                                        ischeck = false;
                                        //人脸识别失败
                                        MethodInvoker method = new MethodInvoker(() =>
                                        {
                                            this.ischeck = false;
                                            // The not-found message and close happen only when no
                                            // selection form has been created for this session.
                                            if (frm == null)
                                            {
                                                using (Utility.Messages m = new Utility.Messages("未找到匹配的会员信息!", true))
                                                {
                                                    m.ShowDialog();
                                                }
                                                this.Close();
                                            }
                                        });
                                        BeginInvoke(method);
                                    }
                                    else
                                    {
                                        // A miss before the third attempt waits one second before
                                        // taking the next frame.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors in one iteration are logged and the loop continues with the
                            // next frame; the cloned bitmap is always released in finally.
                            Log.Error(ex);
                        }
                        finally
                        {
                            if (liveImage != null)
                            {
                                liveImage.Dispose();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            });
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //按esc退出
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed on to the base handling.
            if (keyData == Keys.Escape) this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmMemberFaceVerifyParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            pictureBox2.Image = null;
            pictureBox2.Visible = false;
        }

        /// <summary>
        /// Redraws the picture box image into a new bitmap with alpha scaled by opacity through the
        /// colour matrix, then parents the box to the given control at its origin, stretched. For
        /// example, an opacity of 0.5 turns a pixel alpha of 255 into about 127, while 1 keeps it
        /// unchanged.
        /// </summary>
        public static void ChangeOpacity(PictureBox pb, float opacity, Control parent)
        {
            //创建设置
            Image img = pb.Image;
            Bitmap bmp = new Bitmap(img.Width, img.Height);
            //重绘图像
            using (Graphics g = Graphics.FromImage(bmp))
            {
                ColorMatrix cm = new ColorMatrix();
                cm.Matrix33 = opacity;
                ImageAttributes imgAttributes = new ImageAttributes();
                imgAttributes.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                g.DrawImage(img, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttributes);
                
            }
            pb.BackColor = Color.Transparent;
            pb.Image = bmp;
            pb.Parent = parent;
            pb.Left = 0;
            pb.Top = 0;
            pb.SizeMode = PictureBoxSizeMode.StretchImage;
            
        }

        private bool initVideo()
        {
            try
            {
                // The device list is stored on the shared controller and replaced each time the
                // camera is opened.
                FaceController.filterInfoCollection = new FilterInfoCollection(FilterCategory.VideoInputDevice);
                if (FaceController.filterInfoCollection.Count == 0)
                {
                    Log.Info("未检测到摄像头，请确保已安装摄像头或驱动!");
                    // With no video devices a message is shown and the form is closed before
                    // returning false.
                    using (Utility.Messages m = new Utility.Messages("未检测到摄像头，请确保已安装摄像头或驱动!", true))
                    {
                        m.ShowDialog(this);
                        this.Close();
                        return false;
                    }


                }
                int tVideoDevice = -1;
                int tresolution = 0;

                // Local settings rows are matched by their code: camera_name selects the device by
                // exact display name, camera_dpi selects the resolution.
                var dt = new BLL.Ts_LocalBLL().Get();
                //摄像头
                var cameraname = dt.FirstOrDefault(t => t.bm == "camera_name")?.value;
                if (string.IsNullOrEmpty(cameraname))
                {
                    Log.Info("请先设置摄像头");
                    using (Utility.Messages m = new Utility.Messages("请先设置摄像头", true))
                    {
                        m.ShowDialog(this);
                        return false;
                    }
                }

                // The first device whose name equals the configured name is used; if none matches,
                // the index stays -1 and a message is shown.
                for (int i = 0; i < FaceController.filterInfoCollection.Count; i++)
                {
                    if (FaceController.filterInfoCollection[i].Name == cameraname)
                    {
                        tVideoDevice = i;
                        break;
                    }
                }
                if (tVideoDevice == -1)
                {
                    Log.Info("未找到配置的摄像头");
                    using (Utility.Messages m = new Utility.Messages("未找到配置的摄像头", true))
                    {
                        m.ShowDialog();
                        return false;
                    }
                }


                if (tVideoDevice >= 0)
                {
                    //获取设置的摄像头分辨率
                    var cameradpi = dt.FirstOrDefault(t => t.bm == "camera_dpi")?.value;
                    FaceController.rgbDeviceVideo = new VideoCaptureDevice(FaceController.filterInfoCollection[tVideoDevice].MonikerString);
                    videoCapabilities = FaceController.rgbDeviceVideo.VideoCapabilities;
                    if (!string.IsNullOrEmpty(cameradpi))
                    {
                        // The configured resolution is compared as width, an asterisk and height,
                        // such as "640*480"; when it is missing or not found, index 0, the first
                        // capability the device reports, is used.
                        for (int i = 0; i < videoCapabilities.Count(); i++)
                        {
                            if ((videoCapabilities[i].FrameSize.Width + "*" + videoCapabilities[i].FrameSize.Height) == cameradpi)
                            {
                                tresolution = i;
                                break;
                            }
                        }
                    }

                    // If the device reports no capabilities, this indexing throws and the catch
                    // below returns false.
                    FaceController.rgbDeviceVideo.VideoResolution = this.videoCapabilities[tresolution];
                    rgbVideoSource.VideoSource = FaceController.rgbDeviceVideo;
                    rgbVideoSource.Start();

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.Info(this.GetType(), ex);
                return false;
            }
        }

        private bool InitEngines()
        {
            return true;
        }

     

        /// <summary>
        /// Cancelling lets the worker leave its loop on its next token check; the player is then
        /// told to stop and detached from the device.
        /// </summary>
        private void FrmMemberFaceVerifyParent_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (tokenSource != null)
            {
                tokenSource.Cancel();
            }
            //关闭相机
            if (rgbVideoSource.VideoSource != null)
            {
                rgbVideoSource.SignalToStop();
                rgbVideoSource.VideoSource = null;
            }
            Log.Info("退出识别界面");
        }


        /// <summary>
        /// Each repaint of the player stores the current frame as the worker's input. The lock is
        /// taken on the shared locker, which the worker also takes to copy _hypic. Errors are
        /// swallowed so painting is never interrupted.
        /// </summary>
        private void rgbVideoSource_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (!rgbVideoSource.IsRunning)
                {
                    return;
                }
                lock (FaceController.rgbVideoImageLocker)
                {
                    // The previous frame is disposed only after the new one is stored, both inside
                    // the lock, so the worker never clones a bitmap that has already been
                    // released.
                    Bitmap previous = _hypic;
                    _hypic = rgbVideoSource.GetCurrentVideoFrame();
                    if (previous != null)
                    {
                        previous.Dispose();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Compares the probe feature against every loaded feature and returns each entry scoring
        /// at or above the controller threshold, storing the score on that entry for later sorting.
        /// The out value ends as the last comparison's score, not the best. For example, with a
        /// threshold of 0.8, entries scoring 0.83 and 0.9 are returned and one scoring 0.79 is not;
        /// an empty list or an error returns an empty result.
        /// </summary>
        private List<FaceFeature> compareFeature(FaceFeature feature, out float similarity)
        {
            similarity = 0f;
            List<FaceFeature> result = new List<FaceFeature>();
            try
            {
                if (leftImageFeatureList != null && leftImageFeatureList.Count > 0)
                {
                    for (int j = 0; j < leftImageFeatureList.Count; j++)
                    {
                        // The same similarity variable receives each comparison score, so it must
                        // be read before the next iteration overwrites it.
                        FaceController.videoRGBImageEngine.ASFFaceFeatureCompare(feature, leftImageFeatureList[j], ref similarity, FaceController.compareModel);
                        if (similarity >= FaceController.threshold)
                        {
                            // The score is written onto the shared list entry itself, so it holds
                            // the value from the most recent comparison that passed.
                            leftImageFeatureList[j].similarity = similarity;
                            result.Add(leftImageFeatureList[j]);
                            Log.Info($"人脸识别成功 会员id:{leftImageFeatureList[j].id_hy} 阈值:{similarity}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info(this.GetType(), ex);
            }
            return result;
        }
    }
}
