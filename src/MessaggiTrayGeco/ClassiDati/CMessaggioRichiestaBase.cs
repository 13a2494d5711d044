using TMaxNamedPipes;

namespace MessaggiTrayGeco.ClassiDati
{
    /// <summary>
    /// Richiesta al launcher: porta le credenziali della licenza per cui è fatta.
    /// </summary>
    public class CMessaggioRichiestaBase : CMessaggioNamedPipesBase
    {
        public string Utente { get; set; }
        public string Password { get; set; }
    }
}
