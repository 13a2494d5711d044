namespace MessaggiTrayGeco.ClassiDati
{
    /// <summary>
    /// Il file xml dei soggetti è passato per percorso: il launcher lo legge dalla stessa macchina.
    /// </summary>
    public class CMessaggioRichiestaFileXmlCondomini : CMessaggioRichiestaBase
    {
        public string PercorsoFile { get; set; }
        public bool Aggiorna { get; set; }
    }
}
