// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Threading.Tasks;
using TMaxNamedPipes;

namespace TMaxNamedPipes
{
    public partial class CNamedPipesClient
    {
        public CNamedPipesClient(string pNomeCanale, Guid pIdClient) { }
        public event Action<CMessaggioNamedPipesBase> OnRicezioneMessaggio;
        public Task<CEsitoNamedPipes> Connetti() => throw new NotImplementedException();
        public Task<CEsitoNamedPipes<T>> InviaMessaggioEAttendiRisposta<T>(CMessaggioNamedPipesBase pRichiesta, int pTimeoutSecondi) => throw new NotImplementedException();
    }
}
