// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.UI.Data): the drop-down list's
// selection-change event.
using System;

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int pPosition)
        {
            Position = pPosition;
        }

        public int Position { get; }
    }
}
