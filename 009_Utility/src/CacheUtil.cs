using System.Collections;

namespace Utility
{
    /// <summary>
    /// 缓存工具类
    /// </summary>
    public static class CacheUtil
    {
        /// <summary>
        /// Keys may be any object except null. Hashtable throws on a null key.
        /// </summary>
        static Hashtable _table = new Hashtable();

        /// <summary>
        /// 清除所有缓存
        /// </summary>
        public static void ClearCache()
        {
            // The whole table is replaced rather than emptied, so every entry is dropped.
            _table = new Hashtable();
        }

        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="key"></param>
        public static void ClearCache(object key)
        {
            if (_table.ContainsKey(key))
            {
                _table.Remove(key);
            }
        }

        /// <summary>
        /// 添加缓存
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void AddCache(object key, object value)
        {
            // Adding an existing key overwrites its value instead of throwing.
            _table[key] = value;
        }

        /// <summary>
        /// 获取缓存
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static object GetCache(object key)
        {
            // A missing key returns null, the same as a key stored with a null value.
            return _table[key];
        }
    }
}
