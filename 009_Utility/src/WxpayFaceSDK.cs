/*
 * Sends a request string through a native face-service call and returns its response. The request
 * is encoded as UTF-8 into unmanaged memory, and on a zero result the returned buffer is copied
 * and decoded before the native side is asked to release it.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Utility
{
    public class WxpayFaceSDK
    {
        [DllImport("WxpayFaceSDK.dll",
            CallingConvention = CallingConvention.Cdecl,
            CharSet = CharSet.Ansi,
            EntryPoint = "wxpayCallFaceService")]
        public static extern Int32 wxpayCallFaceService(IntPtr reqBuf, uint reqSize, out IntPtr pRespBuf, out uint pRespSize);

        [DllImport("WxpayFaceSDK.dll",
            CallingConvention = CallingConvention.Cdecl,
            CharSet = CharSet.Ansi,
            EntryPoint = "wxpayReleaseResponse")]
        public static extern Int32 wxpayReleaseResponse(out IntPtr pRespBuf);

        /// <summary>
        /// Returns the native result code; resp is assigned only when that code is zero and
        /// otherwise keeps the caller's value.
        /// </summary>
        public static int CallWxpayFaceService(string req, ref string resp)
        {
            byte[] data = Encoding.UTF8.GetBytes(req);
            // This buffer is freed after the call whatever the result, so it lives only for the
            // duration of the native call.
            IntPtr ptrSend = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, ptrSend, data.Length);
            IntPtr ptrResp;
            uint respLength;

            int resultCallWxpayFaceService = wxpayCallFaceService(ptrSend, (uint)data.Length, out ptrResp, out respLength);
            if (resultCallWxpayFaceService == 0)
            {
                byte[] respData = new byte[respLength];
                // respLength counts bytes, so a 12-byte response may decode to fewer characters
                // when it holds multibyte UTF-8.
                Marshal.Copy(ptrResp, respData, 0, (int)respLength);
                resp = Encoding.UTF8.GetString(respData);
                wxpayReleaseResponse(out ptrResp);
            }
            Marshal.FreeHGlobal(ptrSend);
            return resultCallWxpayFaceService;
        }
    }
}
