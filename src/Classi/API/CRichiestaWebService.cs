// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Specialized;
using System.Threading.Tasks;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi.API
{
    public partial class CRichiestaWebService
    {
        public CRichiestaWebService(string pNomeWebService) { }
        public string urlBase { get; set; }
        public string nomeWebService { get; set; }
        public string urlCompleto { get; set; }
        public CRichiestaWebService AggiungiParametro(string pNome, string pValore, TipoParametroEnum pTipo) => throw new NotImplementedException();
        public void MostraParametri() => throw new NotImplementedException();
        public Task<string> GetAsync() => throw new NotImplementedException();
        public Task<string> PostAsync() => throw new NotImplementedException();
        public Task<string> PostJSONAsync(string pJson) => throw new NotImplementedException();
        public Task<string> PostXMLSoggettiAsync(string pPercorsoFile) => throw new NotImplementedException();
        public CRispostaJsonApiCrm DeserializzaRispostaAPI(string pRisposta) => throw new NotImplementedException();
        public static string UploadFilesToRemoteUrl(string pUrl, string[] pFiles, NameValueCollection pParametri) => throw new NotImplementedException();
    }
}
