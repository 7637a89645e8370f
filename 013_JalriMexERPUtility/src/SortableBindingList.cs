/*
 * Extends BindingList so bound grids can sort and search it. A sort request stores the property
 * and direction. Sort then reorders the underlying List<T> in place with CompareCore and resets
 * bindings so bound controls redraw. DefaultSortItem adds a tiebreaker that stays in force after
 * the grid's sort is removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;

namespace JalriMex.ERP.Utility
{
    public class SortableBindingList<T> : BindingList<T>
    {
        private ListSortDirection sortDirectionCore;
        private PropertyDescriptor sortPropertyCore;
        private string defaultSortItem;

        public SortableBindingList()
        { }

        /// <summary>
        /// Sort casts Items to List&lt;T&gt;, so the list passed in must be a List&lt;T&gt;;
        /// BindingList wraps it, so sorting also reorders the caller's list.
        /// </summary>
        public SortableBindingList(IList<T> list) : base(list)
        { }

        /// <summary>
        /// Starts true, so IsSorted reports sorted before any sort is applied.
        /// </summary>
        bool isSortedCore = true;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool SupportsSearchingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return isSortedCore; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirectionCore; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortPropertyCore; }
        }

        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            // A linear scan with object.Equals that returns the first matching index or -1.
            for (int i = 0; i < Count; ++i)
            {
                if (object.Equals(prop.GetValue(this[i]), key))
                {
                    return i;
                }
            }

            return -1;
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            isSortedCore = true;
            sortPropertyCore = prop;
            sortDirectionCore = direction;

            Sort();
        }

        protected override void RemoveSortCore()
        {
            if (isSortedCore)
            {
                isSortedCore = false;
                sortPropertyCore = null;
                sortDirectionCore = ListSortDirection.Ascending;

                // With no sort property left, only DefaultSortItem, ascending, decides the order.
                Sort();
            }
        }

        public string DefaultSortItem
        {
            get { return defaultSortItem; }
            set
            {
                // Only a changed name triggers a re-sort.
                if (defaultSortItem != value)
                {
                    defaultSortItem = value;
                    Sort();
                }
            }
        }

        private void Sort()
        {
            (Items as List<T>).Sort(CompareCore);
            ResetBindings();
        }

        private int CompareCore(T o1, T o2)
        {
            //SortPropertyCore
            int result = 0;
            if (SortPropertyCore != null)
            {
                result = CompareValue(SortPropertyCore.GetValue(o1), SortPropertyCore.GetValue(o2), SortPropertyCore.PropertyType);
            }

            //DefaultSortItem
            if (result == 0 && DefaultSortItem != null)
            {
                // Looked up by name, ignoring case, on every comparison; an unknown name adds no
                // tiebreak.
                PropertyInfo pi = typeof(T).GetProperty(DefaultSortItem, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, null, Type.EmptyTypes, null);

                if (pi != null)
                {
                    result = CompareValue(pi.GetValue(o1, null), pi.GetValue(o2, null), pi.PropertyType);
                }
            }

            // The result is negated after the tiebreak, so descending order reverses the default
            // item too.
            if (SortDirectionCore == ListSortDirection.Descending)
            {
                result = -result;
            }

            return result;
        }

        private static int CompareValue(object o1, object o2, Type type)
        {
            // Nulls sort before any non-null value, and two nulls are equal.
            if (o1 == null)
            {
                if (o2 != null)
                {
                    return -1;
                }

                return 0;
            }
            else
            {
                if (o2 == null)
                {
                    return 1;
                }
            }

            if (type == typeof(char))
            {
                // Char values are compared as trimmed one-character strings.
                return string.Compare(o1.ToString().Trim(), o2.ToString().Trim());
            }
            else if (type.IsEnum || type.IsPrimitive)
            {
                // Enums and primitive numbers are compared as doubles.
                return Convert.ToDouble(o1).CompareTo(Convert.ToDouble(o2));
            }
            else if (type == typeof(DateTime))
            {
                return Convert.ToDateTime(o1).CompareTo(o2);
            }
            else if (type == typeof(decimal))
            {
                return Convert.ToDecimal(o1).CompareTo(o2);
            }
            else if (type == typeof(int))
            {
                return Convert.ToInt32(o1).CompareTo(o2);
            }
            else if (type == typeof(long))
            {
                return Convert.ToInt64(o1).CompareTo(o2);
            }

            // Other types fall back to their text. If both look numeric, they compare as decimals,
            // so "10" sorts after "9"; otherwise they compare as trimmed strings with
            // string.Compare.
            if (IsNumeric(o1.ToString()) && IsNumeric(o2.ToString()))
            {
                // 单价列无数据导致转换报错
                if (string.IsNullOrEmpty(o2.ToString()))
                {
                    // IsNumeric accepts the empty string, so an empty value counts as 0: ""
                    // against "3.5" compares 0 with 3.5 and returns -1.
                    o2 = 0;
                }

                if (string.IsNullOrEmpty(o1.ToString()))
                {
                    o1 = 0;
                }
                return Convert.ToDecimal(o1).CompareTo(Convert.ToDecimal(o2));
            }
            else
            {
                return string.Compare(o1.ToString().Trim(), o2.ToString().Trim());
            }
        }

        private static bool IsNumeric(string value)
        {
            // The pattern is an optional sign, digits, an optional point, then digits. The
            // lookahead requires an empty string or a digit after the sign and point, so "-.5" and
            // "1." match but "." and "+" do not.
            return Regex.IsMatch(value, @"^(?=$|[+-]?[.]?\d)[+-]?\d*[.]?\d*$");
        }
    }
}
