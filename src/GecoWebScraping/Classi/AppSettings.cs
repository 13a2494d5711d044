// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class AppSettings<T> where T : new()
    {
        public static string PercorsoFileConfigurazione { get; set; }
        public static T Load() => throw new NotImplementedException();
    }
}
