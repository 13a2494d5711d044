/*
 * Extension methods that turn three enumerations into the Italian labels shown in combo boxes.
 * Each method is a switch over the listed members. Any member without a case falls back to its
 * identifier text from ToString, so a value added to an enumeration still shows, just unformatted.
 */
namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Descrizioni mostrate nelle combo per i valori delle enumerazioni.
    /// </summary>
    public static class CEstensioniEnum
    {
        /// <summary>
        /// Called as value.DescrizioneAccediCome(); a member with its own case gets a readable
        /// label with spaces and lowercase words instead of the identifier.
        /// </summary>
        public static string DescrizioneAccediCome(this AccediCome_Enum pValore)
        {
            switch (pValore)
            {
                case AccediCome_Enum.Amministratore: return "Amministratore";
                case AccediCome_Enum.DelegatoAdAssembleaAlCondominio: return "Delegato ad assemblea al condominio";
                case AccediCome_Enum.Fornitore: return "Fornitore";
                case AccediCome_Enum.ProprietarioAdUnità: return "Proprietario ad unità";
                // Also reached by a cast number that matches no member; Enum.ToString then yields
                // the number itself as text.
                default: return pValore.ToString();
            }
        }

        public static string DescrizioneTipoFileFiscale(this TipoFileFiscaleEnum pValore)
        {
            switch (pValore)
            {
                case TipoFileFiscaleEnum.invioTelematicoDocumenti: return "Invio telematico documenti";
                case TipoFileFiscaleEnum.invioTelematicoDocumentiEsteri: return "Invio telematico documenti esteri";
                case TipoFileFiscaleEnum.invioTelematicoMultiplo: return "Invio telematico multiplo";
                case TipoFileFiscaleEnum.invioTelematicoRiepilogativo: return "Invio telematico riepilogativo";
                case TipoFileFiscaleEnum.CU: return "Certificazione Unica (CU)";
                default: return pValore.ToString();
            }
        }

        /// <summary>
        /// Only the two listed billing types get a label; every other value shows its raw
        /// identifier.
        /// </summary>
        public static string DescrizioneTipoFatturazione(this TipoFatturazioneEnum pValore)
        {
            switch (pValore)
            {
                case TipoFatturazioneEnum.fatturaAlloStudio: return "Fattura allo studio";
                case TipoFatturazioneEnum.fatturaAlCondominio: return "Fattura al condominio";
                default: return pValore.ToString();
            }
        }
    }
}
