/*
 * Lets the user pick a privacy sub-operation with two buttons. Each click stores its choice in
 * SottoOperazione and, because Validazione here always returns true, calls
 * SetResult(DialogResult.OK) on tcsResult when that is not null. The buttons are created in
 * InitializeComponent, which runs from BeforeShown after the base step, not from the constructors.
 */
using GecoWebScraping.Classi;
using System;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms.Controlli;
using Telerik.WinControls.Enumerations;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;

namespace TestScrapingLauncher.Forms.Controlli
{
	public class UcSceltaSottoOperazionePrivacy : UcSceltaSottoOperazione
	{
		private TMaxRadButton cmdTrasmetti;
		private TMaxRadButton cmdAreaRiservata;

		public UcSceltaSottoOperazionePrivacy(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
		{
			InizializzazioniAggiuntive();
		}
		public UcSceltaSottoOperazionePrivacy()
		{
			InizializzazioniAggiuntive();
		}
		protected override void BeforeShown()
		{
			base.BeforeShown();
			// Until this runs, cmdTrasmetti and cmdAreaRiservata are null.
			InitializeComponent();
		}
		/// <summary>
		/// Stays annulla until one of the buttons is clicked.
		/// </summary>
		public TipoSottoOperazionePrivacyEnum SottoOperazione { get; set; } = TipoSottoOperazionePrivacyEnum.annulla;

		private void InizializzazioniAggiuntive()
		{

		}

		protected override bool Validazione(bool pSpostaInMultitab = true)
		{
			return true;
		}
		

		private void CmdTrasmetti_Click(object sender, EventArgs e)
		{
			SottoOperazione = TipoSottoOperazionePrivacyEnum.trasmetti;
			if (Validazione())
			{
				tcsResult?.SetResult(DialogResult.OK);
			}
		}

		private void CmdAccediAreaRiservata_Click(object sender, EventArgs e)
		{
			SottoOperazione = TipoSottoOperazionePrivacyEnum.areariservata;
			if (Validazione())
			{
				tcsResult?.SetResult(DialogResult.OK);
			}
		}

		private void InitializeComponent()
		{
			this.cmdTrasmetti = new TMaxRadButton();
			this.cmdAreaRiservata = new TMaxRadButton();
			((System.ComponentModel.ISupportInitialize)(this.cmdTrasmetti)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdAreaRiservata)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdTrasmetti
			// 
			this.cmdTrasmetti.Location = new System.Drawing.Point(37, 134);
			this.cmdTrasmetti.Name = "cmdTrasmetti";
			this.cmdTrasmetti.Size = new System.Drawing.Size(527, 45);
			this.cmdTrasmetti.SvgImagePos = null;
			this.cmdTrasmetti.TabIndex = 12;
			this.cmdTrasmetti.Text = "Trasmetti dati al portale privacy...";
			this.cmdTrasmetti.Click += new System.EventHandler(this.CmdTrasmetti_Click);
			PersonalizzaStileBottone(this.cmdTrasmetti);
			AggiungiControlloAFlow(this.cmdTrasmetti);
			// 
			// cmdAreaRiservata
			// 
			this.cmdAreaRiservata.Location = new System.Drawing.Point(37, 134);
			this.cmdAreaRiservata.Name = "cmdAreaRiservata";
			this.cmdAreaRiservata.Size = new System.Drawing.Size(527, 45);
			this.cmdAreaRiservata.SvgImagePos = null;
			this.cmdAreaRiservata.TabIndex = 12;
			this.cmdAreaRiservata.Text = "Accedi all'area riservata...";
			this.cmdAreaRiservata.Click += new System.EventHandler(this.CmdAccediAreaRiservata_Click);
			PersonalizzaStileBottone(this.cmdAreaRiservata);
			AggiungiControlloAFlow(this.cmdAreaRiservata);
			// 
			// UcSceltaSottoOperazionePrivacy
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "UcSceltaSottoOperazionePrivacy";
			((System.ComponentModel.ISupportInitialize)(this.cmdTrasmetti)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdAreaRiservata)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
