/*
 * Handles retail bill heads and lines: a remote lookup of a bill through the GetPosLsById service,
 * local reads by id or by original bill id, and a save that replaces a bill's head and lines in
 * SQLite inside one transaction. After a sale, AddGoodsPay sends the lines that carry plucodes to
 * the external service configured in AIApiResult. It does this on a background task through
 * exec_AddGoodsPay and queues network failures in the failed-request table. Exec_hy_bind reloads a
 * member and gathers the reasons its card cannot be used in this shop.
 */
using DAL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Utility;

namespace BLL
{
    /// <summary>
    /// 零售单头业务类
    /// </summary>
    public class Td_Pos_1BLL : BaseBLL
    {
        /// <summary>
        /// Both DALs target local SQLite; Add reads existing rows through them but writes through
        /// the transaction's connection.
        /// </summary>
        private Td_Pos_1DAL DAL = new Td_Pos_1DAL(FlagDbType.SQLite);
        private Td_Pos_2DAL DAL2 = new Td_Pos_2DAL(FlagDbType.SQLite);

        /// <summary>
        /// 上传销售账单
        /// </summary>
        public void Upload()
        {

        }

        /// <summary>
        /// 根据零售单id查询零售单相关信息
        /// </summary>
        /// <param name="id">零售单id</param>
        /// <returns>成功:零售单信息,失败:null</returns>
        public Model.BaseResult Get(string id)
        {
            var pos1 = DAL.GetItem(new { id = id });
            var baseResult = new Model.BaseResult() { Success = true };
            // 调用【查询指定单号的流水档案号:GetPosLsById】服务获取零售单信息
            var reqParams = new Dictionary<string, string>
            {
                { "id_shop", id_shop },
                { "id_masteruser", id_masteruser },
                { "id",id},
                 { "nlast",0.ToString()}
            };
            // nlast is sent as "0". The service message is always copied into the result. On State
            // Done the Data text is deserialized into Td_Pos_1_Query; any other state returns
            // Success=false with no data.
            var result = DoPost(ApiUrl.GetPosLsById, reqParams);
            baseResult.Message.Add(result.Message);
            if (result.State == ServiceState.Done)
            {
                var lsInfo = JsonConvert.DeserializeObject<Td_Pos_1_Query>(result.Data.ToString());
                baseResult.Success = true;
                baseResult.Data = lsInfo;
            }
            else
            {
                baseResult.Success = false;
            }
            return baseResult;
        }

        /// <summary>
        /// 生成 单头销售账单ID
        /// </summary>
        public new string BuildBillNumber
        {
            get
            {
                return base.BuildBillNumber;
            }
        }

        /// <summary>
        /// 生成 单头单号
        /// </summary>
        public new string BuildBillDhNumber
        {
            // Both get and set forward to the hidden base property.
            get
            {
                return base.BuildBillDhNumber;
            }
            set
            {

                base.BuildBillDhNumber = value;
            }
        }

        /// <summary>
        /// 保存账单
        /// </summary>
        /// <param name="pos1">零售单头</param>
        /// <param name="pos2">零售单身</param>
        /// <returns></returns>
        public List<Td_Pos_2> Add(Td_Pos_1 pos1, List<Td_Pos_2> pos2)
        {
            List<Td_Pos_2> rt_pos2 = null;
            Td_Pos_1 e = DAL.GetItem(new { id = pos1.id });
            // With no stored head for this id, every incoming line counts as new and is returned.
            if (e == null)
            {
                rt_pos2 = pos2;
            }
            else
            {
                var ex_pos2 = DAL2.GetList(new { id_bill = pos1.id });
                // Otherwise lines whose id matches a stored line of the bill are dropped, e.g.
                // stored ids a,b and incoming a,b,c return only c.
                rt_pos2 = pos2.Where(a => ex_pos2.All(t => !a.id.Equals(t.id))).ToList();
            }
            Transaction((conn, tran) =>
            {
                // Lines are renumbered 1..n in list order and stamped with this shop's id. The
                // returned list holds the same objects, so it sees these changes too.
                var xh = 1;
                foreach (var item in pos2)
                {
                    item.xh = xh++;
                    item.id_shop = id_shop;
                }
                // Single quotes are doubled so the id stays inside the SQL string literal; a null
                // id becomes an empty string.
                var safeId = (pos1.id ?? "").Replace("'", "''");
                // The bill is replaced as a whole: the old head and every old line are deleted
                // before the new head and lines are inserted, so stored lines missing from pos2
                // disappear.
                conn.Execute("delete from td_pos_1 where id='" + safeId + "';", tran);

                conn.Execute("delete from td_pos_2 where id_bill='" + safeId + "';", tran);
                conn.Insert(pos1, tran);
                conn.BatchInsert(pos2, 500, tran);
            }, FlagDbType.SQLite);
            return rt_pos2;
        }

