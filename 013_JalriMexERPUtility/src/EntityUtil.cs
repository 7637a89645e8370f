/*
 * Builds a new D and copies in each source property whose name matches a writable property of D of
 * a compatible type. Properties without a match keep D's defaults, and a null source returns the
 * bare new instance.
 */
using System;

namespace JalriMex.ERP.Utility
{
    public class EntityUtil
    {
        /// <summary>
        /// 复制实体：按同名属性把 S 的值赋给新的 D
        /// </summary>
        public static D Mapper<S, D>(S s)
        {
            // D needs a public parameterless constructor, or Activator throws.
            var result = Activator.CreateInstance<D>();
            if (s == null)
            {
                return result;
            }
            foreach (var sItem in s.GetType().GetProperties())
            {
                var dItem = typeof(D).GetProperty(sItem.Name);
                if (dItem != null && dItem.CanWrite && dItem.PropertyType.IsAssignableFrom(sItem.PropertyType))
                {
                    dItem.SetValue(result, sItem.GetValue(s, null), null);
                }
            }
            return result;
        }
    }
}
