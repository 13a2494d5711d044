// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;

namespace CodicePerDLL.Classi.Dati.ImportDati
{
    public static class CGeneratoreCsvImportGeco
    {
        public static CEsitoOperazione GeneraCsvPerGeco<T>(List<T> pLista, string pPercorsoFile, string pSeparatore) => throw new NotImplementedException();
    }
}
