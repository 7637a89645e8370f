using JalriMex.ERP.IBLL;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Net;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System.IO;

namespace JalriMex.ERP.BLL
{
    public class HttpBLL : BaseBLL, IHttpBLL
    {
        /// <summary>
        /// Starts the listener and serves it on a pool thread of its own, so the call returns once
        /// the listener is up.
        /// </summary>
        public void HttpListener(string ip)
        {
            // On a platform without HttpListener the method returns quietly and no service runs.
            if (!System.Net.HttpListener.IsSupported)
            {
                return;
            }
            // URI 前缀字符串

            string url = "http://" + ip + ":5980/";

            // 创建一个HttpListener对象 
            System.Net.HttpListener listener = new System.Net.HttpListener();
            // 像枚举前缀中添加内容 
            listener.Prefixes.Add(url);
            // Start fails when the prefix cannot be registered, for example without
            // URL-reservation rights for a non-localhost ip.
            listener.Start();

            Log.Info("HTTP服务器已启动" + url + ".....\n");
            // Requests are handled one at a time; a request that fails, for example when the client
            // has gone before the answer is written, is dropped and the loop waits for the next.
            System.Threading.Tasks.Task.Run(() =>
            {
            while (true)
            {
                try
                {
                    // 获取要侦听的请求
                    HttpListenerContext ctx = listener.GetContext();
                    // 获取请求对象Request和回应对象Response   
                    HttpListenerRequest request = ctx.Request; //Uri                   
                    HttpListenerResponse response = ctx.Response;//Url响应                    
                    string type = request.QueryString["type"];
                    byte[] buffer = null;
                    // Only type=1 has a handler; any other value or a missing type gets "Request
                    // Error".
                    if (type == "1")
                        buffer = GetItems();

                    // GetItems also returns null when the query or serialization fails, so that case
                    // gets the same error text.
                    if (buffer == null)
                        buffer = Encoding.Default.GetBytes("Request Error");
                    // 把字符串信息输出到响应流  
                    response.ContentLength64 = buffer.Length;
                    Stream output = response.OutputStream;
                    output.Write(buffer, 0, buffer.Length);
                    output.Close();
                }
                catch (Exception)
                {
                }
            }
            });
        }

        /// <summary>
        /// Serializes every Tb_Shopsp row as JSON in the system ANSI code page, not UTF-8.
        /// </summary>
        private byte[] GetItems()
        {
            try
            {
                IEnumerable<Tb_Shopsp> items = DAL.QueryList<Tb_Shopsp>(null);
                string json = JsonConvert.SerializeObject(items, "");
                return Encoding.Default.GetBytes(json);
            }
            catch (Exception ex)
            {
                Log.Info("HttpBLL=>GetItems=>Exception=>" + ex.Message);
                return null;
            }
        }
    }
}
