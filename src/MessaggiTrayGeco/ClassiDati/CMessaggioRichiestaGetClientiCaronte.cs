/*
 * A request with only the inherited Utente and Password and no fields of its own.
 */
namespace MessaggiTrayGeco.ClassiDati
{
    public class CMessaggioRichiestaGetClientiCaronte : CMessaggioRichiestaBase
    {
    }
}
