// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi.API
{
    public partial class CRestApiHelperDurc
    {
        public Task<List<CApiDurcElencoPraticheResponse>> GetElencoPratiche(CancellationToken pToken) => throw new NotImplementedException();
        public Task<(bool, string)> DurcNonPresente(string pCf, CancellationToken pToken) => throw new NotImplementedException();
        public Task<(bool, string)> UploadDurc(string pPercorsoFile, CancellationToken pToken) => throw new NotImplementedException();
    }
}
