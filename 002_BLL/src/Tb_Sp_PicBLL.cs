/*
 * Downloads product pictures from HTTP addresses into the local picture folder and finds the local
 * picture for a product. Download runs only when the local "downsppic" setting is "1". It names
 * each file by product id, converts webp files to jpg, and records each success in the picture
 * backup table through the shared DAL. The two search methods look for a matching file in a given
 * list first. On a miss they fall back to a bundled resource image from Tb_Sp_Pic_InitBLL and
 * start a download. The async search waits for that download and rescans the folder; the
 * synchronous one does not wait.
 */
using DAL;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utility;

namespace BLL
{
    public class Tb_Sp_PicBLL : BaseBLL
    {
        public static List<Tb_Sp_Pic_Bak> _shopsp_pics = new List<Tb_Sp_Pic_Bak>();
        Tb_Sp_pic_BakDAL DAL = new Tb_Sp_pic_BakDAL(dbType);
       
        /// <summary>
        /// Asks the backup DAL whether the product's picture needs refreshing; a true result makes
        /// both search methods start a new download even though a local file exists.
        /// </summary>
        public bool get_picisupdate(string id_sp)
        {
            return DAL.get(id_sp);
        }


        /// <summary>
        /// 图片下载
        /// </summary>
        /// <param name="_id_sp"></param>
        /// <returns></returns>
        public async Task<bool> Download(string _id_sp)
        {
            // Any exception stops the loop at that picture and returns false, so pictures later in
            // the list are not tried in this call.
            try
            {
                bool IsDownLoad = false;
                // A missing setting gives null, which also fails the check, so the method returns
                // false without reading any picture rows.
                string _downsppic = ts_locals.FirstOrDefault(a => a.bm == "downsppic")?.value;
                if (_downsppic == "1")
                {
                    List<Model.Tb_Sp_Pic> shoppic = DAL.GetSpPicByid_sp(_id_sp);
                    if (shoppic != null && shoppic.Count > 0)
                    {
                        EdiLog.Info("开始下载商品图片......");
                        // Every file goes into PublicUtil.PicPath and is named by product id, so a
                        // later download for the same id and extension overwrites the earlier
                        // file.
                        string directory_name = PublicUtil.PicPath + "\\";
                        if (!Directory.Exists(directory_name))
                        {
                            Directory.CreateDirectory(directory_name);
                        }
                        for (int i = 0; i < shoppic.Count; i++)
                        {
                            string nlast = shoppic[i].nlast;
                            string id_sp = shoppic[i].id_sp.ToString();//商品id
                            string pic_path = shoppic[i].pic_path.ToString();//路径
                            if (!string.IsNullOrEmpty(pic_path))
                            {
                                // Only paths containing "http" are fetched; other non-empty paths
                                // are skipped without a log entry.
                                if (pic_path.Contains("http"))
                                {

                                    // The query string is cut off first so the extension is read
                                    // from the path itself. For example, ".../p/55.png?v=3"
                                    // becomes ".../p/55.png", and product 9 is saved as "9.png".
                                    // The index > 0 test keeps a path that starts with "?"
                                    // unchanged.
                                    int index = pic_path.IndexOf("?");
                                    if (index > 0)
                                    {
                                        pic_path = pic_path.Substring(0, index);
                                    }
                                    // 使用 LastIndexOf 获取最后一个 "." 的索引位置
                                    string extension = pic_path.Substring(pic_path.LastIndexOf("."), pic_path.Length - pic_path.LastIndexOf("."));
                                    string filefullpath = directory_name + id_sp + extension;
                                    Model.BaseResult result = await HttpUtil.DownloadImageWithHttpClient(pic_path, filefullpath);

                                    //将webp图片格式转换为JPG
                                    if (result.Success && filefullpath.Contains(".webp"))
                                    {
                                        string tempfile = directory_name + id_sp + ".jpg";
                                        ImageConvertUtil.ConvertWithImageMagick(filefullpath, tempfile);//转换图片
                                    }


                                    if (!result.Success)
                                    {
                                        EdiLog.Info("     商品" + id_sp + "图片下载失败" + pic_path + " " + result.Message.FirstOrDefault());
                                        // Failures at the NeedNotTip level are only logged, and
                                        // the row is left as it is.
                                        if (result.Level != Model.Enums.ErrorLevel.NeedNotTip)
                                            DAL.UpdateSp_pic(shoppic[i].id); //下载失败清空nlast 下次会重新下载
                                    }
                                    else
                                    {
                                        EdiLog.Info("     商品" + id_sp + "图片下载成功");

                                        // The stored path is the original one, query string
                                        // included, together with the nlast value read before the
                                        // download started.
                                        DAL.InsertOrUpdate_Sp_pic_bak(new Tb_Sp_Pic_Bak
                                        {
                                            id_sp = id_sp,
                                            pic_path = shoppic[i].pic_path.ToString(),
                                            nlast = nlast,
                                        });
                                    }

                                }

                            }
                        }
                        // Set once the picture list was non-empty, even when every download in it
                        // failed; the async search relies on this value to decide whether to
                        // rescan the folder.
                        IsDownLoad = true;
                    }
                }

                return IsDownLoad;
            }
            catch (Exception ex)
            {
                EdiLog.Error("商品图片下载出错：" + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 商品图片匹配
        /// </summary>
        /// <returns></returns>
        public async Task<Image> searchgoods_pic_async(FileInfo[] files, string id, string id_sp, string mc, int flag_czfs)
        {
            // The match is the first file, in array order, whose name contains id_sp anywhere. So
            // for id_sp "12", a file "112.jpg" earlier in the array would be picked. When the
            // folder holds a picture, the download started for a refresh is not awaited, and the
            // current file is returned while the refresh runs on.
            try
            {
                Image tempImage = null;
                FileInfo tfileinfo = files?.FirstOrDefault(t => t.Name.Contains(id_sp));
                if (tfileinfo != null && !tfileinfo.Name.Contains(".webp"))
                {
                    tempImage = StreamUtil.ReadImageFile(tfileinfo.FullName);
                    if (get_picisupdate(id_sp))
                    {
                        Download(id_sp);
                    }
                }
                else
                {
                    Tb_Sp_Pic_InitBLL tb_Sp_Pic_InitBLL = new Tb_Sp_Pic_InitBLL();
                    // Null when flag_czfs is 0 or no bundled resource matches. The result then
                    // stays null unless the download below produces a file.
                    Bitmap tempImage_init = tb_Sp_Pic_InitBLL.GetBitmap(id, mc, flag_czfs);
                    if (tempImage_init != null)
                    {
                        tempImage = tempImage_init;
                    }


                    // If the picture folder does not exist, the caller's original array is
                    // searched again. A freshly downloaded non-webp file then replaces the bundled
                    // image.
                    bool flag = await Download(id_sp);
                    if (flag)
                    {

                        string pic_path = PublicUtil.PicPath;
                        if (Directory.Exists(pic_path))
                        {
                           files = new DirectoryInfo(pic_path).GetFiles();
                        }
                        tfileinfo = files?.FirstOrDefault(t => t.Name.Contains(id_sp));
                        if (tfileinfo != null && !tfileinfo.Name.Contains(".webp"))
                        {
                              //读取图片
                             tempImage = StreamUtil.ReadImageFile(tfileinfo.FullName);
                        }
                    }
                }

                return tempImage;

            }
            catch (Exception ex)
            {
                Log.Info("匹配商品图片异常 :" + ex.Message);
                // Errors are logged and turned into a null image, so callers see the same result
                // as "no picture".
                return null;
            }
        }

        /// <summary>
        /// 商品图片匹配
        /// </summary>
        /// <returns></returns>
        public Image searchgoods_pic(FileInfo[] files, string id, string id_sp, string mc, int flag_czfs)
        {
            // Works like the async search, except that on a miss it starts the download without
            // waiting. Only the bundled image, or null, is returned, and a downloaded file is
            // picked up by a later call.
            try
            {
                Image tempImage = null;
                FileInfo tfileinfo = files?.FirstOrDefault(t => t.Name.Contains(id_sp));
                if (tfileinfo != null && !tfileinfo.Name.Contains(".webp"))
                {
                    tempImage = StreamUtil.ReadImageFile(tfileinfo.FullName);
                    if (get_picisupdate(id_sp))
                    {
                        Download(id_sp);
                    }
                }
                else
                {
                    Tb_Sp_Pic_InitBLL tb_Sp_Pic_InitBLL = new Tb_Sp_Pic_InitBLL();
                    Bitmap tempImage_init = tb_Sp_Pic_InitBLL.GetBitmap(id, mc, flag_czfs);
                    if (tempImage_init != null)
                    {
                        tempImage = tempImage_init;
                    }


                     Download(id_sp);//异步 

                }

                return tempImage;

            }
            catch (Exception ex)
            {
                Log.Info("匹配商品图片异常 :" + ex.Message);
                return null;
            }
        }
    }




}
