/*
 * Verifies a member's face against the live camera feed by repeatedly checking RGB liveness, and
 * reports a give-up through TransfEvent. On Load, InitEngines activates the ArcFace SDK and
 * prepares three engines, then initVideo opens the camera and resolution saved in local settings,
 * and only when both succeed does FaceVerify start its background loop. That loop posts to the UI
 * thread to grab the player's current frame into _hypic under rgbVideoImageLocker, then clones it,
 * finds faces with videoEngine and checks the first one's liveness with videoRGBImageEngine,
 * counting failed checks. FormClosed cancels the loop's token and stops the camera.
 * videoRGBLiveness, videoRGBFR and compareFeature form per-face liveness and feature-search loops
 * driven by the face-id dictionaries and the stored feature list.
 */
using ArcFaceSDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using System.Diagnostics;

using Utility;
using System.Threading.Tasks;
using System.Drawing.Imaging;
using System.Drawing;

using AForge.Video;
using AForge.Video.DirectShow;
using Model;
using BLL;


namespace UI
{
    public partial class FrmMemberFaceVerify : FormBase//Form
    {
        #region 引擎相关配置参数
        /// <summary>
        /// Engine that receives the SDK online activation; it is initialized in image mode with
        /// detection, recognition, age, gender, image-quality and mask masks.
        /// </summary>
        private FaceEngine imageEngine = new FaceEngine();
        /// <summary>
        /// Limit of 2 * 1024 * 1024 = 2,097,152 bytes.
        /// </summary>
        private long maxSize = 2 * 1024 * 1024;
        private int maxWidth = 1536;
        private int maxHeight = 1536;
        private List<FaceFeature> rightImageFeatureList = new List<FaceFeature>();
        private List<string> imagePathList = new List<string>();
        private string image1Path;
        /// <summary>
        /// Features that compareFeature searches; the index it returns points into this list, and
        /// videoRGBFR only works while the list is non-empty.
        /// </summary>
        private List<FaceFeature> leftImageFeatureList = new List<FaceFeature>();
        /// <summary>
        /// compareFeature accepts the first stored feature scoring at or above 0.80.
        /// </summary>
        private float threshold = 0.80f;
        /// <summary>
        /// These three are passed to ASFSetLivenessParam in the order RGB, IR, then the third
        /// value.
        /// </summary>
        private float thresholdIr = 0.5f;
        private float thresholdRgb = 0.5f;
        private float thresholdFq = 0.65f;
        /// <summary>
        /// Passed to ASFSetFaceAttributeParam on all three engines.
        /// </summary>
        private float eyeOpenThreshold = 0.5f;
        private float mouthCloseThreshold = 0.5f;
        private float wearGlassesThreshold = 0.5f;
        /// <summary>
        /// Comparison mode passed to every ASFFaceFeatureCompare call in compareFeature.
        /// </summary>
        private ASF_CompareModel compareModel = ASF_CompareModel.ASF_ID_PHOTO;
        private bool isCompare = false;
        private float thresholdImgRegister = 0.63f;
        private float thresholdImgMask = 0.29f;
        private float thresholdImgNoMask = 0.49f;
        #endregion

        #region 是否退出线程标志
        /// <summary>
        /// Checked at the top of each videoRGBLiveness pass; setting it true ends that worker.
        /// </summary>
        private bool exitVideoRGBLiveness = false;
        private bool exitVideoIRFRLiveness = false;
        #endregion

        #region 视频引擎及缓存变量
        FilterInfoCollection filterInfoCollection = null;
        VideoCaptureDevice rgbDeviceVideo = null;
        /// <summary>
        /// Video-mode engine with detection and recognition only; FaceVerify uses it to locate
        /// faces in each cloned frame.
        /// </summary>
        private FaceEngine videoEngine = new FaceEngine();
        /// <summary>
        /// Image-mode engine with liveness and mask masks; it runs liveness checks, feature
        /// extraction and feature comparison.
        /// </summary>
        private FaceEngine videoRGBImageEngine = new FaceEngine();
        /// <summary>
        /// Frame source for the two per-face worker loops, which read and clone it under
        /// rgbVideoImageLocker.
        /// </summary>
        private Bitmap rgbVideoBitmap = null;
        #endregion

        #region 锁变量
        private object chooseImgLocker = new object();
        /// <summary>
        /// Serializes the swap of the latest frame with the clone taken from it, so a clone never
        /// reads a bitmap that is being replaced.
        /// </summary>
        private object rgbVideoImageLocker = new object();
        #endregion

