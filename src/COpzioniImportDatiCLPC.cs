namespace TestScrapingLauncher
{
	/// <summary>
	/// Descrive le opzioni d'importazione dei dati confronto clpc
	/// </summary>
	public class COpzioniImportDatiCLPC
	{
		/// <summary>
		/// Tipo del file di import anagrafiche
		/// </summary>
		public SoftwareImportAnagraficheEnum TipoSoftwareImportAnagrafiche { get; set; }

		/// <summary>
		/// Starts as an empty string, not null, so callers can test it with string.IsNullOrEmpty.
		/// </summary>
		public string PathFileAnagrafiche { get; set; } = "";

		/// <summary>
		/// Effettua la verifica anche sul catasto
		/// </summary>
		public bool EffettuaVerificaCatasto { get; set; } = false;

		/// <summary>
		/// Importa le anagrafiche con codice fiscale vuoto
		/// </summary>
		public bool ImportaAncheAnaConCFVuoto { get; set; } = false;


		/// <summary>
		/// TipoSoftwareImportAnagrafiche keeps the enum default until it is set.
		/// </summary>
		public COpzioniImportDatiCLPC()
		{

		}
	}
}
