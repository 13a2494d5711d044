// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.Enumerations).
namespace Telerik.WinControls.Enumerations
{
    public enum BorderStyle
    {
        Default,
        Custom
    }

    public enum ToggleState
    {
        Off,
        On
    }
}
