// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;

namespace GecoWebScraping.Classi
{
    public static class CIstanzaScraping
    {
        public static bool modalitaDebug { get; set; }
        public static bool IsDebugging { get; set; }
        public static bool applicazioneInChiusura { get; set; }
        public static bool eseguitoDaGeco { get; set; }
        public static bool usaAttesaDOMInveceDiCompleted { get; set; }
        public static string nomeProdotto { get; set; }
        public static Color colorePrincipaleInterfacciaUI { get; set; }
        public static Color coloreNonLicenziati { get; set; }
        public static List<CComune_Italia> ComuniItalia { get; set; } = new List<CComune_Italia>();
        public static void Inizializzazioni() => throw new NotImplementedException();
        public static bool EsecuzioneInRelease() => throw new NotImplementedException();
        public static bool IsCafDalrinix(CConfigurazioneProfiloCaronte pProfilo) => throw new NotImplementedException();
        public static string OttieniCodiceCatastaleDaNome(string pNomeComune) => throw new NotImplementedException();
        public static CComune_Italia getComuneDaCodiceCatastale(string pCodiceCatastale) => throw new NotImplementedException();
        public static void ComuniItaliaImpostaSelectedItem(ComboBox pCombo, CComune_Italia pComune) => throw new NotImplementedException();
    }
}
