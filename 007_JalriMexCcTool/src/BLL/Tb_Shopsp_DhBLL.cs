/*
 * Reads a fixed-width, GB2312-encoded item file, named by the ini Database setting, into Tb_Shopsp
 * records, taking every field from character positions rather than separators.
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
    public class Tb_Shopsp_DhBLL : BaseBLL, IGetItemBaseBLL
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
                item.id = Guid.NewGuid().ToString();

                // Lines of ten characters or fewer are skipped. The fields below read the code at
                // 9–13, price at 15–19, mode at 20 and shelf life at 27–29.
                if (line.Length > 10)
                {
                    // The name is everything after the first '##', with any '####' removed.
                    item.mc = line.Substring(line.IndexOf("##") + 2).Replace("####", "");
                    item.barcode = line.Substring(9, 5);
                    // plu and bm reuse the same five-character code.
                    item.plu = item.barcode;
                    item.bm = item.barcode;

                    // The price is in hundredths, so '01250' gives 12.5 before Digit().
                    decimal.TryParse(line.Substring(15, 5), out decimal dj);
                    item.dj_ls = (dj / 100).Digit();

                    int.TryParse(line.Substring(27, 3), out int yxq);
                    item.yxq = yxq;

                    int.TryParse(line.Substring(20, 1), out int flag_czfs);
                    // A mode digit of 1 becomes counted (flag 2); any other digit, or an
                    // unparsable one, becomes weighed (flag 1).
                    flag_czfs = flag_czfs == 1 ? 2 : 1;
                    item.flag_czfs = flag_czfs;
                    item.mc_czfs = item.flag_czfs == 2 ? "计件" : "称重";
                    item.dw = item.flag_czfs == 1 ? "kg" : "个";

                    //条码补足长度
                    if (item.bm.Length < 5)
                    {
                        item.bm = item.bm.PadLeft(5, '0');
                    }
                    if (item.barcode.Length < 5)
                    {
                        item.barcode = item.barcode.PadLeft(5, '0');
                    }
                    list.Add(item);
                }
            }
            sr.Close();

            br.Data = list;
            br.Success = true;
            br.Message.Add(string.Format("读取数据成功{0}条", list.Count));
            return br;
        }
    }
}
