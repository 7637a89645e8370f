/*
 * Handles product categories: reads go straight to the local DAL, and new categories are created
 * on the server first and then copied into the local table. It also passes through lookups for
 * member point rules and unit lists.
 */
using Model ;
using DAL;
using System.Collections.Generic;
using System.Collections;

using Utility;

namespace BLL
{
    public class Tb_SpflBLL : BaseBLL
    {
        readonly Tb_SpflDAL DAL = new Tb_SpflDAL(dbType);



        /// <summary>
        /// 获取所有
        /// </summary>
        public List<Tb_Spfl> GetList()
        {
            return this.DAL.Get();
        }
        public List<Tb_Spfl> GetListForCz()
        {
            return this.DAL.GetListForCz();
        }


        /// <summary>
        /// 添加商品分类
        /// </summary>
        /// <param name="bm"></param>
        /// <param name="mc"></param>
        /// <param name="id_father"></param>
        /// <returns></returns>
        public BaseResult AddSpfl(string bm, string mc, string id_father)
        {
            // The local insert happens only when the server reply is Done. A failed reply returns
            // its message and level with nothing written locally.
            BaseResult result = new BaseResult { Success = true };
            Dictionary<string, string> data = new Dictionary<string, string>
                {
                    {"id_shop",id_shop},
                    {"id_masteruser",id_masteruser},
                    {"id_user",id_user},
                    {"bm",bm},
                    {"mc",mc},
                    {"id_father",id_father}
                };
            var res = DoPost(ApiUrl.AddSpfl, data);
            result.Success = res.State == Model.ServiceState.Done ? true : false;
            result.Message.Add( res.Message );
            result.Data = res.Data;
            result.Level = res.Level;
            if (result.Success)
            {
                //添加本地
                Tb_Spfl reslut_fl = Utility.JsonConvert.DeserializeObject<Tb_Spfl>(result.Data.ToString());
                Tb_Spfl tb_spfl = new Tb_Spfl
                {
                    id = reslut_fl.id,
                    id_father= reslut_fl.id_father,
                    mc = reslut_fl.mc,
                    bm = reslut_fl.bm,
                    path = reslut_fl.path,
                    sort_id = reslut_fl.sort_id,
                    flag_kitchen = reslut_fl.flag_kitchen,
                };
                this.DAL.Insert(tb_spfl);
            }
            return result;
        }

        /// <summary>
        /// 获取积分规则
        /// </summary>
        /// <returns></returns>
        public List<Tb_Hy_Jfrule> gethyrule(string dt)
        {
            // A new point-rule DAL is created on each call, and dt is passed to it unchanged.
            Tb_Hy_JfruleDAL tb_Hy_JfruleDAL = new Tb_Hy_JfruleDAL(dbType);
            return tb_Hy_JfruleDAL.GetList(dt);
        }

        public List<string> Get_dw(byte flag_czfs)
        {
            // flag_czfs is passed through to the DAL without any check.
            return this.DAL.Get_dw(flag_czfs);
        }

        public List<string> Get_spfl_DISTINCT(Hashtable ht)
        {
            return this.DAL.Get_spfl_DISTINCT(ht);
        }

        public List<tb_dw> Get_dw1()
        {
            return this.DAL.Get_dw1();
        }
    }

}
