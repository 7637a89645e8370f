/*
 * A BindingList that sorts its own backing list when a bound control requests it. ApplySortCore
 * records the property and direction, then sorts the underlying List<T> in place. Ties on that
 * property, or every comparison when no sort property is set, are broken by the property named in
 * DefaultSortItem. The combined result is negated for descending order. After every sort,
 * ResetBindings makes bound controls reload. FindCore searches linearly for an equal property
 * value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;

namespace JalriMex.AI
{
    public class SortableBindingList<T> : BindingList<T>
    {
        private ListSortDirection sortDirectionCore;
        private PropertyDescriptor sortPropertyCore;
        private string defaultSortItem;
        /// <summary>
        /// The flag starts true, so IsSortedCore reports sorted before any sort is applied, and
        /// RemoveSortCore acts on the first call.
        /// </summary>
        private bool isSortedCore = true;

        #region base property
        public SortableBindingList()
        {
        }
        /// <summary>
        /// Sort casts Items to List&lt;T&gt;, so the list passed here must be a List&lt;T&gt; for
        /// sorting to work.
        /// </summary>
        public SortableBindingList(IList<T> list)
            : base(list)
        {
        }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool SupportsSearchingCore { get { return true; } }
        protected override bool IsSortedCore { get { return isSortedCore; } }

        protected override ListSortDirection SortDirectionCore { get { return sortDirectionCore; } }
        protected override PropertyDescriptor SortPropertyCore { get { return sortPropertyCore; } }


        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            for (int i = 0; i < this.Count; ++i)
            {
                // object.Equals compares boxed values, so the key must have the property's exact
                // type: an int value 5 does not equal a long key 5.
                if (object.Equals(prop.GetValue(this[i]), key))
                    return i;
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

        /// <summary>
        /// After the sort property is cleared, the following Sort orders items by DefaultSortItem
        /// alone, ascending.
        /// </summary>
        protected override void RemoveSortCore()
        {
            if (isSortedCore)
            {
                isSortedCore = false;
                sortPropertyCore = null;
                sortDirectionCore = ListSortDirection.Ascending;
                Sort();
            }
        }
        #endregion

        public string DefaultSortItem
        {
            get { return defaultSortItem; }
            set
            {
                // Assigning a new name re-sorts at once. The name is matched case-insensitively
                // against public instance properties, and an unknown name has no effect on
                // comparisons.
                if (defaultSortItem != value)
                {
                    defaultSortItem = value;
                    Sort();
                }
            }
        }
        void Sort()
        {
            (this.Items as List<T>).Sort(CompareCore);
            ResetBindings();
        }

        int CompareCore(T o1, T o2)
        {
            int result = 0;
            if (SortPropertyCore != null)
            {
                result = CompareValue(SortPropertyCore.GetValue(o1), SortPropertyCore.GetValue(o2), SortPropertyCore.PropertyType);
            }
            if (result == 0 && DefaultSortItem != null)
            {
                // The property is looked up again on every comparison that reaches this point.
                PropertyInfo defaultSortInfo = typeof(T).GetProperty(DefaultSortItem, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase | BindingFlags.GetProperty, null, null, new Type[0], null);
                if (defaultSortInfo != null)
                {
                    result = CompareValue(defaultSortInfo.GetValue(o1, null), defaultSortInfo.GetValue(o2, null), defaultSortInfo.PropertyType);
                }
            }

            // The flip also applies to the DefaultSortItem tie-break, so that key is reversed too
            // in descending order.
            if (SortDirectionCore == ListSortDirection.Descending)
            {
                result = -result;
            }
            return result;
        }


        /// <summary>
        /// 比较
        /// </summary>
        /// <param name="o1"></param>
        /// <param name="o2"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        static int CompareValue(object o1, object o2, Type type)
        {
            // Nulls sort first: null against 3 gives -1 before any direction flip.
            if (o1 == null)
            {
                if (o2 == null) return 0;
                return -1;
            }
            if (o2 == null) return 1;

            if (type == typeof(char))
            {
                return string.Compare(o1.ToString().Trim(), o2.ToString().Trim());
            }


            // Enums and primitive types compare numerically as doubles, so 9 sorts before 10.
            if (type.IsEnum || type.IsPrimitive)
                return Convert.ToDouble(o1).CompareTo(Convert.ToDouble(o2));

            if (type == typeof(DateTime))
                return Convert.ToDateTime(o1).CompareTo(o2);

            if (type == typeof(decimal))
                return Convert.ToDecimal(o1).CompareTo(o2);

            if (type == typeof(int))
                return Convert.ToInt32(o1).CompareTo(o2);

            if (type == typeof(long))
                return Convert.ToInt64(o1).CompareTo(o2);

            // The pattern also matches empty strings, which are mapped to 0 below.
            if (IsNumeric(o1.ToString()) && IsNumeric(o2.ToString()))
            {
                if (string.IsNullOrEmpty(o2.ToString()))
                {
                    o2 = 0;
                }
                if (string.IsNullOrEmpty(o1.ToString()))
                {
                    o1 = 0;
                }

                // Numeric text compares by value: "10" against "9" gives 1, while the string
                // fallback below would put "10" first.
                return Convert.ToDecimal(o1).CompareTo(Convert.ToDecimal(o2));
            }

            // All other values compare by trimmed text using the current culture.
            return string.Compare(o1.ToString().Trim(), o2.ToString().Trim());
        }


        /// <summary>
        /// 验证是否是数字
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool IsNumeric(string value)
        {
            // The pattern accepts an optional sign, digits and at most one dot, for example
            // "-1.5", ".5" or "". Text such as "1e5" or "1,000" fails and goes to the string
            // comparison.
            return System.Text.RegularExpressions.Regex.IsMatch(value, @"^(?=$|[+-]?[.]?\d)[+-]?\d*[.]?\d*$");
        }
    }
}
