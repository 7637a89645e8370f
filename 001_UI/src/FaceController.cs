/*
 * Keeps the face SDK state in static fields shared across the app: three engines, feature lists,
 * thresholds, camera references, locks and retry counters. InitEngines activates the SDK online
 * with an app id and SDK key read from App.config and decrypted, plus an activation code from
 * local settings. It then uninitializes and reinitializes the image engine, the video engine and
 * the RGB image engine in that order. It returns true only when every step succeeds; each failure
 * shows a modal message and returns false.
 */
using ArcFaceSDK;
using BLL;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public class FaceController
    {
        public static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");
        //图像引擎
        public static FaceEngine imageEngine = new FaceEngine();

        public static List<FaceFeature> rightImageFeatureList = new List<FaceFeature>();
        public static List<string> imagePathList = new List<string>();

        public static List<FaceFeature> leftImageFeatureList = new List<FaceFeature>();
        //对比阈值
        public static float threshold = 0.85f;
        //ir活体阈值
        public static float thresholdIr = 0.5f;
        //rgb活体阈值
        public static float thresholdRgb = 0.7f;

        public static float thresholdFq = 0.65f;

        public static AForge.Video.DirectShow.FilterInfoCollection filterInfoCollection;
        public static AForge.Video.DirectShow.VideoCaptureDevice rgbDeviceVideo;

        public static float eyeOpenThreshold = 0.5f;
        public static float mouthCloseThreshold = 0.5f;
        public static float wearGlassesThreshold = 0.5f;
        /// <summary>
        /// Compare mode used for feature comparison, set to the ID-photo model.
        /// </summary>
        public static ASF_CompareModel compareModel = ASF_CompareModel.ASF_ID_PHOTO;

        public static FaceEngine videoEngine = new FaceEngine();

        public static FaceEngine videoRGBImageEngine = new FaceEngine();

        /// <summary>
        /// Shared lock objects, so any code using the shared engines must take the same instance.
        /// </summary>
        public static object chooseImgLocker = new object();


        /// <summary>
        /// 活体+人脸的锁
        /// </summary>
        public static object rgbVideoImageLocker = new object();

        /// <summary>
        /// 人脸 数据-计数
        /// </summary>
        public static DictionaryUnit<int, int> rgbFeatureTryDict = new DictionaryUnit<int, int>();
        /// <summary>
        /// 活体 数据-计数
        /// </summary>
        public static DictionaryUnit<int, int> rgbLivenessTryDict = new DictionaryUnit<int, int>();

        public static bool exitVideoRGBLiveness = false;
        public static bool exitVideoIRFRLiveness = false;

        public static int frMatchTime = 30;
        public static int liveMatchTime = 30;

        /// <summary>
        /// Safe to call again, because each engine is uninitialized before it is initialized.
        /// </summary>
        public static bool InitEngines()
        {
            try
            {
                AppSettingsReader appSettingsReader = new AppSettingsReader();

                // The activation code comes from the local setting Activite_Code, or "0" when that
                // setting is missing.
                string ActiveKey = new Ts_LocalBLL().Get().Where(t => t.bm == "Activite_Code")?.FirstOrDefault()?.value ?? "0";

                int res = 0;
                bool canInitializeEngine = true;
                try
                {
                    if (canInitializeEngine)
                    {
                        string appId = (string)appSettingsReader.GetValue("APPID", typeof(string));
                        appId = EncryptUtil.DecryptDES(appId);

                        string sdkKey32 = (string)appSettingsReader.GetValue("SDKKEY32", typeof(string));
                        sdkKey32 = EncryptUtil.DecryptDES(sdkKey32);

                        // The 32-bit key and the activation code are reused for 64-bit, so each
                        // Is64BitProcess choice below picks the same value.
                        string sdkKey64 = sdkKey32;
                        string activeKey = ActiveKey;
                        string activeKey64 = activeKey;

                        // A blank app id, key or activation code stops here with a configuration
                        // message, before any SDK call.
                        if (String.IsNullOrWhiteSpace(appId) || String.IsNullOrWhiteSpace(Environment.Is64BitProcess ? sdkKey64 : sdkKey32) || String.IsNullOrWhiteSpace(Environment.Is64BitProcess ? activeKey64 : activeKey))
                        {
                            Log.Info($"请在App.config配置文件中先配置APP_ID和SDKKEY{(Environment.Is64BitProcess ? "64" : "32")}、ACTIVEKEY{(Environment.Is64BitProcess ? "64" : "32")}!");
                            using (var m = new Utility.Messages(message: $"请完善人脸相关配置", single_button: true))
                            {
                                m.ShowDialog();
                                return false;
                            }
                        }
                        res = imageEngine.ASFOnlineActivation(appId, Environment.Is64BitProcess ? sdkKey64 : sdkKey32, Environment.Is64BitProcess ? activeKey64 : activeKey);
                    }
                    // Both a fresh activation and an already-activated code count as success.
                    if (res != (int)ErrorCode.MOK && res != (int)ErrorCode.ASF_RETCODE_ALREADY_ACTIVATED)
                    {
                        Log.Info("激活SDK失败, 错误码: " + res);
                        using (var m = new Utility.Messages(message: $"激活SDK失败, 错误码: " + res, single_button: true))
                        {
                            m.ShowDialog();
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // DLL load failures are recognized only by message text, so this branch
                    // depends on the runtime's message language.
                    if (ex.Message.Contains("无法加载 DLL"))
                    {
                        using (var m = new Utility.Messages(message: "请将SDK相关DLL放入bin对应的x86或x64下的文件夹中", single_button: true))
                        {
                            m.ShowDialog();
                            return false;
                        }

                    }
                    else
                    {
                        using (var m = new Utility.Messages(message: $"激活SDK失败,请先检查依赖环境及SDK的平台、版本是否正确!", single_button: true))
                        {
                            m.ShowDialog();
                            return false;
                        }
                    }
                }

                // The image engine uses image detection mode, 0-degree orientation only, scale 6
                // and this combined feature mask.
                DetectionMode detectMode = DetectionMode.ASF_DETECT_MODE_IMAGE;
                ASF_OrientPriority orientPriority = ASF_OrientPriority.ASF_OP_0_ONLY;
                ASF_OrientPriority rgbOrientPriority = ASF_OrientPriority.ASF_OP_0_ONLY;
                int scale = 6;
                int combinedMask = 4637;

                #region 卸载
                imageEngine.ASFUninitEngine();
                #endregion

                #region 初始化引擎
                res = imageEngine.ASFInitEngine(detectMode, rgbOrientPriority, scale, combinedMask);
                Console.WriteLine("InitEngine Result:" + res);
                // A failed init throws to the outer catch, which logs the code and shows a general
                // startup message.
                if (res != (int)ErrorCode.MOK) throw new Exception("InitEngine Result:" + res);
                imageEngine.ASFSetFaceAttributeParam(eyeOpenThreshold, mouthCloseThreshold, wearGlassesThreshold);
                #endregion
                DetectionMode videoDetectMode = DetectionMode.ASF_DETECT_MODE_VIDEO;

                #region 卸载视频引擎
                videoEngine.ASFUninitEngine();
                #endregion

                #region 初始化视频引擎

                // The video engine uses video detection mode with a feature mask of 5.
                res = videoEngine.ASFInitEngine(videoDetectMode, orientPriority, scale, 5);
                if (res != (int)ErrorCode.MOK) throw new Exception("InitEngine Result:" + res);
                videoEngine.ASFSetFaceAttributeParam(eyeOpenThreshold, mouthCloseThreshold, wearGlassesThreshold);
                #endregion

                // The RGB image engine gets its own feature mask, plus liveness thresholds that
                // the other two engines do not set.
                combinedMask = 4229;

                #region 卸载视频引擎
                videoRGBImageEngine.ASFUninitEngine();
                #endregion

                #region 初始化视频引擎
                res = videoRGBImageEngine.ASFInitEngine(detectMode, orientPriority, scale, combinedMask);
                if (res != (int)ErrorCode.MOK) throw new Exception("InitEngine Result:" + res);
                // The liveness parameters are passed in the order RGB, IR, then the third
                // threshold, `thresholdFq`.
                videoRGBImageEngine.ASFSetLivenessParam(thresholdRgb, thresholdIr, thresholdFq);
                videoRGBImageEngine.ASFSetFaceAttributeParam(eyeOpenThreshold, mouthCloseThreshold, wearGlassesThreshold);
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
                using (var m = new Utility.Messages(message: $"程序初始化异常,请在App.config中修改日志配置,根据日志查找原因!", single_button: true))
                {
                    m.ShowDialog();
                    return false;
                }
            }
        }

    }
}
