/*
 * Connects products to pictures stored as resources in the "Lib" assembly. Init fills the
 * picture-init table once with every resource key. InitPicture then matches product names against
 * those keys and writes id-to-picture-name pairs to tb_sp_pic_name, so Init must run first.
 * GetBitmap reads a product's pair, caches it in a static list shared by all instances, and loads
 * the resource image. Every step quietly does nothing when the Lib file at PublicUtil.LibDLL is
 * absent.
 */
using DAL;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using Utility;

namespace BLL
{

    public class Tb_Sp_Pic_InitBLL : BaseBLL
    {
        /// <summary>
        /// Filled only by GetBitmap and only with rows found in the database. A product without a
        /// mapping is looked up in the DAL again on every call.
        /// </summary>
        public static List<Tb_Sp_pic_Name> _shopsp_pics = new List<Tb_Sp_pic_Name>();
        readonly Tb_Sp_pic_NameDAL DAL = new Tb_Sp_pic_NameDAL(dbType);

        ResourceManager _rm;
        /// <summary>
        /// The assembly is loaded only if the file exists. Until then the property stays null and
        /// is checked again on each access, which is why callers use ?. on it.
        /// </summary>
        public ResourceManager RM
        {
            get
            {
                if (_rm == null && File.Exists(PublicUtil.LibDLL))
                {
                    var assembly_c_sharp = Assembly.Load("Lib");
                    _rm=new ResourceManager("Lib.Properties.Resources", assembly_c_sharp);
                }
                return _rm;
            }
        }
        public Bitmap GetBitmap(string id,string name, int falg_czfs)
        {
            // A falg_czfs of 0 means no picture is wanted at all, so neither the cache nor the DAL
            // is touched.
            if (falg_czfs == 0) return null;
            
            Tb_Sp_pic_Name tb_Sp_Pic_Name= _shopsp_pics.FirstOrDefault(a=>a.id==id);
            if (tb_Sp_Pic_Name == null)
            {
                tb_Sp_Pic_Name = DAL.Get_PicName(id);
                if (tb_Sp_Pic_Name != null)
                {
                    _shopsp_pics.Add(new Tb_Sp_pic_Name() { id = id, picname = tb_Sp_Pic_Name.picname });
                }
            }
            if (tb_Sp_Pic_Name != null && !string.IsNullOrEmpty(tb_Sp_Pic_Name.picname))
            {
                // A stored picture name takes priority over the name the caller passed in.
                name = tb_Sp_Pic_Name.picname;
            }

            // Turns a stored file-style name into a resource key, e.g. "AIPIC\\abc.jpg" becomes
            // "abc".
            string mc_temp = name.Replace("AIPIC\\", "").Replace(".jpg","");
            Bitmap _shopsp_BitmapPic = (Bitmap)RM?.GetObject(mc_temp);
            if (_shopsp_BitmapPic != null)
            {
                // A new Bitmap is returned, so the caller can dispose it without affecting the
                // object the ResourceManager handed out.
                return  new Bitmap(_shopsp_BitmapPic);
            }
            return null;
        }


        /// <summary>
        /// 全量导入数据
        /// </summary>
        public void Init()
        {
            // Runs at most once: it returns early when the Lib file is missing or the init table
            // already has rows.
            Log.Info("商品图片库初始化开始");
            if (!File.Exists(PublicUtil.LibDLL)) return;

            long picinitcount = DAL.Get_InitCount();
            if (picinitcount > 0) return;
            try
            {
                List<Tb_Sp_Pic_Init> _shopsp_pics_all = new List<Tb_Sp_Pic_Init>();
                ResourceSet resourceset_ = RM?.GetResourceSet(CultureInfo.CurrentCulture, true, true);
                foreach (DictionaryEntry item in resourceset_)
                {
                    string mc = item.Key + "";
                    // Resource keys of a single character are left out of the init table.
                    if (mc.Length > 1)
                    {
                        _shopsp_pics_all.Add(new Tb_Sp_Pic_Init()
                        {
                            picname = mc
                        });
                    }
                }
                // All keys are inserted inside one transaction in batches of 500; a failure is
                // only logged and leaves the table empty, so the next Init call tries again.
                DAL.ExecTransaction((conn, tran) =>
                {
                    conn.BatchInsert<Tb_Sp_Pic_Init>(_shopsp_pics_all, 500, tran);                   
                }, IsolationLevel.ReadCommitted);
                Log.Info("商品图片初始化结束");
            }
            catch (Exception ex)
            {
                Log.Info(string.Format("Exception=>{0}", ex));

            }            
        }





