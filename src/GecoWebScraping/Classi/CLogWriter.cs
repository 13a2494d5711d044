namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Inoltra i messaggi di log e l'avanzamento del browser a chi li mostra (la finestra principale).
    /// </summary>
    public class CLogWriter
    {
        public delegate void logDelegate(string pTesto, LogGravitaEnum pTipo);
        public delegate void percentualeAvanzamentoDelegate(int pPercentualeAvanzamento, int pElemento, int pTotaleElementi);

        public logDelegate delegatoLog { get; set; }
        public percentualeAvanzamentoDelegate delegatoPercentualeAvanzamento { get; set; }

        // Senza un destinatario impostato il messaggio va solo nella traccia di sistema
        public void LogWrite(string pTesto, LogGravitaEnum pGravita)
        {
            if (delegatoLog != null)
                delegatoLog(pTesto, pGravita);
            else
                System.Diagnostics.Trace.WriteLine($"[{pGravita}] {pTesto}");
        }
    }
}
