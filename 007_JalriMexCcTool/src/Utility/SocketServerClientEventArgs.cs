using System;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// 服务端客户端事件参数
    /// </summary>
    public class SocketServerClientEventArgs : EventArgs
    {
        /// <summary>
        /// 通讯客户端
        /// </summary>
        public ClientConnection Client { get; set; }
    }
}
