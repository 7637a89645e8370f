/*
 * Reads a comma-separated, GB2312-encoded item file, named by the ini Database setting, into
 * Tb_Shopsp records. The columns are barcode, name, price and mode, with shelf life in the sixth.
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
    public class Tb_Shopsp_Digi100110BLL : BaseBLL, IGetItemBaseBLL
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
                if (tchar.Length >= 1)
                {
                    // Only barcode is filled from the code column; this reader sets neither plu
                    // nor bm.
                    item.barcode = tchar[0];
                }
                if (tchar.Length >= 2)
                {
                    item.mc = tchar[1];
                }
                if (tchar.Length >= 3)
                {
                    decimal.TryParse(tchar[2], out decimal dj);
                    // The price is used as written, with no hundredths scaling; an unparsable
                    // value becomes 0.
                    item.dj_ls = dj;
                }
                if (tchar.Length >= 4)
                {
                    // A mode of '1' means weighed (flag 1, unit kg); any other value means counted
                    // (flag 2, unit 个).
                    item.flag_czfs = tchar[3] == "1" ? 1 : 2;
                    item.dw = item.flag_czfs == 1 ? "kg" : "个";
                }
                if (tchar.Length >= 6)
                {
                    int.TryParse(tchar[5], out int yxq);
                    item.yxq = yxq;
                }
                // mc_czfs is set even for short lines, from whatever flag_czfs holds by default.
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
