using System;

namespace TMaxNamedPipes
{
    /// <summary>
    /// Base dei messaggi scambiati con il launcher. Ogni messaggio viaggia come una riga json con il
    /// nome della sua classe, il client che lo manda e il proprio id; una risposta porta l'id della richiesta.
    /// </summary>
    public class CMessaggioNamedPipesBase
    {
        public string Tipo { get { return GetType().Name; } }
        public Guid IdClient { get; set; }
        public Guid IdMessaggio { get; set; }
        public Guid? IdRisposta { get; set; }
        // Solo nelle risposte: il motivo per cui il launcher non ha eseguito la richiesta
        public string Errore { get; set; }
    }
}
