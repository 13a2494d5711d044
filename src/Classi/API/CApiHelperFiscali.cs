// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi.API
{
    public partial class CApiHelperFiscali
    {
        public Task<CEsitoOperazione> InvioFileTelematico(List<CSoggettoFiscale> pSoggetti, CConfigurazioneProfiloCaronte pProfilo, TipoFileFiscaleEnum pTipoFile, TipoFatturazioneEnum pTipoFatturazione, string pPercorsoFile) => throw new NotImplementedException();
    }
}
