/*
 * Sets the current master user on each packet's header, detail and payment records, then
 * serializes the whole list to JSON. It posts that JSON, with the shop and master-user ids, to the
 * upload endpoint using a 30000 timeout. A failure is logged and the result is returned as it
 * stood.
 */
using System;
using System.Collections.Generic;
using System.Web;
using DAL;
using Model;
using Utility;

namespace BLL
{
    /// <summary>
    /// 异常订单处理数据
    /// </summary>
    public class ExceptionOrderBLL : BaseBLL
    {
        public BaseResult UploadHxData(List<Td_Pos_Hx_Packet> pos_querys)
        {
            BaseResult rmsg = new BaseResult();

            try
            {

                foreach (Td_Pos_Hx_Packet hx_packet in pos_querys)
                {
                    // The JSON is built from these same objects, so every nested record must carry
                    // the master user first. A packet with a null header or a null list throws
                    // here and ends up in the catch.
                    hx_packet.td_Pos_Hx_1.id_masteruser = this.id_masteruser;
                    hx_packet.td_Pos_Hx_2.ForEach(a => a.id_masteruser = this.id_masteruser);
                    hx_packet.td_Pos_Hx_Sk.ForEach(a => a.id_masteruser = this.id_masteruser);
                }
      
                string json_param = JsonConvert.SerializeObject(pos_querys);
                var parm_list = new Dictionary<string, string>()
                {
                    { "id_shop", id_shop },
                    { "id_masteruser", id_masteruser },
                    { "json_param", json_param },
                };

                rmsg = this.WebPost(ApiUrl.UploadHxData, parm_list, 30000);
                return rmsg;
            }
            catch (Exception err)
            {
                // Only the message is logged. The caller gets the result as it stood before the
                // failing step, and nothing is added here to mark the error.
                Log.Info(err.Message);
                return rmsg;
            }

        }


    }
}
