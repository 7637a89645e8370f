/*
 * Passes payment-method reads straight through to a Tb_PayDAL that uses the shared dbType. Pay
 * configuration rows come from a Tb_Pay_ConfigDAL filtered by the current shop and the caller's
 * flag type.
 */
using System.Collections.Generic;
using Model;
using System.Windows.Forms;
using DAL;

namespace BLL
{
    public class Tb_PayBLL : BaseBLL
    {
        private readonly DAL.Tb_PayDAL DAL = new DAL.Tb_PayDAL(dbType);
        /// <summary>
        /// 获取支付方式
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Pay> Get()
        {
            return DAL.GetList();
        }

        /// <summary>
        /// 获取所有支付方式
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Pay> GetAllList()
        {
            return DAL.GetAllList();
        }

        /// <summary>
        /// 获取非现金/挂账支付方式的总数
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            return DAL.GetCount();
        }

        /// <summary>
        ///支付方式配置参数数据
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Pay_Config> get_pay_config(int flag_type)
        {
            // The filter object pairs the id_shop held by BaseBLL with the flag_type argument. A
            // new Tb_Pay_ConfigDAL is built on every call.
            return new Tb_Pay_ConfigDAL(dbType).Get(new { id_shop = id_shop, flag_type = flag_type });
        }
    }
}
