/*
 * A request with two flags, servizi and condomini, which are false unless set.
 */
namespace MessaggiTrayGeco.ClassiDati
{
    public class CMessaggioRichiestaInfoServizi : CMessaggioRichiestaBase
    {
        public bool servizi { get; set; }
        public bool condomini { get; set; }
    }
}