        #region 记录人脸ID
        /// <summary>
        /// Maps a tracked face id to its unit (orientation, rect, data info, liveness value,
        /// matched index and similarity).
        /// </summary>
        DictionaryUnit<int, FaceTrackUnit> trackRGBUnitDict = new DictionaryUnit<int, FaceTrackUnit>();
        /// <summary>
        /// Per face id, how many feature searches (this one) or liveness checks (next one) have
        /// been made.
        /// </summary>
        DictionaryUnit<int, int> rgbFeatureTryDict = new DictionaryUnit<int, int>();
        DictionaryUnit<int, int> rgbLivenessTryDict = new DictionaryUnit<int, int>();
        #endregion

        #region 定义事件
        /// <summary>
        /// TransfEvent receives false when FaceVerify gives up; TransfEventText receives status
        /// text while frames are being checked.
        /// </summary>
        public delegate void TransfDelegate(bool issuccess);
        public delegate void TransfDelegateText(string str);
        public event TransfDelegate TransfEvent;
        public event TransfDelegateText TransfEventText;
        #endregion

        /// <summary>
        /// Per-face attempt caps; a face whose count reaches its cap is skipped, and a success sets
        /// the count straight to the cap so the face is not tried again.
        /// </summary>
        private int frMatchTime = 30;
        private int liveMatchTime = 30;
        MemberBLL memberBLL = new MemberBLL();
        /// <summary>
        /// Member id handed in by the caller.
        /// </summary>
        string _id;
        /// <summary>
        /// FaceVerify gives up once its failure count exceeds this; with 3, the fourth failed
        /// liveness check ends the loop.
        /// </summary>
        private int _count_verify = 3;
        #region 不可跨线程操作的控件的缓存变量
        /// <summary>
        /// 本地视频格式
        /// </summary>
        private VideoCapabilities[] videoCapabilities;
        #endregion
        /// <summary>
        /// The id is stored before InitializeComponent builds the video player.
        /// </summary>
        public FrmMemberFaceVerify(string id)
        {
            _id = id;
            InitializeComponent();
        }

        /// <summary>
        /// Engines must be activated and initialized before the camera starts and the verify loop
        /// runs; if either step fails, the handler returns and no loop is started.
        /// </summary>
        private void FrmMemberFaceVerify_Load(object sender, EventArgs e)
        {
            if (!InitEngines())
            {
                return;
            }

            if (!initVideo())
            {
                return;
            }
            // The player is passed as the control whose disposal and handle state gate each frame
            // grab.
            FaceVerify(rgbVideoSource);
        }

