using System;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// 服务端数据接收事件参数
    /// </summary>
    public class SocketServerDataEventArgs : EventArgs
    {
        /// <summary>
        /// 通讯客户端
        /// </summary>
        public ClientConnection Client { get; set; }

        /// <summary>
        /// 通讯数据
        /// </summary>
        public byte[] Data { get; set; }
    }
}
