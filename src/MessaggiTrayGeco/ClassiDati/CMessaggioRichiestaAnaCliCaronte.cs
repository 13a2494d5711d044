/*
 * A request that adds no fields to the inherited Utente and Password.
 */
namespace MessaggiTrayGeco.ClassiDati
{
    public class CMessaggioRichiestaAnaCliCaronte : CMessaggioRichiestaBase
    {
    }
}
