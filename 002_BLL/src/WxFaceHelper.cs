/*
 * Drives the local WeChat face-payment engine through WxpayFaceSDK.CallWxpayFaceService by
 * exchanging JSON requests and replies. Each request passes through CallWxpayFace, which stamps
 * version and time. CallWxpayFaceEx adds one retry after initialising the engine when it answers
 * "Need Init First". A sale calls _RefreshAuthinfo to cache authinfo and merchant ids in static
 * fields, then _GetFaceCode, then _UpdatePayResult or _stopWxpayface, which read those cached
 * fields. The static cache is shared by every instance, while the init flag belongs to each
 * instance.
 */
using System;
using System.Net.Http;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Newtonsoft.Json.Linq;
using System.Linq;
using DAL;
using Model;
using Utility;

namespace BLL
{
    /// <summary>
    /// 微信人脸支付帮助类
    /// </summary>
    public class WxFaceHelper : BaseBLL
    {
        /// <summary>
        /// A new helper starts assuming the engine needs initialising; _Init clears this and a
        /// "Need Init First" reply sets it again.
        /// </summary>
        bool _need_init = true;
        bool _need_refresh_authinfo = true;
        private bool _use_service_provider = false;
        /// <summary>
        /// Only a change of value marks the auth info for refresh; setting the same value leaves
        /// the flag alone.
        /// </summary>
        private bool UseServiceProvider
        {
            set
            {
                if (value != _use_service_provider)
                {
                    _need_refresh_authinfo = true;
                }
                _use_service_provider = value;
            }
            get { return _use_service_provider; }
        }
        /// <summary>
        /// Filled by the last successful _RefreshAuthinfo and static, so all instances reuse one
        /// token until _authinfo_expire passes.
        /// </summary>
        static string _authinfo;
        static DateTime _authinfo_expire;
        static string _mch_id;
        static string _appid;
        static string _sub_mch_id;
        string _store_id = "DemoStore";

        /// <summary>
        /// 调用微信人脸引擎的dll接口
        /// </summary>
        /// <param name="jreq"></param>
        /// <returns></returns>
        public JObject CallWxpayFace(JObject jreq)
        {
            try
            {
                // The defaults are written into the caller's jreq itself, so a retry in
                // CallWxpayFaceEx resends the same object with its original now value.
                if (!jreq.ContainsKey("version"))
                {
                    jreq["version"] = "1";
                }
                if (!jreq.ContainsKey("now"))
                {
                    jreq["now"] = _GetTimeStamp();
                }

                string strout = "";
                // A non-zero SDK return code means no usable reply and is reported as null;
                // otherwise the reply text arrives in strout.
                if (WxpayFaceSDK.CallWxpayFaceService(jreq.ToString(), ref strout) != 0)
                {
                    return null;
                }

                return JObject.Parse(strout);
            }
            catch (Newtonsoft.Json.JsonReaderException ex)
            {
                // Only JSON parse errors are caught here; other exceptions reach the caller, and
                // CallWxpayFaceEx turns them into null.
                Log.Error("CallWxpayFaceService resp parse fail: " + ex.ToString());
                return null;
            }
        }


