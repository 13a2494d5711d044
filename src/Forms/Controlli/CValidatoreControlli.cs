using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Forms;
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Forms.Controlli
{
	/// <summary>
	/// Tracks named controls with their error message, shows them with an ErrorProvider and shows
	/// error or help tooltips over the parent control.
	/// </summary>
	public class CValidatoreControlli
	{
		private Dictionary<string, CControlloDaValidare> dictControlli;
		private ErrorProvider errorProvider;
		private Control parentControlRef;

		private ToolTip toolTip;
		private bool ErroriVisibili;
		/// <summary>
		/// Returns errore as soon as any tracked control has a non-empty message, successo
		/// otherwise, including when none are tracked.
		/// </summary>
		public EsitoOperazioneEnum StatoErrore
		{
			get
			{
				int vnConta = 0;
				foreach (KeyValuePair<string, CControlloDaValidare> i in dictControlli)
				{
					if (!string.IsNullOrEmpty(i.Value.MessaggioErrore))
					{
						vnConta++;
					}
				}
				if (vnConta > 0)
				{
					return EsitoOperazioneEnum.errore;
				}
				else
				{
					return EsitoOperazioneEnum.successo;
				}
			}
		}
		private List<TabPage> listTabPages = new List<TabPage>();
		public CValidatoreControlli(Control pParentControlRef)
		{
			errorProvider = new ErrorProvider();
			errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			parentControlRef = pParentControlRef;
			dictControlli = new Dictionary<string, CControlloDaValidare>();
		}
		public void Inizializza()
		{
			dictControlli.Clear();	
		}
		public void AggiungiControllo(Control pControllo)
		{
			// Controls are keyed by Name, so two controls with the same name count as one and the
			// second is ignored.
			if (!dictControlli.ContainsKey(pControllo.Name))
			{
				CControlloDaValidare vControlloDaValidare = new CControlloDaValidare();
				vControlloDaValidare.controllo = pControllo;
				vControlloDaValidare.MessaggioErrore = "";
				dictControlli.Add(pControllo.Name, vControlloDaValidare);
				// Removing first keeps repeated registrations from attaching the handler twice.
				pControllo.Enter -= PControllo_Enter;
				pControllo.Enter += PControllo_Enter;
			}
		}

		private void PControllo_Enter(object sender, EventArgs e)
		{
			// Entering a control hides its error icon but keeps its stored message, so GetErrori
			// and StatoErrore still count it.
			errorProvider.SetError(sender as Control, "");
		}

		Control CercaParentDelTipo(Control pControllo, Type pTipo)
		{
			Control vResult = null;
			if (pControllo.Parent == null)
			{
				//me ne vado, non ho trovato parent del tipo cercato
				return vResult;
			}
			//se il parent diretto è del tipo cercato me ne torno con il risultato
			if (pControllo.Parent.GetType() == pTipo)
			{
				return pControllo.Parent;
			}
			//ricorsione verso la cima
			return CercaParentDelTipo(pControllo.Parent, pTipo);
		}
		public void SetError(Control pControllo, string pMessaggio, EsitoOperazioneEnum pTipoErrore = EsitoOperazioneEnum.errore)
		{
			// Controls never registered with AggiungiControllo are ignored silently.
			if (dictControlli.ContainsKey(pControllo.Name))
			{
				var vControlloDaValidare = dictControlli[pControllo.Name];
				vControlloDaValidare.MessaggioErrore = pMessaggio;

				errorProvider.SetError(vControlloDaValidare.controllo, vControlloDaValidare.MessaggioErrore);
				var vTabPage = (CercaParentDelTipo(pControllo, typeof(TabPage)) as TabPage);
				if (vTabPage != null)
				{
					// The same tab page is added once for every error set on its controls.
					listTabPages.Add(vTabPage);
				}
			}
		}

		public void ResettaStatoErrori()
		{
			foreach (KeyValuePair<string, CControlloDaValidare> i in dictControlli)
			{
				// Clearing through SetError also empties every stored message, so StatoErrore goes
				// back to successo.
				SetError(i.Value.controllo, "");
			}
			listTabPages.Clear();

			if (toolTip != null)
			{
				toolTip.Hide(parentControlRef);
			}
		}
		public string GetErrori()
		{
			// One line per non-empty message, each ending with a newline, in dictionary order.
			string vMessaggioErrore = "";
			foreach (KeyValuePair<string, CControlloDaValidare> i in dictControlli)
			{
				if (!string.IsNullOrEmpty(i.Value.MessaggioErrore))
				{
					vMessaggioErrore += i.Value.MessaggioErrore + Environment.NewLine;
				}
			}
			return vMessaggioErrore;
		}

		/// <summary>
		/// Hides the current tooltip after the given seconds; the tooltip hidden is whichever one
		/// is stored at that time, possibly newer.
		/// </summary>
		async Task delayedWork(int pSecondi)
		{
			await Task.Delay(pSecondi * 1000);
			if (toolTip != null)
			{
				toolTip.Hide(parentControlRef);
				ErroriVisibili = false;
			}
		}
		/// <summary>
		/// Each call creates a new ToolTip, disposing the previous one, and hides any errors still shown.
		/// </summary>
		public void MostraErrori(Control pControlloPerTooltip)
		{
			if (ErroriVisibili)
			{
				if (toolTip != null)
				{
					toolTip.Hide(parentControlRef);
				}
			}
			var vMessaggiErrore = GetErrori();
			if (!String.IsNullOrEmpty(vMessaggiErrore))
			{
				toolTip?.Dispose();
				toolTip = new ToolTip();
				toolTip.Active = true;
				toolTip.AutoPopDelay = 4000;//tempo in ms prima che il ToolTip disappaia
				toolTip.InitialDelay = 300;//tempo in ms da attendere prima di mostrare il ToolTip
				toolTip.IsBalloon = false;
				toolTip.ToolTipIcon = ToolTipIcon.Error;
				// Placed 400 pixels left of the parent's right edge and 100 pixels from the top.
				toolTip.Show(vMessaggiErrore, parentControlRef, parentControlRef.Width - 400, 100);
				ErroriVisibili = true;
				// Not awaited, so the method returns at once and the tooltip is hidden about 3
				// seconds later.
				delayedWork(3);
			}
		}

		public async void MostraHelp(Control pControlloPerTooltip, string pTestoHelp, bool pScompareAutomaticamente = false, int pDuration = 30000)
		{
			// When a tooltip is shown, a call only hides it and returns, so a second call toggles
			// the help off.
			if (ErroriVisibili && toolTip != null)
			{
				ErroriVisibili = false;
				toolTip.Hide(parentControlRef);
				return;
			}
			toolTip?.Dispose();
			toolTip = new ToolTip();
			toolTip.Active = true;
			toolTip.AutoPopDelay = 4000;//tempo in ms prima che il ToolTip disappaia
			toolTip.InitialDelay = 300;//tempo in ms da attendere prima di mostrare il ToolTip
			toolTip.IsBalloon = true;
			toolTip.ToolTipIcon = ToolTipIcon.Info;
			// Converts the control's top-left corner to the parent's coordinates so the balloon
			// appears over that control.
			toolTip.Show(pTestoHelp, parentControlRef, parentControlRef.PointToClient(pControlloPerTooltip.PointToScreen(new Point(0, 0))), pDuration);
			ErroriVisibili = true;
			await delayedWork(pDuration / 1000);
		}
		void SetTooltipIconDaTipo(EsitoOperazioneEnum pTipoErrore)
		{
			switch (pTipoErrore)
			{
				case EsitoOperazioneEnum.esecuzione:
				case EsitoOperazioneEnum.successo:
					toolTip.ToolTipIcon = ToolTipIcon.Info;
					break;
				case EsitoOperazioneEnum.warning:
					toolTip.ToolTipIcon = ToolTipIcon.Warning;
					break;
				case EsitoOperazioneEnum.errore:
					toolTip.ToolTipIcon = ToolTipIcon.Error;
					break;
				default:
					toolTip.ToolTipIcon = ToolTipIcon.Info;
					break;
			}
		}
		/// <summary>
		/// Clears the error icons shown (all of them lie in pPadre); stored messages are not changed.
		/// Clear rather than SetError(x, "") on each child: under Mono SetError adds an icon control
		/// to the child's parent, so walking the children never ended.
		/// </summary>
		public void ClearErrorsOnAllControls(Control pPadre)
		{
			errorProvider.Clear();//elimino gli errori
		}
	}
}
