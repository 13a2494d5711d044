// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using TMaxNamedPipes;

namespace TMaxNamedPipes
{
    public partial class CEsitoNamedPipes
    {
        public bool IsOk { get; set; }
        public string descrizione { get; set; }
    }

    public partial class CEsitoNamedPipes<T> : CEsitoNamedPipes
    {
        public T GetdatoAggiuntivoTipizzato() => throw new NotImplementedException();
    }
}
