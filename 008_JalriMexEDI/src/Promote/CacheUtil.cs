using System.Collections;

namespace JalriMex.EDI.Promote
{
    /// <summary>
    /// 促销缓存工具类(与 Utility.CacheUtil 同一用法，数据交换导入促销表后清除对应缓存)
    /// </summary>
    public static class CacheUtil
    {
        static Hashtable _table = new Hashtable();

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
        /// 获取缓存
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static object GetCache(object key)
        {
            return _table[key];
        }
    }
}