        #region Pos机 交易数据 上传到 AI访问
        /// <summary>
        /// 获取账单配送平台信息
        /// </summary>
        /// <param name="head"></param>
        /// <returns></returns>
        public Td_Ls_Dd_Wm GetTakeoutPlatformInfo(Td_Pos_1 head)
        {
            Td_Ls_Dd_Wm r = null;
            try
            {
                new Td_Pos_1DAL(FlagDbType.SQLite).GetItem(new { dh = head.dh });
            }
            catch
            {
            }
            return r;
        }


        /// <summary>
        /// 根据账单Id获取账单信息
        /// </summary>
        /// <param name="id">账单ID</param>
        /// <returns>成功 Td_Pos_1信息  失败null</returns>
        public Td_Pos_1 get(string id)
        {

            var td_pos_1 = DAL.GetItem(new { id = id });

            return td_pos_1;
        }

        /// <summary>
        ///  判断账单是否是已退款
        /// </summary>
        /// <param name="id_bill">账单id</param>
        /// <returns>成功 Td_Pos_1信息  失败null</returns>
        public Td_Pos_1 IsAlreadyRefund(string id_bill)
        {

            // A head whose id_bill_origin equals the given id points back at that bill; a non-null
            // result means such a bill exists.
            var td_pos_1 = DAL.GetItem(new { id_bill_origin = id_bill });

            return td_pos_1;
        }

