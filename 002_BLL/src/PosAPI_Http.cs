/*
 * Posts POS business calls as one flat JSON object to busin_url + "/" + method name and returns
 * the reply as a JObject. Both POST overloads go through Send, which logs the request and the
 * reply. Send turns an empty reply or a thrown exception into an object with code 0 and a message,
 * so callers always get an object to read.
 */
using Model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using Utility;

namespace BLL
{
    /// <summary>
    /// POS 业务接口：参数以 JSON 提交到业务接口地址下的方法名
    /// </summary>
    public class PosAPI_Http : BaseBLL
    {
        /// <summary>
        /// 提交并返回应答 JSON（code、message、data）；无应答时 code 为 0
        /// </summary>
        public JObject POST(string method, List<KeyValuePair<string, dynamic>> data)
        {
            return Send(method, data);
        }

        /// <summary>
        /// 提交并按 code=200 转为执行结果
        /// </summary>
        public BaseResult POST(string method, List<KeyValuePair<string, dynamic>> data, int timeout)
        {
            var response = Send(method, data);
            // Success holds only when code is exactly 200, so the code 0 objects from Send always
            // give a failed result with their message in Message.
            var br = new BaseResult { Success = Convert.ToInt32(response["code"]) == 200, Data = response["data"] };
            br.Message.Add(response["message"]?.ToString());
            return br;
        }

        private JObject Send(string method, List<KeyValuePair<string, dynamic>> data)
        {
            var body = new JObject();
            foreach (var item in data)
            {
                // A later pair with the same key overwrites the earlier property, and null values
                // are sent as JSON null.
                body[item.Key] = item.Value == null ? JValue.CreateNull() : JToken.FromObject(item.Value);
            }
            var url = busin_url + "/" + method;
            try
            {
                ApiLog.Info("请求报文：" + url + " " + body.ToString(Newtonsoft.Json.Formatting.None));
                var response = HttpUtil.Post(url, body.ToString(Newtonsoft.Json.Formatting.None));
                ApiLog.Info("返回报文：" + response);
                if (!string.IsNullOrEmpty(response))
                {
                    return JObject.Parse(response);
                }
            }
            catch (Exception ex)
            {
                ApiLog.Error("请求异常：" + url + " " + ex.Message);
                return new JObject { { "code", 0 }, { "message", ex.Message } };
            }
            return new JObject { { "code", 0 }, { "message", "无法连接到远程服务器" } };
        }
    }
}