        /// <summary>
        /// Cancelled in FormClosed; the verify loop checks it at the top of every pass.
        /// </summary>
        private CancellationTokenSource tokenSource = new CancellationTokenSource();
        /// <summary>
        /// Runs the verify loop on a task; the loop ends on cancellation or after too many failed
        /// liveness checks, and faces without a liveness failure keep it running.
        /// </summary>
        private void FaceVerify(Control control)
        {
            // Captured on the UI thread during Load so the worker can Post frame grabs back to it;
            // if there is no context, no frames are ever grabbed and the loop only rechecks
            // cancellation.
            SynchronizationContext context = SynchronizationContext.Current;
            if (control == null)
                return;

            Bitmap bitmap = null;
            Task.Factory.StartNew(() =>
            {
                // Number of failed liveness checks so far; passes with no detected face do not
                // count.
                int num = 0;
                while (true)
                {
                    if (tokenSource.Token.IsCancellationRequested)
                        break;

                    // With _count_verify = 3, num climbs 0, 1, 2, 3, 4 and the test first holds at
                    // 4.
                    if (num > _count_verify)
                    {
                        // Shows the failure message, waits 200 ms, then raises TransfEvent(false);
                        // the handler is copied to a local first so an unsubscribe between the
                        // null test and the call cannot make it null.
                        using (Messages frmMessages = new Messages("验证失败", false))
                        {
                            frmMessages.ShowDialog();
                            Thread.Sleep(200);
                            TransfDelegate transfInfo = TransfEvent;
                            if (transfInfo != null)
                                transfInfo(false);
                        }
                        break;
                    }
                    if (context != null)
                    {
                        //图片处理
                        context.Post(t =>
                        {
                            try
                            {
                                // Skips the grab once the player is disposed or before its handle
                                // exists, such as while the form is closing.
                                if (!control.IsDisposed && control.IsHandleCreated)
                                {
                                    Bitmap frame = rgbVideoSource.GetCurrentVideoFrame();
                                    Bitmap oldFrame;
                                    // The new frame replaces the old one under the lock; the old
                                    // bitmap is disposed after the lock is released.
                                    lock (rgbVideoImageLocker)
                                    {
                                        oldFrame = _hypic;
                                        _hypic = frame;
                                    }
                                    if (oldFrame != null)
                                        oldFrame.Dispose();
                                    if (_hypic != null)
                                    {
                                        TransfEventText?.Invoke("验证中，请稍后...");
                                    }
                                }
                            }
                            catch (Exception exp)
                            {
                                Log.Error("FrmMemberFaceVerify.rgbVideoSource:" + exp.Message + exp.StackTrace);
                            }
                        }, null);

                        // No frame yet: wait one second so the camera can start delivering before
                        // the next try.
                        if (_hypic == null)
                        {
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            bitmap = null;
                            lock (rgbVideoImageLocker)
                            {
                                // Works on a private clone taken under the lock; this clone is
                                // disposed on each path below.
                                bitmap = (Bitmap)_hypic.Clone();
                            }
                            MultiFaceInfo multiFaceInfo = FaceUtil.DetectFace(videoEngine, bitmap);
                            // No face in the frame is not a failure; the loop moves straight to
                            // the next frame.
                            if (multiFaceInfo.faceNum <= 0)
                            {
                                bitmap.Dispose();
                                continue;
                            }
                            // Scale factors map frame coordinates onto the player; for a 640x480
                            // frame in the 266x266 player, widthScale is 266/640 = 0.4156 and
                            // heightScale is 266/480 = 0.5542, so a face at left 200 maps to x of
                            // about 83.1.
                            float widthScale = rgbVideoSource.Width * 1.0f / bitmap.Width;
                            float heightScale = rgbVideoSource.Height * 1.0f / bitmap.Height;
                            MRECT rect = multiFaceInfo.faceRects[0];
                            float x = rect.left * widthScale;
                            float y = rect.top * heightScale;
                            // Only the first detected face is checked, using its orientation, rect
                            // and data info.
                            SingleFaceInfo singleFaceInfo = new SingleFaceInfo();
                            singleFaceInfo.faceOrient = multiFaceInfo.faceOrients[0];
                            singleFaceInfo.faceRect = rect;
                            singleFaceInfo.faceDataInfo = multiFaceInfo.faceDataInfoList[0];
                            int result = -1;
                            // result starts at -1 and is overwritten by the SDK call through ref.
                            LivenessInfo personData = FaceUtil.LivenessInfo_RGB(videoRGBImageEngine, bitmap, singleFaceInfo, ref result);
                            bitmap.Dispose();
                            // A failure is an SDK error code, no liveness entry, or a first entry
                            // other than 1; a live result leaves num unchanged and the loop goes
                            // on.
                            if (!(result.Equals((int)ErrorInfo.MOK) && personData.num > 0 && personData.isLive[0].Equals(1)))
                            {
                                num++;
                            }
                        }
                    }


                }
            });
        }

        #region 活检

