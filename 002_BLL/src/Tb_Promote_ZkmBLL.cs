/*
 * Handles discount codes (zkm) against local promotion data and the remote service. GetPromoteZkm
 * turns a code valid right now into its product list. Lockzkm, UnLockzkm and Consumezkm each
 * collect the single-use codes on an order's lines and send them as a comma list with the order
 * number dh. Consumezkm sends in the background through exec_Consumezkm. On repeated failure it
 * stores the request, in the Hashtable form exec_Consumezkm accepts, in the failed-request table.
 */
using DAL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Collections;

using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Utility;

namespace BLL
{
	/// <summary>
	/// 折扣券
	/// </summary>
	public class Tb_Promote_ZkmBLL : BaseBLL
	{
		private readonly Tb_Promote_ZkmDAL DAL = new Tb_Promote_ZkmDAL(dbType);
        public List<Tb_Shopsp> GetPromoteZkm(string zkm)
		{
            Hashtable ht = new Hashtable();
             // The current date and time and the shop are passed, so only codes active at this
             // moment are matched.
             PromoteTime time = DateTimeUtil.GetDateTime(DateTime.Now);
            ht.Add("date", time.date);
            ht.Add("time", time.time);
            ht.Add("id_shop", _id_shop);
            ht.Add("zkm", zkm);
            var zkmlist = DAL.GetPromoteZkm(ht);
            Log.Info(string.Format("折扣码 {0} 查询记录条数{1}", zkm, zkmlist.Count()));
            if (zkmlist.Count() > 0)
            {
                var shopspDAL = new Tb_ShopspDAL(dbType);
                // Only the first matching code is used, and its id_object selects the products.
                var spList = shopspDAL.getsp(zkmlist[0].id_object);
                if (spList != null && spList.Count() > 0)
                {
                    // The code is stamped on the first product only. The method returns null when
                    // no code matches, otherwise the DAL's list, which may be empty.
                    spList[0].zkm = zkm;
                }
                return spList;
            }
            return null;
        }

		public List<Tb_Promote_Zkm> GetZkm(string zkm)
		{
            return DAL.GetPromoteZkm(zkm, id_shop);
        }


		// +++++++++            优惠券锁单            +++++++++

		//锁定折扣码
		public BaseResult Lockzkm(List<Line> lines, string dh)
		{
			BaseResult br = new BaseResult();
			//校验标记为不重复利用的券是否没有已锁定或已消费
			StringBuilder sb = new StringBuilder();
			foreach (var line in lines.Where(a => !string.IsNullOrEmpty(a.zkm)))
			{
				var promote_zkm_list = GetZkm(line.zkm);
				if (promote_zkm_list == null || promote_zkm_list.Count() == 0)
				{
					// One unknown code fails the whole lock before anything is sent.
					br.Success = false;
					br.Message.Add("折扣码:" + line.zkm + "不存在");
					return br;
				}
				//不可重复使用的才走核销锁定逻辑  同一次折扣的不重复消费(多品跨单)
				if (promote_zkm_list[0].flag_reuse == 0 && promote_zkm_list[0].id_bill == line.id_billcx)
				{
					// Only codes with flag_reuse 0 whose id_bill matches the line's id_billcx are
					// collected, and reusable codes are skipped. Two lines with the same code add
					// it twice, giving X,X.
					sb.Append(promote_zkm_list[0].zkm + ",");
				}

			}
			//状态为已使用的不可重复使用
			var codes = sb.ToString().TrimEnd(',');
			// With nothing to lock, success is returned without a server call.
			if (codes.Length <= 0)
			{
				br.Success = true;
				return br;
			}
			Dictionary<string, string> data = new Dictionary<string, string>
			{
				{ "id_shop", id_shop },
				{ "id_masteruser", id_masteruser },
				{ "codes", codes },
                { "dh", dh},
				{ "id_lszd", id_lszd },
				{ "id_create",id_user}
			};
			// Uses a 30-second timeout, and the server's result is returned as is.
			br = WebPost(ApiUrl.Lockzkm, data, 30000);
			return br;
        }

