/*
 * Imports products from a spreadsheet by using a JSON field map. Each map row names a target
 * column (字段) and the spreadsheet header (导入字段) to copy from. The method builds a string DataTable
 * with one column per target, copies each spreadsheet row through the map and converts the table
 * to Tb_Shopsp objects. It then numbers the items, shortens 13-digit barcodes and works out the
 * weighing mode from INI labels or the unit. Any exception, or a missing spreadsheet or map file,
 * returns the new BaseResult with Success not set.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using MiniExcelLibs;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace JalriMex.CcTool.BLL
{
    public class Tb_Shopsp_ExcelBLL : BaseBLL, IGetItemBaseBLL
    {
        #region Excel获取商品信息
        public BaseResult GetList()
        {
            BaseResult result = new BaseResult();
            List<Tb_Shopsp> list = new List<Tb_Shopsp>();

            #region 读取原数据
            try
            {
                string database = BaseUtil.ini.GetValue("Product", "Database");
                string moreinfo = BaseUtil.ini.GetValue("Product", "MoreInfo");

                // FlagCzfs0 to FlagCzfs2 hold the texts that mean mode 0, 1 and 2 in the sheet's
                // mode column; a blank key falls back to "0", "1" or "2".
                string czfs0 = BaseUtil.ini.GetValue("Product", "FlagCzfs0");
                string czfs1 = BaseUtil.ini.GetValue("Product", "FlagCzfs1");
                string czfs2 = BaseUtil.ini.GetValue("Product", "FlagCzfs2");
                if (string.IsNullOrEmpty(czfs0))
                {
                    czfs0 = "0";
                }
                if (string.IsNullOrEmpty(czfs1))
                {
                    czfs1 = "1";
                }
                if (string.IsNullOrEmpty(czfs2))
                {
                    czfs2 = "2";
                }

                if (!File.Exists(database))
                {
                    return result;
                }

                if (!File.Exists(Global.ItemConfig))
                {
                    return result;
                }

                // Each row of this table is one mapping entry, read by the 字段 and 导入字段 columns
                // and, later, by its second column.
                DataTable dtFeild = JsonConvert.DeserializeObject<DataTable>(TextUtil.ReadToFile(Global.ItemConfig), false);

                DataTable dtExcel = MiniExcelLibs.MiniExcel.QueryAsDataTable(ConvertUtil.FileToStream(database), useHeaderRow: true);
                if (dtExcel == null)
                {
                    return result;
                }                

                DataTable dt = new DataTable();
                foreach (DataRow row in dtFeild.Rows)
                {
                    // Every target column is a string, so ListUtil.ToList receives text for every
                    // field.
                    dt.Columns.Add(new DataColumn(row["字段"].ToString(), typeof(string)));
                }

                foreach (DataRow row in dtExcel.Rows)
                {
                    DataRow dr = dt.NewRow();

                    foreach (DataRow col in dtFeild.Rows)
                    {
                        try
                        {
                            // A null or blank 导入字段 leaves that target cell DBNull; a header
                            // missing from the sheet throws, which is logged and ends the whole
                            // import.
                            if (!string.IsNullOrEmpty(col["导入字段"]?.ToString()?.Trim()))
                            {
                                dr[col["字段"].ToString()] = row[col["导入字段"].ToString()];
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Info("Exception=>" + ex.Message);
                            return result;
                        }
                    }
                    dt.Rows.Add(dr);
                }


                if (dt == null)
                {
                    return result;
                }
                #endregion

                #region 转换数据
                {
                    string cols = string.Empty;
                    foreach (DataColumn dataColumn in dt.Columns)
                    {
                        // This builds a comma-joined list of column names, for example ",plu,mc"
                        // with the leading comma removed to give "plu,mc".
                        cols += "," + dataColumn.ColumnName;
                    }
                    if (cols.Length > 0)
                    {
                        cols = cols.Remove(0, 1);
                    }

                    foreach (DataRow row in dtFeild.Rows)
                    {
                        // The check is a substring test on the joined names, so a name that
                        // appears inside another column name counts as present and is not added.
                        if (!cols.Contains(row[1].ToString()))
                        {
                            dt.Columns.Add(row[1].ToString());
                        }
                    }

                    list = ListUtil.ToList<Tb_Shopsp>(dt);
                    int i = 0;
                    // Only items before the first empty name are processed; i counts them and
                    // becomes both the 1-based xh and the cut-off index.
                    foreach (var item in list)
                    {
                        // Reading stops at the first row with an empty name, so rows after a blank
                        // line are dropped. They are removed from the list.
                        if (string.IsNullOrEmpty(item.mc))
                        {
                            break;
                        }
                        i++;
                        item.xh = i;
                        item.id = Guid.NewGuid().ToString();
                        // The length is checked before trimming, so "2001234012345" becomes
                        // "2001234" in both bm and barcode; a null barcode or bm throws and is
                        // caught below.
                        if (item.barcode.Length == 13)
                        {
                            item.bm = item.barcode.Substring(0, 7);
                            item.barcode = item.bm;
                        }
                        item.bm = item.bm.Trim();
                        item.barcode = item.barcode.Trim();
                        // Exact text match against the configured labels; for example, with
                        // FlagCzfs1 set to 称重, a mode text of 称重 gives flag 1.
                        if (item.mc_czfs == czfs0.ToString())
                        {
                            item.flag_czfs = 0;
                        }
                        else if (item.mc_czfs == czfs1.ToString())
                        {
                            item.flag_czfs = 1;
                        }
                        else if (item.mc_czfs == czfs2.ToString())
                        {
                            item.flag_czfs = 2;
                        }
                        else
                        {
                            // With no label match, a unit listed in Global.WeightUnit means
                            // weighed (1); any other unit means counted (2).
                            if (Global.WeightUnit.Contains(item.dw))
                            {
                                item.flag_czfs = 1;
                            }
                            else
                            {
                                item.flag_czfs = 2;
                            }
                        }
                    }
                    // For example, 10 items with the first empty name at index 4 give i = 4, so
                    // RemoveRange(4, 6) keeps only the first four.
                    list.RemoveRange(i, list.Count - i);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The log records only the exception message, and the caller gets the unset result
                // with no Data.
                Log.Info("Exception=>" + ex.Message);
                return result;
            }
            // The result is reported as successful when the read completes without an exception.
            // The count reflects whatever list existed at that point.
            result.Message.Clear();
            result.Message.Add(string.Format("读取成功{0}条", list.Count));
            result.Success = true;
            result.Data = list;
            return result;
        }
        #endregion
    }
}
