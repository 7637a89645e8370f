using JalriMex.ERP.IBLL;
using JalriMex.ERP.Utility;
using System;
using System.IO;

namespace JalriMex.ERP.BLL
{
    /// <summary>
    /// 本地数据库升级
    /// </summary>
    public class DbUpdateBLL : BaseBLL, IDbUpdateBLL
    {
        /// <summary>
        /// 执行随程序发布的建库脚本 Data\dbMain.sql（语句均为 if not exists），补齐旧库缺少的表
        /// </summary>
        public void Update()
        {
            try
            {
                Log.Info("升级数据库开始");
                string file = Path.Combine(_BaseDirectory, "Data", "dbMain.sql");
                if (File.Exists(file))
                {
                    DAL.Execute(File.ReadAllText(file));
                }
                Log.Info("升级数据库结束");
            }
            catch (Exception ex)
            {
                Log.Error("升级数据库出错：" + ex.Message);
            }
        }
    }
}
