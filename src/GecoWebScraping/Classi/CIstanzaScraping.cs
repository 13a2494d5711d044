// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using GecoWebScraping;
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using CodicePerDLL.Classi.Dati;
using MessaggiTrayGeco.ClassiDati;
using TMaxNamedPipes;
using TestScrapingLauncher;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.API;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Classi.Operazioni;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms;
using TestScrapingLauncher.Forms.Controlli;
using Microsoft.Web.WebView2.WinForms;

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
        public static void Inizializzazioni() => throw new NotImplementedException();
        public static bool EsecuzioneInRelease() => throw new NotImplementedException();
        public static bool IsCafDalrinix(CConfigurazioneProfiloCaronte pProfilo) => throw new NotImplementedException();
        public static string OttieniCodiceCatastaleDaNome(string pNomeComune) => throw new NotImplementedException();
        public static CComune_Italia getComuneDaCodiceCatastale(string pCodiceCatastale) => throw new NotImplementedException();
        public static void ComuniItaliaImpostaSelectedItem(ComboBox pCombo, CComune_Italia pComune) => throw new NotImplementedException();
    }
}
