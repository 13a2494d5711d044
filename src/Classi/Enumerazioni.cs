// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using TestScrapingLauncher.Classi;

namespace TestScrapingLauncher.Classi
{
    public enum PostalizzatoreEnum
    {
        DocumentiPostali,
    Multidialogo,
    NonDefinito
    }

    public enum StatoFormEnum
    {
        nuovoProfilo,
    visualizzazioneGenerica
    }
}
