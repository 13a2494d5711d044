namespace GecoWebScraping.Classi.Dati
{
    /// <summary>
    /// Stato del DURC di un fornitore; i valori numerici sono quelli scambiati con il servizio DURC.
    /// I nomi dei due gruppi indicano gli stessi stati.
    /// </summary>
    public enum CStatoDurcFornitoreEnum
    {
        Durc_Mai_Richiesto = 0,
        Durc_Nuova_Richiesta = 1,
        Durc_In_Lavorazione = 2,
        Durc_Richiesta_Annullata = 3,
        Durc_Scaduto = 4,
        Durc_In_Corso_Di_Validita = 5,
        Durc_Non_Presente = 6,

        InAttesaRisposta = Durc_Nuova_Richiesta,
        attesaRispostaInviata = Durc_In_Lavorazione,
        RegolareInCorsoDiValidita = Durc_In_Corso_Di_Validita
    }
}
