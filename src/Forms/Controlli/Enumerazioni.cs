// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using TestScrapingLauncher;

namespace TestScrapingLauncher
{
    public enum SoftwareImportAnagraficheEnum
    {
        Danea,
    NonDefinito
    }
}
