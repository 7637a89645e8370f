/*
 * Keeps a live MQTT connection for price updates and turns incoming messages into product rows.
 * Connect creates one client, then a background loop calls Post to register this machine and get
 * broker settings. The loop retries every 30 seconds until it connects or _stop is set. Received
 * messages are filtered and queued on QueueUtil.mqttMsgs, and UpdateItems maps a batch of queued
 * messages and writes them through the inherited AddRang.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using MQTTnet;
using MQTTnet.Core.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace JalriMex.CcTool.BLL
{
    public class MQTTBLL : Tb_ShopspBLL, IMQTTBLL
    {
        /// <summary>
        /// Set once Post gets a rejection that carries a message. It is never cleared here, so
        /// reconnect loops stop for the life of this object.
        /// </summary>
        private bool _stop = false;
        private MqttClient mqtt;
        public BaseResult Post()
        {
            var result = new BaseResult();
            try
            {
                string UserCode = BaseUtil.ini.GetValue("ESLSETTING", "USERCODE");
                string id_shop = BaseUtil.ini.GetValue("ESLSETTING", "STORESCODE");
                string Password = BaseUtil.ini.GetValue("ESLSETTING", "PASSWORD");

                if (String.IsNullOrEmpty(id_shop))
                    id_shop = "1000";

                result = GetKey();
                if (!result.Success || result.Data == null)
                {
                    return result;
                }

                var app = result.Data as AppIdModel;

                // The machine code is the MD5 of the local MAC address, so the same machine always
                // registers with the same value.
                string LocalMac = EncryptUtil.Md5(SystemUtil.GetMacLocal());
                var dic = new Dictionary<string, string>();
                var data = new
                {
                    machine_code = LocalMac
                };
                dic.Add("appid", app.AppID);
                dic.Add("id_shop", id_shop);
                dic.Add("data", JsonConvert.SerializeObject(data));
                dic.Add("ts", GetTimeStamp());
                // SignRequest sees appid, id_shop, data and ts. sign is added after it returns, so
                // it is not part of its own input.
                dic.Add("sign", SignUtil.SignRequest(dic, app.AppSecret));
                                
                result = DoPost(Url + ApiUrl.MQTTService_Register, dic, false);

                // Only a failure with a non-empty first message stops polling. A failure without
                // text, or an exception caught below, leaves _stop false, so the loop keeps
                // retrying.
                if (!result.Success && result.Message.Any() && !String.IsNullOrEmpty(result.Message.FirstOrDefault()))
                {
                    _stop = true;
                    Log.Info("MQTT后台接口异常，停止轮询请求");
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Add("MQTTBLL=>Post=>Exception=>" + ex.Message);
            }
            return result;
        }

        public void UpdateItems(List<MqttMsg> listMqtt)
        {
            var items = new List<Tb_Shopsp>();
            foreach (var m in listMqtt)
            {
                // Messages for another id_masteruser are skipped, repeating the filter that
                // UpdateDb applies.
                if (m.id_masteruser != id_masteruser)
                    continue;

                // A missing or unparsable price leaves the TryParse output at 0, so that price is
                // written as zero.
                decimal.TryParse(m.dj_ls?.ToString() ?? "", out decimal dj_ls);
                decimal.TryParse(m.dj_cx?.ToString() ?? "", out decimal dj_cx);
                decimal.TryParse(m.dj_hy?.ToString() ?? "", out decimal dj_hy);
                int.TryParse(m.flag_czfs?.ToString() ?? "", out int flag_czfs);

                // Example: flag_czfs sent as 0, as a negative number, left out or as text becomes
                // 1.
                if (flag_czfs <= 0)
                    flag_czfs = 1;

                var item = EntityUtil.Mapper<Tb_Shopsp, MqttMsg>(m);
                item.id = m.id;
                // The promotion price dj_cx is stored in dj_tj, and the barcode in plu. The
                // promotion times get 00:00 and 23:59 as fallbacks through ToTimeString.
                item.dj_tj = dj_cx;
                item.dj_ls = dj_ls;
                item.dj_hy = dj_hy;
                item.flag_czfs = flag_czfs;
                item.rq_tj_b = m.cx_start?.ToString() ?? "";
                item.rq_tj_e = m.cx_end?.ToString() ?? "";
                item.cx_time_b = m.cx_time_b.ToTimeString("00:00");
                item.cx_time_e = m.cx_time_e.ToTimeString("23:59");
                item.rq_create = m.rq_edit?.ToString() ?? "";
                item.plu = m.barcode;
                items.Add(item);
            }

            Log.Info("接收到MQTT更新商品信息");
            // Called even when every message was filtered out, in which case items is empty.
            AddRang(items, PriceFlow.ESLSys, true, false);
        }

        public void Connect()
        {
            ConnectMqttServerAsync();
        }

        public async void DisconnectAsync()
        {
            if (mqtt != null)
                await mqtt?.DisconnectAsync();
        }

        /// <summary>
        /// 连接Mqtt服务器
        /// </summary>
        private void ConnectMqttServerAsync()
        {
            //create client instance 
            if (mqtt == null)
            {
                // The client is created and its handlers subscribed only once. Later Connect calls
                // reuse the same client, so handlers are never added twice.
                mqtt = new MqttClientFactory().CreateMqttClient() as MqttClient;
                mqtt.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqtt.Connected += MqttClient_Connected;
                mqtt.Disconnected += MqttClient_Disconnected;
            }

            Reconnect();
        }

        /// <summary>
        /// 循环重连直到连接成功
        /// </summary>
        private void Reconnect()
        {
            Task.Run(async () =>
            {
                while (mqtt == null || !mqtt.IsConnected)
                {
                    if (_stop)
                        break;

                    await ConnectMqttServer();
                    // The 30-second wait follows every attempt, including one that just connected,
                    // before the loop condition is checked again.
                    Thread.Sleep(30000);
                }
            });
        }
        private async Task ConnectMqttServer()
        {
            try
            {
                var result = await Task.Run(() => Post());
                if (result.Success)
                {
                    var json = new { appid = "", client_id = "", mqtthost = "", password = "", timestamp = "", username = "" };
                    // Post's Data is read as a JSON string with these six fields; only mqtthost,
                    // client_id, username and password are used.
                    json = JsonConvert.DeserializeAnonymousType(result.Data?.ToString() ?? "", json);

                    // With CleanSession false, the broker is asked to keep this client's session
                    // between connections.
                    var options = new MqttClientTcpOptions
                    {
                        Server = json.mqtthost,
                        ClientId = json.client_id,
                        UserName = json.username,
                        Password = json.password,
                        CleanSession = false
                    };
                    await mqtt.ConnectAsync(options);

                    if (!mqtt.IsConnected)
                        return;
                }
            }
            catch (Exception ex)
            {
                Log.Info("MQTT=>Connection failed=>" + ex.Message);
            }
        }

        /// <summary>
        /// 连接成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MqttClient_Connected(object sender, EventArgs e)
        {
            Log.Info("MQTT=>Connected");
        }

        /// <summary>
        /// 断开后尝试重新连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MqttClient_Disconnected(object sender, EventArgs e)
        {
            Log.Info("MQTT=>Disconnected");
            // Reconnects after a drop only when the MQTT key under ESLSETTING is 1.
            if (BaseUtil.ini.GetValue("ESLSETTING", "MQTT") == "1")
                Reconnect();
        }

        /// <summary>
        /// 接收消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            var message = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
            Log.Info("MQTT==>" + message);
            UpdateDb(message);
        }

        private void UpdateDb(string json)
        {
            Task.Run(() =>
            {
                try
                {
                    MqttMsg model = JsonConvert.DeserializeObject<MqttMsg>(json, false);
                    // Only update_sp messages for this id_masteruser are queued. Anything else, or
                    // JSON that fails to parse, is dropped, at most with a log line.
                    if (model.action != "update_sp")
                        return;
                    if (model.id_masteruser != id_masteruser)
                        return;

                    QueueUtil.mqttMsgs.Enqueue(model);
                }
                catch (Exception ex)
                {
                    Log.Info(ex.Message);
                }
            });
        }
    }
}
