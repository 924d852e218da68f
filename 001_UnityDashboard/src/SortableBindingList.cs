/*
 * Adds the sorting hooks a bound grid calls when a column header is clicked. ApplySortCore
 * reorders the underlying Items by the chosen property and records the property, the direction and
 * a sorted flag, which the three Core getters report back. Values are compared by CompareValues,
 * which tries a numeric comparison first and otherwise uses the default comparer. One Reset
 * notification after the reorder tells the bound control to redraw every row.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace UnityDashboard
{
    /// <summary>
    /// A BindingList that a grid can sort by clicking a column: it orders its items by the chosen
    /// property. Texts that read as numbers (also "75 %") are compared as numbers.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        /// <summary>
        /// Sort state reported by the Core getters. Only ApplySortCore sets it, and RemoveSortCore
        /// clears the flag and the property.
        /// </summary>
        private bool isSorted;
        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;

        public SortableBindingList()
        {
        }

        public SortableBindingList(IList<T> list)
            : base(list)
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return isSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // LINQ OrderBy is a stable sort, so rows with equal values keep their previous
            // relative order.
            IComparer<object> comparer = Comparer<object>.Create(CompareValues);
            // The sorted copy is materialised with ToList before Items is cleared. Otherwise the
            // lazy query would read from the list that is being emptied.
            List<T> sorted = direction == ListSortDirection.Ascending
                ? Items.OrderBy(item => prop.GetValue(item), comparer).ToList()
                : Items.OrderByDescending(item => prop.GetValue(item), comparer).ToList();
            // Writing to Items directly raises no per-item change events. The single Reset below
            // replaces them all.
            Items.Clear();
            foreach (T item in sorted)
            {
                Items.Add(item);
            }
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // sortDirection is left as it was, and the items stay in their sorted order. Only
            // IsSortedCore and SortPropertyCore change.
            isSorted = false;
            sortProperty = null;
        }

        private static int CompareValues(object x, object y)
        {
            double first;
            double second;
            // Both values must be strings that parse after trailing spaces and '%' are trimmed.
            // For example, "75 %" against "8" compares 75 with 8, so "8" comes first in ascending
            // order. If either value fails to parse, or is not a string, Comparer.Default decides.
            if (x is string && y is string
                && double.TryParse(((string)x).TrimEnd(' ', '%'), out first)
                && double.TryParse(((string)y).TrimEnd(' ', '%'), out second))
            {
                return first.CompareTo(second);
            }
            return Comparer.Default.Compare(x, y);
        }
    }
}
