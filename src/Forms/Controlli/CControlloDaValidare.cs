/*
 * Pairs a control with the error message recorded for it.
 */
using System.Windows.Forms;

namespace TestScrapingLauncher.Forms.Controlli
{
	public class CControlloDaValidare
	{
		public Control controllo
		{
			get; set;
		}
		public string MessaggioErrore
		{
			get;set;
		}
	}
}
