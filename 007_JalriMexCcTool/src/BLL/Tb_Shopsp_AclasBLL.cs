/*
 * Reads a tab-separated, GB2312-encoded item file, named by the ini Database setting, into
 * Tb_Shopsp records, each with a fresh GUID id. When that file does not exist, the freshly created
 * result is returned untouched. Otherwise every line becomes a record and the message reports the
 * count.
 */
using JalriMex.CcTool.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.BLL
{
    public class Tb_Shopsp_AclasBLL : BaseBLL, IGetItemBaseBLL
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
                string[] tchar = line.Split('\t');
                item.id = Guid.NewGuid().ToString();
                if (tchar.Length >= 1)
                {
                    item.plu = tchar[0];
                }
                if (tchar.Length >= 2)
                {
                    item.mc = tchar[1];
                }
                if (tchar.Length >= 3)
                {
                    item.barcode = tchar[2].PadLeft(5, '0');
                    // A plu of '0' is replaced by the raw, unpadded barcode column, while barcode
                    // itself is left-padded to five digits; for example, '123' becomes '00123'.
                    if (item.plu == "0") item.plu = tchar[2];
                }
                if (tchar.Length >= 4)
                {
                    item.bm = tchar[3];
                }
                if (tchar.Length >= 6)
                {
                    // The price is stored in hundredths: '1250' gives 12.5, which is then passed
                    // through Digit(). An unparsable price becomes 0.
                    decimal.TryParse(tchar[5], out decimal dj);
                    item.dj_ls = (dj / 100).Digit();
                }
                if (tchar.Length >= 10)
                {
                    int.TryParse(tchar[9], out int yxq);
                    item.yxq = yxq;
                }
                if (tchar.Length >= 7)
                {
                    // Seventh-column values '4' and '7' give flag_czfs 1 (weighed, unit kg). Any
                    // other value gives 2 (counted, unit 个).
                    item.flag_czfs = tchar[6] == "4" || tchar[6] == "7" ? 1 : 2;
                }
                item.mc_czfs = item.flag_czfs == 2 ? "计件" : "称重";
                item.dw = item.flag_czfs == 1 ? "kg" : "个";

                // bm is padded to five digits in the same way as barcode; longer codes are kept as
                // they are.
                if (item.bm != null && item.bm.Length < 5)
                {
                    item.bm = item.bm.PadLeft(5, '0');
                }

                if (item.barcode != null && item.barcode.Length < 5)
                {
                    item.barcode = item.barcode.PadLeft(5, '0');
                }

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
