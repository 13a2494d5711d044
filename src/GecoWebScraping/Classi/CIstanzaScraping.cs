using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TestScrapingLauncher.Classi;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Stato dell'istanza in esecuzione, condiviso da tutta l'applicazione.
    /// </summary>
    public static class CIstanzaScraping
    {
        private static List<CComune_Italia> _comuniItalia;

        public static bool modalitaDebug { get; set; }
        // Vero quando il programma gira con un debugger collegato
        public static bool IsDebugging => Debugger.IsAttached;
        public static bool applicazioneInChiusura { get; set; }
        public static bool eseguitoDaGeco { get; set; }
        public static bool usaAttesaDOMInveceDiCompleted { get; set; }
        public static string nomeProdotto { get; set; } = "";
        public static Color colorePrincipaleInterfacciaUI { get; set; }
        public static Color coloreNonLicenziati { get; set; }

        public static void Inizializzazioni()
        {
            applicazioneInChiusura = false;
            colorePrincipaleInterfacciaUI = Color.White;
            coloreNonLicenziati = ColorTranslator.FromHtml("#f6c6c6");
        }

        public static bool EsecuzioneInRelease()
        {
#if DEBUG
            return false;
#else
            return true;
#endif
        }

        /// <summary>
        /// Profilo del nostro Caf: stesso riconoscimento (codice licenza e codice segreto) di CL770toCsv e CLDurcDaInail.
        /// </summary>
        public static bool IsCafDalrinix(CConfigurazioneProfiloCaronte pProfilo)
        {
            return pProfilo != null && pProfilo.codice_licenza == "000640" && pProfilo.codiceSegreto == CUtility.Base64Decode(CDefaultUserData.COD_SEG);
        }

        #region Comuni italiani

        /// <summary>
        /// Elenco dei comuni italiani, letto una volta sola dalla risorsa comuni_italia.csv.
        /// </summary>
        public static List<CComune_Italia> ComuniItalia
        {
            get
            {
                if (_comuniItalia == null)
                {
                    var comuni = new List<CComune_Italia>();
                    using (Stream risorsa = typeof(CIstanzaScraping).Assembly.GetManifestResourceStream("comuni_italia.csv"))
                    using (StreamReader lettore = new StreamReader(risorsa, Encoding.UTF8))
                    {
                        string riga;
                        while ((riga = lettore.ReadLine()) != null)
                        {
                            string[] campi = riga.Split(';');
                            if (riga.StartsWith("#") || campi.Length < 3) continue;
                            comuni.Add(new CComune_Italia() { codiceCatastale = campi[0], nome = campi[1], provincia = campi[2] });
                        }
                    }
                    _comuniItalia = comuni;
                }
                return _comuniItalia;
            }
        }

        /// <summary>
        /// Codice catastale del comune di quel nome (maiuscole e spazi esterni non contano); "" se non c'è.
        /// </summary>
        public static string OttieniCodiceCatastaleDaNome(string pNomeComune)
        {
            string nome = (pNomeComune ?? "").Trim();
            return ComuniItalia.FirstOrDefault(c => string.Equals(c.nome, nome, StringComparison.OrdinalIgnoreCase))?.codiceCatastale ?? "";
        }

        /// <summary>
        /// Comune con quel codice catastale, null se non c'è.
        /// </summary>
        public static CComune_Italia getComuneDaCodiceCatastale(string pCodiceCatastale)
        {
            string codice = (pCodiceCatastale ?? "").Trim();
            return ComuniItalia.FirstOrDefault(c => string.Equals(c.codiceCatastale, codice, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Seleziona nella combo dei comuni quello con lo stesso codice catastale; con null o un comune
        /// assente dalla combo non resta nulla selezionato.
        /// </summary>
        public static void ComuniItaliaImpostaSelectedItem(ComboBox pCombo, CComune_Italia pComune)
        {
            object elemento = pComune == null ? null
                : pCombo.Items.OfType<CComune_Italia>().FirstOrDefault(c => c.codiceCatastale == pComune.codiceCatastale);
            if (elemento == null)
                pCombo.SelectedIndex = -1;
            else
                pCombo.SelectedItem = elemento;
        }

        #endregion
    }
}
