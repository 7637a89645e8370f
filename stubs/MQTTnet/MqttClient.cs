// MQTTnet 替身(stand-in of the MQTTnet client library, whose served 5.x builds do not run on .NET Framework/Mono):
// the members 007 and 008 call, as a small MQTT 3.1.1 client over TCP (CONNECT, SUBSCRIBE, PUBLISH QoS 0/1 receive,
// PINGREQ keep-alive, DISCONNECT).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Core.Client;

namespace MQTTnet
{
    public class MqttClientFactory
    {
        public MqttClient CreateMqttClient() => new MqttClient();
    }
}

namespace MQTTnet.Core.Protocol
{
    public enum MqttQualityOfServiceLevel { AtMostOnce = 0, AtLeastOnce = 1, ExactlyOnce = 2 }
}

namespace MQTTnet.Core.Packets
{
    public class TopicFilter
    {
        public TopicFilter(string topic, Protocol.MqttQualityOfServiceLevel qualityOfServiceLevel)
        {
            Topic = topic;
            QualityOfServiceLevel = qualityOfServiceLevel;
        }
        public string Topic { get; }
        public Protocol.MqttQualityOfServiceLevel QualityOfServiceLevel { get; }
    }
}

namespace MQTTnet.Core.Client
{
    public class MqttApplicationMessage
    {
        public string Topic { get; set; }
        public byte[] Payload { get; set; }
    }

    public class MqttApplicationMessageReceivedEventArgs : EventArgs
    {
        public MqttApplicationMessageReceivedEventArgs(MqttApplicationMessage applicationMessage) { ApplicationMessage = applicationMessage; }
        public MqttApplicationMessage ApplicationMessage { get; }
    }

    public class MqttClientTcpOptions
    {
        public string Server { get; set; }
        public int? Port { get; set; }
        public string ClientId { get; set; } = Guid.NewGuid().ToString("N");
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool CleanSession { get; set; } = true;
        public TimeSpan KeepAlivePeriod { get; set; } = TimeSpan.FromSeconds(5);
        public TimeSpan DefaultCommunicationTimeout { get; set; } = TimeSpan.FromSeconds(10);
    }

    public class MqttClient
    {
        TcpClient tcp;
        Stream stream;
        readonly object writeLock = new object();
        ushort packetId;
        Timer keepAlive;

        public event EventHandler<MqttApplicationMessageReceivedEventArgs> ApplicationMessageReceived;
        public event EventHandler Connected;
        public event EventHandler Disconnected;

        public bool IsConnected { get; private set; }

        public async Task ConnectAsync(MqttClientTcpOptions options)
        {
            if (string.IsNullOrEmpty(options.Server)) throw new ArgumentException("Server");
            var tcp = new TcpClient();
            var connect = tcp.ConnectAsync(options.Server, options.Port ?? 1883);
            // Only the TCP connect is bounded by DefaultCommunicationTimeout; the wait for CONNACK
            // below has no time limit. MQTTnet applies the communication timeout to the CONNACK as
            // well.
            if (await Task.WhenAny(connect, Task.Delay(options.DefaultCommunicationTimeout)) != connect)
            {
                tcp.Close();
                throw new TimeoutException("MQTT connect timeout");
            }
            await connect;
            this.tcp = tcp;
            stream = tcp.GetStream();

            var body = new MemoryStream();
            WriteString(body, "MQTT");
            body.WriteByte(4);
            byte flags = (byte)(options.CleanSession ? 0x02 : 0);
            if (options.UserName != null) flags |= 0x80;
            if (options.Password != null) flags |= 0x40;
            body.WriteByte(flags);
            int keep = (int)options.KeepAlivePeriod.TotalSeconds;
            body.WriteByte((byte)(keep >> 8));
            body.WriteByte((byte)keep);
            WriteString(body, options.ClientId ?? "");
            if (options.UserName != null) WriteString(body, options.UserName);
            if (options.Password != null) WriteString(body, options.Password);
            Send(0x10, body.ToArray());

            var ack = ReadPacket(out byte type);
            if (type >> 4 != 2 || ack.Length < 2 || ack[1] != 0)
            {
                Close();
                throw new IOException("MQTT connect refused (" + (ack.Length > 1 ? ack[1] : -1) + ")");
            }
            IsConnected = true;
            if (keep > 0)
                keepAlive = new Timer(_ => { try { Send(0xC0, new byte[0]); } catch (Exception) { } }, null, keep * 1000, keep * 1000);
            new Thread(ReceiveLoop) { IsBackground = true }.Start();
            Connected?.Invoke(this, EventArgs.Empty);
        }

