/*
 * Runs the periodic data exchange between this client and a remote exchange service, with an
 * optional MQTT push channel alongside it. Run starts a background loop that ticks about once a
 * second. On that loop it calls Command for a full exchange every _all_interval minutes, for a
 * send-only exchange on other whole minutes, and TaskAsync every 30 ticks. Command and Get both
 * hold the static _lock, so WebServiceBLL operations never overlap. When MQTT is enabled,
 * connection events set _mqttstate; the loop then stretches the full-exchange interval and starts
 * Get, while incoming messages are applied through MQTTBLL.Update under _lock_db.
 */
using JalriMex.EDI.Model;
using JalriMex.EDI.Utility;
using MQTTnet;
using MQTTnet.Core.Client;
using MQTTnet.Core.Packets;
using MQTTnet.Core.Protocol;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JalriMex.EDI.BLL
{
    public class MainController : BaseBLL
    {
        #region 全局变量
        private DownloadAdvertBLL AdvertBLL = new DownloadAdvertBLL();
        private DownloadImagesBLL PictureBLL = new DownloadImagesBLL();
        private WxTemplateSendBLL MessageBLL = new WxTemplateSendBLL();

        private WebServiceBLL WebServiceBLL = new WebServiceBLL();

        private MQTTBLL MQTTBLL = new MQTTBLL();

        /// <summary>
        /// Stays null until Connect runs; ConnectMqttServerAsync creates it once and wires its
        /// three event handlers.
        /// </summary>
        private MqttClient mqttClient;

        /// <summary>
        /// Makes MQTTBLL.Update calls from received messages run one at a time.
        /// </summary>
        private static object _lock_db = new object();

        /// <summary>
        /// Set by the Connected and Disconnected handlers and read by the Run loop on every tick;
        /// it is static, so all instances share it.
        /// </summary>
        private static bool _mqttstate = false;

        /// <summary>
        /// Held by Command and Get around WebServiceBLL calls, so a timed exchange and a Get
        /// request wait for each other.
        /// </summary>
        private static object _lock = new object();
        /// <summary>
        /// 交换操作次数
        /// </summary>
        private static int _invoke_count = 1;
        /// <summary>
        /// Measured in minutes; the loop compares tick with _all_interval * 60, so the default 5
        /// means a full exchange every 300 ticks. It holds _mqttedichangetime while MQTT is
        /// connected.
        /// </summary>
        private static int _all_interval = 5;   //完整交换时间间隔（MQTT）
        /// <summary>
        /// Identifies the newest Get run; an older run stops polling once this changes.
        /// </summary>
        private string _newid = string.Empty;
        /// <summary>
        /// Time of the last accepted Get. Because it starts at construction time, a Get within 10
        /// seconds of construction is skipped.
        /// </summary>
        private DateTime dt2 = DateTime.Now;
        #endregion

        #region 初始化服务

        /// <summary>
        /// type=all(每5分钟做一次，先接收，再发送）
        /// type=jbzl(先接收，再发送)
        /// type=ywzl(先发送，再接收)
        /// type=first
        /// type=unload
        /// type=unload_api(unload增加api接口操作）
        /// </summary>
        public bool Command(string type, string rq_b = "", string rq_e = "")
        {
            lock (_lock)
            {
                bool result = false;
                // Without an exchange address it returns false before logging, and _invoke_count
                // is not incremented.
                if (string.IsNullOrEmpty(edi_url))
                {
                    Log.Error("     未找到数据交换地址，请验证门店后再试！");
                    return result;
                }
                Log.Info("----------第" + _invoke_count + "次数据传输开始----------");
                // An unrecognised type runs no exchange step but still logs, counts and returns
                // false.
                switch (type)
                {
                    case "all":
                        // If Init fails, the method returns early, so the closing log line and the
                        // counter increment are skipped.
                        result = WebServiceBLL.Init();
                        if (!result)
                        {
                            Log.Info("初始化数据失败");
                            return result;
                        }
                        // Each step overwrites result, so only the last step's outcome is
                        // returned.
                        result = WebServiceBLL.Receive();
                        result = WebServiceBLL.Request();
                        result = WebServiceBLL.Send();
                        // The pause is taken inside the lock, so other Command or Get callers wait
                        // at least these 3 seconds.
                        Thread.Sleep(3000);
                        result = WebServiceBLL.Receive();
                        break;
                    case "jbzl":
                        result = WebServiceBLL.Receive();
                        result = WebServiceBLL.Request();
                        Thread.Sleep(3000);
                        result = WebServiceBLL.Receive();
                        break;
                    case "ywzl":
                        result = WebServiceBLL.Send();
                        break;
                    case "first":
                        result = WebServiceBLL.Init();
                        break;
                    case "unload":
                        // Falls back to ReSend2 only when Resend returns false.
                        result = WebServiceBLL.Resend(rq_b, rq_e);
                        if (result == false)
                        {
                            result = WebServiceBLL.ReSend2(rq_b, rq_e);
                        }
                        break;
                    case "unload_api":
                        result = WebServiceBLL.ReSend2(rq_b, rq_e);
                        break;
                }
                Log.Info("----------第" + _invoke_count + "次数据传输结束----------");
                _invoke_count++;
                return result;
            }
        }

        /// <summary>
        /// Starts two independent tasks and returns without awaiting them. Because Run calls it
        /// every 30 ticks, a slow Send or Download can still be running when the next pair starts.
        /// </summary>
        public void TaskAsync()
        {
            Task.Run(() =>
            {
                MessageBLL.Send();
            });
            Task.Run(() =>
            {
                AdvertBLL.Download();
            });
        }

        /// <summary>
        /// Returns at once; the exchange loop runs forever on a thread-pool task.
        /// </summary>
        public void Run()
        {
            Task.Run(async () =>
            {
                Log.Info("打开数据交换服务");

                Log.Info("当前交换版本号：" + VerUtil.WinVersion);
                Log.Info("当前交换版本日期：" + VerUtil.WebVersion);

                string err1 = BaseUtil.ini.GetValue("edi", "err1");//err1断网时最后一次成功取得的数据的时间戳
                string err_today = "";
                DateTime now = DateTime.Now;
                now = now.AddDays(-1);
                // Builds yesterday's date at midnight in the same text form, so the check below
                // matches only an err1 stamped exactly at the start of yesterday.
                err_today = now.ToString("yyyy-MM-dd 00:00:00");
                //如果web返回的数据还是断网之前取得的数据，10分钟的定时取基本数据功能失效
                //避免该功能失效，在没断网之前将web返回的数据先存起来（err1---> err2 避免在断网数据中age未及时刷新造成的误判）
                if (!string.IsNullOrEmpty(err1) && err1 == err_today)
                {
                    BaseUtil.ini.SetValue("edi", "err2", err1);
                }

                // The first full exchange finishes before the loop or MQTT setup begins.
                Command("all");
                TaskAsync();

                // MQTT starts only when the parameter is exactly "1" and at least one of the pay
                // or shopsp counts is positive.
                if (DAL2.GetParm("mqtt_pos_open") != "1")
                {
                    Log.Info("后台没有开启MQTT参数");
                }
                else if (DAL2.GetPayCount() <= 0 && DAL2.GetShopspCount() <= 0)
                {
                    Log.Info("数据未初始化，不启用MQTT");
                }
                else
                {
                    Log.Info("启用MQTT模式下载数据");
                    Connect();

                    // Log mailing and the use-time update run in the background; any exception is
                    // only logged.
                    Task.Run(() =>
                    {
                        try
                        {
                            EmailBLL EmailBLL = new EmailBLL();
                            EmailBLL.SendLogs();
                            MQTTBLL.UpdateUseTime();
                        }
                        catch (Exception e)
                        {
                            Log.Error(e.Message);
                        }
                    });
                }

                // Counts loop passes, roughly seconds, since each pass sleeps 1 second plus its
                // own work time.
                int tick = 1;
                while (true)
                {
                    try
                    {
                        // On wrap-around tick becomes 0, and 0 divides evenly by every interval,
                        // so that pass runs a full exchange.
                        if (tick >= int.MaxValue)
                        {
                            tick = 0;
                        }

                        // With an interval of 5, ticks 300 and 600 run "all" and ticks 60, 120,
                        // 180 and 240 run "ywzl"; the else-if means a tick never runs both.
                        if (tick % (_all_interval * 60) == 0)
                        {
                            Command("all");
                        }
                        else if (tick % 60 == 0)
                        {
                            bool willsendup = true;//后台是否允许发送
                            // The send-only exchange is skipped while either payment form is open.
                            foreach (Form frm in Application.OpenForms)
                            {
                                if (frm.Name == "FrmPaymentScan" || frm.Name == "FrmPayment")
                                {
                                    willsendup = false;
                                    break;
                                }
                            }
                            if (willsendup)
                            {
                                Command("ywzl");
                            }
                        }

                        if (tick % 30 == 0)
                        {
                            TaskAsync();
                        }

                        // Any integer modulo 1 is 0, so this block runs on every tick.
                        if (tick % 1 == 0)
                        {
                            if (!_mqttstate)
                            {
                               // Comparing the interval makes each online or offline switch log
                               // and act once, not on every tick.
                               if (_all_interval == _mqttedichangetime)
                                {
                                    _all_interval = 5;
                                    Log.Info("MQTT已离线（普通交换5分/次），正在重连......");
                                }
                            }
                            else
                            {
                                if (_all_interval == 5)
                                {
                                    _all_interval = _mqttedichangetime;
                                    Log.Info(string.Format("MQTT连接成功（普通交换{0}分/次）", _mqttedichangetime));

                                    // A fresh id makes any older Get loop exit at its next check.
                                    _newid = Guid.NewGuid().ToString();
                                    Get(_newid);
                                }
                            }
                        }

                        tick++;
                    }
                    catch (Exception)
                    { }
                    finally
                    {
                        // The sleep sits in finally, so a failing pass still waits 1 second;
                        // exceptions from the pass are discarded.
                        Thread.Sleep(1000);
                    }
                }
            });
        }

        public void Clean()
        {
            DAL2.DeleteTable();
        }

        #endregion

        #region MQTT

        /// <summary>
        /// Runs in the background. It is skipped when the last accepted run was 10 seconds ago or
        /// less; otherwise it sends Receive and Request, waits 3 seconds, then polls up to 30 times
        /// 30 seconds apart, which is about 15 minutes at most.
        /// </summary>
        private void Get(string curid)
        {
            Task.Run(() =>
            {
                try
                {
                    DateTime dt = DateTime.Now;
                    double secs = (dt - dt2).TotalSeconds;
                    if (secs <= 10)
                    {
                        return;
                    }
                    // Updated before the work starts, so calls arriving during this run fall
                    // inside the 10-second window.
                    dt2 = dt;

                    Log.Info("开始发送一次基本数据请求包");
                    lock (_lock)
                    {
                        WebServiceBLL.Receive();
                        WebServiceBLL.Request();
                    }
                    Thread.Sleep(3000);

                    for (int j = 1; j <= 30; j++)
                    {
                        // Checked before each poll, so a superseded run may still finish its
                        // current 30-second sleep.
                        if (curid != _newid)
                        {
                            //已经有新请求进来，退出该线程
                            break;
                        }
                        else
                        {
                            string messxageid = BaseUtil.ini.GetValue("edi", "messageid");
                            if (!string.IsNullOrEmpty(messxageid))
                            {
                                // Clearing the marker stops a later Get from treating this reply
                                // as its own.
                                BaseUtil.ini.SetValue("edi", "messageid", null);
                                //收到返回的基本包
                                break;
                            }
                        }
                        Log.Info(string.Format("第{0}次接收基本数据", j));
                        lock (_lock)
                        {
                            WebServiceBLL.Receive();
                        }
                        Thread.Sleep(30 * 1000);
                    }
                }
                catch (Exception)
                { }
            });
        }

        public void Connect()
        {
            ConnectMqttServerAsync();
        }

        #region MQTT
        /// <summary>
        /// Only the first call creates and wires the client; later calls do nothing, even if a
        /// connection is down.
        /// </summary>
        private void ConnectMqttServerAsync()
        {
            if (mqttClient == null)
            {
                mqttClient = new MqttClientFactory().CreateMqttClient() as MqttClient;
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_Connected;
                mqttClient.Disconnected += MqttClient_Disconnected;
                Reconnect();
            }
        }

        /// <summary>
        /// Keeps trying every second, plus the attempt time, until the client reports connected;
        /// each Disconnected event starts a new loop.
        /// </summary>
        private void Reconnect()
        {
            Task.Run(async () =>
            {
                while (mqttClient == null || !mqttClient.IsConnected)
                {
                    await ConnectMqttServer();
                    Thread.Sleep(1000);
                }
            });
        }

        /// <summary>
        /// Connection details come from MQTTBLL.Register on every attempt; failures are logged and
        /// swallowed so the reconnect loop keeps trying.
        /// </summary>
        private async Task ConnectMqttServer()
        {
            try
            {
                BaseResult result = await Task.Run(() =>
                {
                    return MQTTBLL.Register();
                });

                if (result.Success)
                {
                    MqttModel model = result.Data as MqttModel;
                    if (model != null)
                    {
                        // With CleanSession false, the broker keeps the session for this ClientId
                        // across reconnects.
                        var options = new MqttClientTcpOptions
                        {
                            Server = model.mqtthost,
                            ClientId = model.client_id,
                            UserName = model.username,
                            Password = model.password,
                            CleanSession = false,
                            KeepAlivePeriod = TimeSpan.FromSeconds(60)
                        };
                        await mqttClient.ConnectAsync(options);
                        if (mqttClient.IsConnected)
                        {
                            // The subscription is made only after a successful connect, so each
                            // reconnect subscribes again.
                            await SubscribeMqttServerAsync(model.topic);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log2.Info("MQTT Connection failed=>" + ex.Message);
            }
        }

        private async Task SubscribeMqttServerAsync(string topic)
        {
            if (string.IsNullOrEmpty(topic))
            {
                Log2.Info("MQTT The topic cannot be empty");
                return;
            }

            if (mqttClient == null || !mqttClient.IsConnected)
            {
                Log2.Info("MQTT Not connected");
                return;
            }

            // At-most-once delivery means the broker does not redeliver a message that is lost.
            await mqttClient.SubscribeAsync(new List<TopicFilter>
            {
                new TopicFilter(topic,MqttQualityOfServiceLevel.AtMostOnce)
            });
            Log2.Info("MQTT Subscribed topic [" + topic + "] succeed");
        }

        private void MqttClient_Connected(object sender, EventArgs e)
        {
            Log2.Info("MQTT Connected");
            // The Run loop reacts to this on its next tick by switching the interval and starting
            // Get.
            _mqttstate = true;
        }

        private void MqttClient_Disconnected(object sender, EventArgs e)
        {
            Log2.Info("MQTT Disconnected");
            _mqttstate = false;
            // Starts a new retry loop; _mqttstate stays false until Connected fires again.
            Reconnect();
        }

        private void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            // The payload is decoded as UTF-8, and any exception from applying it is discarded, so
            // the handler does not throw back into the client.
            var str = System.Text.Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
            Log2.Info("MQTT==>" + str);
            try
            {
                InsertOrUpdate(str);
            }
            catch (Exception)
            { }
        }

        private void InsertOrUpdate(string json)
        {
            lock (_lock_db)
            {
                MQTTBLL.Update(json);
            }
        }
        #endregion
        #endregion
    }
}
