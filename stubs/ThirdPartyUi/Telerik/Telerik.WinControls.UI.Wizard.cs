// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.UI): RadWizard, a container that
// shows the ContentArea of its selected page between a header (page title and header text) and a row
// of Back / Next / Finish / Cancel buttons. Back and Next raise Previous and Next, which can cancel the
// move; Finish shows on the completion page only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class WizardPage : RadPageViewItem
    {
        public Panel ContentArea { get; set; }
        public string Header { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
    }

    public class WizardWelcomePage : WizardPage
    {
    }

    public class WizardCompletionPage : WizardPage
    {
    }

    public class WizardCancelEventArgs : CancelEventArgs
    {
    }

    public delegate void WizardCancelEventHandler(object sender, WizardCancelEventArgs e);

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(WizardPage pPreviousPage, WizardPage pSelectedPage)
        {
            PreviousPage = pPreviousPage;
            SelectedPage = pSelectedPage;
        }

        public WizardPage PreviousPage { get; }
        public WizardPage SelectedPage { get; }
    }

    public class RadWizard : Panel, ISupportInitialize
    {
        private readonly Panel _testata = new Panel { Dock = DockStyle.Top, Height = 56, BackColor = Color.White };
        private readonly Label _titolo = new Label { Location = new Point(12, 8), AutoSize = true };
        private readonly Label _intestazione = new Label { Location = new Point(24, 32), AutoSize = true };
        private readonly FlowLayoutPanel _comandi = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
        /// <summary>
        /// The captions are fixed Italian texts in this stub, whereas Telerik's RadWizard takes its
        /// button texts from its localization provider.
        /// </summary>
        private readonly Button _annulla = new Button { Text = "Annulla", Width = 90 };
        private readonly Button _fine = new Button { Text = "Fine", Width = 90 };
        private readonly Button _avanti = new Button { Text = "Avanti >", Width = 90 };
        /// <summary>
        /// Only Back, Next, Finish and Cancel buttons exist in this stub, unlike Telerik's
        /// RadWizard, which also has a Help button.
        /// </summary>
        private readonly Button _indietro = new Button { Text = "< Indietro", Width = 90 };
        private WizardPage _selectedPage;

        public RadWizard()
        {
            _titolo.Font = new Font(Font, FontStyle.Bold);
            _testata.Controls.Add(_titolo);
            _testata.Controls.Add(_intestazione);
            _comandi.Controls.AddRange(new Control[] { _annulla, _fine, _avanti, _indietro });
            _indietro.Click += (s, e) => Sposta(Previous, -1);
            _avanti.Click += (s, e) => Sposta(Next, 1);
            _fine.Click += (s, e) => Finish?.Invoke(this, EventArgs.Empty);
            _annulla.Click += (s, e) => Cancel?.Invoke(this, EventArgs.Empty);
            Controls.Add(_testata);
            Controls.Add(_comandi);
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public List<WizardPage> Pages { get; } = new List<WizardPage>();
        public WizardWelcomePage WelcomePage { get; set; }
        public WizardCompletionPage CompletionPage { get; set; }
        /// <summary>
        /// This is kept but never drawn in this stub, unlike Telerik, which shows the icon in the
        /// page header.
        /// </summary>
        public Image PageHeaderIcon { get; set; }

        public WizardPage SelectedPage
        {
            get { return _selectedPage ?? (Pages.Count > 0 ? Pages[0] : null); }
            set
            {
                var precedente = SelectedPage;
                _selectedPage = value;
                PerformLayout();
                if (precedente != value) SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(precedente, value));
            }
        }

        public event WizardCancelEventHandler Next;
        public event WizardCancelEventHandler Previous;
        public event EventHandler Finish;
        public event EventHandler Cancel;
        public event EventHandler<SelectedPageChangedEventArgs> SelectedPageChanged;

        public void BeginInit() { }
        public void EndInit() { }

        private void Sposta(WizardCancelEventHandler pEvento, int pPasso)
        {
            var args = new WizardCancelEventArgs();
            pEvento?.Invoke(this, args);
            int indice = Pages.IndexOf(SelectedPage) + pPasso;
            if (!args.Cancel && indice >= 0 && indice < Pages.Count) SelectedPage = Pages[indice];
        }

        /// <summary>
        /// Shows the selected page's content area, header and buttons.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var pagina = SelectedPage;
            int indice = Pages.IndexOf(pagina);
            foreach (var p in Pages)
            {
                if (p.ContentArea == null || p == pagina) continue;
                p.ContentArea.Visible = false;
            }
            if (pagina?.ContentArea != null)
            {
                pagina.ContentArea.Bounds = new Rectangle(0, _testata.Bottom, ClientSize.Width, Math.Max(0, _comandi.Top - _testata.Bottom));
                pagina.ContentArea.Visible = true;
            }
            _titolo.Text = pagina?.Title ?? "";
            _intestazione.Text = pagina?.Header ?? "";
            bool completamento = pagina != null && pagina == CompletionPage;
            _indietro.Enabled = indice > 0;
            _avanti.Visible = !completamento && indice < Pages.Count - 1;
            _fine.Visible = completamento;
        }
    }
}
