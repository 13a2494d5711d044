namespace GecoWebScraping.Classi.Dati
{
    /// <summary>
    /// Stato del Durc di un fornitore. I valori numerici sono quelli scambiati con il servizio Durc
    /// (esito/stato delle risposte, filtro stati delle richieste): un null del servizio non è convertibile.
    /// </summary>
    public enum CStatoDurcFornitoreEnum
    {
        Durc_Mai_Richiesto = 0,
        Durc_Nuova_Richiesta = 1, attesaRispostaInviata = Durc_Nuova_Richiesta,
        Durc_In_Lavorazione = 2, InAttesaRisposta = Durc_In_Lavorazione,
        Durc_Richiesta_Annullata = 3,
        Durc_Scaduto = 4,
        Durc_In_Corso_Di_Validita = 5, RegolareInCorsoDiValidita = Durc_In_Corso_Di_Validita,
        Durc_Non_Presente = 6
    }
}
