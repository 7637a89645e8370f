/*
 * Turns on core sorting so a bound grid can sort by a column's property descriptor. ApplySortCore
 * records the property and direction, reorders the underlying items in place, and announces a
 * reset. RemoveSortCore only clears the recorded state and keeps the current order.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace System.Windows.Forms
{
    /// <summary>
    /// 可排序的绑定列表：表格点列头时按该列的值排序，原列表就地重排
    /// </summary>
    public class SortBindingList<T> : BindingList<T>
    {
        private bool isSortedCore;
        private ListSortDirection sortDirectionCore;
        private PropertyDescriptor sortPropertyCore;

        public SortBindingList()
        {
        }

        /// <summary>
        /// 包装而不复制传入的列表
        /// </summary>
        public SortBindingList(IList<T> list) : base(list)
        {
        }

        protected override bool SupportsSortingCore => true;

        protected override bool IsSortedCore => isSortedCore;

        protected override ListSortDirection SortDirectionCore => sortDirectionCore;

        protected override PropertyDescriptor SortPropertyCore => sortPropertyCore;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            sortPropertyCore = prop;
            sortDirectionCore = direction;
            // A wrapped List<T> is sorted directly; any other list is copied, sorted and written
            // back element by element. Writing back bypasses the per-item change events, so the
            // Reset below is what tells bound controls to refresh.
            List<T> items = Items as List<T> ?? new List<T>(Items);
            // 空值排在最前；值不能比较时按文字比较
            items.Sort((o1, o2) =>
            {
                object v1 = prop.GetValue(o1), v2 = prop.GetValue(o2);
                int result;
                if (v1 == null || v2 == null)
                    result = v1 == null ? (v2 == null ? 0 : -1) : 1;
                else if (v1 is IComparable)
                    result = Comparer.Default.Compare(v1, v2);
                else
                    result = string.Compare(v1.ToString(), v2.ToString(), StringComparison.CurrentCulture);
                // Descending negates the ascending result. Example: values null, 3, 1 sort to
                // null, 1, 3 ascending and to 3, 1, null descending.
                return direction == ListSortDirection.Descending ? -result : result;
            });
            if (!ReferenceEquals(items, Items))
            {
                for (int i = 0; i < items.Count; i++)
                    Items[i] = items[i];
            }
            isSortedCore = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            isSortedCore = false;
            sortPropertyCore = null;
        }
    }
}
