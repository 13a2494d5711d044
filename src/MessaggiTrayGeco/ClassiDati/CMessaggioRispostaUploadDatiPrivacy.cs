using TMaxNamedPipes;

namespace MessaggiTrayGeco.ClassiDati
{
    /// <summary>
    /// Matched only by class name.
    /// </summary>
    public class CMessaggioRispostaUploadDatiPrivacy : CMessaggioNamedPipesBase
    {
    }
}
