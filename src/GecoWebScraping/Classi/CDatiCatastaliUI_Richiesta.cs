/*
 * Holds one property unit to check, filled in full by the constructor; each parameter goes to the
 * property of the same name, and every property stays settable afterwards.
 */
namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Unità immobiliare da verificare: titolare, identificativi catastali, quota di possesso e comune
    /// </summary>
    public class CDatiCatastaliUI_Richiesta
    {
        /// <summary>
        /// No argument is validated: nulls and empty strings are stored as given.
        /// </summary>
        public CDatiCatastaliUI_Richiesta(string pIdUI, string pCodiceFiscaleTitolare, string pSezione, string pFoglio, string pParticella, string pSubalterno, int pQuotaPossesso, string pTipoCatasto, string pProvincia, string pCodiceComune)
        {
            idUI = pIdUI;
            codiceFiscaleTitolare = pCodiceFiscaleTitolare;
            sezione = pSezione;
            foglio = pFoglio;
            particella = pParticella;
            subalterno = pSubalterno;
            quotaPossesso = pQuotaPossesso;
            tipoCatasto = pTipoCatasto;
            provincia = pProvincia;
            codiceComune = pCodiceComune;
        }
        public string idUI { get; set; }
        public string codiceFiscaleTitolare { get; set; }
        public string sezione { get; set; }
        public string foglio { get; set; }
        public string particella { get; set; }
        public string subalterno { get; set; }
        /// <summary>
        /// A plain int with no range check, so zero or negative shares pass through unchanged.
        /// </summary>
        public int quotaPossesso { get; set; }
        public string tipoCatasto { get; set; }
        public string provincia { get; set; }
        public string codiceComune { get; set; }
    }
}