		//释放锁定的折扣码
		public BaseResult UnLockzkm(List<Line> lines, string dh)
		{
            BaseResult br = new BaseResult();
            StringBuilder sb = new StringBuilder();
            Log.Info("准备解锁折扣码");
            foreach (var line in lines.Where(a => !string.IsNullOrEmpty(a.zkm)))
            {
                // Unlike Lockzkm, an unknown code does not stop the loop; the remaining codes are
                // still collected.
                var promote_zkm_list = GetZkm(line.zkm);
                if (promote_zkm_list == null || promote_zkm_list.Count() == 0)
                {
                    br.Success = false;
                    br.Message.Add("折扣码:" + line.zkm + "不存在");
                }
                else if (promote_zkm_list[0].flag_reuse == 0 && promote_zkm_list[0].id_bill == line.id_billcx)
                {
                    sb.Append(promote_zkm_list[0].zkm + ",");
                }
            }
            //状态为已使用的不可重复使用
            var codes = sb.ToString().TrimEnd(',');
            if (codes.Length <= 0)
            {
                br.Success = true;
                return br;
            }
            Dictionary<string, string> data = new Dictionary<string, string>
			{
				{ "id_shop", id_shop },
                { "id_masteruser", id_masteruser },
                { "codes", codes },
                { "dh", dh},
                { "id_lszd", id_lszd },
                {"id_create",id_user}
            };
            br = WebPost(ApiUrl.UnLockzkm, data, 30000);
            return br;
        }


        //核销折扣码
        public void Consumezkm(List<Line> lines, string dh)
        {
            var id_create = id_user;
            BaseResult br = new BaseResult { Success = true };
            StringBuilder sb = new StringBuilder();
            foreach (var line in lines.Where(a => !string.IsNullOrEmpty(a.zkm)))
            {
                var promote_zkm_list = GetZkm(line.zkm);
                if (promote_zkm_list == null || promote_zkm_list.Count() == 0)
                {                    
                    // An unknown code ends consumption; nothing is sent and the caller gets no
                    // result.
                    br.Success = false;
                    br.Message.Add("折扣码:" + line.zkm + "不存在");
                    return;
                }
                if (promote_zkm_list[0].flag_reuse == 0 && promote_zkm_list[0].id_bill == line.id_billcx)
                {
                    sb.Append(promote_zkm_list[0].zkm + ",");
                }
            }
            //状态为已使用的不可重复使用
            var slist = sb.ToString().TrimEnd(',');
            if (slist.Length <= 0)
            {
                return;
            }
            // The request runs on a background task, so the caller neither waits for nor sees the
            // outcome.
            Task.Factory.StartNew(() =>
            {
                Hashtable ht = new Hashtable();
                ht.Add("ids", slist);             
                ht.Add("dh", dh);
                br = exec_Consumezkm(ht);
                if (!br.Success)
                {
                    Log.Info(string.Format("核销折扣码{0}失败,{1}", ht["ids"].ToString(), br.Message));
                }
                // Only failures at level 反复失败 are stored for retry, under type 订单 and dh, with the
                // serialized Hashtable as payload.
                if (br.Level == ErrorLevel.反复失败)
                {
                    var data = JsonConvert.SerializeObject(ht);
                    new Tz_Fail_RequestBLL().Add(apitype.订单.ToString(), ht["dh"].ToString(), "", ApiUrl.Consumezkm, data);
                    Log.Info("核销折扣码" + ht["ids"].ToString() + "记录异常表,等待重试");
                }
            });
        }
        /// <summary>
        /// ht must hold ids and dh; an optional id_create entry replaces the current user as
        /// creator.
        /// </summary>
        public BaseResult exec_Consumezkm(Hashtable ht)
        {
            var id_create = id_user;
            if (ht.ContainsKey("id_create"))
            {
                id_create = ht["id_create"]?.ToString();
            }
            var br = new BaseResult();
            var codes = ht["ids"].ToString();
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_masteruser", id_masteruser },
                { "codes", codes },
                { "id_lszd", id_lszd },
                {"id_create",id_create},
                {"dh",ht["dh"].ToString()},
            };
            br = WebPost(ApiUrl.Consumezkm, data, 30000);
            return br;
        }

		// +++++++++            优惠券锁单结束            +++++++++
	}
}
