/*
 * Reads, bulk-adds and clears Ts_Parm_Terrace parameters through Ts_Parm_TerraceDAL.
 */
using DAL;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    public class Ts_Parm_TerraceBLL : BaseBLL
    {
        private readonly Ts_Parm_TerraceDAL DAL = new Ts_Parm_TerraceDAL(dbType);
        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="parmcode">参数编码 registrationcodemode 注册码模式 B本地注册码 S服务器注册码</param>
        public string Get(string parmcode)
        {
            // Loads every row and returns the parmvalue of the first exact parmcode match. An
            // absent code or a null value gives string.Empty.
            return new Ts_Parm_TerraceDAL(dbType).Get().FirstOrDefault(t => t.parmcode == parmcode)?.parmvalue ?? string.Empty;
        }
        public int Add(List<Ts_Parm_Terrace> list)
        {
            return DAL.Add(list);
        }
        public void DeleteAll()
        {
            DAL.DeleteAll();
        }
    }
}
