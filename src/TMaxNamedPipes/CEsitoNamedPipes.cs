namespace TMaxNamedPipes
{
    /// <summary>
    /// Esito della connessione o di uno scambio sul canale; se non è OK descrizione ne dice il motivo.
    /// </summary>
    public class CEsitoNamedPipes
    {
        public bool IsOk { get; set; }
        public string descrizione { get; set; } = "";
    }

    public class CEsitoNamedPipes<T> : CEsitoNamedPipes
    {
        public T datoAggiuntivo { get; set; }

        public T GetdatoAggiuntivoTipizzato()
        {
            return datoAggiuntivo;
        }
    }
}
