/*
 * A request carrying a file path, PercorsoFile, besides Utente and Password.
 */
namespace MessaggiTrayGeco.ClassiDati
{
    public class CMessaggioRichiestaUploadDatiPrivacy : CMessaggioRichiestaBase
    {
        public string PercorsoFile { get; set; }
    }
}
