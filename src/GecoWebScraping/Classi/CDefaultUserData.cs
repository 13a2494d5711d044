// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;
using TestScrapingLauncher;
using TestScrapingLauncher.Classi;

namespace GecoWebScraping.Classi
{
    public static class CDefaultUserData
    {
        // The shared secret is not part of the source: no profile can hold this value.
        public const string COD_SEG = "\0";
    }
}
