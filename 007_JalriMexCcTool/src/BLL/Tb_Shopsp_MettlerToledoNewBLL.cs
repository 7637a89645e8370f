/*
 * Reads a GB2312 comma-separated product file from the INI key Product/Database and builds one
 * Tb_Shopsp per line, each with a new GUID id. Column 0 is the full barcode, 1 the code, 3 the
 * price, 7 the shelf-life days, 10 the weighing mode and 13 the name. Unlike the older layout, the
 * barcode is not shortened and no plu is set.
 */
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using JalriMex.CcTool.IBLL;

namespace JalriMex.CcTool.BLL
{
    public class Tb_Shopsp_MettlerToledoNewBLL : BaseBLL, IGetItemBaseBLL
    {
        public BaseResult GetList()
        {
            BaseResult result = new BaseResult();
            List<Tb_Shopsp> list = new List<Tb_Shopsp>();
            string database = BaseUtil.ini.GetValue("Product", "Database");

            if (!File.Exists(database))
            {
                return result;
            }

            StreamReader sr = new StreamReader(database, Encoding.GetEncoding("GB2312"));
            while (!sr.EndOfStream)
            {
                Tb_Shopsp item = new Tb_Shopsp();
                string str = sr.ReadLine();
                string[] arr = str.Split(',');
                item.id = Guid.NewGuid().ToString();
                if (arr.Length > 0)
                {
                    item.barcode = arr[0];
                }
                if (arr.Length > 1)
                {
                    item.bm = arr[1];
                }
                if (arr.Length > 3)
                {
                    decimal temp;
                    // A failed parse leaves 0, both for the price and for the shelf-life days.
                    decimal.TryParse(arr[3], out temp);
                    item.dj_ls = temp;
                }

                if (arr.Length > 7)
                {
                    int days;
                    int.TryParse(arr[7], out days);
                    item.yxq = days;
                }

                if (arr.Length > 10)
                {
                    // An exact "0" means weighed (flag 1) with unit 公斤, and anything else means
                    // counted (flag 2) with unit 个.
                    item.flag_czfs = arr[10] == "0" ? 1 : 2;
                    item.dw = arr[10] == "0" ? "公斤" : "个";
                }
                if (arr.Length > 13)
                {
                    item.mc = arr[13];
                }
                // Lines without column 10 keep the default flag, which is labelled 称重 unless it is
                // 2.
                item.mc_czfs = item.flag_czfs == 2 ? "计件" : "称重";
                list.Add(item);
            }
            sr.Close();
            result.Success = true;
            result.Data = list;
            result.Message.Add(string.Format("读取数据成功{0}条", list.Count));
            return result;
        }
    }
}
