/*
 * Compares objects to detect changes. ModelComparer treats two Tb_Shopsp records as equal when
 * barcode, flag_delete and dj_ls all match. ComparisonUtil compares arbitrary objects either
 * property by property or by their JSON text, and both of its methods return false when either
 * argument is null.
 */
using System.Collections.Generic;
using System.Reflection;
using JalriMex.CcTool.Model;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// 比较扩展
    /// </summary>
    public class ModelComparer : IEqualityComparer<Tb_Shopsp>
    {
        /// <summary>
        /// 实体对象相等比较
        /// </summary>
        /// <param name="x">比较实体</param>
        /// <param name="y">比较实体</param>
        /// <returns>是否相等</returns>
        public bool Equals(Tb_Shopsp x, Tb_Shopsp y)
        {
            return x.barcode == y.barcode && x.flag_delete == y.flag_delete && x.dj_ls == y.dj_ls;
        }

        /// <summary>
        /// 获取哈希值
        /// </summary>
        /// <param name="obj">实体对象</param>
        /// <returns>哈希值</returns>
        public int GetHashCode(Tb_Shopsp obj)
        {
            // Hashing on barcode alone stays consistent with Equals, since equal records always
            // share a barcode. Records that differ only in flag_delete or dj_ls land in the same
            // bucket and are told apart by Equals.
            return obj.barcode.GetHashCode();
        }
    }

    /// <summary>
    /// 比较工具类
    /// </summary>
    public class ComparisonUtil
    {
        /// <summary>
        /// 差异对比，前后对象ID须一致
        /// </summary>
        /// <typeparam name="T1">源</typeparam>
        /// <typeparam name="T2">者当前</typeparam>
        /// <param name="source">源对象</param>
        /// <param name="current">者当前对象</param>
        /// <returns>布尔</returns>
        public static bool DifferenceComparison<T1, T2>(T1 source, T2 current)
        {
            if (source == null || current == null)
            {
                return false;
            }

            var sourceType = source.GetType();
            var currentType = current.GetType();
            // Only the source type's public properties are checked. A property missing on current
            // reads as null, so it counts as a difference unless the source value is also null.
            // Values are compared by their ToString text, and the first mismatch returns true.
            var proList = sourceType.GetProperties();
            foreach (PropertyInfo p in proList)
            {
                var pName = p.Name;
                var sourceValue = p.GetValue(source, null)?.ToString();
                var currentValue = currentType.GetProperty(pName)?.GetValue(current, null)?.ToString();
                if (sourceValue != currentValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 对象差异对比(比较两个对象JSON是否相等)
        /// </summary>
        /// <typeparam name="T1">源</typeparam>
        /// <typeparam name="T2">者当前</typeparam>
        /// <param name="source">源对象</param>
        /// <param name="current">者当前对象</param>
        /// <returns>布尔</returns>
        public static bool DifferenceJson<T1, T2>(T1 source, T1 current)
        {
            if (source == null || current == null)
            {
                return false;
            }

            var s = JsonConvert.SerializeObject(source);
            var c = JsonConvert.SerializeObject(current);
            // Returns true when both objects serialize to the same JSON string.
            if (s == c)
            {
                return true;
            }

            return false;
        }
    }
}
