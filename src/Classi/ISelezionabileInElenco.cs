// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using TestScrapingLauncher.Classi;

namespace TestScrapingLauncher.Classi
{
    public interface ISelezionabileInElenco
    {
        string Codice { get; set; }
        string Descrizione { get; set; }
    }
}
