/*
 * Syncs log upload requests with the service and keeps them in a local table. GetLog asks for
 * entries newer than the local nlast for this machine's mac. UpdateLogDownload reports handled
 * entries back, and LogToUpload sends a file. The rest wrap Tb_LogUploadDAL.
 */
using DAL;
using Model;
using static Model.Enums;
using System.Collections.Generic;
using log4net.Core;
using System.Linq;
using Utility;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace BLL
{
	public class Tb_LogUploadBLL : BaseBLL
	{
		private readonly Tb_LogUploadDAL DAL = new Tb_LogUploadDAL(dbType);
		private Ts_LocalDAL ts_LocalDAL = new Ts_LocalDAL(dbType);
		public BaseResult GetLog()
		{
			var nlast = DAL.GetNlast(null);
            // The mac comes from the local settings table under bm mac and is null when absent.
            var mac = ts_LocalDAL.Get().FirstOrDefault((t) => t.bm == "mac")?.value;
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_masteruser", id_masteruser },
                { "mac", mac },
                { "nlast", nlast.ToString() }
            };
			return ApiywservicePost(ApiUrl.GetAll, data);
		}


		/// <summary>
		/// 门店上传
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public BaseResult LogToUpload(string id, string filepath)
		{
			BaseResult br = new BaseResult();
			return WebClientLogToUpload(ApiUrl.UploadFilesByLog, id, filepath);
		}

		/// <summary>
		/// 下载成功后更新状态
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		public BaseResult UpdateLogDownload(List<TB_LogUpload> model)
		{
			// A null list is sent as an empty JSON array.
			Dictionary<string, string> data = new Dictionary<string, string>
			{
				{ "id_shop", id_shop },
				{ "id_masteruser", id_masteruser },
				{ "jsonparam", model != null ? JsonConvert.SerializeObject(model) : "[]" }
			};
			return ApiywservicePost(ApiUrl.UpdateLogDownload, data);
		}

        public int GetCount(object param)
        {
            return this.DAL.GetCount(param);
        }

        public int Insert(TB_LogUpload model)
        {
           return this.DAL.Add(model);
        }
        public bool Update(TB_LogUpload model) { return this.DAL.Update(model); }
		public void DeleteLogUpload()
		{
			DAL.DeleteLogUpload();
		}
	}
}
