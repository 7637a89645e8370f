// 后台服务器替身: 广告与商品图片. tb_advert (adverts of a shop) and tb_sp_pic (goods pictures) reach the POS through the
// data exchange (its receive list names both); their addresses point at this server:
//   /PicService/File/{name}      the picture's bytes from pos_pic_file
//   /AdvertService/Withdraw      id: the back office withdraws an advert (flag_state 0, a new nlast), so the next
//                                exchange brings the change and the POS deletes the advert's file
//   /Utility/UploadFilesWithTokenAPI  ?id_masteruser, flag_slt, type + the file (multipart form): the ERP's item
//                                picture, kept in pos_pic_file; answers a BaseResult whose Data {photo, photo_min,
//                                photo_min1} holds its address under /PicService/File/
// At each start the addresses are rewritten to this server's address, and a picture is made with ImageMagick's
// `convert` (a colour gradient, .webp for adverts, .jpg for goods) for each name the tables hold that has none yet.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Dapper;

namespace StandInServer
{
    public static class EdiPictures
    {
        const string FilePath = "/PicService/File/";
        static readonly string[] Gradients = { "#1565c0-#26a69a", "#ef6c00-#fdd835", "#6a1b9a-#ec407a", "#2e7d32-#c0ca33" };

        [Startup]
        static void Pictures(Store db, string baseUrl)
        {
            db.Execute("UPDATE tb_advert SET filepath = @url || substr(filepath, instr(filepath, @path)) WHERE instr(filepath, @path) > 0",
                new { url = baseUrl, path = FilePath });
            db.Execute("UPDATE tb_sp_pic SET pic_path = @url || substr(pic_path, instr(pic_path, @path)) WHERE instr(pic_path, @path) > 0",
                new { url = baseUrl, path = FilePath });
            var names = db.Query<string>(@"SELECT substr(filepath, instr(filepath, @path) + length(@path)) FROM tb_advert WHERE instr(filepath, @path) > 0
                UNION SELECT substr(pic_path, instr(pic_path, @path) + length(@path)) FROM tb_sp_pic WHERE instr(pic_path, @path) > 0", new { path = FilePath });
            int i = 0;
            foreach (var name in names.Where(n => db.Scalar<long>("SELECT count(*) FROM pos_pic_file WHERE name = @n", new { n }) == 0))
            {
                var body = Make(Path.GetExtension(name).TrimStart('.'), Gradients[i++ % Gradients.Length]);
                if (body != null)
                    db.Execute("INSERT INTO pos_pic_file (name, body) VALUES (@name, @body)", new { name, body });
            }
        }

        /// <summary>一张 480x270 的渐变图(format: webp / jpg ...); convert 不可用时为 null</summary>
        static byte[] Make(string format, string gradient)
        {
            try
            {
                var start = new ProcessStartInfo("convert", "-size 480x270 gradient:" + gradient + " " + format + ":-")
                { UseShellExecute = false, RedirectStandardOutput = true };
                using (var process = Process.Start(start))
                using (var output = new MemoryStream())
                {
                    process.StandardOutput.BaseStream.CopyTo(output);
                    process.WaitForExit();
                    if (process.ExitCode == 0 && output.Length > 0) return output.ToArray();
                    Console.WriteLine("convert failed (" + process.ExitCode + ") for a ." + format + " picture");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("convert not usable: " + ex.Message);
            }
            return null;
        }

        [Route(FilePath + "*")]
        static Reply File(Request req, Store db)
        {
            string name = Uri.UnescapeDataString(req.Path.Substring(req.Path.LastIndexOf('/') + 1));
            var body = db.Scalar<byte[]>("SELECT body FROM pos_pic_file WHERE name = @name", new { name });
            if (body == null) return Reply.Text("no such picture: " + name, status: 404);
            string ext = Path.GetExtension(name).TrimStart('.').ToLower();
            return new Reply { ContentType = "image/" + (ext == "jpg" ? "jpeg" : ext), Body = body };
        }

        [Route("/Utility/UploadFilesWithTokenAPI")]
        static Reply Upload(Request req, Store db)
        {
            byte[] body = req.Multipart(out string filename);
            if (db.Scalar<long>("SELECT count(*) FROM tb_shop WHERE id_masteruser = @m AND flag_delete = 0", new { m = req["id_masteruser"] }) == 0)
                return Erp.Fail("商户不存在");
            if (body == null || body.Length == 0) return Erp.Fail("没有上传文件");
            string name = Guid.NewGuid().ToString("N") + Path.GetExtension(filename ?? "").ToLower();
            db.Execute("INSERT INTO pos_pic_file (name, body) VALUES (@name, @body)", new { name, body });
            string photo = req.BaseUrl + FilePath + name;
            return Erp.Ok(new { photo, photo_min = photo, photo_min1 = photo }, "上传成功");
        }

        [Route("/AdvertService/Withdraw")]
        static Reply Withdraw(Request req, Store db)
        {
            return db.Run(conn =>
            {
                int n = conn.Execute("UPDATE tb_advert SET flag_state = 0, rq_edit = @now, nlast = @nlast WHERE id = @id AND flag_state = 1",
                    new { now = Tenant.Now, nlast = db.NextNlast(conn), id = req["id"] });
                return n > 0 ? Reply.Result(req["id"], "广告已撤下") : Reply.Fail("广告不存在或已撤下");
            });
        }
    }
}
