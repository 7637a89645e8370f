/*
 * Reads a UTF-8 comma-separated product file from the INI key Product/Database. It skips the first
 * line and turns each remaining line into a Tb_Shopsp with a new GUID id. Columns are taken by
 * position: 0 is the plu, 1 the weighing mode, 5 the shelf-life days, 6 the price, 7 both bm and
 * barcode, and 11 the name. A missing file returns the new BaseResult with no Success or Data set.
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
    public class Tb_Shopsp_IshidaBLL : BaseBLL, IGetItemBaseBLL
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
            StreamReader sr = new StreamReader(database, Encoding.GetEncoding("UTF-8"));
            // The flag starts false and is set after the first line is read and dropped, so a file
            // with only a header gives an empty list.
            bool isFirst = false; //跳过第一行

            while (!sr.EndOfStream)
            {
                string str = sr.ReadLine();
                if (!isFirst)
                {
                    isFirst = true;
                    continue;
                }
                Tb_Shopsp item = new Tb_Shopsp();

                string[] arr = str?.Split(',');
                item.id = Guid.NewGuid().ToString();
                if (arr.Length > 0)
                {
                    item.plu = arr[0];
                }

                if (arr.Length > 1)
                {
                    // The mode field is trimmed before comparing. "0" or "00" means weighed (kg), and any
                    // other value means counted.
                    item.flag_czfs = (arr[1].Trim() == "00" || arr[1].Trim() == "0") ? 1 : 2;       //00 kg 01 unit
                    // Lines with only one column never set the mode, so they keep the model's
                    // default flag and unit.
                    item.dw = item.flag_czfs == 1 ? "kg" : "个";
                }
                if (arr.Length > 5)
                {
                    int days;
                    int.TryParse(arr[5], out days);
                    // A failed parse gives 0 for the shelf-life days and for the price.
                    item.yxq = days;
                }
                if (arr.Length > 6)
                {
                    decimal temp;
                    decimal.TryParse(arr[6], out temp);
                    item.dj_ls = temp;
                }
                if (arr.Length > 7)
                {
                    item.bm = arr[7];
                    item.barcode = arr[7];
                }
                if (arr.Length > 11)
                {
                    // All double quotes are removed, so "\"Apple\"" becomes Apple; commas inside
                    // quotes are still split apart by the plain comma split.
                    item.mc = arr[11].Replace("\"", "").Replace("\"", "");
                }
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
