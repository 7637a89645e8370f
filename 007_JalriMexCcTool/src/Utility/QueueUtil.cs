/*
 * Holds three shared static ConcurrentQueue instances through which threads pass Tb_Shopsp
 * records, integers and MqttMsg items without explicit locking.
 */
using JalriMex.CcTool.Model;
using System.Collections.Concurrent;

namespace JalriMex.CcTool.Utility
{
    public class QueueUtil
    {
        public static ConcurrentQueue<Tb_Shopsp> Queue = new ConcurrentQueue<Tb_Shopsp>();
        public static ConcurrentQueue<int> QueueRefresh = new ConcurrentQueue<int>();

        public static ConcurrentQueue<MqttMsg> mqttMsgs = new ConcurrentQueue<MqttMsg>();
    }
}
