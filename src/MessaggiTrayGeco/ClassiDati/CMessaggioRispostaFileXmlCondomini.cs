/*
 * A reply type that declares no members of its own.
 */
using TMaxNamedPipes;

namespace MessaggiTrayGeco.ClassiDati
{
    public class CMessaggioRispostaFileXmlCondomini : CMessaggioNamedPipesBase
    {
    }
}
