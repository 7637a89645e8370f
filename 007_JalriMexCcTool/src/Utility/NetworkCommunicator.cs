/*
 * Keeps at most one active TCP connection and one UDP socket per instance, reporting data,
 * connection changes and errors through events rather than return values. TCP runs either as a
 * listening server, where each newly accepted client replaces the previous one, or as a client
 * connected to a given server. Both roles feed the same _tcpClient and _tcpStream, which a
 * background loop reads. UDP binds one socket, receives on a background loop, and sends to a
 * default endpoint set at start or taken from the last sender. Every start method first stops the
 * existing session of its kind.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// 网络通信工具类，支持TCP和UDP通信
    /// </summary>
    public class NetworkCommunicator : IDisposable
    {
        #region TCP通信组件
        private TcpListener _tcpListener;
        private TcpClient _tcpClient;
        private NetworkStream _tcpStream;
        private CancellationTokenSource _tcpCancellationTokenSource;
        /// <summary>
        /// Size of the reusable receive buffer. One read returns at most this many bytes, and TCP
        /// does not keep message boundaries, so a single send may arrive split or merged with
        /// others.
        /// </summary>
        private readonly int _tcpBufferSize = 8192;
        #endregion

        #region UDP通信组件
        private UdpClient _udpClient;
        private CancellationTokenSource _udpCancellationTokenSource;
        /// <summary>
        /// Target of SendUdpDataAsync, set from remoteIp at start and overwritten by the sender of
        /// each received datagram.
        /// </summary>
        private IPEndPoint _udpDefaultRemoteEndPoint;
        #endregion

        /// <summary>
        /// Guards Dispose so that the stop and dispose steps run only once.
        /// </summary>
        private bool _disposed;

        #region TCP方法
        /// <summary>
        /// 启动TCP服务器监听
        /// </summary>
        /// <param name="port">监听端口</param>
        public void StartTcpServer(int port)
        {
            StopTcp(); // 确保先停止已存在的TCP服务

            try
            {
                _tcpCancellationTokenSource = new CancellationTokenSource();
                // IPAddress.Any accepts connections on all local interfaces. A port already in use
                // makes Start throw, which is reported and leaves no accept loop running.
                _tcpListener = new TcpListener(IPAddress.Any, port);
                _tcpListener.Start();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke("TCP服务器启动错误: " + ex.Message);
                return;
            }

            // The token only keeps the task from starting if it is already cancelled. The loop
            // actually ends when StopTcp stops the listener, which makes the pending
            // AcceptTcpClientAsync throw into the catch below and raise OnErrorOccurred.
            Task.Run(async () =>
            {
                try
                {
                    while (!_tcpCancellationTokenSource.IsCancellationRequested)
                    {
                        // Accepted clients are handled one at a time on this loop, and each new
                        // one replaces the current connection.
                        var client = await _tcpListener.AcceptTcpClientAsync();
                        HandleNewTcpConnection(client);
                    }
                }
                catch (Exception ex)
                {

                    OnErrorOccurred?.Invoke("TCP服务器错误: " + ex.Message);
                }
            }, _tcpCancellationTokenSource.Token);
        }

        /// <summary>
        /// 作为TCP客户端连接指定服务器
        /// </summary>
        /// <param name="ip">服务器IP地址</param>
        /// <param name="port">服务器端口</param>
        public void ConnectToTcpServerAsync(string ip, int port)
        {
            StopTcp(); // 确保先停止已存在的TCP连接

            _tcpCancellationTokenSource = new CancellationTokenSource();
            _tcpClient = new TcpClient();

            try
            {
                // Wait blocks the caller until connected, and a failure arrives wrapped in an
                // AggregateException, so the reported message is the wrapper's. The unconnected
                // TcpClient stays in _tcpClient, and SendTcpDataAsync turns it away through its
                // Connected check.
                _tcpClient.ConnectAsync(ip, port).Wait();
                _tcpStream = _tcpClient.GetStream();
                StartTcpReceiving();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke("TCP连接错误: " + ex.Message);
            }
        }

        /// <summary>
        /// Only the newest connection is kept. The previous client is closed, and its receive loop,
        /// seeing that its captured client no longer equals _tcpClient, exits without raising
        /// OnTcpDisconnected.
        /// </summary>
        private void HandleNewTcpConnection(TcpClient client)
        {
            if (_tcpClient != null)
            {
                _tcpClient.Close();
                _tcpStream?.Dispose();
            }

            _tcpClient = client;
            _tcpStream = client.GetStream();
            StartTcpReceiving();

            OnTcpConnected?.Invoke(client.Client.RemoteEndPoint.ToString());
        }

        private void StartTcpReceiving()
        {
            // Capturing the current client and stream ties this loop to one connection, so
            // replacing or stopping that connection ends the loop instead of letting it read the
            // next one.
            var client = _tcpClient;
            var stream = _tcpStream;
            Task.Run(async () =>
            {
                byte[] buffer = new byte[_tcpBufferSize];

                while (!_tcpCancellationTokenSource.IsCancellationRequested && client == _tcpClient && client?.Connected == true)
                {
                    try
                    {
                        int bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length, _tcpCancellationTokenSource.Token);
                        if (bytesRead > 0)
                        {
                            // The shared buffer is reused by the next read, so each handler gets
                            // its own array of exactly bytesRead bytes, for example 300 bytes out
                            // of the 8192-byte buffer.
                            byte[] receivedData = new byte[bytesRead];
                            Array.Copy(buffer, receivedData, bytesRead);
                            OnTcpDataReceived?.Invoke(receivedData);
                        }
                        else
                        {
                            // A zero-byte read means the peer closed its side of the connection in
                            // an orderly way.
                            if (client == _tcpClient)
                                OnTcpDisconnected?.Invoke("远程主机已关闭连接");
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors caused by StopTcp or by a replacing connection stay silent; only
                        // a failure on the current, uncancelled connection raises both events.
                        if (!_tcpCancellationTokenSource.IsCancellationRequested && client == _tcpClient)
                        {
                            OnErrorOccurred?.Invoke("TCP接收错误: " + ex.Message);
                            OnTcpDisconnected?.Invoke(ex.Message);
                        }
                        break;
                    }
                }
            }, _tcpCancellationTokenSource.Token);
        }

        /// <summary>
        /// 异步发送TCP数据
        /// </summary>
        /// <param name="data">要发送的字节数组</param>
        public void SendTcpDataAsync(byte[] data)
        {
            // A null stream covers both the never-connected and the stopped case, since StopTcp
            // clears the stream.
            if (_tcpStream == null || !_tcpClient.Connected)
            {
                OnErrorOccurred?.Invoke("TCP连接未建立，无法发送数据");
                return;
            }

            try
            {
                // Blocks until the data is written and flushed. A failure raises OnTcpDisconnected
                // but leaves the client and stream in place.
                _tcpStream.WriteAsync(data, 0, data.Length).Wait();
                _tcpStream.FlushAsync().Wait();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke("TCP发送错误: " + ex.Message);
                OnTcpDisconnected?.Invoke(ex.Message);
            }
        }

        /// <summary>
        /// 停止TCP通信
        /// </summary>
        public void StopTcp()
        {
            // Cancelling first matters. Disposing the stream and closing the client make pending
            // reads throw, and the TCP receive loop checks the cancelled token to stay silent
            // about those errors. The token source is not disposed here; it is replaced on the
            // next start or disposed in Dispose.
            _tcpCancellationTokenSource?.Cancel();
            _tcpStream?.Dispose();
            _tcpStream = null;
            _tcpClient?.Close();
            _tcpClient = null;
            _tcpListener?.Stop();
            _tcpListener = null;
        }

        #endregion

        #region UDP方法
        /// <summary>
        /// 启动UDP监听
        /// </summary>
        /// <param name="localPort">本地端口</param>
        /// <param name="remoteIp">远程IP</param>
        public void StartUdpListener(int localPort, string remoteIp = null)
        {
            StopUdp(); // 确保先停止已存在的UDP客户端
            _udpCancellationTokenSource = new CancellationTokenSource();
            try
            {
                // With remoteIp, localPort is taken as the remote port, so StartUdpListener(5000,
                // ip) sends to ip:5000 while the local socket binds a random port. Without
                // remoteIp, localPort is bound directly and the peer is learnt from the first
                // datagram.
                if(remoteIp != null)
                {
                    int minPort = 49152;//基本上可以认为的安全端口分配区
                    int maxPort = 65535;
                    Random random = new Random();
                    // Random.Next excludes its upper bound, hence maxPort + 1 so that 65535 can be
                    // picked. An invalid remoteIp makes IPAddress.Parse throw before any socket
                    // exists, and this is reported as an error.
                    int randomSourcePort = random.Next(minPort, maxPort + 1);

                    _udpDefaultRemoteEndPoint = new IPEndPoint(IPAddress.Parse(remoteIp), localPort);
                    localPort = randomSourcePort;
                }
                _udpClient = new UdpClient();
                // ReuseAddress is set before Bind because it only takes effect then; it lets this
                // socket share the port with other sockets that also set it.
                _udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                _udpClient.Client.Bind(new IPEndPoint(IPAddress.Any, localPort));
                StartUdpReceiving();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke("启动UDP监听失败: " + ex.Message);
            }
        }

        private void StartUdpReceiving()
        {
            Task.Run(async () =>
            {
                // Unlike the TCP loop, an error does not end this loop; it keeps receiving until
                // the token is cancelled or _udpClient is null.
                while (!_udpCancellationTokenSource.IsCancellationRequested && _udpClient != null)
                {
                    try
                    {
                        if (_udpClient == null) break;
                        var result = await _udpClient.ReceiveAsync();
                        // Each datagram redirects later sends to its sender, so with several
                        // peers, replies go to whoever sent last.
                        _udpDefaultRemoteEndPoint = result.RemoteEndPoint;
                        OnUdpDataReceived?.Invoke(result.Buffer, result.RemoteEndPoint);
                    }
                    catch (Exception ex)
                    {
                        // After StopUdp the pending ReceiveAsync throws because the client was
                        // closed, and the cancelled token keeps that error from being reported.
                        if (!_udpCancellationTokenSource.IsCancellationRequested)
                        {
                            OnErrorOccurred?.Invoke("UDP接收错误:" + ex.Message);
                        }
                    }
                }
            }, _udpCancellationTokenSource.Token);
        }

        /// <summary>
        /// 异步发送UDP数据
        /// </summary>
        /// <param name="data">要发送的字节数组</param>
        public bool SendUdpDataAsync(byte[] data)
        {
            // Every failure returns false and is reported through OnErrorOccurred, except a short
            // send, which returns false silently.
            if (_udpClient == null)
            {
                OnErrorOccurred?.Invoke("UDP客户端未初始化");
                return false;
            }

            if (_udpDefaultRemoteEndPoint == null)
            {
                OnErrorOccurred?.Invoke("未指定UDP远程端点，请先设置默认端点或提供特定端点");
                return false;
            }

            try
            {
                // Blocks until the data is sent; a null data throws inside the try and is reported
                // as a send error.
                var readCount = _udpClient.SendAsync(data, data.Length, _udpDefaultRemoteEndPoint).Result;
                if (readCount != data.Length)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke("UDP发送错误: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 停止UDP通信
        /// </summary>
        public void StopUdp()
        {
            // Cancelling before Close lets the receive loop tell this shutdown apart from a real
            // error. The default remote endpoint is kept for the next session.
            _udpCancellationTokenSource?.Cancel();
            _udpClient?.Close();
            _udpClient = null;
        }

        #endregion

        #region 事件定义
        /// <summary>
        /// Events are raised on thread-pool threads by the background accept and receive tasks, and
        /// on the calling thread for start and send errors, so handlers that touch a UI must switch
        /// threads themselves.
        /// </summary>
        public event Action<string> OnTcpConnected;
        public event Action<string> OnTcpDisconnected;
        public event Action<byte[]> OnTcpDataReceived;
        public event Action<byte[], IPEndPoint> OnUdpDataReceived;
        public event Action<string> OnErrorOccurred;
        #endregion

        #region 资源管理
        /// <summary>
        /// Managed cleanup runs only from Dispose(); the finalizer path only marks the instance as
        /// disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    StopTcp();
                    StopUdp();

                    _tcpCancellationTokenSource?.Dispose();
                    _udpCancellationTokenSource?.Dispose();
                }

                _disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~NetworkCommunicator()
        {
            Dispose(false);
        }
        #endregion
    }
}
