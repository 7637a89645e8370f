/*
 * Copies property values between types by matching property names, for a single object or for a
 * list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace JalriMex.CcTool.Utility
{
    public static class EntityUtil
    {
        /// <summary>
        /// 复制实体，同名且类型相容的属性逐个复制
        /// </summary>
        public static D Mapper<D, S>(this S s)
        {
            // D needs a public parameterless constructor; with a null source, this fresh instance
            // is returned as is.
            D t = Activator.CreateInstance<D>();
            if (s == null) return t;
            PropertyInfo[] tpropertys = typeof(D).GetProperties();
            // Properties are read from the runtime type of s, so a derived source contributes its
            // extra properties.
            foreach (var item in s.GetType().GetProperties())
            {
                foreach (var item2 in tpropertys)
                {
                    if (item2.Name == item.Name && item2.CanWrite && item.CanRead)
                    {
                        Type st = Nullable.GetUnderlyingType(item.PropertyType) ?? item.PropertyType;
                        Type tt = Nullable.GetUnderlyingType(item2.PropertyType) ?? item2.PropertyType;
                        // Nullable wrappers are stripped before the check, so int? maps to int and
                        // back. A same-named property of an incompatible type is skipped, and the
                        // search for that name still stops there.
                        if (tt.IsAssignableFrom(st))
                            item2.SetValue(t, item.GetValue(s, null), null);
                        break;
                    }
                }
            }
            return t;
        }

        /// <summary>
        /// 复制实体数组
        /// </summary>
        public static List<D> Mapper<D, S>(this List<S> s)
        {
            List<D> t = new List<D>();
            // s itself must not be null; a null element becomes a default-constructed D.
            foreach (S item in s)
            {
                t.Add(Mapper<D, S>(item));
            }
            return t;
        }
    }
}
