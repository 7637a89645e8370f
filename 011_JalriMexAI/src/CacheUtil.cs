/*
 * Process-wide key and value store held in a static Hashtable. AddCache overwrites an existing
 * key, and GetCache returns string.Empty for a missing key or a null value, so those two cases
 * cannot be told apart.
 */
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.AI
{
    public static class CacheUtil
    {
        private static Hashtable _table = new Hashtable();

        public static void ClearCache()
        {
            // Swaps in a new table rather than clearing the old one.
            _table = new Hashtable();
        }

        public static void ClearCache(object key)
        {
            if (_table.ContainsKey(key))
            {
                _table.Remove(key);
            }
        }

        public static void AddCache(object key, object value)
        {
            if (_table.ContainsKey(key))
            {
                _table.Remove(key);
            }
            _table[key] = value;
        }

        public static object GetCache(object key)
        {
            if (_table[key] == null)
                return string.Empty;
            return _table[key];
        }
    }
}
