// 后台服务器替身: 运维服务, the log upload on command (ts_parm_terrace apiywserviceadress names this server):
//   /LogDownloadService/Add               id_shop, rq_begin, rq_end (default today), rz_lx (log kinds 1 sys, 2 update,
//                                         3 scale, 4 api, 5 edi, 6 pay; default all), mac (one terminal, default all):
//                                         the back office asks a shop for its logs; the request is kept in tb_logupload
//                                         and an `uploadlog` message is published to the shop's POS topic on the MQTT
//                                         broker of this host (port 1883), as /mqttservice/registerdevice names it
//   /LogDownloadService/GetAll            the shop's requests newer than nlast (signed with the shop's ticket)
//   /Utility/UploadFilesByLog             ?id, id_shop, id_masteruser + the zipped logs (multipart form): kept in
//                                         pos_log_file; answers {filepath, filename}
//   /LogDownloadService/UpdateLogDownload jsonparam: the requests the POS uploaded (file_path, rq_upload)
//   /Utility/LogFile/{id}.zip             the uploaded package, for the back office to read
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Dapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    /// <summary>
    /// Add stores each log request in tb_logupload, with the next nlast taken inside db.Run, before
    /// it publishes the uploadlog message. A broker that refuses the connection, or an IO or socket
    /// error, therefore still leaves the request stored, and the reply carries its id with status
    /// "Fail". The POS polls GetAll for rows after its nlast that have no mac or have its own mac.
    /// UploadFilesByLog then needs a matching request and replaces any earlier package kept under
    /// that id. It and UpdateLogDownload both set flag_state to 0.
    /// </summary>
    public static class EdiLogUpload
    {
        [Route("/LogDownloadService/Add")]
        static Reply Add(Request req, Store db)
        {
            var shop = Tenant.Shop(db, req["id_shop"]);
            if (shop == null) return Reply.Fail("门店不存在");
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            var row = new Dictionary<string, object>
            {
                ["id"] = Guid.NewGuid().ToString(), ["id_masteruser"] = shop.id_masteruser, ["username"] = "", ["id_shop"] = shop.id,
                ["shop_name"] = shop.mc, ["computer"] = "", ["id_computer"] = "",
                ["rq_begin"] = req["rq_begin"] == "" ? today + " 00:00:00" : req["rq_begin"],
                ["rq_end"] = req["rq_end"] == "" ? today + " 23:59:59" : req["rq_end"],
                ["flag_state"] = 1, ["rz_lx"] = req["rz_lx"] == "" ? "1,2,3,4,5,6" : req["rz_lx"], ["flag_delete"] = 0,
                ["rq_upload"] = "", ["rq_create"] = Tenant.Now, ["file_path"] = "", ["os"] = "", ["mac"] = req["mac"],
            };
            db.Run(conn =>
            {
                row["nlast"] = db.NextNlast(conn);
                return Store.Insert(conn, "tb_logupload", row);
            });
            string topic = "yunpos/" + shop.id_masteruser + "/" + shop.id;
            string message = JsonConvert.SerializeObject(new { action = "uploadlog", data = JsonConvert.SerializeObject(new[] { new { id = row["id"] } }) });
            try
            {
                Publish(new Uri(req.BaseUrl).Host, 1883, topic, message);
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException)
            {
                return Reply.Result(row["id"], "日志请求已记录, MQTT 推送失败: " + ex.Message, "Fail");
            }
            return Reply.Result(row["id"], "日志请求已推送到 " + topic);
        }

        [Route("/LogDownloadService/GetAll")]
        static Reply GetAll(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out var shop);
            if (fail != null) return fail;
            long.TryParse(req["nlast"], out long nlast);
            return Reply.Result(db.Rows(@"SELECT * FROM tb_logupload WHERE id_shop = @id_shop AND flag_delete = 0 AND nlast > @nlast
                AND (ifnull(mac, '') = '' OR mac = @mac) ORDER BY nlast", new { id_shop = shop.id, nlast, mac = req["mac"] }));
        }

        [Route("/Utility/UploadFilesByLog")]
        static Reply UploadFilesByLog(Request req, Store db)
        {
            string id = req["id"];
            if (db.Scalar<long>("SELECT count(*) FROM tb_logupload WHERE id = @id AND id_shop = @id_shop AND id_masteruser = @m",
                new { id, id_shop = req["id_shop"], m = req["id_masteruser"] }) == 0)
                return Reply.Fail("日志请求不存在");
            byte[] body = req.Multipart(out string filename);
            if (body == null) return Reply.Fail("没有上传文件");
            string filepath = req.BaseUrl + "/Utility/LogFile/" + id + ".zip";
            db.Run(conn =>
            {
                conn.Execute("DELETE FROM pos_log_file WHERE id = @id", new { id });
                conn.Execute("INSERT INTO pos_log_file (id, filename, body, rq_upload) VALUES (@id, @name, @body, @rq)",
                    new { id, name = filename, body, rq = Tenant.Now });
                return conn.Execute("UPDATE tb_logupload SET flag_state = 0, file_path = @filepath, rq_upload = @rq WHERE id = @id",
                    new { filepath, rq = Tenant.Now, id });
            });
            return Reply.Result(new { filepath, filename }, "上传成功");
        }

        [Route("/LogDownloadService/UpdateLogDownload")]
        static Reply UpdateLogDownload(Request req, Store db)
        {
            var fail = Pos.CheckTicket(req, db, out var shop);
            if (fail != null) return fail;
            JArray list = Pos.Array(req["jsonparam"]);
            if (list == null) return Reply.Fail("jsonparam 格式错误");
            int n = db.Run(conn => list.OfType<JObject>().Sum(o => conn.Execute(@"UPDATE tb_logupload SET file_path = @file_path,
                rq_upload = @rq_upload, computer = ifnull(@computer, computer), os = ifnull(@os, os), flag_state = 0 WHERE id = @id AND id_shop = @id_shop",
                new { file_path = (string)o["file_path"], rq_upload = (string)o["rq_upload"], computer = (string)o["computer"], os = (string)o["os"], id = (string)o["id"], id_shop = shop.id })));
            return Reply.Result(n, "已更新" + n + "条");
        }

        [Route("/Utility/LogFile/*")]
        static Reply LogFile(Request req, Store db)
        {
            var body = db.Scalar<byte[]>("SELECT body FROM pos_log_file WHERE id = @id", new { id = Path.GetFileNameWithoutExtension(req.Path) });
            return body == null ? Reply.Text("no such log package", status: 404) : new Reply { ContentType = "application/zip", Body = body };
        }

        /// <summary>MQTT 3.1.1: connect (clean session), publish QoS 0, disconnect (the packets of CcEsl)</summary>
        static void Publish(string host, int port, string topic, string message)
        {
            using (var client = new TcpClient(host, port))
            using (var stream = client.GetStream())
            {
                stream.ReadTimeout = 5000;
                CcEsl.Packet(stream, 0x10, CcEsl.Str("MQTT"), new byte[] { 4, 0x02, 0, 30 }, CcEsl.Str("standin-" + Guid.NewGuid().ToString("N").Substring(0, 12)));
                var ack = CcEsl.Read(stream, 0x20);
                if (ack[1] != 0) throw new IOException("broker refused the connection (" + ack[1] + ")");
                CcEsl.Packet(stream, 0x30, CcEsl.Str(topic), Encoding.UTF8.GetBytes(message));
                CcEsl.Packet(stream, 0xE0);
            }
        }
    }
}
