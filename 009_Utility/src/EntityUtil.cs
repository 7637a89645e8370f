/*
 * Copies same-named property values from an object into a new instance of another type, either for
 * one object or across a list.
 */
using System;
using System.Collections.Generic;

namespace Utility
{
    public static class EntityUtil
    {
        public static D Mapper<D, S>(this S s)
        {
            // D needs a public parameterless constructor.
            var result = Activator.CreateInstance<D>();
            try
            {
                var sp = s.GetType();
                var dp = typeof(D);
                foreach (var sItem in sp.GetProperties())
                {
                    foreach (var dItem in dp.GetProperties())
                    {
                        // Names match case-sensitively and types are not checked, so an
                        // incompatible or read-only target property makes SetValue throw, and the
                        // whole mapping fails.
                        if (dItem.Name == sItem.Name)
                        {
                            dItem.SetValue(result, sItem.GetValue(s, null), null);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// 实体集合类型转换
        /// </summary>
        /// <typeparam name="D">目标类型</typeparam>
        /// <typeparam name="S">实体类型</typeparam>
        /// <param name="s">实体集合</param>
        /// <returns></returns>
        public static List<D> Mapper<D, S>(this List<S> s)
        {
            var result = new List<D>();
            foreach (var item in s)
            {
                // A null list throws, and items are mapped in order.
                result.Add(Mapper<D, S>(item));
            }
            return result;
        }
    }
}