        public Task SubscribeAsync(IList<Packets.TopicFilter> topicFilters)
        {
            var body = new MemoryStream();
            ushort id = ++packetId;
            body.WriteByte((byte)(id >> 8));
            body.WriteByte((byte)id);
            foreach (var f in topicFilters)
            {
                WriteString(body, f.Topic);
                body.WriteByte((byte)f.QualityOfServiceLevel);
            }
            Send(0x82, body.ToArray());
            // This returns as soon as SUBSCRIBE is written, without waiting for the SUBACK.
            // MQTTnet waits for the SUBACK and reports the granted levels.
            return Task.FromResult(0);
        }

        public Task DisconnectAsync()
        {
            if (IsConnected)
            {
                try { Send(0xE0, new byte[0]); } catch (Exception) { }
                // This closes without raising Disconnected, which in this stub fires only when the
                // receive loop fails. MQTTnet also raises it after DisconnectAsync.
                Close();
            }
            return Task.FromResult(0);
        }

        void ReceiveLoop()
        {
            try
            {
                while (true)
                {
                    var data = ReadPacket(out byte type);
                    if (type >> 4 != 3) continue;   // PUBLISH;其他应答(SUBACK、PINGRESP)不需处理
                    int qos = (type >> 1) & 3;
                    int topicLength = (data[0] << 8) | data[1];
                    int offset = 2 + topicLength + (qos > 0 ? 2 : 0);
                    // A QoS 1 message gets its PUBACK before the handler runs. A QoS 2 message is
                    // handed on with no PUBREC reply, whereas MQTTnet completes the QoS 2
                    // exchange.
                    if (qos == 1) Send(0x40, new[] { data[2 + topicLength], data[3 + topicLength] });
                    var message = new MqttApplicationMessage
                    {
                        Topic = Encoding.UTF8.GetString(data, 2, topicLength),
                        Payload = new byte[data.Length - offset]
                    };
                    Array.Copy(data, offset, message.Payload, 0, message.Payload.Length);
                    ApplicationMessageReceived?.Invoke(this, new MqttApplicationMessageReceivedEventArgs(message));
                }
            }
            catch (Exception)
            {
                if (IsConnected)
                {
                    Close();
                    Disconnected?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        void Close()
        {
            IsConnected = false;
            keepAlive?.Dispose();
            tcp?.Close();
        }

        void Send(byte header, byte[] body)
        {
            var packet = new MemoryStream();
            packet.WriteByte(header);
            int length = body.Length;
            do
            {
                byte b = (byte)(length % 128);
                length /= 128;
                packet.WriteByte(length > 0 ? (byte)(b | 0x80) : b);
            } while (length > 0);
            packet.Write(body, 0, body.Length);
            lock (writeLock)
                stream.Write(packet.ToArray(), 0, (int)packet.Length);
        }

        byte[] ReadPacket(out byte type)
        {
            type = ReadExactly(1)[0];
            int length = 0, multiplier = 1;
            byte b;
            do
            {
                b = ReadExactly(1)[0];
                length += (b & 0x7F) * multiplier;
                multiplier *= 128;
            } while ((b & 0x80) != 0);
            return ReadExactly(length);
        }

        byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        static void WriteString(Stream s, string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value);
            s.WriteByte((byte)(bytes.Length >> 8));
            s.WriteByte((byte)bytes.Length);
            s.Write(bytes, 0, bytes.Length);
        }
    }
}
