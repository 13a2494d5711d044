// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.Localization): the provider
// that the controls ask for their texts.
namespace Telerik.WinControls.Localization
{
    public class LocalizationProvider<T> where T : class, new()
    {
        private static T _currentProvider;

        public static T CurrentProvider
        {
            get { return _currentProvider ?? (_currentProvider = new T()); }
            set { _currentProvider = value; }
        }
    }
}
