// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.Data): the filter and the
// grouping descriptors of a RadListView.
using System;
using System.ComponentModel;

namespace Telerik.WinControls.Data
{
    public class SortDescriptor
    {
        public SortDescriptor(string propertyName, ListSortDirection direction)
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public string PropertyName { get; }
        public ListSortDirection Direction { get; }
    }

    public class GroupDescriptor
    {
        public GroupDescriptor(SortDescriptor[] groupNames)
        {
            GroupNames = groupNames;
        }

        public SortDescriptor[] GroupNames { get; }
    }

    /// <summary>
    /// View over a list's items; setting Filter shows only the items it keeps.
    /// </summary>
    public class RadCollectionView<T>
    {
        private Predicate<T> _filter;
        private readonly Action _aggiorna;

        internal RadCollectionView(Action pAggiorna)
        {
            _aggiorna = pAggiorna;
        }

        public Predicate<T> Filter
        {
            get { return _filter; }
            set { _filter = value; _aggiorna(); }
        }
    }
}