        /// <summary>
        /// 更新图片名关系
        /// </summary>
        public void InitPicture()
        {
            // The mapping is rebuilt only when the highest product nlast differs from the value
            // saved under "tb_sp_pic_name_nlast". For example, with 100 saved and 120 now, it
            // saves 120, deletes the mappings of products whose nlast is at least 100, and matches
            // again. An empty saved value counts as 0, so the first run clears mappings for every
            // product with nlast of 0 or more. The new mark is saved before the delete and insert
            // run.
            Log.Info("更新商品图片表开始");
            List<Tb_Sp_Pic_Init> _init = DAL.Get_InitList();
            if (_init.Count() <= 0) return;

            long maxNlast = new Tb_ShopspDAL(dbType).GetNlast(null);
            string picname = new Ts_LocalBLL().GettUIIni("tb_sp_pic_name_nlast");
            long uiini_nlast = long.Parse(string.IsNullOrEmpty(picname) ? "0" : picname);
            if (uiini_nlast != maxNlast)
            {
                new Ts_LocalBLL().SaveUIIni(new Ts_Local
                {
                    bm = "tb_sp_pic_name_nlast",
                    value = maxNlast.ToString()
                });
                DAL.ExecTransaction((conn, tran) =>
                {
                        conn.Execute($@" delete from tb_sp_pic_name
                    where id in( select id from tb_shopsp where nlast>={uiini_nlast})", 500, tran);
                }, IsolationLevel.ReadCommitted);
            }
            else
            {
                return;
            }

            List<Tb_Shopsp> _shopsp_list = DAL.Get_PicNameListbyShopsp();
            //自己本利已维护的数据 
            List<Tb_Sp_pic_Name> chkitems = new List<Tb_Sp_pic_Name>();
            foreach (var item in _shopsp_list)
            {
                string mc = item.mc;
                if (string.IsNullOrEmpty(mc)) continue;
                // An exact name match comes first. Otherwise the longest picture name contained in
                // the product name wins: with picture names "Tea" and "Green Tea", a product
                // called "Green Tea 500ml" maps to "Green Tea".
                var query = _init.FirstOrDefault(t => mc.Equals(t.picname));
                if (query == null)
                {
                    // 正向包含 -找到mc有包含到picname的  优先匹配货号最像的 
                     query = _init.OrderByDescending(t => t.picname.Length).FirstOrDefault(t => mc.Contains(t.picname));
                }

                if (query != null)
                {

                    Tb_Sp_pic_Name tb_Sp_pic_Name = new Tb_Sp_pic_Name()
                    {
                       
                        id=item.id,
                        picname=query.picname
                    };
                    chkitems.Add(tb_Sp_pic_Name);
                }
            }
            // Nothing is inserted when no product matched, but the saved nlast mark stays
            // advanced.
            if (chkitems.Any())
            {
                DAL.ExecTransaction((conn, tran) =>
                {
                    conn.BatchInsert<Tb_Sp_pic_Name>(chkitems, 500, tran);
                }, IsolationLevel.ReadCommitted);
            }
            Log.Info(string.Format("更新商品图片表结束，共{0}条",chkitems.Count));
        }
    }
}
