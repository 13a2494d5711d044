// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using BorderStyle = Telerik.WinControls.Enumerations.BorderStyle;
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.Localization
{
    public partial class LocalizationProvider<T>
    {
        public static T CurrentProvider { get; set; }
    }
}
