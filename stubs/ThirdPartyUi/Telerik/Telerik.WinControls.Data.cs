// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.ComponentModel;
using Telerik.WinControls.Data;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;

namespace Telerik.WinControls.Data
{
    public partial class GroupDescriptor
    {
        public GroupDescriptor(SortDescriptor[] groupNames) { }
    }

    public partial class RadCollectionView<T>
    {
        public Predicate<T> Filter { get; set; }
    }

    public partial class SortDescriptor
    {
        public SortDescriptor(string propertyName, ListSortDirection direction) { }
    }
}
