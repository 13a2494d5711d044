// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;

namespace MessaggiTray
{
    public static class MessaggioTray
    {
        public static void Visualizza(string pTitolo, string pMessaggio) => throw new NotImplementedException();
    }
}
