/*
 * Keeps a list of SocketServer objects that can be found by position or by Uid, created and
 * appended through Add, and removed by Uid or by index. Both lookups return null instead of
 * throwing when nothing matches. Dispose calls Stop on every server in the list and then empties
 * it, so servers added after Dispose are not stopped by that call.
 */
using static JalriMex.CcTool.Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// 服务端池
    /// </summary>
    public class SocketServerPool : IDisposable
    {
        #region 属性

        /// <summary>
        /// 服务
        /// </summary>
        public List<SocketServer> Servers { get; set; } = new List<SocketServer>();

        /// <summary>
        /// 服务
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns></returns>
        public SocketServer this[int index]
        {
            get
            {
                // An out-of-range index, negative or too large, yields null instead of an
                // exception.
                return (index >= 0 && index < this.Servers.Count) ? this.Servers[index] : null;
            }
        }

        /// <summary>
        /// 服务
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public SocketServer this[string name]
        {
            get
            {
                // If several servers share a Uid, the first in list order is returned; if none
                // match, the result is null.
                IEnumerable<SocketServer> list = this.Servers.Where(x => x.Uid == name);
                return (list.Count() > 0) ? list.First() : null;
            }
        }

        #endregion 属性

        #region 方法

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // 停止服务
            this.Servers.ForEach(x => { x.Stop(); });

            // 清空服务池
            this.Servers.Clear();
        }

        /// <summary>
        /// 添加服务
        /// </summary>
        /// <param name="type">协议类型</param>
        /// <param name="ip">服务IP</param>
        /// <param name="port">服务端口</param>
        /// <returns></returns>
        public SocketServer Add(NetworkType type, IPAddress ip, int port)
        {
            // No duplicate check is made on Uid, IP or port; each call appends a new server.
            SocketServer server = new SocketServer(type, ip, port);
            this.Servers.Add(server);

            return server;
        }

        /// <summary>
        /// 移除服务
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool Remove(string name)
        {
            // Every server with a matching Uid is removed, not just the first. The result is true
            // if at least one was removed, and this method does not call Stop on them.
            return (this.Servers.RemoveAll(x => x.Uid == name) > 0) ? true : false;
        }

        /// <summary>
        /// 移除服务
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool Remove(int index)
        {
            // An invalid index makes RemoveAt throw ArgumentOutOfRangeException, which the catch
            // turns into false.
            try
            {
                this.Servers.RemoveAt(index);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion 方法
    }
}
