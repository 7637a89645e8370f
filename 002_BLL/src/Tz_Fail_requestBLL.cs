/*
 * Queues server calls that failed and retries them later. Add stores a call as a record with its
 * type, bill number, member id, API name and JSON parameters, plus a new GUID id and a try count
 * of zero. tryRequest and tryRequest_oneday each load records through Get(10), rebuild the
 * parameters as a Hashtable and hand them to the business class that matches the record's type.
 * tryRequest handles coupon, promotion, discount code, prize, fresh barcode and Douyin coupon
 * calls; tryRequest_oneday handles payment receipts and shift data. A successful retry deletes the
 * record, and a failed or throwing one saves its raised try count.
 */
using DAL;
using Model;
using static Model.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using Utility;

namespace BLL
{
    public class Tz_Fail_RequestBLL : BaseBLL
    {
        Tz_Fail_RequestDAL DAL = new Tz_Fail_RequestDAL(dbType);

        /// <summary>
        /// Returns DAL.Add's result; the record takes the current user id and the current local
        /// time as text.
        /// </summary>
        public int Add(string type, string dh, string id_hy, string apiname, string jsonstr)
        {
            Tz_Fail_Request req = new Tz_Fail_Request();
            req.id = Guid.NewGuid().ToString();
            req.dh = dh;
            req.id_user = id_user;
            req.jsonparm = jsonstr;
            req.apiname = apiname;
            req.rq_create = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            req.trycount = 0;
            req.type = type;
            req.id_hy = id_hy;
            return DAL.Add(req);
        }

        public bool Delete(string id)
        {
            return DAL.Delete(id);
        }

        /// <summary>
        /// max_trycount is passed straight to the DAL; both retry methods pass 10.
        /// </summary>
        public List<Tz_Fail_Request> Get(int max_trycount)
        {
            return DAL.Get(max_trycount);
        }

        /// <summary>
        /// Writes the given try count for the record id; the retry methods pass the count they have
        /// already raised.
        /// </summary>
        public bool update(string id,int trycount)
        {
            return DAL.update(id,trycount);
        }

