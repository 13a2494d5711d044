/*
 * Holds a UI theme loaded from JSON, with branding texts, URLs and a Telerik theme name. Its four
 * colors are not serialized. InizializzaColoriDaTema fills them from named repositories of the
 * Telerik theme, and it must be called after loading, otherwise they stay at the default Color.
 * ConfigurazioneGrafica walks a control tree and recolors collapsible panels and split containers.
 * It reads colors from AppCaronte.Session.tema, not from the instance it is called on.
 */
using GecoWebScraping.Classi;
using Newtonsoft.Json;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace TestScrapingLauncher.Classi {
    public class CTema {
        // memorizzo i colori in variabili transienti e rileggo i valori solo in un secondo momento, altrimenti non funziona la deserializzazione da json
        private Color _coloreScuro;
        private Color _coloreChiaro1;
        private Color _coloreChiaro2;
        private Color _coloreChiaro3;

        public string nome { get; set; }
        public string titolo { get; set; }
        public string nome_tema_telerik { get; set; }
        public string testo_logo_basso_sinistra { get; set; }
        public string testo_logo_basso_destra { get; set; }
        public string url_notizie { get; set; }
        public string url_info { get; set; }
        public string nome_gestionale { get; set; }
        public string nome_eseguibile_gestionale { get; set; }
        public string url_download_gestionale { get; set; }
        public string url_autoupdater { get; set; }
        public string url_registrazione { get; set; }
        public string colore_testo_toolbar_alto { get; set; }

        /// <summary>
        /// These read-only properties are skipped by JSON and expose the backing fields. They are
        /// only meaningful once InizializzaColoriDaTema has run.
        /// </summary>
        [JsonIgnore]
        public Color ColoreScuro {
            get {
                return _coloreScuro;
            }
        }

        [JsonIgnore]
        public Color ColoreChiaro1 {
            get {
                return _coloreChiaro1;
            }
        }

        [JsonIgnore]
        public Color ColoreChiaro2 {
            get {
                return _coloreChiaro2;
            }
        }

        [JsonIgnore]
        public Color ColoreChiaro3 {
            get {
                return _coloreChiaro3;
            }
        }



        /// <summary>
        /// Takes the first repository whose name matches exactly. If none matches, it shows an
        /// error message and returns null, and the caller handles that null.
        /// </summary>
        private StyleRepository getRepository(Theme pTema, string pRepoName) {
            var repo = pTema.Repositories.Where(r => r.Name == pRepoName).FirstOrDefault();
            if (repo == null) {
                CUtility.CaronteMessageBox($"Non trovato repository '{pRepoName}' nel tema {nome_tema_telerik}", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return repo;
        }

        /// <summary>
        /// Each failure shows a message and falls back to Color.Transparent: missing repository,
        /// missing setting, or a setting whose value is not a Color. So a broken theme yields
        /// transparent colors instead of an exception.
        /// </summary>
        private Color getRepositoryAndPropertyColor(Theme pTema, string pRepoName,string pProperty) {
            var repo = getRepository(pTema, pRepoName);
            if (repo == null) {
                return Color.Transparent;
            }
            var propertyColor = repo.FindSetting(pProperty)?.Value;
            if (propertyColor == null) {
                CUtility.CaronteMessageBox($"Non trovata property '{pProperty}' del repository '{pRepoName}' nel tema {nome_tema_telerik}", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return Color.Transparent;
            }
            if (propertyColor is Color) {
                return (Color)propertyColor;
            }
            CUtility.CaronteMessageBox($"Non trovata property '{pProperty}' del repository '{pRepoName}' nel tema {nome_tema_telerik}", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return Color.Transparent;
        }
            
        /// <summary>
        /// If the Telerik theme is not found by name, a message is shown and the colors stay
        /// unchanged.
        /// </summary>
        public void InizializzaColoriDaTema() {
            var tema = ThemeRepository.FindTheme(nome_tema_telerik);
            if (tema == null) {
                CUtility.CaronteMessageBox($"Non trovato tema telerik in memoria tramite nome {nome_tema_telerik}", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // Each color comes from the BackColor setting of a different repository. For example,
            // ColoreScuro is taken from HeaderFill.
            _coloreScuro = getRepositoryAndPropertyColor(tema, "HeaderFill","BackColor");
            _coloreChiaro1 = getRepositoryAndPropertyColor(tema, "AccentFill", "BackColor");
            _coloreChiaro2 = getRepositoryAndPropertyColor(tema, "ButtonBackgroundFill", "BackColor");
            _coloreChiaro3 = getRepositoryAndPropertyColor(tema, "DisabledBorderFill", "BackColor");

        }
        /// <summary>
        /// When controls is null the parent's own children are used. Each child is then processed
        /// and recursed into, so the whole subtree is covered.
        /// </summary>
        public void ConfigurazioneGrafica(Control pPadre, Control.ControlCollection controls = null) {
            // Se nessun controllo è passato, usa quelli del padre
            if (controls == null) {
                controls = pPadre.Controls;
            }

            foreach (Control control in controls) {
                if (control is RadCollapsiblePanel item) {
                    // Hides the inner panel border and sets the panel background to the light
                    // color taken from DisabledBorderFill.
                    item.ControlsContainer.PanelElement.Border.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                    item.BackColor = AppCaronte.Session.tema.ColoreChiaro3;

                }

                // Only the split panel element is recolored. Then the recursion below reaches the
                // controls inside the panels.
                if (control is RadSplitContainer splitContainer) {
                    splitContainer.SplitPanelElement.BackColor = AppCaronte.Session.tema.ColoreChiaro3;
                }

                // Ricorsivamente applica anche ai figli
                ConfigurazioneGrafica(control, control.Controls);
            }
        }

    }
}
