/*
 * Wraps one static System.Web.Caching.Cache instance shared by the whole process, storing strings
 * under keys and reading them back as object.
 */
using System;

namespace Utility
{
    /// <summary>
    /// 数据缓存类
    /// </summary>
    public static class CacheHelper
    {
        private static System.Web.Caching.Cache cache=new System.Web.Caching.Cache();

        /// <summary>
        /// 清除缓存中的一个值 
        /// </summary>
        /// <param name="key">缓存名字</param>
        public static void ClearCache(string key)
        {
            cache.Remove(key);
        }

        /// <summary> 
        /// 检查本地Cache操作，创建Cache内容。 
        /// </summary> 
        public static void AddCache(string key,string value)
        {
            // Insert replaces any value already stored under the key, and no expiry is set here.
            cache.Insert(key, value);
        }

        /// <summary> 
        /// 检查本地Cache操作，创建Cache内容。 
        /// </summary>
        public static object GetCache(string key)
        {
            try
            {
                // A missing key gives null from the indexer, and any exception is also turned into
                // null.
                return cache[key];
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