        /// <summary>
        /// 添加商品交款接口
        /// </summary>
        /// <param name="head"></param>
        /// <param name="body"></param>
        /// <param name="lines"></param>
        public void AddGoodsPay(Td_Pos_1 head, List<Td_Pos_2> body, List<Line> lines)
        {
            // With no URL configured, nothing is built or sent.
            if (string.IsNullOrEmpty(AIApiResult.URL))//无配售模式 不请求api接口
                return;
            // The work runs on a background task that the caller does not wait for; any exception
            // inside it is only logged.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    BaseResult br = new BaseResult();
                    List<GoodsPay> list = new List<GoodsPay>();
                    foreach (var line in lines)
                    { 
                        if (!string.IsNullOrEmpty(line.plucode))
                        {
                            // The line is matched to its saved detail by xh and id_shopsp. A line
                            // with no match sends nothing, and lines without a plucode are skipped
                            // before this point.
                            var td_pos_2 = body.FirstOrDefault(a => a.xh == line.xh && a.id_shopsp == line.id_shopsp);
                            if (td_pos_2 != null)
                            {
                                // A comma-separated plucode yields one record per code, so "A,B"
                                // gives two records sharing the detail id. An empty piece, such as
                                // the one after a trailing comma, also becomes a record.
                                if (line.plucode.Contains(","))
                                {
                                    List<string> arr = new List<string>();
                                    line.plucode.Split(',').Foreach(a => arr.Add(a));
                                    foreach (var code in arr)
                                    {
                                        var g = new GoodsPay()
                                        {
                                            id = Guid.NewGuid().ToString(),
                                            id_shop = AIApiResult.id_shop_ext,
                                            id_masteruser = AIApiResult.id_masteruser_ext,
                                            code_cz = code,
                                            rq_sk = head.rq,
                                            zl = line.sl,
                                            dj = line.dj,
                                            je = line.je,
                                            dh_sk = head.dh,
                                            id_bill_mx = td_pos_2.id,
                                            id_create = id_user,
                                            rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                        };
                                        // Each code is searched separately, one call per code.
                                        var result = new SearchGoodsBLL().Search(code);
                                        // The lookup values override the line values only when
                                        // the search succeeds.
                                        if (result.Success)
                                        {
                                            if (result.Data is Tb_Shopsp_Query query)
                                            {
                                                g.zl = query.sl;
                                                g.dj = query.dj;
                                                g.je = query.je;
                                            }
                                        }
                                        list.Add(g);
                                    }
                                }
                                else
                                {
                                    // A single code is sent with the line's own quantity, price
                                    // and amount, without a lookup.
                                    list.Add(new GoodsPay()
                                    {
                                        id = Guid.NewGuid().ToString(),
                                        id_shop = AIApiResult.id_shop_ext,
                                        id_masteruser = AIApiResult.id_masteruser_ext,
                                        code_cz = line.plucode,
                                        rq_sk = head.rq,
                                        zl = line.sl,
                                        dj = line.dj,
                                        je = line.je,
                                        dh_sk = head.dh,
                                        id_bill_mx = td_pos_2.id,
                                        id_create = id_user,
                                        rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                                    });
                                }
                            }
                        }
                    }
                    // Nothing is sent when no line qualified.
                    if (list.Count <= 0)
                    {
                        br.Success = true;
                        return;
                    }
                    // The JSON list is gzip-compressed into a string. The signature is computed
                    // over APPID and this unencoded data with APPKEY, while the request table
                    // carries the URL-encoded data.
                    string data = ZipUtil.GZipCompressString(JsonConvert.SerializeObject(list, ""));
                    string sign = SignUtil.SignRequest(new Dictionary<string, string>()
                    {
                        { "APPID", AIApiResult.APPID },
                        { "data", data },
                    }, AIApiResult.APPKEY);
                    Hashtable ht = new Hashtable
                    {
                        { "APPID", AIApiResult.APPID },
                        { "data", HttpUtility.UrlEncode(data) },
                        { "sign", sign }
                    };
                    br = exec_AddGoodsPay(ht);
                    if (!br.Success)
                    {
                        Log.Info($"上传生鲜条码商品失败,单号{head.dh},{br.Message}");
                    }
                    // Only network-level failures are stored for retry, together with the
                    // serialized request table; a failure reported by the service is only logged.
                    if (br.Level == ErrorLevel.网络问题)
                    {
                        string txdata = JsonConvert.SerializeObject(ht, "");
                        new Tz_Fail_RequestBLL().Add(apitype.Tb_ShopInfoPush.ToString(), head.dh, "", ApiUrl.AddGoodsPay, txdata);
                        Log.Info("上传生鲜条码商品记录异常表,单号 " + head.dh + ",等待重试");
                    }
                }
                catch (Exception ex)
                {
                    Log.Info(ex.Message);
                }
            });
        }
        /// <summary>
        /// 添加商品交款
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult exec_AddGoodsPay(Hashtable ht)
        {
            var br = new BaseResult() { Success = true };
            // With no URL configured, the call reports success without sending anything.
            if (string.IsNullOrEmpty(AIApiResult.URL))//无配售模式 不请求api接口
                return br;
            try
            {
                // data and sign are taken from the table as given; when the call comes from
                // AddGoodsPay, the data is already URL-encoded.
                var reqparm = new Dictionary<string, string>
                    {
                        { "APPID", AIApiResult.APPID },
                        { "data", ht["data"].ToString() },
                        { "sign", ht["sign"].ToString() }
                    };
                if (!string.IsNullOrEmpty(AIApiResult.URL) && !AIApiResult.URL.Contains("http"))
                {
                    AIApiResult.URL = "http://" + AIApiResult.URL;
                }
                ApiLog.Info("     上传生鲜条码商品请求报文：" + AIApiResult.URL + ApiUrl.AddGoodsPay + "?" + HttpUtil.BuildQuery(reqparm, false));
                var repstr = HttpUtil.Post(AIApiResult.URL + ApiUrl.AddGoodsPay, reqparm);
                ApiLog.Info("     上传生鲜条码商品返回报文：" + repstr);
                // A null response is marked as a network problem, so AddGoodsPay queues it. A
                // response with any state other than Done fails with the service's message and no
                // network level.
                var repparam = repstr == null ? null : JsonConvert.DeserializeObject<ServiceResult>(repstr);
                if (repparam != null && repparam.State == ServiceState.Done)
                {
                    br.Success = true;
                }
                else if (repstr == null)
                {
                    br.Success = false;
                    br.Level = ErrorLevel.网络问题;
                }
                else
                {
                    br.Success = false;
                    br.Message.Add(repparam.Message);
                }
                return br;
            }
            catch (Exception ex)
            {
                // An exception during the request is reported as a network problem so it can be
                // queued for retry.
                Log.Info(ex.Message);
                br.Success = false;
                br.Level = ErrorLevel.网络问题;
                br.Message.Add(ex.Message);
                return br;
            }
        }
        #endregion

        /// <summary>
        /// 收银绑定会员：重新获取会员信息，并校验会员卡在本店可用
        /// <para>Success=false：会员信息获取失败；Message 不为空：会员卡在本店不可用的原因</para>
        /// </summary>
        /// <param name="rq">绑定时间（now 为当前）</param>
        /// <param name="id_hy">会员id</param>
        /// <param name="user_bm">收银员编码</param>
        /// <returns></returns>
        public static BaseResult Exec_hy_bind(string rq, string id_hy, string user_bm)
        {
            // rq is used only in this log line.
            Log.Info("绑定会员 id_hy:" + id_hy + " 收银员:" + user_bm + " 时间:" + rq);
            var memberBLL = new MemberBLL();
            var br = memberBLL.GetMemberById(id_hy);
            // Fails with no message when the lookup fails, its data is not a Member, or the member
            // has no baseinfo.
            if (!br.Success || !(br.Data is Member member) || member.baseinfo == null)
            {
                return new BaseResult { Success = false };
            }
            var result = new BaseResult { Success = true };
            // Only the messages from CheckMember are taken; its Success flag is not read, so the
            // result stays Success=true.
            result.Message.AddRange(memberBLL.CheckMember(member.baseinfo).Message);
            return result;
        }
    }
}
