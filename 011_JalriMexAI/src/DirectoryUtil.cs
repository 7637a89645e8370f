/*
 * Static properties that return fixed folders under the application base directory for AI temp
 * files, images and items. Each getter creates its folder when it is missing, so callers can write
 * into the returned path at once. Every path ends with a backslash, so a file name is appended by
 * plain concatenation, as Global.ItemSales does with sales.txt.
 */
using System;
using System.IO;

namespace JalriMex.AI
{
    public class DirectoryUtil
    {
        public static string TempDir
        {
            get
            {
                string filepath = AppDomain.CurrentDomain.BaseDirectory + "AI\\Temp\\";
                // The existence check runs on every read, and CreateDirectory also builds missing
                // parent folders such as AI.
                if (!Directory.Exists(filepath))
                    Directory.CreateDirectory(filepath);
                return filepath;
            }
        }

        public static string ImagesTempDir
        {
            get
            {
                string filepath = AppDomain.CurrentDomain.BaseDirectory + "AI\\Images\\Temp\\";
                // This folder shares the AI\Images parent with ImagesUploadDir and ImagesItemsDir,
                // and Global.AIImageDirectory holds the same path without creating it.
                if (!Directory.Exists(filepath))
                    Directory.CreateDirectory(filepath);
                return filepath;
            }
        }

        public static string ImagesUploadDir
        {
            get
            {
                string filepath = AppDomain.CurrentDomain.BaseDirectory + "AI\\Images\\Upload\\";
                if (!Directory.Exists(filepath))
                    Directory.CreateDirectory(filepath);
                return filepath;
            }
        }

        public static string ImagesItemsDir
        {
            get
            {
                // Global.AIItemsDirectory names this same folder but does not create it.
                string filepath = AppDomain.CurrentDomain.BaseDirectory + "AI\\Images\\Items\\";
                if (!Directory.Exists(filepath))
                    Directory.CreateDirectory(filepath);
                return filepath;
            }
        }

        public static string ItemsDir
        {
            get
            {
                // Global.ItemSales reads this property during Global's static initialization, so
                // this folder exists once Global is first used.
                string filepath = AppDomain.CurrentDomain.BaseDirectory + "AI\\Items\\";
                if (!Directory.Exists(filepath))
                    Directory.CreateDirectory(filepath);
                return filepath;
            }
        }
    }
}
