/*
 * Reads a comma-separated product file and turns each line into a Tb_Shopsp. The file path comes
 * from the INI key Product/Database, and the text is decoded as GB2312. Every line gets a new GUID
 * id, and fields are taken by column position only when the line has that many columns, so a short
 * line leaves its later fields at their defaults. A missing file returns the new BaseResult with
 * neither Success nor Data set. Otherwise the result carries the full list and a message with the
 * row count.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.IO;

namespace JalriMex.CcTool.BLL
{
    public class Tb_Shopsp_Digi120BLL : BaseBLL, IGetItemBaseBLL
    {
        public BaseResult GetList()
        {
            BaseResult result = new BaseResult();
            List<Tb_Shopsp> list = new List<Tb_Shopsp>();
            string database = BaseUtil.ini.GetValue("Product", "Database");
            string moreinfo = BaseUtil.ini.GetValue("Product", "MoreInfo");
            if (!File.Exists(database))
            {
                return result;
            }

            // Every line, including the first, becomes a record, so a header line in the file
            // would be read as a product.
            StreamReader sr = new StreamReader(database, System.Text.Encoding.GetEncoding("GB2312"));
            while (!sr.EndOfStream)
            {
                Tb_Shopsp item = new Tb_Shopsp();
                string str = sr.ReadLine();
                // The split is a plain comma split with no quote handling, so a comma inside a
                // name moves every later column one place to the right.
                string[] arr = str.Split(',');
                item.id = Guid.NewGuid().ToString();
                // Column map: 0 is plu, 1 is both bm and barcode, 2 is the name, 6 is the price, 7
                // is the weighing mode, 10 to 12 are day counts, 15 to 24 are info texts and 25 is
                // the QR code; columns 3 to 5, 8, 9, 13 and 14 are ignored.
                if (arr.Length > 0)
                {
                    item.plu = arr[0];
                }
                if (arr.Length > 1)
                {
                    item.bm = arr[1];
                    item.barcode = arr[1];
                }
                if (arr.Length > 2)
                {
                    item.mc = arr[2];
                }
                if (arr.Length > 6)
                {
                    decimal temp;
                    // When TryParse fails, temp is set to 0, so "12.50" gives a price of 12.50 and
                    // "abc" or an empty cell gives 0.
                    decimal.TryParse(arr[6], out temp);
                    item.dj_ls = temp;
                }
                if (arr.Length > 7)
                {
                    // Only an exact "0" means weighed (flag 1, unit kg); "1", a blank or " 0" all
                    // mean counted (flag 2, unit 个).
                    item.flag_czfs = arr[7] == "0" ? 1 : 2;
                    item.dw = item.flag_czfs == 1 ? "kg" : "个";
                }
                if (arr.Length > 10)
                {
                    int days;
                    // An unparsable or empty cell gives 0 days, the same for shelf life, sales
                    // days and packing days.
                    int.TryParse(arr[10], out days);
                    item.yxq = days;
                }
                if (arr.Length > 11)
                {
                    int temp;
                    int.TryParse(arr[11], out temp);
                    item.salesdays = temp;
                }
                if (arr.Length > 12)
                {
                    int temp;
                    int.TryParse(arr[12], out temp);
                    item.packingdays = temp;
                }
                if (arr.Length > 15)
                {
                    item.specialinfo1 = arr[15];
                }
                if (arr.Length > 16)
                {
                    item.specialinfo2 = arr[16];
                }
                if (arr.Length > 17)
                {
                    item.specialinfo3 = arr[17];
                }
                if (arr.Length > 18)
                {
                    item.specialinfo4 = arr[18];
                }
                if (arr.Length > 19)
                {
                    item.specialinfo5 = arr[19];
                }
                if (arr.Length > 20)
                {
                    item.componentinfo1 = arr[20];
                }
                if (arr.Length > 21)
                {
                    item.componentinfo2 = arr[21];
                }
                if (arr.Length > 22)
                {
                    item.componentinfo3 = arr[22];
                }
                if (arr.Length > 23)
                {
                    item.componentinfo4 = arr[23];
                }
                if (arr.Length > 24)
                {
                    item.componentinfo5 = arr[24];
                }
                if (arr.Length > 25)
                {
                    item.qrcode = arr[25];
                }
                // Any flag other than 2 is labelled 称重, including whatever default flag_czfs keeps
                // when column 7 is missing.
                item.mc_czfs = item.flag_czfs == 2 ? "计件" : "称重";
                list.Add(item);
            }
            sr.Close();
            result.Data = list;
            result.Success = true;
            result.Message.Add(string.Format("读取数据成功{0}条", list.Count));
            return result;
        }
    }
}
