using System.Collections.Generic;

namespace TestScrapingLauncher.Classi.Interfacce
{
    /// <summary>
    /// Dati di connessione al backend: i profili con la licenza caricata.
    /// </summary>
    public class CDatiConnessioneCaronte
    {
        public List<CConfigurazioneProfiloCaronte> profili { get; set; } = new List<CConfigurazioneProfiloCaronte>();
    }
}
