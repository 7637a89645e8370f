/*
 * Drives the self-service store's door and entry QR code over HTTP. The QR request and the default
 * door-open request go to self_url, each carrying a signature that SignUtil computes over its
 * parameters with _ticket. The smart-door path talks to a separately configured device service
 * instead. SelfOpenDoor reads the self_set_open_type setting and, when it is "1", hands off to
 * GeRemoteOpenDoor. GeRemoteOpenDoorLogin has to succeed first for that path, because it stores in
 * Ts_Local the store logo, key and fixed value that GeRemoteOpenDoor later reads to build and sign
 * its request.
 */
using DAL;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Utility;

namespace BLL
{
    public class SelfStoreBLL:BaseBLL
    {
        //线上
        private static readonly string _ticket = "YOUR_SELFSTORE_TICKET";

        /// <summary>
        /// 获取二维码URL
        /// </summary>
        /// <returns></returns>
        public BaseResult GetQRCode()
        {
            BaseResult result = new BaseResult();
            result.Success = true;
            Dictionary<string, string> pramsDic = new Dictionary<string, string>();
            pramsDic.Add("id_shop", id_shop);
            pramsDic.Add("expire_seconds", "60");
            pramsDic.Add("flag_door", "out");
            pramsDic.Add("flag_check", "1");
          
            string sign = SignUtil.SignRequestForSelfStore(pramsDic, _ticket);
            // sign is added only after signing, so it is not part of the signed set; a parameter
            // added after this line would travel unsigned.
            pramsDic.Add("sign", sign);

            // The BaseResult from MemberPost is returned as it is.
            return MemberPost(self_url + "/selfstore/gettempgzhqrcode", pramsDic,false);
        }

        /// <summary>
        /// 远程开门
        /// </summary>
        /// <returns></returns>
        public BaseResult SelfOpenDoor()
        {
            //使用设置开门方式
            DAL.Ts_LocalDAL localDAL = new DAL.Ts_LocalDAL(dbType);
            List<Model.Ts_Local> localLst = localDAL.Get();
            Model.Ts_Local local = new Ts_Local();
            // FirstOrDefault yields null when the setting is missing, and local?.value then
            // compares null with "1", so a missing or non-"1" setting falls through to the signed
            // self_url request below.
            local = localLst.FirstOrDefault(t => t.bm == "self_set_open_type");
            if (local?.value == "1")
            {
                return GeRemoteOpenDoor();
            }

            BaseResult result = new BaseResult();
            result.Success = true;
            // Unlike GetQRCode, this request carries flag_pay=paydone and no expire_seconds; the
            // same _ticket signing applies.
            Dictionary<string, string> pramsDic = new Dictionary<string, string>();
            pramsDic.Add("id_shop", id_shop);
            pramsDic.Add("flag_door", "out");
            pramsDic.Add("flag_pay", "paydone");
            pramsDic.Add("flag_check", "1");

            string sign = SignUtil.SignRequestForSelfStore(pramsDic, _ticket);
            pramsDic.Add("sign", sign);
            return MemberPost(self_url +"/Member/SelfOpenDoor", pramsDic, false);
        }

