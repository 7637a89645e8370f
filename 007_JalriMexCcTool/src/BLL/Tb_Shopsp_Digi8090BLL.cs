/*
 * Reads a GB2312 comma-separated product file from the INI key Product/Database and turns every
 * line into a Tb_Shopsp with a new GUID id. Columns are taken by position: 0 is the barcode, 1 the
 * name, 2 the price, 3 the weighing mode, 4 the code and 5 the shelf-life days. Each field is set
 * only if the line has that many columns. A missing file returns the new BaseResult with no
 * Success or Data set.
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
    public class Tb_Shopsp_Digi8090BLL : BaseBLL, IGetItemBaseBLL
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
                    item.mc = arr[1];
                }
                if (arr.Length > 2)
                {
                    decimal temp;
                    // A failed parse stores 0 as the price.
                    decimal.TryParse(arr[2], out temp);
                    item.dj_ls = temp;
                }
                if (arr.Length > 3)
                {
                    // In this layout "1" means weighed (flag 1, kg), and every other value,
                    // including "0", means counted (flag 2, 个).
                    item.flag_czfs = arr[3] == "1" ? 1 : 2;
                    item.dw = item.flag_czfs == 1 ? "kg" : "个";
                }
                if (arr.Length > 4)
                {
                    item.bm = arr[4];
                }
                if (arr.Length > 5)
                {
                    int days;
                    int.TryParse(arr[5], out days);
                    item.yxq = days;
                }
                // Lines with fewer than four columns keep the model's default flag, which is
                // labelled 称重 unless it is 2.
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
