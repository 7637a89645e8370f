// 后台服务器替身: AI 秤的云端服务, called by the AI scale part (JalriMex.AI, 011 ApiUrl) at Global.SSOUrl, which the
// POS sets to its own SSOUrl. Every call is signed with the AI's fixed key (ts_signkey purpose 'sso', SignUtil); all
// but GetVersion name the shop (id_masteruser + id_shop, which must be in service):
//   /FeatureService/Backup        multipart form: the fields (mc, filename, records, version, ...) and the zipped
//                                 engine folder (ailenz_3.db); keeps it in ai_backup (same shop + filename: replaced)
//   /FeatureService/Recovery      the shop's cloud backups [AIBackup], path = the download address below
//   /Backup/{id}/{filename}       the backup's zip (the client downloads SSOUrl + "/" + path from "Backup")
//   /FeatureService/DeleteBackup  id: deletes one of the shop's backups
//   /FeatureService/GetList       version: the learned features [FeatureModel] of the shop's newest backup of that
//                                 version (its feature_list), for 下载AI数据
//   /FeatureService/GetVersion    version + type: the newest AI algorithm version of that type (ai_version, SeedAi.json)
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Dapper;

namespace StandInServer
{
    public static class AiFeatureService
    {
        public class AiBackupRow
        {
            public string id { get; set; }
            public string id_masteruser { get; set; }
            public string id_shop { get; set; }
            public string id_cyuser { get; set; }
            public string mc { get; set; }
            public string filename { get; set; }
            public string version { get; set; }
            public int records { get; set; }
            public string rq_create { get; set; }
            public string path { get; set; }
        }

        /// <summary>签名与门店: 通过 -> null</summary>
        static Reply Check(Request req, Store db)
        {
            if (!Sign.VerifyKey(req, db, "sso")) return Reply.Fail("签名错误");
            return Tenant.CheckShop(Tenant.Shop(db, req["id_shop"], req["id_masteruser"]));
        }

        /// <summary>本店的备份(where 可用 @id), path 为下载地址</summary>
        static List<AiBackupRow> Backups(Request req, Store db, string where, string id = null)
            => db.Query<AiBackupRow>("SELECT id, id_masteruser, id_shop, id_cyuser, mc, filename, version, records, rq_create, @url || '/Backup/' || id || '/' || filename AS path FROM ai_backup WHERE id_masteruser = @m AND id_shop = @s"
                + where + " ORDER BY rq_create DESC", new { id, m = req["id_masteruser"], s = req["id_shop"], url = req.BaseUrl });

        /// <summary>云端备份: 保存上传的备份压缩包</summary>
        [Route("/FeatureService/Backup")]
        static Reply Backup(Request req, Store db)
        {
            byte[] file = req.Multipart(out _);
            var fail = Check(req, db);
            if (fail != null) return fail;
            if (file == null || file.Length == 0 || req["filename"] == "") return Reply.Fail("备份文件为空");
            string id = Guid.NewGuid().ToString("N");
            int.TryParse(req["records"], out int records);
            db.Run(conn =>
            {
                conn.Execute("DELETE FROM ai_backup WHERE id_masteruser = @m AND id_shop = @s AND filename = @filename", new { m = req["id_masteruser"], s = req["id_shop"], filename = req["filename"] });
                return conn.Execute(@"INSERT INTO ai_backup (id, id_masteruser, id_shop, id_cyuser, phone, mc, filename, version, records, data, rq_create)
                    VALUES (@id, @m, @s, @id_cyuser, @phone, @mc, @filename, @version, @records, @data, @now)",
                    new { id, m = req["id_masteruser"], s = req["id_shop"], id_cyuser = req["id_cyuser"], phone = req["phone"], mc = req["mc"], filename = req["filename"], version = req["version"], records, data = file, now = Tenant.Now });
            });
            return Reply.Result(Backups(req, db, " AND id = @id", id).First(), "备份成功");
        }

        /// <summary>云端备份列表(客户端以还原地址取列表)</summary>
        [Route("/FeatureService/Recovery")]
        static Reply Recovery(Request req, Store db)
        {
            var fail = Check(req, db);
            if (fail != null) return fail;
            return Reply.Result(Backups(req, db, ""));
        }

        /// <summary>下载备份压缩包: /Backup/{id}/{filename}</summary>
        [Route("/Backup/*")]
        static Reply Download(Request req, Store db)
        {
            var data = db.Scalar<byte[]>("SELECT data FROM ai_backup WHERE id = @id", new { id = req.Path.Split('/').Skip(2).FirstOrDefault() });
            if (data == null) return Reply.Text("no such backup", status: 404);
            return new Reply { ContentType = "application/zip", Body = data };
        }

        /// <summary>删除云端备份</summary>
        [Route("/FeatureService/DeleteBackup")]
        static Reply DeleteBackup(Request req, Store db)
        {
            var fail = Check(req, db);
            if (fail != null) return fail;
            int n = db.Execute("DELETE FROM ai_backup WHERE id = @id AND id_masteruser = @m AND id_shop = @s", new { id = req["id"], m = req["id_masteruser"], s = req["id_shop"] });
            return n > 0 ? Reply.Result(null, "删除成功") : Reply.Fail("备份不存在");
        }

        /// <summary>下载AI数据: 本店该版本最新一次云端备份里的学习数据(feature_list)</summary>
        [Route("/FeatureService/GetList")]
        static Reply GetList(Request req, Store db)
        {
            var fail = Check(req, db);
            if (fail != null) return fail;
            var data = db.Scalar<byte[]>("SELECT data FROM ai_backup WHERE id_masteruser = @m AND id_shop = @s AND version = @version ORDER BY rq_create DESC LIMIT 1",
                new { m = req["id_masteruser"], s = req["id_shop"], version = req["version"] });
            if (data == null) return Reply.Fail("云端没有本店的AI学习数据");
            string temp = Path.GetTempFileName();
            try
            {
                using (var zip = new ZipArchive(new MemoryStream(data)))
                {
                    var entry = zip.Entries.FirstOrDefault(t => t.Name == "ailenz_3.db");
                    if (entry == null) return Reply.Fail("云端备份中没有AI数据库");
                    using (var s = entry.Open())
                    using (var f = File.Create(temp))
                        s.CopyTo(f);
                }
                using (var conn = new SQLiteConnection("Data Source=" + temp))
                    return Reply.Result(conn.Query("SELECT id, features, norm, feature_id FROM feature_list").ToList());
            }
            finally
            {
                SQLiteConnection.ClearAllPools();
                File.Delete(temp);
            }
        }

        /// <summary>升级AI算法: 该类型的最新算法版本与客户端的版本比较</summary>
        [Route("/FeatureService/GetVersion")]
        static Reply GetVersion(Request req, Store db)
        {
            if (!Sign.VerifyKey(req, db, "sso")) return Reply.Fail("签名错误");
            var newest = db.Rows("SELECT version, type, bz, rq_create FROM ai_version WHERE type = @type ORDER BY rq_create DESC LIMIT 1", new { type = req["type"] }).FirstOrDefault();
            if (newest == null) return Reply.Fail("没有该类型的AI算法");
            return Reply.Result(newest, (string)newest["version"] == req["version"] ? "已是最新版本" : "最新AI算法版本为" + newest["version"] + "，" + newest["bz"]);
        }
    }
}
