using System;
using System.Collections.Generic;
using System.Drawing;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi.Interfacce;

namespace TestScrapingLauncher.Classi.Migrations
{
    /// <summary>
    /// Aggiorna i dati della configurazione salvata quando il db è di una versione precedente del programma.
    /// </summary>
    public class CGestoreMigrations
    {
        private readonly IFrmPrincipale _formPrincipale;

        public CGestoreMigrations(IFrmPrincipale pForm)
        {
            _formPrincipale = pForm;
        }

        /// <summary>
        /// Con un db senza versione o più vecchio del programma esegue le migrazioni e registra nel db la versione del
        /// programma; con un db della stessa versione o più recente non fa nulla.
        /// </summary>
        public void EseguiMigration(string pVersioneDB, string pVersioneApplicazione)
        {
            Version versioneApplicazione = Version.Parse(pVersioneApplicazione);
            if (Version.TryParse(pVersioneDB, out Version versioneDB) && versioneDB >= versioneApplicazione) return;

            // le versioni precedenti potevano salvare più volte lo stesso soggetto nel profilo
            EliminaEventualiSoggettiDoppi();

            AppCaronte.Session.settings.versioneDB = pVersioneApplicazione;
            CComuniStatiche.SalvaConfigurazione();
            Logga($"Configurazione aggiornata dalla versione '{pVersioneDB}' alla versione {pVersioneApplicazione}");
        }

        /// <summary>
        /// Toglie dai profili i soggetti con lo stesso codice fiscale / partita iva, tenendo quello inviato al crm
        /// più di recente, e salva la configurazione.
        /// </summary>
        public void EliminaEventualiSoggettiDoppi()
        {
            int eliminati = 0;
            // TrovaDuplicati restituisce tutti i doppi di ogni codice, tranne l'ultimo inviato
            for (List<CSoggettoFiscale> duplicati = CComuniStatiche.TrovaDuplicati(); duplicati.Count > 0; duplicati = CComuniStatiche.TrovaDuplicati())
            {
                foreach (CSoggettoFiscale duplicato in duplicati)
                {
                    foreach (CConfigurazioneProfiloCaronte profilo in AppCaronte.Session.settings.lstProfili)
                    {
                        if (profilo.listaCondominiAmministrati.Remove(duplicato)) eliminati++;
                    }
                }
            }

            if (eliminati > 0) CComuniStatiche.SalvaConfigurazione();
            Logga($"Soggetti fiscali doppi eliminati: {eliminati}");
        }

        private void Logga(string pTesto)
        {
            _formPrincipale?.Logga(pTesto, Color.Black);
        }
    }
}
