/*
 * Looks up promotions for the current shop through Tb_PromoteDAL and reports sales made under
 * limited-quantity promotions to a web service. GetByid_sp first asks the DAL for promotions valid
 * at the present time, and only when none come back does it fall back to the product special price
 * from Tb_ShopspBLL. AddPromoteShopUsage turns sale lines into usage entries on a background task
 * and sends them through exec_AddPromoteShopUsage. When that send reports a write failure, the
 * request is stored through Tz_Fail_RequestBLL to be retried. Shop, user and master-user ids come
 * from BaseBLL members.
 */
using DAL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Utility;
using static Model.Enums;

namespace BLL
{
    public class Tb_PromoteBLL : BaseBLL
    {
        /// <summary>
        /// Built with dbType from BaseBLL; the queries below pass id_shop where the DAL takes it,
        /// so results are scoped to the current shop.
        /// </summary>
        private readonly Tb_PromoteDAL DAL = new Tb_PromoteDAL(dbType);
        /// <summary>
        /// 查询全部
        /// </summary>
        public List<Tb_Promote> Get()
        {
            return DAL.Get(id_shop);
        }

        /// <summary>
        /// 根据id查询
        /// </summary>
        public List<Tb_Promote> Getbyid(string id)
        {
            return DAL.Getbyid(id);
        }

        /// <summary>
        /// 查询
        /// </summary>
        public List<Tb_Promote> Get1()
        {
            return DAL.Get1(id_shop);
        }

        /// <summary>
        /// 查询特价
        /// </summary>
        public List<Tb_Promote> GetByid_sp(string id_sp)
        {
            // The current moment is turned into a PromoteTime, which the DAL uses to pick only
            // promotions valid now.
            PromoteTime promoteTime = DateTimeUtil.GetDateTime(DateTime.Now);
            List<Tb_Promote> list = DAL.GetByid_sp(id_shop, id_sp, promoteTime);

            // The fallback runs only when the DAL returned null or an empty list.
            if (list == null || list.Count <= 0)
            {
                //商品特价
                var dj = new Tb_ShopspBLL().getSp_tj(id_sp);
                // A special price is added only when it is positive. If getSp_tj returns 0, the
                // result stays empty, or stays null when the DAL returned null.
                if (dj > 0)
                {
                    if (list == null)
                        list = new List<Tb_Promote>();
                    // This synthetic Tb_Promote carries only dj; every other field keeps its
                    // default.
                    list.Add(new Tb_Promote() { dj = dj });
                }

            }

            return list;
        }

        /// <summary>
        /// 查询所选日期内的促销信息
        /// </summary>
        public List<Tb_Promote_Query> Search(string rqBegin, string rqEnd)
        {
            return DAL.Search(rqBegin, rqEnd);
        }

        public int GetZsSpAny()
        {
            return DAL.GetZsSpAny();

        }

        /// <summary>
        /// 上传特价限量销售数据
        /// </summary>
        public void AddPromoteShopUsage(Td_Pos_1 head, List<Line> lines, string id_hy)
        {
            try
            {
                BaseResult br = new BaseResult { Success = true };
                // The background task starts only if at least one line has either promotion id.
                // The method returns before the upload finishes, so the caller never learns its
                // outcome.
                if (lines.Any(a => !string.IsNullOrEmpty(a.id_billcx) || !string.IsNullOrEmpty(a.id_billcx_zsz)))
                {
                    //有参与特价折扣促销活动的商品
                    Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            List<AddPromoteShopUsage_Entity> list = new List<AddPromoteShopUsage_Entity>();
                            // A single counter numbers entries of both kinds in the order they are
                            // added. A line holding both ids yields sort_id 1 and 2.
                            int sort_id = 1;
                            foreach (var item in lines)
                            {
                                // Both the id and sl_shopxl > 0 are required, yet the quantity
                                // sent is sl_cx, not sl_shopxl.
                                if (!string.IsNullOrEmpty(item.id_billcx) && item.sl_shopxl > 0)
                                {
                                    list.Add(new AddPromoteShopUsage_Entity
                                    {
                                        dh = head.dh,
                                        id_bill = item.id_billcx,
                                        id_sp = item.id_sp,
                                        sl_cx = item.sl_cx,
                                        sort_id = sort_id++,
                                    });
                                }
                                // The second entry for a line uses the id_billcx_zsz id and its
                                // own quantity, sl_cx_zsz.
                                if (!string.IsNullOrEmpty(item.id_billcx_zsz) && item.sl_shopxl > 0)
                                {
                                    list.Add(new AddPromoteShopUsage_Entity
                                    {
                                        dh = head.dh,
                                        id_bill = item.id_billcx_zsz,
                                        id_sp = item.id_sp,
                                        sl_cx = item.sl_cx_zsz,
                                        sort_id = sort_id++,
                                    });
                                }
                            }
                            if (list.Count > 0)
                            {
                                // The keys here are the ones exec_AddPromoteShopUsage reads. The
                                // whole table is also serialized as the retry payload.
                                var ht = new Hashtable
                            {
                                {"id_hy",id_hy },
                                {"json_param",JsonConvert.SerializeObject(list)},
                            };
                                br = exec_AddPromoteShopUsage(ht);
                                // Only ErrorLevel.WriteFailed creates a retry record; any other
                                // failure level is neither stored nor logged.
                                if (br.Level == ErrorLevel.WriteFailed)
                                {
                                    string param = JsonConvert.SerializeObject(ht);
                                    new Tz_Fail_RequestBLL().Add(apitype.PosService.ToString(), head.dh, "", ApiUrl.AddPromoteShopUsage, param);
                                    Log.Info("上传限量特价数量记录异常表,等待重试");
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // Nothing awaits the task, so exceptions inside it go only to this log
                            // line.
                            Log.Info("上传限量特价数量异常. AddPromoteShopUsage:" + ex.Message);
                        }

                    });
                }
            }
            catch (Exception ex)
            {
                Log.Info("上传限量特价数量异常 AddPromoteShopUsage:" + ex.Message);
            }
        }
        /// <summary>
        /// 发送特价限量销售数据
        /// </summary>
        public BaseResult exec_AddPromoteShopUsage(Hashtable ht)
        {
            // ht must hold "json_param": a missing key gives null, and ToString then throws
            // NullReferenceException. A missing "id_hy" just sends null.
            var param = new Dictionary<string, string>
            {
                {"id_hy", ht[ "id_hy"]?.ToString() },
                {"id_create",id_user},
                {"id_masteruser",id_masteruser},
                {"id_shop",id_shop},
                {"json_param",ht["json_param"].ToString() },
            };
            // The BaseResult from WebPost is returned unchanged; AddPromoteShopUsage reads its
            // Level to decide whether to queue a retry.
            return WebPost(ApiUrl.AddPromoteShopUsage, param, 30000);
        }

    }
}
