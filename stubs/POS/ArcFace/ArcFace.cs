// Stand-in for the ArcSoft face recognition SDK (a vendor device library that no registry serves), with just the
// members the POS calls. There is no recognition engine here: online activation and engine start answer with the
// SDK's "not activated" code, no faces are ever detected, and features are compared byte by byte.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ArcFaceSDK
{
    /// <summary>引擎返回码</summary>
    public enum ErrorCode
    {
        MOK = 0,
        ASF_RETCODE_ALREADY_ACTIVATED = 90114,
        MERR_ASF_NOT_ACTIVATED = 90115,
    }

    /// <summary>引擎返回码（另一写法）</summary>
    public enum ErrorInfo
    {
        MOK = 0,
        MERR_ASF_ALREADY_ACTIVATED = 90114,
        MERR_ASF_NOT_ACTIVATED = 90115,
    }

    /// <summary>引擎返回码（另一写法）</summary>
    public enum ErrorCodeType
    {
        ERR_OK = 0,
        ERR_ASF_ALREADY_ACTIVATED = 90114,
        ERR_ASF_NOT_ACTIVATED = 90115,
    }

    public enum DetectionMode : uint
    {
        ASF_DETECT_MODE_VIDEO = 0x00000000,
        ASF_DETECT_MODE_IMAGE = 0xFFFFFFFF,
    }

    public enum ASF_OrientPriority
    {
        ASF_OP_0_ONLY = 0x1,
        ASF_OP_90_ONLY = 0x2,
        ASF_OP_270_ONLY = 0x3,
        ASF_OP_180_ONLY = 0x4,
        ASF_OP_ALL_OUT = 0x5,
    }

    [Flags]
    public enum FaceEngineMask
    {
        ASF_NONE = 0x00000000,
        ASF_FACE_DETECT = 0x00000001,
        ASF_FACE_RECOGNITION = 0x00000004,
        ASF_AGE = 0x00000008,
        ASF_GENDER = 0x00000010,
        ASF_LIVENESS = 0x00000080,
        ASF_IMAGEQUALITY = 0x00000200,
        ASF_MASKDETECT = 0x00001000,
    }

    [Flags]
    public enum ASF_FaceFeatureDetectMask
    {
        ASF_NONE = 0x00000000,
        ASF_FACE_DETECT = 0x00000001,
        ASF_FACE_RECOGNITION = 0x00000004,
        ASF_AGE = 0x00000008,
        ASF_GENDER = 0x00000010,
        ASF_LIVENESS = 0x00000080,
        ASF_IMAGEQUALITY = 0x00000200,
        ASF_MASKDETECT = 0x00001000,
    }

    public enum ASF_CompareModel
    {
        ASF_LIFE_PHOTO = 0x1,
        ASF_ID_PHOTO = 0x2,
    }

    public enum ASF_RegisterOrNot
    {
        ASF_RECOGNITION = 0x0,
        ASF_REGISTER = 0x1,
    }

    public enum ASF_ImagePixelFormat
    {
        ASVL_PAF_RGB24_B8G8R8 = 0x201,
        ASVL_PAF_GRAY = 0x701,
    }

    public enum ASF_DetectModel
    {
        ASF_DETECT_MODEL_RGB = 0x1,
    }

    /// <summary>人脸框</summary>
    public struct MRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>人脸附加数据</summary>
    public struct ASF_FaceDataInfo
    {
        public byte[] data;
        public int dataSize;
    }

    /// <summary>检测到的多个人脸</summary>
    public class MultiFaceInfo
    {
        public int faceNum;
        public MRECT[] faceRects = new MRECT[0];
        public int[] faceOrients = new int[0];
        public int[] faceID = new int[0];
        public ASF_FaceDataInfo[] faceDataInfoList = new ASF_FaceDataInfo[0];
    }

    /// <summary>单个人脸</summary>
    public class SingleFaceInfo
    {
        public MRECT faceRect;
        public int faceOrient;
        public ASF_FaceDataInfo faceDataInfo;
    }

    /// <summary>活体结果（1 为活体）</summary>
    public class LivenessInfo
    {
        public int num;
        public int[] isLive = new int[0];
    }

    /// <summary>人脸特征；id_hy 为特征所属会员，similarity 为比对得分</summary>
    public class FaceFeature
    {
        public byte[] feature;
        public int featureSize;
        public string id_hy;
        public float similarity;
    }

    /// <summary>
    /// 人脸引擎：没有识别引擎，激活和启动都答“未激活”
    /// </summary>
    public class FaceEngine
    {
        /// <summary>
        /// No member ever sets this to true, so GetEngineStatus always answers false and every call
        /// gated on it returns the not-activated code. The SDK engine answers MOK once
        /// ASFInitEngine succeeds.
        /// </summary>
        private bool _init = false;

        public int ASFOnlineActivation(string appId, string sdkKey, string activeKey)
        {
            return (int)ErrorCode.MERR_ASF_NOT_ACTIVATED;
        }

        public int ASFInitEngine(DetectionMode detectMode, ASF_OrientPriority orientPriority, int detectFaceMaxNum, int combinedMask)
        {
            _init = false;
            return (int)ErrorCode.MERR_ASF_NOT_ACTIVATED;
        }

        public int ASFUninitEngine()
        {
            _init = false;
            return (int)ErrorCode.MOK;
        }

        public bool GetEngineStatus()
        {
            return _init;
        }

        public int ASFSetFaceAttributeParam(float eyeOpenThreshold, float mouthCloseThreshold, float wearGlassesThreshold)
        {
            return _init ? (int)ErrorCode.MOK : (int)ErrorCode.MERR_ASF_NOT_ACTIVATED;
        }

        public int ASFSetLivenessParam(float rgbThreshold, float irThreshold, float fqThreshold)
        {
            return _init ? (int)ErrorCode.MOK : (int)ErrorCode.MERR_ASF_NOT_ACTIVATED;
        }

        public int ASFDetectFacesEx(Image image, out MultiFaceInfo multiFaceInfo, ASF_ImagePixelFormat imageFormat = ASF_ImagePixelFormat.ASVL_PAF_RGB24_B8G8R8, ASF_DetectModel detectModel = ASF_DetectModel.ASF_DETECT_MODEL_RGB)
        {
            multiFaceInfo = new MultiFaceInfo();
            return _init ? (int)ErrorCode.MOK : (int)ErrorCode.MERR_ASF_NOT_ACTIVATED;
        }

        /// <summary>
        /// 比对两个特征：相同字节所占比例
        /// </summary>
        public int ASFFaceFeatureCompare(FaceFeature feature1, FaceFeature feature2, ref float similarity, ASF_CompareModel compareModel = ASF_CompareModel.ASF_LIFE_PHOTO)
        {
            similarity = 0f;
            if (feature1?.feature == null || feature2?.feature == null || feature1.feature.Length == 0 || feature1.feature.Length != feature2.feature.Length)
            {
                return (int)ErrorCode.MOK;
            }
            int same = feature1.feature.Zip(feature2.feature, (a, b) => a == b ? 1 : 0).Sum();
            similarity = (float)same / feature1.feature.Length;
            return (int)ErrorCode.MOK;
        }
    }

    /// <summary>
    /// 人脸检测、活体、特征提取的便捷方法：引擎未启动时都没有结果
    /// </summary>
    public static class FaceUtil
    {
        public static MultiFaceInfo DetectFace(FaceEngine engine, Image image)
        {
            engine.ASFDetectFacesEx(image, out MultiFaceInfo info);
            return info;
        }

        public static LivenessInfo LivenessInfo_RGB(FaceEngine engine, Image image, SingleFaceInfo singleFaceInfo, ref int retCode)
        {
            retCode = engine.GetEngineStatus() ? (int)ErrorCode.MOK : (int)ErrorCode.MERR_ASF_NOT_ACTIVATED;
            return new LivenessInfo();
        }

        /// <summary>
        /// This ignores its arguments and returns a feature whose byte array is null, where the SDK
        /// returns an extracted feature. Comparing the result with ASFFaceFeatureCompare therefore
        /// always scores 0.
        /// </summary>
        public static FaceFeature ExtractFeature(FaceEngine engine, Image image, SingleFaceInfo singleFaceInfo)
        {
            return new FaceFeature();
        }

        public static FaceFeature ExtractFeature(FaceEngine engine, Image image, float thresholdImgRegister, float thresholdImgMask, ASF_RegisterOrNot registerOrNot,
            out SingleFaceInfo singleFaceInfo, out bool faceQualityDetect, out string message, out int retCode, int faceisregister = 0)
        {
            singleFaceInfo = new SingleFaceInfo();
            faceQualityDetect = false;
            retCode = engine.GetEngineStatus() ? (int)ErrorCode.MOK : (int)ErrorCode.MERR_ASF_NOT_ACTIVATED;
            message = engine.GetEngineStatus() ? "未检测到人脸" : "人脸识别引擎未激活";
            return new FaceFeature();
        }
    }

    /// <summary>
    /// 视频中跟踪的一个人脸
    /// </summary>
    public class FaceTrackUnit
    {
        public MRECT Rect;
        public int FaceOrient;
        public ASF_FaceDataInfo FaceDataInfo;
        public int RgbLiveness = -1;
        public int FaceIndex = -1;
        public string Similarity = "";

        public void SetFaceIndexAndSimilarity(int faceIndex, string similarity)
        {
            FaceIndex = faceIndex;
            Similarity = similarity;
        }
    }

    /// <summary>
    /// 线程安全的字典
    /// </summary>
    public class DictionaryUnit<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> dict = new Dictionary<TKey, TValue>();
        private readonly object locker = new object();

        public bool ContainsKey(TKey key)
        {
            lock (locker) return dict.ContainsKey(key);
        }

        public TValue GetElementByKey(TKey key)
        {
            lock (locker) return dict.TryGetValue(key, out TValue value) ? value : default(TValue);
        }

        public void AddDictionaryElement(TKey key, TValue value)
        {
            lock (locker) dict[key] = value;
        }

        public void UpdateDictionaryElement(TKey key, TValue value)
        {
            lock (locker) dict[key] = value;
        }

        public void RemoveDictionaryElement(TKey key)
        {
            lock (locker) dict.Remove(key);
        }

        public int GetDictCount()
        {
            lock (locker) return dict.Count;
        }

        public Dictionary<TKey, TValue> GetAllElement()
        {
            lock (locker) return new Dictionary<TKey, TValue>(dict);
        }

        public void ClearAllElement()
        {
            lock (locker) dict.Clear();
        }
    }
}
