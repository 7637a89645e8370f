/*
 * Fetches the list of print templates from a remote service and downloads one template file.
 * GetPrintTemplate signs the master user and shop ids with the ticket, adds the style and industry
 * flags, posts the request and maps the service reply onto a BaseResult. DownPaintTemplate builds
 * a download URL from the template's path and name and saves the file to the given local name.
 */
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using Utility;
using System.Collections.Generic;
using Model;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Net.Sockets;

namespace BLL
{
    public class PrintReport : BaseBLL
    {
        /// <summary>
        /// 前厅获取打印模板列表
        /// </summary>
        public Model.BaseResult GetPrintTemplate(int flag_style)
        {
            Model.BaseResult result = new Model.BaseResult();

            Dictionary<string, string> param = new Dictionary<string, string>
                {
                { "id_masteruser", id_masteruser },
                { "id_shop", id_shop },
                };
            // Only id_masteruser and id_shop go into the signature; sign, flag_style and
            // flag_industry are added after it is computed.
            var sign = Utility.SignUtil.SignRequest(param, ticket);


            param.Add("sign", sign);
            param.Add("flag_style", flag_style.ToString());
            param.Add("flag_industry", LogonModel.user.flag_industry.ToString());

            Model.ServiceResult sr = DoPost(ApiUrl.PrintTemplateList, param, false);

            // A null State means no usable reply, so Message is cleared and holds only the fixed
            // failure text.
            if (sr.State != null)
            {
                result.Success = sr.State == Model.ServiceState.Done;
                result.Message.Add(sr.Message);
                result.Data = sr.Data;
                result.Level = sr.Level;
            }
            else
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("获取模板接口失败");
            }

            return result;
        }

        /// <summary>
        /// 前厅下载打印模板
        /// </summary>
        public bool DownPaintTemplate(Model.PrintTemplate template, string fileName)
        {
            var url = $"{busin_url}/printtemplateservice/download?filePath=~/" + template.filepath + $"&&fileName=" + template.name;
            // The result of the download helper is returned as is.
            return Utility.HttpUtil.DownLoads(url, fileName, null);
        }

    }
}