        /// <summary>
        /// Latest frame grabbed on the UI thread; each post replaces it and disposes the previous
        /// one.
        /// </summary>
        private Bitmap _hypic = null;
        #endregion
        /// <summary>
        /// Returns true only when the configured camera is found and started.
        /// </summary>
        private bool initVideo()
        {
            try
            {
                // 枚举所有视频输入设备
                filterInfoCollection = new FilterInfoCollection(FilterCategory.VideoInputDevice);

                // With no video devices at all, the message is shown and the form is closed.
                if (filterInfoCollection.Count == 0)
                {
                    Log.Info("未检测到摄像头，请确保已安装摄像头或驱动!");
                    using (Messages frmMessages = new Messages("未检测到摄像头，请确保已安装摄像头或驱动!", true))
                    {
                        frmMessages.ShowDialog(this);
                        Close();
                        return false;
                    }
                }
                int cameraIndex = -1;
                int videoIndex = 0;
                // Local settings are read once; the keys camera_name and camera_dpi pick the
                // device and resolution.
                var list = new Ts_LocalBLL().Get();
                var tempCamera = list.FirstOrDefault(t => t.bm == "camera_name");
                var camera = tempCamera == null ? null : tempCamera.value;
                // No camera configured: the message is shown and false is returned, but the form
                // stays open.
                if (string.IsNullOrEmpty(camera))//检查数据库是否设置过摄像头
                {
                    Log.Info("请先设置摄像头");
                    using (Messages frmMessages = new Messages("请先设置摄像头", true))
                    {
                        frmMessages.ShowDialog(this);
                        return false;
                    }
                }
                // The device is picked by exact display-name match, and the first match wins.
                for (int i = 0; i < filterInfoCollection.Count; i++)
                {
                    if (filterInfoCollection[i].Name == camera)
                    {
                        cameraIndex = i;
                        break;
                    }
                }
                // If no device carries the configured name, false is returned without a message.
                if (cameraIndex >= 0)
                {
                    var tempVideo = list.FirstOrDefault(t => t.bm == "camera_dpi");
                    var videoValue = tempVideo == null ? null : tempVideo.value; //检查数据库是否设置过分辨率
                    rgbDeviceVideo = new VideoCaptureDevice(filterInfoCollection[cameraIndex].MonikerString);
                    videoCapabilities = rgbDeviceVideo.VideoCapabilities;
                    // The saved resolution is text such as "1280*720"; when it is empty or matches
                    // nothing, capability 0 is used.
                    if (!string.IsNullOrEmpty(videoValue))
                    {
                        for (int i = 0; i < videoCapabilities.Count(); i++)
                        {
                            if (videoCapabilities[i].FrameSize.Width + "*" + videoCapabilities[i].FrameSize.Height == videoValue)
                            {
                                videoIndex = i;
                                break;
                            }
                        }
                    }
                    rgbDeviceVideo.VideoResolution = videoCapabilities[videoIndex];
                    rgbVideoSource.VideoSource = rgbDeviceVideo;
                    // Starts capture in the player; frames then become available to
                    // GetCurrentVideoFrame.
                    rgbVideoSource.Start();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any failure while enumerating or opening the device is logged and reported as
                // false.
                Log.Info(this.GetType(), ex);
                return false;
            }
        }

        #region 按钮事件
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Escape closes the form, and the key is still passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
                this.Close();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The token is cancelled first so the verify loop stops grabbing; WaitForStop then blocks
        /// until capture ends before the source is detached.
        /// </summary>
        private void FrmMemberFaceVerify_FormClosed(object sender, FormClosedEventArgs e)
        {
            //关闭摄像头
            tokenSource.Cancel();

            if (rgbVideoSource.VideoSource != null)
            {
                rgbVideoSource.SignalToStop();
                rgbVideoSource.WaitForStop();
                rgbVideoSource.VideoSource = null;
            }
        }

        #endregion

        /// <summary>
        /// Activates the SDK, then initializes the image, video and RGB-liveness engines; any
        /// failure shows a message and returns false.
        /// </summary>
        private bool InitEngines()
        {
            try
            {
                //引擎初始化
                AppSettingsReader read = new AppSettingsReader();
                int result = 0;
                // Fixed to true here, so activation is always attempted.
                bool isInitKey = true;
                try
                {
                    if (isInitKey)
                    {
                        // APPID and SDKKEY32 are run through EncryptUtil.DecryptDES, while
                        // ACTIVEKEY32 is used as read.
                        String appId = (string)read.GetValue("APPID", typeof(String));
                        appId = EncryptUtil.DecryptDES(appId);
                        string sdkKey32 = (string)read.GetValue("SDKKEY32", typeof(String));
                        sdkKey32 = EncryptUtil.DecryptDES(sdkKey32);
                        // The 64-bit names hold the same values as the 32-bit ones, so process
                        // bitness only changes the wording of the log message.
                        string sdkKey64 = sdkKey32;
                        string ActiveKey32 = (string)read.GetValue("ACTIVEKEY32", typeof(String));
                        string ActiveKey64 = ActiveKey32;
                        bool is64CPU = Environment.Is64BitProcess;
                        // A blank app id, SDK key or activation key stops initialization with a
                        // message.
                        if (string.IsNullOrWhiteSpace(appId) || string.IsNullOrWhiteSpace(is64CPU ? sdkKey64 : sdkKey32) || string.IsNullOrWhiteSpace(is64CPU ? ActiveKey64 : ActiveKey32))
                        {
                            Log.Info(string.Format("请在App.config配置文件中先配置APP_ID和SDKKEY{0}、ACTIVEKEY{0}!", is64CPU ? "64" : "32"));
                            using (Messages frmMessages = new Messages("请完善人脸相关配置", true))
                            {
                                frmMessages.ShowDialog(this);
                                return false;
                            }
                        }
                        // Online activation is called on imageEngine only.
                        result = imageEngine.ASFOnlineActivation(appId, is64CPU ? sdkKey64 : sdkKey32, is64CPU ? ActiveKey64 : ActiveKey32);

                    }
                    // An already-activated code is accepted as success, so opening the form again
                    // still works.
                    if (result != (int)ErrorInfo.MOK && result != (int)ErrorInfo.MERR_ASF_ALREADY_ACTIVATED)
                    {
                        using (Messages frmMessages = new Messages("激活SDK失败, 错误码: " + result, true))
                        {
                            frmMessages.ShowDialog(this);
                            return false;
                        }

                    }
                }
                catch (Exception activateEx)
                {
                    // A missing native DLL is recognized only by this text in the exception
                    // message; every other activation exception gets the generic message.
                    if (activateEx.Message.Contains("无法加载 DLL"))
                    {
                        using (Messages frmMessages = new Messages("请将SDK相关DLL放入bin对应的x86或x64下的文件夹中", true))
                        {
                            frmMessages.ShowDialog(this);
                            return false;
                        }
                    }
                    using (Messages frmMessages = new Messages("激活SDK失败,请先检查依赖环境及SDK的平台、版本是否正确!", true))
                    {
                        frmMessages.ShowDialog(this);
                        return false;
                    }
                }
                // Shared settings: image detect mode, upright (0 degree) orientation only, and a
                // detect-face scale of 6.
                DetectionMode detectMode = DetectionMode.ASF_DETECT_MODE_IMAGE;
                ASF_OrientPriority orientPriority = ASF_OrientPriority.ASF_OP_0_ONLY;

                ASF_OrientPriority livenessOrientPriority = ASF_OrientPriority.ASF_OP_0_ONLY;

                int detectFaceScaleVal = 6;
                int imageDetectMask = (int)(FaceEngineMask.ASF_FACE_DETECT | FaceEngineMask.ASF_FACE_RECOGNITION | FaceEngineMask.ASF_AGE | FaceEngineMask.ASF_GENDER | FaceEngineMask.ASF_IMAGEQUALITY | FaceEngineMask.ASF_MASKDETECT);
                //初始化引擎，正常值则打印0
                result = imageEngine.ASFInitEngine(detectMode, livenessOrientPriority, detectFaceScaleVal, imageDetectMask);
                System.Console.WriteLine("InitEngine Result:" + result);
                imageEngine.ASFSetFaceAttributeParam(eyeOpenThreshold, mouthCloseThreshold, wearGlassesThreshold);

                DetectionMode videoDetectMode = DetectionMode.ASF_DETECT_MODE_VIDEO;

                // Video mode lets this engine follow faces across consecutive frames; it only
                // needs detection and recognition.
                result = videoEngine.ASFInitEngine(videoDetectMode, orientPriority, detectFaceScaleVal, (int)(FaceEngineMask.ASF_FACE_DETECT | FaceEngineMask.ASF_FACE_RECOGNITION));

                videoEngine.ASFSetFaceAttributeParam(eyeOpenThreshold, mouthCloseThreshold, wearGlassesThreshold);

                //RGB 活体
                imageDetectMask = (int)(FaceEngineMask.ASF_FACE_DETECT | FaceEngineMask.ASF_FACE_RECOGNITION | FaceEngineMask.ASF_LIVENESS | FaceEngineMask.ASF_MASKDETECT);
                // Image mode with the liveness mask, so each cloned frame is checked on its own.
                result = videoRGBImageEngine.ASFInitEngine(detectMode, orientPriority, detectFaceScaleVal, imageDetectMask);
                // Liveness thresholds are applied after init and before any liveness call.
                videoRGBImageEngine.ASFSetLivenessParam(thresholdRgb, thresholdIr, thresholdFq);
                videoRGBImageEngine.ASFSetFaceAttributeParam(eyeOpenThreshold, mouthCloseThreshold, wearGlassesThreshold);
                return true;
            }
            catch (Exception ex)
            {
                // Non-activation failures, such as engine init exceptions, are logged and reported
                // with a message.
                Log.Info(this.GetType(), ex);
                using (Messages frmMessages = new Messages("程序初始化异常,请在App.config中修改日志配置,根据日志查找原因!", true))
                {
                    frmMessages.ShowDialog(this);
                    return false;
                }
            }
        }

        #region RGB活体

        private void videoRGBLiveness()
        {
            // Runs forever on a pool thread; it only exits when exitVideoRGBLiveness is set.
            ThreadPool.QueueUserWorkItem(new WaitCallback(delegate (object a)
            {
                while (true)
                {
                    if (exitVideoRGBLiveness)
                    {
                        return;
                    }
                    // Work is done only while some face has a liveness entry; otherwise the loop
                    // spins and rechecks.
                    if (rgbLivenessTryDict.GetDictCount() > 0)
                    {
                        try
                        {

                            if (rgbVideoBitmap == null)
                            {
                                continue;
                            }
                            List<int> faceIdCopy = new List<int>();
                            // Keys are copied first so entries can be added or removed while this
                            // pass iterates.
                            faceIdCopy.AddRange(rgbLivenessTryDict.GetAllElement().Keys);
                            foreach (int faceId in faceIdCopy)
                            {
                                if (rgbLivenessTryDict.ContainsKey(faceId))
                                {
                                    int tryCount = rgbLivenessTryDict.GetElementByKey(faceId);
                                    //超过设定值，就不识别
                                    if (tryCount < liveMatchTime)
                                    {
                                        // The count goes up before the attempt, so an attempt that
                                        // throws still uses up a try.
                                        tryCount++;
                                        if (trackRGBUnitDict.ContainsKey(faceId))
                                        {
                                            FaceTrackUnit unit = trackRGBUnitDict.GetElementByKey(faceId);
                                            Console.WriteLine(string.Format("faceId:{0},活体检测第{1}次\r\n", faceId, tryCount));

                                            SingleFaceInfo singleFaceInfo = new SingleFaceInfo();
                                            singleFaceInfo.faceOrient = unit.FaceOrient;
                                            singleFaceInfo.faceRect = unit.Rect;
                                            singleFaceInfo.faceDataInfo = unit.FaceDataInfo;
                                            Bitmap faceRegImage = null;
                                            try
                                            {
                                                lock (rgbVideoImageLocker)
                                                {
                                                    if (rgbVideoBitmap == null)
                                                    {
                                                        // If the frame is gone, the whole pass ends and this
                                                        // face's count is not updated.
                                                        break;
                                                    }
                                                    faceRegImage = (Bitmap)rgbVideoBitmap.Clone();
                                                }
                                                int result = -1;
                                                LivenessInfo data = FaceUtil.LivenessInfo_RGB(videoRGBImageEngine, faceRegImage, singleFaceInfo, ref result);
                                                // The liveness value is stored on the track unit on
                                                // every valid result; a live result (1) sets the
                                                // count to the cap so the face is not checked again.
                                                if (result.Equals((int)ErrorInfo.MOK) && data.num > 0)
                                                {
                                                    unit = trackRGBUnitDict.GetElementByKey(faceId);
                                                    unit.RgbLiveness = data.isLive[0];
                                                    if (data.isLive[0].Equals(1))
                                                    {
                                                        tryCount = liveMatchTime;
                                                    }

                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Log.Info(this.GetType(), ex);
                                            }
                                            finally
                                            {
                                                if (faceRegImage != null)
                                                {
                                                    faceRegImage.Dispose();
                                                }
                                            }
                                            // The new count is written back, whether the attempt
                                            // succeeded, failed or threw.
                                            rgbLivenessTryDict.UpdateDictionaryElement(faceId, tryCount);

                                        }
                                    }

                                }

                            }


                        }
                        catch (Exception ex)
                        {
                            Log.Info(this.GetType(), ex);
                        }

                    }

                }

            }));
        }
        #endregion


        #region 可见光人脸去注册/识别
        /// <summary>
        /// 视频RGB比对
        /// </summary>
        private void videoRGBFR()
        {
            // Runs forever on a pool thread, searching each tracked face's feature against
            // leftImageFeatureList.
            ThreadPool.QueueUserWorkItem(new WaitCallback(delegate (object a)
            {
                while (true)
                {
                    if (rgbFeatureTryDict.GetDictCount() > 0)
                    {
                        // Nothing is searched until at least one stored feature exists.
                        if (leftImageFeatureList.Count > 0)
                        {
                            try
                            {

                                if (rgbVideoBitmap == null)
                                {
                                    continue;
                                }
                                List<int> faceIdCopy = new List<int>();
                                faceIdCopy.AddRange(rgbFeatureTryDict.GetAllElement().Keys);
                                foreach (int faceId in faceIdCopy)
                                {
                                    if (rgbFeatureTryDict.ContainsKey(faceId))
                                    {
                                        int tryCount = rgbFeatureTryDict.GetElementByKey(faceId);
                                        //超过设定值，就不识别
                                        if (tryCount < frMatchTime)
                                        {
                                            if (trackRGBUnitDict.ContainsKey(faceId))
                                            {
                                                FaceTrackUnit unit = trackRGBUnitDict.GetElementByKey(faceId);
                                                // As in the liveness loop, the try is counted before
                                                // the attempt.
                                                tryCount++;
                                                int result = -1;
                                                float similarity = 0;
                                                Console.WriteLine(string.Format("faceId:{0},特征搜索第{1}次\r\n", faceId, tryCount));

                                                SingleFaceInfo singleFaceInfo = new SingleFaceInfo();
                                                singleFaceInfo.faceOrient = unit.FaceOrient;
                                                singleFaceInfo.faceRect = unit.Rect;
                                                singleFaceInfo.faceDataInfo = unit.FaceDataInfo;
                                                Bitmap faceRegImage = null;
                                                try
                                                {
                                                    lock (rgbVideoImageLocker)
                                                    {
                                                        if (rgbVideoBitmap == null)
                                                        {
                                                            // A missing frame or an empty feature ends the pass
                                                            // without saving this face's count.
                                                            break;
                                                        }
                                                        faceRegImage = (Bitmap)rgbVideoBitmap.Clone();
                                                    }
                                                    FaceFeature feature2 = FaceUtil.ExtractFeature(videoRGBImageEngine, faceRegImage, singleFaceInfo);
                                                    if (feature2 == null || feature2.featureSize <= 0)
                                                    {
                                                        break;
                                                    }
                                                    // result is the matched index or -1, and similarity
                                                    // is the score from compareFeature.
                                                    result = compareFeature(feature2, out similarity);
                                                    if (trackRGBUnitDict.ContainsKey(faceId))
                                                    {
                                                        // The score is stored as two-decimal text, so 0.8312
                                                        // becomes "0.83".
                                                        trackRGBUnitDict.GetElementByKey(faceId).SetFaceIndexAndSimilarity(result, similarity.ToString("#0.00"));
                                                        if (result > -1)
                                                        {
                                                            // A match stops further searches for this face by
                                                            // setting its count to the cap.
                                                            tryCount = frMatchTime;
                                                        }

                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log.Info(this.GetType(), ex);
                                                }
                                                finally
                                                {
                                                    if (faceRegImage != null)
                                                    {
                                                        faceRegImage.Dispose();
                                                    }
                                                }
                                                rgbFeatureTryDict.UpdateDictionaryElement(faceId, tryCount);
                                            }
                                        }

                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                Log.Info(this.GetType(), ex);
                            }

                        }

                    }
                }
            }));
        }

        /// <summary>
        /// 特征比对
        /// </summary>
        /// <param name="feature">抽取
        /// 后的人脸特征
        /// </param>
        /// <param name="similarity">相似度</param>
        /// <returns>对比到的人脸编号</returns>
        private int compareFeature(FaceFeature feature, out float similarity)
        {
            // Returns the first stored index whose score reaches the threshold, or -1; for scores
            // 0.55 then 0.86 it returns 1 with similarity 0.86, an empty list gives -1 and 0, and
            // with no match similarity holds the last score computed.
            int result = -1;
            similarity = 0;
            try
            {
                if (leftImageFeatureList != null && leftImageFeatureList.Count > 0)
                {
                    for (int i = 0; i < leftImageFeatureList.Count; ++i)
                    {
                        videoRGBImageEngine.ASFFaceFeatureCompare(feature, leftImageFeatureList[i], ref similarity, compareModel);
                        //对比原始图的人脸特征，获取最大相似度
                        if (similarity >= threshold)
                        {
                            result = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A compare exception is logged and the method returns -1, with similarity holding
                // whatever score was last set.
                Log.Info(this.GetType(), ex);
            }
            return result;
        }
        #endregion

    }
}
