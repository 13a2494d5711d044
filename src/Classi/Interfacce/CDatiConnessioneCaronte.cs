// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;

namespace TestScrapingLauncher.Classi.Interfacce
{
    public partial class CDatiConnessioneCaronte
    {
        public List<CConfigurazioneProfiloCaronte> profili { get; set; } = new List<CConfigurazioneProfiloCaronte>();
    }
}
