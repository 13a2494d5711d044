// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.UI.Docking): how a SplitPanel
// is sized inside its RadSplitContainer.
using System;
using System.Drawing;

namespace Telerik.WinControls.UI.Docking
{
    public enum SplitPanelSizeMode
    {
        Auto,
        Absolute
    }

    public class SplitPanelSizeInfo
    {
        private Size _absoluteSize;
        private SplitPanelSizeMode _sizeMode;
        private Size _minimumSize;
        private Size _maximumSize;

        /// <summary>
        /// Raised on every change, so the container lays its panels out again.
        /// </summary>
        internal event EventHandler Modificato;

        public Size AbsoluteSize { get { return _absoluteSize; } set { _absoluteSize = value; Modificato?.Invoke(this, EventArgs.Empty); } }
        public SplitPanelSizeMode SizeMode { get { return _sizeMode; } set { _sizeMode = value; Modificato?.Invoke(this, EventArgs.Empty); } }
        public Size MinimumSize { get { return _minimumSize; } set { _minimumSize = value; Modificato?.Invoke(this, EventArgs.Empty); } }
        public Size MaximumSize { get { return _maximumSize; } set { _maximumSize = value; Modificato?.Invoke(this, EventArgs.Empty); } }
    }
}
