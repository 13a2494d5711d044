using System.Collections.Generic;

namespace TestScrapingLauncher
{
	/// <summary>
	/// Descrive il tipo del import anagrafica
	/// </summary>
	public class CSwImportAnagrafiche
	{
		/// <summary>
		/// Chiave segreta
		/// </summary>
		public SoftwareImportAnagraficheEnum chiaveSegreta { get; set; }

		/// <summary>
		/// Descrizione segreta
		/// </summary>
		public string descrizioneSegreta { get; set; }

		/// <summary>
		/// Codice CLPC
		/// </summary>
		public string codice { get; set; }

		/// <summary>
		/// Descrizione
		/// </summary>
		public string descrizione { get; set; }

		/// <summary>
		/// Descrizione completa 
		/// </summary>
		public string descrizioneCompleta
		{
			get
			{
				// Yields the text "0380 - Tracciato a 25 colonne" for the Danea entry; a null
				// codice or descrizione shows as an empty string.
				return codice + " - " + descrizione;
			}

		}

		/// <summary>
		/// Crea i tipi di file import
		/// </summary>
		/// <returns></returns>
		public static List<CSwImportAnagrafiche> CreaTipiFileImport()
		{
			// Builds a new list on each call, so callers may change it freely. The NonDefinito
			// entry comes first with the code "0000", which gives the "no import" choice.
			return new List<CSwImportAnagrafiche>()
			{
				new CSwImportAnagrafiche() { chiaveSegreta  =  SoftwareImportAnagraficheEnum.NonDefinito, codice="0000", descrizione = "Nessuno", descrizioneSegreta  = "Nessuno"},
				new CSwImportAnagrafiche() { chiaveSegreta  =  SoftwareImportAnagraficheEnum.Danea, codice="0380", descrizione = "Tracciato a 25 colonne", descrizioneSegreta  = "Tracciato Danea"},
			};
		}
	}
}
