/*
 * Reads the receipt payment-method configuration for a given flag_type, scoped by the session's
 * id_lszd and id_shop.
 */
using Model;
using Utility;
using DAL;

namespace BLL
{
    public class Tb_Pos_Pay_ConfigBLL : BaseBLL
    {
        private readonly DAL.Tb_Pos_Pay_ConfigDAL DAL = new DAL.Tb_Pos_Pay_ConfigDAL(dbType);
        /// <summary>
        /// 集团小票支付方式配置
        /// </summary>
        /// <returns></returns>
        public Tb_Pos_Pay_Config Get(int flag_type)
        {
            return DAL.Get(flag_type, id_lszd, id_shop);
        }
    }
}
