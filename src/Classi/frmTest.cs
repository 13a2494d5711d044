/*
 * Builds a debug window that lists the current theme's colours in a scrolling top-to-bottom panel,
 * one label per colour, with the label's background set to that colour and its text giving the
 * name and HTML code.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Finestra di debug che mostra i colori del tema grafico in uso.
    /// </summary>
    public class frmTest : Form
    {
        public void MostraColoriTema()
        {
            // When no theme is set, the null-conditional leaves the title as "Colori tema " with
            // nothing after it.
            this.Text = "Colori tema " + AppCaronte.Session.tema?.nome;
            FlowLayoutPanel flow = new FlowLayoutPanel() { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            void AggiungiColore(string pNome, Color pColore)
            {
                flow.Controls.Add(new Label() { Text = $"{pNome}: {ColorTranslator.ToHtml(pColore)}", BackColor = pColore, Width = 300, Height = 30, TextAlign = ContentAlignment.MiddleLeft });
            }
            CTema tema = AppCaronte.Session.tema;
            // Without a theme, only the two colours read from CIstanzaScraping are listed.
            if (tema != null)
            {
                AggiungiColore("ColoreScuro", tema.ColoreScuro);
                AggiungiColore("ColoreChiaro1", tema.ColoreChiaro1);
                AggiungiColore("ColoreChiaro2", tema.ColoreChiaro2);
                AggiungiColore("ColoreChiaro3", tema.ColoreChiaro3);
            }
            AggiungiColore("colorePrincipaleInterfacciaUI", GecoWebScraping.Classi.CIstanzaScraping.colorePrincipaleInterfacciaUI);
            AggiungiColore("coloreNonLicenziati", GecoWebScraping.Classi.CIstanzaScraping.coloreNonLicenziati);
            this.Controls.Add(flow);
            this.ClientSize = new Size(330, 220);
            this.Show();
        }
    }
}