        public void tryRequest()
        {
            try
            {
                List<Tz_Fail_Request> list = Get(10);
                // result is reused across records, and each branch overwrites it before reading
                // Success.
                BaseResult result = new BaseResult();
                foreach (var item in list)
                {
                    // The count is raised in memory before the call, so logs and saved counts show
                    // this attempt's number: a record stored with 2 logs 第3次 and is updated to 3.
                    item.trycount = item.trycount + 1;
                    // The per-record catch limits one bad record, such as unreadable JSON in
                    // jsonparm, to a saved count, and the loop moves on to the next record.
                    try
                    {
                    Hashtable parm = JsonConvert.DeserializeObject<Hashtable>(item.jsonparm);

                    // Types are matched against the enum member's name as text. A record whose
                    // type fits no branch is neither deleted nor updated, so its stored count
                    // stays as it was.
                    if (item.type == apitype.发券.ToString())
                    {
                        // Each branch builds a fresh business object for every record before
                        // calling it.
                        result = new CouponBLL().ConsumeById(parm);
                        if (result.Success)
                        {
                            BLL.BaseBLL.Log.Info("重试-发券成功 单号:" + item.dh);
                            Delete(item.id);
                        }
                        else
                        {
                            BLL.BaseBLL.Log.Info($"重试-发券失败 第{item.trycount}次 单号:"+ item.dh);
                            update(item.id,item.trycount);
                        }
                    }
                    else if (item.type == apitype.退款撤销优惠券.ToString())
                    {
                        result = new CouponBLL().ResumeCouponByLsdd(parm);
                        if (result.Success)
                        {
                            BLL.BaseBLL.Log.Info("重试-退款撤销优惠券成功 单号:" + item.dh);
                            Delete(item.id);
                        }
                        else
                        {
                            BLL.BaseBLL.Log.Info($"重试-退款撤销优惠券失败 第{item.trycount}次 单号:" + item.dh);
                            update(item.id, item.trycount);
                        }
                    }
                    else if (item.type == apitype.上传限量特价.ToString())
                    {
                        result = new Tb_PromoteBLL().exec_AddPromoteShopUsage(parm);
                        if (result.Success)
                        {
                            BLL.BaseBLL.Log.Info("重试-上传限量特价成功 单号:" + item.dh);
                            Delete(item.id);
                        }
                        else
                        {
                            BLL.BaseBLL.Log.Info($"重试-上传限量特价失败 第{item.trycount}次 单号:" + item.dh);
                            update(item.id, item.trycount);
                        }
                    }
                    else if (item.type == apitype.核销折扣码.ToString())
                    {
                        result = new Tb_Promote_ZkmBLL().exec_Consumezkm(parm);
                        if (result.Success)
                        {
                            BLL.BaseBLL.Log.Info("重试-核销折扣码成功 单号:" + item.dh);
                            Delete(item.id);
                        }
                        else
                        {
                            BLL.BaseBLL.Log.Info($"重试-核销折扣码失败 第{item.trycount}次 单号:" + item.dh);
                            update(item.id, item.trycount);
                        }
                    }
                    else if (item.type == apitype.核销兑奖.ToString())
                    {
                        result = new Tb_ShopspBLL().exec_AddSPCapCash(parm);
                        if (result.Success)
                        {
                            BLL.BaseBLL.Log.Info("重试-核销兑奖成功 单号:" + item.dh);
                            Delete(item.id);
                        }
                        else
                        {
                            BLL.BaseBLL.Log.Info($"重试-核销兑奖失败 第{item.trycount}次 单号:" + item.dh);
                            update(item.id, item.trycount);
                        }
                    }
                    else if (item.type == apitype.生鲜条码商品.ToString())
                    {
                        result = new Td_Pos_1BLL().exec_AddGoodsPay(parm);
                        if (result.Success)
                        {
                            BLL.BaseBLL.Log.Info("重试-上传生鲜条码商品 单号:" + item.dh);
                            Delete(item.id);
                        }
                        else
                        {
                            BLL.BaseBLL.Log.Info($"重试-上传生鲜条码商品 第{item.trycount}次 单号:" + item.dh);
                            update(item.id, item.trycount);
                        }
                    }
                    else if (item.type == apitype.抖音取消券.ToString())
                    {
                        // For this type dh holds the verify_id, as the log text shows.
                        result = new DouyinBLL().exec_CancelCoupon(parm);
                        if (result.Success)
                        {
                            BLL.BaseBLL.Log.Info("重试-取消抖音券 verify_id:" + item.dh);
                            Delete(item.id);
                        }
                        else
                        {
                            BLL.BaseBLL.Log.Info($"重试-取消抖音券 第{item.trycount}次 verify_id:" + item.dh);
                            update(item.id, item.trycount);
                        }
                    }
                    }
                    catch (Exception itemEx)
                    {
                        // The raised count is saved here even when the failure came from parsing
                        // or dispatch rather than from the server call.
                        BLL.BaseBLL.Log.Info($"tryRequest 异常 第{item.trycount}次 单号:" + item.dh + " " + itemEx.Message);
                        update(item.id, item.trycount);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception outside a single record ends the whole batch; records not yet reached
                // keep their counts until the next run.
                BLL.BaseBLL.Log.Info("tryRequest 异常:" + ex.Message);
            }
        }

        public void tryRequest_oneday()
        {
            try
            {
                // This is the same pass as tryRequest, limited to the two shift-end upload types.
                // Records of other types, including the ones tryRequest handles, are left
                // unchanged here, and tryRequest likewise leaves these two alone.
                List<Tz_Fail_Request> list = Get(10);
                BaseResult result = new BaseResult();
                foreach (var item in list)
                {
                    item.trycount = item.trycount + 1;
                    try
                    {
                    Hashtable parm = JsonConvert.DeserializeObject<Hashtable>(item.jsonparm);

                    if (item.type == apitype.缴款单上传.ToString())
                    {
                        result = new Td_Ls_Jb_1BLL().exec_PaymentReceipt(parm);
                        if (result.Success)
                        {
                            // Log lines in this method carry no bill number on success or failure,
                            // unlike those in tryRequest.
                            BLL.BaseBLL.Log.Info("重试-上传缴款单成功");
                            Delete(item.id);
                        }
                        else
                        {
                            BLL.BaseBLL.Log.Info($"重试-上传缴款单失败 第{item.trycount}次");
                            update(item.id, item.trycount);
                        }
                    }
                    else if (item.type == apitype.交班数据上传.ToString())
                    {
                        result = new Td_Ls_Jb_1BLL().exec_UploadShopPayment(parm);
                        if (result.Success)
                        {
                            BLL.BaseBLL.Log.Info("重试-上传交班数据成功");
                            Delete(item.id);
                        }
                        else
                        {
                            BLL.BaseBLL.Log.Info($"重试-上传交班数据失败 第{item.trycount}次");
                            update(item.id, item.trycount);
                        }
                    }
                    }
                    catch (Exception itemEx)
                    {
                        Log.Info($"tryRequest 异常 第{item.trycount}次 单号:" + item.dh + " " + itemEx.Message);
                        update(item.id, item.trycount);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("tryRequest 异常:" + ex.Message);
            }
        }
    }
}
