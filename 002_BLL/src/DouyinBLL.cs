/*
 * Wraps remote Douyin coupon operations: query, audit, refresh and cancel. Each method copies
 * entries from the caller's Hashtable into a form dictionary, together with the inherited id_shop
 * and id_masteruser, and posts it to an ApiUrl endpoint through the inherited WebPost. CheckCoupon
 * maps a typed ServiceResult into a BaseResult. RefreshCoupon counts a timeout as success.
 * CancelCoupon delegates to exec_CancelCoupon, and after a timeout it records the request through
 * Tz_Fail_RequestBLL for later retry.
 */
using DAL;
using Model;
using static Model.Enums;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using Utility;

namespace BLL
{
    public class DouyinBLL : BaseBLL
    {
        /// <summary>
        /// 查询抖音券
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult CheckCoupon(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            // The keys app_type and object_id must be present in ht. A missing key makes the
            // Hashtable indexer return null, and ToString then throws NullReferenceException. The
            // same holds for every ht key read in this class.
            Dictionary<string, string> dics = new Dictionary<string, string>
            {
                { "id_shop",   id_shop},
                {"id_masteruser",id_masteruser },
                { "app_type",ht["app_type"].ToString()},
                { "object_id", ht["object_id"].ToString()},
            };
            ServiceResult res = WebPost<ServiceResult>(ApiUrl.CheckCoupon, dics, true, 30000);
            // A null State counts as a failed lookup and gets a fixed message. Otherwise Success
            // is true only when State is Done, and the service's message, data and level are
            // copied over unchanged.
            if (res.State != null)
            {
                br.Success = res.State == Model.ServiceState.Done;
                br.Message.Add(res.Message);
                br.Data = res.Data;
                br.Level = res.Level;
            }
            else
            {
                br.Success = false;
                br.Message.Add("获取券信息失败");
            }
            return br;
        }

        /// <summary>
        /// 核销抖音券
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult AuditCoupon(Hashtable ht)
        {
            // The caller's keys order_id, order_dh and open_id are renamed here to the
            // audit_orderid, audit_orderdh and audit_userid form fields.
            Dictionary<string, string> dics = new Dictionary<string, string>
            {
                { "id_shop",   id_shop},
                {"id_masteruser",id_masteruser },
                { "app_type",ht["app_type"].ToString()},
                { "object_id", ht["object_id"].ToString()},
                { "audit_orderid",ht["order_id"].ToString()},
                { "audit_orderdh",ht["order_dh"].ToString()},
                { "audit_userid", ht["open_id"].ToString()},
                { "audit_count",ht["audit_count"].ToString()},
                { "audit_amount",ht["audit_amount"].ToString()},
            };

            // The result of the untyped WebPost overload is returned as is, with no special
            // handling of timeouts, unlike RefreshCoupon and CancelCoupon.
            return WebPost(ApiUrl.AuditCoupon, dics, 30000); ;
        }
        /// <summary>
        /// 刷新抖音券
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult RefreshCoupon(Hashtable ht)
        {
            Dictionary<string, string> dics = new Dictionary<string, string>
            {
                { "id_shop",   id_shop},
                {"id_masteruser",id_masteruser },
                { "app_type",ht["app_type"].ToString()},
                { "object_id", ht["object_id"].ToString()},
                { "verify_id", ht["verify_id"].ToString()},
                { "flag_freshType", ht["flag_freshType"].ToString()},
            };

            var _result = WebPost(ApiUrl.RefreshCoupon, dics, 30000);
            // A timed-out refresh is reported as Success true. Level stays Timeout and the message
            // is kept, so a caller that checks Level can still tell it apart from a completed
            // refresh.
            if (!_result.Success && _result.Level == Model.Enums.ErrorLevel.Timeout)
            {
                _result.Success = true;
                return _result;
            }
            else
            {
                return _result;
            }
        }

        /// <summary>
        /// 取消核销抖音券
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult CancelCoupon(Hashtable ht)
        {
            // A Hashtable is built so that the same object both feeds exec_CancelCoupon and is
            // serialized as the stored retry payload.
            Hashtable _ht = new Hashtable
            {
                { "id_shop",   id_shop},
                {"id_masteruser",id_masteruser },
                { "app_type",ht["app_type"].ToString()},
                { "object_id", ht["object_id"].ToString()},
                { "verify_id", ht["verify_id"].ToString()},
                {"audit_orderid",ht["audit_orderid"].ToString() }
            };
            var _result = exec_CancelCoupon(_ht);
            if (_result.Success)
            {
                Log.Info("取消抖音券成功 verify_id" + ht["verify_id"].ToString());
            }
            else
            {
                Log.Info("取消抖音券失败" + ht["verify_id"].ToString());
                // Only a timeout is queued for retry; any other failure is just logged and
                // returned.
                if (_result.Level == Model.Enums.ErrorLevel.Timeout)
                {
                    string dataStr = JsonConvert.SerializeObject(_ht, "");
                    // The stored record holds the Douyin type, the verify_id, an empty string, the
                    // CancelCoupon url and the serialized request.
                    new Tz_Fail_RequestBLL().Add(apitype.Douyin.ToString(), ht["verify_id"].ToString(), "", ApiUrl.CancelCoupon, dataStr);
                    Log.Info("取消抖音券异常表,等待重试");
                }
            }
            return _result;
        }

        /// <summary>
        /// 取消核销抖音券
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public BaseResult exec_CancelCoupon(Hashtable ht)
        {
            // This method reads the same six keys that CancelCoupon puts in _ht. It takes id_shop
            // and id_masteruser from its own fields, not from the Hashtable.
            Dictionary<string, string> dics = new Dictionary<string, string>
            {
                { "id_shop",   id_shop},
                {"id_masteruser",id_masteruser },
                { "app_type",ht["app_type"].ToString()},
                { "object_id", ht["object_id"].ToString()},
                { "verify_id", ht["verify_id"].ToString()},
                {"audit_orderid",ht["audit_orderid"].ToString() }
            };
            return WebPost(ApiUrl.CancelCoupon, dics, 30000);
        }
    }
}
