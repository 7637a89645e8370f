/*
 * Loads the one-card settings from Ts_Local into a single static YktParamModel on first use and
 * chooses the IYktBLL implementation from its ykt_pp value. Every reader shares that one cached
 * model. Changes one implementation makes to it, such as the URL scheme prefix added in YmYkt and
 * ZwYkt, are therefore seen by the others.
 */
using DAL;
using IBLL;
using Model;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using Utility;

namespace BLL
{
    public class YktBLLFactory
    {

        public event TransfDelegateYkt TransfEventYkt;
        public delegate void TransfDelegateYkt(BaseResult br);

        /// <summary>
        /// Null until param is first read; nothing in this class clears it afterwards, so settings
        /// saved to Ts_Local later are not picked up by this cache.
        /// </summary>
        static YktParamModel _param { get; set; }

        public static YktParamModel param
        {
            get
            {
                if (_param == null)
                {

                    _param = GetDzcParam();

                }
                return _param;
            }
        }

        static YktParamModel GetDzcParam()
        {

            Ts_LocalBLL localBLL = new Ts_LocalBLL();

            List<Model.Ts_Local> localLst = localBLL.Get();


            YktParamModel param = new YktParamModel();
            string ykt_enable = localLst.FirstOrDefault(t => t.bm == "ykt_enable")?.value;

            // A missing or empty ykt_enable becomes "0"; YmYkt treats anything but "1" as
            // disabled.
            if (string.IsNullOrEmpty(ykt_enable))
            {
                ykt_enable = "0";
            }

            param.ykt_enable = ykt_enable;
            param.ykt_parm = localLst.FirstOrDefault(t => t.bm == "ykt_parm")?.value;
            param.ykt_prot = localLst.FirstOrDefault(t => t.bm == "ykt_prot")?.value;

            string ykt_deviceno = localLst.FirstOrDefault(t => t.bm == "ykt_deviceno")?.value;

            if (string.IsNullOrEmpty(ykt_deviceno))
            {
                ykt_deviceno = "0";
            }

            param.ykt_pp = localLst.FirstOrDefault(t => t.bm == "ykt_pp")?.value;

            //一卡通设备编号补全
            if (param.ykt_pp == "ykt")
            {
                // Only for ykt_pp "ykt", the number is left-padded to four characters and split
                // into two space-separated pairs, e.g. "12" becomes "0012" and then "00 12", and
                // the default "0" becomes "00 00"; this is the two-byte hex form YmYkt writes into
                // its serial frame, while the API variants keep the raw value.
                ykt_deviceno = ykt_deviceno.PadLeft(4, '0').Insert(2, " ");
            }


            param.ykt_deviceno = ykt_deviceno;

            param.ykt_url = localLst.FirstOrDefault(t => t.bm == "ykt_url")?.value;
            param.ykt_secret = localLst.FirstOrDefault(t => t.bm == "ykt_secret")?.value;

            param.ykt_pp = localLst.FirstOrDefault(t => t.bm == "ykt_pp")?.value;


            return param;
        }


        /// <summary>
        /// 按一卡通类型获取实现类：ykt 一卡通 / ykt_api 一卡通api / zwykt_api 智威一卡通api
        /// </summary>
        public static IYktBLL GetyktBLL()
        {
            // Each call builds a new instance, so YmYkt serial-port state is not shared between
            // calls; a null or unrecognised ykt_pp reaches default and throws ArgumentException.
            switch (param.ykt_pp)
            {
                case "ykt":
                    return new YmYkt();
                case "ykt_api":
                    return new YmYkt();
                case "zwykt_api":
                    return new ZwYkt();
                default:
                    throw new ArgumentException("Unsupported  type");
            }
        }
    }
}
