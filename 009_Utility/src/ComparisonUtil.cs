/*
 * Compares two objects property by property through their string forms, and compares Lang entries
 * by key while ignoring case.
 */
using Model;
using System;

namespace Utility
{
    public class ComparisonUtil
    {
        public static bool DifferenceComparison<T1, T2>(T1 source, T2 current)
        {
            if (source == null || current == null)
                return false;
            Type type1 = source.GetType();
            Type type2 = current.GetType();
            var pis = type1.GetProperties();
            foreach (var pi in pis)
            {
                string name = pi.Name;
                string d = pi.GetValue(source, null)?.ToString();
                // A property missing from current's type yields null, so it counts as different
                // only when source's value is non-null. Because values are compared as strings, 1
                // and "1" count as equal.
                string d2 = type2.GetProperty(name)?.GetValue(current, null)?.ToString();
                if (d != d2)
                {
                    return true;
                }
            }

            return false;
        }
    }

    public class LangComparer : System.Collections.Generic.IEqualityComparer<Lang>
    {
        public bool Equals(Lang x, Lang y)
        {
            // Both keys must be non-null. ToUpper makes abc equal ABC, and GetHashCode uses the
            // same form so that equal keys hash alike.
            return x.key.ToUpper() == y.key.ToUpper();
        }

        public int GetHashCode(Lang obj)
        {
            return obj.key.ToUpper().GetHashCode();
        }
    }
}
