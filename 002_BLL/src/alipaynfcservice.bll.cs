/*
 * Registers a device serial number with the Alipay NFC service: the sn from the hashtable is
 * combined with the current shop and user details, serialized to JSON, signed and posted, and the
 * service reply is copied into a BaseResult.
 */
using Model;
using Utility;

namespace BLL
{
    public class alipaynfcservice : BaseBLL
    {
        public BaseResult alipaynfc_sn_upload(System.Collections.Hashtable ht)
        {
            BaseResult result = new BaseResult { Success = true };
            // A missing sn key throws here, and nothing in this method catches it.
            string sn = ht["sn"].ToString();
            alipayUpload upload = new alipayUpload
            {
                id_masteruser = id_masteruser,
                id_shop = id_shop,
                id_cyuser = id_cyuser,
                id_lszd = id_lszd,
                username = new Tb_UserBLL().GetItem(1)?.username,
                sn = sn,
                mc_shop = mc_shop,
                address = LogonModel.shop.address
            };
            System.Collections.Generic.Dictionary<string, string> dict = new System.Collections.Generic.Dictionary<string, string>
            {
                { "data", JsonConvert.SerializeObject(upload) }
            };
            // The signature covers only the data entry, because sign is added after it is
            // computed.
            dict.Add("sign", SignUtil.SignRequest(dict, "YOUR_SIGN_KEY"));
            ServiceResult serviceResult = DoPost($"{alipaynfcserviceadress}{ApiUrl.AlipaySnService_Add}", dict, false);
            // Success is true only when the service reports Done; its message, data and level are
            // copied unchanged.
            result.Success = serviceResult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            result.Level = serviceResult.Level;
            return result;
        }
    }
}
