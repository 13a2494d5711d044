// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi.Dati;

namespace GecoWebScraping.Classi.Dati
{
    public enum CStatoDurcFornitoreEnum
    {
        Durc_In_Corso_Di_Validita,
    Durc_In_Lavorazione,
    Durc_Mai_Richiesto,
    Durc_Non_Presente,
    Durc_Nuova_Richiesta,
    Durc_Richiesta_Annullata,
    Durc_Scaduto,
    InAttesaRisposta,
    RegolareInCorsoDiValidita,
    attesaRispostaInviata
    }
}