        /// <summary>
        /// 调用微信人脸引擎的接口并校验如果没有Init就Init后再次调用
        /// </summary>
        /// <param name="jreq"></param>
        /// <returns></returns>
        public JObject CallWxpayFaceEx(JObject jreq)
        {
            try
            {
                JObject jresp = CallWxpayFace(jreq);
                // Exactly one retry: the engine is initialised and the same request resent; if
                // initialisation fails, the original "Need Init First" reply is returned.
                if (jresp != null && (string)jresp["return_msg"] == "Need Init First")
                {
                    // Forcing the flag makes _Init really run even when this instance believed it
                    // was initialised.
                    _need_init = true;
                    return _Init() ? CallWxpayFace(jreq) : jresp;
                }
                else
                {
                    return jresp;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public bool _Init()
        {
            // Once initialised, repeated calls return true without contacting the engine.
            if (!_need_init)
            {
                return true;
            }

            JObject jinit = JObject.FromObject(new { method = "initWxpayface" });
            // CallWxpayFace is used rather than CallWxpayFaceEx so that a "Need Init First" reply
            // to the init request cannot recurse back into _Init.
            JObject jinit_resp = CallWxpayFace(jinit);
            Log.Info("     Init Fail: " + (jinit_resp == null ? "null" : jinit_resp.ToString()));
            if (jinit_resp == null || (string)jinit_resp["return_code"] != "SUCCESS")
            {
                Log.Info("     Init Fail: " + (jinit_resp == null ? "null" : jinit_resp.ToString()));
                return false;
            }
            // Only a SUCCESS return_code clears the flag; a null reply or any other code leaves it
            // set for the next attempt.
            _need_init = false;
            return true;
        }

        /// <summary>
        /// 刷新调authinfo（包含门店信息被人脸激活的信息），可能会打开一次人脸支付的摄像头，可以和下单的方法并行执行
        /// </summary>
        /// <returns></returns>
        public bool _RefreshAuthinfo()
        {
            // A non-empty token whose expiry is still ahead is reused without asking the engine
            // for new rawdata.
            if (!string.IsNullOrEmpty(_authinfo) && DateTime.Now < _authinfo_expire)
            {
                return true;
            }

            JObject jreq_rawdata = JObject.FromObject(new { method = "getWxpayfaceRawdata" });
            JObject jresp_rawdata = CallWxpayFaceEx(jreq_rawdata);
            if (jresp_rawdata == null || (string)jresp_rawdata["return_code"] != "SUCCESS")
            {
                Log.Info("     Get Rawdata Fail: " + (jresp_rawdata == null ? "null" : jresp_rawdata.ToString()));
                return false;
            }
            var rawdata = (string)jresp_rawdata["rawdata"];
            // The engine's rawdata is exchanged for auth info through WxFacePayBLL.GetAuthInfo;
            // any failure returns false and leaves the old cached values untouched.
            var resp = new WxFacePayBLL().GetAuthInfo(rawdata);
            if (!resp.Success)
            {
                return false;
            }

            var result = (PayResult)resp.Data;

            _authinfo = result.authinfo;
            // Expiry is local time plus expires_in seconds; expires_in 3600 obtained at 10:00
            // keeps the token until 11:00.
            _authinfo_expire = DateTime.Now.AddSeconds(result.expires_in);
            _sub_mch_id = result.sub_mch_id;
            _appid = result.appid;
            _mch_id = result.mch_id;
            return true;
        }

        /// <summary>
        /// 展示人脸界面并采集收银员刷脸后授权的code
        /// </summary>
        /// <param name="total_fee">支付金额</param>
        /// <param name="out_trade_no">商户订单号</param>
        /// <param name="_screen_index">人脸界面显示的屏幕，0时多屏默认用副屏</param>
        /// <returns></returns>
        public Tuple<string, string, string> _GetFaceCode(uint total_fee, string out_trade_no, int _screen_index = 0)
        {
            Screen[] screens = Screen.AllScreens;
            // Index 0 with two or more screens becomes 2, and an index above the screen count
            // becomes 1; with one screen 0 stays 0, with two screens 3 becomes 1.
            if (_screen_index == 0 && screens.Count() > 1)
            {
                _screen_index = 2;
            }
            if (_screen_index > screens.Count())
            {
                _screen_index = 1;
            }
            // The request reads the static cache, so without an earlier successful
            // _RefreshAuthinfo these values are null or stale; _sub_mch_id goes out as
            // service_appid.
            JObject jreq_face_code = JObject.FromObject(new
            {
                method = "getWxpayfaceCode",
                appid = _appid,
                mch_id = _mch_id,
                store_id = _store_id,
                out_trade_no = out_trade_no,
                total_fee = total_fee.ToString(),
                dynamic_id_type = "FACEPAY",
                authinfo = _authinfo,
                service_appid = _sub_mch_id,
                _screen_index = _screen_index,
                _camera_idx = 1
            });
            JObject jresp_facecode = CallWxpayFaceEx(jreq_face_code);
            if (jresp_facecode == null || (string)jresp_facecode["return_code"] != "SUCCESS")
            {
                Log.Info("     Get FaceCode Fail: " + (jresp_facecode == null ? "null" : jresp_facecode.ToString()));
                // Failure returns a tuple of three nulls rather than null, so the caller must
                // check the items.
                return Tuple.Create((string)null, (string)null, (string)null);
            }

            // Items are face_code, openid and sub_openid, in that order.
            return Tuple.Create((string)jresp_facecode["face_code"], (string)jresp_facecode["openid"], (string)jresp_facecode["sub_openid"]);
        }

        /// <summary>
        /// 通知底层人脸支付结果
        /// </summary>
        /// <param name="success">收银软件内部界面展示的结果，之前有些云商收银软件外部不是人脸支付界面而是整个交易跨界面，这种情况改参数不起作用没有影响</param>
        /// <returns></returns>
        public bool _UpdatePayResult(bool success)
        {
            // Reports the cashier-side outcome as SUCCESS or ERROR with the cached merchant and
            // auth fields.
            JObject jreq_updatepayresult = JObject.FromObject(new
            {
                method = "updateWxpayfacePayResult",
                appid = _appid,
                mch_id = _mch_id,
                store_id = _store_id,
                authinfo = _authinfo,
                _result = success ? "SUCCESS" : "ERROR",
                service_appid = _sub_mch_id
            });
            JObject jresp_updatepayresult = CallWxpayFaceEx(jreq_updatepayresult);
            if (jresp_updatepayresult == null || (string)jresp_updatepayresult["return_code"] != "SUCCESS")
            {
                Log.Info("     Update PayResult Fail: " + (jresp_updatepayresult == null ? "null" : jresp_updatepayresult.ToString()));
                return false;
            }
            return true;
        }

        private long _GetTimeStamp()
        {
            // Whole seconds since the Unix epoch in UTC; 100 seconds after midnight on 1970-01-01
            // UTC yields 100.
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        public bool _stopWxpayface()
        {
            // Stops the face-payment flow with the cached appid, mch_id and authinfo; a null or
            // non-SUCCESS reply is logged and yields false.
            JObject jreq_payresult = JObject.FromObject(new
            {
                method = "stopWxpayface",
                appid = _appid,
                mch_id = _mch_id,
                authinfo = _authinfo,
            });
            JObject jresp_payresult = CallWxpayFaceEx(jreq_payresult);
            if (jresp_payresult == null || (string)jresp_payresult["return_code"] != "SUCCESS")
            {
                Log.Info("     Get stopWxpayface Fail: " + (jresp_payresult == null ? "null" : jresp_payresult.ToString()));
                return false;
            }
            return true;
        }
    }
}
