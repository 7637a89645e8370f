/*
 * Reads a comma-separated, GB2312-encoded item file, named by the ini Database setting, into
 * Tb_Shopsp records, one per line. The first column is ignored and the second is used as both
 * barcode and bm.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace JalriMex.CcTool.BLL
{
    public class Tb_Shopsp_BizerbaBLL : BaseBLL, IGetItemBaseBLL
    {
        /// <summary>
        /// 获取商品资料
        /// </summary>
        /// <returns>商品列表</returns>
        public BaseResult GetList()
        {
            BaseResult br = new BaseResult();
            List<Tb_Shopsp> list = new List<Tb_Shopsp>();
            string database = BaseUtil.ini.GetValue("Product", "Database");
            if (!File.Exists(database)) return br;
            StreamReader sr = new StreamReader(database, Encoding.GetEncoding("GB2312"));
            while (!sr.EndOfStream)
            {
                Tb_Shopsp item = new Tb_Shopsp();
                string line = sr.ReadLine();
                string[] tchar = line.Split(',');
                item.id = Guid.NewGuid().ToString();
                if (tchar.Length >= 2)
                {
                    item.barcode = tchar[1];
                    item.bm = tchar[1];
                }
                if (tchar.Length >= 3)
                {
                    item.mc = tchar[2];
                }
                if (tchar.Length >= 4)
                {
                    decimal.TryParse(tchar[3], out decimal dj);
                    // The price is in hundredths, so '1250' gives 12.5; an unparsable value
                    // becomes 0.
                    item.dj_ls = dj / 100;
                }
                if (tchar.Length >= 5)
                {
                    // A mode of '0' means weighed (flag 1, unit 公斤); any other value means counted
                    // (flag 2, unit 个). With fewer than five columns, both stay unset and mc_czfs
                    // follows the default flag.
                    item.flag_czfs = tchar[4] == "0" ? 1 : 2;
                    item.dw = tchar[4] == "0" ? "公斤" : "个";
                }
                if (tchar.Length >= 8)
                {
                    int.TryParse(tchar[7], out int yxq);
                    // Shelf life comes from the eighth column and is 0 when it does not parse.
                    item.yxq = yxq;
                }
                item.mc_czfs = item.flag_czfs == 2 ? "计件" : "称重";

                list.Add(item);
            }
            sr.Close();

            br.Data = list;
            br.Success = true;
            br.Message.Add(string.Format("读取数据成功{0}条", list.Count));
            return br;
        }
    }
}
