/*
 * Request data holding only one condominium's fiscal code.
 */
namespace GecoWebScraping.Classi
{
    public class CRichiestaAttivazioneCondominio
    {
        public string CodiceFiscaleCondominio { get; set; }
    }
}
