using System.Drawing;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Esito dell'operazione per un singolo soggetto, mostrato in UcListaEsiti.
    /// </summary>
    public class CEsitoSoggetto
    {
        public EsitoOperazioneEnum esito { get; set; }
        public TipoErroreEnum codiceErrore { get; set; }
        public string descrizione { get; set; } = "";
        public string identificativoSoggetto { get; set; } = "";
        public string percorsoFile { get; set; } = "";
        // Colonna "icona" della griglia esiti: l'immagine la imposta la formattazione della cella
        public Image icona { get; set; }
    }
}
