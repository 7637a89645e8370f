/*
 * Copies property values into a new instance of another type by matching public property names
 * through reflection. The list overload maps each element in turn with the single-object version.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace JalriMex.AI
{
    public static class EntityUtil
    {
        /// <summary>
        /// 复制实体
        /// </summary>
        /// <typeparam name="D"></typeparam>
        /// <typeparam name="S"></typeparam>
        /// <param name="s"></param>
        /// <returns></returns>
        public static D Mapper<D, S>(this S s)
        {
            // D needs a public parameterless constructor, and this new instance is returned even
            // when the source is null.
            D t = Activator.CreateInstance<D>();
            try
            {
                if (s == null) return t;

                // The runtime type of s is used, so properties declared on a derived class are
                // copied as well.
                Type stype = s.GetType();
                Type ttype = typeof(D);
                PropertyInfo[] spropertys = stype.GetProperties();
                foreach (var item in spropertys)
                {
                    PropertyInfo[] tpropertys = ttype.GetProperties();
                    foreach (var item2 in tpropertys)
                    {
                        // Names match case-sensitively and types are not compared, so a target
                        // property with a mismatched type or no setter makes SetValue throw.
                        if (item2.Name == item.Name)
                        {
                            item2.SetValue(t, item.GetValue(s, null), null);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return (t);
        }

        /// <summary>
        /// 复制实跳数组
        /// </summary>
        /// <typeparam name="D"></typeparam>
        /// <typeparam name="S"></typeparam>
        /// <param name="s"></param>
        /// <returns></returns>
        public static List<D> Mapper<D, S>(List<S> s)
        {
            List<D> t = new List<D>();
            // A null list throws, and each null element becomes a freshly constructed D.
            foreach (S item in s)
            {
                t.Add(Mapper<D, S>(item));
            }
            return t;
        }
    }
}
