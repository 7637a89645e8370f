/*
 * Builds the list of product choices and keeps the runtime files behind it up to date. GetList
 * always starts with three fixed entries and ends with a fixed 'Other' entry. In between, it
 * unpacks the embedded RTS archive into DirUtil.RtsDir when Product.rts is missing, encodes any
 * plain Product.txt into Product.rts and deletes the text file, then decodes Product.rts into one
 * Product per line. GetDbConnFile gets a signed file record from the service, downloads the
 * archive it names and unpacks it into the same RtsDir, so a later GetList reads the new content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using UI = JalriMex.CcTool.UI;

namespace JalriMex.CcTool.BLL
{
    public class Tb_ProductBLL : BaseBLL, ITb_ProductBLL
    {
        /// <summary>
        /// 读取列表
        /// </summary>
        /// <returns>产品列表</returns>
        public List<Product> GetList()
        {
            List<Product> list = new List<Product>();
            //检查目录下是否存在运行库...
            string productFile = DirUtil.RtsDir + @"Product.txt";
            string rtsFile = DirUtil.RtsDir + @"Product.rts";

            // The fixed entries always lead the list, so callers see them even when no rts file
            // can be read.
            list.Add(new Product { Name = "无", Code = "Empty" });
            list.Add(new Product { Name = "读取Excel", Code = "Excel" });
            list.Add(new Product { Name = "读取文件", Code = "Text" });

            // The archive is written and unpacked only when Product.rts is missing, so an existing
            // rts file is never replaced from the embedded resource.
            if (!File.Exists(rtsFile))
            {
                string rtsZipFile = DirUtil.RtsDir + @"rts.zip";
                File.WriteAllBytes(rtsZipFile, UI.Properties.Resources.RTS);
                if (File.Exists(rtsZipFile))
                {
                    ZipUtil.ExeAllDeComp(rtsZipFile, DirUtil.RtsDir, true, true);
                }
            }

            //更新 rts
            if (File.Exists(productFile))
            {
                // This step runs after extraction, so any Product.txt present at this point,
                // whether placed by hand or unpacked above, overwrites Product.rts with its
                // encoded content.
                string content = EncryptUtil.MD5Encrypt(TextUtil.ReadToFile(productFile));
                TextUtil.WriteToFile(rtsFile, content);
                if (File.Exists(rtsFile))
                {
                    try
                    {
                        // Clearing the attributes lets a read-only file be deleted. A failed
                        // delete is only logged, so the text file stays and is encoded again on
                        // the next call.
                        File.SetAttributes(productFile, FileAttributes.Normal);
                        File.Delete(productFile);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("删除" + productFile + "失败：" + ex.Message);
                    }
                }
            }
            if (File.Exists(rtsFile))
            {
                // Each newline-separated line becomes one Product. An empty trailing line also
                // becomes one, with Name set to an empty string.
                string[] lines = EncryptUtil.MD5Decrypt(TextUtil.ReadToFile(rtsFile)).Split('\n').ToArray();
                foreach (string line in lines)
                {
                    // Tab-separated fields fill Name, Code, DbType, SQLPath, Database, Condition,
                    // Password, UserName, DbPath, EnableGroup and Version in that order. Missing
                    // trailing fields stay unset, so 'A\tB' sets only Name A and Code B, and
                    // fields past the eleventh are ignored.
                    string[] tchar = line.Split('\t');
                    Product product = new Product();
                    if (tchar.Length >= 1)
                    {
                        product.Name = tchar[0];
                    }
                    if (tchar.Length >= 2)
                    {
                        product.Code = tchar[1];
                    }
                    if (tchar.Length >= 3)
                    {
                        product.DbType = tchar[2];
                    }
                    if (tchar.Length >= 4)
                    {
                        product.SQLPath = tchar[3];
                    }
                    if (tchar.Length >= 5)
                    {
                        product.Database = tchar[4];
                    }
                    if (tchar.Length >= 6)
                    {
                        product.Condition = tchar[5];
                    }
                    if (tchar.Length >= 7)
                    {
                        product.Password = tchar[6];
                    }
                    if (tchar.Length >= 8)
                    {
                        product.UserName = tchar[7];
                    }
                    if (tchar.Length >= 9)
                    {
                        product.DbPath = tchar[8];
                    }
                    if (tchar.Length >= 10)
                    {
                        product.EnableGroup = tchar[9];
                    }
                    if (tchar.Length >= 11)
                    {
                        product.Version = tchar[10];
                    }
                    list.Add(product);
                }
            }
            list.Add(new Product { Name = "其他产品", Code = "Other" });
            return list;
        }

        /// <summary>
        /// 刷新数据库连接文件
        /// </summary>
        public BaseResult GetDbConnFile()
        {
            BaseResult br = new BaseResult
            {
                Success = true
            };
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                {"id_masteruser", "YOUR_ID_MASTERUSER"}, {"id_shop", "YOUR_ID_SHOP"}, {"version", ""}
            };
            // The signature is computed over the three entries above; 'sign' is added only
            // afterwards, so it is not part of the signed set.
            string Sign = SignUtil.SignRequest(dic, Global.SignKey);
            dic.Add("sign", Sign);
            br = DoPost("http://api.host.example" + ApiUrl.GetFileList, dic);
            if (br.Success)
            {
                DbConnFile dbConnFile = JsonConvert.DeserializeObject<DbConnFile>(br.Data.ToString(), false);
                // The local file name is the URL text after the last '/'. For example, a URL
                // ending in '/conn.zip' gives 'conn.zip' in DirUtil.TempDir, and a URL with no '/'
                // keeps its whole text.
                string s11 = dbConnFile.Url.Substring(dbConnFile.Url.LastIndexOf("/") + 1);
                string file = DirUtil.TempDir + s11;
                if (!HttpUtil.DownLoad(dbConnFile.Url, file))
                {
                    br.Success = false;
                    br.Message.Add(@"下载资源失败：" + dbConnFile.Url);
                    return br;
                }

                if (!ZipUtil.ExeAllDeComp(file, DirUtil.RtsDir, false, true))
                {
                    br.Success = false;
                    br.Message.Add(@"解压文件失败：" + file);
                    return br;
                }

                // The whole temp directory is removed recursively, and only after both the
                // download and the unpacking succeed.
                Directory.Delete(DirUtil.TempDir, true);
            }
            // Only the first message is checked. When it is absent or empty, the list is reset to
            // the single refresh-failed text before returning.
            if (string.IsNullOrEmpty(br.Message.FirstOrDefault()))
            {
                br.Message.Clear();
                br.Message.Add(@"刷新失败");
            }
            return br;
        }
    }
}
