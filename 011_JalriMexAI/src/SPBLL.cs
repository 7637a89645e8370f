/*
 * Implements the product-side logic around AI recognition: it turns recognition output into a
 * ranked item list, keeps a JSON file of unrecognized products, pages a JSON product list with
 * keyword search, records each product's last sale time, fetches pictures from a remote service
 * and serves the AI database over HTTP. The file-backed methods share one pattern. They
 * deserialize the whole file from a Global path, treat a missing or null result as an empty list,
 * change it in memory and rewrite the whole file. SavePicture and SaveSale run on the thread pool
 * and only log their errors, so callers never see failures. HttpListener blocks in its accept loop
 * and hands each matching request to GetSQLite.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace JalriMex.AI
{
    /// <summary>
    /// 商品BLL
    /// </summary>
    public class SPBLL : BaseBLL, ISPBLL
    {

        /// <summary>
        /// 根据名称获取商品列表终端
        /// </summary>
        /// <returns></returns>
        public AIResult GetListByName(AIModel param)
        {
            AIResult result = new AIResult();
            int i = 0;
            result.feature = param.feature;
            // Pairs each category name with the top5 row at the same index, whose first entry is
            // parsed as the similarity; a missing row or unparsable text leaves sim at 0.
            foreach (var item in param.ctg)
            {
                ItemModel model = new ItemModel();
                // Strips single quotes, NUL characters and one further character, then trims,
                // before the name is stored.
                string name = item.Replace("'", "").Replace("\0", "").Replace("\uF8F5", "").Trim();
                model.name = name;
                if (param.top5.Count > i)
                {
                    decimal sim = 0;
                    decimal.TryParse(param.top5[i][0], out sim);
                    model.sim = sim;
                }

                result.items.Add(model);
                i++;
            }
            // Ranks the highest similarity first. For example, ctg A,B with top5 first entries 0.3
            // and 0.9 gives B (0.9) then A (0.3); equal values keep their input order because the
            // sort is stable.
            result.items = result.items.OrderByDescending(t => t.sim).ToList();

            return result;
        }

        /// <summary>
        /// 保存识别图片
        /// </summary>
        /// <param name="model"></param>
        public void SavePicture(AIResult model)
        {
            Log.Info($"开始保存识别图片");
            // The work runs on the thread pool, so SavePicture returns at once and any failure is
            // only logged.
            Task.Run(() =>
            {
                try
                {
                    //相似度大于80%才保存图片
                    decimal sim = 0.8M;
                    // A null model makes the lifted comparison false, so nothing is saved.
                    if (model?.sales_sim > sim)
                    {
                        int count = 60;
                        // Uses one folder per recognized product name under AIItemsDirectory,
                        // created on first use.
                        string spath = Global.AIItemsDirectory + model?.sales_name + "\\";
                        if (!Directory.Exists(spath)) Directory.CreateDirectory(spath); //创建目录
                        DirectoryInfo dir = new DirectoryInfo(spath);
                        FileInfo[] files = dir.GetFiles();
                        //最多60个文件
                        if (files.Count() < count)
                        {
                            // The image copied is always feature.jpg in AIImageDirectory, so this
                            // saves whatever that file holds at copy time.
                            string source = Global.AIImageDirectory + "\\feature.jpg";
                            if (File.Exists(source))
                            {
                                string sim_str = model?.sales_sim.ToString() ?? "";
                                // The similarity text is cut to six characters, so 0.912345
                                // becomes 0.9123.
                                if (sim_str.Length > 6)
                                {
                                    sim_str = sim_str.Substring(0, 6);
                                }
                                // The file name is similarity, then a millisecond timestamp, then
                                // product name, so copies made at different times get distinct
                                // names.
                                File.Copy(source, $"{spath}{sim_str}_{DateTime.Now:yyyyMMddHHmmssfff}_{model?.sales_name}.jpg");
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    Log.Info($"SavePicture=>Exception=>" + ex.Message);
                }
            });
        }

        /// <summary>
        /// 获取分页列表（存放未识别的）
        /// </summary>
        /// <returns></returns>
        public PageNavigate GetPageByNotStudy(PageParameters pcp, Hashtable ht)
        {
            PageNavigate pn = new PageNavigate
            {
                Success = true
            };
            #region 商品数据
            List<NotStudyModel> list = null;
            if (File.Exists(Global.NotStudyItemsFileName))
            {
                list = JsonConvert.DeserializeObject<List<NotStudyModel>>(TextUtil.ReadToFile(Global.NotStudyItemsFileName));
            }
            if (list == null) list = new List<NotStudyModel>();
            // The full list, including entries without a barcode, is cached under the key
            // NotStudyModel before filtering.
            CacheUtil.AddCache("NotStudyModel", list);

            #endregion

            list = list.Where(t => !string.IsNullOrEmpty(t.barcode)).ToList();
            // PageIndex is zero-based: index 2 with size 10 skips 20 entries.
            List<NotStudyModel> temp = list.Skip(pcp.PageIndex * pcp.PageSize).Take(pcp.PageSize).ToList();

            pn.Data = temp;
            // Ceiling division: 23 entries at size 10 gives (23+9)/10 = 3 pages; PageSize must be
            // nonzero or this divides by zero.
            pn.PageCount = (list.Count + pcp.PageSize - 1) / pcp.PageSize;
            pn.TotalCount = list.Count;
            return pn;
        }


        /// <summary>
        /// 获取全部未识别的数据
        /// </summary>
        /// <returns></returns>
        public List<NotStudyModel> GetNotStudyList()
        {
            List<NotStudyModel> list = null;
            if (File.Exists(Global.NotStudyItemsFileName))
            {
                list = JsonConvert.DeserializeObject<List<NotStudyModel>>(TextUtil.ReadToFile(Global.NotStudyItemsFileName));
            }
            if (list == null) list = new List<NotStudyModel>();
            return list;
        }

        /// <summary>
        /// 检测是否是未识别过的数量
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public bool GetNotStudy(string barcode)
        {
            List<NotStudyModel> list = null;
            if (File.Exists(Global.NotStudyItemsFileName))
            {
                list = JsonConvert.DeserializeObject<List<NotStudyModel>>(TextUtil.ReadToFile(Global.NotStudyItemsFileName));
            }
            if (list == null) list = new List<NotStudyModel>();
            // The barcode comparison is exact and case-sensitive, and the file is re-read on every
            // call.
            return list.FirstOrDefault(t => t.barcode == barcode) != null;
        }

        /// <summary>
        /// 添加未识别的产品
        /// </summary>
        /// <param name="model"></param>
        public void AddNotStudy(NotStudyModel model)
        {
            string dir = Path.GetDirectoryName(Global.NotStudyItemsFileName);
            // Creates the folder first, so the write below has a directory to go into.
            if (Directory.Exists(dir) == false) Directory.CreateDirectory(dir);
            List<NotStudyModel> list = null;
            if (File.Exists(Global.NotStudyItemsFileName))
            {
                list = JsonConvert.DeserializeObject<List<NotStudyModel>>(TextUtil.ReadToFile(Global.NotStudyItemsFileName));
            }
            if (list == null) list = new List<NotStudyModel>();
            // Appended without a duplicate check, so the same barcode can be stored more than
            // once.
            list.Add(model);
            string data = JsonConvert.SerializeObject(list);
            TextUtil.WriteToFile(Global.NotStudyItemsFileName, data, true);
        }


        /// <summary>
        /// 清空未识别的
        /// </summary>
        public void ClearNotStudy()
        {
            if (File.Exists(Global.NotStudyItemsFileName))
            {
                // Deleting the file is enough to empty the list, because every reader treats a
                // missing file as an empty list.
                File.Delete(Global.NotStudyItemsFileName);
            }
        }

        public void DeleteNotStudy(List<NotStudyModel> model)
        {
            string dir = Path.GetDirectoryName(Global.NotStudyItemsFileName);
            if (Directory.Exists(dir) == false) Directory.CreateDirectory(dir);
            List<NotStudyModel> list = null;
            if (File.Exists(Global.NotStudyItemsFileName))
            {
                list = JsonConvert.DeserializeObject<List<NotStudyModel>>(TextUtil.ReadToFile(Global.NotStudyItemsFileName));
            }
            if (list == null) list = new List<NotStudyModel>();
            // Keeps only entries whose barcode matches none in model, so every duplicate of a
            // given barcode is removed together.
            string data = JsonConvert.SerializeObject(list.Where(t => !model.Any(z => z.barcode == t.barcode)));
            TextUtil.WriteToFile(Global.NotStudyItemsFileName, data, true);
        }

        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="pcp">分页参数</param>
        /// <returns></returns>
        public PageNavigate GetPage(PageParameters pcp, Hashtable ht)
        {
            PageNavigate pn = new PageNavigate
            {
                Success = true
            };
            // Interpolation turns a missing key or null value into an empty string, so an absent
            // keyword means no filtering and an absent ai means no count merge.
            string keyword = $"{ht[$@"keyword"]}";
            string ai = $"{ht[$@"ai"]}";
            #region 商品数据
            List<GoodsModel> dlist = null;
            if (File.Exists(Global.DataItemsFileName))
            {
                dlist = JsonConvert.DeserializeObject<List<GoodsModel>>(TextUtil.ReadToFile(Global.DataItemsFileName, System.Text.Encoding.UTF8));
            }
            if (dlist == null) dlist = new List<GoodsModel>();
            // With ai set to 1, each product's count is copied from the AI data file entry with
            // the same mc, and products without a match get 0.
            if (ai == "1" && File.Exists(Global.AIDataFileName))
            {
                var list = JsonConvert.DeserializeObject<List<GoodsModel>>(TextUtil.ReadToFile(Global.AIDataFileName, System.Text.Encoding.UTF8));
                foreach (var item in dlist)
                {
                    var data = list.FirstOrDefault(t => item.mc.Equals(t.mc));
                    item.count = data?.count ?? 0;
                }
            }
            foreach (var item in dlist)
            {
                // The spell code for mc is recomputed on every call; it is the field the
                // case-insensitive part of the keyword search matches.
                item.zjm = PinYinConvert.GetSpellCode(item.mc);
            }

            #endregion

            if (!string.IsNullOrEmpty(keyword))
            {
                // Barcode and mc are matched case-sensitively and zjm case-insensitively; paging
                // below runs on the filtered list, so TotalCount counts matches only.
                dlist = dlist.Where(t =>
                    t.barcode.Contains(keyword)
                    || t.mc.Contains(keyword) || t.zjm.Contains(keyword, StringComparison.OrdinalIgnoreCase)).ToList();

            }

            List<GoodsModel> temp = dlist.Skip(pcp.PageIndex * pcp.PageSize).Take(pcp.PageSize).ToList();

            pn.Data = temp;
            pn.PageCount = (dlist.Count + pcp.PageSize - 1) / pcp.PageSize;
            pn.TotalCount = dlist.Count;
            return pn;
        }

        /// <summary>
        /// 保存商品销售日期
        /// </summary>
        /// <param name="name"></param>
        public void SaveSale(string name)
        {
            // The time is taken before Task.Run, so the stored date is the call time and not the
            // moment the background work runs.
            var date = DateTime.Now;
            Log.Info($"记录[{name}]销售日期{date}");
            Task.Run(() =>
            {
                try
                {
                    if (string.IsNullOrEmpty(name))
                    {
                        return;
                    }
                    SaleModel model = new SaleModel
                    {
                        name = name,
                        date = date
                    };

                    // Upsert by name: an existing entry has its date replaced, otherwise the model
                    // is appended, so this method never adds a second entry for a name.
                    List<SaleModel> list = JsonConvert.DeserializeObject<List<SaleModel>>(TextUtil.ReadToFile(Global.ItemSales));
                    if (list != null && list.Any())
                    {
                        var item = list.FirstOrDefault(t => t.name == model.name);
                        if (item == null)
                        {
                            list.Add(model);
                        }
                        else
                        {
                            item.date = model.date;
                        }
                    }
                    else
                    {
                        // A null or empty list read from the file starts a fresh list holding only
                        // this sale.
                        list = new List<SaleModel>() { model };
                    }
                    TextUtil.WriteToFile(Global.ItemSales, JsonConvert.SerializeObject(list), true);

                }
                catch (Exception ex)
                {
                    Log.Info($"SaveSale=>Exception=>" + ex.Message);
                }
            });
        }
        /// <summary>
        /// 通过网络获取图片
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public BaseResult GetWebPicture(string name)
        {
            BaseResult br = new BaseResult();
            var List = new Dictionary<string, string>();
            try
            {
                List.Add("name", name);
                // The signature is computed while the dictionary still holds only name, so sign
                // itself is not part of what is signed.
                List.Add("sign", SignUtil.SignRequest(List, Global.sign_key));

                ServiceResult wr = DoPost("/PictureService/Get", List, false);

                // Success reflects only whether the service reported Done; its message and data
                // are passed through either way.
                br.Success = wr.State == ServiceState.Done;
                br.Message.Add(wr.Message);
                br.Data = wr.Data;

            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Add(ex.Message);
                return br;
            }
            return br;
        }

        /// <summary>
        /// 请求ai同步数据
        /// </summary>
        public void HttpListener()
        {
            try
            {
                // Returns quietly where HttpListener is unsupported.
                if (!System.Net.HttpListener.IsSupported)
                {
                    return;
                }
                var ip = SystemUtil.GetIPLocal();
                string uri = $"http://{ip}:8686/";
                //创建HttpListener对象
                System.Net.HttpListener httpListener = new System.Net.HttpListener();
                httpListener.Prefixes.Add(uri);
                //启动HttpListener对象
                httpListener.Start();
                Log.Info($"HTTP服务器已启动{uri}.....\n");
                // Never exits: each pass blocks in GetContext until a request arrives, so this
                // method does not return once the listener has started.
                while (true)
                {
                    try
                    {
                        HttpListenerContext httpListenerContext = httpListener.GetContext();
                        HttpListenerRequest request = httpListenerContext.Request;

                        HttpListenerResponse response1 = httpListenerContext.Response;
                        string id = request.QueryString["id"];
                        byte[] bts = null;
                        // Only id=1 is served, with ext passed through to GetSQLite; every other
                        // request, and a null from GetSQLite, gets the text Request Error.
                        if (id == "1")
                        {
                            string ext = request.QueryString["ext"];
                            bts = GetSQLite(ext);
                        }
                        if (bts == null)
                        {
                            bts = System.Text.Encoding.Default.GetBytes("Request Error");
                        }

                        response1.ContentLength64 = bts.Length;
                        //获取一个输出流
                        Stream output = response1.OutputStream;
                        //向输出流中写入字符
                        output.Write(bts, 0, bts.Length);
                        //关闭输出流
                        output.Close();
                    }
                    catch (Exception ex)
                    {
                        // A failing request is logged, and the loop goes on to the next one.
                        Log.Info($@"Exception=>{ex}");
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 获取AI数据库
        /// </summary>
        /// <returns></returns>
        private byte[] GetSQLite(string ext = "")
        {
            try
            {
                // With ext=zip, the database directory is compressed into async.zip inside that
                // same directory, read into memory, and the zip file is then deleted.
                if (ext == "zip")
                {
                    Log.Info($@"通过接口请求获得ai同步zip数据");
                    var zipFilePath = Global.JaldeTecDbDir + "\\async.zip";
                    ZipFileUtil.ExeComp(Global.JaldeTecDbDir, zipFilePath);
                    byte[] bts = null;
                    if (File.Exists(zipFilePath))
                    {
                        bts = StreamUtil.FileToBytes(zipFilePath);
                        File.Delete(zipFilePath);
                    }
                    return bts;
                }
                else
                {
                    Log.Info($@"通过接口请求获得ai同步数据");
                    // Any other ext, including an empty or missing one, returns the raw database
                    // file.
                    return StreamUtil.FileToBytes(Global.JaldeTecDbFileName);
                }
            }
            catch (Exception ex)
            {
                // Errors yield null, which HttpListener answers with Request Error.
                Log.Info($@"Exception=>" + ex.Message);
                return null;
            }
        }
    }
}
