using TMaxNamedPipes;

namespace MessaggiTrayGeco.ClassiDati
{
    /// <summary>
    /// DatiServizi è il json del server licenze così come ricevuto.
    /// </summary>
    public class CMessaggioRispostaInfoServizi : CMessaggioNamedPipesBase
    {
        public string DatiServizi { get; set; }
    }
}
