/*
 * Event argument that carries a raw byte payload for socket client events.
 */
using System;

namespace JalriMex.CcTool.Utility
{
    public class SocketClientEventArgs : EventArgs
    {
        /// <summary>
        /// 通讯数据
        /// </summary>
        public byte[] Data { get; set; }
    }
}
