// 后台服务器替身: 升级检查 (/esb.axd/upgrade). The client posts obj = {AllowKey, ID, Soft:'[{bm_soft, version}]'}; the
// reply's Message lists the newest published version of each named program (ts_soft), and the client updates only
// when that version is above its own.
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class Upgrade
    {
        [Route("/esb.axd/upgrade")]
        static Reply Check(Request req, Store db)
        {
            JObject obj;
            JArray softs;
            try
            {
                obj = JObject.Parse(req["obj"]);
                softs = JArray.Parse((string)obj["Soft"] ?? "[]");
            }
            catch (JsonException)
            {
                return Reply.Fail("请求格式错误");
            }
            if (!db.Query<string>("SELECT signkey FROM ts_signkey WHERE purpose = 'upgrade'").Contains((string)obj["AllowKey"]))
                return Reply.Fail("应用未授权");
            var found = softs.Select(s => db.First<dynamic>("SELECT * FROM ts_soft WHERE bm_soft = @bm", new { bm = (string)s["bm_soft"] }))
                .Where(r => r != null)
                .Select(r => new { version = (string)r.version, md5 = (string)r.md5, path = (string)r.path, fname = (string)r.fname, src = (string)r.src, Ptdsc = (string)r.ptdsc, Soft = (string)r.bm_soft })
                .ToList();
            if (found.Count == 0) return Reply.Fail("没有该软件的发布版本");
            return Reply.Result(null, JsonConvert.SerializeObject(found));
        }
    }
}
