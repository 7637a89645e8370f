// Stand-in for the MQTTnet 5 client (the package is served only for net8.0+): the members the scale tool's
// MQTTBLL calls, over plain MQTT 3.1.1 on TCP. It connects (CONNECT/CONNACK), receives PUBLISH packets of QoS 0
// and 1 (answering PUBACK), sends PINGREQ at the keep-alive interval and DISCONNECT on request.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MQTTnet
{
    public sealed class MqttClientFactory
    {
        public IMqttClient CreateMqttClient()
        {
            return new MqttClient();
        }
    }

    public interface IMqttClient : IDisposable
    {
        bool IsConnected { get; }
        event Func<MqttApplicationMessageReceivedEventArgs, Task> ApplicationMessageReceivedAsync;
        event Func<MqttClientConnectedEventArgs, Task> ConnectedAsync;
        event Func<MqttClientDisconnectedEventArgs, Task> DisconnectedAsync;
        Task<MqttClientConnectResult> ConnectAsync(MqttClientOptions options, CancellationToken cancellationToken = default(CancellationToken));
        Task DisconnectAsync();
    }

    public sealed class MqttClientOptions
    {
        public string Server { get; set; }
        public int Port { get; set; } = 1883;
        public string ClientId { get; set; } = Guid.NewGuid().ToString("N");
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool CleanSession { get; set; } = true;
        public TimeSpan KeepAlivePeriod { get; set; } = TimeSpan.FromSeconds(15);
    }

    public sealed class MqttClientOptionsBuilder
    {
        private readonly MqttClientOptions _options = new MqttClientOptions();

        /// <summary>
        /// server may carry the port as "host:port".
        /// </summary>
        public MqttClientOptionsBuilder WithTcpServer(string server, int? port = null)
        {
            int i = server?.LastIndexOf(':') ?? -1;
            if (i > 0 && port == null && int.TryParse(server.Substring(i + 1), out int p)) { server = server.Substring(0, i); port = p; }
            _options.Server = server;
            if (port != null) _options.Port = port.Value;
            return this;
        }

        public MqttClientOptionsBuilder WithClientId(string clientId) { if (!string.IsNullOrEmpty(clientId)) _options.ClientId = clientId; return this; }

        public MqttClientOptionsBuilder WithCredentials(string userName, string password) { _options.UserName = userName; _options.Password = password; return this; }

        public MqttClientOptionsBuilder WithCleanSession(bool value = true) { _options.CleanSession = value; return this; }

        public MqttClientOptions Build() { return _options; }
    }

    public sealed class MqttClientConnectResult
    {
        public int ResultCode { get; set; }
    }

    public sealed class MqttClientConnectedEventArgs : EventArgs
    {
        public MqttClientConnectResult ConnectResult { get; set; }
    }

    public sealed class MqttClientDisconnectedEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
    }

    public sealed class MqttApplicationMessage
    {
        public string Topic { get; set; }
        public byte[] PayloadBytes { get; set; }

        public string ConvertPayloadToString()
        {
            return PayloadBytes == null ? null : Encoding.UTF8.GetString(PayloadBytes);
        }
    }

    public sealed class MqttApplicationMessageReceivedEventArgs : EventArgs
    {
        public MqttApplicationMessage ApplicationMessage { get; set; }
    }

    internal sealed class MqttClient : IMqttClient
    {
        private TcpClient _tcp;
        private Stream _stream;
        private CancellationTokenSource _cts;
        private readonly object _write = new object();

        public bool IsConnected { get; private set; }
        public event Func<MqttApplicationMessageReceivedEventArgs, Task> ApplicationMessageReceivedAsync;
        public event Func<MqttClientConnectedEventArgs, Task> ConnectedAsync;
        public event Func<MqttClientDisconnectedEventArgs, Task> DisconnectedAsync;

        public async Task<MqttClientConnectResult> ConnectAsync(MqttClientOptions options, CancellationToken cancellationToken = default(CancellationToken))
        {
            _tcp = new TcpClient();
            await _tcp.ConnectAsync(options.Server, options.Port);
            _stream = _tcp.GetStream();
            var body = new MemoryStream();
            WriteString(body, "MQTT");
            body.WriteByte(4);
            byte flags = (byte)((options.CleanSession ? 0x02 : 0) | (options.UserName != null ? 0x80 : 0) | (options.Password != null ? 0x40 : 0));
            body.WriteByte(flags);
            int keepAlive = (int)options.KeepAlivePeriod.TotalSeconds;
            body.WriteByte((byte)(keepAlive >> 8)); body.WriteByte((byte)keepAlive);
            WriteString(body, options.ClientId);
            if (options.UserName != null) WriteString(body, options.UserName);
            if (options.Password != null) WriteString(body, options.Password);
            Send(0x10, body.ToArray());
            var (type, payload) = await ReadPacket(_stream);
            var result = new MqttClientConnectResult { ResultCode = type == 0x20 && payload.Length >= 2 ? payload[1] : -1 };
            if (result.ResultCode != 0)
            {
                _tcp.Close();
                throw new IOException("MQTT connect refused: " + result.ResultCode);
            }
            IsConnected = true;
            _cts = new CancellationTokenSource();
            var token = _cts.Token;
            _ = Task.Run(() => ReceiveLoop(token));
            _ = Task.Run(async () =>
            {
                while (!token.IsCancellationRequested && IsConnected)
                {
                    await Task.Delay(options.KeepAlivePeriod);
                    try { if (IsConnected) Send(0xC0, new byte[0]); } catch { }
                }
            });
            if (ConnectedAsync != null) await ConnectedAsync(new MqttClientConnectedEventArgs { ConnectResult = result });
            return result;
        }

        public async Task DisconnectAsync()
        {
            if (!IsConnected) return;
            try { Send(0xE0, new byte[0]); } catch { }
            await Close(null);
        }

        private async Task ReceiveLoop(CancellationToken token)
        {
            try
            {
                while (!token.IsCancellationRequested)
                {
                    var (type, payload) = await ReadPacket(_stream);
                    if ((type & 0xF0) != 0x30) continue;
                    int qos = (type >> 1) & 0x03;
                    int topicLength = payload[0] << 8 | payload[1];
                    string topic = Encoding.UTF8.GetString(payload, 2, topicLength);
                    int offset = 2 + topicLength;
                    if (qos > 0)
                    {
                        Send(0x40, new[] { payload[offset], payload[offset + 1] });
                        offset += 2;
                    }
                    byte[] data = new byte[payload.Length - offset];
                    Array.Copy(payload, offset, data, 0, data.Length);
                    var handler = ApplicationMessageReceivedAsync;
                    if (handler != null)
                        await handler(new MqttApplicationMessageReceivedEventArgs { ApplicationMessage = new MqttApplicationMessage { Topic = topic, PayloadBytes = data } });
                }
            }
            catch (Exception ex)
            {
                if (!token.IsCancellationRequested) await Close(ex);
            }
        }

        private async Task Close(Exception ex)
        {
            bool was = IsConnected;
            IsConnected = false;
            _cts?.Cancel();
            _tcp?.Close();
            if (was && DisconnectedAsync != null) await DisconnectedAsync(new MqttClientDisconnectedEventArgs { Exception = ex });
        }

        private void Send(byte header, byte[] body)
        {
            var packet = new MemoryStream();
            packet.WriteByte(header);
            int length = body.Length;
            do
            {
                byte b = (byte)(length % 128);
                length /= 128;
                if (length > 0) b |= 0x80;
                packet.WriteByte(b);
            } while (length > 0);
            packet.Write(body, 0, body.Length);
            lock (_write)
            {
                _stream.Write(packet.ToArray(), 0, (int)packet.Length);
            }
        }

        private static async Task<(byte, byte[])> ReadPacket(Stream stream)
        {
            byte header = (await ReadExactly(stream, 1))[0];
            int length = 0, multiplier = 1;
            byte b;
            do
            {
                b = (await ReadExactly(stream, 1))[0];
                length += (b & 0x7F) * multiplier;
                multiplier *= 128;
            } while ((b & 0x80) != 0);
            return (header, await ReadExactly(stream, length));
        }

        private static async Task<byte[]> ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = await stream.ReadAsync(buffer, read, count - read);
                if (n == 0) throw new EndOfStreamException("MQTT connection closed");
                read += n;
            }
            return buffer;
        }

        private static void WriteString(Stream stream, string value)
        {
            byte[] data = Encoding.UTF8.GetBytes(value ?? "");
            stream.WriteByte((byte)(data.Length >> 8));
            stream.WriteByte((byte)data.Length);
            stream.Write(data, 0, data.Length);
        }

        public void Dispose()
        {
            _cts?.Cancel();
            _tcp?.Close();
        }
    }
}
