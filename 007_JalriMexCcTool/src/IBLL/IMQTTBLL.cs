/*
 * Declares MQTT connect, disconnect and post, plus applying a list of MqttMsg to items.
 */
using System.Collections.Generic;
using JalriMex.CcTool.Model;
namespace JalriMex.CcTool.IBLL
{
    public interface IMQTTBLL
    {
        BaseResult Post();

        void UpdateItems(List<MqttMsg> listMqtt);

        void Connect();

        void DisconnectAsync();
    }
}
