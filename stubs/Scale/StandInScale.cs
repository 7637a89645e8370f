// Stand-in for a 星桥 (CY) AI scale on the network, for the scale tool (007_JalriMexCcTool, ScaleModelCyBLL).
// It listens for UDP datagrams on one port (the tool sends to port 5001), answers each datagram the way the
// tool expects ({"Success":true,...}) and keeps every goods record it receives, in arrival order. The tool's
// datagrams are JSON text in GB2312, and so are the answers.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Stubs.Scale
{
    public class StandInScale : IDisposable
    {
        private readonly UdpClient _udp;
        private readonly List<JObject> _received = new List<JObject>();
        private static readonly Encoding Gb2312 = Encoding.GetEncoding("GB2312");

        /// <summary>
        /// Listens on 127.0.0.1:port.
        /// </summary>
        public StandInScale(int port = 5001)
        {
            // The tool's own listener for goods sent by other software may hold 0.0.0.0:port as well.
            _udp = new UdpClient();
            _udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _udp.Client.Bind(new IPEndPoint(IPAddress.Loopback, port));
            Task.Run(Receive);
        }

        /// <summary>
        /// Every datagram received, parsed as JSON.
        /// </summary>
        public List<JObject> Received
        {
            get { lock (_received) return new List<JObject>(_received); }
        }

        /// <summary>
        /// The goods records kept: datagrams that carry a code (bm) and a name (mc). The tool's opening
        /// handshake ({"id":"1"}) and closing record (no fields) carry neither.
        /// </summary>
        public List<JObject> Goods
        {
            get { return Received.FindAll(t => !string.IsNullOrEmpty((string)t["bm"]) && !string.IsNullOrEmpty((string)t["mc"])); }
        }

        private async Task Receive()
        {
            while (true)
            {
                UdpReceiveResult r;
                try { r = await _udp.ReceiveAsync(); }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { return; }
                JObject record;
                try { record = JObject.Parse(Gb2312.GetString(r.Buffer)); }
                catch (Exception) { record = new JObject(); }
                int count;
                lock (_received)
                {
                    _received.Add(record);
                    count = _received.Count;
                }
                var reply = new JObject { ["Success"] = true, ["Message"] = new JArray("第" + count + "条已接收") };
                byte[] data = Gb2312.GetBytes(reply.ToString(Newtonsoft.Json.Formatting.None));
                try { await _udp.SendAsync(data, data.Length, r.RemoteEndPoint); }
                catch (Exception) { }
            }
        }

        public void Dispose()
        {
            _udp.Close();
        }
    }
}
