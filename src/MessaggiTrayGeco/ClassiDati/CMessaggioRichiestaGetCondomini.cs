/*
 * A request that adds codice_licenza to the inherited Utente and Password.
 */
namespace MessaggiTrayGeco.ClassiDati
{
    public class CMessaggioRichiestaGetCondomini : CMessaggioRichiestaBase
    {
        public string codice_licenza { get; set; }
    }
}
