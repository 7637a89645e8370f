/*
 * Reads a GB2312 comma-separated product file from the INI key Product/Database and builds one
 * Tb_Shopsp per line, each with a new GUID id. Columns by position: 0 is the code and plu, 1 the
 * barcode source, 3 the price, 6 the label code, 7 the shelf-life days, 10 the weighing mode, 13
 * the name, 14 cd and 15 gg. Each field is set only if the line has that many columns. A missing
 * file returns the new BaseResult with no Success or Data set.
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
    public class Tb_Shopsp_MettlerToledoBLL : BaseBLL, IGetItemBaseBLL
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
                if (arr.Length > 1)
                {
                    // Only the last five characters are kept, so "2100012345" gives "12345"; a
                    // value of five characters or fewer is kept whole.
                    if (arr[1].Length >5)
                        item.barcode = arr[1].Substring(arr[1].Length - 5);
                    else
                        item.barcode = arr[1];
                }
                if (arr.Length > 0)
                {
                    item.bm = arr[0];
                    item.plu = arr[0];
                }
                if (arr.Length > 3)
                {
                    decimal temp;
                    // A failed parse stores 0 as the price.
                    decimal.TryParse(arr[3], out temp);
                    item.dj_ls = temp;
                }
                if (arr.Length > 6)
                {
                    item.lablecode = arr[6];
                }
                if (arr.Length > 7)
                {
                    int days;
                    int.TryParse(arr[7], out days);
                    item.yxq = days;
                }
                if (arr.Length > 10)
                {
                    // An exact "0" means weighed (flag 1) with unit 公斤, and any other value means
                    // counted (flag 2) with unit 个.
                    item.flag_czfs = arr[10] == "0" ? 1 : 2;
                    item.dw = arr[10] == "0" ? "公斤" : "个";
                }
                if (arr.Length > 13)
                {
                    item.mc = arr[13];
                }
                if (arr.Length > 14)
                {
                    item.cd = arr[14];
                }
                if (arr.Length > 15)
                {
                    item.gg = arr[15];
                }
                // Lines with fewer than eleven columns keep the model's default flag, which is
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
