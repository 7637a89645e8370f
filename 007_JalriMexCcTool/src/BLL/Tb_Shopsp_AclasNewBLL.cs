/*
 * Reads a tab-separated, GB2312-encoded export, named by the ini Database setting, into Tb_Shopsp
 * records, skipping its first line. plu, code, name, price, weighing mode and shelf life come from
 * columns 1, 2, 5, 8, 9 and 16.
 */
using JalriMex.CcTool.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.BLL
{
    public class Tb_Shopsp_AclasNewBLL : BaseBLL, IGetItemBaseBLL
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
            int line_num = 0;
            while (!sr.EndOfStream)
            {
                line_num++;
                Tb_Shopsp item = new Tb_Shopsp();
                string line = sr.ReadLine();
                string[] tchar = line.Split('\t');
                // The counter increment and the read happen before this check, so the first line
                // is consumed and never becomes a record.
                if (line_num == 1) continue;
                item.id = Guid.NewGuid().ToString();
                if (tchar.Length >= 1)
                {
                    item.plu = tchar[0];
                }
                if (tchar.Length >= 2)
                {
                    // barcode keeps only the last five characters of the code, so '2012345' gives
                    // '12345', while bm keeps the full code.
                    item.barcode = tchar[1].Length >= 5 ? tchar[1].Substring(tchar[1].Length - 5) : tchar[1];
                    item.bm = tchar[1];
                }
                if (tchar.Length >= 5)
                {
                    item.mc = tchar[4];
                }
                if (tchar.Length >= 8)
                {
                    decimal.TryParse(tchar[7], out decimal dj);
                    // The price is taken as written, with no hundredths scaling; an unparsable
                    // value becomes 0.
                    item.dj_ls = dj;
                }
                if (tchar.Length >= 16)
                {
                    int.TryParse(tchar[15], out int yxq);
                    item.yxq = yxq;
                }
                if (tchar.Length >= 9)
                {
                    // Mode values '9' to '12' mean counted (flag 2); any other value means weighed
                    // (flag 1).
                    item.flag_czfs = tchar[8] == "9" || tchar[8] == "10" || tchar[8] == "11" || tchar[8] == "12" ? 2 : 1;
                }
                item.mc_czfs = item.flag_czfs == 2 ? "计件" : "称重";
                item.dw = item.flag_czfs == 1 ? "kg" : "个";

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