        /// <summary>
        /// 智能门远程开门登录
        /// </summary>
        /// <returns></returns>
        public BaseResult GeRemoteOpenDoorLogin(string url, string account, string pwd)
        {
            // br starts as failed and only the code "200" branch flips it; an exception leaves it
            // failed with no message, while an empty reply or any other code adds 验证失败.
            BaseResult br = new BaseResult() { Success = false };
            try
            {
                DAL.Ts_LocalDAL localDAL = new DAL.Ts_LocalDAL(dbType);  
                Dictionary<string, string> prams = new Dictionary<string, string>();
                string logoUrl = $"api/store/machinelogo"; //获取门店logo
                
                prams.Add("account", account);
                prams.Add("pwd", pwd);
                // The copy used for logging has pwd replaced by ******, so the password itself
                // does not reach the log while prams still sends it.
                Dictionary<string, string> logPrams = new Dictionary<string, string>(prams);
                logPrams["pwd"] = "******";
                Log.Info("     请求报文：" + url + "?" + Utility.HttpUtil.BuildQuery(logPrams, false));
                var result = Utility.HttpUtil.Post(url + logoUrl, prams, 30000, false);

                if (!string.IsNullOrEmpty(result))
                {
                 

                    Log.Info("     返回报文：" + result+"\r");

                    ServiceModel serviceModel = Utility.JsonConvert.DeserializeObject<ServiceModel>(result);
                    // Data holds the parsed reply on both the success and the 验证失败 paths.
                    br.Data = serviceModel;

                    // These entries are saved only when the service returns code "200".
                    List<Ts_Local> local = new List<Ts_Local>()
                    {
                         new Ts_Local(){ bm="open_door_storelogo",value= serviceModel?.data?.storelogo },
                          new Ts_Local(){bm="open_door_stroeName",value=serviceModel?.data?.stroeName},
                           new Ts_Local(){bm="open_door_key",value=serviceModel?.data?.key},
                           new Ts_Local(){bm="open_door_fixedValue",value=serviceModel?.data?.fixedValue}

                    };

                    if (serviceModel?.code == "200")
                    {
                // The fixed value goes both to the RemoteOpenDoor/FixedValue entry of the settings
                // ini file and, with the other three entries, to Ts_Local; GeRemoteOpenDoor reads
                // the Ts_Local copies under these same bm keys, so renaming a key here must be
                // matched there.
                IniUtil iniUtil = new IniUtil(Utility.PublicUtil.SettingIni);
                    iniUtil.SetValue("RemoteOpenDoor", "FixedValue", serviceModel?.data?.fixedValue);
                    localDAL.Add(local);
                    }

                    if (serviceModel.code == "200")
                    {
                        br.Success = true;
                        br.Message.Add("验证通过");
                        return br;
                    }
                }

                br.Message.Add("验证失败");

            }
            catch (Exception ex)
            {

                Log.Error("远程开门登录异常：" + ex.Message);
                br.Success = false;

            }

            return br;

        }


        /// <summary>
        /// 智能门 远程开门
        /// </summary>
        /// <returns></returns>
        public BaseResult GeRemoteOpenDoor()
        {
            // Every outcome other than code "200" returns Success false with no message; a reply
            // is logged as info, while an exception is logged as an error.
            BaseResult br = new BaseResult() { Success = false };
            try
            {
                DAL.Ts_LocalDAL localDAL = new DAL.Ts_LocalDAL(dbType);
              var localList=  localDAL.Get();
               // The base address comes from self_set_open_address and, like the login url, is
               // joined directly to api/store/machineopendoor.
               string url =  localList.FirstOrDefault(t => t.bm == "self_set_open_address")?.value;             
                Dictionary<string, string> prams = new Dictionary<string, string>();
                string logoUrl = $"api/store/machineopendoor"; //开门
                string logo= localList.FirstOrDefault(t => t.bm == "open_door_storelogo")?.value;
                // fixedValue is URL-encoded as UTF-8 before it goes into the form, while storelogo
                // and key are used as stored; a missing entry passes null through.
                string fixedValue = HttpUtility.UrlEncode(localList.FirstOrDefault(t => t.bm == "open_door_fixedValue")?.value, Encoding.UTF8);
                string key = localList.FirstOrDefault(t => t.bm == "open_door_key")?.value;
                string time = DateTimeUtil.GetTimeStamp();
                var encryption = new { type = "away" };
                prams.Add("storelogo", logo);
                prams.Add("stime", time);
                prams.Add("encryption", Utility.JsonConvert.SerializeObject(encryption));
                prams.Add("fixedValue", fixedValue);
                // sign is the MD5 of storelogo, stime and key joined with no separator, e.g. logo
                // "S1", time "123" and key "k" hash "S1123k"; the key is used only here and is
                // never added to prams.
                var sign = Utility.SignUtil.StringToMD5(logo + time + key);
                prams.Add("sign", sign);
                Log.Info("     请求报文：" + url + logoUrl + "?" +Utility.HttpUtil.BuildQuery(prams,false));
                var result = Utility.HttpUtil.Post(url + logoUrl, prams, 30000, false);

                if (!string.IsNullOrEmpty(result))
                {
                    Log.Info("     返回报文：" + result + "\r");

                    ServiceModel serviceModel = Utility.JsonConvert.DeserializeObject<ServiceModel>(result);

                    if (serviceModel.code == "200")
                    {
                        br.Success = true;
                        br.Message.Add("开门成功");
                        return br;
                    }

                 
                }

            }
            catch (Exception ex)
            {
                Log.Error("远程开门异常：" + ex.Message);

            }
            return br;
        }

    }
}
