/*
 * Checks a scale-send request held in a Hashtable, logs it, and passes it to a scale-model
 * implementation chosen at runtime from the address record's bm_dzc. The request must carry the
 * keys ips, items and dzc_bs, and ips must be a Ts_IpAddress. Any exception becomes a failed
 * BaseResult whose only message starts with "SendAPI=>Exception=>".
 */
using System.Collections;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System.Linq;

namespace JalriMex.CcTool.BLL
{
    public class ScaleAPI
    {
        public BaseResult Send(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                if (!ht.Contains("ips") || !ht.Contains("items") || !ht.Contains("dzc_bs"))
                {
                    result.Success = false;
                    result.Message.Add("缺少必要参数");
                    return result;
                }

                string oriRequest = string.Format("dzc_bs:{0} | ", ht["dzc_bs"]);
                oriRequest += "ips:" + JalriMex.CcTool.Utility.JsonConvert.SerializeObject(ht["ips"], "") + " | ";
                oriRequest += "items:" + JalriMex.CcTool.Utility.JsonConvert.SerializeObject(ht["items"], "") + " | ";
                JalriMex.CcTool.Utility.Log.Info(oriRequest);

                // The key check above only proves that ips is present; a value of another type
                // becomes null through "as" and is rejected with "参数错误".
                Ts_IpAddress ips = ht["ips"] as Ts_IpAddress;
                if (ips == null)
                {
                    result.Success = false;
                    result.Message.Add("参数错误");
                    return result;
                }

                // ReflectUtil.Create receives the model code bm_dzc together with "ScaleModel" and
                // "BLL"; if it returns null, the newly constructed result is returned unchanged.
                IScaleModelBaseBLL imp = ReflectUtil.Create<IScaleModelBaseBLL>(ips.bm_dzc, "ScaleModel", "BLL");
                if (imp != null)
                {
                    // Implementations raise MessageChange without a null check, so an empty
                    // handler is attached to keep those raises from throwing
                    // NullReferenceException.
                    imp.MessageChange += delegate (string msg)
                    {
                    };

                    result = imp.Send(ht);
                }

                return result;
            }
            catch (System.Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("SendAPI=>Exception=>" + ex.Message);
                JalriMex.CcTool.Utility.Log.Info(result.Message.FirstOrDefault());
                return result;
            }
        }
    }
}
