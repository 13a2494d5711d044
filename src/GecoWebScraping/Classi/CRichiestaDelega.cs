/*
 * Delegation request pairing a condominium's fiscal code with an administrator's.
 */
namespace GecoWebScraping.Classi
{
    public class CRichiestaDelega
    {
        public string CodiceFiscaleCondominio { get; set; }
        public string CodiceFiscaleAmministratore { get; set; }
    }
}
